/*
 * Replaces the DevExpress editors' empty-data text with Strings.DevEx_DataEmpty and leaves every
 * other string to the base localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace WinApp.Forms
{
	public class EditorLocalizer : Localizer
	{
		public EditorLocalizer()
		{
		}

		public override string GetLocalizedString(StringId id)
		{
			if (id == StringId.DataEmpty)
			{
				return Strings.DevEx_DataEmpty;
			}
			return base.GetLocalizedString(id);
		}
	}
}
