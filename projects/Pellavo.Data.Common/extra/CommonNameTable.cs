// The separators TaxonDataSetRules hands to the common-name pivot (TaxonCommonNameTableRules.PivotData).
namespace Pellavo.Data.Common
{
	public static class CommonNameTable
	{
		/// <summary>
		/// Between the names of one language group ("A, B").
		/// </summary>
		public const string FirstName = ", ";

		/// <summary>
		/// Between the language groups ("Foxen; Rävsv").
		/// </summary>
		public const string RestName = "; ";
	}
}
