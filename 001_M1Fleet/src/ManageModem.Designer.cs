namespace M1Fleet
{
    partial class ManageModem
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
            this.q_lblPort = new System.Windows.Forms.Label();
            this.q_cboPort = new System.Windows.Forms.ComboBox();
            this.q_lblBaudRate = new System.Windows.Forms.Label();
            this.q_cboBaudRate = new System.Windows.Forms.ComboBox();
            this.q_lblParity = new System.Windows.Forms.Label();
            this.q_cboParity = new System.Windows.Forms.ComboBox();
            this.q_lblDataBits = new System.Windows.Forms.Label();
            this.q_cboDataBits = new System.Windows.Forms.ComboBox();
            this.q_lblStopBits = new System.Windows.Forms.Label();
            this.q_cboStopBits = new System.Windows.Forms.ComboBox();
            this.q_lblFlowControl = new System.Windows.Forms.Label();
            this.q_cboFlowControl = new System.Windows.Forms.ComboBox();
            this.q_lblMsgMemory = new System.Windows.Forms.Label();
            this.q_cboMsgMemory = new System.Windows.Forms.ComboBox();
            this.q_btnSave = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblPort
            // 
            this.q_lblPort.AutoSize = true;
            this.q_lblPort.Location = new System.Drawing.Point(17, 18);
            this.q_lblPort.Name = "q_lblPort";
            this.q_lblPort.Size = new System.Drawing.Size(80, 13);
            this.q_lblPort.TabIndex = 0;
            this.q_lblPort.Tag = "Port";
            this.q_lblPort.Text = "Port";
            // 
            // q_cboPort
            // 
            this.q_cboPort.Location = new System.Drawing.Point(120, 15);
            this.q_cboPort.Name = "q_cboPort";
            this.q_cboPort.Size = new System.Drawing.Size(150, 21);
            this.q_cboPort.TabIndex = 1;
            // 
            // q_lblBaudRate
            // 
            this.q_lblBaudRate.AutoSize = true;
            this.q_lblBaudRate.Location = new System.Drawing.Point(17, 45);
            this.q_lblBaudRate.Name = "q_lblBaudRate";
            this.q_lblBaudRate.Size = new System.Drawing.Size(80, 13);
            this.q_lblBaudRate.TabIndex = 2;
            this.q_lblBaudRate.Tag = "Baud Rate";
            this.q_lblBaudRate.Text = "Baud Rate";
            // 
            // q_cboBaudRate
            // 
            this.q_cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboBaudRate.Location = new System.Drawing.Point(120, 42);
            this.q_cboBaudRate.Name = "q_cboBaudRate";
            this.q_cboBaudRate.Size = new System.Drawing.Size(150, 21);
            this.q_cboBaudRate.TabIndex = 3;
            // 
            // q_lblParity
            // 
            this.q_lblParity.AutoSize = true;
            this.q_lblParity.Location = new System.Drawing.Point(17, 72);
            this.q_lblParity.Name = "q_lblParity";
            this.q_lblParity.Size = new System.Drawing.Size(80, 13);
            this.q_lblParity.TabIndex = 4;
            this.q_lblParity.Tag = "Parity";
            this.q_lblParity.Text = "Parity";
            // 
            // q_cboParity
            // 
            this.q_cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboParity.Location = new System.Drawing.Point(120, 69);
            this.q_cboParity.Name = "q_cboParity";
            this.q_cboParity.Size = new System.Drawing.Size(150, 21);
            this.q_cboParity.TabIndex = 5;
            // 
            // q_lblDataBits
            // 
            this.q_lblDataBits.AutoSize = true;
            this.q_lblDataBits.Location = new System.Drawing.Point(17, 99);
            this.q_lblDataBits.Name = "q_lblDataBits";
            this.q_lblDataBits.Size = new System.Drawing.Size(80, 13);
            this.q_lblDataBits.TabIndex = 6;
            this.q_lblDataBits.Tag = "Data Bits";
            this.q_lblDataBits.Text = "Data Bits";
            // 
            // q_cboDataBits
            // 
            this.q_cboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboDataBits.Location = new System.Drawing.Point(120, 96);
            this.q_cboDataBits.Name = "q_cboDataBits";
            this.q_cboDataBits.Size = new System.Drawing.Size(150, 21);
            this.q_cboDataBits.TabIndex = 7;
            // 
            // q_lblStopBits
            // 
            this.q_lblStopBits.AutoSize = true;
            this.q_lblStopBits.Location = new System.Drawing.Point(17, 126);
            this.q_lblStopBits.Name = "q_lblStopBits";
            this.q_lblStopBits.Size = new System.Drawing.Size(80, 13);
            this.q_lblStopBits.TabIndex = 8;
            this.q_lblStopBits.Tag = "Stop Bits";
            this.q_lblStopBits.Text = "Stop Bits";
            // 
            // q_cboStopBits
            // 
            this.q_cboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboStopBits.Location = new System.Drawing.Point(120, 123);
            this.q_cboStopBits.Name = "q_cboStopBits";
            this.q_cboStopBits.Size = new System.Drawing.Size(150, 21);
            this.q_cboStopBits.TabIndex = 9;
            // 
            // q_lblFlowControl
            // 
            this.q_lblFlowControl.AutoSize = true;
            this.q_lblFlowControl.Location = new System.Drawing.Point(17, 153);
            this.q_lblFlowControl.Name = "q_lblFlowControl";
            this.q_lblFlowControl.Size = new System.Drawing.Size(80, 13);
            this.q_lblFlowControl.TabIndex = 10;
            this.q_lblFlowControl.Tag = "Flow Control";
            this.q_lblFlowControl.Text = "Flow Control";
            // 
            // q_cboFlowControl
            // 
            this.q_cboFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboFlowControl.Location = new System.Drawing.Point(120, 150);
            this.q_cboFlowControl.Name = "q_cboFlowControl";
            this.q_cboFlowControl.Size = new System.Drawing.Size(150, 21);
            this.q_cboFlowControl.TabIndex = 11;
            // 
            // q_lblMsgMemory
            // 
            this.q_lblMsgMemory.AutoSize = true;
            this.q_lblMsgMemory.Location = new System.Drawing.Point(17, 180);
            this.q_lblMsgMemory.Name = "q_lblMsgMemory";
            this.q_lblMsgMemory.Size = new System.Drawing.Size(80, 13);
            this.q_lblMsgMemory.TabIndex = 12;
            this.q_lblMsgMemory.Tag = "Message Memory";
            this.q_lblMsgMemory.Text = "Message Memory";
            // 
            // q_cboMsgMemory
            // 
            this.q_cboMsgMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboMsgMemory.Location = new System.Drawing.Point(120, 177);
            this.q_cboMsgMemory.Name = "q_cboMsgMemory";
            this.q_cboMsgMemory.Size = new System.Drawing.Size(150, 21);
            this.q_cboMsgMemory.TabIndex = 13;
            // 
            // q_btnSave
            // 
            this.q_btnSave.Location = new System.Drawing.Point(114, 212);
            this.q_btnSave.Name = "q_btnSave";
            this.q_btnSave.Size = new System.Drawing.Size(75, 23);
            this.q_btnSave.TabIndex = 14;
            this.q_btnSave.Tag = "Save";
            this.q_btnSave.Text = "Save";
            this.q_btnSave.UseVisualStyleBackColor = true;
            this.q_btnSave.Click += new System.EventHandler(this.h_btnSave_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(195, 212);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 15;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // ManageModem
            // 
            this.AcceptButton = this.q_btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 249);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSave);
            this.Controls.Add(this.q_lblMsgMemory);
            this.Controls.Add(this.q_cboMsgMemory);
            this.Controls.Add(this.q_lblFlowControl);
            this.Controls.Add(this.q_cboFlowControl);
            this.Controls.Add(this.q_lblStopBits);
            this.Controls.Add(this.q_cboStopBits);
            this.Controls.Add(this.q_lblDataBits);
            this.Controls.Add(this.q_cboDataBits);
            this.Controls.Add(this.q_lblParity);
            this.Controls.Add(this.q_cboParity);
            this.Controls.Add(this.q_lblBaudRate);
            this.Controls.Add(this.q_cboBaudRate);
            this.Controls.Add(this.q_lblPort);
            this.Controls.Add(this.q_cboPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageModem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modem Settings";
            this.Load += new System.EventHandler(this.h_ManageModem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblPort;
        private System.Windows.Forms.ComboBox q_cboPort;
        private System.Windows.Forms.Label q_lblBaudRate;
        private System.Windows.Forms.ComboBox q_cboBaudRate;
        private System.Windows.Forms.Label q_lblParity;
        private System.Windows.Forms.ComboBox q_cboParity;
        private System.Windows.Forms.Label q_lblDataBits;
        private System.Windows.Forms.ComboBox q_cboDataBits;
        private System.Windows.Forms.Label q_lblStopBits;
        private System.Windows.Forms.ComboBox q_cboStopBits;
        private System.Windows.Forms.Label q_lblFlowControl;
        private System.Windows.Forms.ComboBox q_cboFlowControl;
        private System.Windows.Forms.Label q_lblMsgMemory;
        private System.Windows.Forms.ComboBox q_cboMsgMemory;
        private System.Windows.Forms.Button q_btnSave;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
