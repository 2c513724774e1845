using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>The location and feature trees shown as a pick list of locations.</summary>
	public interface ICollLocationFormPopup
	{
		CollLocationTable GetSelectedRows();
	}
}
