namespace M1Fleet
{
    partial class FrmAppSettings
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
            this.lblLanguageFile = new System.Windows.Forms.Label();
            this.cmbLanguageFile = new System.Windows.Forms.ComboBox();
            this.lblAlarmChime = new System.Windows.Forms.Label();
            this.cmbAlarmChime = new System.Windows.Forms.ComboBox();
            this.lblAlarmInterval = new System.Windows.Forms.Label();
            this.tbAlarmInterval = new System.Windows.Forms.TextBox();
            this.ckbOpenBallonInMap = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLanguageFile
            // 
            this.lblLanguageFile.AutoSize = true;
            this.lblLanguageFile.Location = new System.Drawing.Point(17, 18);
            this.lblLanguageFile.Name = "lblLanguageFile";
            this.lblLanguageFile.Size = new System.Drawing.Size(74, 13);
            this.lblLanguageFile.TabIndex = 0;
            this.lblLanguageFile.Text = "Language File";
            // 
            // cmbLanguageFile
            // 
            this.cmbLanguageFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguageFile.FormattingEnabled = true;
            this.cmbLanguageFile.Location = new System.Drawing.Point(120, 15);
            this.cmbLanguageFile.Name = "cmbLanguageFile";
            this.cmbLanguageFile.Size = new System.Drawing.Size(200, 21);
            this.cmbLanguageFile.TabIndex = 1;
            // 
            // lblAlarmChime
            // 
            this.lblAlarmChime.AutoSize = true;
            this.lblAlarmChime.Location = new System.Drawing.Point(17, 45);
            this.lblAlarmChime.Name = "lblAlarmChime";
            this.lblAlarmChime.Size = new System.Drawing.Size(65, 13);
            this.lblAlarmChime.TabIndex = 2;
            this.lblAlarmChime.Text = "Alarm Chime";
            // 
            // cmbAlarmChime
            // 
            this.cmbAlarmChime.FormattingEnabled = true;
            this.cmbAlarmChime.Items.AddRange(new object[] {
            "Alarm",
            "CarAlarm",
            "FireAlarm",
            "AlarmBell",
            "Silent"});
            this.cmbAlarmChime.Location = new System.Drawing.Point(120, 42);
            this.cmbAlarmChime.Name = "cmbAlarmChime";
            this.cmbAlarmChime.Size = new System.Drawing.Size(200, 21);
            this.cmbAlarmChime.TabIndex = 3;
            // 
            // lblAlarmInterval
            // 
            this.lblAlarmInterval.AutoSize = true;
            this.lblAlarmInterval.Location = new System.Drawing.Point(17, 72);
            this.lblAlarmInterval.Name = "lblAlarmInterval";
            this.lblAlarmInterval.Size = new System.Drawing.Size(71, 13);
            this.lblAlarmInterval.TabIndex = 4;
            this.lblAlarmInterval.Text = "Alarm Interval";
            // 
            // tbAlarmInterval
            // 
            this.tbAlarmInterval.Location = new System.Drawing.Point(120, 69);
            this.tbAlarmInterval.Name = "tbAlarmInterval";
            this.tbAlarmInterval.Size = new System.Drawing.Size(200, 20);
            this.tbAlarmInterval.TabIndex = 5;
            // 
            // ckbOpenBallonInMap
            // 
            this.ckbOpenBallonInMap.AutoSize = true;
            this.ckbOpenBallonInMap.Location = new System.Drawing.Point(20, 98);
            this.ckbOpenBallonInMap.Name = "ckbOpenBallonInMap";
            this.ckbOpenBallonInMap.Size = new System.Drawing.Size(125, 17);
            this.ckbOpenBallonInMap.TabIndex = 6;
            this.ckbOpenBallonInMap.Text = "Open balloon in map";
            this.ckbOpenBallonInMap.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(164, 128);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAppSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(338, 163);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ckbOpenBallonInMap);
            this.Controls.Add(this.tbAlarmInterval);
            this.Controls.Add(this.lblAlarmInterval);
            this.Controls.Add(this.cmbAlarmChime);
            this.Controls.Add(this.lblAlarmChime);
            this.Controls.Add(this.cmbLanguageFile);
            this.Controls.Add(this.lblLanguageFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAppSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLanguageFile;
        private System.Windows.Forms.ComboBox cmbLanguageFile;
        private System.Windows.Forms.Label lblAlarmChime;
        private System.Windows.Forms.ComboBox cmbAlarmChime;
        private System.Windows.Forms.Label lblAlarmInterval;
        private System.Windows.Forms.TextBox tbAlarmInterval;
        private System.Windows.Forms.CheckBox ckbOpenBallonInMap;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
