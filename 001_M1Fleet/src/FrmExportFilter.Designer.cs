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
            this.q_dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.q_lblTo = new System.Windows.Forms.Label();
            this.q_dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.q_ckbFilterDate = new System.Windows.Forms.CheckBox();
            this.q_ckbShowAll = new System.Windows.Forms.CheckBox();
            this.q_rdbShowAlerts = new System.Windows.Forms.RadioButton();
            this.q_rdbShowAll = new System.Windows.Forms.RadioButton();
            this.q_btnExport = new System.Windows.Forms.Button();
            this.q_btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.q_pnlFilter = new System.Windows.Forms.Panel();
            this.q_pnlExporting = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.q_pbProgress = new System.Windows.Forms.ProgressBar();
            this.q_lblStatus = new System.Windows.Forms.Label();
            this.q_pnlFilter.SuspendLayout();
            this.q_pnlExporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // q_dtEndDate
            // 
            this.q_dtEndDate.Enabled = false;
            this.q_dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.q_dtEndDate.Location = new System.Drawing.Point(333, 49);
            this.q_dtEndDate.Name = "q_dtEndDate";
            this.q_dtEndDate.Size = new System.Drawing.Size(95, 20);
            this.q_dtEndDate.TabIndex = 41;
            this.q_dtEndDate.ValueChanged += new System.EventHandler(this.h_dtEndDate_ValueChanged);
            // 
            // q_lblTo
            // 
            this.q_lblTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTo.Location = new System.Drawing.Point(309, 52);
            this.q_lblTo.Name = "q_lblTo";
            this.q_lblTo.Size = new System.Drawing.Size(18, 14);
            this.q_lblTo.TabIndex = 40;
            this.q_lblTo.Tag = "to";
            this.q_lblTo.Text = "to";
            // 
            // q_dtStartDate
            // 
            this.q_dtStartDate.Enabled = false;
            this.q_dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.q_dtStartDate.Location = new System.Drawing.Point(208, 49);
            this.q_dtStartDate.Name = "q_dtStartDate";
            this.q_dtStartDate.Size = new System.Drawing.Size(95, 20);
            this.q_dtStartDate.TabIndex = 39;
            this.q_dtStartDate.ValueChanged += new System.EventHandler(this.h_dtStartDate_ValueChanged);
            // 
            // q_ckbFilterDate
            // 
            this.q_ckbFilterDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_ckbFilterDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_ckbFilterDate.Location = new System.Drawing.Point(22, 52);
            this.q_ckbFilterDate.Name = "q_ckbFilterDate";
            this.q_ckbFilterDate.Size = new System.Drawing.Size(186, 18);
            this.q_ckbFilterDate.TabIndex = 38;
            this.q_ckbFilterDate.Tag = "Show Reports Between Date";
            this.q_ckbFilterDate.Text = "Show Reports Between Date";
            this.q_ckbFilterDate.UseVisualStyleBackColor = true;
            this.q_ckbFilterDate.CheckedChanged += new System.EventHandler(this.h_ckbFilterDate_CheckedChanged);
            // 
            // q_ckbShowAll
            // 
            this.q_ckbShowAll.Checked = true;
            this.q_ckbShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.q_ckbShowAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_ckbShowAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_ckbShowAll.Location = new System.Drawing.Point(21, 20);
            this.q_ckbShowAll.Name = "q_ckbShowAll";
            this.q_ckbShowAll.Size = new System.Drawing.Size(139, 18);
            this.q_ckbShowAll.TabIndex = 36;
            this.q_ckbShowAll.Tag = "Exclude Info Reports";
            this.q_ckbShowAll.Text = "Exclude Info Reports";
            this.q_ckbShowAll.UseVisualStyleBackColor = true;
            // 
            // q_rdbShowAlerts
            // 
            this.q_rdbShowAlerts.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_rdbShowAlerts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_rdbShowAlerts.Location = new System.Drawing.Point(251, 19);
            this.q_rdbShowAlerts.Name = "q_rdbShowAlerts";
            this.q_rdbShowAlerts.Size = new System.Drawing.Size(120, 18);
            this.q_rdbShowAlerts.TabIndex = 1;
            this.q_rdbShowAlerts.Tag = "Show Alerts Only";
            this.q_rdbShowAlerts.Text = "Show Alerts Only";
            this.q_rdbShowAlerts.UseVisualStyleBackColor = true;
            // 
            // q_rdbShowAll
            // 
            this.q_rdbShowAll.Checked = true;
            this.q_rdbShowAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_rdbShowAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_rdbShowAll.Location = new System.Drawing.Point(166, 19);
            this.q_rdbShowAll.Name = "q_rdbShowAll";
            this.q_rdbShowAll.Size = new System.Drawing.Size(73, 18);
            this.q_rdbShowAll.TabIndex = 0;
            this.q_rdbShowAll.TabStop = true;
            this.q_rdbShowAll.Tag = "Show All";
            this.q_rdbShowAll.Text = "Show All";
            this.q_rdbShowAll.UseVisualStyleBackColor = true;
            // 
            // q_btnExport
            // 
            this.q_btnExport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_btnExport.Location = new System.Drawing.Point(302, 100);
            this.q_btnExport.Name = "q_btnExport";
            this.q_btnExport.Size = new System.Drawing.Size(66, 23);
            this.q_btnExport.TabIndex = 42;
            this.q_btnExport.Tag = "Export";
            this.q_btnExport.Text = "Export";
            this.q_btnExport.UseVisualStyleBackColor = true;
            this.q_btnExport.Click += new System.EventHandler(this.h_btnExport_Click);
            // 
            // q_btnClose
            // 
            this.q_btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_btnClose.Location = new System.Drawing.Point(369, 100);
            this.q_btnClose.Name = "q_btnClose";
            this.q_btnClose.Size = new System.Drawing.Size(66, 23);
            this.q_btnClose.TabIndex = 43;
            this.q_btnClose.Tag = "Cancel";
            this.q_btnClose.Text = "Cancel";
            this.q_btnClose.UseVisualStyleBackColor = true;
            this.q_btnClose.Click += new System.EventHandler(this.h_btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 2);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // q_pnlFilter
            // 
            this.q_pnlFilter.Controls.Add(this.q_rdbShowAll);
            this.q_pnlFilter.Controls.Add(this.q_rdbShowAlerts);
            this.q_pnlFilter.Controls.Add(this.q_ckbShowAll);
            this.q_pnlFilter.Controls.Add(this.q_ckbFilterDate);
            this.q_pnlFilter.Controls.Add(this.q_dtEndDate);
            this.q_pnlFilter.Controls.Add(this.q_dtStartDate);
            this.q_pnlFilter.Controls.Add(this.q_lblTo);
            this.q_pnlFilter.Location = new System.Drawing.Point(-3, -1);
            this.q_pnlFilter.Name = "q_pnlFilter";
            this.q_pnlFilter.Size = new System.Drawing.Size(446, 87);
            this.q_pnlFilter.TabIndex = 45;
            // 
            // q_pnlExporting
            // 
            this.q_pnlExporting.Controls.Add(this.progressBar1);
            this.q_pnlExporting.Controls.Add(this.q_pbProgress);
            this.q_pnlExporting.Controls.Add(this.q_lblStatus);
            this.q_pnlExporting.Location = new System.Drawing.Point(0, -1);
            this.q_pnlExporting.Name = "q_pnlExporting";
            this.q_pnlExporting.Size = new System.Drawing.Size(440, 90);
            this.q_pnlExporting.TabIndex = 47;
            this.q_pnlExporting.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(39, 55);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(363, 23);
            this.progressBar1.TabIndex = 5;
            // 
            // q_pbProgress
            // 
            this.q_pbProgress.Location = new System.Drawing.Point(39, 26);
            this.q_pbProgress.Name = "q_pbProgress";
            this.q_pbProgress.Size = new System.Drawing.Size(363, 23);
            this.q_pbProgress.TabIndex = 4;
            // 
            // q_lblStatus
            // 
            this.q_lblStatus.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblStatus.Location = new System.Drawing.Point(4, 0);
            this.q_lblStatus.Name = "q_lblStatus";
            this.q_lblStatus.Size = new System.Drawing.Size(432, 23);
            this.q_lblStatus.TabIndex = 3;
            this.q_lblStatus.Tag = "Export";
            this.q_lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FrmExportFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 131);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.q_btnClose);
            this.Controls.Add(this.q_btnExport);
            this.Controls.Add(this.q_pnlExporting);
            this.Controls.Add(this.q_pnlFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmExportFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Export";
            this.Text = "Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.h_FormClosing);
            this.q_pnlFilter.ResumeLayout(false);
            this.q_pnlExporting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker q_dtEndDate;
        private System.Windows.Forms.Label q_lblTo;
        private System.Windows.Forms.DateTimePicker q_dtStartDate;
        private System.Windows.Forms.CheckBox q_ckbFilterDate;
        private System.Windows.Forms.CheckBox q_ckbShowAll;
        private System.Windows.Forms.RadioButton q_rdbShowAlerts;
        private System.Windows.Forms.RadioButton q_rdbShowAll;
        private System.Windows.Forms.Button q_btnExport;
        private System.Windows.Forms.Button q_btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel q_pnlFilter;
        private System.Windows.Forms.Panel q_pnlExporting;
        private System.Windows.Forms.Label q_lblStatus;
        private System.Windows.Forms.ProgressBar q_pbProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
