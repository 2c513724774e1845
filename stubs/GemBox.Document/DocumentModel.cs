// Stand-in for GemBox.Document (commercial, not served): a plain document model with the members
// XslToPdf calls. It keeps the loaded HTML and saves it as HTML only; the page-number footer is
// accepted but not laid out. Turning HTML into PDF needs the real library, so saving to any other
// format throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GemBox.Document
{
    public static class ComponentInfo
    {
        // The stand-in needs no key.
        public static void SetLicense(string serialKey)
        {
        }
    }

    public class HtmlLoadOptions
    {
        public HtmlLoadOptions()
        {
            Encoding = Encoding.UTF8;
        }

        public Encoding Encoding { get; set; }
    }

    public class DocumentModel
    {
        string html;

        DocumentModel()
        {
            Sections = new List<Section> { new Section() };
        }

        public IList<Section> Sections { get; private set; }

        public static DocumentModel Load(Stream stream, HtmlLoadOptions options)
        {
            using (StreamReader reader = new StreamReader(stream, options.Encoding))
            {
                return new DocumentModel { html = reader.ReadToEnd() };
            }
        }

        public void Save(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext != ".htm" && ext != ".html")
                throw new NotSupportedException("Saving as '" + ext + "' needs GemBox.Document, which is not available here; only HTML can be saved.");
            File.WriteAllText(path, html, Encoding.UTF8);
        }
    }

    public class Section
    {
        public Section()
        {
            HeadersFooters = new HeaderFooterCollection();
        }

        public HeaderFooterCollection HeadersFooters { get; private set; }
    }

    public class HeaderFooterCollection : List<HeaderFooter>
    {
    }

    public enum HeaderFooterType
    {
        FooterDefault
    }

    public enum HorizontalAlignment
    {
        Center
    }

    public enum FieldType
    {
        Page,
        NumPages
    }

    public abstract class Block
    {
    }

    public abstract class Inline
    {
    }

    public class HeaderFooter
    {
        public HeaderFooter(DocumentModel document, HeaderFooterType headerFooterType, params Block[] blocks)
        {
        }
    }

    public class ParagraphFormat
    {
        public HorizontalAlignment Alignment { get; set; }

        public double SpaceBefore { get; set; }
    }

    public class Paragraph : Block
    {
        public Paragraph(DocumentModel document, params Inline[] inlines)
        {
        }

        public ParagraphFormat ParagraphFormat { get; set; }
    }

    public class Run : Inline
    {
        public Run(DocumentModel document, string text)
        {
        }
    }

    public class Field : Inline
    {
        public Field(DocumentModel document, FieldType fieldType)
        {
        }
    }
}
