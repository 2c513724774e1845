namespace WinApp.Forms
{
	/// <summary>Ids of the data conditions (DataCondTable) the report screens add themselves.</summary>
	public static class DataCondType
	{
		/// <summary>The item (resource) type of a label.</summary>
		public const int ResItemType = 1;
	}
}
