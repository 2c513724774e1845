using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>The taxon form shown as a pick list of one or more taxa.</summary>
	public interface ITaxaFormPopup
	{
		bool PopupMultiSelect { get; set; }

		Taxon01View GetSelectedRows();
	}
}
