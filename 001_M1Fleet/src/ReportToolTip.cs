using System;
using System.Drawing;
using System.Windows.Forms;

namespace M1Fleet
{
    public class ReportToolTip : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.PictureBox q_pbIcon;
        private System.Windows.Forms.Label q_lblFullMessage;
        private System.ComponentModel.IContainer components = null;

        public ReportToolTip()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.q_lblFullMessage = new System.Windows.Forms.Label();
            this.q_pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.q_pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // q_lblFullMessage
            // 
            this.q_lblFullMessage.Location = new System.Drawing.Point(3, 60);
            this.q_lblFullMessage.Name = "q_lblFullMessage";
            this.q_lblFullMessage.Size = new System.Drawing.Size(443, 79);
            this.q_lblFullMessage.TabIndex = 1;
            this.q_lblFullMessage.MouseEnter += new System.EventHandler(this.h_MouseEnter);
            this.q_lblFullMessage.MouseLeave += new System.EventHandler(this.h_MouseLeave);
            // 
            // q_pbIcon
            // 
            this.q_pbIcon.Location = new System.Drawing.Point(3, 3);
            this.q_pbIcon.Name = "q_pbIcon";
            this.q_pbIcon.Size = new System.Drawing.Size(40, 50);
            this.q_pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.q_pbIcon.TabIndex = 0;
            this.q_pbIcon.TabStop = false;
            this.q_pbIcon.MouseEnter += new System.EventHandler(this.h_MouseEnter);
            this.q_pbIcon.MouseLeave += new System.EventHandler(this.h_MouseLeave);
            // 
            // ReportToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.q_lblFullMessage);
            this.Controls.Add(this.q_pbIcon);
            this.Name = "ReportToolTip";
            this.Size = new System.Drawing.Size(450, 142);
            this.MouseLeave += new System.EventHandler(this.h_MouseLeave);
            this.MouseHover += new System.EventHandler(this.h_MouseHover);
            this.MouseEnter += new System.EventHandler(this.h_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.q_pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public string FullMessageString
        {
            get
            {
                return q_lblFullMessage.Text;
            }
            set
            {
                q_lblFullMessage.Text = value;
            }
        }

        public Image Icon
        {
            get
            {
                return q_pbIcon.Image;
            }
            set
            {
                q_pbIcon.Image = value;
            }
        }

        private bool m_bIsMouseEnter = false;

        /// <summary>
        /// Gets a value indicating whether the pointer is over the UserControl, its icon or its
        /// message.
        /// </summary>
        /// <value></value>
        public bool IsMousePresent
        {
            get
            {
                return m_bIsMouseEnter;
            }
        }


        #region h_MouseEnter
        /// <summary>
        /// H_s the mouse enter.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void h_MouseEnter(object sender, EventArgs e)
        {
            m_bIsMouseEnter = true;
        }
        #endregion

        #region h_MouseLeave
        /// <summary>
        /// H_s the mouse leave.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void h_MouseLeave(object sender, EventArgs e)
        {
            m_bIsMouseEnter = false;
        }
        #endregion

        #region h_MouseHover
        /// <summary>
        /// H_s the mouse hover.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void h_MouseHover(object sender, EventArgs e)
        {
            m_bIsMouseEnter = true;
        }
        #endregion

    }
}
