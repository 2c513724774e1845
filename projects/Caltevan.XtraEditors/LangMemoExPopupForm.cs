/*
 * A popup form that, in multi-language mode, shows only the UI-language text of the owner's value,
 * and merges the edited text back into the stored value through ResultValue. Without
 * multi-language mode it behaves like the base form.
 */
namespace Caltevan.XtraEditors
{
	using DevExpress.XtraEditors.Popup;
	using DevExpress.XtraEditors;
	using Caltevan.Data.Rules;

	/// <summary>
	/// LangMemoExPopupForm
	/// </summary>
	class LangMemoExPopupForm : MemoExPopupForm
	{
		/// <summary>
		/// LangMemoExPopupForm.
		/// </summary>
		/// <param name="ownerEdit">Property Editor.</param>
		public LangMemoExPopupForm(MemoExEdit ownerEdit):base(ownerEdit)
		{
		}

		/// <summary>
		/// Shows popup.
		/// </summary>
		public override void ShowPopupForm()
		{
			if (!LangConfig.UseMultiLanguage) 
			{
				base.ShowPopupForm();
				return;
			}

			BeginControlUpdate();
			try
			{
				// The memo stays hidden, and the handler hides it again, while the base shows the
				// popup, so the raw stored value is not shown before display text is set.
				Memo.Visible = false;
				Memo.VisibleChanged += Memo_VisibleChanged;
				base.ShowPopupForm();
				Memo.VisibleChanged -= Memo_VisibleChanged;

				// Kept so ResultValue can merge the edited text into the original value.
				m_OldEditValue = OwnerEdit.EditValue;
				var displayValue = LangHandler.GetDisplayText(OwnerEdit.EditValue);
				if (displayValue != null)
				{
					Memo.EditValue = displayValue;
				}
				else
				{
					Memo.EditValue = OwnerEdit.EditValue;
				}
				// Loading display text should not count as a user edit.
				Memo.IsModified = false;
				Memo.Visible = true;
			}
			finally
			{
				EndControlUpdate();
			}
			UpdateMemo();
			FocusFormControl(Memo);
		}

		private void Memo_VisibleChanged(object sender, System.EventArgs e)
		{
			Memo.Visible = false;
		}

		object m_OldEditValue;

		/// <summary>
		/// Gets edit value.
		/// </summary>
		public override object ResultValue => LangHandler.MergeEditValues(Memo.EditValue, m_OldEditValue);
	}
}
