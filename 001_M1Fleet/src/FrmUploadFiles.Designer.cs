namespace M1Fleet
{
    partial class FrmUploadFiles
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
            this.q_lblStatus = new System.Windows.Forms.Label();
            this.q_btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblStatus
            // 
            this.q_lblStatus.Location = new System.Drawing.Point(12, 15);
            this.q_lblStatus.Name = "q_lblStatus";
            this.q_lblStatus.Size = new System.Drawing.Size(316, 45);
            this.q_lblStatus.TabIndex = 0;
            this.q_lblStatus.Text = "Preparing files...";
            // 
            // q_btnClose
            // 
            this.q_btnClose.Enabled = false;
            this.q_btnClose.Location = new System.Drawing.Point(253, 68);
            this.q_btnClose.Name = "q_btnClose";
            this.q_btnClose.Size = new System.Drawing.Size(75, 23);
            this.q_btnClose.TabIndex = 1;
            this.q_btnClose.Text = "Close";
            this.q_btnClose.UseVisualStyleBackColor = true;
            this.q_btnClose.Click += new System.EventHandler(this.h_btnClose_Click);
            // 
            // FrmUploadFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 103);
            this.ControlBox = false;
            this.Controls.Add(this.q_btnClose);
            this.Controls.Add(this.q_lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUploadFiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Logs to Support";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label q_lblStatus;
        private System.Windows.Forms.Button q_btnClose;
    }
}
