// Stand-in for DevExpress editor enumerations (DevExpress.XtraEditors.Controls).
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, SpinUp }

    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, HotFlat }

    public enum PictureSizeMode { Clip, Zoom, Squeeze }

    public enum PictureStoreMode { Default, ByteArray }

    public enum StyleIndeterminate { Grayed, Unchecked, Inactive }

    public enum ExceptionMode { DisplayError, NoAction }

    public enum SearchMode { AutoComplete, OnlyInPopup, AutoFilter }

    public enum StringId
    {
        OK, Cancel, DataEmpty, CheckChecked, CheckUnchecked, CheckIndeterminate,
        PictureEditMenuCut, PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete,
        PictureEditMenuLoad, PictureEditMenuSave, PictureEditOpenFileFilter, PictureEditSaveFileFilter,
        InvalidValueText
    }
}
