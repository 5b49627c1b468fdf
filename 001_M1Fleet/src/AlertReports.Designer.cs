namespace M1Fleet
{
    partial class AlertReports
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
            this.q_lblReports = new System.Windows.Forms.Label();
            this.q_clbReports = new System.Windows.Forms.CheckedListBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblReports
            // 
            this.q_lblReports.AutoSize = true;
            this.q_lblReports.Location = new System.Drawing.Point(17, 15);
            this.q_lblReports.Name = "q_lblReports";
            this.q_lblReports.Size = new System.Drawing.Size(140, 13);
            this.q_lblReports.TabIndex = 0;
            this.q_lblReports.Text = "Reports that raise an alert";
            // 
            // q_clbReports
            // 
            this.q_clbReports.CheckOnClick = true;
            this.q_clbReports.FormattingEnabled = true;
            this.q_clbReports.Location = new System.Drawing.Point(20, 33);
            this.q_clbReports.Name = "q_clbReports";
            this.q_clbReports.Size = new System.Drawing.Size(201, 139);
            this.q_clbReports.TabIndex = 1;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(65, 180);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 2;
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(146, 180);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 3;
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // AlertReports
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(239, 215);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_clbReports);
            this.Controls.Add(this.q_lblReports);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertReports";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert Reports";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblReports;
        private System.Windows.Forms.CheckedListBox q_clbReports;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
