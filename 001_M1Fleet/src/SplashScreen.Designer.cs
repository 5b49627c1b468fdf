namespace M1Fleet
{
    partial class SplashScreen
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
            this.q_lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // q_lblProductName
            // 
            this.q_lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.q_lblProductName.Location = new System.Drawing.Point(12, 30);
            this.q_lblProductName.Name = "q_lblProductName";
            this.q_lblProductName.Size = new System.Drawing.Size(296, 40);
            this.q_lblProductName.TabIndex = 0;
            this.q_lblProductName.Text = "Product Name";
            this.q_lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // q_lblLoading
            // 
            this.q_lblLoading.Location = new System.Drawing.Point(12, 90);
            this.q_lblLoading.Name = "q_lblLoading";
            this.q_lblLoading.Size = new System.Drawing.Size(296, 20);
            this.q_lblLoading.TabIndex = 1;
            this.q_lblLoading.Text = "Loading...";
            this.q_lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 140);
            this.Controls.Add(this.q_lblLoading);
            this.Controls.Add(this.q_lblProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label q_lblProductName;
        private System.Windows.Forms.Label q_lblLoading;
    }
}
