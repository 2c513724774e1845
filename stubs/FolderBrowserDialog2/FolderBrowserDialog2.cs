// Stand-in for FolderBrowserDialog2 (a folder picker from an unknown outside library, in the
// System.Windows.Forms namespace): the members the task editor calls, over the framework's
// FolderBrowserDialog, which is sealed and so is wrapped rather than derived from.
namespace System.Windows.Forms
{
    public class FolderBrowserDialog2 : IDisposable
    {
        readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
            set { dialog.SelectedPath = value; }
        }

        public bool ShowNewFolderButton
        {
            get { return dialog.ShowNewFolderButton; }
            set { dialog.ShowNewFolderButton = value; }
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
