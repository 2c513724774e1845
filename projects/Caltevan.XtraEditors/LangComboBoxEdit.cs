/*
 * Combo box editor whose value can carry text in several languages, with LangHandler converting
 * between the stored value, a list of language items and the shown text. When
 * LangConfig.UseMultiLanguage is on, the language button or Ctrl+Enter opens a modal
 * LangEditListForm built from Properties and the current value. Only a Yes result writes the
 * edited list back. Typed text and Text assignments are merged into the existing value rather than
 * replacing it. Up/Down keys and the mouse wheel are held back unless EditorScroll is set or the
 * popup is open.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using Caltevan.Data.Rules;

namespace Caltevan.XtraEditors
{
    public class LangComboBoxEdit : DevExpress.XtraEditors.ImageComboBoxEdit
    {

        /// <summary>
        /// Registers the editor with the DevExpress editor registry before the first instance is
        /// created.
        /// </summary>
        static LangComboBoxEdit()
        {
            RepositoryItemLangComboBox.RegisterLangComboBox();
        }

        /// <summary>
        /// True only while ShowEditList shows its modal form; EditorContainsFocus reads it.
        /// </summary>
        bool editListOpen;
        
        public override string EditorTypeName
        {
            get { return "LangComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(true), TypeConverter(typeof(ExpandableObjectConverter))]
        public new RepositoryItemLangComboBox Properties
        {
            get { return (RepositoryItemLangComboBox)base.Properties; }
        }

        /// <summary>
        /// LangHelper finds the language button among Buttons. Pressing it opens the edit list
        /// instead of running the base behaviour, while other buttons behave as usual.
        /// </summary>
        protected override void OnPressButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            if (LangConfig.UseMultiLanguage && buttonInfo.Button.Equals(
              LangHelper.GetPopupButton(Properties.Buttons))){
                  
                ShowEditList();
            }
            else {
                
                base.OnPressButton(buttonInfo);
            }
        }

		/// <summary>
		/// Ctrl+Enter opens the list and Ctrl+Delete clears the value. Up and Down are marked
		/// handled unless EditorScroll is set or the popup is open. Ctrl+C or Ctrl+Insert with the
		/// popup open copies all item descriptions. The base handler still runs afterwards, with
		/// e.Handled already set.
		/// </summary>
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{

			if(LangConfig.UseMultiLanguage && e.KeyCode == Keys.Return && e.Control){

				ShowEditList();
				e.Handled = true;

			} else if(e.Control && e.KeyCode == Keys.Delete){

				EditValue = null;
				e.Handled = true;

			} else if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Down){

				if(!this.Properties.EditorScroll && !IsPopupOpen)
					e.Handled = true;
			
			} else if(e.Control){
				
				if(e.KeyCode == Keys.C || e.KeyCode == Keys.Insert){
					if(IsPopupOpen && CopyItemCollection() > 0)
						e.Handled = true;
				}
				
			}
			base.OnEditorKeyDown(e);
		}
        
        /// <summary>
        /// The form copies appearance, combo options and MaxLength from Properties and opens at
        /// PopupSize next to the editor. With SelectOnly, the form edits ids only and its text
        /// column is read-only.
        /// </summary>
        void ShowEditList()
        {
            editListOpen = true;

            using (LangEditListForm frm = new LangEditListForm())
            {

				frm.LangEditType = Properties.SelectOnly ? LangEditType.IdOnly : LangEditType.IdText;
                frm.LangItems = LangHandler.EditValueToList(EditValue);
                frm.ComboItems = Properties.Items;
                // Lets the form ask for items; the handler raises QueryPopUp so that code which
                // fills Items on popup also runs here.
                frm.FillComboItemList += new EventHandler<System.EventArgs>(frm_FillComboItemList);
                
                frm.ViewList.Appearance.Row.BackColor = Properties.Appearance.BackColor;
                frm.ViewList.Appearance.FocusedCell.BackColor = Properties.Appearance.BackColor;
                frm.ViewList.Appearance.Empty.BackColor = Properties.Appearance.BackColor;
                
                frm.SelectOnly = Properties.SelectOnly;
                frm.repComboEdit.AutoComplete = Properties.AutoComplete;
                frm.repComboEdit.DropDownRows = Properties.DropDownRows;
                frm.repComboEdit.PopupFormWidth = Properties.PopupFormWidth;
                frm.repComboEdit.ReadOnly = Properties.ReadOnly;
                frm.repComboEdit.Sorted = Properties.Sorted;
                frm.repComboEdit.Appearance.BackColor = Properties.Appearance.BackColor;

                frm.repTextEdit.Appearance.BackColor = Properties.Appearance.BackColor;
                frm.repTextEdit.ReadOnly = Properties.SelectOnly;

                frm.MaxLength = Properties.MaxLength;
                
                frm.StartPosition = FormStartPosition.Manual;
                frm.Size = Properties.PopupSize;
                frm.Location = LangHelper.CalcPopupPosition(this, frm.Size);

                if (frm.ShowDialog(this) == DialogResult.Yes)
                {
                    this.EditValue = LangHandler.ListToEditValue(frm.LangItems);
                }
                // A new delegate for the same instance and method compares equal, so this removes
                // the handler added above.
                frm.FillComboItemList -= new EventHandler<System.EventArgs>(frm_FillComboItemList);
			}

            editListOpen = false;
        }

        void frm_FillComboItemList(object sender, System.EventArgs e)
        {
            Properties.RetrieveItems();
        }



        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Assigned text is merged with the current EditValue by LangHandler, and the
                // result, cast to string, is what the base stores; a merge result that is not a
                // string becomes null.
                base.Text = LangHandler.MergeEditValues(value, EditValue) as string;
            }
        }

        /// <summary>
        /// Merges mask box changes into EditValue inside an internal text change bracket; finally
        /// closes the bracket even if the merge throws.
        /// </summary>
        protected override void OnMaskBox_ValueChanged(object sender, System.EventArgs e)
        {
            BeginInternalTextChange();
            try
            {
                this.EditValue = LangHandler.MergeEditValues(MaskBox.GetEditValue(), this.EditValue);
            }
            finally
            {
                EndInternalTextChange();
            }
        }

      
        public override bool EditorContainsFocus
        {
            get
            {
                // Keeps reporting focus while the modal list form is open.
                return base.EditorContainsFocus || editListOpen;
            }
        }

        /// <summary>
        /// While the popup is open, returns LangHandler's display text for the popup's pending
        /// result; otherwise returns it for EditValue. Either way it falls back to the raw value
        /// when LangHandler returns null.
        /// </summary>
        protected override object RealEditValue
        {
            get
            {
                object val = null;
                
                if (IsPopupOpen)
                {
					val = LangHandler.GetDisplayText(PopupForm.ResultValue); 
					if (val == null)
						val = PopupForm.ResultValue;
				}
                else
                {
					val = LangHandler.GetDisplayText(EditValue); 
					if (val == null)
						val = EditValue;
				}
                return val;
            }
        }

		/// <summary>
		/// Marks the wheel event as handled unless EditorScroll is set or the popup is open.
		/// </summary>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e) {
			if(!Properties.EditorScroll && !IsPopupOpen)
				DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true; 
			base.OnMouseWheel(e);
		}
		
		/// <summary>
		/// Writes one description per line to the clipboard. Every item adds a line break, so the
		/// returned length is zero only when Items is empty; OnEditorKeyDown uses it to decide
		/// whether the key was handled.
		/// </summary>
		protected int CopyItemCollection() {
			
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(ImageComboBoxItem e in Properties.Items)
				sb.AppendLine(e.Description);
			if(sb.Length > 0)
				System.Windows.Forms.Clipboard.SetText(sb.ToString());
			
			return sb.Length;
		}
	}
}
