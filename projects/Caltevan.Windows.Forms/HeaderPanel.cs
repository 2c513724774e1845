using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Heading panel: its background runs from BackColor to BackColor2 at the angle
	/// GradientDirection (degrees, 90 = top to bottom). BackColorLight and BackColorLight2 draw the
	/// lighter shade of either colour.
	///</summary>
	public class HeaderPanel : Panel
	{
		private Color m_backColor2 = SystemColors.Control;
		private bool m_backColorLight;
		private bool m_backColorLight2;
		private int m_gradientDirection = 90;

		public Color BackColor2
		{
			get { return m_backColor2; }
			set
			{
				m_backColor2 = value;
				Invalidate();
			}
		}

		public bool BackColorLight
		{
			get { return m_backColorLight; }
			set
			{
				m_backColorLight = value;
				Invalidate();
			}
		}

		public bool BackColorLight2
		{
			get { return m_backColorLight2; }
			set
			{
				m_backColorLight2 = value;
				Invalidate();
			}
		}

		public int GradientDirection
		{
			get { return m_gradientDirection; }
			set
			{
				m_gradientDirection = value;
				Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			if ( r.Width <= 0 || r.Height <= 0 )
			{
				base.OnPaintBackground(e);
				return;
			}

			Color c1 = m_backColorLight ? ControlPaint.Light(BackColor) : BackColor;
			Color c2 = m_backColorLight2 ? ControlPaint.Light(m_backColor2) : m_backColor2;
			using ( LinearGradientBrush brush = new LinearGradientBrush(r, c1, c2, m_gradientDirection) )
			{
				e.Graphics.FillRectangle(brush, r);
			}
		}
	}
}
