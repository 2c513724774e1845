// Stand-in for the DevExpress printing system (DevExpress.XtraPrinting.PrintingSystem): it holds the
// document a link created, the page settings taken from the default printer, which commands its
// preview window offers, and the preview window itself (a print preview over the document).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
    /// <summary>The commands of the preview window. Print, PrintDirect, Scale and ClosePreview have
    /// a button in this stand-in's preview; the others have none, so their visibility is only kept.</summary>
    public enum PrintingSystemCommand { Print, PrintDirect, Scale, ClosePreview, ExportFile, SendFile, Open, Save, Watermark, EditPageHF, HandTool, Customize }

    public enum CommandVisibility { None, All }

    public class XtraPageSettings
    {
        /// <summary>The paper, A4 or Letter by the region until a printer's default is assigned.</summary>
        public PaperKind PaperKind { get; private set; } = RegionInfo.CurrentRegion.IsMetric ? PaperKind.A4 : PaperKind.Letter;

        /// <summary>Takes the paper of the default printer; with no printer installed the paper stays.</summary>
        public void AssignDefaultPrinterSettings()
        {
            try
            {
                var printer = new PrinterSettings();
                if (printer.IsValid) PaperKind = printer.DefaultPageSettings.PaperSize.Kind;
            }
            catch (InvalidPrinterException) { }
        }
    }

    public class PrintingSystem : Component
    {
        readonly Dictionary<PrintingSystemCommand, CommandVisibility> visibility = new Dictionary<PrintingSystemCommand, CommandVisibility>();
        PrintPreviewFormEx preview;
        LinkDocument document;

        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();

        /// <summary>Whether printing shows the dialog that tells which page is being printed.</summary>
        public bool ShowPrintStatusDialog { get; set; } = true;

        /// <summary>The preview window over this system's document.</summary>
        public PrintPreviewFormEx PreviewFormEx
        {
            get
            {
                if (preview == null || preview.IsDisposed) preview = new PrintPreviewFormEx(this);
                return preview;
            }
        }

        /// <summary>The document the last CreateDocument of a link made.</summary>
        internal LinkDocument Document
        {
            get { return document; }
            set
            {
                if (document != null && document != value) document.Dispose();
                document = value;
                if (preview != null && !preview.IsDisposed) preview.ShowDocument();
            }
        }

        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility value)
        {
            visibility[command] = value;
            if (preview != null && !preview.IsDisposed) preview.ApplyCommandVisibility();
        }

        internal CommandVisibility GetCommandVisibility(PrintingSystemCommand command)
        {
            CommandVisibility v;
            return visibility.TryGetValue(command, out v) ? v : CommandVisibility.All;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                preview?.Dispose();
                document?.Dispose();
                document = null;
            }
            base.Dispose(disposing);
        }
    }
}
