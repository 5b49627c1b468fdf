namespace M1Fleet
{
    partial class FrmGroupRename
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.q_lblOldName = new System.Windows.Forms.Label();
            this.q_tbOldName = new System.Windows.Forms.TextBox();
            this.q_lblNewName = new System.Windows.Forms.Label();
            this.q_tbNewName = new System.Windows.Forms.TextBox();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.q_btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblOldName
            // 
            this.q_lblOldName.AutoSize = true;
            this.q_lblOldName.Location = new System.Drawing.Point(17, 15);
            this.q_lblOldName.Name = "q_lblOldName";
            this.q_lblOldName.Size = new System.Drawing.Size(54, 13);
            this.q_lblOldName.TabIndex = 0;
            this.q_lblOldName.Tag = "Old Name";
            this.q_lblOldName.Text = "Old Name";
            // 
            // q_tbOldName
            // 
            this.q_tbOldName.Location = new System.Drawing.Point(20, 28);
            this.q_tbOldName.Name = "q_tbOldName";
            this.q_tbOldName.ReadOnly = true;
            this.q_tbOldName.Size = new System.Drawing.Size(201, 20);
            this.q_tbOldName.TabIndex = 1;
            // 
            // q_lblNewName
            // 
            this.q_lblNewName.AutoSize = true;
            this.q_lblNewName.Location = new System.Drawing.Point(17, 51);
            this.q_lblNewName.Name = "q_lblNewName";
            this.q_lblNewName.Size = new System.Drawing.Size(60, 13);
            this.q_lblNewName.TabIndex = 2;
            this.q_lblNewName.Tag = "New Name";
            this.q_lblNewName.Text = "New Name";
            // 
            // q_tbNewName
            // 
            this.q_tbNewName.Location = new System.Drawing.Point(20, 67);
            this.q_tbNewName.Name = "q_tbNewName";
            this.q_tbNewName.Size = new System.Drawing.Size(201, 20);
            this.q_tbNewName.TabIndex = 3;
            this.q_tbNewName.TextChanged += new System.EventHandler(this.h_tbNewName_TextChanged);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(146, 93);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 4;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.q_btnCancel_Click);
            // 
            // q_btnOk
            // 
            this.q_btnOk.Enabled = false;
            this.q_btnOk.Location = new System.Drawing.Point(70, 93);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(75, 23);
            this.q_btnOk.TabIndex = 5;
            this.q_btnOk.Tag = "Ok";
            this.q_btnOk.Text = "Ok";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new System.EventHandler(this.q_btnOk_Click);
            // 
            // FrmGroupRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 119);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_tbNewName);
            this.Controls.Add(this.q_lblNewName);
            this.Controls.Add(this.q_tbOldName);
            this.Controls.Add(this.q_lblOldName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmGroupRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rename Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblOldName;
        private System.Windows.Forms.TextBox q_tbOldName;
        private System.Windows.Forms.Label q_lblNewName;
        private System.Windows.Forms.TextBox q_tbNewName;
        private System.Windows.Forms.Button q_btnCancel;
        private System.Windows.Forms.Button q_btnOk;
    }
}
