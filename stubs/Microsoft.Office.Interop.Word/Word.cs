// Stand-in for Microsoft.Office.Interop.Word (COM automation of Microsoft Word, not served): the
// types the mail merge uses. Word cannot run here, so creating an ApplicationClass throws
// PlatformNotSupportedException and the merge reports that error; nothing past it is reached.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    public enum WdMailMergeMainDocType
    {
        wdFormLetters,
        wdCatalog
    }

    public enum WdMailMergeDestination
    {
        wdSendToNewDocument,
        wdSendToPrinter
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges
    }

    public enum WdWindowState
    {
        wdWindowStateNormal
    }

    public interface _Application
    {
        Documents Documents { get; }
        bool Visible { get; set; }
        WdWindowState WindowState { get; set; }
        void Activate();
    }

    public interface Documents
    {
        _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
    }

    public interface _Document
    {
        MailMerge MailMerge { get; }
        Fields Fields { get; }
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Fields : IEnumerable
    {
    }

    public interface Field
    {
        Range Code { get; }
        void Delete();
    }

    public interface Range
    {
        string Text { get; }
    }

    public interface MailMerge
    {
        WdMailMergeMainDocType MainDocumentType { get; set; }
        WdMailMergeDestination Destination { get; set; }
        bool SuppressBlankLines { get; set; }
        MailMergeDataSource DataSource { get; }
        void OpenDataSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
            ref object LinkToSource, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Connection,
            ref object SQLStatement, ref object SQLStatement1, ref object OpenExclusive, ref object SubType);
        void Execute(ref object Pause);
    }

    public interface MailMergeDataSource
    {
        int FirstRecord { get; set; }
        int LastRecord { get; set; }
    }

    public class ApplicationClass : _Application
    {
        public ApplicationClass()
        {
            throw new PlatformNotSupportedException("Microsoft Word is not available on this system.");
        }

        public Documents Documents
        {
            get { throw new PlatformNotSupportedException(); }
        }

        public bool Visible
        {
            get { throw new PlatformNotSupportedException(); }
            set { throw new PlatformNotSupportedException(); }
        }

        public WdWindowState WindowState
        {
            get { throw new PlatformNotSupportedException(); }
            set { throw new PlatformNotSupportedException(); }
        }

        public void Activate()
        {
            throw new PlatformNotSupportedException();
        }
    }
}
