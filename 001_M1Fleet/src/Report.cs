/*
 * A user control that shows one report row: an icon, a date and time, a single read-only text
 * line, a globe icon, a copy button and an optional find marker. Properties expose these parts so
 * the owner can fill and place them. Data the owner attaches, such as coordinates, raw message,
 * device and message ID, is only stored here. Double-clicking the control, its report icon or its
 * globe icon raises ReportSelected. The copy button raises ReportCopyToolTip with the button as
 * sender and its Tag set to the text box's tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M1Fleet
{
    public class Report : UserControl
    {
        /// <summary>
        /// Fields here are only stored and returned through properties; nothing in this control
        /// reads them.
        /// </summary>
        private string[] _reportCoords;
        private string _deviceSource;
        private string _deviceName;
        private int _messageID;
        private string[] _rawMessage;
        /// <summary>
        /// The constructor sets the copy button's tip on this object, and the ReportText_ToolTip
        /// setter replaces it with a new one.
        /// </summary>
        private ToolTip _toolTip;
        private string _markerIconPath;

        private IContainer components = null;
        private PictureBox reportIcon;
        private Label lblDateTime;
        private PictureBox findMarker;
        public Label lblReportText;
        private RichTextBox reportTxt;
        private Button copyToolTip;
        private Label lblStart;
        private Label lblEnd;
        private PictureBox reportGlobeIcon;
        private Panel pnlGroup;

        public event EventHandler ReportSelected;
        public event EventHandler ReportCopyToolTip;

        public Report()
        {
            // Set before the child controls are built, so the whole row paints through a buffer.
            DoubleBuffered = true;
            InitializeComponent();
            this.reportIcon.DoubleClick += new EventHandler(reportIcon_Click);
            this.DoubleClick += new EventHandler(reportIcon_Click);
            this.copyToolTip.Click += new EventHandler(copyToolTip_Click);


            _toolTip = new ToolTip();
            _toolTip.SetToolTip(this.copyToolTip, Data.DataManager.GetApplicationResources(Data.ConfigurationData.ApplicationLanguage, "copy to clipboard"));
        }

        private void reportIcon_Click(object sender, EventArgs e)
        {
            // Passes this control as sender, so one handler can serve many rows and still tell
            // them apart.
            ReportSelected(this, null);
        }

        private void copyToolTip_Click(object sender, EventArgs e)
        {
            // The tip text goes in the button's Tag, and the handler gets only the button as
            // sender, so it reads the text from there.
            copyToolTip.Tag = ReportText_ToolTip;
            ReportCopyToolTip(copyToolTip, null);
        }

        public RichTextBox ReportTextBox { get { return this.reportTxt; } }
        public Button CopyToolTipButton { get { return this.copyToolTip; } }
        public PictureBox ReportGlobeIcon { get { return this.reportGlobeIcon; } }
        public bool ShowFindMarker { get { return findMarker.Visible; } set { findMarker.Visible = value; } }
        public PictureBox FindMarker { get { return findMarker; } }
        public Point ReportLabelLocation { get { return lblReportText.Location; } set { lblReportText.Location = value; } }
        public string FindMarkerImageLocation { get { return findMarker.ImageLocation; } set { findMarker.ImageLocation = value; } }
        public string DeviceName { get { return _deviceName; } set { _deviceName = value; } }
        public Label ReportDateTimeControl { get { return lblDateTime; } }
        public string ReportText { get { return this.reportTxt.Text; } set { this.reportTxt.Text = value; } }
        /// <summary>
        /// The getter reads the tip of the current _toolTip. The setter first swaps in a fresh
        /// ToolTip, so the tip for copyToolTip set in the constructor stays on the old instance.
        /// </summary>
        public string ReportText_ToolTip { get { return this._toolTip.GetToolTip(ReportTextBox); } set { this._toolTip = new ToolTip(); this._toolTip.SetToolTip(ReportTextBox, value); } }
        public string DateTimeText { get { return lblDateTime.Text; } set { lblDateTime.Text = value; } }
        public string[] RawMessage { get { return this._rawMessage; } set { this._rawMessage = value; } }
        public PictureBox ReportIconPictureBox { get { return reportIcon; } }
        public string ImageLoc { get { return reportIcon.ImageLocation; } set { reportIcon.ImageLocation = value; } }
        public string ReportMarkerIconPath { get { return _markerIconPath; } set { _markerIconPath = value; } }
        public string[] ReportCoordinates { get { return this._reportCoords; } set { _reportCoords = value; } }
        public string DeviceSource { get { return this._deviceSource; } set { this._deviceSource = value; } }
        public int MessageID { get { return this._messageID; } set { this._messageID = value; } }
        public Label DateTimeLabel { get { return lblDateTime; } }
        public string ReportStartCoordinate { get { return lblStart.Text; } set { lblStart.Text = value; } }
        public string ReportEndCoordinate { get { return this.lblEnd.Text; } set { lblEnd.Text = value; } }

        private void findMarker_LocationChanged(object sender, EventArgs e)
        {
        }

        private void reportGlobeIcon_DoubleClick(object sender, EventArgs e)
        {
            // Routes the globe icon to the same ReportSelected path as a double-click on the
            // report icon.
            reportIcon_Click(sender, null);
        }

        private void reportTxt_MouseClick(object sender, MouseEventArgs e)
        {
            // Sets the text box's tip again to the text it already holds on the current _toolTip.
            _toolTip.SetToolTip(this.reportTxt, this.ReportText_ToolTip);
        }

        private void reportTxt_MouseMove(object sender, MouseEventArgs e)
        {
            _toolTip.SetToolTip(this.reportTxt, this.ReportText_ToolTip);
        }

        private void UserControl_BackColorChanged(object sender, EventArgs e)
        {
            // pnlGroup and reportTxt have their own background colors, so they are set again here
            // to follow the row's color.
            this.pnlGroup.BackColor = this.BackColor;
            this.reportTxt.BackColor = this.BackColor;
        }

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
            this.reportIcon = new PictureBox();
            this.lblDateTime = new Label();
            this.findMarker = new PictureBox();
            this.lblReportText = new Label();
            this.reportTxt = new RichTextBox();
            this.copyToolTip = new Button();
            this.lblStart = new Label();
            this.lblEnd = new Label();
            this.reportGlobeIcon = new PictureBox();
            this.pnlGroup = new Panel();
            ((ISupportInitialize)(this.reportIcon)).BeginInit();
            ((ISupportInitialize)(this.findMarker)).BeginInit();
            ((ISupportInitialize)(this.reportGlobeIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // reportIcon
            // 
            this.reportIcon.Location = new Point(7, 10);
            this.reportIcon.Name = "reportIcon";
            this.reportIcon.Size = new Size(51, 45);
            this.reportIcon.TabIndex = 0;
            this.reportIcon.TabStop = false;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDateTime.ForeColor = Color.Black;
            this.lblDateTime.Location = new Point(67, 17);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(0, 14);
            this.lblDateTime.TabIndex = 1;
            // 
            // findMarker
            // 
            this.findMarker.Location = new Point(100, 10);
            this.findMarker.Name = "findMarker";
            this.findMarker.Size = new Size(74, 24);
            this.findMarker.TabIndex = 3;
            this.findMarker.TabStop = false;
            this.findMarker.Visible = false;
            this.findMarker.LocationChanged += new EventHandler(this.findMarker_LocationChanged);
            // 
            // lblReportText
            // 
            this.lblReportText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblReportText.AutoEllipsis = true;
            this.lblReportText.ForeColor = Color.Black;
            this.lblReportText.Location = new Point(78, 38);
            this.lblReportText.Name = "lblReportText";
            this.lblReportText.Size = new Size(448, 18);
            this.lblReportText.TabIndex = 2;
            this.lblReportText.Text = "label1";
            this.lblReportText.UseCompatibleTextRendering = true;
            this.lblReportText.Visible = false;
            // 
            // reportTxt
            // 
            this.reportTxt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.reportTxt.BackColor = Color.WhiteSmoke;
            this.reportTxt.BorderStyle = BorderStyle.None;
            this.reportTxt.DetectUrls = false;
            this.reportTxt.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.reportTxt.Location = new Point(67, 37);
            this.reportTxt.Multiline = false;
            this.reportTxt.Name = "reportTxt";
            this.reportTxt.ReadOnly = true;
            this.reportTxt.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.reportTxt.Size = new Size(459, 18);
            this.reportTxt.TabIndex = 4;
            this.reportTxt.Text = "";
            this.reportTxt.MouseClick += new MouseEventHandler(this.reportTxt_MouseClick);
            this.reportTxt.MouseMove += new MouseEventHandler(this.reportTxt_MouseMove);
            // 
            // copyToolTip
            // 
            this.copyToolTip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.copyToolTip.Image = Properties.Resources.copy;
            this.copyToolTip.Location = new Point(532, 35);
            this.copyToolTip.Name = "copyToolTip";
            this.copyToolTip.Size = new Size(23, 23);
            this.copyToolTip.TabIndex = 5;
            this.copyToolTip.UseVisualStyleBackColor = true;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStart.ForeColor = Color.Black;
            this.lblStart.Location = new Point(275, 17);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(0, 14);
            this.lblStart.TabIndex = 7;
            this.lblStart.Visible = false;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnd.ForeColor = Color.Black;
            this.lblEnd.Location = new Point(290, 17);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new Size(0, 14);
            this.lblEnd.TabIndex = 8;
            this.lblEnd.Visible = false;
            // 
            // reportGlobeIcon
            // 
            this.reportGlobeIcon.Cursor = Cursors.Hand;
            this.reportGlobeIcon.Image = Properties.Resources.globe40X40;
            this.reportGlobeIcon.Location = new Point(164, 9);
            this.reportGlobeIcon.Name = "reportGlobeIcon";
            this.reportGlobeIcon.Size = new Size(23, 25);
            this.reportGlobeIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.reportGlobeIcon.TabIndex = 6;
            this.reportGlobeIcon.TabStop = false;
            this.reportGlobeIcon.DoubleClick += new EventHandler(this.reportGlobeIcon_DoubleClick);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Location = new Point(-459, -5);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new Size(12, 60);
            this.pnlGroup.TabIndex = 9;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.reportTxt);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.reportGlobeIcon);
            this.Controls.Add(this.reportIcon);
            this.Controls.Add(this.findMarker);
            this.Controls.Add(this.copyToolTip);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblReportText);
            this.Controls.Add(this.lblDateTime);
            this.Margin = new Padding(0);
            this.Name = "Report";
            this.Size = new Size(558, 64);
            this.BackColorChanged += new EventHandler(this.UserControl_BackColorChanged);
            ((ISupportInitialize)(this.reportIcon)).EndInit();
            ((ISupportInitialize)(this.findMarker)).EndInit();
            ((ISupportInitialize)(this.reportGlobeIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
