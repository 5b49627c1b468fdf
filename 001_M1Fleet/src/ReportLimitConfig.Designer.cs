namespace M1Fleet
{
    partial class ReportLimitConfig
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
            this.q_lblLimit = new System.Windows.Forms.Label();
            this.q_tbLimit = new System.Windows.Forms.TextBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblLimit
            // 
            this.q_lblLimit.AutoSize = true;
            this.q_lblLimit.Location = new System.Drawing.Point(17, 20);
            this.q_lblLimit.Name = "q_lblLimit";
            this.q_lblLimit.Size = new System.Drawing.Size(110, 13);
            this.q_lblLimit.TabIndex = 0;
            this.q_lblLimit.Tag = "Reports per page";
            this.q_lblLimit.Text = "Reports per page";
            // 
            // q_tbLimit
            // 
            this.q_tbLimit.Location = new System.Drawing.Point(150, 17);
            this.q_tbLimit.Name = "q_tbLimit";
            this.q_tbLimit.Size = new System.Drawing.Size(81, 20);
            this.q_tbLimit.TabIndex = 1;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(75, 55);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 2;
            this.q_btnSave.Tag = "Save";
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(156, 55);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 3;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // ReportLimitConfig
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 92);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_tbLimit);
            this.Controls.Add(this.q_lblLimit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportLimitConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Display Limit";
            this.Load += new System.EventHandler(this.h_ReportLimitConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblLimit;
        private System.Windows.Forms.TextBox q_tbLimit;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
