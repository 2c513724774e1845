// Stand-in for the DevExpress editor host base (DevExpress.XtraEditors.Container.EditorContainer):
// the base of the grid, tree list and vertical grid. It owns repository items for its cells and
// shows one in-place editor at a time:
//   ActivateEditor(item, bounds, value) makes an editor from the item (item.CreateEditor(), so the
//     item's handlers fire with the editor as sender), places it over the cell as a child of this
//     control, gives it the cell value without raising its change events, and focuses it; until it
//     is hidden its changes, keys and leaving reach the host's OnActiveEditorValueChanged,
//     OnActiveEditorKeyDown and OnActiveEditorLeave;
//   PostEditor(out value) validates the typed input and returns the editor's value and whether the
//     user changed it;
//   HideActiveEditor() removes the editor and gives the focus back to the host;
//   RaiseEvent(key, e) calls the handlers a host keeps under the key in Events.
// Cells that show no editor take their text from item.GetDisplayText(value).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : BaseControl, ISupportInitialize
    {
        BaseEdit activeEditor;

        public EditorContainer()
        {
            RepositoryItems = new RepositoryItemCollection();
        }

        /// <summary>The repository items this host owns.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>A repository shared with other hosts of the form.</summary>
        public PersistentRepository ExternalRepository { get; set; }

        /// <summary>The in-place editor being shown, or null.</summary>
        [Browsable(false)]
        public BaseEdit ActiveEditor { get { return activeEditor; } }

        /// <summary>Calls the handlers stored under the key, with this control as sender.</summary>
        protected void RaiseEvent(object key, EventArgs e) { RepositoryItem.InvokeHandlers(Events[key], this, e); }

        public virtual void BeginInit() { }

        public virtual void EndInit() { }

        /// <summary>Shows an editor made from the item over the bounds, holding the value, and focuses it.</summary>
        protected internal BaseEdit ActivateEditor(RepositoryItem item, Rectangle bounds, object value)
        {
            HideActiveEditor();
            BaseEdit edit = item.CreateEditor();
            edit.Properties.BorderStyle = BorderStyles.NoBorder;
            edit.Properties.LockEvents();
            try { edit.EditValue = value; }
            finally { edit.Properties.UnLockEvents(); }
            edit.IsModified = false;
            edit.Bounds = bounds;
            Controls.Add(edit);
            edit.BringToFront();
            activeEditor = edit;
            edit.Focus();
            edit.EditValueChanged += OnActiveEditorValueChanged;
            edit.KeyDown += OnActiveEditorKeyDown;
            edit.Leave += OnActiveEditorLeave;
            return edit;
        }

        /// <summary>Puts a character typed on the host into the editor just opened, in place of its text; false when it takes no typing.</summary>
        protected internal static bool TypeInto(BaseEdit editor, char c)
        {
            var text = editor as TextEdit;
            if (text == null || !text.CanType) return false;
            text.SelectAll();
            text.SelectedText = c.ToString();
            return true;
        }

        protected virtual void OnActiveEditorValueChanged(object sender, EventArgs e) { }

        protected virtual void OnActiveEditorKeyDown(object sender, KeyEventArgs e) { }

        protected virtual void OnActiveEditorLeave(object sender, EventArgs e) { }

        /// <summary>Validates the active editor's input; gives its value and whether the user changed it.</summary>
        protected internal bool PostEditor(out object value)
        {
            value = null;
            if (activeEditor == null) return false;
            bool modified = activeEditor.IsModified;
            activeEditor.DoValidate();
            value = activeEditor.EditValue;
            return modified;
        }

        /// <summary>Removes the active editor and gives the focus back to the host.</summary>
        protected internal void HideActiveEditor()
        {
            if (activeEditor == null) return;
            BaseEdit edit = activeEditor;
            activeEditor = null;
            edit.EditValueChanged -= OnActiveEditorValueChanged;
            edit.KeyDown -= OnActiveEditorKeyDown;
            edit.Leave -= OnActiveEditorLeave;
            bool hadFocus = edit.ContainsFocus;
            Controls.Remove(edit);
            edit.Dispose();
            if (hadFocus && CanFocus) Focus();
        }
    }
}
