namespace M1Fleet
{
    partial class SearchDevice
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
            this.q_lblSearch = new System.Windows.Forms.Label();
            this.q_tbSearch = new System.Windows.Forms.TextBox();
            this.q_btnSearch = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblSearch
            // 
            this.q_lblSearch.AutoSize = true;
            this.q_lblSearch.Location = new System.Drawing.Point(17, 15);
            this.q_lblSearch.Name = "q_lblSearch";
            this.q_lblSearch.Size = new System.Drawing.Size(150, 13);
            this.q_lblSearch.TabIndex = 0;
            this.q_lblSearch.Tag = "Device Name or Phone Number";
            this.q_lblSearch.Text = "Device Name or Phone Number";
            // 
            // q_tbSearch
            // 
            this.q_tbSearch.Location = new System.Drawing.Point(20, 31);
            this.q_tbSearch.Name = "q_tbSearch";
            this.q_tbSearch.Size = new System.Drawing.Size(211, 20);
            this.q_tbSearch.TabIndex = 1;
            this.q_tbSearch.TextChanged += new System.EventHandler(this.h_tbSearch_TextChanged);
            // 
            // q_btnSearch
            // 
            this.q_btnSearch.Location = new System.Drawing.Point(75, 60);
            this.q_btnSearch.Name = "q_btnSearch";
            this.q_btnSearch.Size = new System.Drawing.Size(75, 23);
            this.q_btnSearch.TabIndex = 2;
            this.q_btnSearch.Tag = "Search";
            this.q_btnSearch.Text = "Search";
            this.q_btnSearch.UseVisualStyleBackColor = true;
            this.q_btnSearch.Click += new System.EventHandler(this.h_btnSearch_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(156, 60);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 3;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // SearchDevice
            // 
            this.AcceptButton = this.q_btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 96);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSearch);
            this.Controls.Add(this.q_tbSearch);
            this.Controls.Add(this.q_lblSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Device";
            this.Load += new System.EventHandler(this.h_SearchDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblSearch;
        private System.Windows.Forms.TextBox q_tbSearch;
        private System.Windows.Forms.Button q_btnSearch;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
