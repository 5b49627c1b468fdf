namespace M1Fleet
{
    partial class LanguageFileConfig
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
            this.q_lblLanguageFile = new System.Windows.Forms.Label();
            this.q_cmbLanguageFile = new System.Windows.Forms.ComboBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblLanguageFile
            // 
            this.q_lblLanguageFile.AutoSize = true;
            this.q_lblLanguageFile.Location = new System.Drawing.Point(17, 18);
            this.q_lblLanguageFile.Name = "q_lblLanguageFile";
            this.q_lblLanguageFile.Size = new System.Drawing.Size(74, 13);
            this.q_lblLanguageFile.TabIndex = 0;
            this.q_lblLanguageFile.Text = "Language File";
            // 
            // q_cmbLanguageFile
            // 
            this.q_cmbLanguageFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cmbLanguageFile.FormattingEnabled = true;
            this.q_cmbLanguageFile.Location = new System.Drawing.Point(110, 15);
            this.q_cmbLanguageFile.Name = "q_cmbLanguageFile";
            this.q_cmbLanguageFile.Size = new System.Drawing.Size(200, 21);
            this.q_cmbLanguageFile.TabIndex = 1;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(154, 50);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 2;
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(235, 50);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 3;
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // LanguageFileConfig
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(328, 85);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_cmbLanguageFile);
            this.Controls.Add(this.q_lblLanguageFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageFileConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblLanguageFile;
        private System.Windows.Forms.ComboBox q_cmbLanguageFile;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
