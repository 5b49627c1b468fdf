namespace M1Fleet
{
    partial class SendMessageDialog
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
            this.q_lblTo = new System.Windows.Forms.Label();
            this.q_tbTo = new System.Windows.Forms.TextBox();
            this.q_lblMessage = new System.Windows.Forms.Label();
            this.q_tbMessage = new System.Windows.Forms.TextBox();
            this.q_btnSend = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // q_lblTo
            // 
            this.q_lblTo.AutoSize = true;
            this.q_lblTo.Location = new System.Drawing.Point(17, 15);
            this.q_lblTo.Name = "q_lblTo";
            this.q_lblTo.Size = new System.Drawing.Size(20, 13);
            this.q_lblTo.TabIndex = 0;
            this.q_lblTo.Tag = "To";
            this.q_lblTo.Text = "To";
            // 
            // q_tbTo
            // 
            this.q_tbTo.Location = new System.Drawing.Point(20, 31);
            this.q_tbTo.Name = "q_tbTo";
            this.q_tbTo.ReadOnly = true;
            this.q_tbTo.Size = new System.Drawing.Size(280, 20);
            this.q_tbTo.TabIndex = 1;
            // 
            // q_lblMessage
            // 
            this.q_lblMessage.AutoSize = true;
            this.q_lblMessage.Location = new System.Drawing.Point(17, 58);
            this.q_lblMessage.Name = "q_lblMessage";
            this.q_lblMessage.Size = new System.Drawing.Size(50, 13);
            this.q_lblMessage.TabIndex = 2;
            this.q_lblMessage.Tag = "Message";
            this.q_lblMessage.Text = "Message";
            // 
            // q_tbMessage
            // 
            this.q_tbMessage.Location = new System.Drawing.Point(20, 74);
            this.q_tbMessage.Multiline = true;
            this.q_tbMessage.Name = "q_tbMessage";
            this.q_tbMessage.Size = new System.Drawing.Size(280, 80);
            this.q_tbMessage.TabIndex = 3;
            this.q_tbMessage.TextChanged += new System.EventHandler(this.h_tbMessage_TextChanged);
            // 
            // q_btnSend
            // 
            this.q_btnSend.Location = new System.Drawing.Point(144, 163);
            this.q_btnSend.Name = "q_btnSend";
            this.q_btnSend.Size = new System.Drawing.Size(75, 23);
            this.q_btnSend.TabIndex = 4;
            this.q_btnSend.Tag = "Send";
            this.q_btnSend.Text = "Send";
            this.q_btnSend.UseVisualStyleBackColor = true;
            this.q_btnSend.Click += new System.EventHandler(this.h_btnSend_Click);
            // 
            // q_btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(225, 163);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 5;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new System.EventHandler(this.h_btnCancel_Click);
            // 
            // SendMessageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.q_btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.q_btnCancel);
            this.Controls.Add(this.q_btnSend);
            this.Controls.Add(this.q_tbMessage);
            this.Controls.Add(this.q_lblMessage);
            this.Controls.Add(this.q_tbTo);
            this.Controls.Add(this.q_lblTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendMessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Message";
            this.Load += new System.EventHandler(this.h_SendMessageDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label q_lblTo;
        private System.Windows.Forms.TextBox q_tbTo;
        private System.Windows.Forms.Label q_lblMessage;
        private System.Windows.Forms.TextBox q_tbMessage;
        private System.Windows.Forms.Button q_btnSend;
        private System.Windows.Forms.Button q_btnCancel;
    }
}
