// Stand-in for DevExpress editor painters (DevExpress.XtraEditors.Drawing). The editors here are
// drawn by their WinForms parts; a painter is the object an editor registers with its class info.
using System.Drawing;
using DevExpress.Utils;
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
        public EditorButtonObjectInfoArgs(EditorButton button, AppearanceObject backStyle)
        {
            Button = button;
            BackAppearance = backStyle;
        }

        public EditorButton Button { get; private set; }
        public AppearanceObject BackAppearance { get; private set; }
        public Rectangle Bounds { get; set; }
    }
}
