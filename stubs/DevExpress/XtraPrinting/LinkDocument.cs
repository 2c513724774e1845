// Part of the DevExpress printing stand-in (DevExpress.XtraPrinting): the document a link creates.
// It is a PrintDocument that prints the links' tables one under the other (a gap between two), with
// a header row repeated on each page a table runs onto, and the page header and footer on every
// page. Pages are laid out on the document's own paper, size and margins (so the preview needs no
// printer) when printing or previewing starts; the preview draws them through DrawPage.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace DevExpress.XtraPrinting
{
    /// <summary>The display texts of one printed control: column captions and rows.</summary>
    internal class PrintTable
    {
        public PrintTable(string[] headers, IEnumerable<string[]> rows)
        {
            Headers = headers ?? new string[0];
            Rows = new List<string[]>(rows ?? new string[0][]);
            ColumnCount = Headers.Length;
            foreach (string[] r in Rows) ColumnCount = Math.Max(ColumnCount, r.Length);
        }

        public string[] Headers { get; private set; }
        public List<string[]> Rows { get; private set; }
        public int ColumnCount { get; private set; }
        public float[] Widths { get; set; }
    }

    internal class LinkDocument : PrintDocument
    {
        /// <summary>A table row placed on a page; Row -1 is the table's header row.</summary>
        struct Placed
        {
            public PrintTable Table;
            public int Row;
            public float Y;
        }

        const float CellPadding = 4, AreaGap = 12;

        readonly List<PrintTable> tables;
        readonly PageHeaderFooter headerFooter;
        readonly int breakSpace;
        readonly Font font = (Font)System.Windows.Forms.Control.DefaultFont.Clone();
        readonly Font boldFont;
        readonly List<List<Placed>> pages = new List<List<Placed>>();
        readonly Size paper;
        readonly Margins margins = new Margins(100, 100, 100, 100);
        float rowHeight;
        int pageIndex;
        DateTime printed;

        public LinkDocument(List<PrintTable> tables, PageHeaderFooter headerFooter, int breakSpace, PaperKind paperKind, bool landscape)
        {
            this.tables = tables;
            this.headerFooter = headerFooter;
            this.breakSpace = breakSpace;
            boldFont = new Font(font, FontStyle.Bold);
            PaperSize size = FindPaperSize(paperKind);
            paper = landscape ? new Size(size.Height, size.Width) : new Size(size.Width, size.Height);
            DefaultPageSettings.PaperSize = size;
            DefaultPageSettings.Landscape = landscape;
            DefaultPageSettings.Margins = margins;
        }

        /// <summary>Pages of the last layout.</summary>
        public int PageCount { get { return pages.Count; } }

        /// <summary>The page size in hundredths of an inch, orientation applied.</summary>
        public Size PaperSize { get { return paper; } }

        RectangleF MarginBounds
        {
            get { return new RectangleF(margins.Left, margins.Top, paper.Width - margins.Left - margins.Right, paper.Height - margins.Top - margins.Bottom); }
        }

        /// <summary>The paper of that kind from the default printer, else from a table of common sizes.</summary>
        static PaperSize FindPaperSize(PaperKind kind)
        {
            try
            {
                var printer = new PrinterSettings();
                if (printer.IsValid)
                    foreach (PaperSize size in printer.PaperSizes)
                        if (size.Kind == kind) return size;
            }
            catch (InvalidPrinterException) { }
            switch (kind)
            {
                case PaperKind.Letter: return new PaperSize("Letter", 850, 1100) { RawKind = (int)kind };
                case PaperKind.Legal: return new PaperSize("Legal", 850, 1400) { RawKind = (int)kind };
                case PaperKind.A3: return new PaperSize("A3", 1169, 1654) { RawKind = (int)kind };
                case PaperKind.A5: return new PaperSize("A5", 583, 827) { RawKind = (int)kind };
                default: return new PaperSize("A4", 827, 1169) { RawKind = (int)PaperKind.A4 };
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            pageIndex = 0;
            Paginate();
        }

        float AreaHeight(PageArea area) { return area == null || area.Content.Count == 0 ? 0 : area.Font.GetHeight(100) + AreaGap; }

        /// <summary>Measures the columns in hundredths of an inch and places the rows on pages.</summary>
        public void Paginate()
        {
            printed = DateTime.Now;
            pages.Clear();
            RectangleF bounds = MarginBounds;
            float top = bounds.Top + AreaHeight(headerFooter?.Header);
            float bottom = bounds.Bottom - AreaHeight(headerFooter?.Footer);
            rowHeight = font.GetHeight(100) + 2 * CellPadding;
            using (var bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.PageUnit = GraphicsUnit.Pixel;
                    foreach (PrintTable t in tables) t.Widths = MeasureColumns(g, t, bounds.Width);
                }
            }

            var page = new List<Placed>();
            pages.Add(page);
            float y = top;
            int rowsOnPage = 0;
            bool firstTable = true;
            foreach (PrintTable t in tables)
            {
                if (t.ColumnCount == 0) continue;
                bool hasHeader = t.Headers.Length > 0;
                if (!firstTable) y += breakSpace;
                firstTable = false;
                if (page.Count > 0 && y + rowHeight * (hasHeader ? 2 : 1) > bottom)
                {
                    page = NewPage();
                    y = top;
                    rowsOnPage = 0;
                }
                if (hasHeader) { page.Add(new Placed { Table = t, Row = -1, Y = y }); y += rowHeight; }
                for (int r = 0; r < t.Rows.Count; r++)
                {
                    if (y + rowHeight > bottom && rowsOnPage > 0)
                    {
                        page = NewPage();
                        y = top;
                        rowsOnPage = 0;
                        if (hasHeader) { page.Add(new Placed { Table = t, Row = -1, Y = y }); y += rowHeight; }
                    }
                    page.Add(new Placed { Table = t, Row = r, Y = y });
                    y += rowHeight;
                    rowsOnPage++;
                }
            }
        }

        List<Placed> NewPage()
        {
            var page = new List<Placed>();
            pages.Add(page);
            return page;
        }

        /// <summary>Each column as wide as its widest text, all narrowed alike when they pass the page width.</summary>
        float[] MeasureColumns(Graphics g, PrintTable t, float width)
        {
            var widths = new float[t.ColumnCount];
            for (int c = 0; c < t.ColumnCount; c++)
            {
                if (c < t.Headers.Length) widths[c] = g.MeasureString(t.Headers[c] ?? "", boldFont).Width;
                foreach (string[] row in t.Rows)
                    if (c < row.Length) widths[c] = Math.Max(widths[c], g.MeasureString(row[c] ?? "", font).Width);
                widths[c] += 2 * CellPadding;
            }
            float sum = 0;
            foreach (float w in widths) sum += w;
            if (sum > width)
                for (int c = 0; c < widths.Length; c++) widths[c] *= width / sum;
            return widths;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            DrawPage(e.Graphics, pageIndex);
            pageIndex++;
            e.HasMorePages = pageIndex < pages.Count;
        }

        /// <summary>Draws the page of that index, in hundredths of an inch from the paper's corner.</summary>
        public void DrawPage(Graphics g, int index)
        {
            RectangleF bounds = MarginBounds;
            if (headerFooter != null)
            {
                DrawArea(g, headerFooter.Header, new RectangleF(bounds.X, bounds.Y, bounds.Width, AreaHeight(headerFooter.Header) - AreaGap), index + 1);
                float h = AreaHeight(headerFooter.Footer);
                DrawArea(g, headerFooter.Footer, new RectangleF(bounds.X, bounds.Bottom - h + AreaGap, bounds.Width, h - AreaGap), index + 1);
            }
            if (index < pages.Count)
                foreach (Placed p in pages[index]) DrawRow(g, p, bounds.X);
        }

        void DrawRow(Graphics g, Placed p, float x)
        {
            bool header = p.Row < 0;
            string[] texts = header ? p.Table.Headers : p.Table.Rows[p.Row];
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
            {
                for (int c = 0; c < p.Table.ColumnCount; c++)
                {
                    var cell = new RectangleF(x, p.Y, p.Table.Widths[c], rowHeight);
                    if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                    g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    var text = new RectangleF(cell.X + CellPadding, cell.Y, cell.Width - 2 * CellPadding, cell.Height);
                    if (c < texts.Length) g.DrawString(texts[c] ?? "", header ? boldFont : font, Brushes.Black, text, format);
                    x += cell.Width;
                }
            }
        }

        void DrawArea(Graphics g, PageArea area, RectangleF r, int page)
        {
            if (area == null || area.Content.Count == 0) return;
            int n = area.Content.Count;
            float w = r.Width / n;
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                format.LineAlignment = area.LineAlignment == BrickAlignment.Far ? StringAlignment.Far
                    : area.LineAlignment == BrickAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                for (int i = 0; i < n; i++)
                {
                    format.Alignment = n == 1 ? StringAlignment.Center : i == 0 ? StringAlignment.Near : i == n - 1 ? StringAlignment.Far : StringAlignment.Center;
                    g.DrawString(Fill(area.Content[i] ?? "", page), area.Font, Brushes.Black, new RectangleF(r.X + i * w, r.Y, w, r.Height), format);
                }
            }
        }

        /// <summary>The cell text with its page, date and time fields filled in.</summary>
        string Fill(string text, int page)
        {
            return text.Replace("[Page # of Pages #]", page.ToString(CultureInfo.CurrentCulture) + " / " + pages.Count.ToString(CultureInfo.CurrentCulture))
                .Replace("[Pages #]", pages.Count.ToString(CultureInfo.CurrentCulture))
                .Replace("[Page #]", page.ToString(CultureInfo.CurrentCulture))
                .Replace("[Date Printed]", printed.ToShortDateString() + " ")
                .Replace("[Time Printed]", printed.ToShortTimeString() + " ")
                .Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                font.Dispose();
                boldFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
