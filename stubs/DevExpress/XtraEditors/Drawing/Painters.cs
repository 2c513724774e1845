// Stand-in for DevExpress editor painters (DevExpress.XtraEditors.Drawing). The editors here are
// drawn by their WinForms parts; a painter is only what the program hands over when it registers an
// editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
    }

    public class TextEditPainter : BaseEditPainter
    {
    }

    public class ButtonEditPainter : TextEditPainter
    {
    }

    public class ImageComboBoxEditPainter : ButtonEditPainter
    {
    }

    public class BlobBaseEditPainter : ButtonEditPainter
    {
    }

    public class PictureEditPainter : BaseEditPainter
    {
    }

    /// <summary>One button of an editor as it is laid out: the button and its place.</summary>
    public class EditorButtonObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; private set; }
    }
}
