namespace Pellavo.Data.Access
{
	/// <summary>
	/// The tables that CodeAccess reads and changes with its own SQL, by the DataSet table names
	/// that DbSettings.TableMapping maps to the source tables (SqlBuilder.GetSourceTable).
	/// </summary>
	internal static class TableNames
	{
		// code lists (IsCodeInUse, IsDefaultCodeValid)
		internal const string table = "CodeList";
		// collection objects: locality, contact, team, project and joint projects
		internal const string table1 = "CollObject";
		// collection events: locality, project
		internal const string table2 = "CollEvent";
		internal const string table3 = "Locality";
		// further references to a contact
		internal const string table4 = "DetHistory";
		internal const string table5 = "CollObjectExtRelation";
		internal const string table6 = "CollEventEntry";
		internal const string table7 = "ExtContact";
		internal const string table8 = "ExtContactRole";
		// individuals and teams
		internal const string table9 = "TeamIndividual";
		internal const string table10 = "Individual";
		internal const string table11 = "IndividualSyn";
		internal const string table12 = "IndividualLink";
		internal const string table13 = "Team";
		// projects
		internal const string table14 = "CollItem";
		internal const string table15 = "Project";
		// publications
		internal const string table16 = "CollObjectPubl";
		internal const string table17 = "TaxonPubl";
		internal const string table18 = "TaxGroupPubl";
		internal const string table19 = "Publication";
		internal const string table20 = "PublicationTag";
		// permits
		internal const string table21 = "CollObjectPermit";
		internal const string table22 = "Permit";
		internal const string table23 = "PermitType";
		// templates, places, oceans (Is*CodeInUse)
		internal const string table24 = "Template";
		internal const string table25 = "CollLocation";
		internal const string table26 = "Ocean";
		// attribute values by AttributeType: 1 Taxon, 2 Accession, 3 Item
		internal const string table27 = "TaxonAttr";
		internal const string table28 = "CollObjectAttr";
		internal const string table29 = "CollItemAttr";
		// user logons (CheckUniqueLogon)
		internal const string table30 = "Personnel";
	}

	/// <summary>
	/// One row of CodeAccess.UpdateJointProjects: an object and its new joint-project list.
	/// </summary>
	internal sealed class FixJointProsp
	{
		internal int jointno;
		internal string jointsjointto;
	}

	/// <summary>
	/// The Y/N literals of the flag columns that the access classes write in their own SQL.
	/// </summary>
	internal static class BooleanYN
	{
		internal const string QUOTED_TRU = "'Y'";
	}
}
