namespace M1Fleet
{
    partial class RegisterDialog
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
            this.q_lblName = new System.Windows.Forms.Label();
            this.q_tbName = new System.Windows.Forms.TextBox();
            this.q_lblNumber = new System.Windows.Forms.Label();
            this.q_tbNumber = new System.Windows.Forms.TextBox();
            this.q_lblPin = new System.Windows.Forms.Label();
            this.q_tbPin = new System.Windows.Forms.TextBox();
            this.q_lblIcon = new System.Windows.Forms.Label();
            this.q_cboIcon = new System.Windows.Forms.ComboBox();
            this.q_lblGroup = new System.Windows.Forms.Label();
            this.q_cboGroup = new System.Windows.Forms.ComboBox();
            this.q_btnOk = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblName
            // 
            this.q_lblName.AutoSize = true;
            this.q_lblName.Location = new System.Drawing.Point(17, 18);
            this.q_lblName.Name = "q_lblName";
            this.q_lblName.Size = new System.Drawing.Size(35, 13);
            this.q_lblName.TabIndex = 0;
            this.q_lblName.Tag = "Name";
            this.q_lblName.Text = "Name";
            // 
            // q_tbName
            // 
            this.q_tbName.Location = new System.Drawing.Point(110, 15);
            this.q_tbName.Name = "q_tbName";
            this.q_tbName.Size = new System.Drawing.Size(160, 20);
            this.q_tbName.TabIndex = 1;
            this.q_tbName.TextChanged += new System.EventHandler(this.h_tbInput_TextChanged);
            // 
            // q_lblNumber
            // 
            this.q_lblNumber.AutoSize = true;
            this.q_lblNumber.Location = new System.Drawing.Point(17, 44);
            this.q_lblNumber.Name = "q_lblNumber";
            this.q_lblNumber.Size = new System.Drawing.Size(78, 13);
            this.q_lblNumber.TabIndex = 2;
            this.q_lblNumber.Tag = "Phone Number";
            this.q_lblNumber.Text = "Phone Number";
            // 
            // q_tbNumber
            // 
            this.q_tbNumber.Location = new System.Drawing.Point(110, 41);
            this.q_tbNumber.Name = "q_tbNumber";
            this.q_tbNumber.Size = new System.Drawing.Size(160, 20);
            this.q_tbNumber.TabIndex = 3;
            this.q_tbNumber.TextChanged += new System.EventHandler(this.h_tbInput_TextChanged);
            // 
            // q_lblPin
            // 
            this.q_lblPin.AutoSize = true;
            this.q_lblPin.Location = new System.Drawing.Point(17, 70);
            this.q_lblPin.Name = "q_lblPin";
            this.q_lblPin.Size = new System.Drawing.Size(53, 13);
            this.q_lblPin.TabIndex = 4;
            this.q_lblPin.Tag = "PIN Code";
            this.q_lblPin.Text = "PIN Code";
            // 
            // q_tbPin
            // 
            this.q_tbPin.Location = new System.Drawing.Point(110, 67);
            this.q_tbPin.Name = "q_tbPin";
            this.q_tbPin.Size = new System.Drawing.Size(160, 20);
            this.q_tbPin.TabIndex = 5;
            this.q_tbPin.TextChanged += new System.EventHandler(this.h_tbInput_TextChanged);
            // 
            // q_lblIcon
            // 
            this.q_lblIcon.AutoSize = true;
            this.q_lblIcon.Location = new System.Drawing.Point(17, 96);
            this.q_lblIcon.Name = "q_lblIcon";
            this.q_lblIcon.Size = new System.Drawing.Size(28, 13);
            this.q_lblIcon.TabIndex = 6;
            this.q_lblIcon.Tag = "Icon";
            this.q_lblIcon.Text = "Icon";
            // 
            // q_cboIcon
            // 
            this.q_cboIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboIcon.Location = new System.Drawing.Point(110, 93);
            this.q_cboIcon.Name = "q_cboIcon";
            this.q_cboIcon.Size = new System.Drawing.Size(160, 21);
            this.q_cboIcon.TabIndex = 7;
            // 
            // q_lblGroup
            // 
            this.q_lblGroup.AutoSize = true;
            this.q_lblGroup.Location = new System.Drawing.Point(17, 123);
            this.q_lblGroup.Name = "q_lblGroup";
            this.q_lblGroup.Size = new System.Drawing.Size(36, 13);
            this.q_lblGroup.TabIndex = 8;
            this.q_lblGroup.Tag = "Group";
            this.q_lblGroup.Text = "Group";
            // 
            // q_cboGroup
            // 
            this.q_cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.q_cboGroup.Location = new System.Drawing.Point(110, 120);
            this.q_cboGroup.Name = "q_cboGroup";
            this.q_cboGroup.Size = new System.Drawing.Size(160, 21);
            this.q_cboGroup.TabIndex = 9;
            // 
            // q_btnOk
            // 
            this.q_btnOk.Location = new System.Drawing.Point(114, 155);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(75, 23);
            this.q_btnOk.TabIndex = 10;
            this.q_btnOk.Tag = "Ok";
            this.q_btnOk.Text = "Ok";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new System.EventHandler(this.h_btnOk_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(195, 155);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 11;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // RegisterDialog
            // 
            this.AcceptButton = this.q_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 192);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.q_cboGroup);
            this.Controls.Add(this.q_lblGroup);
            this.Controls.Add(this.q_cboIcon);
            this.Controls.Add(this.q_lblIcon);
            this.Controls.Add(this.q_tbPin);
            this.Controls.Add(this.q_lblPin);
            this.Controls.Add(this.q_tbNumber);
            this.Controls.Add(this.q_lblNumber);
            this.Controls.Add(this.q_tbName);
            this.Controls.Add(this.q_lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Device";
            this.Load += new System.EventHandler(this.h_RegisterDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblName;
        private System.Windows.Forms.TextBox q_tbName;
        private System.Windows.Forms.Label q_lblNumber;
        private System.Windows.Forms.TextBox q_tbNumber;
        private System.Windows.Forms.Label q_lblPin;
        private System.Windows.Forms.TextBox q_tbPin;
        private System.Windows.Forms.Label q_lblIcon;
        private System.Windows.Forms.ComboBox q_cboIcon;
        private System.Windows.Forms.Label q_lblGroup;
        private System.Windows.Forms.ComboBox q_cboGroup;
        private System.Windows.Forms.Button q_btnOk;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
