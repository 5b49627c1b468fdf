using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M1Fleet.CustomControls
{
	public class CustomReportFilterOption : UserControl
	{

		#region..........Controls..........
		private CheckBox q_ckbChecked;
		private ToolTip toolTip1;
		private IContainer components;
		private PictureBox q_pbMainButton;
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
			q_ckbChecked.CheckedChanged += new EventHandler(h_ckbChecked_CheckedChanged);
		}
		#endregion

		#region..........Properties..........
		/// <summary>
		/// Reads and writes the checkbox directly; setting an unchanged value raises no
		/// CheckedChanged.
		/// </summary>
		public bool Checked
		{
			get
			{
				return q_ckbChecked.Checked;
			}
			set
			{
				q_ckbChecked.Checked = value;
			}
		}

		/// <summary>
		/// A null value clears the icon shown.
		/// </summary>
		public Image MainIcon
		{
			get
			{
				return m_imgMainButton;

			}
			set
			{
				m_imgMainButton = value;
				q_pbMainButton.Image = m_imgMainButton;
			}
		}
		#endregion

		#region..........Component Designer generated code..........
		private void InitializeComponent()
		{
			components = new Container();
			q_pbMainButton = new PictureBox();
			q_ckbChecked = new CheckBox();
			toolTip1 = new ToolTip(components);
			((ISupportInitialize)q_pbMainButton).BeginInit();
			this.SuspendLayout();
			// 
			// q_pbMainButton
			// 
			q_pbMainButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			q_pbMainButton.Cursor = Cursors.Hand;
			q_pbMainButton.Image = M1Fleet.Properties.Resources.report_find;
			q_pbMainButton.Location = new Point(15, 0);
			q_pbMainButton.Name = "q_pbMainButton";
			q_pbMainButton.Size = new Size(27, 22);
			q_pbMainButton.SizeMode = PictureBoxSizeMode.StretchImage;
			q_pbMainButton.TabIndex = 5;
			q_pbMainButton.TabStop = false;
			q_pbMainButton.MouseMove += new MouseEventHandler(h_Control_MouseMove);
			q_pbMainButton.Click += new EventHandler(h_MainButton_Click);
			// 
			// q_ckbChecked
			// 
			q_ckbChecked.AutoSize = true;
			q_ckbChecked.Location = new Point(0, 4);
			q_ckbChecked.Name = "q_ckbChecked";
			q_ckbChecked.Size = new Size(15, 14);
			q_ckbChecked.TabIndex = 6;
			q_ckbChecked.UseVisualStyleBackColor = true;
			q_ckbChecked.MouseMove += new MouseEventHandler(h_Control_MouseMove);
			// 
			// CustomReportFilterOption
			// 
			this.BackColor = Color.White;
			this.Controls.Add(q_pbMainButton);
			this.Controls.Add(q_ckbChecked);
			this.Name = "CustomReportFilterOption";
			this.Size = new Size(42, 22);
			((ISupportInitialize)q_pbMainButton).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region..........Methods..........
		/// <summary>
		/// Loads both embedded images on every call and returns only one, so each call costs two
		/// resource reads.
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
		/// <summary>
		/// Clicking the icon flips the checkbox, and its CheckedChanged handler then raises this
		/// control's event.
		/// </summary>
		private void h_MainButton_Click(object sender, EventArgs e)
		{
			m_bChecked = !q_ckbChecked.Checked;
			q_ckbChecked.Checked = m_bChecked;
		}

		private void h_Control_MouseMove(object sender, MouseEventArgs e)
		{
			// Set on every mouse move over the checkbox or icon, so a ToolTipText change shows on
			// the next hover without any extra refresh call.
			toolTip1.SetToolTip((Control)sender, m_sToolTipText);
		}

		/// <summary>
		/// Raises CheckedChanged with this control as sender, so hosts see it for clicks, icon
		/// toggles and Checked assignments alike.
		/// </summary>
		private void h_ckbChecked_CheckedChanged(object sender, EventArgs e)
		{
			if(CheckedChanged != null)
				CheckedChanged(this, e);
		}
		#endregion
	}
}
