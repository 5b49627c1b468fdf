/*
 * A Windows Forms control that pairs a checkbox with a clickable picture. Clicking the picture
 * toggles the checkbox. Every checkbox change is re-raised as this control's own CheckedChanged,
 * with the control as sender. The same tooltip text is attached to whichever child the mouse moves
 * over.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M1Fleet.CustomControls
{
	public class CustomReportFilterOption : UserControl
	{

		#region..........Controls..........
		private CheckBox ckbChecked;
		private ToolTip toolTip1;
		private IContainer components;
		private PictureBox pbMainButton;
		#endregion

		#region..........Global Variables..........
		private Image m_imgMainButton = null;
		private bool m_bChecked = false;
		private string m_sToolTipText = string.Empty;
		#endregion

		#region..........Event..........
		public event EventHandler CheckedChanged;
		#endregion

		#region..........Constructor..........
		public CustomReportFilterOption()
		{
			InitializeComponent();
			// Routing through this handler means that both programmatic Checked sets and picture
			// clicks raise CheckedChanged.
			ckbChecked.CheckedChanged += new EventHandler(ckbChecked_CheckedChanged);
		}
		#endregion

		#region..........Properties..........
		public bool Checked
		{
			get
			{
				return ckbChecked.Checked;
			}
			set
			{
				ckbChecked.Checked = value;
			}
		}

		public Image MainIcon
		{
			get
			{
				return m_imgMainButton;

			}
			set
			{
				// This replaces the designer's default picture immediately.
				m_imgMainButton = value;
				pbMainButton.Image = m_imgMainButton;
			}
		}
		#endregion

		#region..........Component Designer generated code..........
		private void InitializeComponent()
		{
			components = new Container();
			pbMainButton = new PictureBox();
			ckbChecked = new CheckBox();
			toolTip1 = new ToolTip(components);
			((ISupportInitialize)pbMainButton).BeginInit();
			this.SuspendLayout();
			// 
			// pbMainButton
			// 
			pbMainButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pbMainButton.Cursor = Cursors.Hand;
			pbMainButton.Image = M1Fleet.Properties.Resources.report_find;
			pbMainButton.Location = new Point(15, 0);
			pbMainButton.Name = "pbMainButton";
			pbMainButton.Size = new Size(27, 22);
			pbMainButton.SizeMode = PictureBoxSizeMode.StretchImage;
			pbMainButton.TabIndex = 5;
			pbMainButton.TabStop = false;
			pbMainButton.MouseMove += new MouseEventHandler(Control_MouseMove);
			pbMainButton.Click += new EventHandler(MainButton_Click);
			// 
			// ckbChecked
			// 
			ckbChecked.AutoSize = true;
			ckbChecked.Location = new Point(0, 4);
			ckbChecked.Name = "ckbChecked";
			ckbChecked.Size = new Size(15, 14);
			ckbChecked.TabIndex = 6;
			ckbChecked.UseVisualStyleBackColor = true;
			ckbChecked.MouseMove += new MouseEventHandler(Control_MouseMove);
			// 
			// CustomReportFilterOption
			// 
			this.BackColor = Color.White;
			this.Controls.Add(pbMainButton);
			this.Controls.Add(ckbChecked);
			this.Name = "CustomReportFilterOption";
			this.Size = new Size(42, 22);
			((ISupportInitialize)pbMainButton).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region..........Methods..........
		/// <summary>
		/// Loads both embedded GIFs on every call and returns one of them; it does not change the
		/// control's own picture.
		/// </summary>
		public Image GetImagePath(bool bOn)
		{
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			Image imgOn;
			Image imgOff;
			imgOn = Image.FromStream(asm.GetManifestResourceStream(
					"M1Fleet.Img.on.gif"));
			imgOff = Image.FromStream(asm.GetManifestResourceStream(
					"M1Fleet.Img.off.gif"));
			if (bOn)
				return imgOn;
			else
				return imgOff;
		}
		public string ToolTipText
		{
			set { m_sToolTipText = value; }
			get { return m_sToolTipText; }
		}
		#endregion

		#region..........Events..........
		private void MainButton_Click(object sender, EventArgs e)
		{
			// Inverts the current state, so an unchecked box becomes checked.
			m_bChecked = !ckbChecked.Checked;
			ckbChecked.Checked = m_bChecked;
		}

		private void Control_MouseMove(object sender, MouseEventArgs e)
		{
			// The text is read at hover time, so a later ToolTipText change shows on the next
			// mouse move.
			toolTip1.SetToolTip((Control)sender, m_sToolTipText);
		}

		private void ckbChecked_CheckedChanged(object sender, EventArgs e)
		{
			if(CheckedChanged != null)
				CheckedChanged(this, e);
		}
		#endregion
	}
}
