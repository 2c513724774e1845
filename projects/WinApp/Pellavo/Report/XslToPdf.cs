/*
 * Renders a DataSet into a PDF. The named XSL template is copied into a per-system temp folder and
 * applied to an XML view of the data. The resulting HTML is loaded with GemBox.Document, given a
 * centred "Page n /total" footer, and saved. CreatePdf drives these steps, while CreateReport
 * performs only the XSLT transform.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using GemBox.Document;
using WinApp.Forms;

namespace Pellavo.Report
{
    /// <summary>
    /// XSL 파일을 이용하여 PDF파일 생산 클래스
    /// </summary>
    public sealed class XslToPdf
    {
        private XslToPdf()
        {
        }

        /// <summary>
        /// XSL 파일을 이용하여 PDF파일 생산 (PDF 파일은 임시폴더에 생성됨)
        /// </summary>
        public static bool CreatePdf(DbSettings dbSettings, DataSet ds, string xslFile, string outFile, TemplateTable tblTemplate)
        {
            // 임시폴더에 템플릿 파일 복사

            string tempFolder = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
            // CreateDirectory does nothing when the folder already exists, so every call can make
            // it.
            Directory.CreateDirectory(tempFolder);

            string newTemplateXslFile = TemplateFile.GetTemplateFile(dbSettings, xslFile, tempFolder, tblTemplate);
            if (newTemplateXslFile == null)
            {
                // A template found in no source becomes an exception, not a false result.
                throw new FileNotFoundException(xslFile);
            }
            xslFile = newTemplateXslFile;

            string text = File.ReadAllText(xslFile);
            // The check is a literal substring match, so the attribute must appear exactly in this
            // self-closing form; templates without it return false before any output is written.
            if (false == text.Contains("<xsl:attribute name=\"PageNumber\"/>"))
            {
                return false;
            }

            // outFile is treated as a name inside the temp folder, and any earlier file of that
            // name is removed first.
            outFile = Path.Combine(tempFolder, outFile);
            if (File.Exists(outFile))
            {
                File.Delete(outFile);
            }

            XsltArgumentList xslArg = new XsltArgumentList();

            // The transform output is UTF-8 bytes, decoded here and re-encoded with the same
            // encoding for the HTML loader.
            byte[] reportData = CreateReport(ds, xslFile, xslArg);
            string reportString = new UTF8Encoding().GetString(reportData);

            // GemBox 를 이용하여 PDF파일을 만든다.
            ComponentInfo.SetLicense("FREE-LIMITED-KEY");

            HtmlLoadOptions loadOption = new HtmlLoadOptions();
            loadOption.Encoding = Encoding.UTF8;

            using (MemoryStream html = new MemoryStream(loadOption.Encoding.GetBytes(reportString)))
            {
                DocumentModel document = DocumentModel.Load(html, loadOption);

                Paragraph para = new Paragraph(document, new Inline[]{new Run(document, "Page "), new Field(document, FieldType.Page) {},
                    new Run(document, " /"), new Field(document, FieldType.NumPages)}) {
                    ParagraphFormat = new ParagraphFormat(){Alignment = HorizontalAlignment.Center, SpaceBefore = 10}};

                // The default footer is set, so the page number appears on every page of section 0.
                HeaderFooter header = new HeaderFooter(document, HeaderFooterType.FooterDefault, new Block[] {para});

                // Only the first section receives the footer; any further sections from the HTML
                // load keep none.
                document.Sections[0].HeadersFooters.Add(header);
                document.Save(outFile);
            }

            // The file is passed on only after the using block has saved it.
            Utility.OpenFileProgram(outFile);

            return true;
        }

        private static byte[] CreateReport(DataSet ds, string xslFile, XsltArgumentList xslArg)
        {
            // XmlDataDocument exposes the DataSet's tables and rows as XML nodes for the
            // stylesheet to match.
            XmlDataDocument xmldoc = new XmlDataDocument(ds);
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xslFile);
            MemoryStream outStream = new MemoryStream();
            XmlTextWriter writer = new System.Xml.XmlTextWriter(outStream, UTF8Encoding.UTF8);

            xslt.Transform(xmldoc, xslArg, writer);

            // ToArray copies the whole written buffer regardless of the stream position.
            return outStream.ToArray();
        }
    }
}
