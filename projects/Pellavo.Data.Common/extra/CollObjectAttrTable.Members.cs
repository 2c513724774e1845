// Members of the generated CollObjectAttrTable (db/spec/collection.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class CollObjectAttrTable
	{
		/// <summary>
		/// Column names of the attribute query that CollectionDataSetRules pivots: the object key
		/// of the attribute table and the value, class, numeric flag, language and dotted value
		/// columns of the result.
		/// </summary>
		public const string CcColObjectID = "ObjectID";
		public const string CcFldValue = "FldValue";
		public const string CcFldClass = "FldClass";
		public const string CcFldIsNumeric = "FldIsNumeric";
		public const string CcFldLangCode = "FldLangCode";
		public const string CcFldDotValue = "FldDotValue";
	}
}
