/*
 * Translates the column headings of an import source into descriptions of a target table and
 * field. The constructor fills a case-insensitive dictionary that maps each heading to a
 * FieldInfo. A FieldInfo names a table and, where given, a field, a conversion kind and a boolean
 * flag; item columns also carry an item index from 0 to 9. GetValue resolves a heading in a fixed
 * order and stops at the first hit: an exact key, then the AtrA_, AtrI_ and AtrT_ attribute
 * prefixes, then a multilingual template key ending in _*. Exact and prefix matches come back as
 * new FieldInfo objects built from the stored entry, with the heading filled in as field name
 * where none is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Import.Core
{
	/// <summary>
	/// Holds one dictionary that the constructor fills and GetValue reads; no other member touches
	/// it, so a single instance can answer any number of lookups once built.
	/// </summary>
	internal class FieldMap
	{
		/// <summary>
		/// Keyed by heading and compared with StringComparer.OrdinalIgnoreCase, so accno and AccNo
		/// find the same entry. Dictionary.Add throws ArgumentException when a heading equals an
		/// existing one ignoring case, so a duplicate makes the constructor fail. Many headings
		/// point at the same table and field and act as aliases. Keys ending in _* and the three
		/// bare Atr prefixes are reached mainly through the rewriting that GetValue does.
		/// </summary>
		private Dictionary<string, FieldInfo> f = new Dictionary<string, FieldInfo>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Registers every known heading, grouped by target table. Order matters only for
		/// duplicates: Add throws on the second of two headings that match ignoring case. A new
		/// heading must therefore be checked against the whole list, including the ten generated
		/// item sets. GetValue uses the heading itself as field name for any entry whose FieldName
		/// is null.
		/// </summary>
		public FieldMap()
		{
			// Action and Repeat name only the General table, with no field, conversion or flag
			// passed.
			f.Add("Action", new FieldInfo("General"));
			f.Add("Repeat", new FieldInfo("General"));

			// Genus
			f.Add("Genus", new FieldInfo("ExTaxGroup", "GroupName", ExConvType.Genus));
			// Genus headings all go to ExTaxGroup. Genus itself is the only entry in the map with
			// the Genus conversion, and Family lands in GroupNameParent rather than a field of its
			// own name.
			f.Add("GenusAuthor", new FieldInfo("ExTaxGroup", "Author"));
			f.Add("GenusDescr", new FieldInfo("ExTaxGroup", "Descr"));
			// A key ending in _* is a multilingual template. GetValue reaches it in two cases:
			// when a heading such as GenusCommonName has no exact entry, or when a heading splits
			// into two underscore parts and LangConfig.HasLanguage accepts the second.
			// GenusCommonName_xx, for an accepted code xx, therefore maps to CommonName with the
			// MultiLingual conversion.
			f.Add("GenusCommonName_*", new FieldInfo("ExTaxGroup", "CommonName", ExConvType.MultiLingual));
			f.Add("GenusAltCommonName_*", new FieldInfo("ExTaxGroup", "AltCommonName", ExConvType.MultiLingual));
			f.Add("GenusNameSource", new FieldInfo("ExTaxGroup", "NameSource"));
			f.Add("Family", new FieldInfo("ExTaxGroup", "GroupNameParent"));

			// TaxonName
			f.Add("Cultivar", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			// The name parts (cultivar, cultivar group, infraspecific names, species) use the
			// TaxonName conversion. Authors, NameLink and NameSource carry neither a conversion
			// nor a field name.
			f.Add("CultivarGroup", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			// The three infraspecific levels are told apart by the digit in the heading, not by
			// the item index used for ExCollItem. Each level has a type with the InfraType
			// conversion, a name and an author.
			f.Add("InfraType1", new FieldInfo("ExTaxonName", ExConvType.InfraType));
			f.Add("InfraName1", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			f.Add("InfraAuthor1", new FieldInfo("ExTaxonName"));
			f.Add("InfraType2", new FieldInfo("ExTaxonName", ExConvType.InfraType));
			f.Add("InfraName2", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			f.Add("InfraAuthor2", new FieldInfo("ExTaxonName"));
			f.Add("InfraType3", new FieldInfo("ExTaxonName", ExConvType.InfraType));
			f.Add("InfraName3", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			f.Add("InfraAuthor3", new FieldInfo("ExTaxonName"));
			f.Add("Species", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			f.Add("SpeciesAuthor", new FieldInfo("ExTaxonName"));
			// TradeName has its own conversion, while AppendTradeName writes UseTradeName through
			// the Bool conversion.
			f.Add("TradeName", new FieldInfo("ExTaxonName", ExConvType.TradeName));
			f.Add("AppendTradeName", new FieldInfo("ExTaxonName", "UseTradeName", ExConvType.Bool));
			// Hybrid parents are given by name and go through the TaxonName conversion into
			// TaxonNameHyb1 and TaxonNameHyb2 of the same ExTaxonName target.
			f.Add("HybridParent1Name", new FieldInfo("ExTaxonName", "TaxonNameHyb1", ExConvType.TaxonName));
			f.Add("HybridParent2Name", new FieldInfo("ExTaxonName", "TaxonNameHyb2", ExConvType.TaxonName));
			f.Add("InfraGroupName", new FieldInfo("ExTaxonName", "InfraGroupName"));
			// NomenclStatus, NamePubl and NameComment are renamed to NomStatus, PublRef and
			// Comment, with no conversion.
			f.Add("NomenclStatus", new FieldInfo("ExTaxonName", "NomStatus"));
			f.Add("NamePubl", new FieldInfo("ExTaxonName", "PublRef"));
			f.Add("NameLink", new FieldInfo("ExTaxonName"));
			f.Add("NameSource", new FieldInfo("ExTaxonName"));
			f.Add("NameComment", new FieldInfo("ExTaxonName", "Comment"));
			f.Add("TaxonName", new FieldInfo("ExTaxonName", ExConvType.TaxonName));
			// TaxonID, NameID, NameID1 and NameID2 pass into fields of the same names on
			// ExTaxonName.
			f.Add("TaxonID", new FieldInfo("ExTaxonName", "TaxonID"));
			f.Add("NameID", new FieldInfo("ExTaxonName", "NameID"));
			f.Add("NameID1", new FieldInfo("ExTaxonName", "NameID1"));
			f.Add("NameID2", new FieldInfo("ExTaxonName", "NameID2"));

			// Taxon
			f.Add("IUCNRedListCode", new FieldInfo("ExTaxon", "RedListGlobCode", true));
			// Most Taxon headings pass true as the last argument, and many come in alias sets that
			// share one ExTaxon field. For example, IUCNRedListCode and IUCNRedCode both fill
			// RedListGlobCode. LocalRedListCode joins the national pair in RedListNatCode, and
			// BlackListCode, BlackCode and InvasivenessCode all fill BlackListRegCode.
			f.Add("IUCNRedCode", new FieldInfo("ExTaxon", "RedListGlobCode", true));
			f.Add("RegionalRedListCode", new FieldInfo("ExTaxon", "RedListRegCode", true));
			f.Add("RegRedCode", new FieldInfo("ExTaxon", "RedListRegCode", true));
			f.Add("NationalRedListCode", new FieldInfo("ExTaxon", "RedListNatCode", true));
			f.Add("NatRedCode", new FieldInfo("ExTaxon", "RedListNatCode", true));
			f.Add("LocalRedListCode", new FieldInfo("ExTaxon", "RedListNatCode", true));
			f.Add("BlackListCode", new FieldInfo("ExTaxon", "BlackListRegCode", true));
			f.Add("BlackCode", new FieldInfo("ExTaxon", "BlackListRegCode", true));
			f.Add("InvasivenessCode", new FieldInfo("ExTaxon", "BlackListRegCode", true));
			f.Add("CITESCode", new FieldInfo("ExTaxon", "CitesCatCode", true));
			f.Add("CITESCatCode", new FieldInfo("ExTaxon", "CitesCatCode", true));
			// Date headings come as a plain name and a name ending in Fmt; here both map to
			// CitesDate with the Date conversion. CheckedDate and CheckedDateFmt below follow the
			// same pairing.
			f.Add("CITESDate", new FieldInfo("ExTaxon", "CitesDate", ExConvType.Date, true));
			f.Add("CITESDateFmt", new FieldInfo("ExTaxon", "CitesDate", ExConvType.Date, true));
			f.Add("CITESComment", new FieldInfo("ExTaxon", "CitesComment", true));
			// HardinessCode and LifeFormCode name no field, while their shorter aliases Hardiness
			// and LifeForm point at HardinessCode and LifeFormCode explicitly.
			f.Add("HardinessCode", new FieldInfo("ExTaxon", true));
			f.Add("Hardiness", new FieldInfo("ExTaxon", "HardinessCode", true));
			f.Add("LifeFormCode", new FieldInfo("ExTaxon", true));
			f.Add("LifeForm", new FieldInfo("ExTaxon", "LifeFormCode", true));
			// Two templates, TaxonDistribution_* and Distribution_*, feed the same Distribution
			// field. Distribution and TaxonDistribution headings, with or without an accepted
			// language suffix, therefore land in one place.
			f.Add("TaxonDistribution_*", new FieldInfo("ExTaxon", "Distribution", ExConvType.MultiLingual, true));
			f.Add("Distribution_*", new FieldInfo("ExTaxon", "Distribution", ExConvType.MultiLingual, true));
			f.Add("TaxonDistributionNote", new FieldInfo("ExTaxon", "DistributionNote", true));
			f.Add("DistributionNote", new FieldInfo("ExTaxon", "DistributionNote", true));
			f.Add("TaxonHabitat_*", new FieldInfo("ExTaxon", "Habitat", ExConvType.MultiLingual, true));
			f.Add("TaxonHabitatNote", new FieldInfo("ExTaxon", "HabitatNote", true));
			f.Add("HabitatNote", new FieldInfo("ExTaxon", "HabitatNote", true));
			// The two description templates likewise share Descr, and TaxonLabelText_* fills
			// LabelText.
			f.Add("TaxonDescr_*", new FieldInfo("ExTaxon", "Descr", ExConvType.MultiLingual, true));
			f.Add("TaxonDescription_*", new FieldInfo("ExTaxon", "Descr", ExConvType.MultiLingual, true));
			f.Add("TaxonKeyWord", new FieldInfo("ExTaxon", "KeyWord", true));
			f.Add("TaxonLabelText_*", new FieldInfo("ExTaxon", "LabelText", ExConvType.MultiLingual, true));
			f.Add("TaxonComment", new FieldInfo("ExTaxon", "Comment", true));
			// Provisional is the only Taxon heading converted with Bool and the only one in this
			// group passed no true flag.
			f.Add("Provisional", new FieldInfo("ExTaxon", ExConvType.Bool));
			f.Add("TaxonRestrictCode", new FieldInfo("ExTaxon", "RestrictCode", true));
			f.Add("UsageType_*", new FieldInfo("ExTaxon", "UsageType", ExConvType.MultiLingual, true));
			f.Add("UsageNote", new FieldInfo("ExTaxon", "UsageNote", true));
			f.Add("TaxonCultivation", new FieldInfo("ExTaxon", "Cultivation", true));
			f.Add("TaxonPropagation", new FieldInfo("ExTaxon", "Propagation", true));
			f.Add("CheckedDate", new FieldInfo("ExTaxon", "CheckedDate", ExConvType.Date, true));
			f.Add("CheckedDateFmt", new FieldInfo("ExTaxon", "CheckedDate", ExConvType.Date, true));
			f.Add("CheckedInit", new FieldInfo("ExTaxon", "CheckedInit", true));

			// TaxonAttr
			f.Add("AtrT_", new FieldInfo("ExTaxonAttr"));

			// CommonName
			f.Add("TaxonCommonNameID", new FieldInfo("ExTaxonCommonName", "CommonNameID"));
			// Common names go to ExTaxonCommonName, and none of these five pass a flag. GetValue
			// routes any heading starting with AtrT_ to the bare AtrT_ prefix entry registered
			// just before.
			f.Add("TaxonCommonNameType", new FieldInfo("ExTaxonCommonName", "NameTypeCode"));
			f.Add("TaxonCommonName", new FieldInfo("ExTaxonCommonName", "CommonName"));
			f.Add("TaxonCommonNameRank", new FieldInfo("ExTaxonCommonName", "NameRank"));
			f.Add("TaxonCommonNameComment", new FieldInfo("ExTaxonCommonName", "Comment"));

			// TaxonParentage
			f.Add("TaxonParent1Name", new FieldInfo("ExTaxonParentage", "TaxonName1", true));
			// Parent 1 and parent 2 are numbered in the field names, not by item index. Names and
			// sex pass true, the percentages pass nothing extra, and the Certain fields use the
			// Bool conversion.
			f.Add("TaxonParent2Name", new FieldInfo("ExTaxonParentage", "TaxonName2", true));
			f.Add("TaxonParent1Sex", new FieldInfo("ExTaxonParentage", "SexType1", true));
			f.Add("TaxonParent2Sex", new FieldInfo("ExTaxonParentage", "SexType2", true));
			f.Add("TaxonParent1Perc", new FieldInfo("ExTaxonParentage", "Perc1"));
			f.Add("TaxonParent2Perc", new FieldInfo("ExTaxonParentage", "Perc2"));
			f.Add("TaxonParent1Certain", new FieldInfo("ExTaxonParentage", "Certain1", ExConvType.Bool));
			f.Add("TaxonParent2Certain", new FieldInfo("ExTaxonParentage", "Certain2", ExConvType.Bool));
			f.Add("TaxonParentBreederName", new FieldInfo("ExTaxonParentage", "BreederName", true));
			// Breeder and register dates follow the plain and Fmt pairing into BreederDate and
			// RegisterDate.
			f.Add("TaxonParentBreederDate", new FieldInfo("ExTaxonParentage", "BreederDate", ExConvType.Date, true));
			f.Add("TaxonParentBreederDateFmt", new FieldInfo("ExTaxonParentage", "BreederDate", ExConvType.Date, true));
			f.Add("TaxonParentRegisterName", new FieldInfo("ExTaxonParentage", "RegisterName", true));
			f.Add("TaxonParentRegisterDate", new FieldInfo("ExTaxonParentage", "RegisterDate", ExConvType.Date, true));
			f.Add("TaxonParentRegisterDateFmt", new FieldInfo("ExTaxonParentage", "RegisterDate", ExConvType.Date, true));
			f.Add("TaxonParentComment", new FieldInfo("ExTaxonParentage", "Comment", true));

			// TaxonTheme
			f.Add("TaxonThemeID", new FieldInfo("ExTaxonTheme", "ThemeID"));
			// ID, type code and rank are plain, while the two description templates share the
			// multilingual ThemeDescr.
			f.Add("TaxonThemeType", new FieldInfo("ExTaxonTheme", "ThemeTypeCode"));
			f.Add("TaxonThemeDescr_*", new FieldInfo("ExTaxonTheme", "ThemeDescr", ExConvType.MultiLingual, true));
			f.Add("TaxonThemeDescription_*", new FieldInfo("ExTaxonTheme", "ThemeDescr", ExConvType.MultiLingual, true));
			f.Add("TaxonThemeRank", new FieldInfo("ExTaxonTheme", "ThemeRank"));

			// TaxonPubl
			f.Add("PublTaxonName", new FieldInfo("ExTaxonPubl", "TaxonName", ExConvType.TaxonName));
			// PublTaxonName goes to ExTaxonPubl.TaxonName through the TaxonName conversion; pages
			// and comment pass unchanged.
			f.Add("PublTaxonPages", new FieldInfo("ExTaxonPubl", "Pages"));
			f.Add("PublTaxonComment", new FieldInfo("ExTaxonPubl", "Comment"));

			// TaxonWebLink
			f.Add("TaxonWebLinkID", new FieldInfo("ExTaxonWebLink", "TaxonLinkID"));
			// Of the taxon web link headings, only the comment passes true.
			f.Add("TaxonWebLinkURL", new FieldInfo("ExTaxonWebLink", "Url"));
			f.Add("TaxonWebLinkDescr", new FieldInfo("ExTaxonWebLink", "UrlDescr"));
			f.Add("TaxonWebLinkRank", new FieldInfo("ExTaxonWebLink", "UrlRank"));
			f.Add("TaxonWebLinkComment", new FieldInfo("ExTaxonWebLink", "Comment", true));

			// TaxonDoc
			f.Add("TaxonDocID", new FieldInfo("ExTaxonDoc", "TaxonDocID"));
			// The four taxon document headings are plain fields with no flag.
			f.Add("TaxonDocDescr", new FieldInfo("ExTaxonDoc", "DocDescr"));
			f.Add("TaxonDocFilename", new FieldInfo("ExTaxonDoc", "DocFilename"));
			f.Add("TaxonDocRank", new FieldInfo("ExTaxonDoc", "DocRank"));

			// AccLocality
			f.Add("LocID", new FieldInfo("ExLocality", "LocID"));
			// Country and CountryName share Country, and the Alt short forms alias their Altitude
			// names. CoordX, Latitude and Lat fill CoordOrigX, while CoordY, Longitude and Long
			// fill CoordOrigY, so in this table the X field carries latitude.
			f.Add("CountryCode", new FieldInfo("ExLocality", "CountryCode", true));
			f.Add("CountryName", new FieldInfo("ExLocality", "Country", true));
			f.Add("Country", new FieldInfo("ExLocality", "Country", true));
			f.Add("OceanCode", new FieldInfo("ExLocality", "OceanCode", true));
			f.Add("Subdiv1", new FieldInfo("ExLocality", "Div1Name", true));
			f.Add("Subdiv2", new FieldInfo("ExLocality", "Div2Name", true));
			f.Add("Locality", new FieldInfo("ExLocality", true));
			f.Add("AltitudeFrom", new FieldInfo("ExLocality", "AltitudeFromText", true));
			f.Add("AltFrom", new FieldInfo("ExLocality", "AltitudeFromText", true));
			f.Add("AltitudeTo", new FieldInfo("ExLocality", "AltitudeToText", true));
			f.Add("AltTo", new FieldInfo("ExLocality", "AltitudeToText", true));
			f.Add("AltitudeUnit", new FieldInfo("ExLocality", true));
			f.Add("AltUnit", new FieldInfo("ExLocality", "AltitudeUnit", true));
			f.Add("OrigLocality", new FieldInfo("ExLocality", "OrigLocality", true));
			f.Add("OrigInterpretCode", new FieldInfo("ExLocality", "OrigInterpretCode", true));
			f.Add("CoordOrigX", new FieldInfo("ExLocality", true));
			f.Add("CoordX", new FieldInfo("ExLocality", "CoordOrigX", true));
			f.Add("CoordOrigY", new FieldInfo("ExLocality", true));
			f.Add("CoordY", new FieldInfo("ExLocality", "CoordOrigY", true));
			f.Add("Latitude", new FieldInfo("ExLocality", "CoordOrigX", true));
			f.Add("Lat", new FieldInfo("ExLocality", "CoordOrigX", true));
			f.Add("Longitude", new FieldInfo("ExLocality", "CoordOrigY", true));
			f.Add("Long", new FieldInfo("ExLocality", "CoordOrigY", true));
			f.Add("Datum", new FieldInfo("ExLocality", "GeoDatumText", true));
			// Together with LocID, CoordPrecision and CoordTrueness are the locality headings
			// passed no true flag.
			f.Add("CoordPrecision", new FieldInfo("ExLocality"));
			f.Add("CoordTrueness", new FieldInfo("ExLocality"));
			f.Add("CoordSource", new FieldInfo("ExLocality", true));
			f.Add("LocExtRef", new FieldInfo("ExLocality", "ExternalRef", true));
			f.Add("LocComment", new FieldInfo("ExLocality", "Comment", true));

			// AccPlot
			f.Add("PlotProject", new FieldInfo("ExPlot", "ProjectCode"));
			// PlotProject is renamed to ProjectCode and PlotNo names no field; neither passes a
			// flag, while the other plot headings pass true.
			f.Add("PlotNo", new FieldInfo("ExPlot"));
			f.Add("PlotHabitat", new FieldInfo("ExPlot", "Habitat", true));
			f.Add("PlotAspect", new FieldInfo("ExPlot", "Aspect", true));
			f.Add("PlotSlope", new FieldInfo("ExPlot", "Slope", true));
			f.Add("PlotCollector", new FieldInfo("ExPlot", "Collector", true));
			f.Add("PlotCollDate", new FieldInfo("ExPlot", "CollDate", ExConvType.Date, true));
			f.Add("PlotCollDateFmt", new FieldInfo("ExPlot", "CollDate", ExConvType.Date, true));
			f.Add("PlotDescr", new FieldInfo("ExPlot", "Descr", true));
			f.Add("PlotComment", new FieldInfo("ExPlot", "Comment", true));

			// COLLLOCATION
			f.Add("LocationData", new FieldInfo("ExCollLocation", "Category", ExConvType.LocationCategory));
			// Location and Feature headings both write ExCollLocation with the same field names.
			// LocationData and FeatureData fill Category through the LocationCategory conversion,
			// IDs and codes pass as they are, and the long codes use LocationLongCode for
			// PlaceCodeTree and its parent.
			f.Add("LocationID", new FieldInfo("ExCollLocation", "PlaceID"));
			f.Add("LocationParentID", new FieldInfo("ExCollLocation", "PlaceIDParent"));
			f.Add("LocationCode", new FieldInfo("ExCollLocation", "PlaceCode"));
			f.Add("LocationName_*", new FieldInfo("ExCollLocation", "PlaceName", ExConvType.MultiLingual));
			f.Add("LocationCodeLong", new FieldInfo("ExCollLocation", "PlaceCodeTree", ExConvType.LocationLongCode));
			f.Add("LocationParentCodeLong", new FieldInfo("ExCollLocation", "PlaceCodeTreeParent", ExConvType.LocationLongCode));
			f.Add("LocationMapRef", new FieldInfo("ExCollLocation", "MapRef", true));
			f.Add("LocationType", new FieldInfo("ExCollLocation", "PlaceTypeCode", true));
			f.Add("LocationItemType", new FieldInfo("ExCollLocation", "ItemTypeCode", true));
			f.Add("LocationCoordX", new FieldInfo("ExCollLocation", "MapCoordX", true));
			// LocationCoordLat joins LocationCoordX in MapCoordX and LocationCoordLong joins
			// LocationCoordY in MapCoordY, matching the latitude-to-X rule of the locality table.
			f.Add("LocationCoordLat", new FieldInfo("ExCollLocation", "MapCoordX", true));
			f.Add("LocationCoordY", new FieldInfo("ExCollLocation", "MapCoordY", true));
			f.Add("LocationCoordLong", new FieldInfo("ExCollLocation", "MapCoordY", true));
			f.Add("LocationComment", new FieldInfo("ExCollLocation", "Comment", true));
			// Publish has its own LocationPublish conversion, while Active is a plain Bool.
			f.Add("LocationPublish", new FieldInfo("ExCollLocation", "Publish", ExConvType.LocationPublish));
			f.Add("LocationActive", new FieldInfo("ExCollLocation", "Active", ExConvType.Bool));

			// The Feature set mirrors Location, except that it has no ItemType heading and adds a
			// multilingual description template and an image file, neither of which Location has.
			f.Add("FeatureData", new FieldInfo("ExCollLocation", "Category", ExConvType.LocationCategory));
			f.Add("FeatureID", new FieldInfo("ExCollLocation", "PlaceID"));
			f.Add("FeatureParentID", new FieldInfo("ExCollLocation", "PlaceIDParent"));
			f.Add("FeatureCode", new FieldInfo("ExCollLocation", "PlaceCode"));
			f.Add("FeatureName_*", new FieldInfo("ExCollLocation", "PlaceName", ExConvType.MultiLingual));
			f.Add("FeatureCodeLong", new FieldInfo("ExCollLocation", "PlaceCodeTree", ExConvType.LocationLongCode));
			f.Add("FeatureParentCodeLong", new FieldInfo("ExCollLocation", "PlaceCodeTreeParent", ExConvType.LocationLongCode));
			f.Add("FeatureMapRef", new FieldInfo("ExCollLocation", "MapRef", true));
			f.Add("FeatureType", new FieldInfo("ExCollLocation", "PlaceTypeCode", true));
			f.Add("FeatureCoordX", new FieldInfo("ExCollLocation", "MapCoordX", true));
			f.Add("FeatureCoordLat", new FieldInfo("ExCollLocation", "MapCoordX", true));
			f.Add("FeatureCoordY", new FieldInfo("ExCollLocation", "MapCoordY", true));
			f.Add("FeatureCoordLong", new FieldInfo("ExCollLocation", "MapCoordY", true));
			f.Add("FeatureDescription_*", new FieldInfo("ExCollLocation", "Descr", ExConvType.MultiLingual, true));
			f.Add("FeatureComment", new FieldInfo("ExCollLocation", "Comment", true));
			f.Add("FeatureImageFile", new FieldInfo("ExCollLocation", "ImageFile", true));
			f.Add("FeaturePublish", new FieldInfo("ExCollLocation", "Publish", ExConvType.LocationPublish));
			f.Add("FeatureActive", new FieldInfo("ExCollLocation", "Active", ExConvType.Bool));

			// AccObject
			f.Add("AccYear", new FieldInfo("ExCollObject"));
			// Accession object headings go to ExCollObject. Many name no field, and several pairs
			// alias one field, such as AccType with AccTypeCode, IncNo with IncomingNo, and Ipen
			// with IpenNumber.
			f.Add("AccNo", new FieldInfo("ExCollObject"));
			f.Add("AccNoCons", new FieldInfo("ExCollObject", true));
			f.Add("AccUuid", new FieldInfo("ExCollObject"));
			f.Add("AccType", new FieldInfo("ExCollObject", "AccTypeCode", true));
			f.Add("AccTypeCode", new FieldInfo("ExCollObject", true));
			f.Add("AgeCode", new FieldInfo("ExCollObject", true));
			f.Add("Aspect", new FieldInfo("ExCollObject", true));
			f.Add("CollTeamAbbrev", new FieldInfo("ExCollObject", true));
			f.Add("Collector", new FieldInfo("ExCollObject", true));
			// Unlike most date pairs in the map, CollDate, CollDateEnd and their Fmt forms name no
			// field here.
			f.Add("CollDate", new FieldInfo("ExCollObject", ExConvType.Date, true));
			f.Add("CollDateFmt", new FieldInfo("ExCollObject", ExConvType.Date, true));
			f.Add("CollDateEnd", new FieldInfo("ExCollObject", ExConvType.Date, true));
			f.Add("CollDateEndFmt", new FieldInfo("ExCollObject", ExConvType.Date, true));
			f.Add("CollNo", new FieldInfo("ExCollObject", true));
			f.Add("CollDescr", new FieldInfo("ExCollObject", true));
			f.Add("CollComment", new FieldInfo("ExCollObject", true));
			f.Add("CollMethodCode", new FieldInfo("ExCollObject", true));
			f.Add("AccLabelText_*", new FieldInfo("ExCollObject", "LabelText", ExConvType.MultiLingual, true));
			// Comment and AccComment both fill Comment, so a source with both columns supplies two
			// values for one field.
			f.Add("Comment", new FieldInfo("ExCollObject", true));
			f.Add("AccComment", new FieldInfo("ExCollObject", "Comment", true));
			f.Add("AccRestrictCode", new FieldInfo("ExCollObject", "RestrictCode", true));
			f.Add("ContactCode", new FieldInfo("ExCollObject", "ContactCode", true));
			// DetPerson and Determinator share DetPerson. DetDate and DetDateFmt are among the few
			// date pairs passed no true flag.
			f.Add("DetPerson", new FieldInfo("ExCollObject", "DetPerson"));
			f.Add("Determinator", new FieldInfo("ExCollObject", "DetPerson"));
			f.Add("DetTeamAbbrev", new FieldInfo("ExCollObject", true));
			f.Add("DetDate", new FieldInfo("ExCollObject", "DetDate", ExConvType.Date));
			f.Add("DetDateFmt", new FieldInfo("ExCollObject", "DetDate", ExConvType.Date));
			f.Add("DetLevelCode", new FieldInfo("ExCollObject", "DetLevelCode", true));
			f.Add("DetLevel", new FieldInfo("ExCollObject", "DetLevelCode", true));
			// DetTypeCode and DetType both feed DetTypeText.
			f.Add("DetTypeCode", new FieldInfo("ExCollObject", "DetTypeText", true));
			f.Add("DetType", new FieldInfo("ExCollObject", "DetTypeText", true));
			f.Add("DetComment", new FieldInfo("ExCollObject", "DetComment", true));
			f.Add("DetReceivedAs", new FieldInfo("ExCollObject", "DetReceivedAs", true));
			f.Add("DonorType", new FieldInfo("ExCollObject", "DonorTypeCode", true));
			f.Add("DonorTypeCode", new FieldInfo("ExCollObject", true));
			f.Add("CollHabitat", new FieldInfo("ExCollObject", "Habitat", true));
			f.Add("Habitat", new FieldInfo("ExCollObject", true));
			f.Add("IncomingNo", new FieldInfo("ExCollObject", true));
			f.Add("IncNo", new FieldInfo("ExCollObject", "IncomingNo", true));
			f.Add("IndividualId", new FieldInfo("ExCollObject", true));
			f.Add("IndId", new FieldInfo("ExCollObject", "IndividualId", true));
			f.Add("IpenNumber", new FieldInfo("ExCollObject", true));
			f.Add("Ipen", new FieldInfo("ExCollObject", "IpenNumber", true));
			f.Add("LocVerbatim", new FieldInfo("ExCollObject", "LocalityVerbatim", true));
			f.Add("LocalityVerbatim", new FieldInfo("ExCollObject", "LocalityVerbatim", true));
			f.Add("LifeStageCode", new FieldInfo("ExCollObject", true));
			// MaterialTypeCode, MaterialCode and Material all fill MatTypeCode.
			f.Add("MaterialTypeCode", new FieldInfo("ExCollObject", "MatTypeCode", true));
			f.Add("MaterialCode", new FieldInfo("ExCollObject", "MatTypeCode", true));
			f.Add("Material", new FieldInfo("ExCollObject", "MatTypeCode", true));
			f.Add("OriginName", new FieldInfo("ExCollObject", true));
			f.Add("OriginRef", new FieldInfo("ExCollObject", true));
			f.Add("PopNo", new FieldInfo("ExCollObject", true));
			f.Add("PopSpecNo", new FieldInfo("ExCollObject", true));
			f.Add("ProjectCode", new FieldInfo("ExCollObject", true));
			f.Add("Provenance", new FieldInfo("ExCollObject", "ProvenanceCode", true));
			f.Add("ProvenanceCode", new FieldInfo("ExCollObject", true));
			f.Add("PropHist", new FieldInfo("ExCollObject", "PropHistCode", true));
			f.Add("PropHistCode", new FieldInfo("ExCollObject", true));
			// RecDate and RecDateFmt fill ReceivedDate; RecPerson goes to RefPersInit and RecRef
			// to ReceivedRef.
			f.Add("RecDate", new FieldInfo("ExCollObject", "ReceivedDate", ExConvType.Date, true));
			f.Add("RecDateFmt", new FieldInfo("ExCollObject", "ReceivedDate", ExConvType.Date, true));
			f.Add("RecPerson", new FieldInfo("ExCollObject", "RefPersInit", true));
			f.Add("RecRef", new FieldInfo("ExCollObject", "ReceivedRef", true));
			f.Add("Purpose", new FieldInfo("ExCollObject", true));
			f.Add("SexCodeAcc", new FieldInfo("ExCollObject", "SexTypeCode", true));
			f.Add("Slope", new FieldInfo("ExCollObject", true));
			f.Add("SpecCount", new FieldInfo("ExCollObject", true));

			// AccObjectAttr
			f.Add("AtrA_", new FieldInfo("ExCollObjectAttr"));

			// AccObjectChange (Merge)
			f.Add("ObjectID", new FieldInfo("ExCollObject", "ObjectID"));

			// AccItem
			for (int i = 0; i <= 9; i++)
			{
				// Item headings are generated for indexes 0 to 9. Index 0 gets no suffix and the
				// others get an underscore and the digit. For i = 3, ItemNo becomes ItemNo_3 with
				// item index 3 stored in the entry. A heading such as ItemNo_10 is absent: it
				// passes the two-part split in GetValue, but no ItemNo_* template exists, so the
				// lookup fails.
				string number = i > 0 ? "_" + i.ToString() : string.Empty;
				// ItemNo uses the ItemNo conversion, and every entry in this loop passes i as its
				// item index.
				this.f.Add("ItemNo" + number, new FieldInfo("ExCollItem", "ItemNo", ExConvType.ItemNo, i));
				this.f.Add("ItemUuid" + number, new FieldInfo("ExCollItem", "ItemUuid", i));
				this.f.Add("ItemTypeID" + number, new FieldInfo("ExCollItem", "ItemTypeID", i));
				// ItemType and ItemTypeCode both fill ItemTypeCode, and ItemStatusText and
				// ItemStatus both fill StatusText.
				this.f.Add("ItemType" + number, new FieldInfo("ExCollItem", "ItemTypeCode", i));
				this.f.Add("ItemTypeCode" + number, new FieldInfo("ExCollItem", "ItemTypeCode", i));
				this.f.Add("ItemStatusID" + number, new FieldInfo("ExCollItem", "StatusID", i));
				this.f.Add("ItemStatusCode" + number, new FieldInfo("ExCollItem", "StatusCode", i));
				this.f.Add("ItemStatusText" + number, new FieldInfo("ExCollItem", "StatusText", i));
				this.f.Add("ItemStatus" + number, new FieldInfo("ExCollItem", "StatusText", i));
				// Status dates pair plain and Fmt forms into StatusDate. ItemStatusComment is the
				// first entry in the loop passed true along with the index.
				this.f.Add("ItemStatusDate" + number, new FieldInfo("ExCollItem", "StatusDate", ExConvType.Date, i));
				this.f.Add("ItemStatusDateFmt" + number, new FieldInfo("ExCollItem", "StatusDate", ExConvType.Date, i));
				this.f.Add("ItemStatusPerson" + number, new FieldInfo("ExCollItem", "StatusPerson", i));
				this.f.Add("ItemStatusComment" + number, new FieldInfo("ExCollItem", "StatusComment", true, i));
				// Three location aliases fill PlaceCodeTree with the LocationLongCode conversion;
				// Ref, SubRef and Comment each have a long and a short spelling.
				this.f.Add("ItemLocation" + number, new FieldInfo("ExCollItem", "PlaceCodeTree", ExConvType.LocationLongCode, i));
				this.f.Add("ItemLocationCode" + number, new FieldInfo("ExCollItem", "PlaceCodeTree", ExConvType.LocationLongCode, i));
				this.f.Add("ItemLoc" + number, new FieldInfo("ExCollItem", "PlaceCodeTree", ExConvType.LocationLongCode, i));
				this.f.Add("ItemLocationRef" + number, new FieldInfo("ExCollItem", "PlaceRef", true, i));
				this.f.Add("ItemLocRef" + number, new FieldInfo("ExCollItem", "PlaceRef", true, i));
				this.f.Add("ItemLocationSubRef" + number, new FieldInfo("ExCollItem", "PlaceSubRef", true, i));
				this.f.Add("ItemLocSubRef" + number, new FieldInfo("ExCollItem", "PlaceSubRef", true, i));
				this.f.Add("ItemLocationComment" + number, new FieldInfo("ExCollItem", "PlaceComment", true, i));
				this.f.Add("ItemLocComment" + number, new FieldInfo("ExCollItem", "PlaceComment", true, i));
				this.f.Add("ItemCondition" + number, new FieldInfo("ExCollItem", "ConditionText", true, i));
				this.f.Add("ItemSpecCount" + number, new FieldInfo("ExCollItem", "SpecimenCount", true, i));
				this.f.Add("ItemMatrilines" + number, new FieldInfo("ExCollItem", "Matrilines", true, i));
				this.f.Add("ItemContent" + number, new FieldInfo("ExCollItem", "Content", true, i));
				this.f.Add("ItemConsNo" + number, new FieldInfo("ExCollItem", "ItemConsNo", true, i));
				this.f.Add("ItemConsNo2" + number, new FieldInfo("ExCollItem", "ItemConsNo2", true, i));
				this.f.Add("ItemExtRef" + number, new FieldInfo("ExCollItem", "ExternalRef", true, i));
				this.f.Add("ItemAccRef" + number, new FieldInfo("ExCollItem", "ItemNoRef", true, i));
				this.f.Add("ItemAccNoRef" + number, new FieldInfo("ExCollItem", "ItemNoRef", true, i));
				// The two label slots are told apart by the digit in the heading, and the item
				// suffix follows that digit. The second slot's type code for item 2 is therefore
				// read from LabelTypeCode2_2.
				this.f.Add("LabelTypeID1" + number, new FieldInfo("ExCollItem", "LabelTypeID", i));
				this.f.Add("LabelTypeCode1" + number, new FieldInfo("ExCollItem", "LabelTypeCode", true, i));
				this.f.Add("LabelType1" + number, new FieldInfo("ExCollItem", "LabelTypeCode", true, i));
				this.f.Add("LabelStatusCode1" + number, new FieldInfo("ExCollItem", "LabelStatusCode", true, i));
				this.f.Add("LabelStatus1" + number, new FieldInfo("ExCollItem", "LabelStatusCode", true, i));
				this.f.Add("LabelCount1" + number, new FieldInfo("ExCollItem", "LabelCount", i));
				this.f.Add("LabelTypeID2" + number, new FieldInfo("ExCollItem", "LabelTypeID2", i));
				this.f.Add("LabelTypeCode2" + number, new FieldInfo("ExCollItem", "LabelTypeCode2", true, i));
				this.f.Add("LabelType2" + number, new FieldInfo("ExCollItem", "LabelTypeCode2", true, i));
				this.f.Add("LabelStatusCode2" + number, new FieldInfo("ExCollItem", "LabelStatusCode2", true, i));
				this.f.Add("LabelStatus2" + number, new FieldInfo("ExCollItem", "LabelStatusCode2", true, i));
				this.f.Add("LabelCount2" + number, new FieldInfo("ExCollItem", "LabelCount2", i));
				this.f.Add("PrepTypeCode" + number, new FieldInfo("ExCollItem", "PrepTypeCode", true, i));
				this.f.Add("PrepType" + number, new FieldInfo("ExCollItem", "PrepTypeCode", true, i));
				this.f.Add("PrepTreatmentCode" + number, new FieldInfo("ExCollItem", "PrepTreatmentCode", true, i));
				this.f.Add("PrepTreatment" + number, new FieldInfo("ExCollItem", "PrepTreatmentCode", true, i));
				this.f.Add("PrepQuality" + number, new FieldInfo("ExCollItem", "PrepQuality", true, i));
				this.f.Add("ItemCoordX" + number, new FieldInfo("ExCollItem", "MapCoordX", true, i));
				this.f.Add("ItemCoordLat" + number, new FieldInfo("ExCollItem", "MapCoordX", true, i));
				this.f.Add("ItemCoordLatDD" + number, new FieldInfo("ExCollItem", "MapCoordX", true, i));
				// The bare Y heading joins the latitude headings in MapCoordX, and X joins the
				// longitude headings in MapCoordY. ItemCoordX and ItemCoordY fill MapCoordX and
				// MapCoordY by their own letters. With the suffix, item 1 reads Y_1 and X_1.
				this.f.Add("Y" + number, new FieldInfo("ExCollItem", "MapCoordX", true, i));
				this.f.Add("ItemCoordY" + number, new FieldInfo("ExCollItem", "MapCoordY", true, i));
				this.f.Add("ItemCoordLong" + number, new FieldInfo("ExCollItem", "MapCoordY", true, i));
				this.f.Add("ItemCoordLongDD" + number, new FieldInfo("ExCollItem", "MapCoordY", true, i));
				this.f.Add("X" + number, new FieldInfo("ExCollItem", "MapCoordY", true, i));
				// Coordinate precision and altitude pass no true flag.
				this.f.Add("ItemCoordPrecision" + number, new FieldInfo("ExCollItem", "CoordPrecision", i));
				this.f.Add("ItemAltitude" + number, new FieldInfo("ExCollItem", "Altitude", i));
				this.f.Add("ItemComment" + number, new FieldInfo("ExCollItem", "Comment", true, i));
				this.f.Add("ItemDescr" + number, new FieldInfo("ExCollItem", "Descr", true, i));
				this.f.Add("SexCodeItem" + number, new FieldInfo("ExCollItem", "SexTypeCode", true, i));
				this.f.Add("StorageContainerCode" + number, new FieldInfo("ExCollItem", "StoreContainerCode", true, i));
				this.f.Add("StorageMediumCode" + number, new FieldInfo("ExCollItem", "StoreMediumCode", true, i));
				this.f.Add("StorageNo" + number, new FieldInfo("ExCollItem", "StorageNo", true, i));
				this.f.Add("ItemCreatedDate" + number, new FieldInfo("ExCollItem", "CreatedDate", ExConvType.Date, true, i));
				this.f.Add("ItemCreatedDateFmt" + number, new FieldInfo("ExCollItem", "CreatedDate", ExConvType.Date, true, i));
				this.f.Add("ItemCreatedPerson" + number, new FieldInfo("ExCollItem", "CreatedPerson", true, i));
				this.f.Add("ItemRestrictCode" + number, new FieldInfo("ExCollItem", "RestrictCode", true, i));
				// Height, trunks, stem and crown measurements pass no flag; the same field names
				// appear again for inspections in ExCollInsp, without an item index.
				this.f.Add("ItemHeight" + number, new FieldInfo("ExCollItem", "Height", i));
				this.f.Add("ItemTrunks" + number, new FieldInfo("ExCollItem", "Trunks", i));
				this.f.Add("ItemStemGirth" + number, new FieldInfo("ExCollItem", "StemGirth", i));
				this.f.Add("ItemStemDiam" + number, new FieldInfo("ExCollItem", "StemDiam", i));
				this.f.Add("ItemStemDiamType" + number, new FieldInfo("ExCollItem", "StemDiamTypeCode", i));
				this.f.Add("ItemStemDiamHeight" + number, new FieldInfo("ExCollItem", "StemDiamHeight", i));
				this.f.Add("ItemCrownN" + number, new FieldInfo("ExCollItem", "CrownN", i));
				this.f.Add("ItemCrownS" + number, new FieldInfo("ExCollItem", "CrownS", i));
				this.f.Add("ItemCrownE" + number, new FieldInfo("ExCollItem", "CrownE", i));
				this.f.Add("ItemCrownW" + number, new FieldInfo("ExCollItem", "CrownW", i));
				// Propagule is renamed to PropMaterial, and PropNeedDate is the only propagation
				// heading with the Date conversion.
				this.f.Add("Propagule" + number, new FieldInfo("ExCollItem", "PropMaterial", true, i));
				this.f.Add("PropQuantity" + number, new FieldInfo("ExCollItem", "PropQuantity", true, i));
				this.f.Add("PropTreatment" + number, new FieldInfo("ExCollItem", "PropTreatment", true, i));
				this.f.Add("PropEnvironment" + number, new FieldInfo("ExCollItem", "PropEnvironment", true, i));
				this.f.Add("PropMedium" + number, new FieldInfo("ExCollItem", "PropMedium", true, i));
				this.f.Add("PropContainer" + number, new FieldInfo("ExCollItem", "PropContainer", true, i));
				this.f.Add("PropDuration" + number, new FieldInfo("ExCollItem", "PropDuration", true, i));
				this.f.Add("PropFailure" + number, new FieldInfo("ExCollItem", "PropFailure", true, i));
				this.f.Add("PropComment" + number, new FieldInfo("ExCollItem", "PropComment", true, i));
				this.f.Add("PropNeedDate" + number, new FieldInfo("ExCollItem", "PropNeedDate", ExConvType.Date, true, i));
				this.f.Add("PropGermCount" + number, new FieldInfo("ExCollItem", "PropGermCount", true, i));
				this.f.Add("PropGermRate" + number, new FieldInfo("ExCollItem", "PropGermRate", true, i));
			}
			// AccItemAttr
			this.f.Add("AtrI_", new FieldInfo("ExCollItemAttr"));

			// AccParent
			this.f.Add("Parent1AccYear", new FieldInfo("ExCollObjectParentage", "AccYear1", true));
			// Year and number fill AccYear1 and AccNo1 for the first parent and AccYear2 and
			// AccNo2 for the second in ExCollObjectParentage. The Certain fields use Bool without
			// the true flag.
			this.f.Add("Parent1AccNo", new FieldInfo("ExCollObjectParentage", "AccNo1", true));
			this.f.Add("Parent1Sex", new FieldInfo("ExCollObjectParentage", "SexType1", true));
			this.f.Add("Parent1Certain", new FieldInfo("ExCollObjectParentage", "Certain1", ExConvType.Bool));
			this.f.Add("Parent2AccYear", new FieldInfo("ExCollObjectParentage", "AccYear2", true));
			this.f.Add("Parent2AccNo", new FieldInfo("ExCollObjectParentage", "AccNo2", true));
			this.f.Add("Parent2Sex", new FieldInfo("ExCollObjectParentage", "SexType2", true));
			this.f.Add("Parent2Certain", new FieldInfo("ExCollObjectParentage", "Certain2", ExConvType.Bool));
			this.f.Add("ParentComment", new FieldInfo("ExCollObjectParentage", "Comment", true));

			// AccHist
			this.f.Add("HistAccYear", new FieldInfo("ExDetHistory", "AccYear"));
			// Determination history goes to ExDetHistory. No entry passes true, and only the taxon
			// name and the date pair carry conversions.
			this.f.Add("HistAccNo", new FieldInfo("ExDetHistory", "AccNo"));
			this.f.Add("HistTaxonName", new FieldInfo("ExDetHistory", "TaxonName", ExConvType.TaxonName));
			this.f.Add("HistDetDate", new FieldInfo("ExDetHistory", "DetDate", ExConvType.Date));
			this.f.Add("HistDetDateFmt", new FieldInfo("ExDetHistory", "DetDate", ExConvType.Date));
			this.f.Add("HistDetTypeCode", new FieldInfo("ExDetHistory", "DetTypeText"));
			this.f.Add("HistDetLevelCode", new FieldInfo("ExDetHistory", "DetLevelCode"));
			this.f.Add("HistDetPerson", new FieldInfo("ExDetHistory", "DetPerson"));
			this.f.Add("HistDetTeamAbbrev", new FieldInfo("ExDetHistory", "DetTeamAbbrev"));
			this.f.Add("HistRefPubl", new FieldInfo("ExDetHistory", "RefPubl"));
			this.f.Add("HistReceivedAs", new FieldInfo("ExDetHistory", "ReceivedAs"));
			this.f.Add("HistComment", new FieldInfo("ExDetHistory", "Comment"));

			// Image
			this.f.Add("ImageID", new FieldInfo("ExImage", "ImageID"));
			// ImageOrigFilename and ImageOrigFile share OrigFilename, and ImageStatus and
			// ImageRank both fill StatusType.
			this.f.Add("ImageFile", new FieldInfo("ExImage", "ImageFile"));
			this.f.Add("ImageOrigFilename", new FieldInfo("ExImage", "OrigFilename"));
			this.f.Add("ImageOrigFile", new FieldInfo("ExImage", "OrigFilename"));
			this.f.Add("ImageOrigin", new FieldInfo("ExImage", "Origin", true));
			this.f.Add("ImageProvider", new FieldInfo("ExImage", "Provider", true));
			this.f.Add("ImageDate", new FieldInfo("ExImage", "ImageDate", ExConvType.Date));
			this.f.Add("ImageDateFmt", new FieldInfo("ExImage", "ImageDate", ExConvType.Date));
			this.f.Add("ImageComment", new FieldInfo("ExImage", "Comment", true));
			this.f.Add("ImageStatus", new FieldInfo("ExImage", "StatusType"));
			this.f.Add("ImageRank", new FieldInfo("ExImage", "StatusType"));
			this.f.Add("ImageLibId", new FieldInfo("ExImage", "ImageLibId"));
			this.f.Add("ImageLicenseCode", new FieldInfo("ExImage", "LicenseCode", true));
			this.f.Add("ImageURL", new FieldInfo("ExImage", "ImageURL"));
			this.f.Add("ImageUuid", new FieldInfo("ExImage", "ImageUuid"));
			// ImageFull is the only heading in the map with the ByteArray conversion.
			this.f.Add("ImageFull", new FieldInfo("ExImage", "ImageFull", ExConvType.ByteArray));

			// Permit
			this.f.Add("PermitID", new FieldInfo("ExPermit", "PermitID"));
			// Permit records fill ExPermit, where PermitURL and PermitWebLink share Url.
			this.f.Add("PermitNumber", new FieldInfo("ExPermit", "PermitNumber"));
			this.f.Add("PermitIssuer", new FieldInfo("ExPermit", "PermitIssuer"));
			this.f.Add("PermitCountry", new FieldInfo("ExPermit", "CountryName", true));
			this.f.Add("PermitDate", new FieldInfo("ExPermit", "PermitDate", ExConvType.Date));
			this.f.Add("PermitDateFmt", new FieldInfo("ExPermit", "PermitDate", ExConvType.Date));
			this.f.Add("PermitCoverage", new FieldInfo("ExPermit", "PermitCoverage", true));
			this.f.Add("PermitFilename", new FieldInfo("ExPermit", "DocFilename", true));
			this.f.Add("PermitURL", new FieldInfo("ExPermit", "Url", true));
			this.f.Add("PermitWebLink", new FieldInfo("ExPermit", "Url", true));
			this.f.Add("PermitTypes", new FieldInfo("ExPermit", "PermitTypes"));
			this.f.Add("PermitCaseNumber", new FieldInfo("ExPermit", "CaseNumber", true));
			this.f.Add("PermitComment", new FieldInfo("ExPermit", "Comment", true));
			// The PermitAcc headings, PermitItemNo and the two status headings fill
			// ExCollObjectPermit, a table separate from ExPermit.
			this.f.Add("PermitAccYear", new FieldInfo("ExCollObjectPermit", "AccYear"));
			this.f.Add("PermitAccNo", new FieldInfo("ExCollObjectPermit", "AccNo"));
			// PermitItemNo uses the ItemNo conversion but passes no item index, unlike the
			// generated item headings.
			this.f.Add("PermitItemNo", new FieldInfo("ExCollObjectPermit", "ItemNo", ExConvType.ItemNo));
			this.f.Add("PermitStatus", new FieldInfo("ExCollObjectPermit", "PermitStatusText"));
			this.f.Add("PermitStatusComment", new FieldInfo("ExCollObjectPermit", "PermitStatusComment"));

			// Publication
			this.f.Add("PublID", new FieldInfo("ExPublication", "PublID"));
			// In ExPublication, PublType aliases PublTypeCode, PublWebLink aliases PublURL, and
			// Unpubl uses Bool.
			this.f.Add("PublYear", new FieldInfo("ExPublication", "PublYear"));
			this.f.Add("PublAuthor", new FieldInfo("ExPublication", "Author"));
			this.f.Add("PublIllustrator", new FieldInfo("ExPublication", "Illustrator"));
			this.f.Add("PublTitle", new FieldInfo("ExPublication", "Title"));
			this.f.Add("PublTypeCode", new FieldInfo("ExPublication", "PublTypeCode", true));
			this.f.Add("PublType", new FieldInfo("ExPublication", "PublTypeCode", true));
			this.f.Add("Unpubl", new FieldInfo("ExPublication", "Unpubl", ExConvType.Bool));
			this.f.Add("JourAbbr", new FieldInfo("ExPublication", "JournalAbbr", true));
			this.f.Add("JourVolume", new FieldInfo("ExPublication", "Volume", true));
			this.f.Add("JourPages", new FieldInfo("ExPublication", "Pages", true));
			this.f.Add("BookTitle", new FieldInfo("ExPublication", "BookTitle", true));
			this.f.Add("BookPublisher", new FieldInfo("ExPublication", "Publisher", true));
			this.f.Add("BookPublPlace", new FieldInfo("ExPublication", "PublPlace", true));
			this.f.Add("BookISBN", new FieldInfo("ExPublication", "ISBN", true));
			this.f.Add("PublLibCatNo", new FieldInfo("ExPublication", "LibCatNo", true));
			this.f.Add("PublDeweyNo", new FieldInfo("ExPublication", "DeweyNo", true));
			this.f.Add("PublDOI", new FieldInfo("ExPublication", "DOI", true));
			this.f.Add("PublLocation", new FieldInfo("ExPublication", "Location", true));
			this.f.Add("PublCopies", new FieldInfo("ExPublication", "Copies", true));
			this.f.Add("PublURL", new FieldInfo("ExPublication", "Url", true));
			this.f.Add("PublWebLink", new FieldInfo("ExPublication", "Url", true));
			this.f.Add("PublFilename", new FieldInfo("ExPublication", "DocFilename", true));
			this.f.Add("PublKeywords", new FieldInfo("ExPublication", "Tags"));
			this.f.Add("PublComment", new FieldInfo("ExPublication", "Comment", true));
			// The PublAcc headings fill ExCollObjectPubl, with PublAccItemNo going through the
			// ItemNo conversion.
			this.f.Add("PublAccYear", new FieldInfo("ExCollObjectPubl", "AccYear"));
			this.f.Add("PublAccNo", new FieldInfo("ExCollObjectPubl", "AccNo"));
			this.f.Add("PublAccItemNo", new FieldInfo("ExCollObjectPubl", "ItemNo", ExConvType.ItemNo));
			this.f.Add("PublAccPages", new FieldInfo("ExCollObjectPubl", "Pages"));
			this.f.Add("PublAccComment", new FieldInfo("ExCollObjectPubl", "Comment"));

			// AccRelation
			this.f.Add("RelID", new FieldInfo("ExCollObjectExtRelation", "CollObjectExtRelationID"));
			// RelPublish uses Bool and RelType the ExtRelationType conversion; only the comment
			// passes true.
			this.f.Add("RelContactCode", new FieldInfo("ExCollObjectExtRelation", "ContactCode"));
			this.f.Add("RelCatNo", new FieldInfo("ExCollObjectExtRelation", "CatalogNumber"));
			this.f.Add("RelPublish", new FieldInfo("ExCollObjectExtRelation", "Publish", ExConvType.Bool));
			this.f.Add("RelType", new FieldInfo("ExCollObjectExtRelation", "RelationType", ExConvType.ExtRelationType));
			this.f.Add("RelComment", new FieldInfo("ExCollObjectExtRelation", "Comment", true));

			// AccDoc
			this.f.Add("AccDocID", new FieldInfo("ExCollObjectDoc", "CollObjectDocID"));
			// Accession document ID, description and file name pass with no flag.
			this.f.Add("AccDocDescr", new FieldInfo("ExCollObjectDoc", "DocDescr"));
			this.f.Add("AccDocFilename", new FieldInfo("ExCollObjectDoc", "DocFilename"));

			// AccWebLink
			this.f.Add("AccWebLinkID", new FieldInfo("ExCollObjectWebLink", "CollObjectLinkID"));
			// Accession web links mirror the taxon web link headings, with the comment the only
			// flagged entry.
			this.f.Add("AccWebLinkURL", new FieldInfo("ExCollObjectWebLink", "Url"));
			this.f.Add("AccWebLinkDescr", new FieldInfo("ExCollObjectWebLink", "UrlDescr"));
			this.f.Add("AccWebLinkRank", new FieldInfo("ExCollObjectWebLink", "UrlRank"));
			this.f.Add("AccWebLinkComment", new FieldInfo("ExCollObjectWebLink", "Comment", true));

			// ExtContact
			this.f.Add("ConID", new FieldInfo("ExExtContact", "ContactID"));
			// ConID, ConCode, ConName, ConStatus and the two type code lists pass no true flag,
			// while most other contact fields do. ConWebSite fills URL, and ConIpenMember goes
			// through Bool.
			this.f.Add("ConCode", new FieldInfo("ExExtContact", "ContactCode"));
			this.f.Add("ConInstCode", new FieldInfo("ExExtContact", "InstCode", true));
			this.f.Add("ConName", new FieldInfo("ExExtContact", "ContactName"));
			this.f.Add("ConName2", new FieldInfo("ExExtContact", "ContactName2", true));
			this.f.Add("ConNameShort", new FieldInfo("ExExtContact", "ContactNameShort", true));
			this.f.Add("ConAddress", new FieldInfo("ExExtContact", "Address", true));
			this.f.Add("ConAddress2", new FieldInfo("ExExtContact", "Address2", true));
			this.f.Add("ConAddress3", new FieldInfo("ExExtContact", "Address3", true));
			this.f.Add("ConPostOffice", new FieldInfo("ExExtContact", "PostOffice", true));
			this.f.Add("ConCountryCode", new FieldInfo("ExExtContact", "CountryCode", true));
			this.f.Add("ConDeliveryAddress", new FieldInfo("ExExtContact", "DeliveryAddress", true));
			this.f.Add("ConDeliveryAddress2", new FieldInfo("ExExtContact", "DeliveryAddress2", true));
			this.f.Add("ConDeliveryAddress3", new FieldInfo("ExExtContact", "DeliveryAddress3", true));
			this.f.Add("ConDeliveryPostOffice", new FieldInfo("ExExtContact", "DeliveryPostOffice", true));
			this.f.Add("ConDeliveryCountryCode", new FieldInfo("ExExtContact", "DeliveryCountryCode", true));
			this.f.Add("ConDeliveryEMail", new FieldInfo("ExExtContact", "DeliveryEMail", true));
			this.f.Add("ConDeliveryPhone", new FieldInfo("ExExtContact", "DeliveryPhone", true));
			this.f.Add("ConDonorTypeCode", new FieldInfo("ExExtContact", "DonorTypeCode", true));
			this.f.Add("ConRefPerson", new FieldInfo("ExExtContact", "RefPerson", true));
			this.f.Add("ConRefPerson2", new FieldInfo("ExExtContact", "RefPerson2", true));
			this.f.Add("ConPhone", new FieldInfo("ExExtContact", "Phone", true));
			this.f.Add("ConFax", new FieldInfo("ExExtContact", "Fax", true));
			this.f.Add("ConEMail", new FieldInfo("ExExtContact", "EMail", true));
			this.f.Add("ConEMail2", new FieldInfo("ExExtContact", "EMail2", true));
			this.f.Add("ConWebSite", new FieldInfo("ExExtContact", "URL", true));
			this.f.Add("ConStatus", new FieldInfo("ExExtContact", "StatusText"));
			this.f.Add("ConIpenMember", new FieldInfo("ExExtContact", "IpenMember", ExConvType.Bool));
			this.f.Add("ConRelationTemplate", new FieldInfo("ExExtContact", "RelationTemplate", true));
			this.f.Add("ConComment", new FieldInfo("ExExtContact", "Comment", true));
			// ConTypeCodes and ConTagTypeCodes both fill ContactTypeCodes.
			this.f.Add("ConTypeCodes", new FieldInfo("ExExtContact", "ContactTypeCodes"));
			this.f.Add("ConTagTypeCodes", new FieldInfo("ExExtContact", "ContactTypeCodes"));

			// CollEvent
			this.f.Add("EventID", new FieldInfo("ExCollEvent"));
			// EventID and EventNo name no field; kind, entry kind, status and priority each have
			// their own conversion.
			this.f.Add("EventKind", new FieldInfo("ExCollEvent", ExConvType.EventKind));
			this.f.Add("EventEntryKind", new FieldInfo("ExCollEvent", ExConvType.EventEntryKind));
			this.f.Add("EventNo", new FieldInfo("ExCollEvent"));
			this.f.Add("EventName_*", new FieldInfo("ExCollEvent", "EventName", ExConvType.MultiLingual));
			// EventCategory fills the EventType field through the EventType conversion, while the
			// heading named EventType fills EventTypeCode. Anyone adding event headings has to
			// keep these two apart.
			this.f.Add("EventCategory", new FieldInfo("ExCollEvent", "EventType", ExConvType.EventType));
			this.f.Add("EventCondition", new FieldInfo("ExCollEvent", "ConditionCode"));
			this.f.Add("EventType", new FieldInfo("ExCollEvent", "EventTypeCode"));
			this.f.Add("EventStatus", new FieldInfo("ExCollEvent", ExConvType.EventStatus));
			// EventStatusDate and its Fmt form name no field, like the collection dates of
			// ExCollObject.
			this.f.Add("EventStatusDate", new FieldInfo("ExCollEvent", ExConvType.Date));
			this.f.Add("EventStatusDateFmt", new FieldInfo("ExCollEvent", ExConvType.Date));
			this.f.Add("EventDescr_*", new FieldInfo("ExCollEvent", "Descr", ExConvType.MultiLingual, true));
			this.f.Add("EventMaterial_*", new FieldInfo("ExCollEvent", "Descr", ExConvType.MultiLingual, true));
			// EventContactCode and EventRespContactCode share ContactCode, and
			// EventCorrContactCode fills Contact2Code. EventContactPerson and EventRefPerson share
			// ContactPerson.
			this.f.Add("EventContactCode", new FieldInfo("ExCollEvent", "ContactCode"));
			this.f.Add("EventRespContactCode", new FieldInfo("ExCollEvent", "ContactCode"));
			this.f.Add("EventCorrContactCode", new FieldInfo("ExCollEvent", "Contact2Code"));
			this.f.Add("EventContactPerson", new FieldInfo("ExCollEvent", "ContactPerson", true));
			this.f.Add("EventRefPerson", new FieldInfo("ExCollEvent", "ContactPerson", true));
			this.f.Add("EventPriority", new FieldInfo("ExCollEvent", "Priority", ExConvType.EventPriority));
			this.f.Add("EventOwnerInit", new FieldInfo("ExCollEvent", "OwnerInit"));
			this.f.Add("EventReference", new FieldInfo("ExCollEvent", "Reference", true));
			this.f.Add("EventRefText", new FieldInfo("ExCollEvent", "Reference", true));
			this.f.Add("EventStartDate", new FieldInfo("ExCollEvent", "StartDate", ExConvType.Date, true));
			this.f.Add("EventStartDateFmt", new FieldInfo("ExCollEvent", "StartDate", ExConvType.Date, true));
			this.f.Add("EventEndDate", new FieldInfo("ExCollEvent", "EndDate", ExConvType.Date, true));
			this.f.Add("EventEndDateFmt", new FieldInfo("ExCollEvent", "EndDate", ExConvType.Date, true));
			// EventOrigEndDate fills CorrEndDate. The Out and In dates map to OutAction1Date and
			// OutAction2Date and to InAction1Date and InAction2Date, each with a Fmt twin.
			this.f.Add("EventOrigEndDate", new FieldInfo("ExCollEvent", "CorrEndDate", ExConvType.Date, true));
			this.f.Add("EventOrigEndDateFmt", new FieldInfo("ExCollEvent", "CorrEndDate", ExConvType.Date, true));
			this.f.Add("EventOutDate", new FieldInfo("ExCollEvent", "OutAction1Date", ExConvType.Date, true));
			this.f.Add("EventOutDateFmt", new FieldInfo("ExCollEvent", "OutAction1Date", ExConvType.Date, true));
			this.f.Add("EventOutCheckedDate", new FieldInfo("ExCollEvent", "OutAction2Date", ExConvType.Date, true));
			this.f.Add("EventOutCheckedDateFmt", new FieldInfo("ExCollEvent", "OutAction2Date", ExConvType.Date, true));
			this.f.Add("EventInDate", new FieldInfo("ExCollEvent", "InAction1Date", ExConvType.Date, true));
			this.f.Add("EventInDateFmt", new FieldInfo("ExCollEvent", "InAction1Date", ExConvType.Date, true));
			this.f.Add("EventInCheckedDate", new FieldInfo("ExCollEvent", "InAction2Date", ExConvType.Date, true));
			this.f.Add("EventInCheckedDateFmt", new FieldInfo("ExCollEvent", "InAction2Date", ExConvType.Date, true));
			// The two cost headings pass no flag, while project code, comment and note do.
			this.f.Add("EventExpCost", new FieldInfo("ExCollEvent", "ExpCost"));
			this.f.Add("EventActCost", new FieldInfo("ExCollEvent", "ActCost"));
			this.f.Add("EventProjectCode", new FieldInfo("ExCollEvent", "ProjectCode", true));
			this.f.Add("EventComment", new FieldInfo("ExCollEvent", "Comment", true));
			this.f.Add("EventNote", new FieldInfo("ExCollEvent", "Note", true));

			// CollEventEntry
			this.f.Add("EntryID", new FieldInfo("ExCollEventEntry", "EventEntryID"));
			// EntryID is renamed to EventEntryID, and kind and status use their own conversions.
			this.f.Add("EntryKind", new FieldInfo("ExCollEventEntry", ExConvType.EventEntryKind));
			this.f.Add("EntryName", new FieldInfo("ExCollEventEntry"));
			this.f.Add("EntryStatus", new FieldInfo("ExCollEventEntry", ExConvType.EventEntryStatus));
			this.f.Add("EntryStatusDate", new FieldInfo("ExCollEventEntry", ExConvType.Date));
			this.f.Add("EntryStatusDateFmt", new FieldInfo("ExCollEventEntry", ExConvType.Date));
			this.f.Add("EntryNumber", new FieldInfo("ExCollEventEntry", true));
			// EntryDescr and EntryMaterial share EntryDescr, EntryType goes to PlaceTypeCode, and
			// EntryComment_* is a multilingual template.
			this.f.Add("EntryDescr", new FieldInfo("ExCollEventEntry", "EntryDescr", true));
			this.f.Add("EntryMaterial", new FieldInfo("ExCollEventEntry", "EntryDescr", true));
			this.f.Add("EntryType", new FieldInfo("ExCollEventEntry", "PlaceTypeCode", true));
			this.f.Add("EntryImageFile", new FieldInfo("ExCollEventEntry", "ImageFile", true));
			this.f.Add("EntryComment_*", new FieldInfo("ExCollEventEntry", "Comment", ExConvType.MultiLingual, true));
			this.f.Add("EntrySort", new FieldInfo("ExCollEventEntry", "Sortseq"));

			// CollInspection
			this.f.Add("InspID", new FieldInfo("ExCollInsp"));
			// Inspections in ExCollInsp reuse entry-style field names: InspItemAccNo fills
			// EntryName, and InspStatus fills EntryStatus with the EventEntryStatus conversion.
			this.f.Add("InspItemAccNo", new FieldInfo("ExCollInsp", "EntryName"));
			this.f.Add("InspDate", new FieldInfo("ExCollInsp", ExConvType.Date));
			this.f.Add("InspDateFmt", new FieldInfo("ExCollInsp", ExConvType.Date));
			this.f.Add("InspStatus", new FieldInfo("ExCollInsp", "EntryStatus", ExConvType.EventEntryStatus));
			this.f.Add("InspStatusDate", new FieldInfo("ExCollInsp", "EntryStatusDate", ExConvType.Date));
			this.f.Add("InspStatusDateFmt", new FieldInfo("ExCollInsp", "EntryStatusDate", ExConvType.Date));
			// Overall condition, value, age class and lifetime each accept a Code heading and a
			// plain heading for one field.
			this.f.Add("InspOverallCondCode", new FieldInfo("ExCollInsp", "OverallCondCode"));
			this.f.Add("InspOverallCond", new FieldInfo("ExCollInsp", "OverallCondCode"));
			this.f.Add("InspOverallValueCode", new FieldInfo("ExCollInsp", "OverallValueCode"));
			this.f.Add("InspOverallValue", new FieldInfo("ExCollInsp", "OverallValueCode"));
			this.f.Add("InspAgeClassCode", new FieldInfo("ExCollInsp", "AgeClassCode"));
			this.f.Add("InspAgeClass", new FieldInfo("ExCollInsp", "AgeClassCode"));
			this.f.Add("InspLifeTimeCode", new FieldInfo("ExCollInsp", "LifeTimeCode"));
			this.f.Add("InspLifeTime", new FieldInfo("ExCollInsp", "LifeTimeCode"));
			// Condition, priority, risk and damage headings use the InspCondition, EventPriority,
			// InspRisk, InspRiskOccupancy and InspDamage conversions. InspFailureRisk fills
			// SafetyRisk and InspTargetOccupancy fills OccupancyRisk.
			this.f.Add("InspPhysCond", new FieldInfo("ExCollInsp", "PhysCond", ExConvType.InspCondition));
			this.f.Add("InspStructCond", new FieldInfo("ExCollInsp", "StructCond", ExConvType.InspCondition));
			this.f.Add("InspWorkTypeCodes", new FieldInfo("ExCollInsp", "WorkTypeCodes"));
			this.f.Add("InspWorkPriority", new FieldInfo("ExCollInsp", "WorkPriority", ExConvType.EventPriority));
			this.f.Add("InspFailureRisk", new FieldInfo("ExCollInsp", "SafetyRisk", ExConvType.InspRisk));
			this.f.Add("InspDamageRisk", new FieldInfo("ExCollInsp", "DamageRisk", ExConvType.InspRisk));
			this.f.Add("InspTargetOccupancy", new FieldInfo("ExCollInsp", "OccupancyRisk", ExConvType.InspRiskOccupancy));
			this.f.Add("InspRiskComment", new FieldInfo("ExCollInsp", "RiskComment"));
			this.f.Add("InspManagement", new FieldInfo("ExCollInsp", "Management"));
			this.f.Add("InspRootDamage", new FieldInfo("ExCollInsp", "RootDamage", ExConvType.InspDamage));
			this.f.Add("InspStemDamage", new FieldInfo("ExCollInsp", "StemDamage", ExConvType.InspDamage));
			this.f.Add("InspBranchDamage", new FieldInfo("ExCollInsp", "BranchDamage", ExConvType.InspDamage));
			this.f.Add("InspDecayDamage", new FieldInfo("ExCollInsp", "DecayDamage", ExConvType.InspDamage));
			this.f.Add("InspDiseaseDamage", new FieldInfo("ExCollInsp", "DiseaseDamage", ExConvType.InspDamage));
			this.f.Add("InspPestDamage", new FieldInfo("ExCollInsp", "PestDamage", ExConvType.InspDamage));
			// These measurement headings carry the same field names as the item measurements but
			// pass no item index.
			this.f.Add("InspHeight", new FieldInfo("ExCollInsp", "Height"));
			this.f.Add("InspTrunks", new FieldInfo("ExCollInsp", "Trunks"));
			this.f.Add("InspStemGirth", new FieldInfo("ExCollInsp", "StemGirth"));
			this.f.Add("InspStemDiam", new FieldInfo("ExCollInsp", "StemDiam"));
			this.f.Add("InspStemDiamType", new FieldInfo("ExCollInsp", "StemDiamTypeCode"));
			this.f.Add("InspStemDiamHeight", new FieldInfo("ExCollInsp", "StemDiamHeight"));
			this.f.Add("InspCrownN", new FieldInfo("ExCollInsp", "CrownN"));
			this.f.Add("InspCrownS", new FieldInfo("ExCollInsp", "CrownS"));
			this.f.Add("InspCrownE", new FieldInfo("ExCollInsp", "CrownE"));
			this.f.Add("InspCrownW", new FieldInfo("ExCollInsp", "CrownW"));
			this.f.Add("InspImageFile", new FieldInfo("ExCollInsp", "ImageFile", true));
			this.f.Add("InspComment", new FieldInfo("ExCollInsp", "Comment"));
			this.f.Add("InspSort", new FieldInfo("ExCollInsp", "Sortseq"));

			// CollObservation
			this.f.Add("ObsID", new FieldInfo("ExCollObs"));
			// Observation headings are split across two tables. ObsID, ObsItemAccNo, ObsTypeCode,
			// ObsAbundance, ObsImageFile and ObsNote fill ExCollObs. Observer, ObsNo, ObsName, the
			// status headings, the project code and the comment fill ExCollEvent fields.
			this.f.Add("Observer", new FieldInfo("ExCollEvent", "OwnerInit"));
			this.f.Add("ObsNo", new FieldInfo("ExCollEvent", "EventNo"));
			this.f.Add("ObsName", new FieldInfo("ExCollEvent", "EventName"));
			this.f.Add("ObsStatus", new FieldInfo("ExCollEvent", "EventStatus", ExConvType.EventStatus));
			this.f.Add("ObsStatusDate", new FieldInfo("ExCollEvent", "EventStatusDate", ExConvType.Date));
			this.f.Add("ObsStatusDateFmt", new FieldInfo("ExCollEvent", "EventStatusDate", ExConvType.Date));
			this.f.Add("ObsProjectCode", new FieldInfo("ExCollEvent", "ProjectCode", true));
			this.f.Add("ObsComment", new FieldInfo("ExCollEvent", "Comment", true));
			this.f.Add("ObsItemAccNo", new FieldInfo("ExCollObs", "ObsName"));
			this.f.Add("ObsTypeCode", new FieldInfo("ExCollObs", "ObsTypeCode"));
			this.f.Add("ObsAbundance", new FieldInfo("ExCollObs", "Abundance"));
			this.f.Add("ObsImageFile", new FieldInfo("ExCollObs", "ImageFile", true));
			this.f.Add("ObsNote", new FieldInfo("ExCollObs", "Note", true));

			// Individual
			this.f.Add("IndivID", new FieldInfo("ExIndividual", "IndID"));
			// IndivID fills IndID, birth and death dates use Date with Fmt twins, and the two list
			// headings pass no flag.
			this.f.Add("IndLastName", new FieldInfo("ExIndividual", "LastName"));
			this.f.Add("IndFirstName", new FieldInfo("ExIndividual", "FirstName", true));
			this.f.Add("IndAbbrevName", new FieldInfo("ExIndividual", "AbbrevName"));
			this.f.Add("IndTitle", new FieldInfo("ExIndividual", "Title", true));
			this.f.Add("IndBirthPlace", new FieldInfo("ExIndividual", "BirthPlace", true));
			this.f.Add("IndBirthDate", new FieldInfo("ExIndividual", "BirthDate", ExConvType.Date, true));
			this.f.Add("IndBirthDateFmt", new FieldInfo("ExIndividual", "BirthDate", ExConvType.Date, true));
			this.f.Add("IndDeathDate", new FieldInfo("ExIndividual", "DeathDate", ExConvType.Date, true));
			this.f.Add("IndDeathDateFmt", new FieldInfo("ExIndividual", "DeathDate", ExConvType.Date, true));
			this.f.Add("IndAddress", new FieldInfo("ExIndividual", "Address", true));
			this.f.Add("IndPostOffice", new FieldInfo("ExIndividual", "PostOffice", true));
			this.f.Add("IndCountryCode", new FieldInfo("ExIndividual", "CountryCode", true));
			this.f.Add("IndEMail", new FieldInfo("ExIndividual", "EMail", true));
			this.f.Add("IndInstitution", new FieldInfo("ExIndividual", "Institution", true));
			this.f.Add("IndSpeciality", new FieldInfo("ExIndividual", "Speciality", true));
			this.f.Add("IndAuthorName", new FieldInfo("ExIndividual", "AuthorName", true));
			this.f.Add("IndPersInit", new FieldInfo("ExIndividual", "PersInit", true));
			this.f.Add("IndComment", new FieldInfo("ExIndividual", "Comment", true));
			this.f.Add("IndLinkList", new FieldInfo("ExIndividual", "IndividualLinks"));
			this.f.Add("IndSynList", new FieldInfo("ExIndividual", "IndividualSyn"));

			// Team
			this.f.Add("TeamID", new FieldInfo("ExTeam", "TeamID"));
			// In ExTeam, TeamIndividuals fills IndNames and only the comment passes true.
			this.f.Add("TeamAbbrev", new FieldInfo("ExTeam", "Abbrev"));
			this.f.Add("TeamName", new FieldInfo("ExTeam", "Name"));
			this.f.Add("TeamComment", new FieldInfo("ExTeam", "Comment", true));
			this.f.Add("TeamIndividuals", new FieldInfo("ExTeam", "IndNames"));

			// StockLocality
			this.f.Add("StkLocID", new FieldInfo("ExStockLocality", "LocID"));
			// Stock locality mirrors the accession locality headings with an Stk prefix in
			// ExStockLocality, keeping the rule that latitude goes to CoordOrigX. Every field is
			// named explicitly here, and StkLocID, StkCoordPrecision and StkCoordTrueness pass no
			// flag.
			this.f.Add("StkCountryCode", new FieldInfo("ExStockLocality", "CountryCode", true));
			this.f.Add("StkCountryName", new FieldInfo("ExStockLocality", "Country", true));
			this.f.Add("StkCountry", new FieldInfo("ExStockLocality", "Country", true));
			this.f.Add("StkSubdiv1", new FieldInfo("ExStockLocality", "Div1Name", true));
			this.f.Add("StkSubdiv2", new FieldInfo("ExStockLocality", "Div2Name", true));
			this.f.Add("StkLocality", new FieldInfo("ExStockLocality", "Locality", true));
			this.f.Add("StkAltitudeFrom", new FieldInfo("ExStockLocality", "AltitudeFromText", true));
			this.f.Add("StkAltFrom", new FieldInfo("ExStockLocality", "AltitudeFromText", true));
			this.f.Add("StkAltitudeTo", new FieldInfo("ExStockLocality", "AltitudeToText", true));
			this.f.Add("StkAltTo", new FieldInfo("ExStockLocality", "AltitudeToText", true));
			this.f.Add("StkAltitudeUnit", new FieldInfo("ExStockLocality", "AltitudeUnit", true));
			this.f.Add("StkAltUnit", new FieldInfo("ExStockLocality", "AltitudeUnit", true));
			this.f.Add("StkCoordOrigX", new FieldInfo("ExStockLocality", "CoordOrigX", true));
			this.f.Add("StkCoordX", new FieldInfo("ExStockLocality", "CoordOrigX", true));
			this.f.Add("StkCoordOrigY", new FieldInfo("ExStockLocality", "CoordOrigY", true));
			this.f.Add("StkCoordY", new FieldInfo("ExStockLocality", "CoordOrigY", true));
			this.f.Add("StkLatitude", new FieldInfo("ExStockLocality", "CoordOrigX", true));
			this.f.Add("StkLat", new FieldInfo("ExStockLocality", "CoordOrigX", true));
			this.f.Add("StkLongitude", new FieldInfo("ExStockLocality", "CoordOrigY", true));
			this.f.Add("StkLong", new FieldInfo("ExStockLocality", "CoordOrigY", true));
			this.f.Add("StkDatum", new FieldInfo("ExStockLocality", "GeoDatumText", true));
			this.f.Add("StkCoordPrecision", new FieldInfo("ExStockLocality", "CoordPrecision"));
			this.f.Add("StkCoordTrueness", new FieldInfo("ExStockLocality", "CoordTrueness"));
			this.f.Add("StkCoordSource", new FieldInfo("ExStockLocality", "CoordSource", true));
			this.f.Add("StkLocComment", new FieldInfo("ExStockLocality", "Comment", true));

			// StockItem
			this.f.Add("StkStockNo", new FieldInfo("ExStockItem", "StockNo"));
			// Origin and material type each have a Code heading and a plain alias, StkStatusCode
			// fills StatusText, and the collection dates form a plain and Fmt pair.
			this.f.Add("StkStoreCode", new FieldInfo("ExStockItem", "StoreCode"));
			this.f.Add("StkOriginCode", new FieldInfo("ExStockItem", "StockTypeCode"));
			this.f.Add("StkOrigin", new FieldInfo("ExStockItem", "StockTypeCode"));
			this.f.Add("StkMatTypeCode", new FieldInfo("ExStockItem", "MatTypeCode"));
			this.f.Add("StkMatType", new FieldInfo("ExStockItem", "MatTypeCode"));
			this.f.Add("StkStatusCode", new FieldInfo("ExStockItem", "StatusText"));
			this.f.Add("StkAccNoFull", new FieldInfo("ExStockItem", "AccNoFull", true));
			this.f.Add("StkCollector", new FieldInfo("ExStockItem", "Collector", true));
			this.f.Add("StkCollDate", new FieldInfo("ExStockItem", "CollDate", ExConvType.Date, true));
			this.f.Add("StkCollDateFmt", new FieldInfo("ExStockItem", "CollDate", ExConvType.Date, true));
			this.f.Add("StkIpenNumber", new FieldInfo("ExStockItem", "IpenNumber", true));
			this.f.Add("StkProvenanceCode", new FieldInfo("ExStockItem", "ProvenanceCode", true));
			this.f.Add("StkProvenance", new FieldInfo("ExStockItem", "ProvenanceCode", true));
			this.f.Add("StkDetLevelCode", new FieldInfo("ExStockItem", "DetLevelCode", true));
			this.f.Add("StkDetLevel", new FieldInfo("ExStockItem", "DetLevelCode", true));
			this.f.Add("StkProjectCode", new FieldInfo("ExStockItem", "ProjectCode", true));
			this.f.Add("StkInfoURL", new FieldInfo("ExStockItem", "InfoURL", true));
			this.f.Add("StkItemComment", new FieldInfo("ExStockItem", "Comment", true));
		}

		/// <summary>
		/// Returns true with res set when any step matches. On false, res holds whatever the last
		/// failed TryGetValue left, which is the default value for FieldInfo.
		/// </summary>
		public bool GetValue(string key, out FieldInfo res)
		{
			// This is an exact, case-insensitive match: itemno_3 finds ItemNo_3 with item index 3.
			// A null key makes Dictionary.TryGetValue throw ArgumentNullException.
			bool isOK = f.TryGetValue(key, out res);
			// The entry is handed on as a copy, so the stored one keeps no heading for the next
			// heading that finds it.
			if (isOK)
				res = new FieldInfo(res.TableName, res.FieldName, res.FieldConv, res.CanDelete, res.ItemNo);
			// Attribute headings are open-ended. Any heading starting with AtrA_, such as
			// AtrA_Colour, uses the single stored ExCollObjectAttr entry, and the check runs only
			// when the exact lookup failed.
			if (!isOK && key.StartsWith("AtrA_", StringComparison.OrdinalIgnoreCase))
			{
				isOK = f.TryGetValue("AtrA_", out res);
				if (isOK)
				{
					// The full heading becomes the field name, so each attribute column keeps its
					// own name in the result. It is written to a copy, so the entry stored under
					// the prefix key keeps no heading for a later lookup.
					res = new FieldInfo(res.TableName, key, res.FieldConv, res.CanDelete, res.ItemNo);
				}
			}
			// Item attribute headings such as AtrI_Height resolve the same way to ExCollItemAttr.
			// The three prefixes differ from one another, so at most one of these branches can
			// match.
			if (!isOK && key.StartsWith("AtrI_", StringComparison.OrdinalIgnoreCase))
			{
				isOK = f.TryGetValue("AtrI_", out res);
				if (isOK)
				{
					res = new FieldInfo(res.TableName, key, res.FieldConv, res.CanDelete, res.ItemNo);
				}
			}
			// Taxon attribute headings such as AtrT_Scent resolve to the ExTaxonAttr entry.
			if (!isOK && key.StartsWith("AtrT_", StringComparison.OrdinalIgnoreCase))
			{
				isOK = f.TryGetValue("AtrT_", out res);
				if (isOK)
				{
					res = new FieldInfo(res.TableName, key, res.FieldConv, res.CanDelete, res.ItemNo);
				}
			}
			if (isOK)
			{
				// An entry with no field name takes the heading: if the stored HardinessCode entry
				// has a null FieldName, the copy is named HardinessCode.
				if (res.FieldName == null)
				{
					res.FieldName = key;
				}
				// Exact and prefix matches clear OrigFieldName; only the template branch below
				// sets it.
				res.OrigFieldName = null;
			}
			else
			{
				// For the template fallback, a heading without an underscore tries heading plus
				// _*, so EventName finds EventName_*.
				if (!key.Contains("_"))
				{
					isOK = f.TryGetValue(key + "_*", out res);
				}
				else
				{
					// Splits on every underscore. TaxonDescr_xx gives two parts, while a heading
					// with two underscores gives three and gets no template lookup.
					string[] arr = key.Split(new char[] { '_' });
					// The suffix must be a language LangConfig knows, so TaxonDescr_xx reaches
					// TaxonDescr_* only for an accepted xx.
					if (arr.Length == 2 && LangConfig.HasLanguage(arr[1]))
					{
						isOK = f.TryGetValue(arr[0] + "_*", out res);
					}
				}
				if (isOK)
				{
					// The heading as given is kept in OrigFieldName, while FieldName comes from
					// the template, e.g. CommonName for GenusCommonName_xx.
					res.OrigFieldName = key;
				}
			}
			return isOK;
		}
	}
}
