namespace M1Fleet
{
    partial class SmartTrackConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartTrackConfig));
            this.tabCommand1 = new System.Windows.Forms.TabPage();
            this.txtSendOff_Cmd1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtToolTip_Cmd1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSend_Cmd1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtName_Cmd1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFileName_Cmd1 = new System.Windows.Forms.TextBox();
            this.btnBrowse_Cmd1 = new System.Windows.Forms.Button();
            this.picIcon_Cmd1 = new System.Windows.Forms.PictureBox();
            this.tabCtrlModem = new System.Windows.Forms.TabControl();
            this.tabCommand2 = new System.Windows.Forms.TabPage();
            this.txtSendOff_Cmd2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtToolTip_Cmd2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSend_Cmd2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName_Cmd2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtFileName_Cmd2 = new System.Windows.Forms.TextBox();
            this.btnBrowse_Cmd2 = new System.Windows.Forms.Button();
            this.picIcon_Cmd2 = new System.Windows.Forms.PictureBox();
            this.tabCommand3 = new System.Windows.Forms.TabPage();
            this.txtSendOff_Cmd3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtToolTip_Cmd3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSend_Cmd3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtName_Cmd3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtFileName_Cmd3 = new System.Windows.Forms.TextBox();
            this.btnBrowse_Cmd3 = new System.Windows.Forms.Button();
            this.picIcon_Cmd3 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabCommand1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd1)).BeginInit();
            this.tabCtrlModem.SuspendLayout();
            this.tabCommand2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd2)).BeginInit();
            this.tabCommand3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCommand1
            // 
            this.tabCommand1.Controls.Add(this.txtSendOff_Cmd1);
            this.tabCommand1.Controls.Add(this.label7);
            this.tabCommand1.Controls.Add(this.txtToolTip_Cmd1);
            this.tabCommand1.Controls.Add(this.label8);
            this.tabCommand1.Controls.Add(this.txtSend_Cmd1);
            this.tabCommand1.Controls.Add(this.label9);
            this.tabCommand1.Controls.Add(this.txtName_Cmd1);
            this.tabCommand1.Controls.Add(this.label10);
            this.tabCommand1.Controls.Add(this.label11);
            this.tabCommand1.Controls.Add(this.txtFileName_Cmd1);
            this.tabCommand1.Controls.Add(this.btnBrowse_Cmd1);
            this.tabCommand1.Controls.Add(this.picIcon_Cmd1);
            this.tabCommand1.Location = new System.Drawing.Point(4, 22);
            this.tabCommand1.Name = "tabCommand1";
            this.tabCommand1.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommand1.Size = new System.Drawing.Size(337, 304);
            this.tabCommand1.TabIndex = 1;
            this.tabCommand1.Tag = "Button 1";
            this.tabCommand1.Text = "Button 1";
            this.tabCommand1.UseVisualStyleBackColor = true;
            // 
            // txtSendOff_Cmd1
            // 
            this.txtSendOff_Cmd1.Location = new System.Drawing.Point(24, 177);
            this.txtSendOff_Cmd1.MaxLength = 80;
            this.txtSendOff_Cmd1.Name = "txtSendOff_Cmd1";
            this.txtSendOff_Cmd1.Size = new System.Drawing.Size(291, 20);
            this.txtSendOff_Cmd1.TabIndex = 91;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 90;
            this.label7.Tag = "OFF Commands";
            this.label7.Text = "OFF Commands";
            // 
            // txtToolTip_Cmd1
            // 
            this.txtToolTip_Cmd1.Location = new System.Drawing.Point(24, 216);
            this.txtToolTip_Cmd1.MaxLength = 0;
            this.txtToolTip_Cmd1.Name = "txtToolTip_Cmd1";
            this.txtToolTip_Cmd1.Size = new System.Drawing.Size(291, 20);
            this.txtToolTip_Cmd1.TabIndex = 89;
            this.txtToolTip_Cmd1.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 88;
            this.label8.Tag = "ToolTip Text";
            this.label8.Text = "ToolTip Text";
            this.label8.Visible = false;
            // 
            // txtSend_Cmd1
            // 
            this.txtSend_Cmd1.Location = new System.Drawing.Point(24, 138);
            this.txtSend_Cmd1.MaxLength = 80;
            this.txtSend_Cmd1.Name = "txtSend_Cmd1";
            this.txtSend_Cmd1.Size = new System.Drawing.Size(291, 20);
            this.txtSend_Cmd1.TabIndex = 87;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 122);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 86;
            this.label9.Tag = "ON Commands";
            this.label9.Text = "ON Commands";
            // 
            // txtName_Cmd1
            // 
            this.txtName_Cmd1.Location = new System.Drawing.Point(24, 99);
            this.txtName_Cmd1.MaxLength = 80;
            this.txtName_Cmd1.Name = "txtName_Cmd1";
            this.txtName_Cmd1.Size = new System.Drawing.Size(291, 20);
            this.txtName_Cmd1.TabIndex = 85;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(73, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 13);
            this.label10.TabIndex = 84;
            this.label10.Tag = "Please select Icon";
            this.label10.Text = "Please select Icon";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 83;
            this.label11.Tag = "Command Name";
            this.label11.Text = "Command Name";
            // 
            // txtFileName_Cmd1
            // 
            this.txtFileName_Cmd1.Location = new System.Drawing.Point(76, 49);
            this.txtFileName_Cmd1.Name = "txtFileName_Cmd1";
            this.txtFileName_Cmd1.ReadOnly = true;
            this.txtFileName_Cmd1.Size = new System.Drawing.Size(163, 20);
            this.txtFileName_Cmd1.TabIndex = 82;
            // 
            // btnBrowse_Cmd1
            // 
            this.btnBrowse_Cmd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse_Cmd1.Location = new System.Drawing.Point(240, 47);
            this.btnBrowse_Cmd1.Name = "btnBrowse_Cmd1";
            this.btnBrowse_Cmd1.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse_Cmd1.TabIndex = 81;
            this.btnBrowse_Cmd1.Tag = "Browse";
            this.btnBrowse_Cmd1.Text = "Browse";
            this.btnBrowse_Cmd1.UseVisualStyleBackColor = true;
            this.btnBrowse_Cmd1.Click += new System.EventHandler(this.btnBrowse_Cmd1_Click);
            // 
            // picIcon_Cmd1
            // 
            this.picIcon_Cmd1.Image = ((System.Drawing.Image)(resources.GetObject("picIcon_Cmd1.Image")));
            this.picIcon_Cmd1.Location = new System.Drawing.Point(24, 26);
            this.picIcon_Cmd1.Name = "picIcon_Cmd1";
            this.picIcon_Cmd1.Size = new System.Drawing.Size(42, 43);
            this.picIcon_Cmd1.TabIndex = 80;
            this.picIcon_Cmd1.TabStop = false;
            // 
            // tabCtrlModem
            // 
            this.tabCtrlModem.Controls.Add(this.tabCommand1);
            this.tabCtrlModem.Controls.Add(this.tabCommand2);
            this.tabCtrlModem.Controls.Add(this.tabCommand3);
            this.tabCtrlModem.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlModem.Name = "tabCtrlModem";
            this.tabCtrlModem.SelectedIndex = 0;
            this.tabCtrlModem.Size = new System.Drawing.Size(345, 330);
            this.tabCtrlModem.TabIndex = 19;
            // 
            // tabCommand2
            // 
            this.tabCommand2.Controls.Add(this.txtSendOff_Cmd2);
            this.tabCommand2.Controls.Add(this.label2);
            this.tabCommand2.Controls.Add(this.txtToolTip_Cmd2);
            this.tabCommand2.Controls.Add(this.label4);
            this.tabCommand2.Controls.Add(this.txtSend_Cmd2);
            this.tabCommand2.Controls.Add(this.label5);
            this.tabCommand2.Controls.Add(this.txtName_Cmd2);
            this.tabCommand2.Controls.Add(this.label6);
            this.tabCommand2.Controls.Add(this.label15);
            this.tabCommand2.Controls.Add(this.txtFileName_Cmd2);
            this.tabCommand2.Controls.Add(this.btnBrowse_Cmd2);
            this.tabCommand2.Controls.Add(this.picIcon_Cmd2);
            this.tabCommand2.Location = new System.Drawing.Point(4, 22);
            this.tabCommand2.Name = "tabCommand2";
            this.tabCommand2.Size = new System.Drawing.Size(337, 304);
            this.tabCommand2.TabIndex = 2;
            this.tabCommand2.Tag = "Button 2";
            this.tabCommand2.Text = "Button 2";
            this.tabCommand2.UseVisualStyleBackColor = true;
            // 
            // txtSendOff_Cmd2
            // 
            this.txtSendOff_Cmd2.Location = new System.Drawing.Point(24, 177);
            this.txtSendOff_Cmd2.MaxLength = 80;
            this.txtSendOff_Cmd2.Name = "txtSendOff_Cmd2";
            this.txtSendOff_Cmd2.Size = new System.Drawing.Size(291, 20);
            this.txtSendOff_Cmd2.TabIndex = 103;
            this.txtSendOff_Cmd2.Text = " ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 161);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 102;
            this.label2.Tag = "OFF Commands";
            this.label2.Text = "OFF Commands";
            // 
            // txtToolTip_Cmd2
            // 
            this.txtToolTip_Cmd2.Location = new System.Drawing.Point(24, 216);
            this.txtToolTip_Cmd2.MaxLength = 0;
            this.txtToolTip_Cmd2.Name = "txtToolTip_Cmd2";
            this.txtToolTip_Cmd2.Size = new System.Drawing.Size(291, 20);
            this.txtToolTip_Cmd2.TabIndex = 101;
            this.txtToolTip_Cmd2.Text = " ";
            this.txtToolTip_Cmd2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 100;
            this.label4.Tag = "ToolTip Text";
            this.label4.Text = "ToolTip Text";
            this.label4.Visible = false;
            // 
            // txtSend_Cmd2
            // 
            this.txtSend_Cmd2.Location = new System.Drawing.Point(24, 138);
            this.txtSend_Cmd2.MaxLength = 80;
            this.txtSend_Cmd2.Name = "txtSend_Cmd2";
            this.txtSend_Cmd2.Size = new System.Drawing.Size(291, 20);
            this.txtSend_Cmd2.TabIndex = 99;
            this.txtSend_Cmd2.Text = " ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 98;
            this.label5.Tag = "ON Commands";
            this.label5.Text = "ON Commands";
            // 
            // txtName_Cmd2
            // 
            this.txtName_Cmd2.Location = new System.Drawing.Point(24, 99);
            this.txtName_Cmd2.MaxLength = 80;
            this.txtName_Cmd2.Name = "txtName_Cmd2";
            this.txtName_Cmd2.Size = new System.Drawing.Size(291, 20);
            this.txtName_Cmd2.TabIndex = 97;
            this.txtName_Cmd2.Text = " ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(73, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 96;
            this.label6.Tag = "Please select Icon";
            this.label6.Text = "Please select Icon";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 95;
            this.label15.Tag = "Command Name";
            this.label15.Text = "Command Name";
            // 
            // txtFileName_Cmd2
            // 
            this.txtFileName_Cmd2.Location = new System.Drawing.Point(76, 49);
            this.txtFileName_Cmd2.Name = "txtFileName_Cmd2";
            this.txtFileName_Cmd2.ReadOnly = true;
            this.txtFileName_Cmd2.Size = new System.Drawing.Size(163, 20);
            this.txtFileName_Cmd2.TabIndex = 94;
            // 
            // btnBrowse_Cmd2
            // 
            this.btnBrowse_Cmd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse_Cmd2.Location = new System.Drawing.Point(240, 47);
            this.btnBrowse_Cmd2.Name = "btnBrowse_Cmd2";
            this.btnBrowse_Cmd2.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse_Cmd2.TabIndex = 93;
            this.btnBrowse_Cmd2.Tag = "Browse";
            this.btnBrowse_Cmd2.Text = "Browse";
            this.btnBrowse_Cmd2.UseVisualStyleBackColor = true;
            this.btnBrowse_Cmd2.Click += new System.EventHandler(this.btnBrowse_Cmd2_Click);
            // 
            // picIcon_Cmd2
            // 
            this.picIcon_Cmd2.Image = ((System.Drawing.Image)(resources.GetObject("picIcon_Cmd2.Image")));
            this.picIcon_Cmd2.Location = new System.Drawing.Point(24, 26);
            this.picIcon_Cmd2.Name = "picIcon_Cmd2";
            this.picIcon_Cmd2.Size = new System.Drawing.Size(42, 43);
            this.picIcon_Cmd2.TabIndex = 92;
            this.picIcon_Cmd2.TabStop = false;
            // 
            // tabCommand3
            // 
            this.tabCommand3.Controls.Add(this.txtSendOff_Cmd3);
            this.tabCommand3.Controls.Add(this.label12);
            this.tabCommand3.Controls.Add(this.txtToolTip_Cmd3);
            this.tabCommand3.Controls.Add(this.label13);
            this.tabCommand3.Controls.Add(this.txtSend_Cmd3);
            this.tabCommand3.Controls.Add(this.label14);
            this.tabCommand3.Controls.Add(this.txtName_Cmd3);
            this.tabCommand3.Controls.Add(this.label16);
            this.tabCommand3.Controls.Add(this.label17);
            this.tabCommand3.Controls.Add(this.txtFileName_Cmd3);
            this.tabCommand3.Controls.Add(this.btnBrowse_Cmd3);
            this.tabCommand3.Controls.Add(this.picIcon_Cmd3);
            this.tabCommand3.Location = new System.Drawing.Point(4, 22);
            this.tabCommand3.Name = "tabCommand3";
            this.tabCommand3.Size = new System.Drawing.Size(337, 304);
            this.tabCommand3.TabIndex = 3;
            this.tabCommand3.Tag = "Button 3";
            this.tabCommand3.Text = "Button 3";
            this.tabCommand3.UseVisualStyleBackColor = true;
            // 
            // txtSendOff_Cmd3
            // 
            this.txtSendOff_Cmd3.Location = new System.Drawing.Point(24, 177);
            this.txtSendOff_Cmd3.MaxLength = 80;
            this.txtSendOff_Cmd3.Name = "txtSendOff_Cmd3";
            this.txtSendOff_Cmd3.Size = new System.Drawing.Size(291, 20);
            this.txtSendOff_Cmd3.TabIndex = 67;
            this.txtSendOff_Cmd3.Text = " ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 161);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 66;
            this.label12.Tag = "OFF Commands";
            this.label12.Text = "OFF Commands";
            // 
            // txtToolTip_Cmd3
            // 
            this.txtToolTip_Cmd3.Location = new System.Drawing.Point(24, 216);
            this.txtToolTip_Cmd3.MaxLength = 0;
            this.txtToolTip_Cmd3.Name = "txtToolTip_Cmd3";
            this.txtToolTip_Cmd3.Size = new System.Drawing.Size(291, 20);
            this.txtToolTip_Cmd3.TabIndex = 65;
            this.txtToolTip_Cmd3.Text = " ";
            this.txtToolTip_Cmd3.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 200);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 64;
            this.label13.Tag = "ToolTip Text";
            this.label13.Text = "ToolTip Text";
            this.label13.Visible = false;
            // 
            // txtSend_Cmd3
            // 
            this.txtSend_Cmd3.Location = new System.Drawing.Point(24, 138);
            this.txtSend_Cmd3.MaxLength = 80;
            this.txtSend_Cmd3.Name = "txtSend_Cmd3";
            this.txtSend_Cmd3.Size = new System.Drawing.Size(291, 20);
            this.txtSend_Cmd3.TabIndex = 63;
            this.txtSend_Cmd3.Text = " ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 122);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 13);
            this.label14.TabIndex = 62;
            this.label14.Tag = "ON Commands";
            this.label14.Text = "ON Commands";
            // 
            // txtName_Cmd3
            // 
            this.txtName_Cmd3.Location = new System.Drawing.Point(24, 99);
            this.txtName_Cmd3.MaxLength = 80;
            this.txtName_Cmd3.Name = "txtName_Cmd3";
            this.txtName_Cmd3.Size = new System.Drawing.Size(291, 20);
            this.txtName_Cmd3.TabIndex = 61;
            this.txtName_Cmd3.Text = " ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(73, 33);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 13);
            this.label16.TabIndex = 60;
            this.label16.Tag = "Please select Icon";
            this.label16.Text = "Please select Icon";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 83);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 59;
            this.label17.Tag = "Command Name";
            this.label17.Text = "Command Name";
            // 
            // txtFileName_Cmd3
            // 
            this.txtFileName_Cmd3.Location = new System.Drawing.Point(76, 49);
            this.txtFileName_Cmd3.Name = "txtFileName_Cmd3";
            this.txtFileName_Cmd3.ReadOnly = true;
            this.txtFileName_Cmd3.Size = new System.Drawing.Size(163, 20);
            this.txtFileName_Cmd3.TabIndex = 58;
            // 
            // btnBrowse_Cmd3
            // 
            this.btnBrowse_Cmd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse_Cmd3.Location = new System.Drawing.Point(240, 47);
            this.btnBrowse_Cmd3.Name = "btnBrowse_Cmd3";
            this.btnBrowse_Cmd3.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse_Cmd3.TabIndex = 57;
            this.btnBrowse_Cmd3.Tag = "Browse";
            this.btnBrowse_Cmd3.Text = "Browse";
            this.btnBrowse_Cmd3.UseVisualStyleBackColor = true;
            this.btnBrowse_Cmd3.Click += new System.EventHandler(this.btnBrowse_Cmd3_Click);
            // 
            // picIcon_Cmd3
            // 
            this.picIcon_Cmd3.Image = ((System.Drawing.Image)(resources.GetObject("picIcon_Cmd3.Image")));
            this.picIcon_Cmd3.Location = new System.Drawing.Point(24, 26);
            this.picIcon_Cmd3.Name = "picIcon_Cmd3";
            this.picIcon_Cmd3.Size = new System.Drawing.Size(42, 43);
            this.picIcon_Cmd3.TabIndex = 56;
            this.picIcon_Cmd3.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(282, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(205, 348);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Tag = "Save";
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SmartTrackConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 380);
            this.ControlBox = false;
            this.Controls.Add(this.tabCtrlModem);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartTrackConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Track Commands Setup";
            this.Load += new System.EventHandler(this.SmartTrackConfig_Load);
            this.tabCommand1.ResumeLayout(false);
            this.tabCommand1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd1)).EndInit();
            this.tabCtrlModem.ResumeLayout(false);
            this.tabCommand2.ResumeLayout(false);
            this.tabCommand2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd2)).EndInit();
            this.tabCommand3.ResumeLayout(false);
            this.tabCommand3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon_Cmd3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabCommand1;
        private System.Windows.Forms.TabControl tabCtrlModem;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabCommand2;
        private System.Windows.Forms.TabPage tabCommand3;
        private System.Windows.Forms.TextBox txtSendOff_Cmd1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtToolTip_Cmd1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSend_Cmd1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtName_Cmd1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFileName_Cmd1;
        private System.Windows.Forms.Button btnBrowse_Cmd1;
        private System.Windows.Forms.PictureBox picIcon_Cmd1;
        private System.Windows.Forms.TextBox txtSendOff_Cmd3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtToolTip_Cmd3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSend_Cmd3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtName_Cmd3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtFileName_Cmd3;
        private System.Windows.Forms.Button btnBrowse_Cmd3;
        private System.Windows.Forms.PictureBox picIcon_Cmd3;
        private System.Windows.Forms.TextBox txtSendOff_Cmd2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtToolTip_Cmd2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSend_Cmd2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtName_Cmd2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtFileName_Cmd2;
        private System.Windows.Forms.Button btnBrowse_Cmd2;
        private System.Windows.Forms.PictureBox picIcon_Cmd2;
    }
}
