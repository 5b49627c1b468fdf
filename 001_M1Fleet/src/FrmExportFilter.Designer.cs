namespace M1Fleet
{
    partial class FrmExportFilter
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
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.ckbFilterDate = new System.Windows.Forms.CheckBox();
            this.ckbShowAll = new System.Windows.Forms.CheckBox();
            this.rdbShowAlerts = new System.Windows.Forms.RadioButton();
            this.rdbShowAll = new System.Windows.Forms.RadioButton();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlExporting = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlFilter.SuspendLayout();
            this.pnlExporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtEndDate
            // 
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(333, 49);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 20);
            this.dtEndDate.TabIndex = 41;
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTo.Location = new System.Drawing.Point(309, 52);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(18, 14);
            this.lblTo.TabIndex = 40;
            this.lblTo.Tag = "to";
            this.lblTo.Text = "to";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(208, 49);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 20);
            this.dtStartDate.TabIndex = 39;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // ckbFilterDate
            // 
            this.ckbFilterDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbFilterDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbFilterDate.Location = new System.Drawing.Point(22, 52);
            this.ckbFilterDate.Name = "ckbFilterDate";
            this.ckbFilterDate.Size = new System.Drawing.Size(186, 18);
            this.ckbFilterDate.TabIndex = 38;
            this.ckbFilterDate.Tag = "Show Reports Between Date";
            this.ckbFilterDate.Text = "Show Reports Between Date";
            this.ckbFilterDate.UseVisualStyleBackColor = true;
            this.ckbFilterDate.CheckedChanged += new System.EventHandler(this.ckbFilterDate_CheckedChanged);
            // 
            // ckbShowAll
            // 
            this.ckbShowAll.Checked = true;
            this.ckbShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbShowAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbShowAll.Location = new System.Drawing.Point(21, 20);
            this.ckbShowAll.Name = "ckbShowAll";
            this.ckbShowAll.Size = new System.Drawing.Size(139, 18);
            this.ckbShowAll.TabIndex = 36;
            this.ckbShowAll.Tag = "Exclude Info Reports";
            this.ckbShowAll.Text = "Exclude Info Reports";
            this.ckbShowAll.UseVisualStyleBackColor = true;
            // 
            // rdbShowAlerts
            // 
            this.rdbShowAlerts.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbShowAlerts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbShowAlerts.Location = new System.Drawing.Point(251, 19);
            this.rdbShowAlerts.Name = "rdbShowAlerts";
            this.rdbShowAlerts.Size = new System.Drawing.Size(120, 18);
            this.rdbShowAlerts.TabIndex = 1;
            this.rdbShowAlerts.Tag = "Show Alerts Only";
            this.rdbShowAlerts.Text = "Show Alerts Only";
            this.rdbShowAlerts.UseVisualStyleBackColor = true;
            // 
            // rdbShowAll
            // 
            this.rdbShowAll.Checked = true;
            this.rdbShowAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbShowAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbShowAll.Location = new System.Drawing.Point(166, 19);
            this.rdbShowAll.Name = "rdbShowAll";
            this.rdbShowAll.Size = new System.Drawing.Size(73, 18);
            this.rdbShowAll.TabIndex = 0;
            this.rdbShowAll.TabStop = true;
            this.rdbShowAll.Tag = "Show All";
            this.rdbShowAll.Text = "Show All";
            this.rdbShowAll.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.Location = new System.Drawing.Point(302, 100);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(66, 23);
            this.btnExport.TabIndex = 42;
            this.btnExport.Tag = "Export";
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(369, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(66, 23);
            this.btnClose.TabIndex = 43;
            this.btnClose.Tag = "Cancel";
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 2);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.rdbShowAll);
            this.pnlFilter.Controls.Add(this.rdbShowAlerts);
            this.pnlFilter.Controls.Add(this.ckbShowAll);
            this.pnlFilter.Controls.Add(this.ckbFilterDate);
            this.pnlFilter.Controls.Add(this.dtEndDate);
            this.pnlFilter.Controls.Add(this.dtStartDate);
            this.pnlFilter.Controls.Add(this.lblTo);
            this.pnlFilter.Location = new System.Drawing.Point(-3, -1);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(446, 87);
            this.pnlFilter.TabIndex = 45;
            // 
            // pnlExporting
            // 
            this.pnlExporting.Controls.Add(this.progressBar1);
            this.pnlExporting.Controls.Add(this.pbProgress);
            this.pnlExporting.Controls.Add(this.lblStatus);
            this.pnlExporting.Location = new System.Drawing.Point(0, -1);
            this.pnlExporting.Name = "pnlExporting";
            this.pnlExporting.Size = new System.Drawing.Size(440, 90);
            this.pnlExporting.TabIndex = 47;
            this.pnlExporting.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(39, 55);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(363, 23);
            this.progressBar1.TabIndex = 5;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(39, 26);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(363, 23);
            this.pbProgress.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(432, 23);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Tag = "Export";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FrmExportFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 131);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.pnlExporting);
            this.Controls.Add(this.pnlFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmExportFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Export";
            this.Text = "Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportFilter_FormClosing);
            this.pnlFilter.ResumeLayout(false);
            this.pnlExporting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.CheckBox ckbFilterDate;
        private System.Windows.Forms.CheckBox ckbShowAll;
        private System.Windows.Forms.RadioButton rdbShowAlerts;
        private System.Windows.Forms.RadioButton rdbShowAll;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlExporting;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
