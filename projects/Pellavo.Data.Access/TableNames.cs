namespace Pellavo.Data.Access
{
	/// <summary>
	/// The tables that CodeAccess reads and changes with its own SQL, by the DataSet table names
	/// that DbSettings.TableMapping maps to the source tables (SqlBuilder.GetSourceTable).
	/// </summary>
	internal static class TableNames
	{
		// code lists (IsCodeInUse, IsDefaultCodeValid)
		internal const string CodeList = "CodeList";
		// collection objects: locality, contact, team, project and joint projects
		internal const string CollObject = "CollObject";
		// collection events: locality, project
		internal const string CollEvent = "CollEvent";
		internal const string Locality = "Locality";
		// further references to a contact
		internal const string DetHistory = "DetHistory";
		internal const string CollObjectExtRelation = "CollObjectExtRelation";
		internal const string CollEventEntry = "CollEventEntry";
		internal const string ExtContact = "ExtContact";
		internal const string ExtContactRole = "ExtContactRole";
		// individuals and teams
		internal const string TeamIndividual = "TeamIndividual";
		internal const string Individual = "Individual";
		internal const string IndividualSyn = "IndividualSyn";
		internal const string IndividualLink = "IndividualLink";
		internal const string Team = "Team";
		// projects
		internal const string CollItem = "CollItem";
		internal const string Project = "Project";
		// publications
		internal const string CollObjectPubl = "CollObjectPubl";
		internal const string TaxonPubl = "TaxonPubl";
		internal const string TaxGroupPubl = "TaxGroupPubl";
		internal const string Publication = "Publication";
		internal const string PublicationTag = "PublicationTag";
		// permits
		internal const string CollObjectPermit = "CollObjectPermit";
		internal const string Permit = "Permit";
		internal const string PermitType = "PermitType";
		// templates, places, oceans (Is*CodeInUse)
		internal const string Template = "Template";
		internal const string CollLocation = "CollLocation";
		internal const string Ocean = "Ocean";
		// attribute values by AttributeType: 1 Taxon, 2 Accession, 3 Item
		internal const string TaxonAttr = "TaxonAttr";
		internal const string CollObjectAttr = "CollObjectAttr";
		internal const string CollItemAttr = "CollItemAttr";
		// user logons (CheckUniqueLogon)
		internal const string Personnel = "Personnel";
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
