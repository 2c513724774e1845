using System.Drawing;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Button with a drop-down arrow at its right edge: a click on the arrow opens its
	/// ContextMenuStrip below the button, a click elsewhere is an ordinary click.
	///</summary>
	public class SplitButton : Button
	{
		private const int ArrowWidth = 16;

		private bool m_onArrow;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_onArrow = e.Button == MouseButtons.Left && e.X >= Width - ArrowWidth;
			base.OnMouseDown(e);
		}

		protected override void OnClick(System.EventArgs e)
		{
			if ( m_onArrow && ContextMenuStrip != null )
			{
				m_onArrow = false;
				ContextMenuStrip.Show(this, new Point(0, Height));
				return;
			}
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			int x = Width - ArrowWidth + 4;
			int y = Height / 2 - 2;
			Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
			pevent.Graphics.FillPolygon(brush, new Point[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
			pevent.Graphics.DrawLine(SystemPens.ControlDark, x - 4, 4, x - 4, Height - 5);
		}
	}
}
