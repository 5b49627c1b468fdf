namespace M1Fleet
{
    partial class Main
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pbMainLogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customGradientHeaderPanel1 = new M1Fleet.CustomControls.CustomGradientHeaderPanel();
            this.lblMyPelvotras = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMap = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnUnSelect = new System.Windows.Forms.Button();
            this.pbLiveTracking = new System.Windows.Forms.PictureBox();
            this.pbAlerts = new System.Windows.Forms.PictureBox();
            this.tvDeviceList = new System.Windows.Forms.TreeView();
            this.tabControlPanel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMap = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.tabVehicleSettings = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabWhatsNew = new System.Windows.Forms.TabPage();
            this.tabControlCenter = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnClearMapMarker = new System.Windows.Forms.Button();
            this.pnlFilterHolders = new System.Windows.Forms.Panel();
            this.ckbShowAll = new System.Windows.Forms.CheckBox();
            this.rdbShowAll = new System.Windows.Forms.RadioButton();
            this.rdbShowAlerts = new System.Windows.Forms.RadioButton();
            this.ckbFilterDate = new System.Windows.Forms.CheckBox();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnSearchReports = new System.Windows.Forms.Button();
            this.btnMapAllTrips = new System.Windows.Forms.Button();
            this.btnTripSummary = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.txtCurrPageNumber = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnGetStatus = new System.Windows.Forms.Button();
            this.reportGlobeIcon = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.dgReports = new System.Windows.Forms.DataGridView();
            this.grpDeviceProps = new System.Windows.Forms.GroupBox();
            this.lblVehicleName = new System.Windows.Forms.Label();
            this.txtVehicleName = new System.Windows.Forms.TextBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cboGroups = new System.Windows.Forms.ComboBox();
            this.lblIMEI = new System.Windows.Forms.Label();
            this.txtIMEI = new System.Windows.Forms.TextBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.txtFirmwareVersion = new System.Windows.Forms.TextBox();
            this.lblLDVersion = new System.Windows.Forms.Label();
            this.txtLDVersion = new System.Windows.Forms.TextBox();
            this.lblLFVersion = new System.Windows.Forms.Label();
            this.txtLFVersion = new System.Windows.Forms.TextBox();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpDeviceUpdate = new System.Windows.Forms.GroupBox();
            this.lblUpdateDevice = new System.Windows.Forms.Label();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnTripNow = new System.Windows.Forms.Button();
            this.btnAlarmOn = new System.Windows.Forms.Button();
            this.grpSmartTrack = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStolen = new System.Windows.Forms.Button();
            this.btnImmobilize = new System.Windows.Forms.Button();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.picStolen = new System.Windows.Forms.PictureBox();
            this.picImmobilize = new System.Windows.Forms.PictureBox();
            this.picMonitor = new System.Windows.Forms.PictureBox();
            this.grpConfiguration = new System.Windows.Forms.GroupBox();
            this.pnlTracking = new System.Windows.Forms.Panel();
            this.Trip = new System.Windows.Forms.CheckBox();
            this.TripStart = new System.Windows.Forms.CheckBox();
            this.PeriodicFind = new System.Windows.Forms.CheckBox();
            this.lblPeriodicFindDistance = new System.Windows.Forms.Label();
            this.txtPeriodicFindDistance = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.pnlSafety = new System.Windows.Forms.Panel();
            this.Zone = new System.Windows.Forms.CheckBox();
            this.lblZoneDistance = new System.Windows.Forms.Label();
            this.txtZoneDistance = new System.Windows.Forms.TextBox();
            this.lblZoneName = new System.Windows.Forms.Label();
            this.txtZoneName = new System.Windows.Forms.TextBox();
            this.Speed = new System.Windows.Forms.CheckBox();
            this.lblMaxSpeed = new System.Windows.Forms.Label();
            this.txtMaxSpeed = new System.Windows.Forms.TextBox();
            this.Power = new System.Windows.Forms.CheckBox();
            this.Ignition = new System.Windows.Forms.CheckBox();
            this.SensorOn = new System.Windows.Forms.CheckBox();
            this.SensorOff = new System.Windows.Forms.CheckBox();
            this.btnApplyDevSettings = new System.Windows.Forms.Button();
            this.lblMaxFuelCapacity = new System.Windows.Forms.Label();
            this.nupMaxFuelCapacity = new System.Windows.Forms.NumericUpDown();
            this.lblFCRate = new System.Windows.Forms.Label();
            this.nupFCRate = new System.Windows.Forms.NumericUpDown();
            this.btnSaveFuelInfoSettings = new System.Windows.Forms.Button();
            this.dgvDeviceFuelRecords = new System.Windows.Forms.DataGridView();
            this.lblDateFuelRecord = new System.Windows.Forms.Label();
            this.dtpDateFuelRecord = new System.Windows.Forms.DateTimePicker();
            this.lblFuelVolumeRecord = new System.Windows.Forms.Label();
            this.nupFuelVolumeRecord = new System.Windows.Forms.NumericUpDown();
            this.pnlAddEditDeleteFuelRec = new System.Windows.Forms.Panel();
            this.btnAddDeviceFuelRec = new System.Windows.Forms.Button();
            this.btnEditFuelRecord = new System.Windows.Forms.Button();
            this.btnDeleteFuelRecord = new System.Windows.Forms.Button();
            this.pnlSaveCancelFuelRec = new System.Windows.Forms.Panel();
            this.btnSaveFuelRecord = new System.Windows.Forms.Button();
            this.pnlSummaryFuelTrip = new System.Windows.Forms.Panel();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllDevicesAndReportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendLogsToPelvotraSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScheduledCommands = new System.Windows.Forms.ToolStripMenuItem();
            this.alertReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMapMarkersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectModemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modemDiagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartTrackCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.appSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportLanguageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapToolToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportDisplayLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runAtStartupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMDACVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reregisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tripSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateScheduledCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAlertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupFindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupFindNearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupSendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modemStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.applicationStatusDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.customGradientHeaderPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tabControlPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabMap.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabVehicleSettings.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabWhatsNew.SuspendLayout();
            this.tabControlCenter.SuspendLayout();
            this.pnlFilterHolders.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.grpDeviceProps.SuspendLayout();
            this.grpDeviceUpdate.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.grpSmartTrack.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grpConfiguration.SuspendLayout();
            this.pnlTracking.SuspendLayout();
            this.pnlSafety.SuspendLayout();
            this.pnlAddEditDeleteFuelRec.SuspendLayout();
            this.pnlSaveCancelFuelRec.SuspendLayout();
            this.pnlSummaryFuelTrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLiveTracking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGlobeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStolen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImmobilize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaxFuelCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupFCRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceFuelRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupFuelVolumeRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "folder.png");
            this.imageList2.Images.SetKeyName(1, "car.png");
            this.imageList2.Images.SetKeyName(2, "car2.png");
            this.imageList2.Images.SetKeyName(3, "car3.png");
            this.imageList2.Images.SetKeyName(4, "boat.png");
            this.imageList2.Images.SetKeyName(5, "boat2.png");
            this.imageList2.Images.SetKeyName(6, "boat3.png");
            this.imageList2.Images.SetKeyName(7, "briefcase.png");
            this.imageList2.Images.SetKeyName(8, "briefcase2.png");
            this.imageList2.Images.SetKeyName(9, "briefcase3.png");
            this.imageList2.Images.SetKeyName(10, "family.png");
            this.imageList2.Images.SetKeyName(11, "family2.png");
            this.imageList2.Images.SetKeyName(12, "family3.png");
            this.imageList2.Images.SetKeyName(13, "motorcycle.png");
            this.imageList2.Images.SetKeyName(14, "motorcycle2.png");
            this.imageList2.Images.SetKeyName(15, "motorcycle3.png");
            this.imageList2.Images.SetKeyName(16, "truck.png");
            this.imageList2.Images.SetKeyName(17, "truck2.png");
            this.imageList2.Images.SetKeyName(18, "truck3.png");
            this.imageList2.Images.SetKeyName(19, "folderopen.png");
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "M1 Fleet is still running. Double-click its icon to open it.";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "M1 Fleet";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.fileToolStripMenuItem,
            this.devicesToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.exportAllDevicesAndReportsToolStripMenuItem1,
            this.databaseBackupToolStripMenuItem,
            this.databaseCheckToolStripMenuItem,
            this.sampleToolStripMenuItem,
            this.languageFileToolStripMenuItem,
            this.mapToolToolStripMenuItem,
            this.sendLogsToPelvotraSupportToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Tag = "File";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exportAllDevicesAndReportsToolStripMenuItem1
            // 
            this.exportAllDevicesAndReportsToolStripMenuItem1.Name = "exportAllDevicesAndReportsToolStripMenuItem1";
            this.exportAllDevicesAndReportsToolStripMenuItem1.Tag = "Export All Devices and Reports";
            this.exportAllDevicesAndReportsToolStripMenuItem1.Text = "Export All Devices and Reports";
            this.exportAllDevicesAndReportsToolStripMenuItem1.Click += new System.EventHandler(this.explorAllDevAndReport_Click);
            // 
            // databaseBackupToolStripMenuItem
            // 
            this.databaseBackupToolStripMenuItem.Name = "databaseBackupToolStripMenuItem";
            this.databaseBackupToolStripMenuItem.Tag = "Database Backup";
            this.databaseBackupToolStripMenuItem.Text = "Database Backup";
            this.databaseBackupToolStripMenuItem.Click += new System.EventHandler(this.databaseBackupToolStripMenuItem_Click);
            // 
            // databaseCheckToolStripMenuItem
            // 
            this.databaseCheckToolStripMenuItem.Name = "databaseCheckToolStripMenuItem";
            this.databaseCheckToolStripMenuItem.Tag = "Database Check";
            this.databaseCheckToolStripMenuItem.Text = "Database Check";
            this.databaseCheckToolStripMenuItem.Click += new System.EventHandler(this.databaseCheck_Click);
            // 
            // sampleToolStripMenuItem
            // 
            this.sampleToolStripMenuItem.Name = "sampleToolStripMenuItem";
            this.sampleToolStripMenuItem.Tag = "Sample";
            this.sampleToolStripMenuItem.Text = "Sample";
            this.sampleToolStripMenuItem.Click += new System.EventHandler(this.sampleToolStripMenuItem_Click);
            // 
            // languageFileToolStripMenuItem
            // 
            this.languageFileToolStripMenuItem.Name = "languageFileToolStripMenuItem";
            this.languageFileToolStripMenuItem.Tag = "Language File";
            this.languageFileToolStripMenuItem.Text = "Language File";
            this.languageFileToolStripMenuItem.Click += new System.EventHandler(this.languageFileToolStripMenuItem_Click);
            // 
            // mapToolToolStripMenuItem
            // 
            this.mapToolToolStripMenuItem.Name = "mapToolToolStripMenuItem";
            this.mapToolToolStripMenuItem.Tag = "Map Tool";
            this.mapToolToolStripMenuItem.Text = "Map Tool";
            this.mapToolToolStripMenuItem.Click += new System.EventHandler(this.mapToolToolStripMenuItem_Click);
            // 
            // sendLogsToPelvotraSupportToolStripMenuItem
            // 
            this.sendLogsToPelvotraSupportToolStripMenuItem.Name = "sendLogsToPelvotraSupportToolStripMenuItem";
            this.sendLogsToPelvotraSupportToolStripMenuItem.Tag = "Send Logs to Pelvotra Support";
            this.sendLogsToPelvotraSupportToolStripMenuItem.Text = "Send Logs to Pelvotra Support";
            this.sendLogsToPelvotraSupportToolStripMenuItem.Click += new System.EventHandler(this.sendLogsToPelvotraSupportToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Tag = "Exit";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // devicesToolStripMenuItem
            // 
            this.devicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.registerToolStripMenuItem,
            this.addGroupToolStripMenuItem,
            this.sortToolStripMenuItem,
            this.mnuScheduledCommands,
            this.alertReportsToolStripMenuItem,
            this.clearMapMarkersToolStripMenuItem});
            this.devicesToolStripMenuItem.Name = "devicesToolStripMenuItem";
            this.devicesToolStripMenuItem.Tag = "Devices";
            this.devicesToolStripMenuItem.Text = "Devices";
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Tag = "Register";
            this.registerToolStripMenuItem.Text = "Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Tag = "Add Group";
            this.addGroupToolStripMenuItem.Text = "Add Group";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // sortToolStripMenuItem
            // 
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            this.sortToolStripMenuItem.Tag = "Sort";
            this.sortToolStripMenuItem.Text = "Sort";
            this.sortToolStripMenuItem.Click += new System.EventHandler(this.sortToolStripMenuItem_Click);
            // 
            // mnuScheduledCommands
            // 
            this.mnuScheduledCommands.Name = "mnuScheduledCommands";
            this.mnuScheduledCommands.Tag = "Scheduled Commands";
            this.mnuScheduledCommands.Text = "Scheduled Commands";
            this.mnuScheduledCommands.Click += new System.EventHandler(this.mnuScheduledCommands_Click);
            // 
            // alertReportsToolStripMenuItem
            // 
            this.alertReportsToolStripMenuItem.Name = "alertReportsToolStripMenuItem";
            this.alertReportsToolStripMenuItem.Tag = "Alert Reports";
            this.alertReportsToolStripMenuItem.Text = "Alert Reports";
            this.alertReportsToolStripMenuItem.Click += new System.EventHandler(this.alertReportsToolStripMenuItem_Click);
            // 
            // clearMapMarkersToolStripMenuItem
            // 
            this.clearMapMarkersToolStripMenuItem.Name = "clearMapMarkersToolStripMenuItem";
            this.clearMapMarkersToolStripMenuItem.Tag = "Clear Map Markers";
            this.clearMapMarkersToolStripMenuItem.Text = "Clear Map Markers";
            this.clearMapMarkersToolStripMenuItem.Click += new System.EventHandler(this.clearMapMarkersToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.configureModemToolStripMenuItem,
            this.smartTrackToolStripMenuItem,
            this.toolsToolStripMenuItem1,
            this.viewMDACVersionToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Tag = "Tools";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // configureModemToolStripMenuItem
            // 
            this.configureModemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.connectModemToolStripMenuItem,
            this.applicationToolStripMenuItem,
            this.modemDiagnosticsToolStripMenuItem});
            this.configureModemToolStripMenuItem.Name = "configureModemToolStripMenuItem";
            this.configureModemToolStripMenuItem.Tag = "Configure Modem";
            this.configureModemToolStripMenuItem.Text = "Configure Modem";
            this.configureModemToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.configureModemToolStripMenuItem_DropDownItemClicked);
            // 
            // connectModemToolStripMenuItem
            // 
            this.connectModemToolStripMenuItem.Name = "connectModemToolStripMenuItem";
            this.connectModemToolStripMenuItem.Tag = "Connect Modem";
            this.connectModemToolStripMenuItem.Text = "Connect Modem";
            this.connectModemToolStripMenuItem.Click += new System.EventHandler(this.connectModemToolStripMenuItem_Click);
            // 
            // applicationToolStripMenuItem
            // 
            this.applicationToolStripMenuItem.Name = "applicationToolStripMenuItem";
            this.applicationToolStripMenuItem.Tag = "Application";
            this.applicationToolStripMenuItem.Text = "Application";
            this.applicationToolStripMenuItem.Click += new System.EventHandler(this.applicationToolStripMenuItem_Click);
            // 
            // modemDiagnosticsToolStripMenuItem
            // 
            this.modemDiagnosticsToolStripMenuItem.Name = "modemDiagnosticsToolStripMenuItem";
            this.modemDiagnosticsToolStripMenuItem.Tag = "Modem Diagnostics";
            this.modemDiagnosticsToolStripMenuItem.Text = "Modem Diagnostics";
            this.modemDiagnosticsToolStripMenuItem.Click += new System.EventHandler(this.modemDiagnosticsToolStripMenuItem_Click);
            // 
            // smartTrackToolStripMenuItem
            // 
            this.smartTrackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.smartTrackCommandsToolStripMenuItem});
            this.smartTrackToolStripMenuItem.Name = "smartTrackToolStripMenuItem";
            this.smartTrackToolStripMenuItem.Tag = "Smart Track";
            this.smartTrackToolStripMenuItem.Text = "Smart Track";
            // 
            // smartTrackCommandsToolStripMenuItem
            // 
            this.smartTrackCommandsToolStripMenuItem.Name = "smartTrackCommandsToolStripMenuItem";
            this.smartTrackCommandsToolStripMenuItem.Tag = "Smart Track Commands";
            this.smartTrackCommandsToolStripMenuItem.Text = "Smart Track Commands";
            this.smartTrackCommandsToolStripMenuItem.Click += new System.EventHandler(this.smartTrackCommandsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem1
            // 
            this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.appSettingsToolStripMenuItem,
            this.applicationLanguageToolStripMenuItem,
            this.reportLanguageFileToolStripMenuItem,
            this.mapToolToolStripMenuItem1,
            this.alarmToolStripMenuItem,
            this.reportDisplayLimitToolStripMenuItem,
            this.applicationLogoToolStripMenuItem,
            this.logFileToolStripMenuItem,
            this.runAtStartupToolStripMenuItem});
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Tag = "Tools";
            this.toolsToolStripMenuItem1.Text = "Tools";
            // 
            // appSettingsToolStripMenuItem
            // 
            this.appSettingsToolStripMenuItem.Name = "appSettingsToolStripMenuItem";
            this.appSettingsToolStripMenuItem.Tag = "Application Settings";
            this.appSettingsToolStripMenuItem.Text = "Application Settings";
            this.appSettingsToolStripMenuItem.Click += new System.EventHandler(this.AppSettings_Click);
            // 
            // applicationLanguageToolStripMenuItem
            // 
            this.applicationLanguageToolStripMenuItem.Name = "applicationLanguageToolStripMenuItem";
            this.applicationLanguageToolStripMenuItem.Tag = "Application Language";
            this.applicationLanguageToolStripMenuItem.Text = "Application Language";
            this.applicationLanguageToolStripMenuItem.Click += new System.EventHandler(this.applicationLanguageToolStripMenuItem_Click);
            // 
            // reportLanguageFileToolStripMenuItem
            // 
            this.reportLanguageFileToolStripMenuItem.Name = "reportLanguageFileToolStripMenuItem";
            this.reportLanguageFileToolStripMenuItem.Tag = "Report Language File";
            this.reportLanguageFileToolStripMenuItem.Text = "Report Language File";
            this.reportLanguageFileToolStripMenuItem.Click += new System.EventHandler(this.reportLanguageFileToolStripMenuItem_Click);
            // 
            // mapToolToolStripMenuItem1
            // 
            this.mapToolToolStripMenuItem1.Name = "mapToolToolStripMenuItem1";
            this.mapToolToolStripMenuItem1.Tag = "Map Tool";
            this.mapToolToolStripMenuItem1.Text = "Map Tool";
            this.mapToolToolStripMenuItem1.Click += new System.EventHandler(this.mapToolToolStripMenuItem1_Click);
            // 
            // alarmToolStripMenuItem
            // 
            this.alarmToolStripMenuItem.Name = "alarmToolStripMenuItem";
            this.alarmToolStripMenuItem.Tag = "Alarm";
            this.alarmToolStripMenuItem.Text = "Alarm";
            this.alarmToolStripMenuItem.Click += new System.EventHandler(this.alarmToolStripMenuItem_Click);
            // 
            // reportDisplayLimitToolStripMenuItem
            // 
            this.reportDisplayLimitToolStripMenuItem.Name = "reportDisplayLimitToolStripMenuItem";
            this.reportDisplayLimitToolStripMenuItem.Tag = "Report Display Limit";
            this.reportDisplayLimitToolStripMenuItem.Text = "Report Display Limit";
            this.reportDisplayLimitToolStripMenuItem.Click += new System.EventHandler(this.reportDisplayLimitToolStripMenuItem_Click);
            // 
            // applicationLogoToolStripMenuItem
            // 
            this.applicationLogoToolStripMenuItem.Name = "applicationLogoToolStripMenuItem";
            this.applicationLogoToolStripMenuItem.Tag = "Application Logo";
            this.applicationLogoToolStripMenuItem.Text = "Application Logo";
            this.applicationLogoToolStripMenuItem.Click += new System.EventHandler(this.applicationLogoToolStripMenuItem_Click);
            // 
            // logFileToolStripMenuItem
            // 
            this.logFileToolStripMenuItem.Name = "logFileToolStripMenuItem";
            this.logFileToolStripMenuItem.Tag = "Log File";
            this.logFileToolStripMenuItem.Text = "Log File";
            this.logFileToolStripMenuItem.Click += new System.EventHandler(this.logFileToolStripMenuItem_Click);
            // 
            // runAtStartupToolStripMenuItem
            // 
            this.runAtStartupToolStripMenuItem.Name = "runAtStartupToolStripMenuItem";
            this.runAtStartupToolStripMenuItem.Tag = "Run at Startup";
            this.runAtStartupToolStripMenuItem.Text = "Run at Startup";
            this.runAtStartupToolStripMenuItem.Click += new System.EventHandler(this.runAtStartupToolStripMenuItem_Click);
            // 
            // viewMDACVersionToolStripMenuItem
            // 
            this.viewMDACVersionToolStripMenuItem.Name = "viewMDACVersionToolStripMenuItem";
            this.viewMDACVersionToolStripMenuItem.Tag = "View MDAC Version";
            this.viewMDACVersionToolStripMenuItem.Text = "View MDAC Version";
            this.viewMDACVersionToolStripMenuItem.Click += new System.EventHandler(this.viewMDACVersionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.helpContentsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Tag = "Help";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            this.helpContentsToolStripMenuItem.Tag = "Help Contents";
            this.helpContentsToolStripMenuItem.Text = "Help Contents";
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Tag = "About";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.findToolStripMenuItem,
            this.findNearToolStripMenuItem,
            this.sendMessageToolStripMenuItem,
            this.reregisterToolStripMenuItem,
            this.tripSummaryToolStripMenuItem,
            this.mnuCreateScheduledCommand,
            this.clearAlertsToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 180);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.findToolStripMenuItem.Tag = "Find";
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findNearToolStripMenuItem
            // 
            this.findNearToolStripMenuItem.Name = "findNearToolStripMenuItem";
            this.findNearToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.findNearToolStripMenuItem.Tag = "Find Near";
            this.findNearToolStripMenuItem.Text = "Find Near";
            this.findNearToolStripMenuItem.Click += new System.EventHandler(this.findNearToolStripMenuItem_Click);
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            this.sendMessageToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.sendMessageToolStripMenuItem.Tag = "Send Message";
            this.sendMessageToolStripMenuItem.Text = "Send Message";
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.sendMessageToolStripMenuItem_Click);
            // 
            // reregisterToolStripMenuItem
            // 
            this.reregisterToolStripMenuItem.Name = "reregisterToolStripMenuItem";
            this.reregisterToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.reregisterToolStripMenuItem.Tag = "Reregister";
            this.reregisterToolStripMenuItem.Text = "Reregister";
            this.reregisterToolStripMenuItem.Click += new System.EventHandler(this.reregisterToolStripMenuItem_Click);
            // 
            // tripSummaryToolStripMenuItem
            // 
            this.tripSummaryToolStripMenuItem.Name = "tripSummaryToolStripMenuItem";
            this.tripSummaryToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.tripSummaryToolStripMenuItem.Tag = "Trip Summary";
            this.tripSummaryToolStripMenuItem.Text = "Trip Summary";
            this.tripSummaryToolStripMenuItem.Click += new System.EventHandler(this.tripSummaryToolStripMenuItem_Click);
            // 
            // mnuCreateScheduledCommand
            // 
            this.mnuCreateScheduledCommand.Name = "mnuCreateScheduledCommand";
            this.mnuCreateScheduledCommand.Size = new System.Drawing.Size(199, 22);
            this.mnuCreateScheduledCommand.Tag = "Create Scheduled Command";
            this.mnuCreateScheduledCommand.Text = "Create Scheduled Command";
            this.mnuCreateScheduledCommand.Click += new System.EventHandler(this.mnuCreateScheduledCommand_Click);
            // 
            // clearAlertsToolStripMenuItem
            // 
            this.clearAlertsToolStripMenuItem.Name = "clearAlertsToolStripMenuItem";
            this.clearAlertsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.clearAlertsToolStripMenuItem.Tag = "Clear Alerts";
            this.clearAlertsToolStripMenuItem.Text = "Clear Alerts";
            this.clearAlertsToolStripMenuItem.Click += new System.EventHandler(this.clearAlertsToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.deleteToolStripMenuItem.Tag = "Delete";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.newGroupToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.groupFindToolStripMenuItem,
            this.groupFindNearToolStripMenuItem,
            this.groupSendMessageToolStripMenuItem});
            this.contextMenuStrip2.Size = new System.Drawing.Size(200, 136);
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // newGroupToolStripMenuItem
            // 
            this.newGroupToolStripMenuItem.Name = "newGroupToolStripMenuItem";
            this.newGroupToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.newGroupToolStripMenuItem.Tag = "New Group";
            this.newGroupToolStripMenuItem.Text = "New Group";
            this.newGroupToolStripMenuItem.Click += new System.EventHandler(this.newGroupToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.renameToolStripMenuItem.Tag = "Rename";
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.deleteToolStripMenuItem1.Tag = "Delete";
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // groupFindToolStripMenuItem
            // 
            this.groupFindToolStripMenuItem.Name = "groupFindToolStripMenuItem";
            this.groupFindToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.groupFindToolStripMenuItem.Tag = "Find";
            this.groupFindToolStripMenuItem.Text = "Find";
            this.groupFindToolStripMenuItem.Click += new System.EventHandler(this.groupFind_Click);
            // 
            // groupFindNearToolStripMenuItem
            // 
            this.groupFindNearToolStripMenuItem.Name = "groupFindNearToolStripMenuItem";
            this.groupFindNearToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.groupFindNearToolStripMenuItem.Tag = "Find Near";
            this.groupFindNearToolStripMenuItem.Text = "Find Near";
            this.groupFindNearToolStripMenuItem.Click += new System.EventHandler(this.groupFindNear_Click);
            // 
            // groupSendMessageToolStripMenuItem
            // 
            this.groupSendMessageToolStripMenuItem.Name = "groupSendMessageToolStripMenuItem";
            this.groupSendMessageToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.groupSendMessageToolStripMenuItem.Tag = "Send Message";
            this.groupSendMessageToolStripMenuItem.Text = "Send Message";
            this.groupSendMessageToolStripMenuItem.Click += new System.EventHandler(this.groupSendMessage_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.modemStatus,
            this.applicationStatusDropDown});
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // modemStatus
            // 
            this.modemStatus.Name = "modemStatus";
            this.modemStatus.Text = "Modem";
            this.modemStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modemStatus.Size = new System.Drawing.Size(120, 17);
            this.modemStatus.Click += new System.EventHandler(this.modemStatus_Click);
            // 
            // applicationStatusDropDown
            // 
            this.applicationStatusDropDown.Name = "applicationStatusDropDown";
            this.applicationStatusDropDown.Text = "Ready";
            this.applicationStatusDropDown.ShowDropDownArrow = false;
            this.applicationStatusDropDown.Size = new System.Drawing.Size(60, 20);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pbMainLogo);
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 24);
            this.pnlTop.Size = new System.Drawing.Size(1024, 60);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.Name = "pnlTop";
            // 
            // pbMainLogo
            // 
            this.pbMainLogo.Location = new System.Drawing.Point(412, 2);
            this.pbMainLogo.Size = new System.Drawing.Size(200, 56);
            this.pbMainLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMainLogo.TabStop = false;
            this.pbMainLogo.Name = "pbMainLogo";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvDeviceList);
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.customGradientHeaderPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 84);
            this.panel1.Size = new System.Drawing.Size(260, 614);
            this.panel1.TabIndex = 2;
            this.panel1.Name = "panel1";
            // 
            // customGradientHeaderPanel1
            // 
            this.customGradientHeaderPanel1.Controls.Add(this.lblMyPelvotras);
            this.customGradientHeaderPanel1.CaptionText = "My Pelvotra's";
            this.customGradientHeaderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customGradientHeaderPanel1.Location = new System.Drawing.Point(0, 0);
            this.customGradientHeaderPanel1.Size = new System.Drawing.Size(260, 28);
            this.customGradientHeaderPanel1.TabIndex = 0;
            this.customGradientHeaderPanel1.Name = "customGradientHeaderPanel1";
            // 
            // lblMyPelvotras
            // 
            this.lblMyPelvotras.AutoSize = true;
            this.lblMyPelvotras.Location = new System.Drawing.Point(4, 6);
            this.lblMyPelvotras.Visible = false;
            this.lblMyPelvotras.Text = "My Pelvotra's";
            this.lblMyPelvotras.Tag = "My Pelvotra's";
            this.lblMyPelvotras.Name = "lblMyPelvotras";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.pbAlerts);
            this.flowLayoutPanel2.Controls.Add(this.pbLiveTracking);
            this.flowLayoutPanel2.Controls.Add(this.btnUnSelect);
            this.flowLayoutPanel2.Controls.Add(this.btnSearch);
            this.flowLayoutPanel2.Controls.Add(this.btnMap);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 28);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(260, 34);
            this.flowLayoutPanel2.TabIndex = 1;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flowLayoutPanel2_MouseMove);
            // 
            // btnMap
            // 
            this.btnMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMap.Size = new System.Drawing.Size(28, 28);
            this.btnMap.TabIndex = 0;
            this.btnMap.UseVisualStyleBackColor = false;
            this.btnMap.Name = "btnMap";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Size = new System.Drawing.Size(28, 28);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnUnSelect
            // 
            this.btnUnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnSelect.Size = new System.Drawing.Size(28, 28);
            this.btnUnSelect.TabIndex = 2;
            this.btnUnSelect.UseVisualStyleBackColor = false;
            this.btnUnSelect.Name = "btnUnSelect";
            this.btnUnSelect.Click += new System.EventHandler(this.btnUnSelect_Click);
            // 
            // pbLiveTracking
            // 
            this.pbLiveTracking.Size = new System.Drawing.Size(28, 28);
            this.pbLiveTracking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLiveTracking.TabStop = false;
            this.pbLiveTracking.Tag = "Live Tracking";
            this.pbLiveTracking.Name = "pbLiveTracking";
            this.pbLiveTracking.Click += new System.EventHandler(this.pbLiveTracking_Click);
            // 
            // pbAlerts
            // 
            this.pbAlerts.Size = new System.Drawing.Size(28, 28);
            this.pbAlerts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbAlerts.TabStop = false;
            this.pbAlerts.Visible = false;
            this.pbAlerts.Name = "pbAlerts";
            this.pbAlerts.Click += new System.EventHandler(this.pbAlerts_Click);
            // 
            // tvDeviceList
            // 
            this.tvDeviceList.CheckBoxes = true;
            this.tvDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDeviceList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDeviceList.HideSelection = false;
            this.tvDeviceList.ImageIndex = 0;
            this.tvDeviceList.ImageList = this.imageList2;
            this.tvDeviceList.ItemHeight = 28;
            this.tvDeviceList.Location = new System.Drawing.Point(0, 62);
            this.tvDeviceList.SelectedImageIndex = 0;
            this.tvDeviceList.Size = new System.Drawing.Size(260, 552);
            this.tvDeviceList.TabIndex = 2;
            this.tvDeviceList.Name = "tvDeviceList";
            this.tvDeviceList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.AfterNode_Checked);
            this.tvDeviceList.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.AfterNode_Collapse);
            this.tvDeviceList.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.AfterNode_Expand);
            this.tvDeviceList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDeviceList_NodeMouseClick);
            this.tvDeviceList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDeviceList_NodeMouseDoubleClick);
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.Controls.Add(this.tabControl1);
            this.tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel.Location = new System.Drawing.Point(260, 84);
            this.tabControlPanel.Size = new System.Drawing.Size(764, 614);
            this.tabControlPanel.TabIndex = 3;
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tabControlPanel_Paint);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabReport);
            this.tabControl1.Controls.Add(this.tabMap);
            this.tabControl1.Controls.Add(this.tabVehicleSettings);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabWhatsNew);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(764, 614);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            this.tabControl1.Resize += new System.EventHandler(this.tabControl1_Resize);
            // 
            // tabMap
            // 
            this.tabMap.Controls.Add(this.tabControlCenter);
            this.tabMap.Location = new System.Drawing.Point(4, 22);
            this.tabMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabMap.Size = new System.Drawing.Size(756, 588);
            this.tabMap.UseVisualStyleBackColor = true;
            this.tabMap.Text = "Map";
            this.tabMap.Tag = "Map";
            this.tabMap.Name = "tabMap";
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.pnlLoading);
            this.tabReport.Controls.Add(this.dgReports);
            this.tabReport.Controls.Add(this.pnlButtons);
            this.tabReport.Controls.Add(this.pnlFilterHolders);
            this.tabReport.Location = new System.Drawing.Point(4, 22);
            this.tabReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabReport.Size = new System.Drawing.Size(756, 588);
            this.tabReport.UseVisualStyleBackColor = true;
            this.tabReport.Text = "Reports";
            this.tabReport.Tag = "Reports";
            this.tabReport.Name = "tabReport";
            this.tabReport.Click += new System.EventHandler(this.tabReport_Click);
            this.tabReport.Resize += new System.EventHandler(this.tabReport_Resize);
            // 
            // tabVehicleSettings
            // 
            this.tabVehicleSettings.Controls.Add(this.grpConfiguration);
            this.tabVehicleSettings.Controls.Add(this.grpSmartTrack);
            this.tabVehicleSettings.Controls.Add(this.grpMain);
            this.tabVehicleSettings.Controls.Add(this.grpDeviceUpdate);
            this.tabVehicleSettings.Controls.Add(this.grpDeviceProps);
            this.tabVehicleSettings.Location = new System.Drawing.Point(4, 22);
            this.tabVehicleSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabVehicleSettings.Size = new System.Drawing.Size(756, 588);
            this.tabVehicleSettings.UseVisualStyleBackColor = true;
            this.tabVehicleSettings.AutoScroll = true;
            this.tabVehicleSettings.Text = "Vehicle Settings";
            this.tabVehicleSettings.Tag = "Vehicle Settings";
            this.tabVehicleSettings.Name = "tabVehicleSettings";
            this.tabVehicleSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.tabVehicleSettings_Paint);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.pnlSummaryFuelTrip);
            this.tabPage7.Controls.Add(this.pnlSaveCancelFuelRec);
            this.tabPage7.Controls.Add(this.pnlAddEditDeleteFuelRec);
            this.tabPage7.Controls.Add(this.nupFuelVolumeRecord);
            this.tabPage7.Controls.Add(this.lblFuelVolumeRecord);
            this.tabPage7.Controls.Add(this.dtpDateFuelRecord);
            this.tabPage7.Controls.Add(this.lblDateFuelRecord);
            this.tabPage7.Controls.Add(this.dgvDeviceFuelRecords);
            this.tabPage7.Controls.Add(this.btnSaveFuelInfoSettings);
            this.tabPage7.Controls.Add(this.nupFCRate);
            this.tabPage7.Controls.Add(this.lblFCRate);
            this.tabPage7.Controls.Add(this.nupMaxFuelCapacity);
            this.tabPage7.Controls.Add(this.lblMaxFuelCapacity);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(756, 588);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Text = "Fuel";
            this.tabPage7.Tag = "Fuel";
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Resize += new System.EventHandler(this.tabPage7_Resize);
            // 
            // tabWhatsNew
            // 
            this.tabWhatsNew.Controls.Add(this.webBrowser2);
            this.tabWhatsNew.Location = new System.Drawing.Point(4, 22);
            this.tabWhatsNew.Padding = new System.Windows.Forms.Padding(3);
            this.tabWhatsNew.Size = new System.Drawing.Size(756, 588);
            this.tabWhatsNew.UseVisualStyleBackColor = true;
            this.tabWhatsNew.Text = "What's New";
            this.tabWhatsNew.Tag = "What's New";
            this.tabWhatsNew.Name = "tabWhatsNew";
            // 
            // tabControlCenter
            // 
            this.tabControlCenter.Controls.Add(this.webBrowser1);
            this.tabControlCenter.Controls.Add(this.btnClearMapMarker);
            this.tabControlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCenter.Location = new System.Drawing.Point(3, 3);
            this.tabControlCenter.Size = new System.Drawing.Size(750, 582);
            this.tabControlCenter.TabIndex = 0;
            this.tabControlCenter.Name = "tabControlCenter";
            this.tabControlCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.tabControlCenter_Paint);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 28);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Size = new System.Drawing.Size(750, 554);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // btnClearMapMarker
            // 
            this.btnClearMapMarker.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClearMapMarker.Location = new System.Drawing.Point(0, 0);
            this.btnClearMapMarker.Size = new System.Drawing.Size(750, 28);
            this.btnClearMapMarker.TabIndex = 0;
            this.btnClearMapMarker.UseVisualStyleBackColor = true;
            this.btnClearMapMarker.Text = "Clear Map Markers";
            this.btnClearMapMarker.Tag = "Clear Map Markers";
            this.btnClearMapMarker.Name = "btnClearMapMarker";
            this.btnClearMapMarker.Click += new System.EventHandler(this.btnClearMapMarker_Click_1);
            // 
            // pnlFilterHolders
            // 
            this.pnlFilterHolders.Controls.Add(this.lblDateTime);
            this.pnlFilterHolders.Controls.Add(this.btnTripSummary);
            this.pnlFilterHolders.Controls.Add(this.btnMapAllTrips);
            this.pnlFilterHolders.Controls.Add(this.btnSearchReports);
            this.pnlFilterHolders.Controls.Add(this.dtEndDate);
            this.pnlFilterHolders.Controls.Add(this.dtStartDate);
            this.pnlFilterHolders.Controls.Add(this.ckbFilterDate);
            this.pnlFilterHolders.Controls.Add(this.rdbShowAlerts);
            this.pnlFilterHolders.Controls.Add(this.rdbShowAll);
            this.pnlFilterHolders.Controls.Add(this.ckbShowAll);
            this.pnlFilterHolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterHolders.Location = new System.Drawing.Point(3, 3);
            this.pnlFilterHolders.Size = new System.Drawing.Size(750, 64);
            this.pnlFilterHolders.TabIndex = 0;
            this.pnlFilterHolders.Name = "pnlFilterHolders";
            // 
            // ckbShowAll
            // 
            this.ckbShowAll.AutoSize = true;
            this.ckbShowAll.Checked = true;
            this.ckbShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowAll.Location = new System.Drawing.Point(6, 8);
            this.ckbShowAll.TabIndex = 0;
            this.ckbShowAll.Text = "Exclude Info Reports";
            this.ckbShowAll.Tag = "Exclude Info Reports";
            this.ckbShowAll.Name = "ckbShowAll";
            this.ckbShowAll.CheckedChanged += new System.EventHandler(this.ckbShowAll_CheckedChanged);
            // 
            // rdbShowAll
            // 
            this.rdbShowAll.AutoSize = true;
            this.rdbShowAll.Checked = true;
            this.rdbShowAll.Location = new System.Drawing.Point(170, 8);
            this.rdbShowAll.TabIndex = 1;
            this.rdbShowAll.TabStop = true;
            this.rdbShowAll.Text = "Show All";
            this.rdbShowAll.Tag = "Show All";
            this.rdbShowAll.Name = "rdbShowAll";
            this.rdbShowAll.CheckedChanged += new System.EventHandler(this.ckbFilter_CheckedChanged);
            // 
            // rdbShowAlerts
            // 
            this.rdbShowAlerts.AutoSize = true;
            this.rdbShowAlerts.Location = new System.Drawing.Point(270, 8);
            this.rdbShowAlerts.TabIndex = 2;
            this.rdbShowAlerts.Text = "Show All Alerts";
            this.rdbShowAlerts.Tag = "Show All Alerts";
            this.rdbShowAlerts.Name = "rdbShowAlerts";
            this.rdbShowAlerts.CheckedChanged += new System.EventHandler(this.ckbFilter_CheckedChanged);
            this.rdbShowAlerts.CheckedChanged += new System.EventHandler(this.ckbFilterAlert_CheckedChanged);
            // 
            // ckbFilterDate
            // 
            this.ckbFilterDate.AutoSize = true;
            this.ckbFilterDate.Location = new System.Drawing.Point(6, 36);
            this.ckbFilterDate.TabIndex = 3;
            this.ckbFilterDate.Text = "Filter Date";
            this.ckbFilterDate.Tag = "Filter Date";
            this.ckbFilterDate.Name = "ckbFilterDate";
            this.ckbFilterDate.CheckedChanged += new System.EventHandler(this.ckbFilterDate_CheckedChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(110, 34);
            this.dtStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtStartDate.TabIndex = 4;
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // dtEndDate
            // 
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(216, 34);
            this.dtEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtEndDate.TabIndex = 5;
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // btnSearchReports
            // 
            this.btnSearchReports.Enabled = false;
            this.btnSearchReports.Location = new System.Drawing.Point(322, 32);
            this.btnSearchReports.Size = new System.Drawing.Size(80, 24);
            this.btnSearchReports.TabIndex = 6;
            this.btnSearchReports.UseVisualStyleBackColor = true;
            this.btnSearchReports.Text = "Search";
            this.btnSearchReports.Tag = "Search";
            this.btnSearchReports.Name = "btnSearchReports";
            this.btnSearchReports.Click += new System.EventHandler(this.btnSearchReports_Click);
            // 
            // btnMapAllTrips
            // 
            this.btnMapAllTrips.Enabled = false;
            this.btnMapAllTrips.Location = new System.Drawing.Point(408, 32);
            this.btnMapAllTrips.Size = new System.Drawing.Size(100, 24);
            this.btnMapAllTrips.TabIndex = 7;
            this.btnMapAllTrips.UseVisualStyleBackColor = true;
            this.btnMapAllTrips.Text = "Map All Trips";
            this.btnMapAllTrips.Tag = "Map All Trips";
            this.btnMapAllTrips.Name = "btnMapAllTrips";
            this.btnMapAllTrips.Click += new System.EventHandler(this.btnMapAllTrips_Click);
            // 
            // btnTripSummary
            // 
            this.btnTripSummary.Location = new System.Drawing.Point(514, 32);
            this.btnTripSummary.Size = new System.Drawing.Size(100, 24);
            this.btnTripSummary.TabIndex = 8;
            this.btnTripSummary.UseVisualStyleBackColor = true;
            this.btnTripSummary.Text = "Trip Summary";
            this.btnTripSummary.Tag = "Trip Summary";
            this.btnTripSummary.Name = "btnTripSummary";
            this.btnTripSummary.Click += new System.EventHandler(this.btnTripSummary_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.pictureBox7);
            this.pnlButtons.Controls.Add(this.pictureBox6);
            this.pnlButtons.Controls.Add(this.pictureBox5);
            this.pnlButtons.Controls.Add(this.pictureBox4);
            this.pnlButtons.Controls.Add(this.pictureBox3);
            this.pnlButtons.Controls.Add(this.pictureBox2);
            this.pnlButtons.Controls.Add(this.pictureBox1);
            this.pnlButtons.Controls.Add(this.reportGlobeIcon);
            this.pnlButtons.Controls.Add(this.btnGetStatus);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnLast);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Controls.Add(this.txtCurrPageNumber);
            this.pnlButtons.Controls.Add(this.btnPrevious);
            this.pnlButtons.Controls.Add(this.btnFirst);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 551);
            this.pnlButtons.Size = new System.Drawing.Size(750, 34);
            this.pnlButtons.TabIndex = 2;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnFirst
            // 
            this.btnFirst.Enabled = false;
            this.btnFirst.Location = new System.Drawing.Point(4, 5);
            this.btnFirst.Size = new System.Drawing.Size(32, 24);
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Text = "|<";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Location = new System.Drawing.Point(40, 5);
            this.btnPrevious.Size = new System.Drawing.Size(32, 24);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "<";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // txtCurrPageNumber
            // 
            this.txtCurrPageNumber.Location = new System.Drawing.Point(76, 7);
            this.txtCurrPageNumber.ReadOnly = true;
            this.txtCurrPageNumber.Size = new System.Drawing.Size(60, 20);
            this.txtCurrPageNumber.TabIndex = 2;
            this.txtCurrPageNumber.Text = "0/0";
            this.txtCurrPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrPageNumber.Name = "txtCurrPageNumber";
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(140, 5);
            this.btnNext.Size = new System.Drawing.Size(32, 24);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Enabled = false;
            this.btnLast.Location = new System.Drawing.Point(176, 5);
            this.btnLast.Size = new System.Drawing.Size(32, 24);
            this.btnLast.TabIndex = 4;
            this.btnLast.Text = ">|";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Name = "btnLast";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(220, 5);
            this.btnExport.Size = new System.Drawing.Size(80, 24);
            this.btnExport.TabIndex = 5;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Text = "Export";
            this.btnExport.Tag = "Export";
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnGetStatus
            // 
            this.btnGetStatus.Location = new System.Drawing.Point(304, 5);
            this.btnGetStatus.Size = new System.Drawing.Size(80, 24);
            this.btnGetStatus.TabIndex = 6;
            this.btnGetStatus.UseVisualStyleBackColor = true;
            this.btnGetStatus.Text = "Get Info";
            this.btnGetStatus.Tag = "Get Info";
            this.btnGetStatus.Name = "btnGetStatus";
            this.btnGetStatus.Click += new System.EventHandler(this.btnGetStatus_Click);
            // 
            // reportGlobeIcon
            // 
            this.reportGlobeIcon.Location = new System.Drawing.Point(396, 5);
            this.reportGlobeIcon.Size = new System.Drawing.Size(24, 24);
            this.reportGlobeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.reportGlobeIcon.TabStop = false;
            this.reportGlobeIcon.Name = "reportGlobeIcon";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(424, 5);
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(452, 5);
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(480, 5);
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Name = "pictureBox3";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(508, 5);
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Name = "pictureBox4";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(536, 5);
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Name = "pictureBox5";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(564, 5);
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Name = "pictureBox6";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(592, 5);
            this.pictureBox7.Size = new System.Drawing.Size(24, 24);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Name = "pictureBox7";
            // 
            // pnlLoading
            // 
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(3, 67);
            this.pnlLoading.Size = new System.Drawing.Size(750, 484);
            this.pnlLoading.TabIndex = 3;
            this.pnlLoading.Visible = false;
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.VisibleChanged += new System.EventHandler(this.pnlLoading_VisibleChanged);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblLoading.Location = new System.Drawing.Point(300, 230);
            this.lblLoading.Text = "Loading Reports";
            this.lblLoading.Visible = false;
            this.lblLoading.Name = "lblLoading";
            // 
            // dgReports
            // 
            this.dgReports.AllowUserToAddRows = false;
            this.dgReports.AllowUserToDeleteRows = false;
            this.dgReports.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgReports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReports.ColumnHeadersVisible = false;
            this.dgReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReports.Location = new System.Drawing.Point(3, 67);
            this.dgReports.ReadOnly = true;
            this.dgReports.RowHeadersVisible = false;
            this.dgReports.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgReports.RowTemplate.MinimumHeight = 36;
            this.dgReports.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgReports.Size = new System.Drawing.Size(750, 484);
            this.dgReports.TabIndex = 1;
            this.dgReports.Name = "dgReports";
            this.dgReports.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgReports_CellFormatting);
            this.dgReports.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgReports_Scroll);
            // 
            // grpDeviceProps
            // 
            this.grpDeviceProps.Controls.Add(this.btnApply);
            this.grpDeviceProps.Controls.Add(this.btnGetInfo);
            this.grpDeviceProps.Controls.Add(this.txtLFVersion);
            this.grpDeviceProps.Controls.Add(this.lblLFVersion);
            this.grpDeviceProps.Controls.Add(this.txtLDVersion);
            this.grpDeviceProps.Controls.Add(this.lblLDVersion);
            this.grpDeviceProps.Controls.Add(this.txtFirmwareVersion);
            this.grpDeviceProps.Controls.Add(this.lblFirmwareVersion);
            this.grpDeviceProps.Controls.Add(this.txtIMEI);
            this.grpDeviceProps.Controls.Add(this.lblIMEI);
            this.grpDeviceProps.Controls.Add(this.cboGroups);
            this.grpDeviceProps.Controls.Add(this.lblGroup);
            this.grpDeviceProps.Controls.Add(this.cmbIcon);
            this.grpDeviceProps.Controls.Add(this.lblIcon);
            this.grpDeviceProps.Controls.Add(this.txtPassword);
            this.grpDeviceProps.Controls.Add(this.lblPassword);
            this.grpDeviceProps.Controls.Add(this.txtPhoneNumber);
            this.grpDeviceProps.Controls.Add(this.lblPhoneNumber);
            this.grpDeviceProps.Controls.Add(this.txtVehicleName);
            this.grpDeviceProps.Controls.Add(this.lblVehicleName);
            this.grpDeviceProps.Location = new System.Drawing.Point(6, 6);
            this.grpDeviceProps.Size = new System.Drawing.Size(330, 310);
            this.grpDeviceProps.TabIndex = 0;
            this.grpDeviceProps.TabStop = false;
            this.grpDeviceProps.Text = "Device Properties";
            this.grpDeviceProps.Tag = "Device Properties";
            this.grpDeviceProps.Name = "grpDeviceProps";
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.Location = new System.Drawing.Point(8, 23);
            this.lblVehicleName.Text = "Name";
            this.lblVehicleName.Tag = "Name";
            this.lblVehicleName.Name = "lblVehicleName";
            // 
            // txtVehicleName
            // 
            this.txtVehicleName.Location = new System.Drawing.Point(126, 20);
            this.txtVehicleName.Size = new System.Drawing.Size(190, 21);
            this.txtVehicleName.TabIndex = 0;
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(8, 50);
            this.lblPhoneNumber.Text = "Phone Number";
            this.lblPhoneNumber.Tag = "Phone Number";
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(126, 47);
            this.txtPhoneNumber.Size = new System.Drawing.Size(190, 21);
            this.txtPhoneNumber.TabIndex = 1;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 77);
            this.lblPassword.Text = "Password";
            this.lblPassword.Tag = "Password";
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(126, 74);
            this.txtPassword.Size = new System.Drawing.Size(190, 21);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(8, 104);
            this.lblIcon.Text = "Icon";
            this.lblIcon.Tag = "Icon";
            this.lblIcon.Name = "lblIcon";
            // 
            // cmbIcon
            // 
            this.cmbIcon.Location = new System.Drawing.Point(126, 101);
            this.cmbIcon.Size = new System.Drawing.Size(190, 21);
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.FormattingEnabled = true;
            this.cmbIcon.TabIndex = 3;
            this.cmbIcon.Name = "cmbIcon";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(8, 131);
            this.lblGroup.Text = "Group";
            this.lblGroup.Tag = "Group";
            this.lblGroup.Name = "lblGroup";
            // 
            // cboGroups
            // 
            this.cboGroups.Location = new System.Drawing.Point(126, 128);
            this.cboGroups.Size = new System.Drawing.Size(190, 21);
            this.cboGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroups.FormattingEnabled = true;
            this.cboGroups.TabIndex = 4;
            this.cboGroups.Name = "cboGroups";
            // 
            // lblIMEI
            // 
            this.lblIMEI.AutoSize = true;
            this.lblIMEI.Location = new System.Drawing.Point(8, 158);
            this.lblIMEI.Text = "IMEI";
            this.lblIMEI.Tag = "IMEI";
            this.lblIMEI.Name = "lblIMEI";
            // 
            // txtIMEI
            // 
            this.txtIMEI.Location = new System.Drawing.Point(126, 155);
            this.txtIMEI.Size = new System.Drawing.Size(190, 21);
            this.txtIMEI.ReadOnly = true;
            this.txtIMEI.TabIndex = 5;
            this.txtIMEI.Name = "txtIMEI";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(8, 185);
            this.lblFirmwareVersion.Text = "Firmware Version";
            this.lblFirmwareVersion.Tag = "Firmware Version";
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // txtFirmwareVersion
            // 
            this.txtFirmwareVersion.Location = new System.Drawing.Point(126, 182);
            this.txtFirmwareVersion.Size = new System.Drawing.Size(190, 21);
            this.txtFirmwareVersion.ReadOnly = true;
            this.txtFirmwareVersion.TabIndex = 6;
            this.txtFirmwareVersion.Name = "txtFirmwareVersion";
            // 
            // lblLDVersion
            // 
            this.lblLDVersion.AutoSize = true;
            this.lblLDVersion.Location = new System.Drawing.Point(8, 212);
            this.lblLDVersion.Text = "LD Version";
            this.lblLDVersion.Tag = "LD Version";
            this.lblLDVersion.Name = "lblLDVersion";
            // 
            // txtLDVersion
            // 
            this.txtLDVersion.Location = new System.Drawing.Point(126, 209);
            this.txtLDVersion.Size = new System.Drawing.Size(190, 21);
            this.txtLDVersion.ReadOnly = true;
            this.txtLDVersion.TabIndex = 7;
            this.txtLDVersion.Name = "txtLDVersion";
            // 
            // lblLFVersion
            // 
            this.lblLFVersion.AutoSize = true;
            this.lblLFVersion.Location = new System.Drawing.Point(8, 239);
            this.lblLFVersion.Text = "LF Version";
            this.lblLFVersion.Tag = "LF Version";
            this.lblLFVersion.Name = "lblLFVersion";
            // 
            // txtLFVersion
            // 
            this.txtLFVersion.Location = new System.Drawing.Point(126, 236);
            this.txtLFVersion.Size = new System.Drawing.Size(190, 21);
            this.txtLFVersion.ReadOnly = true;
            this.txtLFVersion.TabIndex = 8;
            this.txtLFVersion.Name = "txtLFVersion";
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.Location = new System.Drawing.Point(126, 267);
            this.btnGetInfo.Size = new System.Drawing.Size(90, 26);
            this.btnGetInfo.TabIndex = 9;
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Text = "Get Info";
            this.btnGetInfo.Tag = "Get Info";
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 267);
            this.btnApply.Size = new System.Drawing.Size(90, 26);
            this.btnApply.TabIndex = 10;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Text = "Apply";
            this.btnApply.Tag = "Apply";
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpDeviceUpdate
            // 
            this.grpDeviceUpdate.Controls.Add(this.lblUpdateDevice);
            this.grpDeviceUpdate.Location = new System.Drawing.Point(6, 322);
            this.grpDeviceUpdate.Size = new System.Drawing.Size(330, 50);
            this.grpDeviceUpdate.TabIndex = 1;
            this.grpDeviceUpdate.TabStop = false;
            this.grpDeviceUpdate.Visible = false;
            this.grpDeviceUpdate.Text = "Device Update";
            this.grpDeviceUpdate.Tag = "Device Update";
            this.grpDeviceUpdate.Name = "grpDeviceUpdate";
            // 
            // lblUpdateDevice
            // 
            this.lblUpdateDevice.AutoSize = true;
            this.lblUpdateDevice.Location = new System.Drawing.Point(8, 22);
            this.lblUpdateDevice.Text = "An update is available for this device.";
            this.lblUpdateDevice.Tag = "An update is available for this device.";
            this.lblUpdateDevice.Name = "lblUpdateDevice";
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.btnAlarmOn);
            this.grpMain.Controls.Add(this.btnTripNow);
            this.grpMain.Controls.Add(this.btnFind);
            this.grpMain.Location = new System.Drawing.Point(6, 378);
            this.grpMain.Size = new System.Drawing.Size(330, 70);
            this.grpMain.TabIndex = 2;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "Commands";
            this.grpMain.Tag = "Commands";
            this.grpMain.Name = "grpMain";
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(8, 20);
            this.btnFind.Size = new System.Drawing.Size(44, 44);
            this.btnFind.TabIndex = 0;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Name = "btnFind";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnTripNow
            // 
            this.btnTripNow.Location = new System.Drawing.Point(58, 20);
            this.btnTripNow.Size = new System.Drawing.Size(44, 44);
            this.btnTripNow.TabIndex = 1;
            this.btnTripNow.UseVisualStyleBackColor = true;
            this.btnTripNow.Name = "btnTripNow";
            this.btnTripNow.Click += new System.EventHandler(this.btnTripNow_Click);
            // 
            // btnAlarmOn
            // 
            this.btnAlarmOn.Location = new System.Drawing.Point(108, 20);
            this.btnAlarmOn.Size = new System.Drawing.Size(44, 44);
            this.btnAlarmOn.TabIndex = 2;
            this.btnAlarmOn.UseVisualStyleBackColor = true;
            this.btnAlarmOn.Name = "btnAlarmOn";
            this.btnAlarmOn.Click += new System.EventHandler(this.btnAlarmOn_Click);
            // 
            // grpSmartTrack
            // 
            this.grpSmartTrack.Controls.Add(this.picMonitor);
            this.grpSmartTrack.Controls.Add(this.picImmobilize);
            this.grpSmartTrack.Controls.Add(this.picStolen);
            this.grpSmartTrack.Controls.Add(this.flowLayoutPanel1);
            this.grpSmartTrack.Location = new System.Drawing.Point(6, 454);
            this.grpSmartTrack.Size = new System.Drawing.Size(330, 100);
            this.grpSmartTrack.TabIndex = 3;
            this.grpSmartTrack.TabStop = false;
            this.grpSmartTrack.Text = "Smart Track";
            this.grpSmartTrack.Tag = "Smart Track";
            this.grpSmartTrack.Name = "grpSmartTrack";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnStolen);
            this.flowLayoutPanel1.Controls.Add(this.btnImmobilize);
            this.flowLayoutPanel1.Controls.Add(this.btnMonitor);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 18);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(318, 50);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.MouseEnter += new System.EventHandler(this.flowLayoutPanel1_MouseEnter);
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // btnStolen
            // 
            this.btnStolen.Size = new System.Drawing.Size(44, 44);
            this.btnStolen.TabIndex = 0;
            this.btnStolen.UseVisualStyleBackColor = true;
            this.btnStolen.Name = "btnStolen";
            this.btnStolen.Click += new System.EventHandler(this.btnStolen_Click);
            // 
            // btnImmobilize
            // 
            this.btnImmobilize.Size = new System.Drawing.Size(44, 44);
            this.btnImmobilize.TabIndex = 1;
            this.btnImmobilize.UseVisualStyleBackColor = true;
            this.btnImmobilize.Name = "btnImmobilize";
            this.btnImmobilize.Click += new System.EventHandler(this.btnImmobilize_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.Size = new System.Drawing.Size(44, 44);
            this.btnMonitor.TabIndex = 2;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // picStolen
            // 
            this.picStolen.Location = new System.Drawing.Point(10, 72);
            this.picStolen.Size = new System.Drawing.Size(36, 20);
            this.picStolen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStolen.TabStop = false;
            this.picStolen.Name = "picStolen";
            // 
            // picImmobilize
            // 
            this.picImmobilize.Location = new System.Drawing.Point(60, 72);
            this.picImmobilize.Size = new System.Drawing.Size(36, 20);
            this.picImmobilize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImmobilize.TabStop = false;
            this.picImmobilize.Name = "picImmobilize";
            // 
            // picMonitor
            // 
            this.picMonitor.Location = new System.Drawing.Point(110, 72);
            this.picMonitor.Size = new System.Drawing.Size(36, 20);
            this.picMonitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMonitor.TabStop = false;
            this.picMonitor.Name = "picMonitor";
            // 
            // grpConfiguration
            // 
            this.grpConfiguration.Controls.Add(this.btnApplyDevSettings);
            this.grpConfiguration.Controls.Add(this.pnlSafety);
            this.grpConfiguration.Controls.Add(this.pnlTracking);
            this.grpConfiguration.Location = new System.Drawing.Point(344, 6);
            this.grpConfiguration.Size = new System.Drawing.Size(400, 420);
            this.grpConfiguration.TabIndex = 4;
            this.grpConfiguration.TabStop = false;
            this.grpConfiguration.Text = "Configuration";
            this.grpConfiguration.Tag = "Configuration";
            this.grpConfiguration.Name = "grpConfiguration";
            // 
            // pnlTracking
            // 
            this.pnlTracking.Controls.Add(this.cmbTime);
            this.pnlTracking.Controls.Add(this.lblTime);
            this.pnlTracking.Controls.Add(this.txtPeriodicFindDistance);
            this.pnlTracking.Controls.Add(this.lblPeriodicFindDistance);
            this.pnlTracking.Controls.Add(this.PeriodicFind);
            this.pnlTracking.Controls.Add(this.TripStart);
            this.pnlTracking.Controls.Add(this.Trip);
            this.pnlTracking.Location = new System.Drawing.Point(6, 18);
            this.pnlTracking.Size = new System.Drawing.Size(388, 130);
            this.pnlTracking.TabIndex = 0;
            this.pnlTracking.Name = "pnlTracking";
            // 
            // Trip
            // 
            this.Trip.AutoSize = true;
            this.Trip.Location = new System.Drawing.Point(6, 6);
            this.Trip.TabIndex = 0;
            this.Trip.Text = "Trip";
            this.Trip.Tag = "Trip";
            this.Trip.Name = "Trip";
            // 
            // TripStart
            // 
            this.TripStart.AutoSize = true;
            this.TripStart.Location = new System.Drawing.Point(6, 30);
            this.TripStart.TabIndex = 1;
            this.TripStart.Text = "Trip Start";
            this.TripStart.Tag = "Trip Start";
            this.TripStart.Name = "TripStart";
            // 
            // PeriodicFind
            // 
            this.PeriodicFind.AutoSize = true;
            this.PeriodicFind.Location = new System.Drawing.Point(6, 54);
            this.PeriodicFind.TabIndex = 2;
            this.PeriodicFind.Text = "Periodic Find";
            this.PeriodicFind.Tag = "Periodic Find";
            this.PeriodicFind.Name = "PeriodicFind";
            this.PeriodicFind.CheckedChanged += new System.EventHandler(this.PFDistance_CheckedChanged);
            // 
            // lblPeriodicFindDistance
            // 
            this.lblPeriodicFindDistance.AutoSize = true;
            this.lblPeriodicFindDistance.Location = new System.Drawing.Point(24, 81);
            this.lblPeriodicFindDistance.Text = "Distance";
            this.lblPeriodicFindDistance.Tag = "Distance";
            this.lblPeriodicFindDistance.Name = "lblPeriodicFindDistance";
            // 
            // txtPeriodicFindDistance
            // 
            this.txtPeriodicFindDistance.Enabled = false;
            this.txtPeriodicFindDistance.Location = new System.Drawing.Point(130, 78);
            this.txtPeriodicFindDistance.Size = new System.Drawing.Size(80, 20);
            this.txtPeriodicFindDistance.TabIndex = 3;
            this.txtPeriodicFindDistance.Name = "txtPeriodicFindDistance";
            this.txtPeriodicFindDistance.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(24, 106);
            this.lblTime.Text = "Time";
            this.lblTime.Tag = "Time";
            this.lblTime.Name = "lblTime";
            // 
            // cmbTime
            // 
            this.cmbTime.Enabled = false;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(130, 103);
            this.cmbTime.Size = new System.Drawing.Size(120, 21);
            this.cmbTime.TabIndex = 4;
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
            // 
            // pnlSafety
            // 
            this.pnlSafety.Controls.Add(this.SensorOff);
            this.pnlSafety.Controls.Add(this.SensorOn);
            this.pnlSafety.Controls.Add(this.Ignition);
            this.pnlSafety.Controls.Add(this.Power);
            this.pnlSafety.Controls.Add(this.txtMaxSpeed);
            this.pnlSafety.Controls.Add(this.lblMaxSpeed);
            this.pnlSafety.Controls.Add(this.Speed);
            this.pnlSafety.Controls.Add(this.txtZoneName);
            this.pnlSafety.Controls.Add(this.lblZoneName);
            this.pnlSafety.Controls.Add(this.txtZoneDistance);
            this.pnlSafety.Controls.Add(this.lblZoneDistance);
            this.pnlSafety.Controls.Add(this.Zone);
            this.pnlSafety.Location = new System.Drawing.Point(6, 152);
            this.pnlSafety.Size = new System.Drawing.Size(388, 220);
            this.pnlSafety.TabIndex = 1;
            this.pnlSafety.Name = "pnlSafety";
            // 
            // Zone
            // 
            this.Zone.AutoSize = true;
            this.Zone.Location = new System.Drawing.Point(6, 6);
            this.Zone.TabIndex = 0;
            this.Zone.Text = "Zone";
            this.Zone.Tag = "Zone";
            this.Zone.Name = "Zone";
            this.Zone.CheckedChanged += new System.EventHandler(this.Zone_CheckedChanged);
            // 
            // lblZoneDistance
            // 
            this.lblZoneDistance.AutoSize = true;
            this.lblZoneDistance.Location = new System.Drawing.Point(24, 33);
            this.lblZoneDistance.Text = "Zone Distance";
            this.lblZoneDistance.Tag = "Zone Distance";
            this.lblZoneDistance.Name = "lblZoneDistance";
            // 
            // txtZoneDistance
            // 
            this.txtZoneDistance.Enabled = false;
            this.txtZoneDistance.Location = new System.Drawing.Point(130, 30);
            this.txtZoneDistance.Size = new System.Drawing.Size(80, 20);
            this.txtZoneDistance.TabIndex = 1;
            this.txtZoneDistance.Name = "txtZoneDistance";
            this.txtZoneDistance.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // lblZoneName
            // 
            this.lblZoneName.AutoSize = true;
            this.lblZoneName.Location = new System.Drawing.Point(24, 59);
            this.lblZoneName.Text = "Zone Name";
            this.lblZoneName.Tag = "Zone Name";
            this.lblZoneName.Name = "lblZoneName";
            // 
            // txtZoneName
            // 
            this.txtZoneName.Enabled = false;
            this.txtZoneName.Location = new System.Drawing.Point(130, 56);
            this.txtZoneName.Size = new System.Drawing.Size(150, 20);
            this.txtZoneName.TabIndex = 2;
            this.txtZoneName.Name = "txtZoneName";
            this.txtZoneName.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // Speed
            // 
            this.Speed.AutoSize = true;
            this.Speed.Location = new System.Drawing.Point(6, 84);
            this.Speed.TabIndex = 3;
            this.Speed.Text = "Speed";
            this.Speed.Tag = "Speed";
            this.Speed.Name = "Speed";
            this.Speed.CheckedChanged += new System.EventHandler(this.Speed_CheckedChanged);
            // 
            // lblMaxSpeed
            // 
            this.lblMaxSpeed.AutoSize = true;
            this.lblMaxSpeed.Location = new System.Drawing.Point(24, 111);
            this.lblMaxSpeed.Text = "Max Speed";
            this.lblMaxSpeed.Tag = "Max Speed";
            this.lblMaxSpeed.Name = "lblMaxSpeed";
            // 
            // txtMaxSpeed
            // 
            this.txtMaxSpeed.Enabled = false;
            this.txtMaxSpeed.Location = new System.Drawing.Point(130, 108);
            this.txtMaxSpeed.Size = new System.Drawing.Size(80, 20);
            this.txtMaxSpeed.TabIndex = 4;
            this.txtMaxSpeed.Name = "txtMaxSpeed";
            this.txtMaxSpeed.TextChanged += new System.EventHandler(this.Global_TextChanged);
            // 
            // Power
            // 
            this.Power.AutoSize = true;
            this.Power.Location = new System.Drawing.Point(6, 136);
            this.Power.TabIndex = 5;
            this.Power.Text = "Power";
            this.Power.Tag = "Power";
            this.Power.Name = "Power";
            // 
            // Ignition
            // 
            this.Ignition.AutoSize = true;
            this.Ignition.Location = new System.Drawing.Point(6, 160);
            this.Ignition.TabIndex = 6;
            this.Ignition.Text = "Ignition";
            this.Ignition.Tag = "Ignition";
            this.Ignition.Name = "Ignition";
            // 
            // SensorOn
            // 
            this.SensorOn.AutoSize = true;
            this.SensorOn.Location = new System.Drawing.Point(6, 186);
            this.SensorOn.TabIndex = 7;
            this.SensorOn.Text = "Sensor On";
            this.SensorOn.Tag = "Sensor On";
            this.SensorOn.Name = "SensorOn";
            // 
            // SensorOff
            // 
            this.SensorOff.AutoSize = true;
            this.SensorOff.Location = new System.Drawing.Point(130, 186);
            this.SensorOff.TabIndex = 8;
            this.SensorOff.Text = "Sensor Off";
            this.SensorOff.Tag = "Sensor Off";
            this.SensorOff.Name = "SensorOff";
            // 
            // btnApplyDevSettings
            // 
            this.btnApplyDevSettings.Location = new System.Drawing.Point(290, 380);
            this.btnApplyDevSettings.Size = new System.Drawing.Size(100, 28);
            this.btnApplyDevSettings.TabIndex = 2;
            this.btnApplyDevSettings.UseVisualStyleBackColor = true;
            this.btnApplyDevSettings.Text = "Apply Settings";
            this.btnApplyDevSettings.Tag = "Apply Settings";
            this.btnApplyDevSettings.Name = "btnApplyDevSettings";
            this.btnApplyDevSettings.Click += new System.EventHandler(this.btnApplyDevSettings_Click);
            // 
            // lblMaxFuelCapacity
            // 
            this.lblMaxFuelCapacity.AutoSize = true;
            this.lblMaxFuelCapacity.Location = new System.Drawing.Point(8, 11);
            this.lblMaxFuelCapacity.Text = "Max Fuel Capacity";
            this.lblMaxFuelCapacity.Tag = "Max Fuel Capacity";
            this.lblMaxFuelCapacity.Name = "lblMaxFuelCapacity";
            // 
            // nupMaxFuelCapacity
            // 
            this.nupMaxFuelCapacity.Location = new System.Drawing.Point(140, 8);
            this.nupMaxFuelCapacity.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.nupMaxFuelCapacity.Size = new System.Drawing.Size(80, 20);
            this.nupMaxFuelCapacity.TabIndex = 0;
            this.nupMaxFuelCapacity.Name = "nupMaxFuelCapacity";
            // 
            // lblFCRate
            // 
            this.lblFCRate.AutoSize = true;
            this.lblFCRate.Location = new System.Drawing.Point(236, 11);
            this.lblFCRate.Text = "Fuel Consumption Rate";
            this.lblFCRate.Tag = "Fuel Consumption Rate";
            this.lblFCRate.Name = "lblFCRate";
            // 
            // nupFCRate
            // 
            this.nupFCRate.Location = new System.Drawing.Point(380, 8);
            this.nupFCRate.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.nupFCRate.Size = new System.Drawing.Size(80, 20);
            this.nupFCRate.TabIndex = 1;
            this.nupFCRate.Name = "nupFCRate";
            // 
            // btnSaveFuelInfoSettings
            // 
            this.btnSaveFuelInfoSettings.Location = new System.Drawing.Point(476, 5);
            this.btnSaveFuelInfoSettings.Size = new System.Drawing.Size(80, 25);
            this.btnSaveFuelInfoSettings.TabIndex = 2;
            this.btnSaveFuelInfoSettings.UseVisualStyleBackColor = true;
            this.btnSaveFuelInfoSettings.Text = "Save";
            this.btnSaveFuelInfoSettings.Tag = "Save";
            this.btnSaveFuelInfoSettings.Name = "btnSaveFuelInfoSettings";
            this.btnSaveFuelInfoSettings.Click += new System.EventHandler(this.btnSaveFuelInfoSettings_Click);
            // 
            // dgvDeviceFuelRecords
            // 
            this.dgvDeviceFuelRecords.AllowUserToAddRows = false;
            this.dgvDeviceFuelRecords.AllowUserToDeleteRows = false;
            this.dgvDeviceFuelRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceFuelRecords.Location = new System.Drawing.Point(8, 40);
            this.dgvDeviceFuelRecords.MultiSelect = false;
            this.dgvDeviceFuelRecords.ReadOnly = true;
            this.dgvDeviceFuelRecords.RowHeadersVisible = false;
            this.dgvDeviceFuelRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceFuelRecords.Size = new System.Drawing.Size(300, 220);
            this.dgvDeviceFuelRecords.TabIndex = 3;
            this.dgvDeviceFuelRecords.Name = "dgvDeviceFuelRecords";
            this.dgvDeviceFuelRecords.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceFuelRecords_CellClick);
            // 
            // lblDateFuelRecord
            // 
            this.lblDateFuelRecord.AutoSize = true;
            this.lblDateFuelRecord.Location = new System.Drawing.Point(320, 43);
            this.lblDateFuelRecord.Text = "Date";
            this.lblDateFuelRecord.Tag = "Date";
            this.lblDateFuelRecord.Name = "lblDateFuelRecord";
            // 
            // dtpDateFuelRecord
            // 
            this.dtpDateFuelRecord.Enabled = false;
            this.dtpDateFuelRecord.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateFuelRecord.Location = new System.Drawing.Point(400, 40);
            this.dtpDateFuelRecord.Size = new System.Drawing.Size(110, 20);
            this.dtpDateFuelRecord.TabIndex = 4;
            this.dtpDateFuelRecord.Name = "dtpDateFuelRecord";
            // 
            // lblFuelVolumeRecord
            // 
            this.lblFuelVolumeRecord.AutoSize = true;
            this.lblFuelVolumeRecord.Location = new System.Drawing.Point(320, 69);
            this.lblFuelVolumeRecord.Text = "Fuel Volume";
            this.lblFuelVolumeRecord.Tag = "Fuel Volume";
            this.lblFuelVolumeRecord.Name = "lblFuelVolumeRecord";
            // 
            // nupFuelVolumeRecord
            // 
            this.nupFuelVolumeRecord.Enabled = false;
            this.nupFuelVolumeRecord.Location = new System.Drawing.Point(400, 66);
            this.nupFuelVolumeRecord.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.nupFuelVolumeRecord.Size = new System.Drawing.Size(110, 20);
            this.nupFuelVolumeRecord.TabIndex = 5;
            this.nupFuelVolumeRecord.Name = "nupFuelVolumeRecord";
            // 
            // pnlAddEditDeleteFuelRec
            // 
            this.pnlAddEditDeleteFuelRec.Controls.Add(this.btnDeleteFuelRecord);
            this.pnlAddEditDeleteFuelRec.Controls.Add(this.btnEditFuelRecord);
            this.pnlAddEditDeleteFuelRec.Controls.Add(this.btnAddDeviceFuelRec);
            this.pnlAddEditDeleteFuelRec.Location = new System.Drawing.Point(320, 94);
            this.pnlAddEditDeleteFuelRec.Size = new System.Drawing.Size(270, 32);
            this.pnlAddEditDeleteFuelRec.TabIndex = 6;
            this.pnlAddEditDeleteFuelRec.Name = "pnlAddEditDeleteFuelRec";
            // 
            // btnAddDeviceFuelRec
            // 
            this.btnAddDeviceFuelRec.Location = new System.Drawing.Point(0, 3);
            this.btnAddDeviceFuelRec.Size = new System.Drawing.Size(80, 25);
            this.btnAddDeviceFuelRec.TabIndex = 0;
            this.btnAddDeviceFuelRec.UseVisualStyleBackColor = true;
            this.btnAddDeviceFuelRec.Text = "Add";
            this.btnAddDeviceFuelRec.Tag = "Add";
            this.btnAddDeviceFuelRec.Name = "btnAddDeviceFuelRec";
            this.btnAddDeviceFuelRec.Click += new System.EventHandler(this.btnAddDeviceFuelRec_Click);
            // 
            // btnEditFuelRecord
            // 
            this.btnEditFuelRecord.Enabled = false;
            this.btnEditFuelRecord.Location = new System.Drawing.Point(88, 3);
            this.btnEditFuelRecord.Size = new System.Drawing.Size(80, 25);
            this.btnEditFuelRecord.TabIndex = 1;
            this.btnEditFuelRecord.UseVisualStyleBackColor = true;
            this.btnEditFuelRecord.Text = "Edit";
            this.btnEditFuelRecord.Tag = "Edit";
            this.btnEditFuelRecord.Name = "btnEditFuelRecord";
            this.btnEditFuelRecord.Click += new System.EventHandler(this.btnEditFuelRecord_Click);
            // 
            // btnDeleteFuelRecord
            // 
            this.btnDeleteFuelRecord.Enabled = false;
            this.btnDeleteFuelRecord.Location = new System.Drawing.Point(176, 3);
            this.btnDeleteFuelRecord.Size = new System.Drawing.Size(80, 25);
            this.btnDeleteFuelRecord.TabIndex = 2;
            this.btnDeleteFuelRecord.UseVisualStyleBackColor = true;
            this.btnDeleteFuelRecord.Text = "Delete";
            this.btnDeleteFuelRecord.Tag = "Delete";
            this.btnDeleteFuelRecord.Name = "btnDeleteFuelRecord";
            this.btnDeleteFuelRecord.Click += new System.EventHandler(this.btnDeleteFuelRecord_Click);
            // 
            // pnlSaveCancelFuelRec
            // 
            this.pnlSaveCancelFuelRec.Controls.Add(this.btnSaveFuelRecord);
            this.pnlSaveCancelFuelRec.Location = new System.Drawing.Point(320, 94);
            this.pnlSaveCancelFuelRec.Size = new System.Drawing.Size(270, 32);
            this.pnlSaveCancelFuelRec.TabIndex = 7;
            this.pnlSaveCancelFuelRec.Visible = false;
            this.pnlSaveCancelFuelRec.Name = "pnlSaveCancelFuelRec";
            // 
            // btnSaveFuelRecord
            // 
            this.btnSaveFuelRecord.Location = new System.Drawing.Point(0, 3);
            this.btnSaveFuelRecord.Size = new System.Drawing.Size(80, 25);
            this.btnSaveFuelRecord.TabIndex = 0;
            this.btnSaveFuelRecord.UseVisualStyleBackColor = true;
            this.btnSaveFuelRecord.Text = "Save";
            this.btnSaveFuelRecord.Tag = "Save";
            this.btnSaveFuelRecord.Name = "btnSaveFuelRecord";
            this.btnSaveFuelRecord.Click += new System.EventHandler(this.btnSaveFuelRecord_Click);
            // 
            // pnlSummaryFuelTrip
            // 
            this.pnlSummaryFuelTrip.Controls.Add(this.zedGraphControl1);
            this.pnlSummaryFuelTrip.Location = new System.Drawing.Point(78, 270);
            this.pnlSummaryFuelTrip.Size = new System.Drawing.Size(600, 300);
            this.pnlSummaryFuelTrip.TabIndex = 8;
            this.pnlSummaryFuelTrip.Name = "pnlSummaryFuelTrip";
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl1.Size = new System.Drawing.Size(600, 300);
            this.zedGraphControl1.TabIndex = 0;
            this.zedGraphControl1.Name = "zedGraphControl1";
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Location = new System.Drawing.Point(3, 3);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Size = new System.Drawing.Size(750, 582);
            this.webBrowser2.TabIndex = 0;
            this.webBrowser2.Name = "webBrowser2";
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Location = new System.Drawing.Point(420, 10);
            this.lblDateTime.Text = "Date/Time";
            this.lblDateTime.Tag = "Date/Time";
            this.lblDateTime.Name = "lblDateTime";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tabControlPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M1 Fleet";
            this.Activated += new System.EventHandler(this.Main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Main_KeyUp);
            this.Resize += new System.EventHandler(this.Main_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLiveTracking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGlobeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStolen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImmobilize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaxFuelCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupFCRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceFuelRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupFuelVolumeRecord)).EndInit();
            this.pnlSummaryFuelTrip.ResumeLayout(false);
            this.pnlSummaryFuelTrip.PerformLayout();
            this.pnlSaveCancelFuelRec.ResumeLayout(false);
            this.pnlSaveCancelFuelRec.PerformLayout();
            this.pnlAddEditDeleteFuelRec.ResumeLayout(false);
            this.pnlAddEditDeleteFuelRec.PerformLayout();
            this.pnlSafety.ResumeLayout(false);
            this.pnlSafety.PerformLayout();
            this.pnlTracking.ResumeLayout(false);
            this.pnlTracking.PerformLayout();
            this.grpConfiguration.ResumeLayout(false);
            this.grpConfiguration.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.grpSmartTrack.ResumeLayout(false);
            this.grpSmartTrack.PerformLayout();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpDeviceUpdate.ResumeLayout(false);
            this.grpDeviceUpdate.PerformLayout();
            this.grpDeviceProps.ResumeLayout(false);
            this.grpDeviceProps.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlFilterHolders.ResumeLayout(false);
            this.pnlFilterHolders.PerformLayout();
            this.tabControlCenter.ResumeLayout(false);
            this.tabControlCenter.PerformLayout();
            this.tabWhatsNew.ResumeLayout(false);
            this.tabWhatsNew.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabVehicleSettings.ResumeLayout(false);
            this.tabVehicleSettings.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.tabMap.ResumeLayout(false);
            this.tabMap.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabControlPanel.ResumeLayout(false);
            this.tabControlPanel.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.customGradientHeaderPanel1.ResumeLayout(false);
            this.customGradientHeaderPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox pbMainLogo;
        private System.Windows.Forms.Panel panel1;
        private M1Fleet.CustomControls.CustomGradientHeaderPanel customGradientHeaderPanel1;
        private System.Windows.Forms.Label lblMyPelvotras;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnMap;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnUnSelect;
        private System.Windows.Forms.PictureBox pbLiveTracking;
        private System.Windows.Forms.PictureBox pbAlerts;
        private System.Windows.Forms.TreeView tvDeviceList;
        private System.Windows.Forms.Panel tabControlPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMap;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.TabPage tabVehicleSettings;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabWhatsNew;
        private System.Windows.Forms.Panel tabControlCenter;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button btnClearMapMarker;
        private System.Windows.Forms.Panel pnlFilterHolders;
        private System.Windows.Forms.CheckBox ckbShowAll;
        private System.Windows.Forms.RadioButton rdbShowAll;
        private System.Windows.Forms.RadioButton rdbShowAlerts;
        private System.Windows.Forms.CheckBox ckbFilterDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Button btnSearchReports;
        private System.Windows.Forms.Button btnMapAllTrips;
        private System.Windows.Forms.Button btnTripSummary;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.TextBox txtCurrPageNumber;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnGetStatus;
        private System.Windows.Forms.PictureBox reportGlobeIcon;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.DataGridView dgReports;
        private System.Windows.Forms.GroupBox grpDeviceProps;
        private System.Windows.Forms.Label lblVehicleName;
        private System.Windows.Forms.TextBox txtVehicleName;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cboGroups;
        private System.Windows.Forms.Label lblIMEI;
        private System.Windows.Forms.TextBox txtIMEI;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.TextBox txtFirmwareVersion;
        private System.Windows.Forms.Label lblLDVersion;
        private System.Windows.Forms.TextBox txtLDVersion;
        private System.Windows.Forms.Label lblLFVersion;
        private System.Windows.Forms.TextBox txtLFVersion;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox grpDeviceUpdate;
        private System.Windows.Forms.Label lblUpdateDevice;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnTripNow;
        private System.Windows.Forms.Button btnAlarmOn;
        private System.Windows.Forms.GroupBox grpSmartTrack;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnStolen;
        private System.Windows.Forms.Button btnImmobilize;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.PictureBox picStolen;
        private System.Windows.Forms.PictureBox picImmobilize;
        private System.Windows.Forms.PictureBox picMonitor;
        private System.Windows.Forms.GroupBox grpConfiguration;
        private System.Windows.Forms.Panel pnlTracking;
        private System.Windows.Forms.CheckBox Trip;
        private System.Windows.Forms.CheckBox TripStart;
        private System.Windows.Forms.CheckBox PeriodicFind;
        private System.Windows.Forms.Label lblPeriodicFindDistance;
        private System.Windows.Forms.TextBox txtPeriodicFindDistance;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ComboBox cmbTime;
        private System.Windows.Forms.Panel pnlSafety;
        private System.Windows.Forms.CheckBox Zone;
        private System.Windows.Forms.Label lblZoneDistance;
        private System.Windows.Forms.TextBox txtZoneDistance;
        private System.Windows.Forms.Label lblZoneName;
        private System.Windows.Forms.TextBox txtZoneName;
        private System.Windows.Forms.CheckBox Speed;
        private System.Windows.Forms.Label lblMaxSpeed;
        private System.Windows.Forms.TextBox txtMaxSpeed;
        private System.Windows.Forms.CheckBox Power;
        private System.Windows.Forms.CheckBox Ignition;
        private System.Windows.Forms.CheckBox SensorOn;
        private System.Windows.Forms.CheckBox SensorOff;
        private System.Windows.Forms.Button btnApplyDevSettings;
        private System.Windows.Forms.Label lblMaxFuelCapacity;
        private System.Windows.Forms.NumericUpDown nupMaxFuelCapacity;
        private System.Windows.Forms.Label lblFCRate;
        private System.Windows.Forms.NumericUpDown nupFCRate;
        private System.Windows.Forms.Button btnSaveFuelInfoSettings;
        private System.Windows.Forms.DataGridView dgvDeviceFuelRecords;
        private System.Windows.Forms.Label lblDateFuelRecord;
        private System.Windows.Forms.DateTimePicker dtpDateFuelRecord;
        private System.Windows.Forms.Label lblFuelVolumeRecord;
        private System.Windows.Forms.NumericUpDown nupFuelVolumeRecord;
        private System.Windows.Forms.Panel pnlAddEditDeleteFuelRec;
        private System.Windows.Forms.Button btnAddDeviceFuelRec;
        private System.Windows.Forms.Button btnEditFuelRecord;
        private System.Windows.Forms.Button btnDeleteFuelRecord;
        private System.Windows.Forms.Panel pnlSaveCancelFuelRec;
        private System.Windows.Forms.Button btnSaveFuelRecord;
        private System.Windows.Forms.Panel pnlSummaryFuelTrip;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAllDevicesAndReportsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem databaseBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendLogsToPelvotraSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem devicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuScheduledCommands;
        private System.Windows.Forms.ToolStripMenuItem alertReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearMapMarkersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureModemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectModemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modemDiagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smartTrackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smartTrackCommandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem appSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportLanguageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapToolToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alarmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportDisplayLimitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationLogoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runAtStartupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMDACVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reregisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tripSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateScheduledCommand;
        private System.Windows.Forms.ToolStripMenuItem clearAlertsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem groupFindToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupFindNearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupSendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel modemStatus;
        private System.Windows.Forms.ToolStripDropDownButton applicationStatusDropDown;
    }
}
