namespace Caltevan.XtraEditors
{
	using DevExpress.Utils;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Controls;
	using Caltevan.Data.Rules;

	/// <summary>
	/// LangMemoExViewInfo.
	/// </summary>
	public class LangMemoExViewInfo : MemoExEditViewInfo
	{
		/// <summary>
		/// LangMemoExViewInfo.
		/// </summary>
		/// <param name="item"></param>
		public LangMemoExViewInfo(RepositoryItem item) : base(item)
		{
		}

		/// <summary>
		/// Create button info.
		/// </summary>
		/// <param name="button"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		protected override EditorButtonObjectInfoArgs CreateButtonInfo(EditorButton button, int index)
		{
			// Set on every button info creation so the tooltip follows the current value.
			if (LangHelper.IsPopupButton(button))
			{
				// View button may be localized but tooltip: NO!
				// Do again at create button info.
				button.ToolTip = LangHelper.GetPopupToolTip(EditValue);
			}
			return base.CreateButtonInfo (button, index);
		}
	}
}
