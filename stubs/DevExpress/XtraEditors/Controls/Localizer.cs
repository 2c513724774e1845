// Stand-in for the DevExpress editors' text table (DevExpress.XtraEditors.Controls.Localizer):
// the texts the editors show themselves (buttons, empty list, picture menu), replaceable through
// Localizer.Active.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraEditors.Controls
{
    public class Localizer : XtraLocalizer<StringId>
    {
        static Localizer active;

        /// <summary>The localizer the editors read; setting null restores the built-in texts.</summary>
        public static Localizer Active
        {
            get { return active ?? (active = new Localizer()); }
            set { active = value; }
        }

        protected override void PopulateStringTable()
        {
            AddString(StringId.OK, "OK");
            AddString(StringId.Cancel, "Cancel");
            AddString(StringId.DataEmpty, "No data");
            AddString(StringId.CheckChecked, "Checked");
            AddString(StringId.CheckUnchecked, "Unchecked");
            AddString(StringId.CheckIndeterminate, "Indeterminate");
            AddString(StringId.PictureEditMenuCut, "Cut");
            AddString(StringId.PictureEditMenuCopy, "Copy");
            AddString(StringId.PictureEditMenuPaste, "Paste");
            AddString(StringId.PictureEditMenuDelete, "Delete");
            AddString(StringId.PictureEditMenuLoad, "Load...");
            AddString(StringId.PictureEditMenuSave, "Save As...");
            AddString(StringId.PictureEditOpenFileFilter, "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff|All files|*.*");
            AddString(StringId.PictureEditSaveFileFilter, "PNG|*.png|JPEG|*.jpg|Bitmap|*.bmp");
            AddString(StringId.InvalidValueText, "Invalid value");
        }
    }
}
