// Stand-in for DevExpress image placement (DevExpress.XtraEditors).
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
}
