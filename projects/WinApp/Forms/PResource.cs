namespace WinApp.Forms
{
    /// <summary>
    /// Settings of the program's documents: the file types a document may have when it is
    /// dropped onto a screen, as a file dialog filter.
    /// </summary>
    internal sealed class PResource
    {
        public static readonly PResource Value = new PResource();

        private PResource()
        {
        }

        public string DocContentFilter
        {
            get { return "Documents|*.pdf;*.doc;*.docx;*.odt;*.rtf;*.txt;*.xls;*.xlsx;*.ods;*.csv;*.htm;*.html;*.xml;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.bmp"; }
        }
    }
}
