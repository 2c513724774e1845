// Stand-in for the DevExpress preview window (DevExpress.XtraPrinting.Preview): a form showing the
// printing system's document page by page (drawn by the document itself, so no printer is needed),
// with buttons to print through the print dialog or straight to the default printer, to turn the
// pages, to zoom and to close. The printing system's command visibility shows or hides them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Shows one page of a document, fitted into the control or at a zoom factor.</summary>
    internal class PageView : ScrollableControl
    {
        LinkDocument document;
        int page;
        float zoom;   // 0 fits the whole page
        Bitmap image;   // the page shown, drawn at the scale shown
        int imagePage;
        float imageScale;

        public PageView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
        }

        public LinkDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                document?.Paginate();
                DropImage();
                page = 0;
                UpdateSize();
            }
        }

        public int Page { get { return page; } set { page = Math.Max(0, Math.Min(PageCount - 1, value)); Invalidate(); } }

        public int PageCount { get { return document == null ? 0 : document.PageCount; } }

        public float Zoom { get { return zoom; } set { zoom = value; UpdateSize(); } }

        /// <summary>Screen pixels per hundredth of an inch.</summary>
        float Scale(Graphics g)
        {
            if (zoom > 0) return zoom * g.DpiX / 100;
            Size paper = document.PaperSize;
            return Math.Max(0.05f, Math.Min((ClientSize.Width - 20f) / paper.Width, (ClientSize.Height - 20f) / paper.Height));
        }

        void UpdateSize()
        {
            if (document == null || zoom <= 0) AutoScrollMinSize = Size.Empty;
            else
                using (Graphics g = CreateGraphics())
                {
                    float s = Scale(g);
                    AutoScrollMinSize = new Size((int)(document.PaperSize.Width * s) + 20, (int)(document.PaperSize.Height * s) + 20);
                }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null) return;
            Graphics g = e.Graphics;
            float s = Scale(g);
            Size paper = document.PaperSize;
            float w = paper.Width * s, h = paper.Height * s;
            float x = Math.Max(10, (ClientSize.Width - w) / 2) + AutoScrollPosition.X;
            float y = Math.Max(10, (ClientSize.Height - h) / 2) + AutoScrollPosition.Y;
            g.FillRectangle(Brushes.DimGray, x + 3, y + 3, w, h);
            Bitmap img = PageImage(s);
            g.DrawImage(img, new RectangleF(x, y, img.Width, img.Height));
        }

        /// <summary>The page drawn at the scale. The bitmap's 100 dpi make a point-sized font as
        /// large against the hundredths of an inch as in the layout.</summary>
        Bitmap PageImage(float s)
        {
            if (image != null && imagePage == page && imageScale == s) return image;
            DropImage();
            Size paper = document.PaperSize;
            image = new Bitmap(Math.Max(1, (int)(paper.Width * s)), Math.Max(1, (int)(paper.Height * s)));
            image.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.ScaleTransform(s, s);
                document.DrawPage(g, page);
            }
            imagePage = page;
            imageScale = s;
            return image;
        }

        void DropImage()
        {
            image?.Dispose();
            image = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DropImage();
            base.Dispose(disposing);
        }
    }

    public class PrintPreviewFormExBase : Form
    {
        readonly PageView view = new PageView { Dock = DockStyle.Fill };
        readonly ToolStrip bar = new ToolStrip();
        readonly ToolStripLabel pageLabel = new ToolStripLabel();
        readonly Dictionary<PrintingSystemCommand, ToolStripItem[]> commands = new Dictionary<PrintingSystemCommand, ToolStripItem[]>();

        internal PrintPreviewFormExBase(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            Text = "Preview";
            Width = 800;
            Height = 600;

            var zoom = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            zoom.Items.AddRange(new object[] { "Whole page", "50%", "75%", "100%", "150%", "200%" });
            zoom.SelectedIndex = 0;
            zoom.SelectedIndexChanged += (s, e) =>
                view.Zoom = zoom.SelectedIndex == 0 ? 0 : int.Parse(((string)zoom.SelectedItem).TrimEnd('%')) / 100f;

            Add(PrintingSystemCommand.Print, new ToolStripButton("Print...", null, (s, e) => Print(true)));
            Add(PrintingSystemCommand.PrintDirect, new ToolStripButton("Print", null, (s, e) => Print(false)));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("<", null, (s, e) => ShowPage(view.Page - 1)));
            bar.Items.Add(pageLabel);
            bar.Items.Add(new ToolStripButton(">", null, (s, e) => ShowPage(view.Page + 1)));
            Add(PrintingSystemCommand.Scale, new ToolStripSeparator(), zoom);
            Add(PrintingSystemCommand.ClosePreview, new ToolStripSeparator(), new ToolStripButton("Close", null, (s, e) => Close()));

            Controls.Add(view);
            Controls.Add(bar);
            ShowDocument();
        }

        public PrintingSystem PrintingSystem { get; private set; }

        void Add(PrintingSystemCommand command, params ToolStripItem[] items)
        {
            commands[command] = items;
            bar.Items.AddRange(items);
        }

        /// <summary>Shows the printing system's current document from its first page.</summary>
        internal void ShowDocument()
        {
            view.Document = PrintingSystem.Document;
            ApplyCommandVisibility();
            ShowPage(0);
        }

        internal void ApplyCommandVisibility()
        {
            foreach (var c in commands)
                foreach (ToolStripItem item in c.Value)
                    item.Visible = PrintingSystem.GetCommandVisibility(c.Key) != CommandVisibility.None;
        }

        void ShowPage(int index)
        {
            view.Page = index;
            pageLabel.Text = view.PageCount == 0 ? "" : (view.Page + 1) + " / " + view.PageCount;
        }

        /// <summary>Prints the document, after the print dialog when asked for.</summary>
        void Print(bool dialog)
        {
            PrintDocument doc = PrintingSystem.Document;
            if (doc == null) return;
            PrintController old = doc.PrintController;
            try
            {
                if (dialog)
                    using (var pd = new PrintDialog { Document = doc, UseEXDialog = true })
                        if (pd.ShowDialog(this) != DialogResult.OK) return;
                doc.PrintController = PrintingSystem.ShowPrintStatusDialog
                    ? new PrintControllerWithStatusDialog(new StandardPrintController()) : (PrintController)new StandardPrintController();
                doc.Print();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                doc.PrintController = old;
                ShowPage(view.Page);
            }
        }
    }

    public class PrintPreviewFormEx : PrintPreviewFormExBase
    {
        internal PrintPreviewFormEx(PrintingSystem printingSystem) : base(printingSystem) { }
    }
}
