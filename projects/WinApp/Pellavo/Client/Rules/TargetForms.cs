namespace Pellavo.Client.Rules
{
	/// <summary>
	/// Forms that screens open by assembly and class name (ChildForm.CreateChildForm): the
	/// assembly that holds them.
	/// </summary>
	public static class TargetForms
	{
		/// <summary>The assembly of the collection object form, the object picker.</summary>
		public static readonly string Coll01 = typeof(WinApp.Forms.CollForm).Assembly.Location;
	}
}

namespace WinApp.Forms
{
	/// <summary>The class of the form CreateChildForm opens from TargetForms.Coll01.</summary>
	public static class TargetFormState
	{
		/// <summary>The collection object form, which picks objects as an ICollFormPopup.</summary>
		public const string Normal = "WinApp.Forms.CollForm";
	}

	/// <summary>Separators of the commands a screen gets to focus a record.</summary>
	public static class RowCommandType
	{
		/// <summary>Joins a table name and a record id.</summary>
		public const string WinRecordIdSeparator = "|";
	}

	/// <summary>Table names in the record commands of the screens.</summary>
	public static class TargetTableName
	{
		/// <summary>The inspection entries.</summary>
		public const string Insp = Pellavo.Data.Common.CollInspTable.BaseTableName;
	}
}
