namespace M1Fleet
{
    partial class AboutBox1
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
            this.q_lblProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.q_lblBuildDate = new System.Windows.Forms.Label();
            this.q_btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblProductName
            // 
            this.q_lblProductName.AutoSize = true;
            this.q_lblProductName.Location = new System.Drawing.Point(20, 20);
            this.q_lblProductName.Name = "q_lblProductName";
            this.q_lblProductName.Size = new System.Drawing.Size(75, 13);
            this.q_lblProductName.TabIndex = 0;
            this.q_lblProductName.Text = "Product Name";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(20, 45);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(42, 13);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "Version";
            // 
            // q_lblBuildDate
            // 
            this.q_lblBuildDate.AutoSize = true;
            this.q_lblBuildDate.Location = new System.Drawing.Point(20, 70);
            this.q_lblBuildDate.Name = "q_lblBuildDate";
            this.q_lblBuildDate.Size = new System.Drawing.Size(56, 13);
            this.q_lblBuildDate.TabIndex = 2;
            this.q_lblBuildDate.Text = "Build Date";
            // 
            // q_btnOk
            // 
            this.q_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.q_btnOk.Location = new System.Drawing.Point(177, 100);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(75, 23);
            this.q_btnOk.TabIndex = 3;
            this.q_btnOk.Text = "Ok";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new System.EventHandler(this.h_btnOk_Click);
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.q_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnOk;
            this.ClientSize = new System.Drawing.Size(270, 135);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.q_lblBuildDate);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.q_lblProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblProductName;
        /// <summary>
        /// Main reads this label's text as the application version.
        /// </summary>
        internal System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label q_lblBuildDate;
        private System.Windows.Forms.Button q_btnOk;
    }
}
