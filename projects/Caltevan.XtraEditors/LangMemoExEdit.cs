/*
 * A memo editor that, in multi-language mode, sends its language popup button and Ctrl+Enter to a
 * modal per-language edit dialog instead of the ordinary popup. ShowEditList closes any open popup
 * and sets up the dialog from Properties. It loads EditValue as a list of language items and
 * writes the merged value back only when the dialog returns Yes. While the dialog is open,
 * editListOpen keeps EditorContainsFocus true.
 */
namespace Caltevan.XtraEditors
{
	using System;
	using System.ComponentModel;

	using System.Windows.Forms;
	using System.Drawing;
	using Caltevan.Data.Rules;

	/// <summary>
	/// LangMemoExEdit.
	/// </summary>
	public class LangMemoExEdit : DevExpress.XtraEditors.MemoExEdit
	{
		public override string EditorTypeName => "LangMemoExEdit";
		
		#region Properties
		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[ 
		Description("Gets an object containing this editor's settings."), 
		Category("Properties"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new RepositoryItemLangMemoExEdit Properties => (RepositoryItemLangMemoExEdit)base.Properties;
		#endregion


		#region Events
		/// <summary>
		/// Initializes editor.
		/// </summary>
		static LangMemoExEdit()
		{
			RepositoryItemLangMemoExEdit.RegisterLangMemoExEdit();
		}

		/// <summary>
		/// Default events for buttons.
		/// </summary>
		/// <param name="buttonInfo">Clicked button.</param>
		protected override void OnPressButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
		{
			// Only the language popup button is diverted; every other button keeps the base
			// behaviour.
			if (LangConfig.UseMultiLanguage 
				&& buttonInfo.Button.Equals(LangHelper.GetPopupButton(Properties.Buttons)))
			{
				ShowEditList();
			}
			else
			{
				base.OnPressButton(buttonInfo);
			}
		}
		#endregion


		#region Overrides
		/// <summary>
		/// Creates popup form.
		/// </summary>
		/// <returns></returns>
		protected override DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm()
		{
			return new LangMemoExPopupForm(this);
		}

		/// <summary>
		/// Handles ctrl-enter.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{
			// Ctrl+Enter is marked handled, but the base handler still receives the event
			// afterwards.
			if (LangConfig.UseMultiLanguage && e.KeyCode == Keys.Return && e.Control)
			{
				ShowEditList();
				e.Handled = true;
			}
			base.OnEditorKeyDown (e);
		}
		#endregion


		#region Language handling
		/// <summary>
		/// Edits translated memo.
		/// </summary>
		private void ShowEditList()
		{
			// Closes the inline popup first so it does not stay open beside the modal dialog.
			if (PopupForm != null) PopupForm.ClosePopup();

			// Set before the dialog takes focus so EditorContainsFocus still reports the editor as
			// focused meanwhile.
			editListOpen = true;
			using (var frm = new LangEditListForm())
			{
				// Zero or negative PopupMemoLines selects the MemoEx dialog style; for example 0
				// gives MemoEx, while 5 gives a plain memo of 5 lines.
				if (Properties.PopupMemoLines <= 0)
				{
					frm.LangEditType = LangEditType.MemoEx;
					frm.repMemoExEdit.AcceptsReturn = Properties.AcceptsReturn;
					frm.repMemoExEdit.AcceptsTab = Properties.AcceptsTab;
					frm.repMemoExEdit.ScrollBars = Properties.ScrollBars;
					frm.repMemoExEdit.WordWrap = Properties.WordWrap;
					Size size = frm.repMemoExEdit.PopupFormSize;
					// The inner memo popup is 10 pixels narrower than PopupSize, so a width of 300
					// becomes 290.
					size.Width = Properties.PopupSize.Width - 10;
					frm.repMemoExEdit.PopupFormSize = size;
				}
				else
				{
					frm.LangEditType = LangEditType.Memo;
					frm.repMemoEdit.AcceptsReturn = Properties.AcceptsReturn;
					frm.repMemoEdit.AcceptsTab = Properties.AcceptsTab;
					// Three lines or fewer always get a vertical scroll bar, whatever ScrollBars
					// says.
					frm.repMemoEdit.ScrollBars = (Properties.PopupMemoLines <= 3)
						? ScrollBars.Vertical
						: Properties.ScrollBars;
					frm.repMemoEdit.WordWrap = Properties.WordWrap;
					frm.repMemoEdit.LinesCount = Properties.PopupMemoLines;
				}
				frm.LangItems = LangHandler.EditValueToList(EditValue);
				frm.AllowHtmlDraw = Properties.AllowHtmlDraw;
				frm.MaxLength = Properties.MaxLength;

				// A manual start position is needed for the computed Location to take effect.
				frm.StartPosition = FormStartPosition.Manual;
				frm.Size = Properties.PopupSize;
				frm.Location = LangHelper.CalcPopupPosition(this, frm.Size);
				if (frm.ShowDialog(this) == DialogResult.Yes)
				{
					// Any result other than Yes discards the dialog's edits.
					EditValue = LangHandler.ListToEditValue(frm.LangItems);
				}
			}
			editListOpen = false;
		}
		#endregion

        #region Popup Size fix
		private bool editListOpen;

        /// <inheritdoc />
        public override bool EditorContainsFocus => base.EditorContainsFocus || editListOpen;
		#endregion
	}
}
