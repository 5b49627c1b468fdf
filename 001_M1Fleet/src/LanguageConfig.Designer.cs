namespace M1Fleet
{
    partial class LanguageConfig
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
            this.q_lblLanguage = new System.Windows.Forms.Label();
            this.q_cmbLanguage = new System.Windows.Forms.ComboBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblLanguage
            // 
            this.q_lblLanguage.AutoSize = true;
            this.q_lblLanguage.Location = new System.Drawing.Point(17, 18);
            this.q_lblLanguage.Name = "q_lblLanguage";
            this.q_lblLanguage.Size = new System.Drawing.Size(55, 13);
            this.q_lblLanguage.TabIndex = 0;
            this.q_lblLanguage.Text = "Language";
            // 
            // q_cmbLanguage
            // 
            this.q_cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cmbLanguage.FormattingEnabled = true;
            this.q_cmbLanguage.Location = new System.Drawing.Point(90, 15);
            this.q_cmbLanguage.Name = "q_cmbLanguage";
            this.q_cmbLanguage.Size = new System.Drawing.Size(150, 21);
            this.q_cmbLanguage.TabIndex = 1;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(84, 50);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 2;
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(165, 50);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 3;
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // LanguageConfig
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(258, 85);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_cmbLanguage);
            this.Controls.Add(this.q_lblLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Language";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblLanguage;
        private System.Windows.Forms.ComboBox q_cmbLanguage;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
