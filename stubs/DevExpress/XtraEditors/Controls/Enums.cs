// Stand-in for DevExpress editor enumerations (DevExpress.XtraEditors.Controls).
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Delete, OK, Plus, Minus, Search, Clear, Undo, Redo, Left, Right, Up, Down, SpinUp, SpinDown, SpinLeft, SpinRight }

    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public enum PictureStoreMode { Default, Image, ByteArray }

    public enum StyleIndeterminate { Grayed, Unchecked, Inactive }

    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

    public enum SearchMode { AutoComplete, OnlyInPopup, AutoFilter, AutoSearch }

    public enum StringId
    {
        OK, Cancel, DataEmpty, CheckChecked, CheckUnchecked, CheckIndeterminate,
        PictureEditMenuCut, PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete,
        PictureEditMenuLoad, PictureEditMenuSave, PictureEditOpenFileFilter, PictureEditSaveFileFilter,
        InvalidValueText
    }
}
