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
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNumberTrips = new System.Windows.Forms.Label();
            this.lblTripCount = new System.Windows.Forms.Label();
            this.lblTotalDist = new System.Windows.Forms.Label();
            this.lblAverageDistance = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblAvgDistance = new System.Windows.Forms.Label();
            this.lblTotalDistance = new System.Windows.Forms.Label();
            this.lblTotalIdleTime = new System.Windows.Forms.Label();
            this.lblTotalIdle = new System.Windows.Forms.Label();
            this.lblTotalTripTime = new System.Windows.Forms.Label();
            this.lblTotalTrip = new System.Windows.Forms.Label();
            this.pnlSummaryPanel = new System.Windows.Forms.Panel();
            this.pnlSummaryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtEndDate
            // 
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(121, 26);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 22);
            this.dtEndDate.TabIndex = 38;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTo.Location = new System.Drawing.Point(118, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 14);
            this.lblTo.TabIndex = 37;
            this.lblTo.Tag = "To";
            this.lblTo.Text = "To";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(15, 26);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 22);
            this.dtStartDate.TabIndex = 36;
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
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.Location = new System.Drawing.Point(221, 26);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(66, 23);
            this.btnSearch.TabIndex = 40;
            this.btnSearch.Tag = "Search";
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            // lblNumberTrips
            // 
            this.lblNumberTrips.AutoSize = true;
            this.lblNumberTrips.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberTrips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNumberTrips.Location = new System.Drawing.Point(3, 9);
            this.lblNumberTrips.Name = "lblNumberTrips";
            this.lblNumberTrips.Size = new System.Drawing.Size(103, 14);
            this.lblNumberTrips.TabIndex = 42;
            this.lblNumberTrips.Tag = "Number of Trips";
            this.lblNumberTrips.Text = "Number of Trips :";
            // 
            // lblTripCount
            // 
            this.lblTripCount.AutoSize = true;
            this.lblTripCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTripCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTripCount.Location = new System.Drawing.Point(189, 7);
            this.lblTripCount.Name = "lblTripCount";
            this.lblTripCount.Size = new System.Drawing.Size(15, 16);
            this.lblTripCount.TabIndex = 43;
            this.lblTripCount.Tag = "to";
            this.lblTripCount.Text = "0";
            // 
            // lblTotalDist
            // 
            this.lblTotalDist.AutoSize = true;
            this.lblTotalDist.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDist.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalDist.Location = new System.Drawing.Point(3, 67);
            this.lblTotalDist.Name = "lblTotalDist";
            this.lblTotalDist.Size = new System.Drawing.Size(90, 14);
            this.lblTotalDist.TabIndex = 44;
            this.lblTotalDist.Tag = "Total Distance";
            this.lblTotalDist.Text = "Total Distance :";
            // 
            // lblAverageDistance
            // 
            this.lblAverageDistance.AutoSize = true;
            this.lblAverageDistance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAverageDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAverageDistance.Location = new System.Drawing.Point(3, 38);
            this.lblAverageDistance.Name = "lblAverageDistance";
            this.lblAverageDistance.Size = new System.Drawing.Size(106, 14);
            this.lblAverageDistance.TabIndex = 45;
            this.lblAverageDistance.Tag = "Average Distance";
            this.lblAverageDistance.Text = "Average Distance:";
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
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Location = new System.Drawing.Point(319, 66);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 23);
            this.btnOk.TabIndex = 47;
            this.btnOk.Tag = "Cancel";
            this.btnOk.Text = "Cancel";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblAvgDistance
            // 
            this.lblAvgDistance.AutoSize = true;
            this.lblAvgDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvgDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAvgDistance.Location = new System.Drawing.Point(189, 36);
            this.lblAvgDistance.Name = "lblAvgDistance";
            this.lblAvgDistance.Size = new System.Drawing.Size(15, 16);
            this.lblAvgDistance.TabIndex = 48;
            this.lblAvgDistance.Tag = "to";
            this.lblAvgDistance.Text = "0";
            // 
            // lblTotalDistance
            // 
            this.lblTotalDistance.AutoSize = true;
            this.lblTotalDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalDistance.Location = new System.Drawing.Point(189, 65);
            this.lblTotalDistance.Name = "lblTotalDistance";
            this.lblTotalDistance.Size = new System.Drawing.Size(15, 16);
            this.lblTotalDistance.TabIndex = 49;
            this.lblTotalDistance.Tag = "to";
            this.lblTotalDistance.Text = "0";
            // 
            // lblTotalIdleTime
            // 
            this.lblTotalIdleTime.AutoSize = true;
            this.lblTotalIdleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalIdleTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalIdleTime.Location = new System.Drawing.Point(189, 120);
            this.lblTotalIdleTime.Name = "lblTotalIdleTime";
            this.lblTotalIdleTime.Size = new System.Drawing.Size(40, 16);
            this.lblTotalIdleTime.TabIndex = 51;
            this.lblTotalIdleTime.Tag = "";
            this.lblTotalIdleTime.Text = "00:00";
            // 
            // lblTotalIdle
            // 
            this.lblTotalIdle.AutoSize = true;
            this.lblTotalIdle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalIdle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalIdle.Location = new System.Drawing.Point(3, 122);
            this.lblTotalIdle.Name = "lblTotalIdle";
            this.lblTotalIdle.Size = new System.Drawing.Size(91, 14);
            this.lblTotalIdle.TabIndex = 50;
            this.lblTotalIdle.Tag = "Total Idle time";
            this.lblTotalIdle.Text = "Total Idle Time:";
            // 
            // lblTotalTripTime
            // 
            this.lblTotalTripTime.AutoSize = true;
            this.lblTotalTripTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTripTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalTripTime.Location = new System.Drawing.Point(189, 92);
            this.lblTotalTripTime.Name = "lblTotalTripTime";
            this.lblTotalTripTime.Size = new System.Drawing.Size(40, 16);
            this.lblTotalTripTime.TabIndex = 53;
            this.lblTotalTripTime.Tag = "";
            this.lblTotalTripTime.Text = "00:00";
            // 
            // lblTotalTrip
            // 
            this.lblTotalTrip.AutoSize = true;
            this.lblTotalTrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTrip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalTrip.Location = new System.Drawing.Point(3, 94);
            this.lblTotalTrip.Name = "lblTotalTrip";
            this.lblTotalTrip.Size = new System.Drawing.Size(93, 14);
            this.lblTotalTrip.TabIndex = 52;
            this.lblTotalTrip.Tag = "Total Trip Time";
            this.lblTotalTrip.Text = "Total Trip Time:";
            // 
            // pnlSummaryPanel
            // 
            this.pnlSummaryPanel.Controls.Add(this.lblNumberTrips);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalTripTime);
            this.pnlSummaryPanel.Controls.Add(this.lblTripCount);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalTrip);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalDist);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalIdleTime);
            this.pnlSummaryPanel.Controls.Add(this.lblAverageDistance);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalIdle);
            this.pnlSummaryPanel.Controls.Add(this.lblAvgDistance);
            this.pnlSummaryPanel.Controls.Add(this.lblTotalDistance);
            this.pnlSummaryPanel.Location = new System.Drawing.Point(15, 64);
            this.pnlSummaryPanel.Name = "pnlSummaryPanel";
            this.pnlSummaryPanel.Size = new System.Drawing.Size(376, 146);
            this.pnlSummaryPanel.TabIndex = 54;
            this.pnlSummaryPanel.Tag = "";
            this.pnlSummaryPanel.Visible = false;
            // 
            // FrmTripSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 98);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlSummaryPanel);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTripSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "Trip Summary";
            this.Text = "Trip Summary";
            this.pnlSummaryPanel.ResumeLayout(false);
            this.pnlSummaryPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNumberTrips;
        private System.Windows.Forms.Label lblTripCount;
        private System.Windows.Forms.Label lblTotalDist;
        private System.Windows.Forms.Label lblAverageDistance;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblAvgDistance;
        private System.Windows.Forms.Label lblTotalDistance;
        private System.Windows.Forms.Label lblTotalIdleTime;
        private System.Windows.Forms.Label lblTotalIdle;
        private System.Windows.Forms.Label lblTotalTripTime;
        private System.Windows.Forms.Label lblTotalTrip;
        private System.Windows.Forms.Panel pnlSummaryPanel;
    }
}
