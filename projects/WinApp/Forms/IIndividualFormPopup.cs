using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>The individual form shown as a pick list of one or more individuals.</summary>
	public interface IIndividualFormPopup
	{
		bool PopupMultiSelect { get; set; }

		Individual01View GetSelectedRows();
	}
}
