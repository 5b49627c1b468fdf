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
            this.q_lblLanguageFile = new System.Windows.Forms.Label();
            this.q_cmbLanguageFile = new System.Windows.Forms.ComboBox();
            this.q_lblAlarmChime = new System.Windows.Forms.Label();
            this.q_cmbAlarmChime = new System.Windows.Forms.ComboBox();
            this.q_lblAlarmInterval = new System.Windows.Forms.Label();
            this.q_tbAlarmInterval = new System.Windows.Forms.TextBox();
            this.q_ckbOpenBallonInMap = new System.Windows.Forms.CheckBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblLanguageFile
            // 
            this.q_lblLanguageFile.AutoSize = true;
            this.q_lblLanguageFile.Location = new System.Drawing.Point(17, 18);
            this.q_lblLanguageFile.Name = "q_lblLanguageFile";
            this.q_lblLanguageFile.Size = new System.Drawing.Size(74, 13);
            this.q_lblLanguageFile.TabIndex = 0;
            this.q_lblLanguageFile.Text = "Language File";
            // 
            // q_cmbLanguageFile
            // 
            this.q_cmbLanguageFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cmbLanguageFile.FormattingEnabled = true;
            this.q_cmbLanguageFile.Location = new System.Drawing.Point(120, 15);
            this.q_cmbLanguageFile.Name = "q_cmbLanguageFile";
            this.q_cmbLanguageFile.Size = new System.Drawing.Size(200, 21);
            this.q_cmbLanguageFile.TabIndex = 1;
            // 
            // q_lblAlarmChime
            // 
            this.q_lblAlarmChime.AutoSize = true;
            this.q_lblAlarmChime.Location = new System.Drawing.Point(17, 45);
            this.q_lblAlarmChime.Name = "q_lblAlarmChime";
            this.q_lblAlarmChime.Size = new System.Drawing.Size(65, 13);
            this.q_lblAlarmChime.TabIndex = 2;
            this.q_lblAlarmChime.Text = "Alarm Chime";
            // 
            // q_cmbAlarmChime
            // 
            this.q_cmbAlarmChime.FormattingEnabled = true;
            this.q_cmbAlarmChime.Items.AddRange(new object[] {
            "Alarm",
            "CarAlarm",
            "FireAlarm",
            "AlarmBell",
            "Silent"});
            this.q_cmbAlarmChime.Location = new System.Drawing.Point(120, 42);
            this.q_cmbAlarmChime.Name = "q_cmbAlarmChime";
            this.q_cmbAlarmChime.Size = new System.Drawing.Size(200, 21);
            this.q_cmbAlarmChime.TabIndex = 3;
            // 
            // q_lblAlarmInterval
            // 
            this.q_lblAlarmInterval.AutoSize = true;
            this.q_lblAlarmInterval.Location = new System.Drawing.Point(17, 72);
            this.q_lblAlarmInterval.Name = "q_lblAlarmInterval";
            this.q_lblAlarmInterval.Size = new System.Drawing.Size(71, 13);
            this.q_lblAlarmInterval.TabIndex = 4;
            this.q_lblAlarmInterval.Text = "Alarm Interval";
            // 
            // q_tbAlarmInterval
            // 
            this.q_tbAlarmInterval.Location = new System.Drawing.Point(120, 69);
            this.q_tbAlarmInterval.Name = "q_tbAlarmInterval";
            this.q_tbAlarmInterval.Size = new System.Drawing.Size(200, 20);
            this.q_tbAlarmInterval.TabIndex = 5;
            // 
            // q_ckbOpenBallonInMap
            // 
            this.q_ckbOpenBallonInMap.AutoSize = true;
            this.q_ckbOpenBallonInMap.Location = new System.Drawing.Point(20, 98);
            this.q_ckbOpenBallonInMap.Name = "q_ckbOpenBallonInMap";
            this.q_ckbOpenBallonInMap.Size = new System.Drawing.Size(125, 17);
            this.q_ckbOpenBallonInMap.TabIndex = 6;
            this.q_ckbOpenBallonInMap.Text = "Open balloon in map";
            this.q_ckbOpenBallonInMap.UseVisualStyleBackColor = true;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(164, 128);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 7;
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(245, 128);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 8;
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // FrmAppSettings
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(338, 163);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_ckbOpenBallonInMap);
            this.Controls.Add(this.q_tbAlarmInterval);
            this.Controls.Add(this.q_lblAlarmInterval);
            this.Controls.Add(this.q_cmbAlarmChime);
            this.Controls.Add(this.q_lblAlarmChime);
            this.Controls.Add(this.q_cmbLanguageFile);
            this.Controls.Add(this.q_lblLanguageFile);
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

        private System.Windows.Forms.Label q_lblLanguageFile;
        private System.Windows.Forms.ComboBox q_cmbLanguageFile;
        private System.Windows.Forms.Label q_lblAlarmChime;
        private System.Windows.Forms.ComboBox q_cmbAlarmChime;
        private System.Windows.Forms.Label q_lblAlarmInterval;
        private System.Windows.Forms.TextBox q_tbAlarmInterval;
        private System.Windows.Forms.CheckBox q_ckbOpenBallonInMap;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
