using System;
using System.Drawing.Printing;
using System.Drawing;

namespace WinApp.Forms
{
    /// <summary>
    /// Prints textual information.
    /// </summary>
    public class PrintText : PrintDocument
    {
        private Font pFont;
        private string pData;
        private int mnCharactersPrinted;

        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="text">Text to print.</param>
        public PrintText(string text)
        {
            pData = text;
        }

        /// <summary>
        /// Get or set the data (text) to print.
        /// </summary>
        public String Text
        {
            get { return pData; }
            set { pData = value; }
        }

        /// <summary>
        /// Get or set the font to use.
        /// </summary>
        public Font Font
        {
            get { return pFont; }
            set { pFont = value; }
        }

        /// <summary>
        /// Called at beginning of printing.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            if (pFont == null)
            {
                pFont = new Font("Courier New", 10);
            }
            // Reset on every run so that a preview followed by a print starts again from the first
            // character.
            mnCharactersPrinted = 0;
        }

        /// <summary>
        /// Called when a page is printing.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Works on a clone so that shrinking the margins never changes DefaultPageSettings for
            // later pages.
            PageSettings pageSettings = (PageSettings)this.DefaultPageSettings.Clone();
            // can't print to bodered region so shrink margin
            pageSettings.Margins.Left -= pageSettings.Margins.Left / 3;
            // Left, top and right each lose a third while the bottom keeps its full margin.
            // Example: 100 becomes 67.
            pageSettings.Margins.Top -= pageSettings.Margins.Top / 3;
            pageSettings.Margins.Right -= pageSettings.Margins.Right / 3;

            int height = pageSettings.PaperSize.Height -
               pageSettings.Margins.Top - pageSettings.Margins.Bottom;
            int width = pageSettings.PaperSize.Width -
               pageSettings.Margins.Left - pageSettings.Margins.Right;
            int left = pageSettings.Margins.Left;
            int top = pageSettings.Margins.Top;

            // Width and height are swapped in landscape; the left and top offsets are not.
            if (pageSettings.Landscape)
            {
                int iTemp = height;
                height = width;
                width = iTemp;
            }

            int complete = height / pFont.Height;
            RectangleF rect = new RectangleF(left, top, width, height);

            var sf = new StringFormat(StringFormatFlags.LineLimit);
            int charsfitted, linesfilled;
            // LineLimit makes the measure count only whole lines that fit the same area DrawString
            // uses. Empty text prints one blank page, and null text throws here.
            e.Graphics.MeasureString(pData.Substring(mnCharactersPrinted), pFont,
               new SizeF(width, height), sf, out charsfitted, out linesfilled);
            e.Graphics.DrawString(pData.Substring(mnCharactersPrinted, charsfitted),
                pFont, Brushes.Black, rect, sf);
            mnCharactersPrinted += charsfitted;

            if (mnCharactersPrinted < pData.Length)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // The counter is reset so the document can be printed again from the start.
                mnCharactersPrinted = 0;
            }

            sf.Dispose();
        }
    }
}
