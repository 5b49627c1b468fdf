namespace M1Fleet
{
    partial class FrmTripSummary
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
            this.q_dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.q_lblTo = new System.Windows.Forms.Label();
            this.q_dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.q_btnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.q_lblNumberTrips = new System.Windows.Forms.Label();
            this.q_lblTripCount = new System.Windows.Forms.Label();
            this.q_lblTotalDist = new System.Windows.Forms.Label();
            this.q_lblAverageDistance = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.q_btnOk = new System.Windows.Forms.Button();
            this.q_lblAvgDistance = new System.Windows.Forms.Label();
            this.q_lblTotalDistance = new System.Windows.Forms.Label();
            this.q_lblTotalIdleTime = new System.Windows.Forms.Label();
            this.q_lblTotalIdle = new System.Windows.Forms.Label();
            this.q_lblTotalTripTime = new System.Windows.Forms.Label();
            this.q_lblTotalTrip = new System.Windows.Forms.Label();
            this.q_pnlSummaryPanel = new System.Windows.Forms.Panel();
            this.q_pnlSummaryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // q_dtEndDate
            // 
            this.q_dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.q_dtEndDate.Location = new System.Drawing.Point(121, 26);
            this.q_dtEndDate.Name = "q_dtEndDate";
            this.q_dtEndDate.Size = new System.Drawing.Size(95, 22);
            this.q_dtEndDate.TabIndex = 38;
            // 
            // q_lblTo
            // 
            this.q_lblTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTo.Location = new System.Drawing.Point(118, 9);
            this.q_lblTo.Name = "q_lblTo";
            this.q_lblTo.Size = new System.Drawing.Size(30, 14);
            this.q_lblTo.TabIndex = 37;
            this.q_lblTo.Tag = "To";
            this.q_lblTo.Text = "To";
            // 
            // q_dtStartDate
            // 
            this.q_dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.q_dtStartDate.Location = new System.Drawing.Point(15, 26);
            this.q_dtStartDate.Name = "q_dtStartDate";
            this.q_dtStartDate.Size = new System.Drawing.Size(95, 22);
            this.q_dtStartDate.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 14);
            this.label1.TabIndex = 39;
            this.label1.Tag = "From";
            this.label1.Text = "From";
            // 
            // q_btnSearch
            // 
            this.q_btnSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_btnSearch.Location = new System.Drawing.Point(221, 26);
            this.q_btnSearch.Name = "q_btnSearch";
            this.q_btnSearch.Size = new System.Drawing.Size(66, 23);
            this.q_btnSearch.TabIndex = 40;
            this.q_btnSearch.Tag = "Search";
            this.q_btnSearch.Text = "Search";
            this.q_btnSearch.UseVisualStyleBackColor = true;
            this.q_btnSearch.Click += new System.EventHandler(this.q_btnSearch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(5, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 2);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // q_lblNumberTrips
            // 
            this.q_lblNumberTrips.AutoSize = true;
            this.q_lblNumberTrips.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblNumberTrips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblNumberTrips.Location = new System.Drawing.Point(3, 9);
            this.q_lblNumberTrips.Name = "q_lblNumberTrips";
            this.q_lblNumberTrips.Size = new System.Drawing.Size(103, 14);
            this.q_lblNumberTrips.TabIndex = 42;
            this.q_lblNumberTrips.Tag = "Number of Trips";
            this.q_lblNumberTrips.Text = "Number of Trips :";
            // 
            // q_lblTripCount
            // 
            this.q_lblTripCount.AutoSize = true;
            this.q_lblTripCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTripCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTripCount.Location = new System.Drawing.Point(189, 7);
            this.q_lblTripCount.Name = "q_lblTripCount";
            this.q_lblTripCount.Size = new System.Drawing.Size(15, 16);
            this.q_lblTripCount.TabIndex = 43;
            this.q_lblTripCount.Tag = "to";
            this.q_lblTripCount.Text = "0";
            // 
            // q_lblTotalDist
            // 
            this.q_lblTotalDist.AutoSize = true;
            this.q_lblTotalDist.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalDist.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalDist.Location = new System.Drawing.Point(3, 67);
            this.q_lblTotalDist.Name = "q_lblTotalDist";
            this.q_lblTotalDist.Size = new System.Drawing.Size(90, 14);
            this.q_lblTotalDist.TabIndex = 44;
            this.q_lblTotalDist.Tag = "Total Distance";
            this.q_lblTotalDist.Text = "Total Distance :";
            // 
            // q_lblAverageDistance
            // 
            this.q_lblAverageDistance.AutoSize = true;
            this.q_lblAverageDistance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblAverageDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblAverageDistance.Location = new System.Drawing.Point(3, 38);
            this.q_lblAverageDistance.Name = "q_lblAverageDistance";
            this.q_lblAverageDistance.Size = new System.Drawing.Size(106, 14);
            this.q_lblAverageDistance.TabIndex = 45;
            this.q_lblAverageDistance.Tag = "Average Distance";
            this.q_lblAverageDistance.Text = "Average Distance:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(5, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 2);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            // 
            // q_btnOk
            // 
            this.q_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.q_btnOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_btnOk.Location = new System.Drawing.Point(319, 66);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(66, 23);
            this.q_btnOk.TabIndex = 47;
            this.q_btnOk.Tag = "Cancel";
            this.q_btnOk.Text = "Cancel";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new System.EventHandler(this.button1_Click);
            // 
            // q_lblAvgDistance
            // 
            this.q_lblAvgDistance.AutoSize = true;
            this.q_lblAvgDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblAvgDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblAvgDistance.Location = new System.Drawing.Point(189, 36);
            this.q_lblAvgDistance.Name = "q_lblAvgDistance";
            this.q_lblAvgDistance.Size = new System.Drawing.Size(15, 16);
            this.q_lblAvgDistance.TabIndex = 48;
            this.q_lblAvgDistance.Tag = "to";
            this.q_lblAvgDistance.Text = "0";
            // 
            // q_lblTotalDistance
            // 
            this.q_lblTotalDistance.AutoSize = true;
            this.q_lblTotalDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalDistance.Location = new System.Drawing.Point(189, 65);
            this.q_lblTotalDistance.Name = "q_lblTotalDistance";
            this.q_lblTotalDistance.Size = new System.Drawing.Size(15, 16);
            this.q_lblTotalDistance.TabIndex = 49;
            this.q_lblTotalDistance.Tag = "to";
            this.q_lblTotalDistance.Text = "0";
            // 
            // q_lblTotalIdleTime
            // 
            this.q_lblTotalIdleTime.AutoSize = true;
            this.q_lblTotalIdleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalIdleTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalIdleTime.Location = new System.Drawing.Point(189, 120);
            this.q_lblTotalIdleTime.Name = "q_lblTotalIdleTime";
            this.q_lblTotalIdleTime.Size = new System.Drawing.Size(40, 16);
            this.q_lblTotalIdleTime.TabIndex = 51;
            this.q_lblTotalIdleTime.Tag = "";
            this.q_lblTotalIdleTime.Text = "00:00";
            // 
            // q_lblTotalIdle
            // 
            this.q_lblTotalIdle.AutoSize = true;
            this.q_lblTotalIdle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalIdle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalIdle.Location = new System.Drawing.Point(3, 122);
            this.q_lblTotalIdle.Name = "q_lblTotalIdle";
            this.q_lblTotalIdle.Size = new System.Drawing.Size(91, 14);
            this.q_lblTotalIdle.TabIndex = 50;
            this.q_lblTotalIdle.Tag = "Total Idle time";
            this.q_lblTotalIdle.Text = "Total Idle Time:";
            // 
            // q_lblTotalTripTime
            // 
            this.q_lblTotalTripTime.AutoSize = true;
            this.q_lblTotalTripTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalTripTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalTripTime.Location = new System.Drawing.Point(189, 92);
            this.q_lblTotalTripTime.Name = "q_lblTotalTripTime";
            this.q_lblTotalTripTime.Size = new System.Drawing.Size(40, 16);
            this.q_lblTotalTripTime.TabIndex = 53;
            this.q_lblTotalTripTime.Tag = "";
            this.q_lblTotalTripTime.Text = "00:00";
            // 
            // q_lblTotalTrip
            // 
            this.q_lblTotalTrip.AutoSize = true;
            this.q_lblTotalTrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.q_lblTotalTrip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.q_lblTotalTrip.Location = new System.Drawing.Point(3, 94);
            this.q_lblTotalTrip.Name = "q_lblTotalTrip";
            this.q_lblTotalTrip.Size = new System.Drawing.Size(93, 14);
            this.q_lblTotalTrip.TabIndex = 52;
            this.q_lblTotalTrip.Tag = "Total Trip Time";
            this.q_lblTotalTrip.Text = "Total Trip Time:";
            // 
            // q_pnlSummaryPanel
            // 
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblNumberTrips);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalTripTime);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTripCount);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalTrip);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalDist);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalIdleTime);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblAverageDistance);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalIdle);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblAvgDistance);
            this.q_pnlSummaryPanel.Controls.Add(this.q_lblTotalDistance);
            this.q_pnlSummaryPanel.Location = new System.Drawing.Point(15, 64);
            this.q_pnlSummaryPanel.Name = "q_pnlSummaryPanel";
            this.q_pnlSummaryPanel.Size = new System.Drawing.Size(376, 146);
            this.q_pnlSummaryPanel.TabIndex = 54;
            this.q_pnlSummaryPanel.Tag = "";
            this.q_pnlSummaryPanel.Visible = false;
            // 
            // FrmTripSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 98);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.q_btnSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.q_dtEndDate);
            this.Controls.Add(this.q_lblTo);
            this.Controls.Add(this.q_dtStartDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.q_pnlSummaryPanel);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTripSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Trip Summary";
            this.Text = "Trip Summary";
            this.q_pnlSummaryPanel.ResumeLayout(false);
            this.q_pnlSummaryPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker q_dtEndDate;
        private System.Windows.Forms.Label q_lblTo;
        private System.Windows.Forms.DateTimePicker q_dtStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button q_btnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label q_lblNumberTrips;
        private System.Windows.Forms.Label q_lblTripCount;
        private System.Windows.Forms.Label q_lblTotalDist;
        private System.Windows.Forms.Label q_lblAverageDistance;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button q_btnOk;
        private System.Windows.Forms.Label q_lblAvgDistance;
        private System.Windows.Forms.Label q_lblTotalDistance;
        private System.Windows.Forms.Label q_lblTotalIdleTime;
        private System.Windows.Forms.Label q_lblTotalIdle;
        private System.Windows.Forms.Label q_lblTotalTripTime;
        private System.Windows.Forms.Label q_lblTotalTrip;
        private System.Windows.Forms.Panel q_pnlSummaryPanel;
    }
}
