namespace M1Fleet
{
    partial class AlarmConfiguration
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAlarmChime;
        private System.Windows.Forms.TextBox txtAlarmInterval;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmConfiguration));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAlarmChime = new System.Windows.Forms.ComboBox();
            this.txtAlarmInterval = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Alarm Chime";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Alarm Interval";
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
            this.cmbAlarmChime.Location = new System.Drawing.Point(122, 28);
            this.cmbAlarmChime.Name = "cmbAlarmChime";
            this.cmbAlarmChime.Size = new System.Drawing.Size(121, 21);
            this.cmbAlarmChime.TabIndex = 2;
            // 
            // txtAlarmInterval
            // 
            this.txtAlarmInterval.Location = new System.Drawing.Point(122, 55);
            this.txtAlarmInterval.Name = "txtAlarmInterval";
            this.txtAlarmInterval.Size = new System.Drawing.Size(121, 20);
            this.txtAlarmInterval.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(182, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(101, 96);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "Save";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AlarmConfiguration
            // 
            this.AcceptButton = this.btnSubmit;
            this.ClientSize = new System.Drawing.Size(280, 143);
            this.ControlBox = false;
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtAlarmInterval);
            this.Controls.Add(this.cmbAlarmChime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlarmConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Configure Alarms";
            this.Load += new System.EventHandler(this.AlarmConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
