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
            this.lblMapTool = new System.Windows.Forms.Label();
            this.cboMapTool = new System.Windows.Forms.ComboBox();
            this.lblExecFilename = new System.Windows.Forms.Label();
            this.tbExecFilename = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMapTool
            // 
            this.lblMapTool.AutoSize = true;
            this.lblMapTool.Location = new System.Drawing.Point(17, 18);
            this.lblMapTool.Name = "lblMapTool";
            this.lblMapTool.Size = new System.Drawing.Size(52, 13);
            this.lblMapTool.TabIndex = 0;
            this.lblMapTool.Tag = "Map Tool";
            this.lblMapTool.Text = "Map Tool";
            // 
            // cboMapTool
            // 
            this.cboMapTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMapTool.Location = new System.Drawing.Point(130, 15);
            this.cboMapTool.Name = "cboMapTool";
            this.cboMapTool.Size = new System.Drawing.Size(160, 21);
            this.cboMapTool.TabIndex = 1;
            // 
            // lblExecFilename
            // 
            this.lblExecFilename.AutoSize = true;
            this.lblExecFilename.Location = new System.Drawing.Point(17, 48);
            this.lblExecFilename.Name = "lblExecFilename";
            this.lblExecFilename.Size = new System.Drawing.Size(105, 13);
            this.lblExecFilename.TabIndex = 2;
            this.lblExecFilename.Tag = "Google Earth program";
            this.lblExecFilename.Text = "Google Earth program";
            // 
            // tbExecFilename
            // 
            this.tbExecFilename.Location = new System.Drawing.Point(130, 45);
            this.tbExecFilename.Name = "tbExecFilename";
            this.tbExecFilename.Size = new System.Drawing.Size(160, 20);
            this.tbExecFilename.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(296, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Tag = "Browse";
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(215, 82);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Tag = "Save";
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(296, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MapTool
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 120);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbExecFilename);
            this.Controls.Add(this.lblExecFilename);
            this.Controls.Add(this.cboMapTool);
            this.Controls.Add(this.lblMapTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Map Tool";
            this.Load += new System.EventHandler(this.MapTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMapTool;
        private System.Windows.Forms.ComboBox cboMapTool;
        private System.Windows.Forms.Label lblExecFilename;
        private System.Windows.Forms.TextBox tbExecFilename;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
