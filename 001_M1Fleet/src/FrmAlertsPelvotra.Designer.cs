namespace M1Fleet
{
    partial class FrmAlertsPelvotra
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
            this.q_lvAlerts = new System.Windows.Forms.ListView();
            this.q_chName = new System.Windows.Forms.ColumnHeader();
            this.q_chNumber = new System.Windows.Forms.ColumnHeader();
            this.q_btnOk = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lvAlerts
            // 
            this.q_lvAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.q_chName,
            this.q_chNumber});
            this.q_lvAlerts.FullRowSelect = true;
            this.q_lvAlerts.HideSelection = false;
            this.q_lvAlerts.Location = new System.Drawing.Point(12, 12);
            this.q_lvAlerts.MultiSelect = false;
            this.q_lvAlerts.Name = "q_lvAlerts";
            this.q_lvAlerts.Size = new System.Drawing.Size(296, 180);
            this.q_lvAlerts.TabIndex = 0;
            this.q_lvAlerts.UseCompatibleStateImageBehavior = false;
            this.q_lvAlerts.View = System.Windows.Forms.View.Details;
            this.q_lvAlerts.SelectedIndexChanged += new System.EventHandler(this.h_lvAlerts_SelectedIndexChanged);
            this.q_lvAlerts.DoubleClick += new System.EventHandler(this.h_lvAlerts_DoubleClick);
            // 
            // q_chName
            // 
            this.q_chName.Text = "Name";
            this.q_chName.Width = 150;
            // 
            // q_chNumber
            // 
            this.q_chNumber.Text = "Number";
            this.q_chNumber.Width = 120;
            // 
            // q_btnOk
            // 
            this.q_btnOk.Enabled = false;
            this.q_btnOk.Location = new System.Drawing.Point(152, 200);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(75, 23);
            this.q_btnOk.TabIndex = 1;
            this.q_btnOk.Text = "Ok";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new System.EventHandler(this.h_btnOk_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(233, 200);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 2;
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // FrmAlertsPelvotra
            // 
            this.AcceptButton = this.q_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 235);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.q_lvAlerts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlertsPelvotra";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alerts";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView q_lvAlerts;
        private System.Windows.Forms.ColumnHeader q_chName;
        private System.Windows.Forms.ColumnHeader q_chNumber;
        private System.Windows.Forms.Button q_btnOk;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
