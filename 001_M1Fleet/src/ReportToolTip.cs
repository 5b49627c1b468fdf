using System;
using System.Drawing;
using System.Windows.Forms;

namespace M1Fleet
{
    /// <summary>
    /// Bordered info-coloured panel showing an icon and a message. It tracks whether the pointer is
    /// over it.
    /// </summary>
    public class ReportToolTip : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblFullMessage;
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
            this.lblFullMessage = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFullMessage
            // 
            this.lblFullMessage.Location = new System.Drawing.Point(3, 60);
            this.lblFullMessage.Name = "lblFullMessage";
            this.lblFullMessage.Size = new System.Drawing.Size(443, 79);
            this.lblFullMessage.TabIndex = 1;
            this.lblFullMessage.MouseEnter += new System.EventHandler(this.ReportToolTip_MouseEnter);
            this.lblFullMessage.MouseLeave += new System.EventHandler(this.ReportToolTip_MouseLeave);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(3, 3);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(40, 50);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            this.pbIcon.MouseEnter += new System.EventHandler(this.ReportToolTip_MouseEnter);
            this.pbIcon.MouseLeave += new System.EventHandler(this.ReportToolTip_MouseLeave);
            // 
            // ReportToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFullMessage);
            this.Controls.Add(this.pbIcon);
            this.Name = "ReportToolTip";
            this.Size = new System.Drawing.Size(450, 142);
            this.MouseLeave += new System.EventHandler(this.ReportToolTip_MouseLeave);
            this.MouseHover += new System.EventHandler(this.ReportToolTip_MouseHover);
            this.MouseEnter += new System.EventHandler(this.ReportToolTip_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The label is fixed at 443x79, so longer text is cut off rather than resizing the
        /// control.
        /// </summary>
        public string FullMessageString
        {
            get
            {
                return lblFullMessage.Text;
            }
            set
            {
                lblFullMessage.Text = value;
            }
        }

        /// <summary>
        /// pbIcon auto-sizes to the image from y 3. An image taller than 57 px reaches the label at
        /// y 60.
        /// </summary>
        public Image Icon
        {
            get
            {
                return pbIcon.Image;
            }
            set
            {
                pbIcon.Image = value;
            }
        }

        /// <summary>
        /// The icon and label share the control's enter and leave handlers, so the flag stays true
        /// while the pointer is over them too.
        /// </summary>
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


        #region ReportToolTip_MouseEnter
        /// <summary>
        /// Handles the mouse enter.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ReportToolTip_MouseEnter(object sender, EventArgs e)
        {
            m_bIsMouseEnter = true;
        }
        #endregion

        #region ReportToolTip_MouseLeave
        /// <summary>
        /// Handles the mouse leave.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ReportToolTip_MouseLeave(object sender, EventArgs e)
        {
            m_bIsMouseEnter = false;
        }
        #endregion

        #region ReportToolTip_MouseHover
        /// <summary>
        /// Handles the mouse hover.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ReportToolTip_MouseHover(object sender, EventArgs e)
        {
            // Hover sets the flag again, which restores true once the pointer rests after leaving
            // a child for the control's own surface.
            m_bIsMouseEnter = true;
        }
        #endregion

    }
}
