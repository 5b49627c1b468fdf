/*
 * Draws a gradient caption bar along one chosen edge of a panel, with the caption text in
 * ForeColor and a border in the chosen style. DisplayRectangle and CaptionRectangle both start
 * from the client area less the border, and then split it between the bar and the children.
 * Because of this, the bar and the child area never overlap. Layout setters re-lay the children,
 * while the colour and text setters only repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace M1Fleet.CustomControls
{
	/// <summary>
	/// A panel with a gradient caption bar along one edge, showing CaptionText in ForeColor, and
	/// a border drawn in BorderColor. Child controls are laid out below the caption bar.
	/// </summary>
	public class CustomGradientHeaderPanel : Panel
	{
		#region..........Global Variables..........
		private string m_sCaptionText = string.Empty;
		private Color m_clrCaptionBegin = SystemColors.InactiveCaption;
		private Color m_clrCaptionEnd = SystemColors.ActiveCaption;
		private Color m_clrBorder = SystemColors.ControlDark;
		private BorderStyles m_eBorderStyle = BorderStyles.Single;
		private CaptionPositions m_eCaptionPosition = CaptionPositions.Top;
		#endregion

		#region..........Constructor..........
		public CustomGradientHeaderPanel()
		{
			// The control paints everything itself and repaints fully on resize, because the
			// gradient and the border both depend on the size.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}
		#endregion

		#region..........Properties..........
		public string CaptionText
		{
			get { return m_sCaptionText; }
			set { m_sCaptionText = value; Invalidate(); }
		}

		public Color CaptionBeginColor
		{
			get { return m_clrCaptionBegin; }
			set { m_clrCaptionBegin = value; Invalidate(); }
		}

		public Color CaptionEndColor
		{
			get { return m_clrCaptionEnd; }
			set { m_clrCaptionEnd = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return m_clrBorder; }
			set { m_clrBorder = value; Invalidate(); }
		}

		/// <summary>
		/// The new keyword hides Panel.BorderStyle, so code holding the control as a Panel gets the
		/// base property instead.
		/// </summary>
		public new BorderStyles BorderStyle
		{
			get { return m_eBorderStyle; }
			// Changing the border or the caption edge moves DisplayRectangle, so PerformLayout
			// runs to place the children again before the repaint.
			set { m_eBorderStyle = value; PerformLayout(); Invalidate(); }
		}

		public CaptionPositions CaptionPosition
		{
			get { return m_eCaptionPosition; }
			set { m_eCaptionPosition = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>
		/// The caption text is drawn in ForeColor.
		/// </summary>
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; Invalidate(); }
		}

		/// <summary>
		/// The client area less the border and the caption bar.
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				// For example, a 200x100 client area with a Single border (1) and a font height of
				// 13 gives a caption of 19. With the caption at Top, that leaves (1,20,198,79) for
				// the children.
				Rectangle rc = ClientRectangle;
				int nBorder = BorderWidth;
				rc.Inflate(-nBorder, -nBorder);
				int nCaption = CaptionHeight;
				switch (m_eCaptionPosition)
				{
					case CaptionPositions.Top: rc.Y += nCaption; rc.Height -= nCaption; break;
					case CaptionPositions.Bottom: rc.Height -= nCaption; break;
					case CaptionPositions.Left: rc.X += nCaption; rc.Width -= nCaption; break;
					case CaptionPositions.Right: rc.Width -= nCaption; break;
				}
				return rc;
			}
		}
		#endregion

		#region..........Painting..........
		private int CaptionHeight
		{
			// This is the bar's height for Top and Bottom, and its width for Left and Right.
			get { return Font.Height + 6; }
		}

		private int BorderWidth
		{
			get
			{
				switch (m_eBorderStyle)
				{
					case BorderStyles.None: return 0;
					case BorderStyles.Single: return 1;
					// Every style other than None and Single reserves 2 pixels.
					default: return 2;
				}
			}
		}

		private Rectangle CaptionRectangle
		{
			get
			{
				// This uses the same inset as DisplayRectangle, so the bar sits exactly in the
				// strip that DisplayRectangle leaves out.
				Rectangle rc = ClientRectangle;
				int nBorder = BorderWidth;
				rc.Inflate(-nBorder, -nBorder);
				int nCaption = CaptionHeight;
				switch (m_eCaptionPosition)
				{
					case CaptionPositions.Top: return new Rectangle(rc.X, rc.Y, rc.Width, nCaption);
					case CaptionPositions.Bottom: return new Rectangle(rc.X, rc.Bottom - nCaption, rc.Width, nCaption);
					case CaptionPositions.Left: return new Rectangle(rc.X, rc.Y, nCaption, rc.Height);
					default: return new Rectangle(rc.Right - nCaption, rc.Y, nCaption, rc.Height);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle rcCaption = CaptionRectangle;
			// A bar with zero width or height is skipped, because LinearGradientBrush throws for
			// an empty rectangle.
			if (rcCaption.Width > 0 && rcCaption.Height > 0)
			{
				// A caption at Left or Right gets a vertical gradient and text drawn in the
				// vertical direction.
				bool bVertical = m_eCaptionPosition == CaptionPositions.Left || m_eCaptionPosition == CaptionPositions.Right;
				using (LinearGradientBrush brush = new LinearGradientBrush(rcCaption, m_clrCaptionBegin, m_clrCaptionEnd,
					bVertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
				{
					e.Graphics.FillRectangle(brush, rcCaption);
				}
				using (StringFormat sf = new StringFormat())
				using (SolidBrush textBrush = new SolidBrush(ForeColor))
				{
					sf.LineAlignment = StringAlignment.Center;
					sf.Trimming = StringTrimming.EllipsisCharacter;
					sf.FormatFlags = StringFormatFlags.NoWrap;
					if (bVertical) sf.FormatFlags |= StringFormatFlags.DirectionVertical;
					Rectangle rcText = rcCaption;
					// The text box shrinks by 3 pixels on its left and right, and long text ends
					// in an ellipsis instead of wrapping.
					rcText.Inflate(-3, 0);
					e.Graphics.DrawString(m_sCaptionText, Font, textBrush, rcText, sf);
				}
			}

			// The border is drawn last, over the full client area, so it sits on top of the
			// caption's outer edge.
			Rectangle rcBorder = ClientRectangle;
			switch (m_eBorderStyle)
			{
				case BorderStyles.Single:
					ControlPaint.DrawBorder(e.Graphics, rcBorder, m_clrBorder, ButtonBorderStyle.Solid);
					break;
				case BorderStyles.Shadow:
					// The solid border is one pixel smaller here, which leaves room for darker
					// lines along the right and bottom edges.
					ControlPaint.DrawBorder(e.Graphics, new Rectangle(rcBorder.X, rcBorder.Y, rcBorder.Width - 1, rcBorder.Height - 1), m_clrBorder, ButtonBorderStyle.Solid);
					using (Pen pen = new Pen(ControlPaint.Dark(m_clrBorder)))
					{
						e.Graphics.DrawLine(pen, rcBorder.Right - 1, rcBorder.Top + 1, rcBorder.Right - 1, rcBorder.Bottom - 1);
						e.Graphics.DrawLine(pen, rcBorder.Left + 1, rcBorder.Bottom - 1, rcBorder.Right - 1, rcBorder.Bottom - 1);
					}
					break;
				case BorderStyles.Inset:
					ControlPaint.DrawBorder3D(e.Graphics, rcBorder, Border3DStyle.Sunken);
					break;
				case BorderStyles.Outset:
					ControlPaint.DrawBorder3D(e.Graphics, rcBorder, Border3DStyle.Raised);
					break;
				case BorderStyles.Groove:
					ControlPaint.DrawBorder3D(e.Graphics, rcBorder, Border3DStyle.Etched);
					break;
				case BorderStyles.Ridge:
					ControlPaint.DrawBorder3D(e.Graphics, rcBorder, Border3DStyle.Bump);
					break;
			}
		}
		#endregion
	}
}
