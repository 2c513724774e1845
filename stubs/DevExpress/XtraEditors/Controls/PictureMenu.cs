// Stand-in for the DevExpress picture menu (DevExpress.XtraEditors.Controls.PictureMenu): the
// context menu of a picture editor: cut, copy, paste, delete, load and save.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The context menu of a picture editor: cut, copy, paste, delete, load and save.</summary>
    public class PictureMenu
    {
        readonly ContextMenuStrip strip = new ContextMenuStrip();

        public PictureMenu(PictureEdit edit)
        {
            Localizer l = Localizer.Active;
            Items = new[]
            {
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuCut), (s, e) => { edit.CopyImage(); edit.SetImageFromMenu(null); }),
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuCopy), (s, e) => edit.CopyImage()),
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuPaste), (s, e) => { if (Clipboard.ContainsImage()) edit.SetImageFromMenu(Clipboard.GetImage()); }),
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuDelete), (s, e) => edit.SetImageFromMenu(null)),
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuLoad), (s, e) => edit.LoadImage()),
                new DXMenuItem(l.GetLocalizedString(StringId.PictureEditMenuSave), (s, e) => edit.SaveImage())
            };
            foreach (DXMenuItem item in Items) strip.Items.Add(item.Item);
        }

        public DXMenuItem[] Items { get; private set; }

        internal void Show(Control control, Point location, bool readOnly, bool hasImage)
        {
            Items[0].Enabled = !readOnly && hasImage;
            Items[1].Enabled = hasImage;
            Items[2].Enabled = !readOnly;
            Items[3].Enabled = !readOnly && hasImage;
            Items[4].Enabled = !readOnly;
            Items[5].Enabled = hasImage;
            if (Array.Exists(Items, i => i.Visible)) strip.Show(control, location);
        }
    }
}
