// Stand-in for the DevExpress composite link (DevExpress.XtraPrintingLinks.CompositeLink): prints
// several links one after the other in one document, with a page header and footer, on the paper
// and in the orientation set; CreateDocument hands the document to the printing system.
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public class CompositeLink : LinkBase
    {
        public PrintingSystem PrintingSystem { get; set; }

        public LinkCollection Links { get; } = new LinkCollection();

        public PageHeaderFooter PageHeaderFooter { get; set; }

        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public bool Landscape { get; set; }

        /// <summary>Gap between two links' content, in hundredths of an inch.</summary>
        public int BreakSpace { get; set; }

        internal override void CollectContent(List<PrintTable> tables)
        {
            foreach (LinkBase link in Links) link.CollectContent(tables);
        }

        /// <summary>Makes the document from the links' current content and gives it to PrintingSystem.</summary>
        public void CreateDocument()
        {
            var tables = new List<PrintTable>();
            CollectContent(tables);
            PrintingSystem.Document = new LinkDocument(tables, PageHeaderFooter, BreakSpace, PaperKind, Landscape);
        }
    }
}
