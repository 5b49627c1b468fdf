namespace M1Fleet
{
    partial class MapTool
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
            this.q_lblMapTool = new System.Windows.Forms.Label();
            this.q_cboMapTool = new System.Windows.Forms.ComboBox();
            this.q_lblExecFilename = new System.Windows.Forms.Label();
            this.q_tbExecFilename = new System.Windows.Forms.TextBox();
            this.q_btnBrowse = new System.Windows.Forms.Button();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblMapTool
            // 
            this.q_lblMapTool.AutoSize = true;
            this.q_lblMapTool.Location = new System.Drawing.Point(17, 18);
            this.q_lblMapTool.Name = "q_lblMapTool";
            this.q_lblMapTool.Size = new System.Drawing.Size(52, 13);
            this.q_lblMapTool.TabIndex = 0;
            this.q_lblMapTool.Tag = "Map Tool";
            this.q_lblMapTool.Text = "Map Tool";
            // 
            // q_cboMapTool
            // 
            this.q_cboMapTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboMapTool.Location = new System.Drawing.Point(130, 15);
            this.q_cboMapTool.Name = "q_cboMapTool";
            this.q_cboMapTool.Size = new System.Drawing.Size(160, 21);
            this.q_cboMapTool.TabIndex = 1;
            // 
            // q_lblExecFilename
            // 
            this.q_lblExecFilename.AutoSize = true;
            this.q_lblExecFilename.Location = new System.Drawing.Point(17, 48);
            this.q_lblExecFilename.Name = "q_lblExecFilename";
            this.q_lblExecFilename.Size = new System.Drawing.Size(105, 13);
            this.q_lblExecFilename.TabIndex = 2;
            this.q_lblExecFilename.Tag = "Google Earth program";
            this.q_lblExecFilename.Text = "Google Earth program";
            // 
            // q_tbExecFilename
            // 
            this.q_tbExecFilename.Location = new System.Drawing.Point(130, 45);
            this.q_tbExecFilename.Name = "q_tbExecFilename";
            this.q_tbExecFilename.Size = new System.Drawing.Size(160, 20);
            this.q_tbExecFilename.TabIndex = 3;
            // 
            // q_btnBrowse
            // 
            this.q_btnBrowse.Location = new System.Drawing.Point(296, 43);
            this.q_btnBrowse.Name = "q_btnBrowse";
            this.q_btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.q_btnBrowse.TabIndex = 4;
            this.q_btnBrowse.Tag = "Browse";
            this.q_btnBrowse.Text = "Browse";
            this.q_btnBrowse.UseVisualStyleBackColor = true;
            this.q_btnBrowse.Click += new System.EventHandler(this.h_btnBrowse_Click);
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(215, 82);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 5;
            this.q_btnSave.Tag = "Save";
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(296, 82);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 6;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // MapTool
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 120);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_btnBrowse);
            this.Controls.Add(this.q_tbExecFilename);
            this.Controls.Add(this.q_lblExecFilename);
            this.Controls.Add(this.q_cboMapTool);
            this.Controls.Add(this.q_lblMapTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Map Tool";
            this.Load += new System.EventHandler(this.h_MapTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblMapTool;
        private System.Windows.Forms.ComboBox q_cboMapTool;
        private System.Windows.Forms.Label q_lblExecFilename;
        private System.Windows.Forms.TextBox q_tbExecFilename;
        private System.Windows.Forms.Button q_btnBrowse;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
