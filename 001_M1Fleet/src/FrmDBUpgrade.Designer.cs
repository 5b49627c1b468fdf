namespace M1Fleet
{
    partial class FrmDBUpgrade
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBUpgrade));
            this.q_lblPara1 = new System.Windows.Forms.Label();
            this.q_lblPara2 = new System.Windows.Forms.Label();
            this.q_cbkDevicesReports = new System.Windows.Forms.CheckBox();
            this.q_ckbApplicationSettings = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.q_btnUpgrade = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblPara1
            // 
            this.q_lblPara1.Location = new System.Drawing.Point(18, 8);
            this.q_lblPara1.Name = "q_lblPara1";
            this.q_lblPara1.Size = new System.Drawing.Size(455, 34);
            this.q_lblPara1.TabIndex = 0;
            this.q_lblPara1.Tag = "M1 Fleet upgraded your database from your old M1 Fleet installation. This utility created a backup of your old database.";
            this.q_lblPara1.Text = "M1 Fleet upgraded your database from your old M1 Fleet installation. This utility created a backup of your old database.";
            // 
            // q_lblPara2
            // 
            this.q_lblPara2.Location = new System.Drawing.Point(18, 44);
            this.q_lblPara2.Name = "q_lblPara2";
            this.q_lblPara2.Size = new System.Drawing.Size(455, 18);
            this.q_lblPara2.TabIndex = 1;
            this.q_lblPara2.Tag = "Please select the data that you want to retain from your old database:";
            this.q_lblPara2.Text = "Please select the data that you want to retain from your old database:";
            // 
            // q_cbkDevicesReports
            // 
            this.q_cbkDevicesReports.AutoSize = true;
            this.q_cbkDevicesReports.Checked = true;
            this.q_cbkDevicesReports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.q_cbkDevicesReports.Location = new System.Drawing.Point(66, 77);
            this.q_cbkDevicesReports.Name = "q_cbkDevicesReports";
            this.q_cbkDevicesReports.Size = new System.Drawing.Size(134, 19);
            this.q_cbkDevicesReports.TabIndex = 2;
            this.q_cbkDevicesReports.Tag = "Pelvotras and Reports";
            this.q_cbkDevicesReports.Text = "Pelvotras and Reports";
            this.q_cbkDevicesReports.UseVisualStyleBackColor = true;
            // 
            // q_ckbApplicationSettings
            // 
            this.q_ckbApplicationSettings.AutoSize = true;
            this.q_ckbApplicationSettings.Checked = true;
            this.q_ckbApplicationSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.q_ckbApplicationSettings.Location = new System.Drawing.Point(66, 102);
            this.q_ckbApplicationSettings.Name = "q_ckbApplicationSettings";
            this.q_ckbApplicationSettings.Size = new System.Drawing.Size(120, 19);
            this.q_ckbApplicationSettings.TabIndex = 3;
            this.q_ckbApplicationSettings.Tag = "Application Settings";
            this.q_ckbApplicationSettings.Text = "Application Settings";
            this.q_ckbApplicationSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 2);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // q_btnUpgrade
            // 
            this.q_btnUpgrade.Location = new System.Drawing.Point(411, 148);
            this.q_btnUpgrade.Name = "q_btnUpgrade";
            // Under Mono the form scales a 23-pixel button to 21, too low for its text to be drawn.
            this.q_btnUpgrade.Size = new System.Drawing.Size(75, 25);
            this.q_btnUpgrade.TabIndex = 6;
            this.q_btnUpgrade.Tag = "Process";
            this.q_btnUpgrade.Text = "Process";
            this.q_btnUpgrade.UseVisualStyleBackColor = true;
            this.q_btnUpgrade.Click += new System.EventHandler(this.q_btnUpgrade_Click);
            // 
            // FrmDBUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 175);
            this.ControlBox = false;
            this.Controls.Add(this.q_btnUpgrade);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.q_ckbApplicationSettings);
            this.Controls.Add(this.q_cbkDevicesReports);
            this.Controls.Add(this.q_lblPara2);
            this.Controls.Add(this.q_lblPara1);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(504, 209);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(504, 209);
            this.Name = "FrmDBUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upgrade";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label q_lblPara1;
        private System.Windows.Forms.Label q_lblPara2;
        private System.Windows.Forms.CheckBox q_cbkDevicesReports;
        private System.Windows.Forms.CheckBox q_ckbApplicationSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button q_btnUpgrade;
    }
}
