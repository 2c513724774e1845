// Stand-in for the DevExpress printing links (DevExpress.XtraPrinting): a link brings a printable
// control's content into a document; page header and footer areas give the text printed at the top
// and bottom of every page, in cells from left to right.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Center, Far }

    /// <summary>Something a document can be made from.</summary>
    public abstract class LinkBase : Component
    {
        /// <summary>Adds the link's content, as tables of display texts, to the list.</summary>
        internal abstract void CollectContent(List<PrintTable> tables);
    }

    /// <summary>Prints one printable control: its visible columns and rows.</summary>
    public class PrintableComponentLink : LinkBase
    {
        public IPrintable Component { get; set; }

        internal override void CollectContent(List<PrintTable> tables)
        {
            if (Component != null) tables.Add(new PrintTable(Component.GetPrintHeaders(), Component.GetPrintRows()));
        }
    }

    public class LinkCollection : Collection<LinkBase>
    {
    }

    /// <summary>Text printed on every page. Content holds its cells: one is centred; with more, the
    /// first is at the left, the last at the right and those between are centred. Cells may hold
    /// [Date Printed], [Time Printed], [Page #], [Pages #] and [Page # of Pages #].</summary>
    public abstract class PageArea
    {
        Font font;

        public Collection<string> Content { get; } = new Collection<string>();

        public Font Font { get { return font ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; } }

        /// <summary>Vertical placement of the cells in the area.</summary>
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderArea : PageArea
    {
    }

    public class PageFooterArea : PageArea
    {
    }

    public class PageHeaderFooter
    {
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header;
            Footer = footer;
        }

        internal PageHeaderArea Header { get; private set; }

        internal PageFooterArea Footer { get; private set; }
    }
}
