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
            this.lblPara1 = new System.Windows.Forms.Label();
            this.lblPara2 = new System.Windows.Forms.Label();
            this.ckbDevicesReports = new System.Windows.Forms.CheckBox();
            this.ckbApplicationSettings = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPara1
            // 
            this.lblPara1.Location = new System.Drawing.Point(18, 8);
            this.lblPara1.Name = "lblPara1";
            this.lblPara1.Size = new System.Drawing.Size(455, 34);
            this.lblPara1.TabIndex = 0;
            this.lblPara1.Tag = "M1 Fleet upgraded your database from your old M1 Fleet installation. This utility created a backup of your old database.";
            this.lblPara1.Text = "M1 Fleet upgraded your database from your old M1 Fleet installation. This utility created a backup of your old database.";
            // 
            // lblPara2
            // 
            this.lblPara2.Location = new System.Drawing.Point(18, 44);
            this.lblPara2.Name = "lblPara2";
            this.lblPara2.Size = new System.Drawing.Size(455, 18);
            this.lblPara2.TabIndex = 1;
            this.lblPara2.Tag = "Please select the data that you want to retain from your old database:";
            this.lblPara2.Text = "Please select the data that you want to retain from your old database:";
            // 
            // ckbDevicesReports
            // 
            this.ckbDevicesReports.AutoSize = true;
            this.ckbDevicesReports.Checked = true;
            this.ckbDevicesReports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDevicesReports.Location = new System.Drawing.Point(66, 77);
            this.ckbDevicesReports.Name = "ckbDevicesReports";
            this.ckbDevicesReports.Size = new System.Drawing.Size(134, 19);
            this.ckbDevicesReports.TabIndex = 2;
            this.ckbDevicesReports.Tag = "Pelvotras and Reports";
            this.ckbDevicesReports.Text = "Pelvotras and Reports";
            this.ckbDevicesReports.UseVisualStyleBackColor = true;
            // 
            // ckbApplicationSettings
            // 
            this.ckbApplicationSettings.AutoSize = true;
            this.ckbApplicationSettings.Checked = true;
            this.ckbApplicationSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbApplicationSettings.Location = new System.Drawing.Point(66, 102);
            this.ckbApplicationSettings.Name = "ckbApplicationSettings";
            this.ckbApplicationSettings.Size = new System.Drawing.Size(120, 19);
            this.ckbApplicationSettings.TabIndex = 3;
            this.ckbApplicationSettings.Tag = "Application Settings";
            this.ckbApplicationSettings.Text = "Application Settings";
            this.ckbApplicationSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 2);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(411, 148);
            this.btnUpgrade.Name = "btnUpgrade";
            // Under Mono the form scales a 23-pixel button to 21, too low for its text to be drawn.
            this.btnUpgrade.Size = new System.Drawing.Size(75, 25);
            this.btnUpgrade.TabIndex = 6;
            this.btnUpgrade.Tag = "Process";
            this.btnUpgrade.Text = "Process";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // FrmDBUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 175);
            this.ControlBox = false;
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ckbApplicationSettings);
            this.Controls.Add(this.ckbDevicesReports);
            this.Controls.Add(this.lblPara2);
            this.Controls.Add(this.lblPara1);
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

        private System.Windows.Forms.Label lblPara1;
        private System.Windows.Forms.Label lblPara2;
        private System.Windows.Forms.CheckBox ckbDevicesReports;
        private System.Windows.Forms.CheckBox ckbApplicationSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnUpgrade;
    }
}
