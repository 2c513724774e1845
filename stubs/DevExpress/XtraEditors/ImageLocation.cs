// Stand-in for DevExpress image placement (DevExpress.XtraEditors).
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, MiddleLeft, MiddleCenter }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
}
