namespace M1Fleet
{
    partial class TrackLoveLogo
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
            this.q_lblLogo = new System.Windows.Forms.Label();
            this.q_tbLogo = new System.Windows.Forms.TextBox();
            this.q_btnBrowse = new System.Windows.Forms.Button();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblLogo
            // 
            this.q_lblLogo.AutoSize = true;
            this.q_lblLogo.Location = new System.Drawing.Point(17, 15);
            this.q_lblLogo.Name = "q_lblLogo";
            this.q_lblLogo.Size = new System.Drawing.Size(88, 13);
            this.q_lblLogo.TabIndex = 0;
            this.q_lblLogo.Tag = "Application Logo";
            this.q_lblLogo.Text = "Application Logo";
            // 
            // q_tbLogo
            // 
            this.q_tbLogo.Location = new System.Drawing.Point(20, 31);
            this.q_tbLogo.Name = "q_tbLogo";
            this.q_tbLogo.Size = new System.Drawing.Size(270, 20);
            this.q_tbLogo.TabIndex = 1;
            // 
            // q_btnBrowse
            // 
            this.q_btnBrowse.Location = new System.Drawing.Point(296, 29);
            this.q_btnBrowse.Name = "q_btnBrowse";
            this.q_btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.q_btnBrowse.TabIndex = 2;
            this.q_btnBrowse.Tag = "Browse";
            this.q_btnBrowse.Text = "Browse";
            this.q_btnBrowse.UseVisualStyleBackColor = true;
            this.q_btnBrowse.Click += new System.EventHandler(this.h_btnBrowse_Click);
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(215, 66);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 3;
            this.q_btnSave.Tag = "Save";
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(296, 66);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 4;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // TrackLoveLogo
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 104);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_btnBrowse);
            this.Controls.Add(this.q_tbLogo);
            this.Controls.Add(this.q_lblLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrackLoveLogo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Logo";
            this.Load += new System.EventHandler(this.h_TrackLoveLogo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblLogo;
        private System.Windows.Forms.TextBox q_tbLogo;
        private System.Windows.Forms.Button q_btnBrowse;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
