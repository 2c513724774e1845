using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Prints the image of a form as it stands on the screen (the callers let menus and dialogs
	/// close first), under a title and scaled to fit one page.
	///</summary>
	public class PrintForm
	{
		private Bitmap m_image;
		private string m_title;

		///<summary>Print the control's screen image.</summary>
		///<param name="title">Title above the image, also the document name.</param>
		///<param name="preview">Show a print preview; else the print dialog.</param>
		///<param name="control">The form (or control) to print.</param>
		public void Print(string title, bool preview, Control control)
		{
			m_title = title ?? string.Empty;
			Rectangle bounds = control.RectangleToScreen(control.ClientRectangle);
			if ( control is Form ) bounds = control.Bounds;

			using ( m_image = new Bitmap(Math.Max(bounds.Width, 1), Math.Max(bounds.Height, 1)) )
			using ( PrintDocument document = new PrintDocument() )
			{
				using ( Graphics g = Graphics.FromImage(m_image) )
				{
					g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
				}

				document.DocumentName = m_title;
				document.DefaultPageSettings.Landscape = bounds.Width > bounds.Height;
				document.PrintPage += new PrintPageEventHandler(document_PrintPage);

				IWin32Window owner = control.FindForm();
				if ( preview )
				{
					using ( PrintPreviewDialog dialog = new PrintPreviewDialog() )
					{
						dialog.Document = document;
						dialog.ShowDialog(owner);
					}
				}
				else
				{
					using ( PrintDialog dialog = new PrintDialog() )
					{
						dialog.Document = document;
						if ( dialog.ShowDialog(owner) == DialogResult.OK ) document.Print();
					}
				}
			}
		}

		private void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle area = e.MarginBounds;
			using ( Font font = new Font(BaseForm.BaseFont.FontFamily, 12f, FontStyle.Bold) )
			{
				e.Graphics.DrawString(m_title, font, Brushes.Black, area.Location);
				int top = (int) Math.Ceiling(e.Graphics.MeasureString(m_title, font).Height) + 10;
				area = new Rectangle(area.X, area.Y + top, area.Width, area.Height - top);
			}

			float scale = Math.Min(1f, Math.Min((float) area.Width / m_image.Width, (float) area.Height / m_image.Height));
			e.Graphics.DrawImage(m_image, area.X, area.Y, m_image.Width * scale, m_image.Height * scale);
			e.HasMorePages = false;
		}
	}
}
