using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Panel that draws a 3D border (BorderStyle) on the sides named by BorderSide. BorderPadding
	/// insets the border from the edges: X left, Y top, Width right, Height bottom.
	///</summary>
	public class Panel : System.Windows.Forms.Panel
	{
		private Border3DStyle m_borderStyle = Border3DStyle.Etched;
		private Border3DSide m_borderSide = Border3DSide.All;
		private Rectangle m_borderPadding = Rectangle.Empty;

		public Panel()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		[DefaultValue(Border3DStyle.Etched)]
		public new Border3DStyle BorderStyle
		{
			get { return m_borderStyle; }
			set
			{
				m_borderStyle = value;
				Invalidate();
			}
		}

		[DefaultValue(Border3DSide.All)]
		public Border3DSide BorderSide
		{
			get { return m_borderSide; }
			set
			{
				m_borderSide = value;
				Invalidate();
			}
		}

		public Rectangle BorderPadding
		{
			get { return m_borderPadding; }
			set
			{
				m_borderPadding = value;
				Invalidate();
			}
		}

		///<value>The rectangle the border is drawn on.</value>
		protected Rectangle BorderRectangle
		{
			get
			{
				Rectangle r = ClientRectangle;
				return new Rectangle(r.X + m_borderPadding.X, r.Y + m_borderPadding.Y,
					r.Width - m_borderPadding.X - m_borderPadding.Width,
					r.Height - m_borderPadding.Y - m_borderPadding.Height);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = BorderRectangle;
			if ( r.Width <= 0 || r.Height <= 0 ) return;

			// Only the two-pixel bands of the drawn sides are painted (Mono's DrawBorder3D also
			// fills the inside, which would cover the background).
			using ( Region bands = new Region(Rectangle.Empty) )
			{
				if ( (m_borderSide & Border3DSide.Left) != 0 ) bands.Union(new Rectangle(r.X, r.Y, 2, r.Height));
				if ( (m_borderSide & Border3DSide.Top) != 0 ) bands.Union(new Rectangle(r.X, r.Y, r.Width, 2));
				if ( (m_borderSide & Border3DSide.Right) != 0 ) bands.Union(new Rectangle(r.Right - 2, r.Y, 2, r.Height));
				if ( (m_borderSide & Border3DSide.Bottom) != 0 ) bands.Union(new Rectangle(r.X, r.Bottom - 2, r.Width, 2));
				e.Graphics.SetClip(bands, CombineMode.Intersect);
				ControlPaint.DrawBorder3D(e.Graphics, r, m_borderStyle, m_borderSide);
				e.Graphics.ResetClip();
			}
		}
	}
}
