namespace Pellavo.Data.Common
{
	/// <summary>
	/// The column names of the CatalogItem01 view, one per typed column (the half of the class
	/// that InitClass and InitVars read them from).
	/// </summary>
	public partial class CatalogItem01View
	{
		public const string CatItemIDColumn = "CatItemID";
		public const string StorekeeperIDColumn = "StoreID";
		public const string CatIDColumn = "CatID";
		public const string StockIDColumn = "StockID";
		public const string CatNoColumn = "CatNo";
		public const string AltCatItemIDColumn = "AltCatItemID";
		public const string UseItemColumn = "UseItem";
		public const string ModInitColumn = "ModInit";
		public const string ModDateColumn = "ModDate";
		public const string TaxonIDColumn = "TaxonID";
		public const string NameIDColumn = "NameID";
		public const string TaxonColumn = "TaxonName";
		public const string TaxonFullColumn = "TaxonNameFull";
		public const string FamilyIDColumn = "FamilyID";
		public const string FamilyColumn = "Family";
		public const string StockTypeIDColumn = "StockTypeID";
		public const string TypeColumn = "TypeName";
		public const string TypeDescrColumn = "TypeDescr";
		public const string TypeSortColumn = "TypeSort";
		public const string TypeCommentColumn = "TypeComment";
		public const string MatTypeIDColumn = "MatTypeID";
		public const string MatCodeColumn = "MatCode";
		public const string CountryIDColumn = "CountryCode";
		public const string LocalityFullColumn = "LocalityFull";
		public const string StockNoColumn = "StockNo";
		public const string CollDateColumn = "CollDate";
		public const string CollectorColumn = "Collector";
		public const string ObjectIDColumn = "ObjectID";
		public const string AccNoFullColumn = "AccNoFull";
		public const string AccInfoColumn = "AccInfo";
		public const string IPENColumn = "IpenNumber";
		public const string StatusIDColumn = "Status";
		public const string ProvenanceIDColumn = "ProvenanceID";
		public const string DetLevelIDColumn = "DetLevelID";
		public const string InfoURLColumn = "InfoURL";
	}
}
