namespace M1Fleet
{
    partial class FrmSchedule
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSchedule));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblJobName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tvDeviceList = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.gbSchedule = new System.Windows.Forms.GroupBox();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.rdbHourly = new System.Windows.Forms.RadioButton();
            this.rdbMonthly = new System.Windows.Forms.RadioButton();
            this.rdbWeekly = new System.Windows.Forms.RadioButton();
            this.rdbDaily = new System.Windows.Forms.RadioButton();
            this.gbHourly = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHourly = new System.Windows.Forms.NumericUpDown();
            this.gbMonthly = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboDay = new System.Windows.Forms.ComboBox();
            this.dtMonthlyTime = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.gbWeekly = new System.Windows.Forms.GroupBox();
            this.chkTues = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.dtWeeklyTime = new System.Windows.Forms.DateTimePicker();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlWeeklyDays = new System.Windows.Forms.Panel();
            this.chkThurs = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.gbDaily = new System.Windows.Forms.GroupBox();
            this.dtDailyTime = new System.Windows.Forms.DateTimePicker();
            this.Time = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.gbTaskList = new System.Windows.Forms.GroupBox();
            this.dgTaskView = new System.Windows.Forms.DataGridView();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlNewEditDel = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.pnlOrigTask = new System.Windows.Forms.Panel();
            this.pnlSaveCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbSchedule.SuspendLayout();
            this.gbHourly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHourly)).BeginInit();
            this.gbMonthly.SuspendLayout();
            this.gbWeekly.SuspendLayout();
            this.gbDaily.SuspendLayout();
            this.gbTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTaskView)).BeginInit();
            this.pnlNewEditDel.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.pnlOrigTask.SuspendLayout();
            this.pnlSaveCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(5, 21);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(217, 20);
            this.txtTaskName.TabIndex = 0;
            this.txtTaskName.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            // 
            // lblJobName
            // 
            this.lblJobName.AutoSize = true;
            this.lblJobName.Location = new System.Drawing.Point(2, 5);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(62, 13);
            this.lblJobName.TabIndex = 1;
            this.lblJobName.Tag = "Task Name";
            this.lblJobName.Text = "Task Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Tag = "Apply to Pelvotra(s)";
            this.label1.Text = "Apply to Pelvotra(s)";
            // 
            // tvDeviceList
            // 
            this.tvDeviceList.CheckBoxes = true;
            this.tvDeviceList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDeviceList.FullRowSelect = true;
            this.tvDeviceList.HideSelection = false;
            this.tvDeviceList.Indent = 27;
            this.tvDeviceList.ItemHeight = 32;
            this.tvDeviceList.Location = new System.Drawing.Point(2, 27);
            this.tvDeviceList.Name = "tvDeviceList";
            this.tvDeviceList.ShowNodeToolTips = true;
            this.tvDeviceList.Size = new System.Drawing.Size(217, 245);
            this.tvDeviceList.TabIndex = 3;
            this.tvDeviceList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDeviceList_AfterCheck);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 4;
            this.label2.Tag = "Message";
            this.label2.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(5, 67);
            this.txtMessage.MaxLength = 47;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(382, 20);
            this.txtMessage.TabIndex = 5;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtBoxes_TextChanged);
            this.txtMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMessage_KeyDown);
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(246, 24);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkEnabled.TabIndex = 6;
            this.chkEnabled.Tag = "Enabled";
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // gbSchedule
            // 
            this.gbSchedule.Controls.Add(this.dtStartTime);
            this.gbSchedule.Controls.Add(this.label3);
            this.gbSchedule.Controls.Add(this.dtStartDate);
            this.gbSchedule.Controls.Add(this.rdbHourly);
            this.gbSchedule.Controls.Add(this.rdbMonthly);
            this.gbSchedule.Controls.Add(this.rdbWeekly);
            this.gbSchedule.Controls.Add(this.rdbDaily);
            this.gbSchedule.Controls.Add(this.gbHourly);
            this.gbSchedule.Controls.Add(this.gbMonthly);
            this.gbSchedule.Controls.Add(this.gbWeekly);
            this.gbSchedule.Controls.Add(this.gbDaily);
            this.gbSchedule.Location = new System.Drawing.Point(228, 109);
            this.gbSchedule.Name = "gbSchedule";
            this.gbSchedule.Size = new System.Drawing.Size(388, 162);
            this.gbSchedule.TabIndex = 7;
            this.gbSchedule.TabStop = false;
            this.gbSchedule.Tag = "Schedule";
            this.gbSchedule.Text = "Schedule";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "hh:mm tt";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(297, 29);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(90, 20);
            this.dtStartTime.TabIndex = 6;
            this.dtStartTime.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 5;
            this.label3.Tag = "Start";
            this.label3.Text = "Start";
            this.label3.Visible = false;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MM/dd/yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(197, 29);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(94, 20);
            this.dtStartDate.TabIndex = 4;
            this.dtStartDate.Visible = false;
            // 
            // rdbHourly
            // 
            this.rdbHourly.AutoSize = true;
            this.rdbHourly.Location = new System.Drawing.Point(5, 38);
            this.rdbHourly.Name = "rdbHourly";
            this.rdbHourly.Size = new System.Drawing.Size(55, 17);
            this.rdbHourly.TabIndex = 3;
            this.rdbHourly.TabStop = true;
            this.rdbHourly.Tag = "Hourly";
            this.rdbHourly.Text = "Hourly";
            this.rdbHourly.UseVisualStyleBackColor = true;
            this.rdbHourly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // rdbMonthly
            // 
            this.rdbMonthly.AutoSize = true;
            this.rdbMonthly.Location = new System.Drawing.Point(4, 107);
            this.rdbMonthly.Name = "rdbMonthly";
            this.rdbMonthly.Size = new System.Drawing.Size(62, 17);
            this.rdbMonthly.TabIndex = 2;
            this.rdbMonthly.TabStop = true;
            this.rdbMonthly.Tag = "Monthly";
            this.rdbMonthly.Text = "Monthly";
            this.rdbMonthly.UseVisualStyleBackColor = true;
            this.rdbMonthly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // rdbWeekly
            // 
            this.rdbWeekly.AutoSize = true;
            this.rdbWeekly.Location = new System.Drawing.Point(5, 84);
            this.rdbWeekly.Name = "rdbWeekly";
            this.rdbWeekly.Size = new System.Drawing.Size(61, 17);
            this.rdbWeekly.TabIndex = 1;
            this.rdbWeekly.TabStop = true;
            this.rdbWeekly.Tag = "Weekly";
            this.rdbWeekly.Text = "Weekly";
            this.rdbWeekly.UseVisualStyleBackColor = true;
            this.rdbWeekly.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // rdbDaily
            // 
            this.rdbDaily.AutoSize = true;
            this.rdbDaily.Location = new System.Drawing.Point(5, 61);
            this.rdbDaily.Name = "rdbDaily";
            this.rdbDaily.Size = new System.Drawing.Size(48, 17);
            this.rdbDaily.TabIndex = 0;
            this.rdbDaily.TabStop = true;
            this.rdbDaily.Tag = "Daily";
            this.rdbDaily.Text = "Daily";
            this.rdbDaily.UseVisualStyleBackColor = true;
            this.rdbDaily.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // gbHourly
            // 
            this.gbHourly.Controls.Add(this.label4);
            this.gbHourly.Controls.Add(this.nudHourly);
            this.gbHourly.Location = new System.Drawing.Point(90, 28);
            this.gbHourly.Name = "gbHourly";
            this.gbHourly.Size = new System.Drawing.Size(293, 107);
            this.gbHourly.TabIndex = 7;
            this.gbHourly.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(92, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 6;
            this.label4.Tag = "hour";
            this.label4.Text = "Hours";
            // 
            // nudHourly
            // 
            this.nudHourly.Location = new System.Drawing.Point(133, 39);
            this.nudHourly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHourly.Name = "nudHourly";
            this.nudHourly.Size = new System.Drawing.Size(68, 20);
            this.nudHourly.TabIndex = 0;
            this.nudHourly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHourly.ValueChanged += new System.EventHandler(this.ParamTime_ValueChanged);
            // 
            // gbMonthly
            // 
            this.gbMonthly.Controls.Add(this.label7);
            this.gbMonthly.Controls.Add(this.cboDay);
            this.gbMonthly.Controls.Add(this.dtMonthlyTime);
            this.gbMonthly.Controls.Add(this.label6);
            this.gbMonthly.Location = new System.Drawing.Point(90, 28);
            this.gbMonthly.Name = "gbMonthly";
            this.gbMonthly.Size = new System.Drawing.Size(293, 107);
            this.gbMonthly.TabIndex = 10;
            this.gbMonthly.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 9;
            this.label7.Tag = "Day";
            this.label7.Text = "Day";
            // 
            // cboDay
            // 
            this.cboDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDay.FormattingEnabled = true;
            this.cboDay.Location = new System.Drawing.Point(60, 45);
            this.cboDay.Name = "cboDay";
            this.cboDay.Size = new System.Drawing.Size(85, 21);
            this.cboDay.TabIndex = 8;
            this.cboDay.SelectedIndexChanged += new System.EventHandler(this.cboDay_SelectedIndexChanged);
            // 
            // dtMonthlyTime
            // 
            this.dtMonthlyTime.CustomFormat = "hh:mm tt";
            this.dtMonthlyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthlyTime.Location = new System.Drawing.Point(160, 45);
            this.dtMonthlyTime.Name = "dtMonthlyTime";
            this.dtMonthlyTime.ShowUpDown = true;
            this.dtMonthlyTime.Size = new System.Drawing.Size(75, 20);
            this.dtMonthlyTime.TabIndex = 7;
            this.dtMonthlyTime.ValueChanged += new System.EventHandler(this.ParamTime_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(156, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 6;
            this.label6.Tag = "Time";
            this.label6.Text = "Time";
            // 
            // gbWeekly
            // 
            this.gbWeekly.Controls.Add(this.chkTues);
            this.gbWeekly.Controls.Add(this.chkFri);
            this.gbWeekly.Controls.Add(this.chkSat);
            this.gbWeekly.Controls.Add(this.chkSun);
            this.gbWeekly.Controls.Add(this.dtWeeklyTime);
            this.gbWeekly.Controls.Add(this.chkWed);
            this.gbWeekly.Controls.Add(this.label5);
            this.gbWeekly.Controls.Add(this.pnlWeeklyDays);
            this.gbWeekly.Controls.Add(this.chkThurs);
            this.gbWeekly.Controls.Add(this.chkMon);
            this.gbWeekly.Location = new System.Drawing.Point(90, 28);
            this.gbWeekly.Name = "gbWeekly";
            this.gbWeekly.Size = new System.Drawing.Size(293, 107);
            this.gbWeekly.TabIndex = 9;
            this.gbWeekly.TabStop = false;
            // 
            // chkTues
            // 
            this.chkTues.AutoSize = true;
            this.chkTues.Location = new System.Drawing.Point(6, 36);
            this.chkTues.Name = "chkTues";
            this.chkTues.Size = new System.Drawing.Size(45, 17);
            this.chkTues.TabIndex = 9;
            this.chkTues.Tag = "2";
            this.chkTues.Text = "Tue";
            this.chkTues.UseVisualStyleBackColor = true;
            this.chkTues.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // chkFri
            // 
            this.chkFri.AutoSize = true;
            this.chkFri.Location = new System.Drawing.Point(85, 36);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(37, 17);
            this.chkFri.TabIndex = 12;
            this.chkFri.Tag = "5";
            this.chkFri.Text = "Fri";
            this.chkFri.UseVisualStyleBackColor = true;
            this.chkFri.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // chkSat
            // 
            this.chkSat.AutoSize = true;
            this.chkSat.Location = new System.Drawing.Point(85, 59);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(42, 17);
            this.chkSat.TabIndex = 13;
            this.chkSat.Tag = "6";
            this.chkSat.Text = "Sat";
            this.chkSat.UseVisualStyleBackColor = true;
            this.chkSat.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // chkSun
            // 
            this.chkSun.AutoSize = true;
            this.chkSun.Location = new System.Drawing.Point(86, 82);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(45, 17);
            this.chkSun.TabIndex = 14;
            this.chkSun.Tag = "7";
            this.chkSun.Text = "Sun";
            this.chkSun.UseVisualStyleBackColor = true;
            this.chkSun.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // dtWeeklyTime
            // 
            this.dtWeeklyTime.CustomFormat = "hh:mm tt";
            this.dtWeeklyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWeeklyTime.Location = new System.Drawing.Point(213, 19);
            this.dtWeeklyTime.Name = "dtWeeklyTime";
            this.dtWeeklyTime.ShowUpDown = true;
            this.dtWeeklyTime.Size = new System.Drawing.Size(75, 20);
            this.dtWeeklyTime.TabIndex = 7;
            this.dtWeeklyTime.ValueChanged += new System.EventHandler(this.ParamTime_ValueChanged);
            // 
            // chkWed
            // 
            this.chkWed.AutoSize = true;
            this.chkWed.Location = new System.Drawing.Point(5, 59);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(49, 17);
            this.chkWed.TabIndex = 10;
            this.chkWed.Tag = "3";
            this.chkWed.Text = "Wed";
            this.chkWed.UseVisualStyleBackColor = true;
            this.chkWed.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(179, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 6;
            this.label5.Tag = "Time";
            this.label5.Text = "Time";
            // 
            // pnlWeeklyDays
            // 
            this.pnlWeeklyDays.Location = new System.Drawing.Point(2, 96);
            this.pnlWeeklyDays.Name = "pnlWeeklyDays";
            this.pnlWeeklyDays.Size = new System.Drawing.Size(298, 10);
            this.pnlWeeklyDays.TabIndex = 15;
            // 
            // chkThurs
            // 
            this.chkThurs.AutoSize = true;
            this.chkThurs.Location = new System.Drawing.Point(85, 13);
            this.chkThurs.Name = "chkThurs";
            this.chkThurs.Size = new System.Drawing.Size(48, 17);
            this.chkThurs.TabIndex = 11;
            this.chkThurs.Tag = "4";
            this.chkThurs.Text = "Thur";
            this.chkThurs.UseVisualStyleBackColor = true;
            this.chkThurs.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // chkMon
            // 
            this.chkMon.AutoSize = true;
            this.chkMon.Location = new System.Drawing.Point(6, 14);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(47, 17);
            this.chkMon.TabIndex = 8;
            this.chkMon.Tag = "1";
            this.chkMon.Text = "Mon";
            this.chkMon.UseVisualStyleBackColor = true;
            this.chkMon.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // gbDaily
            // 
            this.gbDaily.Controls.Add(this.dtDailyTime);
            this.gbDaily.Controls.Add(this.Time);
            this.gbDaily.Location = new System.Drawing.Point(90, 28);
            this.gbDaily.Name = "gbDaily";
            this.gbDaily.Size = new System.Drawing.Size(293, 107);
            this.gbDaily.TabIndex = 8;
            this.gbDaily.TabStop = false;
            // 
            // dtDailyTime
            // 
            this.dtDailyTime.CustomFormat = "hh:mm tt";
            this.dtDailyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDailyTime.Location = new System.Drawing.Point(126, 38);
            this.dtDailyTime.Name = "dtDailyTime";
            this.dtDailyTime.ShowUpDown = true;
            this.dtDailyTime.Size = new System.Drawing.Size(75, 20);
            this.dtDailyTime.TabIndex = 7;
            this.dtDailyTime.ValueChanged += new System.EventHandler(this.ParamTime_ValueChanged);
            // 
            // Time
            // 
            this.Time.AutoSize = true;
            this.Time.Location = new System.Drawing.Point(92, 41);
            this.Time.Name = "Time";
            this.Time.Size = new System.Drawing.Size(30, 13);
            this.Time.TabIndex = 6;
            this.Time.Tag = "Time";
            this.Time.Text = "Time";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Folder.png");
            this.imageList2.Images.SetKeyName(1, "car.ico");
            this.imageList2.Images.SetKeyName(2, "car2.ico");
            this.imageList2.Images.SetKeyName(3, "car3.ico");
            this.imageList2.Images.SetKeyName(4, "boat.ico");
            this.imageList2.Images.SetKeyName(5, "boat2.ico");
            this.imageList2.Images.SetKeyName(6, "boat3.ico");
            this.imageList2.Images.SetKeyName(7, "briefcase.ico");
            this.imageList2.Images.SetKeyName(8, "briefcase2.ico");
            this.imageList2.Images.SetKeyName(9, "briefcase3.ico");
            this.imageList2.Images.SetKeyName(10, "family.ico");
            this.imageList2.Images.SetKeyName(11, "family2.ico");
            this.imageList2.Images.SetKeyName(12, "family3.ico");
            this.imageList2.Images.SetKeyName(13, "motorbike.ico");
            this.imageList2.Images.SetKeyName(14, "motorbike2.ico");
            this.imageList2.Images.SetKeyName(15, "motorbike3.ico");
            this.imageList2.Images.SetKeyName(16, "truck.ico");
            this.imageList2.Images.SetKeyName(17, "truck2.ico");
            this.imageList2.Images.SetKeyName(18, "truck3.ico");
            this.imageList2.Images.SetKeyName(19, "FolderOpen.png");
            // 
            // gbTaskList
            // 
            this.gbTaskList.Controls.Add(this.dgTaskView);
            this.gbTaskList.Location = new System.Drawing.Point(13, 4);
            this.gbTaskList.Name = "gbTaskList";
            this.gbTaskList.Size = new System.Drawing.Size(620, 212);
            this.gbTaskList.TabIndex = 8;
            this.gbTaskList.TabStop = false;
            this.gbTaskList.Tag = "Task(s)";
            this.gbTaskList.Text = "Task(s)";
            // 
            // dgTaskView
            // 
            this.dgTaskView.AllowUserToAddRows = false;
            this.dgTaskView.AllowUserToDeleteRows = false;
            this.dgTaskView.AllowUserToResizeRows = false;
            this.dgTaskView.BackgroundColor = System.Drawing.Color.White;
            this.dgTaskView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTaskView.Location = new System.Drawing.Point(6, 19);
            this.dgTaskView.MultiSelect = false;
            this.dgTaskView.Name = "dgTaskView";
            this.dgTaskView.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgTaskView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTaskView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgTaskView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgTaskView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTaskView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgTaskView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgTaskView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTaskView.Size = new System.Drawing.Size(608, 188);
            this.dgTaskView.TabIndex = 0;
            this.dgTaskView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTaskView_CellClick);
            this.dgTaskView.SelectionChanged += new System.EventHandler(this.dgTaskView_SelectionChanged);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(11, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 9;
            this.btnNew.Tag = "New";
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(92, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Tag = "Edit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 493);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(657, 2);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(558, 502);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Tag = "Close";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlNewEditDel
            // 
            this.pnlNewEditDel.Controls.Add(this.btnDelete);
            this.pnlNewEditDel.Controls.Add(this.btnEdit);
            this.pnlNewEditDel.Controls.Add(this.btnNew);
            this.pnlNewEditDel.Location = new System.Drawing.Point(298, 498);
            this.pnlNewEditDel.Name = "pnlNewEditDel";
            this.pnlNewEditDel.Size = new System.Drawing.Size(254, 27);
            this.pnlNewEditDel.TabIndex = 14;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(173, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Tag = "Delete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.tvDeviceList);
            this.gbDetails.Controls.Add(this.gbSchedule);
            this.gbDetails.Controls.Add(this.pnlOrigTask);
            this.gbDetails.Controls.Add(this.label1);
            this.gbDetails.Location = new System.Drawing.Point(13, 212);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(620, 277);
            this.gbDetails.TabIndex = 16;
            this.gbDetails.TabStop = false;
            // 
            // pnlOrigTask
            // 
            this.pnlOrigTask.Controls.Add(this.txtTaskName);
            this.pnlOrigTask.Controls.Add(this.lblJobName);
            this.pnlOrigTask.Controls.Add(this.txtMessage);
            this.pnlOrigTask.Controls.Add(this.chkEnabled);
            this.pnlOrigTask.Controls.Add(this.label2);
            this.pnlOrigTask.Location = new System.Drawing.Point(227, 13);
            this.pnlOrigTask.Name = "pnlOrigTask";
            this.pnlOrigTask.Size = new System.Drawing.Size(389, 94);
            this.pnlOrigTask.TabIndex = 8;
            // 
            // pnlSaveCancel
            // 
            this.pnlSaveCancel.Controls.Add(this.btnCancel);
            this.pnlSaveCancel.Controls.Add(this.btnSave);
            this.pnlSaveCancel.Location = new System.Drawing.Point(386, 498);
            this.pnlSaveCancel.Name = "pnlSaveCancel";
            this.pnlSaveCancel.Size = new System.Drawing.Size(254, 27);
            this.pnlSaveCancel.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(173, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(92, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Tag = "Save";
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 529);
            this.Controls.Add(this.pnlNewEditDel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbTaskList);
            this.Controls.Add(this.gbDetails);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlSaveCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Scheduled Commands";
            this.Text = "Scheduled Commands";
            this.Load += new System.EventHandler(this.FrmSchedule_Load);
            this.gbSchedule.ResumeLayout(false);
            this.gbSchedule.PerformLayout();
            this.gbHourly.ResumeLayout(false);
            this.gbHourly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHourly)).EndInit();
            this.gbMonthly.ResumeLayout(false);
            this.gbMonthly.PerformLayout();
            this.gbWeekly.ResumeLayout(false);
            this.gbWeekly.PerformLayout();
            this.gbDaily.ResumeLayout(false);
            this.gbDaily.PerformLayout();
            this.gbTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTaskView)).EndInit();
            this.pnlNewEditDel.ResumeLayout(false);
            this.gbDetails.ResumeLayout(false);
            this.gbDetails.PerformLayout();
            this.pnlOrigTask.ResumeLayout(false);
            this.pnlOrigTask.PerformLayout();
            this.pnlSaveCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvDeviceList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.GroupBox gbSchedule;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.RadioButton rdbHourly;
        private System.Windows.Forms.RadioButton rdbMonthly;
        private System.Windows.Forms.RadioButton rdbWeekly;
        private System.Windows.Forms.RadioButton rdbDaily;
        private System.Windows.Forms.GroupBox gbHourly;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudHourly;
        private System.Windows.Forms.GroupBox gbWeekly;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkThurs;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkTues;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.DateTimePicker dtWeeklyTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbDaily;
        private System.Windows.Forms.DateTimePicker dtDailyTime;
        private System.Windows.Forms.Label Time;
        private System.Windows.Forms.GroupBox gbMonthly;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboDay;
        private System.Windows.Forms.DateTimePicker dtMonthlyTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.GroupBox gbTaskList;
        private System.Windows.Forms.DataGridView dgTaskView;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlNewEditDel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.Panel pnlSaveCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlWeeklyDays;
        private System.Windows.Forms.Panel pnlOrigTask;
    }
}
