using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// The collection form shown as a pick list: the caller arms multi-select (and chooses objects
	/// or items) before ShowAsPopup and reads the picked rows afterwards.
	/// </summary>
	public interface ICollFormPopup
	{
		bool PopupMultiSelect { get; set; }

		bool PopupSelectItems { get; set; }

		CollObject01View GetSelectedRows();
	}
}
