using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Ionic.Zip;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Export New Darwin Core Version
    /// </summary>
    public class ExpDwC001 : DbReportBase
    {
        /// <summary>
        /// Key under which each export table stores its row type in ExtendedProperties;
        /// WriteMetaXmlCore reads it back and also uses it as the attribute name, so every table
        /// that reaches meta.xml must have this property set.
        /// </summary>
        const string RowTypeKey = "rowType";
        /// <summary>
        /// Prefixed to every identifier the export builds (occurrence, collection, event, material
        /// sample and every extension core id), so an extension row links to its occurrence only
        /// when both ids are built with this prefix over the same unit id.
        /// </summary>
        const string IdPrefix = "urn:catalog:";
        /// <summary>
        /// Pattern for the modified date, the relationship established date and the EML pubDate:
        /// four-digit year, two-digit month and two-digit day joined by hyphens.
        /// </summary>
        const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Name of the one-row table that feeds eml.xml; the zip writer and WriteMetaXml skip a
        /// table by this name, and WriteEmlXml looks it up by this name.
        /// </summary>
        const string EmlTableName = "origUnitInfo";
        /// <summary>
        /// Compared against the country code (country fields are then left empty) and the
        /// identifying person (then blanked), and passed through CleanTaxonName as one of the genus
        /// marks in GetTaxonRank.
        /// </summary>
        const string UnknownValue = "non_determined";
        /// <summary>
        /// Default prefix; a column whose Caption still equals its ColumnName is written under this
        /// prefix in CreateXmlFile and under NsDwc in meta.xml.
        /// </summary>
        const string PrefixDwc = "dwc";
        const string NsDwc = "http://rs.tdwg.org/dwc/terms/";
        /// <summary>
        /// Columns whose Caption is set to this prefix are written with the dcterms prefix in
        /// CreateXmlFile, and DarwinCoreColumnTerm maps them to NsDcTerms in meta.xml.
        /// </summary>
        const string PrefixDcTerms = "dcterms";
        const string NsDcTerms = "http://purl.org/dc/terms/";
        /// <summary>
        /// Declared as the xsi prefix in every XML document written here, so that the
        /// schemaLocation attribute can be written.
        /// </summary>
        const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Each logical table name is resolved through dbSettings.TableMapping, and the resolved
        /// names are spliced into the query text; nothing is read from the database here.
        /// </summary>
        public ExpDwC001(Caltevan.Data.Access.DbSettings dbSettings, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {

            // GetSourceTable turns the logical name into the name used in the SQL text; the same
            // call pattern is repeated for each of the nine sources below.
            string srcTableProtocol = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.Protocol", dbSettings.TableMapping);

            string srcTabCollection = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
               "Pellavo.Collection", dbSettings.TableMapping);

            string srcTabItem = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.Item", dbSettings.TableMapping);

            string srcTabUnit = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
               "Pellavo.Unit", dbSettings.TableMapping);

            string srcTabPublish = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.Publish", dbSettings.TableMapping);

            string srcTabUserCred = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.TaxonConn", dbSettings.TableMapping);

            string srcDataCoordinate = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.CoordinateX", dbSettings.TableMapping);

            string srcTabItemPart = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.Part", dbSettings.TableMapping);

            string srcTabIdentification = Caltevan.Data.Access.SqlBuilder.GetSourceTable(
                "Pellavo.Identification", dbSettings.TableMapping);

            // The credential data set comes from the lookup set by its base name; here it only
            // supplies the collection name for ReportCollection.
            Pellavo.Data.Common.UserCredDataSet userCred =
                (Pellavo.Data.Common.UserCredDataSet)LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);

            // The numeric value of LanguageType.English is turned into text and placed straight
            // into the WHERE clause as a literal, not as a parameter.
            string isoCodeLang = ((int)Pellavo.Data.Rules.LanguageType.English).ToString();

            #region sql

            // All columns of the nine sources are selected in a comma join; only the
            // collection-to-protocol link and the publish language filter appear in WHERE, so any
            // other row pairing depends on how the base class modifies or filters this text.
            SqlQuery =
                " SELECT * FROM " +
                    srcTabCollection + "," +
                    srcTableProtocol + "," +
                    srcDataCoordinate + "," +
                    srcTabItemPart + "," +
                    srcTabIdentification + "," +
                    srcTabUnit + "," +
                    srcTabPublish + "," +
                    srcTabUserCred + "," +
                    srcTabItem +
                " WHERE " +
                    srcTabCollection + "." + Pellavo.Data.ColCollection.ProtocolId + " = " + srcTableProtocol + "." + Pellavo.Data.ColProtocol.Id +
                " AND " +
                    srcTabPublish + "." + Pellavo.Data.ColPublish.LanguageId + " = " + isoCodeLang + " ";
            #endregion

            FieldHeader = true;
            // The report's collection name is taken from the user credential data set loaded
            // above.
            ReportCollection = UserCredDataSetRules.CollName(userCred);
            AlwaysOverwiteFile = true;

            // Without this subscription none of the export tables are built, because all mapping
            // happens in the MergeStart handler.
            MergeStart += new EventHandler<EventArgs>(ExpDwC001_MergeStart);

            // Set after the handler is attached; with false every source row is exported and
            // person and locality fields are never suppressed by restriction rules.
            EnforceRestriction = false;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_EnforceRestriction;
        /// <summary>
        /// When true, rows whose combined restriction is Prohibited are skipped in the main loop
        /// and in all four XML-only sections, Limited rows lose municipality, locality and
        /// coordinates, person fields follow the collection's PublishPersonInfo setting, and media
        /// with a publish level of 10 or more are dropped.
        /// </summary>
        protected bool EnforceRestriction
        {
            get { return m_EnforceRestriction; }
            set { m_EnforceRestriction = value; }
        }

        /// <summary>
        /// Runs in a fixed order: guard checks, lookup data, source column lookup, creation of the
        /// output tables, one pass over the source rows, removal of the source table, then, for XML
        /// output only, the four extra queries.
        /// </summary>
        void ExpDwC001_MergeStart(object sender, EventArgs e)
        {
            // Main report contains information we want to extract
            // Create new tables containing the information

            if (DataSet == null) { return; }
            // With no tables or no rows the handler returns early and leaves DataSet untouched, so
            // no export tables are created.
            if (DataSet.Tables.Count == 0) { return; }

            DataTable srcTable = DataSet.Tables[0];
            if ( srcTable.Rows.Count == 0) { return; }

            // The user credential set supplies the collection id, which selects the collection row
            // from the code set's collection table.
            Pellavo.Data.Common.UserCredDataSet userCred =
                (Pellavo.Data.Common.UserCredDataSet)LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
            Pellavo.Data.Common.CodeDataSet        codeSet =
                (Pellavo.Data.Common.CodeDataSet)LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
            // collRow is used for the parent taxon group table, for PublishPersonInfo when
            // restrictions are on, and for the fallback image library URL in the multimedia
            // section.
            Pellavo.Data.Common.CollectionTableRow collRow =
                Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeSet.CollectionTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(userCred));
            
            // The extension rows and the EML row are filled only when DataFile ends in .xml, in
            // any case; CreateFile chooses its format from its own fileName argument, so both
            // names need the same extension for the archive to contain those tables.
            bool XmlFormat = Path.GetExtension(DataFile).ToLowerInvariant() == ".xml";

            #region source columns

            // Every column below is looked up by name in the query result; a name missing from the
            // result yields a null DataColumn, and reading a row through it throws as soon as that
            // field is used.
            DataColumn colCollId_Src    = srcTable.Columns[Pellavo.Data.ColCollection.Id];
            DataColumn colLastChanged   = srcTable.Columns[Pellavo.Data.ColSpecimen.LastChanged];
            DataColumn colCatalogNo     = srcTable.Columns[Pellavo.Data.ColUnit.ItemInCollectionId];
            DataColumn colCollName      = srcTable.Columns[Pellavo.Data.ColCollection.Name];
            DataColumn colCollGuid      = srcTable.Columns[Pellavo.Data.ColCollection.Guid];
            DataColumn colContactGivenName = srcTable.Columns[Pellavo.Data.ColRegistra.GivenName];
            DataColumn colContactSurName = srcTable.Columns[Pellavo.Data.ColRegistra.SurName];
            DataColumn colContactEmail  = srcTable.Columns[Pellavo.Data.ColRegistra.Email];
            DataColumn colHomepage      = srcTable.Columns[Pellavo.Data.ColRegistra.Homepage];
            DataColumn colCollDesc      = srcTable.Columns[Pellavo.Data.ColCollection.Description];
            DataColumn colLicense       = srcTable.Columns[Pellavo.Data.ColProject.CopyRightsColl];
            DataColumn colLicenseName   = srcTable.Columns[Pellavo.Data.ColProject.LicenseName];
            DataColumn colLicenseUrl    = srcTable.Columns[Pellavo.Data.ColProject.LicenseUrl];
            DataColumn colInstitutionId = srcTable.Columns[Pellavo.Data.ColCollection.InstitutionId];
            DataColumn colMediaFile     = srcTable.Columns[Pellavo.Data.ColImage.FileName];
            DataColumn colImageLibUrl   = srcTable.Columns[Pellavo.Data.ColImage.ImageLibUrl];
            DataColumn colCollCode      = srcTable.Columns[Pellavo.Data.ColCollection.CollectionCode];
            DataColumn colOrganisation  = srcTable.Columns[Pellavo.Data.ColSpecimen.InstitutionCode];
            DataColumn colAddress       = srcTable.Columns[Pellavo.Data.ColRegistra.Address];
            DataColumn colPostalCode    = srcTable.Columns[Pellavo.Data.ColRegistra.PostalCode];
            DataColumn colInstCountry   = srcTable.Columns[Pellavo.Data.ColRegistra.Country];
            DataColumn colMetadataEmail = srcTable.Columns[Pellavo.Data.ColRegistra.MetadataEmail];
            DataColumn colHomepageAlt   = srcTable.Columns[Pellavo.Data.ColCollection.Homepage];
            DataColumn colEventKey      = srcTable.Columns[Pellavo.Data.ColCollection.FieldNumber];
            DataColumn colEstablishment = srcTable.Columns[Pellavo.Data.ColSpecimen.EstablishmentStatus];
            DataColumn colSpecUnitId    = srcTable.Columns[Pellavo.Data.ColUnit.Id];
            DataColumn colAccNumber     = srcTable.Columns[Pellavo.Data.ColCollection.AccNumber];
            DataColumn colLifeStadie    = srcTable.Columns[Pellavo.Data.ColSpecimen.LifeStadie];
            DataColumn colLifeStadieNote = srcTable.Columns[Pellavo.Data.ColSpecimen.LifeStadieNote];
            DataColumn colLifeStadieCount = srcTable.Columns[Pellavo.Data.ColSpecimen.LifeStadieCount];
            DataColumn colItemKind      = srcTable.Columns[Pellavo.Data.ColItem.KindId];
            DataColumn colPreparations  = srcTable.Columns[Pellavo.Data.ColSpecimen.SpecimenInfo];
            DataColumn colItemStatus    = srcTable.Columns[Pellavo.Data.ColItem.StatusId];
            DataColumn colPreparationType = srcTable.Columns[Pellavo.Data.ColPart.PreparationType];
            DataColumn colPreparationMaterials = srcTable.Columns[Pellavo.Data.ColPart.PreparationMaterials];
            DataColumn colPreservation  = srcTable.Columns[Pellavo.Data.ColPart.Preservation];
            DataColumn colLoanId        = srcTable.Columns[Pellavo.Data.ColItem.LoanId];
            DataColumn colTotalNo       = srcTable.Columns[Pellavo.Data.ColSpecimen.TotalNo];
            DataColumn colPartTypeNumberTotal = srcTable.Columns[Pellavo.Data.ColPart.TypeNumberTotal];
            DataColumn colSexStatus     = srcTable.Columns[Pellavo.Data.ColSpecimen.SexStatus];
            DataColumn colProjRef       = srcTable.Columns[Pellavo.Data.ColCollection.ProjRef];
            DataColumn colPreparationDate = srcTable.Columns[Pellavo.Data.ColPart.PreparationDate];
            DataColumn colPreparedBy    = srcTable.Columns[Pellavo.Data.ColPart.PreparedBy];
            DataColumn colTaxon         = srcTable.Columns[Pellavo.Data.ColSpecimen.Taxon];
            DataColumn colTaxOrder      = srcTable.Columns[Pellavo.Data.ColSpecimen.TaxOrder];
            DataColumn colTaxClass      = srcTable.Columns[Pellavo.Data.ColSpecimen.TaxClass];
            DataColumn colTaxPhylum     = srcTable.Columns[Pellavo.Data.ColSpecimen.TaxPhylum];
            DataColumn colTaxKingdom    = srcTable.Columns[Pellavo.Data.ColSpecimen.TaxKingdom];
            DataColumn colOriginalTaxt  = srcTable.Columns[Pellavo.Data.ColSpecimen.OriginalTaxon];
            DataColumn colOriginalSpecAuth = srcTable.Columns[Pellavo.Data.ColSpecimen.OriginalTaxonSpecAuthor];
            DataColumn colTaxFamily     = srcTable.Columns[Pellavo.Data.ColSpecimen.TaxFamily];
            DataColumn colGenus         = srcTable.Columns[Pellavo.Data.ColSpecimen.Genus];
            DataColumn colSpecies       = srcTable.Columns[Pellavo.Data.ColSpecimen.Species];
            DataColumn colSpecSpAuth    = srcTable.Columns[Pellavo.Data.ColSpecimen.SpecAuthors];
            DataColumn colInfraSpecies1 = srcTable.Columns[Pellavo.Data.ColSpecimen.InfraSpecies1];
            DataColumn colInfraSpecies2 = srcTable.Columns[Pellavo.Data.ColSpecimen.InfraSpecies2];
            DataColumn colInfraSpecies3 = srcTable.Columns[Pellavo.Data.ColSpecimen.InfraSpecies3];
            DataColumn colIdentQualifier = srcTable.Columns[Pellavo.Data.ColSpecimen.IdentQualifier];
            DataColumn colDetermRelations = srcTable.Columns[Pellavo.Data.ColSpecimen.DetermRelations];
            DataColumn colHabitat       = srcTable.Columns[Pellavo.Data.ColHabitat.TypeEnvironment];
            DataColumn colCollMethod    = srcTable.Columns[Pellavo.Data.ColCollection.CollMethod];
            DataColumn colCountryCode   = srcTable.Columns[Pellavo.Data.ColLocality.CountryCode];
            DataColumn colCountry       = srcTable.Columns[Pellavo.Data.ColLocality.Country];
            DataColumn colStateProvince = srcTable.Columns[Pellavo.Data.ColLocality.StateProvince];
            DataColumn colCounty        = srcTable.Columns[Pellavo.Data.ColLocality.County];
            DataColumn colMunicipality  = srcTable.Columns[Pellavo.Data.ColLocality.Municipality];
            DataColumn colLocality      = srcTable.Columns[Pellavo.Data.ColLocality.CollectionLocality];
            DataColumn colLocalityOrig  = srcTable.Columns[Pellavo.Data.ColCollection.LocalityOrigText];
            DataColumn colGeoDatum      = srcTable.Columns[Pellavo.Data.ColGeodesy.GeoDatum];
            DataColumn colLatitude      = srcTable.Columns[Pellavo.Data.ColCoordinate.Latitude];
            DataColumn colLongitude     = srcTable.Columns[Pellavo.Data.ColCoordinate.Longitude];
            DataColumn colCoordinatePrec= srcTable.Columns[Pellavo.Data.ColCoordinate.Precision];
            DataColumn colAccNumberAlt  = srcTable.Columns[Pellavo.Data.ColCollection.AccNumberAlt];
            DataColumn colBehaviour     = srcTable.Columns[Pellavo.Data.ColSpecimen.Behaviour];
            DataColumn colCollDate      = srcTable.Columns[Pellavo.Data.ColCollection.DateTimeOrigin];
            // Team links for the collecting event; passed to ReportUtility.GetTeamLinks to build
            // recordedByTeam.
            DataColumn colTeamEven      = srcTable.Columns[Pellavo.Data.ColCollection.TaxonConns];
            DataColumn colPersonAbbrev  = srcTable.Columns[Pellavo.Data.ColRegistra.AuthorAbbrev];
            DataColumn colPersonEven    = srcTable.Columns[Pellavo.Data.ColCollection.Person];
            DataColumn colIdentPers     = srcTable.Columns[Pellavo.Data.ColSpecimen.IdentPers];
            DataColumn colItemTaxonConns= srcTable.Columns[Pellavo.Data.ColSpecimen.ItemTaxonConns];
            DataColumn colIdentYear     = srcTable.Columns[Pellavo.Data.ColSpecimen.IdentYear];
            DataColumn colItemId        = srcTable.Columns[Pellavo.Data.ColItem.Id];
            DataColumn colItemNomenclatureTypeStatus = srcTable.Columns[Pellavo.Data.ColSpecimen.ItemNomenclatureTypeStatus];
            DataColumn colTypusStatus   = srcTable.Columns[Pellavo.Data.ColSpecimen.TypusStatus];
            DataColumn colItemEuryConGroup = srcTable.Columns[Pellavo.Data.ColSpecimen.ItemEuryConGroup];
            DataColumn colImageLibId    = srcTable.Columns[Pellavo.Data.ColImage.ImageLibId];
            DataColumn colImageUnitId   = srcTable.Columns[Pellavo.Data.ColImage.UnitId];
            DataColumn colImageCollId   = srcTable.Columns[Pellavo.Data.ColImage.CollectionId];
            DataColumn colImageItemId   = srcTable.Columns[Pellavo.Data.ColImage.ItemId];
            DataColumn colTypeStatusName = srcTable.Columns[Pellavo.Data.ColSpecimen.TypusStatusName];
            // Together with the type status name this forms the typeStatus text of the occurrence.
            DataColumn colTypeStatusTaxon = srcTable.Columns[Pellavo.Data.ColSpecimen.TypusStatusTaxon];

            #endregion

            #region create tables

            // Added right after the source table; once the source is removed at the end of
            // processing, this occurrence table becomes Tables[0], which CreateXmlFile,
            // CreateZippedXmlFile and WriteMetaXml treat as the core.
            DataTable dtOccurrence = DataSet.Tables.Add(DarwinCore.OccurrenceFileName);
            // The row type URI travels with the table so that WriteMetaXmlCore can write it as the
            // rowType attribute.
            dtOccurrence.ExtendedProperties.Add(RowTypeKey, "http://rs.tdwg.org/dwc/terms/Occurrence");
            // Columns with the dcterms caption get the dcterms prefix in XML and the dcterms
            // namespace in meta.xml; all other occurrence columns keep their default caption and
            // fall under dwc.
            DataColumn occType              = dtOccurrence.Columns.Add(DarwinCore.Type);
            occType.Caption = PrefixDcTerms;
            DataColumn occModified          = dtOccurrence.Columns.Add(DarwinCore.Modified);
            occModified.Caption = PrefixDcTerms;
            DataColumn occRightsHolder      = dtOccurrence.Columns.Add(DarwinCore.RightsHolder);
            occRightsHolder.Caption = PrefixDcTerms;
            DataColumn occLicense           = dtOccurrence.Columns.Add(DarwinCore.License);
            occLicense.Caption = PrefixDcTerms;
            DataColumn occInstitutionId     = dtOccurrence.Columns.Add(DarwinCore.InstitutionID);
            DataColumn occCollectionId      = dtOccurrence.Columns.Add(DarwinCore.CollectionID);
            DataColumn occDatasetName       = dtOccurrence.Columns.Add(DarwinCore.DatasetName);
            DataColumn occInstitutionCode   = dtOccurrence.Columns.Add(DarwinCore.InstitutionCode);
            DataColumn occCatalogNumber     = dtOccurrence.Columns.Add(DarwinCore.CatalogNumber);
            DataColumn occCollectionCode    = dtOccurrence.Columns.Add(DarwinCore.CollectionCode);
            DataColumn occBasisOfRecord     = dtOccurrence.Columns.Add(DarwinCore.BasisOfRecord);
            DataColumn occInformationWithheld = dtOccurrence.Columns.Add(DarwinCore.InformationWithheld);
            // The occurrence id is the link target: extension rows written later carry the same
            // prefixed unit id in their core id column.
            DataColumn occOccurrenceId      = dtOccurrence.Columns.Add(DarwinCore.OccurrenceID);
            DataColumn occRecordNumber      = dtOccurrence.Columns.Add(DarwinCore.RecordNumber);
            DataColumn occRecordedBy        = dtOccurrence.Columns.Add(DarwinCore.RecordedBy);
            DataColumn occRecordedById      = dtOccurrence.Columns.Add(DarwinCore.RecordedByID);
            DataColumn occRecordedByTeam    = dtOccurrence.Columns.Add(DarwinCore.RecordedByTeam);
            DataColumn occIndividualCount   = dtOccurrence.Columns.Add(DarwinCore.IndividualCount);
            DataColumn occSex               = dtOccurrence.Columns.Add(DarwinCore.Sex);
            DataColumn occLifeStage         = dtOccurrence.Columns.Add(DarwinCore.LifeStage);
            DataColumn occBehavior          = dtOccurrence.Columns.Add(DarwinCore.Behavior);
            DataColumn occEstablishmentMeans = dtOccurrence.Columns.Add(DarwinCore.EstablishmentMeans);
            DataColumn occDegreeOfEstablishment = dtOccurrence.Columns.Add(DarwinCore.DegreeOfEstablishment);
            DataColumn occPathway           = dtOccurrence.Columns.Add(DarwinCore.Pathway);
            DataColumn occPreparations      = dtOccurrence.Columns.Add(DarwinCore.Preparations);
            DataColumn occDisposition       = dtOccurrence.Columns.Add(DarwinCore.Disposition);
            dtOccurrence.Columns.Add(DarwinCore.AssociatedMedia);
            DataColumn occEventId           = dtOccurrence.Columns.Add(DarwinCore.EventID);
            DataColumn occMaterialSampleId  = dtOccurrence.Columns.Add(DarwinCore.MaterialSampleID);
            DataColumn occFieldNumber       = dtOccurrence.Columns.Add(DarwinCore.FieldNumber);
            DataColumn occEventDate         = dtOccurrence.Columns.Add(DarwinCore.EventDate);
            DataColumn occHabitat           = dtOccurrence.Columns.Add(DarwinCore.Habitat);
            DataColumn occSamplingProtocol  = dtOccurrence.Columns.Add(DarwinCore.SamplingProtocol);
            DataColumn occCountry           = dtOccurrence.Columns.Add(DarwinCore.Country);
            DataColumn occCountryCode       = dtOccurrence.Columns.Add(DarwinCore.CountryCode);
            DataColumn occStateProvince     = dtOccurrence.Columns.Add(DarwinCore.StateProvince);
            DataColumn occCounty            = dtOccurrence.Columns.Add(DarwinCore.County);
            DataColumn occMunicipality      = dtOccurrence.Columns.Add(DarwinCore.Municipality);
            DataColumn occLocality          = dtOccurrence.Columns.Add(DarwinCore.Locality);
            DataColumn occVerbatimLocality  = dtOccurrence.Columns.Add(DarwinCore.VerbatimLocality);
            DataColumn occDecimalLat        = dtOccurrence.Columns.Add(DarwinCore.DecimalLat);
            DataColumn occDecimalLong       = dtOccurrence.Columns.Add(DarwinCore.DecimalLong);
            DataColumn occGeodeticDatum     = dtOccurrence.Columns.Add(DarwinCore.GeodeticDatum);
            DataColumn occCoordinateUncertainty = dtOccurrence.Columns.Add(DarwinCore.CoordinateUncertaintyInMeters);
            DataColumn occIdentificationQualifier = dtOccurrence.Columns.Add(DarwinCore.IdentificationQualifier);
            DataColumn occTypeStatus        = dtOccurrence.Columns.Add(DarwinCore.TypeStatus);
            DataColumn occIdentifiedBy      = dtOccurrence.Columns.Add(DarwinCore.IdentifiedBy);
            DataColumn occDateIdentified    = dtOccurrence.Columns.Add(DarwinCore.DateIdentified);
            DataColumn occIdentificationRemarks = dtOccurrence.Columns.Add(DarwinCore.IdentificationRemarks);
            DataColumn occScientificName    = dtOccurrence.Columns.Add(DarwinCore.ScientificName);
            DataColumn occKingdom           = dtOccurrence.Columns.Add(DarwinCore.Kingdom);
            DataColumn occPhylum            = dtOccurrence.Columns.Add(DarwinCore.Phylum);
            DataColumn occClass             = dtOccurrence.Columns.Add(DarwinCore.Class);
            DataColumn occOrder             = dtOccurrence.Columns.Add(DarwinCore.Order);
            DataColumn occFamily            = dtOccurrence.Columns.Add(DarwinCore.Family);
            DataColumn occGenus             = dtOccurrence.Columns.Add(DarwinCore.Genus);
            DataColumn occSpecificEpithet   = dtOccurrence.Columns.Add(DarwinCore.SpecificEpithet);
            DataColumn occInfraspecificEpithet = dtOccurrence.Columns.Add(DarwinCore.InfraspecificEpithet);
            DataColumn occTaxonRank         = dtOccurrence.Columns.Add(DarwinCore.TaxonRank);
            DataColumn occAuthorship        = dtOccurrence.Columns.Add(DarwinCore.ScientificNameAuthorship);
            DataColumn occNomenclaturalCode = dtOccurrence.Columns.Add(DarwinCore.NomenclaturalCode);
            DataColumn occIdentifiedById    = dtOccurrence.Columns.Add(DarwinCore.IdentifiedByID);

            // Every extension table adds its CoreId column first, because WriteMetaXmlCore starts
            // the field list of an extension at column index 1 and points the coreid element at
            // this column by name.
            DataTable dtRelations = DataSet.Tables.Add(DarwinCore.ResourceRelationshipFileName);
            dtRelations.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypeResourceRelationship);
            DataColumn relCoreId = dtRelations.Columns.Add(DarwinCore.CoreId);
            // A caption of "id" differs from the column name but maps to no namespace in
            // DarwinCoreColumnTerm.
            relCoreId.Caption = "id";
            DataColumn relRelatedResourceId = dtRelations.Columns.Add(DarwinCore.RelatedResourceID);
            DataColumn relRelationshipOfResource = dtRelations.Columns.Add(DarwinCore.RelationshipOfResource);
            DataColumn relAccordingTo = dtRelations.Columns.Add(DarwinCore.RelationshipAccordingTo);
            DataColumn relEstablishedDate = dtRelations.Columns.Add(DarwinCore.RelationshipEstablishedDate);
            DataColumn relRemarks = dtRelations.Columns.Add(DarwinCore.RelationshipRemarks);

            DataTable dtMultimedia = DataSet.Tables.Add(DarwinCore.MultimediaFileName);
            dtMultimedia.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypeMultimedia);
            DataColumn mediaCoreId = dtMultimedia.Columns.Add(DarwinCore.CoreId);
            mediaCoreId.Caption = "id";
            DataColumn mediaType = dtMultimedia.Columns.Add(DarwinCore.Type);
            mediaType.Caption = PrefixDcTerms;
            DataColumn mediaFormat = dtMultimedia.Columns.Add(DarwinCore.Format);
            mediaFormat.Caption = PrefixDcTerms;
            DataColumn mediaIdentifier = dtMultimedia.Columns.Add(DarwinCore.Identifier);
            mediaIdentifier.Caption = PrefixDcTerms;
            // Plain string names are used for title and creator; with the dcterms caption their
            // meta.xml term becomes the dcterms namespace followed by these names.
            DataColumn mediaTitle = dtMultimedia.Columns.Add("title");
            mediaTitle.Caption = PrefixDcTerms;
            DataColumn mediaCreated = dtMultimedia.Columns.Add(DarwinCore.Created);
            mediaCreated.Caption = PrefixDcTerms;
            DataColumn mediaCreator = dtMultimedia.Columns.Add("creator");
            mediaCreator.Caption = PrefixDcTerms;
            DataColumn mediaDescription = dtMultimedia.Columns.Add(DarwinCore.Description);
            mediaDescription.Caption = PrefixDcTerms;
            DataColumn mediaRights = dtMultimedia.Columns.Add(DarwinCore.MediaRightsHolder);
            mediaRights.Caption = PrefixDcTerms;

            DataTable dtReferences = DataSet.Tables.Add(DarwinCore.ReferencesFileName);
            dtReferences.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypeReferences);
            DataColumn refCoreId = dtReferences.Columns.Add(DarwinCore.CoreId);
            refCoreId.Caption = "id";
            DataColumn refSource = dtReferences.Columns.Add(DarwinCore.ReferenceSource);
            // Extension captions map to DarwinCore.NsExtension through DarwinCoreColumnTerm.
            refSource.Caption = DarwinCore.PrefixExtension;
            DataColumn refIdentifier = dtReferences.Columns.Add(DarwinCore.ReferenceIdentifier);
            refIdentifier.Caption = DarwinCore.PrefixExtension;
            DataColumn refDoi = dtReferences.Columns.Add(DarwinCore.ReferenceDoi);
            refDoi.Caption = DarwinCore.PrefixExtension;

            DataTable dtPreservation = DataSet.Tables.Add(DarwinCore.PreservationFileName);
            dtPreservation.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypePreservation);
            DataColumn presCoreId = dtPreservation.Columns.Add(DarwinCore.CoreId);
            presCoreId.Caption = "id";
            DataColumn presType = dtPreservation.Columns.Add(DarwinCore.PreservationType);
            presType.Caption = DarwinCore.PrefixExtension;
            DataColumn presTemperature = dtPreservation.Columns.Add(DarwinCore.PreservationTemperature);
            presTemperature.Caption = DarwinCore.PrefixExtension;
            DataColumn presTemperatureUnit = dtPreservation.Columns.Add(DarwinCore.PreservationTemperatureUnit);
            presTemperatureUnit.Caption = DarwinCore.PrefixExtension;

            DataTable dtPreparation = DataSet.Tables.Add(DarwinCore.PreparationFileName);
            dtPreparation.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypePreparation);
            DataColumn prepCoreId = dtPreparation.Columns.Add(DarwinCore.CoreId);
            prepCoreId.Caption = "id";
            DataColumn prepType = dtPreparation.Columns.Add(DarwinCore.PreparationType);
            prepType.Caption = DarwinCore.PrefixExtension;
            DataColumn prepMaterials = dtPreparation.Columns.Add(DarwinCore.PreparationMaterials);
            prepMaterials.Caption = DarwinCore.PrefixExtension;
            DataColumn prepPreparedBy = dtPreparation.Columns.Add(DarwinCore.PreparedBy);
            prepPreparedBy.Caption = DarwinCore.PrefixExtension;
            DataColumn prepDate = dtPreparation.Columns.Add(DarwinCore.PreparationDate);
            prepDate.Caption = DarwinCore.PrefixExtension;

            DataTable dtLoan = DataSet.Tables.Add(DarwinCore.LoanFileName);
            dtLoan.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypeLoan);
            DataColumn loanCoreId = dtLoan.Columns.Add(DarwinCore.CoreId);
            prepCoreId.Caption = "id";
            DataColumn loanIdentifier = dtLoan.Columns.Add(DarwinCore.LoanIdentifier);
            loanIdentifier.Caption = DarwinCore.PrefixExtension;

            // Permit rows come only from the permit query run in the XML branch after the main
            // loop.
            DataTable dtPermit = DataSet.Tables.Add(DarwinCore.PermitFileName);
            dtPermit.ExtendedProperties.Add(RowTypeKey, DarwinCore.RowTypePermit);
            DataColumn permitCoreId = dtPermit.Columns.Add(DarwinCore.CoreId);
            permitCoreId.Caption = "id";
            DataColumn permitType = dtPermit.Columns.Add(DarwinCore.PermitType);
            permitType.Caption = DarwinCore.PrefixExtension;
            DataColumn permitStatus = dtPermit.Columns.Add(DarwinCore.PermitStatus);
            permitStatus.Caption = DarwinCore.PrefixExtension;
            DataColumn permitStatusQualifier = dtPermit.Columns.Add(DarwinCore.PermitStatusQualifier);
            permitStatusQualifier.Caption = DarwinCore.PrefixExtension;
            DataColumn permitText = dtPermit.Columns.Add(DarwinCore.PermitText);
            permitText.Caption = DarwinCore.PrefixExtension;

            // Values for the EML metadata document
            DataTable dtEml = DataSet.Tables.Add(EmlTableName);
            // Column names match the keys WriteEmlXml reads; the first column reuses the
            // CollectionID name and ends up as the packageId attribute.
            DataColumn emlPackageId     = dtEml.Columns.Add(DarwinCore.CollectionID);
            DataColumn emlTitle         = dtEml.Columns.Add("title");
            DataColumn emlOrganization  = dtEml.Columns.Add("organizationName");
            DataColumn emlDeliveryPoint = dtEml.Columns.Add("deliveryPoint");
            DataColumn emlCity          = dtEml.Columns.Add("city");
            DataColumn emlPostalCode    = dtEml.Columns.Add("postalCode");
            DataColumn emlCountry       = dtEml.Columns.Add(DarwinCore.Country);
            DataColumn emlEmail         = dtEml.Columns.Add("electronicMailAddress");
            DataColumn emlOnlineUrl     = dtEml.Columns.Add("onlineUrl");
            DataColumn emlAbstract      = dtEml.Columns.Add("abstract");
            DataColumn emlRights        = dtEml.Columns.Add("intellectualRights");
            DataColumn emlLicenseTitle  = dtEml.Columns.Add("licenseTitle");
            DataColumn emlLicenseUrl    = dtEml.Columns.Add("licenseUrl");
            DataColumn emlGivenName     = dtEml.Columns.Add("contactGivenName");
            DataColumn emlSurName       = dtEml.Columns.Add("contactSurName");
            DataColumn emlContactEmail  = dtEml.Columns.Add("contactEmail");

            #endregion

            #region process

            // Empty unless the system is configured for botanical or zoological nomenclature; the
            // same value is written to every occurrence row.
            string nomenclaturalCode = string.Empty;
            switch (Pellavo.Data.Rules.SysConfig.Value.NomenclType)
            {
                case Pellavo.Data.Rules.NomenclType.Botanical:
                    nomenclaturalCode = DarwinCore.NomenclaturalCode_OsloBergen;
                    break;
                case Pellavo.Data.Rules.NomenclType.Zoological:
                    nomenclaturalCode = DarwinCore.NomenclaturalCode_Trondheim;
                    break;
            }

            // One instance shared across the whole loop and passed to every GetParentGroups call.
            Pellavo.Data.Common.TaxGroupTable logTaxGroup = new Pellavo.Data.Common.TaxGroupTable();
            
            // Built once from the collection row; AddParentGroupColumns gets the source table and
            // returns the column names that CopyParentGroupValues fills for each row.
            DataTable taxParentGroupTable = Pellavo.Data.Rules.TaxGroupTableRules.CreateParentGroupTable(DbSettings, collRow);
            List<string> listParentColumns = ReportUtility.AddParentGroupColumns(taxParentGroupTable, srcTable, false);

            // Global References
            string idGlobRef = Guid.NewGuid().ToString();
            
            // Filled from the first row whose collection GUID parses to a non-empty value and kept
            // afterwards; it seeds every event id, and GUID text that does not parse makes the
            // constructor throw and stops the handler.
            Guid collectionGUID  = Guid.Empty;
            // Computed once for all rows: with restrictions off person data is always allowed,
            // otherwise the collection's PublishPersonInfo setting decides.
            bool restrictedAllowPerson = (!EnforceRestriction || Pellavo.Data.Rules.CollectionTableRules.PublishPersonInfo(collRow));
            // Overwritten on every row, so after the loop it holds the image library URL pattern
            // of the last processed row; the multimedia section uses it for every media item.
            string imageUrlFormat = null;
            string value;
            foreach (DataRow row in srcTable.Rows)
            {
                // This check runs before the restriction check, so even a row that is later
                // skipped as Prohibited can seed the collection GUID.
                if (collectionGUID == Guid.Empty)
                {
                    collectionGUID = new Guid(Caltevan.Data.Rules.Field.ToString(row[colCollGuid]));
                }

                Pellavo.Data.Rules.RestrictType restrictType = Pellavo.Data.Rules.RestrictType.Allowed;
                if (EnforceRestriction)
                {
                    // Nomenclature type status, typus status and conservation group are combined
                    // into one restriction level; Prohibited rows produce no occurrence and no
                    // extension rows.
                    restrictType = ReportUtility.RestrictionCombined(row[colItemNomenclatureTypeStatus], row[colTypusStatus], row[colItemEuryConGroup]);
                    if (restrictType == Pellavo.Data.Rules.RestrictType.Prohibited)
                    {
                        continue;
                    }
                }

                // The image id and size tags in the library URL become the {0} and {1}
                // placeholders of string.Format; the multimedia section later fills them with the
                // library image id and 0.
                imageUrlFormat = Caltevan.Data.Rules.Field.ToString(row[colImageLibUrl]).Replace(DarwinCore.ImageIdTag, "{0}").Replace(DarwinCore.ImageSizeTag, "{1}");

                #region Taxon expand parent taxon group values

                // Runs before any occurrence field is copied, so whatever it writes into the
                // source row is seen by the mapping below; the lookup is keyed on the original
                // taxon and its author.
                ReportUtility.CopyParentGroupValues(
                    Pellavo.Data.Rules.TaxGroupTableRules.GetParentGroups(DbSettings, taxParentGroupTable, logTaxGroup, row[colOriginalTaxt], 
                        row[colOriginalSpecAuth], codeSet.TaxRankTable), row, listParentColumns);

                // Also runs on the source row before any field is copied out of it.
                ReportUtility.UseDefaultLanguageValues(row, Pellavo.Data.ColJunctions.UseProject);
              
                #endregion

                #region Darwin Core Occurrence File

                // The new row is added to the table first and then filled inside BeginEdit and
                // EndEdit, which holds change handling until the row is complete.
                DataRow newRow = dtOccurrence.NewRow();
                dtOccurrence.Rows.Add(newRow);

                newRow.BeginEdit();
                newRow[occType] = DarwinCore.TypePhysicalObject;
                // Convert.ToDateTime throws on a DBNull value, so every source row needs a
                // last-changed date.
                newRow[occModified] = Convert.ToDateTime(row[colLastChanged]).ToString(DateFormat);

                // The rights holder is the institution code followed by the institution country
                // when present: organisation X with country Y gives "X, Y", and with no country
                // just "X".
                value = Caltevan.Data.Rules.Field.ToString(row[colOrganisation]);
                if (Caltevan.Data.Rules.Field.HasValue(row[colInstCountry]))
                {
                    value = value + ", " + Caltevan.Data.Rules.Field.ToString(row[colInstCountry]);
                }
                newRow[occRightsHolder] = value;
                newRow[occLicense] = Caltevan.Data.Rules.Field.ToString(row[colLicense]);

                // When the institution id is empty, the prefixed collection GUID stands in as the
                // institution id.
                value = Caltevan.Data.Rules.Field.ToString(row[colInstitutionId]);
                if (value.Length == 0)
                {   // Default ID if missing
                    value = IdPrefix + Caltevan.Data.Rules.Field.ToString(row[colCollGuid]);
                }
                newRow[occInstitutionId] = value;
                newRow[occCollectionId] = IdPrefix + idGlobRef;
                newRow[occDatasetName] =
                    ReportUtility.GetProjectNames(codeSet.ProjectTable, Caltevan.Data.Rules.Field.ToString(row[colProjRef]), EnforceRestriction);
                newRow[occInstitutionCode] = Caltevan.Data.Rules.Field.ToString(row[colCollCode]);

                // When the catalog number starts with the collection code and a slash, that prefix
                // is cut off: code ABC and number ABC/123 give 123, while ABCD/5 does not start
                // with "ABC/" and stays unchanged.
                string strCatNum = Caltevan.Data.Rules.Field.ToString(row[colCollCode]);
                value = Caltevan.Data.Rules.Field.ToString(row[colCatalogNo]);
                if (value.StartsWith(strCatNum + "/"))
                {
                    value = value.Remove(0, strCatNum.Length + 1);
                }
                newRow[occCatalogNumber] = value;
                newRow[occCollectionCode] = Caltevan.Data.Rules.Field.ToString(row[colCollCode]);

                // Convert.ToInt32 throws on DBNull, so the item kind must be present; the same
                // value is reused in the preservation section.
                int itemKind = Convert.ToInt32(row[colItemKind]);
                // Kind 1 maps to material sample, 2 to living specimen, 3 and 4 to human
                // observation, 6 to fossil specimen, and every other number to preserved specimen.
                if (itemKind == 2)
                {
                    value = DarwinCore.LivingSpecimen;
                }
                else if (itemKind == 3)
                {
                    value = DarwinCore.HumanObservation;
                }
                else if (itemKind == 4)
                {
                    value = DarwinCore.HumanObservation;
                }
                else if (itemKind == 1)
                {
                    value = DarwinCore.MaterialSample;
                }
                else if (itemKind == 6)
                {
                    value = DarwinCore.FossilSpecimen;
                }
                else
                {
                    value = DarwinCore.PreservedSpecimen;
                }
                newRow[occBasisOfRecord] = value;

                // The withheld text lists the suppressed parts joined by "; ": a Limited row in a
                // collection that hides persons gives "location; " followed by the recorded-by and
                // identified-by markers.
                value = string.Empty;
                if (restrictType == Pellavo.Data.Rules.RestrictType.Limited)
                {
                    value = "location";
                }
                if (!restrictedAllowPerson)
                {
                    if (value.Length > 0) { value += "; "; }
                    value += DarwinCore.WithheldRecordedBy;
                }
                if (!restrictedAllowPerson)
                {
                    if (value.Length > 0) { value += "; "; }
                    value += DarwinCore.WithheldIdentifiedBy;
                }
                // When nothing is withheld the column is left DBNull rather than set to an empty
                // string.
                if (value.Length > 0)
                {
                    newRow[occInformationWithheld] = value;
                }

                // Built from the unit id; materialSampleID below uses the same value, and the
                // extension core ids must reproduce it exactly to link up.
                newRow[occOccurrenceId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(row[colSpecUnitId]);
                newRow[occRecordNumber] = Caltevan.Data.Rules.Field.ToString(row[colAccNumber]);
                // When person data is not allowed the three recorded-by columns stay DBNull,
                // matching the withheld markers written above.
                if (restrictedAllowPerson)
                {
                    newRow[occRecordedBy] = Caltevan.Data.Rules.Field.ToString(row[colPersonEven]);
                }
                if (restrictedAllowPerson)
                {
                    newRow[occRecordedById] = Caltevan.Data.Rules.Field.ToString(row[colPersonAbbrev]);
                }
                if (restrictedAllowPerson)
                {
                    newRow[occRecordedByTeam] = ReportUtility.GetTeamLinks(DbSettings, row[colTeamEven]);
                }
                // FilterEither prefers the second argument, so a part's type number total
                // overrides the specimen total: totals 5 and 3 give 3, while 5 and an empty part
                // total give 5.
                newRow[occIndividualCount] = FilterEither(row[colTotalNo], row[colPartTypeNumberTotal]);
                newRow[occSex] = Caltevan.Data.Rules.Field.ToString(row[colSexStatus]);

                // Life stage, its note and its count are joined with " | ", skipping empty parts:
                // stage "adult", no note and count "3" give "adult | 3".
                value = string.Empty;
                if (Caltevan.Data.Rules.Field.HasValue(row[colLifeStadie]))
                {
                    value = value + (value.Length > 0 ? " | " : string.Empty) + Caltevan.Data.Rules.Field.ToString(row[colLifeStadie]);
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[colLifeStadieNote]))
                {
                    value = value + (value.Length > 0 ? " | " : string.Empty) + Caltevan.Data.Rules.Field.ToString(row[colLifeStadieNote]);
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[colLifeStadieCount]))
                {
                    value = value + (value.Length > 0 ? " | " : string.Empty) + Caltevan.Data.Rules.Field.ToString(row[colLifeStadieCount]);
                }
                newRow[occLifeStage] = value;
                newRow[occBehavior] = Caltevan.Data.Rules.Field.ToString(row[colBehaviour]);

                // The establishment status is matched against fixed status texts; a value matching
                // none of them leaves establishment means, degree of establishment and pathway
                // empty, and only the cultivated case sets a pathway.
                value = Caltevan.Data.Rules.Field.ToString(row[colEstablishment]);
                if (value == DarwinCore.StatusNative)
                {
                    newRow[occEstablishmentMeans] = DarwinCore.EstablishmentNative;
                    newRow[occDegreeOfEstablishment] = DarwinCore.EstablishmentNative;
                }
                else if (value == DarwinCore.StatusIntroduced || value == DarwinCore.StatusIntroducedAlt)
                {
                    newRow[occEstablishmentMeans] = DarwinCore.EstablishmentIntroduced;
                    newRow[occDegreeOfEstablishment] = DarwinCore.DegreeEstablished;
                }
                else if (value == DarwinCore.StatusCasual || value == DarwinCore.StatusCasualAlt)
                {
                    newRow[occEstablishmentMeans] = DarwinCore.EstablishmentIntroduced;
                    newRow[occDegreeOfEstablishment] = DarwinCore.DegreeCasual;
                }
                else if (value == DarwinCore.StatusCultivated)
                {
                    newRow[occEstablishmentMeans] = DarwinCore.EstablishmentManaged;
                    newRow[occDegreeOfEstablishment] = DarwinCore.DegreeCultivated;
                    newRow[occPathway] = DarwinCore.PathwayCultivated;
                }

                // The part's preparation type wins over the specimen info when both are present.
                if (Caltevan.Data.Rules.Field.HasValue(row[colPreparationType]))
                {
                    value = Caltevan.Data.Rules.Field.ToString(row[colPreparationType]);
                }
                else
                {
                    value = Caltevan.Data.Rules.Field.ToString(row[colPreparations]);
                }
                newRow[occPreparations] = value;
                // The disposition is the ItemStatusType member name for the stored status number.
                newRow[occDisposition] = Enum.GetName(typeof(Pellavo.Data.Rules.ItemStatusType), row[colItemStatus]);

                // The event key text is cleaned genus plus cleaned species plus the field number,
                // or the collection id when there is no field number; NameBlank is stripped before
                // hashing, so two specimens from one collecting event but with different taxa give
                // GuidUtility.Create different input.
                value = CleanTaxonName(Caltevan.Data.Rules.Field.ToString(row[colGenus])) + CleanTaxonName(Caltevan.Data.Rules.Field.ToString(row[colSpecies]));
                if (Caltevan.Data.Rules.Field.HasValue(row[colEventKey]))
                {
                    value += Caltevan.Data.Rules.Field.ToString(row[colEventKey]);
                }
                else
                {
                    value += Caltevan.Data.Rules.Field.ToString(row[colCollId_Src]);
                }
                newRow[occEventId] = IdPrefix + Pellavo.Data.Rules.GuidUtility.Create(collectionGUID, value.Replace(DarwinCore.NameBlank, string.Empty)).ToString();
                newRow[occMaterialSampleId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(row[colSpecUnitId]);
                // The collection date text is converted by Misc.ToISODate; the same call with the
                // same flags is used for identification, preparation and media dates.
                newRow[occEventDate] = Pellavo.Data.Rules.Misc.ToISODate(Caltevan.Data.Rules.Field.ToString(row[colCollDate]), false, false);
                newRow[occFieldNumber] = Caltevan.Data.Rules.Field.ToString(row[colAccNumberAlt]);
                newRow[occHabitat] = Caltevan.Data.Rules.Field.ToString(row[colHabitat]);
                newRow[occSamplingProtocol] = Caltevan.Data.Rules.Field.ToString(row[colCollMethod]);

                // Country, country code, state and county are written only when the country code
                // is not the unknown marker; an empty code still passes this check.
                value = Caltevan.Data.Rules.Field.ToString(row[colCountryCode]);
                if (value != UnknownValue)
                {
                    newRow[occCountry] = Caltevan.Data.Rules.Field.ToString(row[colCountry]);
                    newRow[occCountryCode] = Caltevan.Data.Rules.Field.ToString(row[colCountryCode]);
                    newRow[occStateProvince] = Caltevan.Data.Rules.Field.ToString(row[colStateProvince]);
                    newRow[occCounty] = Caltevan.Data.Rules.Field.ToString(row[colCounty]);
                }

                // Only Allowed rows get municipality, locality, verbatim locality, coordinates,
                // datum and uncertainty; Limited rows keep country-level data only.
                if (restrictType == Pellavo.Data.Rules.RestrictType.Allowed)
                {
                    newRow[occMunicipality] = Caltevan.Data.Rules.Field.ToString(row[colMunicipality]);
                    newRow[occLocality] = Caltevan.Data.Rules.Field.ToString(row[colLocality]);
                    newRow[occVerbatimLocality] = Caltevan.Data.Rules.Field.ToString(row[colLocalityOrig]);
                    // Coordinates and their precision are formatted with the invariant culture.
                    newRow[occDecimalLat] = Caltevan.Data.Rules.Field.ToString(row[colLatitude], CultureInfo.InvariantCulture);
                    newRow[occDecimalLong] = Caltevan.Data.Rules.Field.ToString(row[colLongitude], CultureInfo.InvariantCulture);
                    // A non-empty datum is replaced by its GeoDatumType member name; an empty
                    // datum stays empty.
                    value = Caltevan.Data.Rules.Field.ToString(row[colGeoDatum]);
                    if (value.Length > 0)
                    {
                        value = Enum.GetName(typeof(Pellavo.Data.Rules.GeoDatumType), row[colGeoDatum]);
                    }
                    newRow[occGeodeticDatum] = value;
                    newRow[occCoordinateUncertainty] = Caltevan.Data.Rules.Field.ToString(row[colCoordinatePrec], CultureInfo.InvariantCulture);
                }

                // The unknown marker is blanked before it can reach identifiedBy.
                value = Caltevan.Data.Rules.Field.ToString(row[colIdentPers]);
                if (value == UnknownValue)
                {
                    value = string.Empty;
                }
                if (restrictedAllowPerson)
                {
                    newRow[occIdentifiedBy] = value;
                }
                if (restrictedAllowPerson)
                {
                    newRow[occIdentifiedById] = ReportUtility.GetTeamLinks(DbSettings, row[colItemTaxonConns]);
                }
                newRow[occDateIdentified] = Pellavo.Data.Rules.Misc.ToISODate(Caltevan.Data.Rules.Field.ToString(row[colIdentYear]), false, false);
                newRow[occIdentificationQualifier] = Caltevan.Data.Rules.Field.ToString(row[colIdentQualifier]);

                // Type status is the name followed by its taxon, trimmed: a name with no taxon
                // gives just the name; with no name the column stays DBNull even if a taxon
                // exists.
                value = Caltevan.Data.Rules.Field.ToString(row[colTypeStatusName]);
                if (value.Length > 0)
                {
                    newRow[occTypeStatus] = (value + " " + Caltevan.Data.Rules.Field.ToString(row[colTypeStatusTaxon])).Trim();
                }

                if (Caltevan.Data.Rules.Field.HasValue(row[colDetermRelations]))
                {
                    value = Caltevan.Data.Rules.Field.ToString(row[colDetermRelations]);
                }
                else
                {
                    value = string.Empty;
                }
                newRow[occIdentificationRemarks] = value;

                // Scientific name, genus and specific epithet pass through CleanTaxonName; the
                // higher ranks are copied unchanged.
                newRow[occScientificName] = CleanTaxonName(Caltevan.Data.Rules.Field.ToString(row[colTaxon]));
                newRow[occKingdom] = Caltevan.Data.Rules.Field.ToString(row[colTaxKingdom]);
                newRow[occPhylum] = Caltevan.Data.Rules.Field.ToString(row[colTaxPhylum]);
                newRow[occClass] = Caltevan.Data.Rules.Field.ToString(row[colTaxClass]);
                newRow[occOrder] = Caltevan.Data.Rules.Field.ToString(row[colTaxOrder]);
                newRow[occFamily] = Caltevan.Data.Rules.Field.ToString(row[colTaxFamily]);
                newRow[occGenus] = CleanTaxonName(Caltevan.Data.Rules.Field.ToString(row[colGenus]));
                newRow[occSpecificEpithet] = CleanTaxonName(Caltevan.Data.Rules.Field.ToString(row[colSpecies]));
                // The rank is derived from values already written into newRow, so the taxonomy
                // columns above must be set first; an infraspecific level below replaces this
                // rank.
                newRow[occTaxonRank] = GetTaxonRank(
                    Caltevan.Data.Rules.Field.ToString(newRow[occScientificName]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occKingdom]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occPhylum]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occClass]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occOrder]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occFamily]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occGenus]),
                    Caltevan.Data.Rules.Field.ToString(newRow[occSpecificEpithet]));
                // Species authorship with marks removed; replaced below by the infraspecific
                // authorship when an infraspecific level exists.
                newRow[occAuthorship] = Pellavo.Data.Rules.Author.RemoveMarks(Caltevan.Data.Rules.Field.ToString(row[colSpecSpAuth]));

                // The deepest filled infraspecific field wins: with fields 1 and 2 filled and 3
                // empty the level is 2.
                int infraLevel = 0;
                if (Caltevan.Data.Rules.Field.ToString(row[colInfraSpecies3]).Length > 0)
                {
                    infraLevel = 3;
                } 
                else if (Caltevan.Data.Rules.Field.ToString(row[colInfraSpecies2]).Length > 0)
                {
                    infraLevel = 2;
                }
                else if (Caltevan.Data.Rules.Field.ToString(row[colInfraSpecies1]).Length > 0)
                {
                    infraLevel = 1;
                }
                // The chosen level selects columns whose names end in that digit, such as
                // TypeStage2, so those names must exist in the query result for every level that
                // can occur.
                if (infraLevel > 0)
                {
                    value = Caltevan.Data.Rules.Field.ToString(row["TypeSubsampleRate" + infraLevel.ToString()]);
                    newRow[occInfraspecificEpithet] = CleanTaxonName(value);
                    value = Caltevan.Data.Rules.Field.ToString(row["TypeStage" + infraLevel.ToString()]);
                    // Only level 1 falls back to the default infraspecific rank; an empty rank at
                    // levels 2 or 3 is passed on empty to GetRankName.
                    if (value.Length == 0 && infraLevel == 1)
                    {
                        value = DarwinCore.DefaultInfraspecificRank;
                    }
                    // GetRankName turns the rank abbreviation into its lower-case full name when
                    // the rank table has exactly one match.
                    newRow[occTaxonRank] = GetRankName(codeSet.TaxRankTable, value);
                    value = Caltevan.Data.Rules.Field.ToString(row["TypeSubsampleRemarks" + infraLevel.ToString()]);
                    newRow[occAuthorship] = Pellavo.Data.Rules.Author.RemoveMarks(value);
                }
                newRow[occNomenclaturalCode] = nomenclaturalCode;

                newRow.EndEdit();

                #endregion

                // Everything below in the loop runs only for XML output, so plain file exports get
                // the occurrence table alone.
                if (XmlFormat)
                {
                    #region EML values

                    // The EML row is filled once, from the first row that gets this far; later
                    // rows never change it.
                    if (dtEml.Rows.Count == 0)
                    {
                        DataRow emlRow = dtEml.NewRow();
                        dtEml.Rows.Add(emlRow);

                        emlRow.BeginEdit();
                        emlRow[emlPackageId] = IdPrefix + idGlobRef;
                        emlRow[emlTitle] = Caltevan.Data.Rules.Field.ToString(row[colCollName]);
                        emlRow[emlOrganization] = Caltevan.Data.Rules.Field.ToString(row[colOrganisation]);
                        emlRow[emlDeliveryPoint] = Caltevan.Data.Rules.Field.ToString(row[colAddress]);
                        emlRow[emlCity] = string.Empty;
                        emlRow[emlPostalCode] = Caltevan.Data.Rules.Field.ToString(row[colPostalCode]);
                        emlRow[emlCountry] = Caltevan.Data.Rules.Field.ToString(row[colInstCountry]);
                        // The general e-mail prefers the metadata address and falls back to the
                        // contact address, while the contact e-mail below prefers them the other
                        // way round.
                        value = Caltevan.Data.Rules.Field.ToString(row[colMetadataEmail]);
                        if (value.Length == 0)
                        {
                            value = Caltevan.Data.Rules.Field.ToString(row[colContactEmail]);
                        }
                        emlRow[emlEmail] = value;
                        // The registration homepage wins; the collection homepage is used only
                        // when it is empty.
                        value = Caltevan.Data.Rules.Field.ToString(row[colHomepage]);
                        if (value.Length == 0)
                        {
                            value = Caltevan.Data.Rules.Field.ToString(row[colHomepageAlt]);
                        }
                        emlRow[emlOnlineUrl] = value;
                        emlRow[emlAbstract] = Caltevan.Data.Rules.Field.ToString(row[colCollDesc]);
                        emlRow[emlRights] = Caltevan.Data.Rules.Field.ToString(row[colLicense]);
                        emlRow[emlLicenseTitle] = Caltevan.Data.Rules.Field.ToString(row[colLicenseName]);
                        emlRow[emlLicenseUrl] = Caltevan.Data.Rules.Field.ToString(row[colLicenseUrl]);
                        emlRow[emlGivenName] = Caltevan.Data.Rules.Field.ToString(row[colContactGivenName]);
                        emlRow[emlSurName] = Caltevan.Data.Rules.Field.ToString(row[colContactSurName]);
                        value = Caltevan.Data.Rules.Field.ToString(row[colContactEmail]);
                        if (value.Length == 0)
                        {
                            value = Caltevan.Data.Rules.Field.ToString(row[colMetadataEmail]);
                        }
                        emlRow[emlContactEmail] = value;
                        emlRow.EndEdit();
                    }

                    #endregion

                    #region media relation

                    // A media relation is written for every row that carries a library image id in
                    // the main query; the five values fill the five placeholders of
                    // MediaRelationFormat.
                    if (Caltevan.Data.Rules.Field.HasValue(row[colImageLibId]))
                    {
                        DataRow relRow = dtRelations.NewRow();
                        relRow[relCoreId] = newRow[occOccurrenceId];
                        relRow[relRelatedResourceId] = string.Format(DarwinCore.MediaRelationFormat,
                            Caltevan.Data.Rules.Field.ToString(newRow[occCollectionCode]),
                            Caltevan.Data.Rules.Field.ToString(newRow[occCatalogNumber]),
                            Caltevan.Data.Rules.Field.ToString(row[colImageLibId]),
                            Caltevan.Data.Rules.Field.ToString(row[colMediaFile]),
                            IdPrefix + Caltevan.Data.Rules.Field.ToString(row[colImageUnitId]));
                        // Same collecting is tested before same item, so an image that matches
                        // both the collection id and the item id is classed as same collecting.
                        if (row[colCollId_Src].Equals(row[colImageCollId]))
                        {
                            relRow[relRelationshipOfResource] = DarwinCore.RelationSameCollecting;
                        }
                        else if (row[colItemId].Equals(row[colImageItemId]))
                        {
                            relRow[relRelationshipOfResource] = DarwinCore.RelationSameItem;
                        }
                        else
                        {
                            relRow[relRelationshipOfResource] = DarwinCore.RelationOther;
                        }
                        dtRelations.Rows.Add(relRow);
                    }

                    #endregion

                    #region preservation

                    // Kind 2 gives the living value, 4 the observation value, and any other kind
                    // the ItemKindType member name.
                    DataRow presRow = dtPreservation.NewRow();
                    if (itemKind == 2)
                    {
                        value = DarwinCore.PreservationLiving;
                    }
                    else if (itemKind == 4)
                    {
                        value = DarwinCore.PreservationObservation;
                    }
                    else
                    {
                        value = Enum.GetName(typeof(Pellavo.Data.Rules.ItemKindType), row[colItemKind]);
                    }
                    presRow[presType] = value;
                    value = Caltevan.Data.Rules.Field.ToString(row[colPreservation]);
                    presRow[presTemperature] = value;
                    // The temperature unit is written only when a preservation value exists.
                    if (value.Length > 0)
                    {
                        presRow[presTemperatureUnit] = DarwinCore.PreservationTemperatureUnitValue;
                    }
                    // The core id is set only after RowHasValues, so the id alone never makes a
                    // row count as filled; the same order is kept in every extension section.
                    if (ReportUtility.RowHasValues(presRow))
                    {
                        presRow[presCoreId] = newRow[occOccurrenceId];
                        dtPreservation.Rows.Add(presRow);
                    }

                    #endregion

                    #region preparation

                    DataRow prepRow = dtPreparation.NewRow();
                    prepRow[prepType] = Caltevan.Data.Rules.Field.ToString(row[colPreparationType]);
                    prepRow[prepMaterials] = Caltevan.Data.Rules.Field.ToString(row[colPreparationMaterials]);
                    // The preparer is written only when person data is allowed, like the
                    // recorded-by fields.
                    if (restrictedAllowPerson)
                    {
                        prepRow[prepPreparedBy] = Caltevan.Data.Rules.Field.ToString(row[colPreparedBy]);
                    }
                    prepRow[prepDate] = Pellavo.Data.Rules.Misc.ToISODate(Caltevan.Data.Rules.Field.ToString(row[colPreparationDate]), false, false);
                    if (ReportUtility.RowHasValues(prepRow))
                    {
                        prepRow[prepCoreId] = newRow[occOccurrenceId];
                        dtPreparation.Rows.Add(prepRow);
                    }

                    #endregion

                    #region loan

                    // One loan row per occurrence at most, added only when the loan id is present.
                    DataRow loanRow = dtLoan.NewRow();
                    loanRow[loanIdentifier] = Caltevan.Data.Rules.Field.ToString(row[colLoanId]);
                    if (ReportUtility.RowHasValues(loanRow))
                    {
                        loanRow[loanCoreId] = newRow[occOccurrenceId];
                        dtLoan.Rows.Add(loanRow);
                    }

                    #endregion
                }
            }

            // The source table is removed, cleared and disposed, leaving the occurrence table as
            // Tables[0] for the writers.
            DataSet.Tables.Remove(srcTable);

            srcTable.Clear();
            srcTable.Dispose();
            srcTable = null;

            #endregion

            if (XmlFormat)
            {
                // SqlQueryMod.CommandText must contain both "FROM" and "WHERE "; IndexOf returns
                // -1 when either is missing and the Substring calls then throw.
                string strQuery = SqlQueryMod.CommandText;
                
                // The cut runs from the first "FROM" up to the first "WHERE ": " SELECT * FROM a,b
                // WHERE x" gives "FROM a,b ", which becomes the table list of every extra query.
                string strTables = strQuery.Substring(strQuery.IndexOf("FROM"));
                strTables = strTables.Substring(0, strTables.IndexOf("WHERE "));

                #region relations

                // Relation-specific select text, the shared table list and a shared WHERE fragment
                // are concatenated in that order.
                string strRelationSql = DarwinCore.strSql_Relations + strTables + DarwinCore.strSql_Where;
            
                IDbCommand commandRelations = Caltevan.Data.Access.SqlBuilder.DbCommand(DbSettings.ConnType);
                commandRelations.CommandText = strRelationSql;

                // New parameter objects are built for each extra command, copying type, name and
                // value, because provider parameter objects generally belong to a single command's
                // collection.
                foreach (IDataParameter param in SqlQueryMod.Parameters)
                {
                    IDataParameter pm = Caltevan.Data.Access.SqlBuilder.DbParameter(DbSettings.ConnType);
                    pm.DbType = param.DbType;
                    pm.ParameterName = param.ParameterName;
                    pm.Value = param.Value;
                    commandRelations.Parameters.Add(pm);
                }

                // The temporary table is added to DataSet only so that FillTable can load it; it
                // must be removed again, because it has no rowType property and WriteMetaXmlCore
                // would fail on it.
                DataTable dtRelationSource = DataSet.Tables.Add("dtRelations");

                DbReportBase.FillTable(DbSettings, commandRelations, dtRelationSource);

                DataColumn dcRelItemId      = dtRelationSource.Columns[Pellavo.Data.ColUnit.ItemId];
                DataColumn dcRelRefItemId   = dtRelationSource.Columns[Pellavo.Data.ColJunctions.RefItemId];
                DataColumn dcRelUnitId      = dtRelationSource.Columns[Pellavo.Data.ColUnit.Id];
                DataColumn dcRelValue       = dtRelationSource.Columns[Pellavo.Data.ColExtLink.Value];
                DataColumn dcRelType        = dtRelationSource.Columns[Pellavo.Data.ColExtLink.RelationType];
                DataColumn dcRelLinkFormat  = dtRelationSource.Columns[Pellavo.Data.ColExtLink.LinkFormat];
                DataColumn dcRelRemarks     = dtRelationSource.Columns[Pellavo.Data.ColExtLink.Remarks];
                DataColumn dcRelAccordingTo = dtRelationSource.Columns[Pellavo.Data.ColExtLink.AccordingTo];
                DataColumn dcRelLastChanged = dtRelationSource.Columns[Pellavo.Data.ColSpecimen.LastChanged];
                DataColumn dcRelNomenclStatus = dtRelationSource.Columns[Pellavo.Data.ColSpecimen.ItemNomenclatureTypeStatus];
                DataColumn dcRelTypusStatus = dtRelationSource.Columns[Pellavo.Data.ColSpecimen.TypusStatus];
                DataColumn dcRelEuryConGroup = dtRelationSource.Columns[Pellavo.Data.ColSpecimen.ItemEuryConGroup];

                foreach (DataRow relSrcRow in dtRelationSource.Rows)
                {
                    // Kept are rows with no referenced item id or whose referenced item is the
                    // row's own item; the multimedia, reference and permit loops apply the same
                    // test.
                    if (!Caltevan.Data.Rules.Field.HasValue(relSrcRow[dcRelRefItemId]) || relSrcRow[dcRelItemId].Equals(relSrcRow[dcRelRefItemId]))
                    {
                        // With restrictions on, relations of Prohibited specimens are dropped,
                        // just as in the main loop.
                        if (!EnforceRestriction || ReportUtility.RestrictionCombined(relSrcRow[dcRelNomenclStatus], relSrcRow[dcRelTypusStatus], relSrcRow[dcRelEuryConGroup]) != Pellavo.Data.Rules.RestrictType.Prohibited)
                        {
                            string linkFormat = Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelLinkFormat]);
                            if (linkFormat.Length != 0)
                            {
                                // The value tag becomes {0}; a link format without that tag is
                                // skipped, because there is nothing to insert the value into.
                                linkFormat = linkFormat.Replace(DarwinCore.LinkValueTag, "{0}");
                                if (linkFormat.Contains("{0}"))
                                {
                                    DataRow relRow = dtRelations.NewRow();
                                    // A link that does not start with the scheme text, compared
                                    // case-insensitively, gets HttpPrefix in front before the
                                    // value is inserted.
                                    if (!linkFormat.StartsWith(DarwinCore.HttpScheme, StringComparison.OrdinalIgnoreCase))
                                    {
                                        linkFormat = DarwinCore.HttpPrefix + linkFormat;
                                    }
                                    // string.Format treats any other braces in the stored format
                                    // as placeholders, so such braces make this call throw.
                                    relRow[relRelatedResourceId] = string.Format(linkFormat, Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelValue]));
                                    value = Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelType]);
                                    if (value.Length > 0)
                                    {
                                        // The ExtRelationType member name has underscores turned
                                        // into spaces and is lower-cased: a member named A_B would
                                        // give "a b".
                                        value = Enum.GetName(typeof(Pellavo.Data.Rules.ExtRelationType), relSrcRow[dcRelType]).Replace('_', ' ').ToLower();
                                    }
                                    relRow[relRelationshipOfResource] = value;
                                    relRow[relAccordingTo] = Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelAccordingTo]);
                                    // As with the occurrence modified date, a missing last-changed
                                    // value makes Convert.ToDateTime throw.
                                    relRow[relEstablishedDate] = Convert.ToDateTime(relSrcRow[dcRelLastChanged]).ToString(DateFormat);
                                    relRow[relRemarks] = Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelRemarks]);
                                    if (ReportUtility.RowHasValues(relRow))
                                    {
                                        // The core id comes from the unit id of the relation
                                        // query, matching the occurrenceID built from the same
                                        // unit id column in the main query.
                                        relRow[relCoreId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(relSrcRow[dcRelUnitId]);
                                        dtRelations.Rows.Add(relRow);
                                    }
                                }
                            }
                        }
                    }
                }

                // Removed right after use so the temporary table never reaches meta.xml or the
                // archive.
                DataSet.Tables.Remove(dtRelationSource);
                dtRelationSource.Clear();
                dtRelationSource.Dispose();
                dtRelationSource = null;

                #endregion

                #region multimedia

                // The multimedia query has its own WHERE fragment instead of the shared one.
                string strMediaSql = DarwinCore.strSql_Multimedia + strTables + DarwinCore.strSql_MultimediaWhere;

                IDbCommand commandMedia = Caltevan.Data.Access.SqlBuilder.DbCommand(DbSettings.ConnType);
                commandMedia.CommandText = strMediaSql;

                foreach (IDataParameter param in SqlQueryMod.Parameters)
                {
                    IDataParameter pm = Caltevan.Data.Access.SqlBuilder.DbParameter(DbSettings.ConnType);
                    pm.DbType = param.DbType;
                    pm.ParameterName = param.ParameterName;
                    pm.Value = param.Value;
                    commandMedia.Parameters.Add(pm);
                }

                DataTable dtMediaSource = DataSet.Tables.Add("dtMultimedia");

                DbReportBase.FillTable(DbSettings, commandMedia, dtMediaSource);

                DataColumn dcMediaItemId    = dtMediaSource.Columns[Pellavo.Data.ColUnit.ItemId];
                DataColumn dcMediaRefItemId = dtMediaSource.Columns[Pellavo.Data.ColJunctions.RefItemId];
                DataColumn dcMediaUnitId    = dtMediaSource.Columns[Pellavo.Data.ColImage.OwnerUnitId];
                DataColumn dcMediaLevel     = dtMediaSource.Columns[Pellavo.Data.ColImage.PublishLevel];
                DataColumn dcMediaType      = dtMediaSource.Columns[Pellavo.Data.ColImage.MediaType];
                DataColumn dcMediaFileType  = dtMediaSource.Columns[Pellavo.Data.ColImage.FileType];
                DataColumn dcMediaDescription = dtMediaSource.Columns[Pellavo.Data.ColImage.Description];
                DataColumn dcMediaCreator   = dtMediaSource.Columns[Pellavo.Data.ColImage.Photographer];
                DataColumn dcMediaCreated   = dtMediaSource.Columns[Pellavo.Data.ColImage.DateTaken];
                DataColumn dcMediaLibId     = dtMediaSource.Columns[Pellavo.Data.ColImage.LibraryImageId];
                DataColumn dcMediaUrl       = dtMediaSource.Columns[Pellavo.Data.ColImage.Url];
                DataColumn dcMediaRights    = dtMediaSource.Columns[Pellavo.Data.ColImage.CopyRights];
                DataColumn dcMediaRightsDefault = dtMediaSource.Columns[Pellavo.Data.ColImage.CopyRightsDefault];
                DataColumn dcMediaTaxon     = dtMediaSource.Columns[Pellavo.Data.ColSpecimen.Taxon];
                DataColumn dcMediaNomenclStatus = dtMediaSource.Columns[Pellavo.Data.ColSpecimen.ItemNomenclatureTypeStatus];
                DataColumn dcMediaTypusStatus = dtMediaSource.Columns[Pellavo.Data.ColSpecimen.TypusStatus];
                DataColumn dcMediaEuryConGroup = dtMediaSource.Columns[Pellavo.Data.ColSpecimen.ItemEuryConGroup];

                foreach (DataRow mediaSrcRow in dtMediaSource.Rows)
                {
                    if (!Caltevan.Data.Rules.Field.HasValue(mediaSrcRow[dcMediaRefItemId]) || mediaSrcRow[dcMediaItemId].Equals(mediaSrcRow[dcMediaRefItemId]))
                    {
                        if (EnforceRestriction)
                        {
                            if (ReportUtility.RestrictionCombined(mediaSrcRow[dcMediaNomenclStatus], mediaSrcRow[dcMediaTypusStatus], mediaSrcRow[dcMediaEuryConGroup]) == Pellavo.Data.Rules.RestrictType.Prohibited)
                            {
                                continue;
                            }
                            // A publish level of 10 or more drops the media item when restrictions
                            // are on.
                            try
                            {
                                if (Convert.ToInt32(mediaSrcRow[dcMediaLevel]) >= 10)
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                // no valid publish level: the media is kept
                            }
                        }

                        DataRow mediaRow = dtMultimedia.NewRow();
                        // The media type is copied as stored; JPG files get the fixed JPEG MIME
                        // type and any other file type is appended to the image MIME prefix, so
                        // "png" becomes that prefix followed by "png".
                        mediaRow[mediaType] = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaType]);
                        string mediaFormatText = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaFileType]) == DarwinCore.FileTypeJpg
                            ? DarwinCore.MimeJpeg
                            : DarwinCore.MimeImagePrefix + Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaFileType]);
                        mediaRow[mediaFormat] = mediaFormatText;
                        // For library images the source row's URL is rebuilt from the last
                        // main-row URL pattern, or from the collection's image library URL when
                        // that pattern is empty, with the library image id as {0} and 0 as the
                        // size in {1}.
                        if (Caltevan.Data.Rules.Field.HasValue(mediaSrcRow[dcMediaLibId]))
                        {
                            string urlFormat = imageUrlFormat;
                            if (string.IsNullOrEmpty(urlFormat))
                            {
                                urlFormat = Pellavo.Data.Rules.CollectionTableRules.GetImageLibURL(collRow);
                            }
                            mediaSrcRow[dcMediaUrl] = string.Format(urlFormat, Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaLibId]), 0);
                        }
                        // Media items that still have no URL produce no multimedia row at all.
                        if (Caltevan.Data.Rules.Field.HasValue(mediaSrcRow[dcMediaUrl]))
                        {
                            mediaRow[mediaIdentifier] = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaUrl]);
                            mediaRow[mediaTitle] = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaTaxon]);
                            mediaRow[mediaCreated] = Pellavo.Data.Rules.Misc.ToISODate(Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaCreated]), false, false);
                            mediaRow[mediaCreator] = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaCreator]);
                            mediaRow[mediaDescription] = Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaDescription]);
                            value = Caltevan.Data.Rules.Field.HasValue(mediaSrcRow[dcMediaRights])
                                ? Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaRights])
                                : Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaRightsDefault]);
                            mediaRow[mediaRights] = value;
                            if (ReportUtility.RowHasValues(mediaRow))
                            {
                                // The core id comes from the image's owner unit id, which must
                                // match a unit id used for occurrence ids.
                                mediaRow[mediaCoreId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(mediaSrcRow[dcMediaUnitId]);
                                dtMultimedia.Rows.Add(mediaRow);
                            }
                        }
                    }
                }

                DataSet.Tables.Remove(dtMediaSource);
                dtMediaSource.Clear();
                dtMediaSource.Dispose();
                dtMediaSource = null;

                #endregion

                #region references

                // The literal 1 is spliced into the SQL between the two reference fragments; the
                // loop below also keeps only rows whose relation type equals 1.
                string strReferSql = DarwinCore.strSql_Reference + 1.ToString() + DarwinCore.strSql_ReferenceFrom + strTables + DarwinCore.strSql_Where;

                IDbCommand commandReferences = Caltevan.Data.Access.SqlBuilder.DbCommand(DbSettings.ConnType);
                commandReferences.CommandText = strReferSql;

                foreach (IDataParameter param in SqlQueryMod.Parameters)
                {
                    IDataParameter pm = Caltevan.Data.Access.SqlBuilder.DbParameter(DbSettings.ConnType);
                    pm.DbType = param.DbType;
                    pm.ParameterName = param.ParameterName;
                    pm.Value = param.Value;
                    commandReferences.Parameters.Add(pm);
                }

                DataTable dtReferenceSource = DataSet.Tables.Add("dtReferences");

                DbReportBase.FillTable(DbSettings, commandReferences, dtReferenceSource);

                DataColumn dcRefItemId      = dtReferenceSource.Columns[Pellavo.Data.ColUnit.ItemId];
                DataColumn dcRefRefItemId   = dtReferenceSource.Columns[Pellavo.Data.ColJunctions.RefItemId];
                DataColumn dcRefUnitId      = dtReferenceSource.Columns[Pellavo.Data.ColUnit.Id];
                DataColumn dcRefValue       = dtReferenceSource.Columns[Pellavo.Data.ColExtLink.Value];
                DataColumn dcRefType        = dtReferenceSource.Columns[Pellavo.Data.ColExtLink.RelationType];
                DataColumn dcRefLinkFormat  = dtReferenceSource.Columns[Pellavo.Data.ColExtLink.LinkFormat];
                DataColumn dcRefNomenclStatus = dtReferenceSource.Columns[Pellavo.Data.ColSpecimen.ItemNomenclatureTypeStatus];
                DataColumn dcRefTypusStatus = dtReferenceSource.Columns[Pellavo.Data.ColSpecimen.TypusStatus];
                DataColumn dcRefEuryConGroup = dtReferenceSource.Columns[Pellavo.Data.ColSpecimen.ItemEuryConGroup];

                foreach (DataRow refSrcRow in dtReferenceSource.Rows)
                {
                    if (!Caltevan.Data.Rules.Field.HasValue(refSrcRow[dcRefRefItemId]) || refSrcRow[dcRefItemId].Equals(refSrcRow[dcRefRefItemId]))
                    {
                        // Convert.ToInt32 throws on DBNull, so every reference row needs a
                        // relation type.
                        if (Convert.ToInt32(refSrcRow[dcRefType]) == 1)
                        {
                            if (!EnforceRestriction || ReportUtility.RestrictionCombined(refSrcRow[dcRefNomenclStatus], refSrcRow[dcRefTypusStatus], refSrcRow[dcRefEuryConGroup]) != Pellavo.Data.Rules.RestrictType.Prohibited)
                            {
                                string refLink = Caltevan.Data.Rules.Field.ToString(refSrcRow[dcRefLinkFormat]);
                                if (refLink.Length != 0)
                                {
                                    // The value tag is removed here rather than replaced, so the
                                    // link format itself becomes the reference source text.
                                    refLink = refLink.Replace(DarwinCore.LinkValueTag, string.Empty);
                                    DataRow refRow = dtReferences.NewRow();
                                    // The marker must appear after the first character: IndexOf
                                    // returns 0 for a link that begins with it, and such a link
                                    // takes the source-and-identifier branch.
                                    if (refLink.IndexOf(DarwinCore.DoiMarker, StringComparison.OrdinalIgnoreCase) > 0)
                                    {
                                        // DOI rows carry only the raw value in the DOI column;
                                        // other rows carry the link as source and the value as
                                        // identifier.
                                        refRow[refDoi] = refSrcRow[dcRefValue];
                                    }
                                    else
                                    {
                                        refRow[refSource] = refLink;
                                        refRow[refIdentifier] = refSrcRow[dcRefValue];
                                    }
                                    if (ReportUtility.RowHasValues(refRow))
                                    {
                                        refRow[refCoreId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(refSrcRow[dcRefUnitId]);
                                        dtReferences.Rows.Add(refRow);
                                    }
                                }
                            }
                        }
                    }
                }

                DataSet.Tables.Remove(dtReferenceSource);
                dtReferenceSource.Clear();
                dtReferenceSource.Dispose();
                dtReferenceSource = null;

                #endregion

                #region permits

                // Permit rows use the shared WHERE fragment, like relations and references.
                string strPermitSql = DarwinCore.strSql_Permits + strTables + DarwinCore.strSql_Where;

                IDbCommand commandPermits = Caltevan.Data.Access.SqlBuilder.DbCommand(DbSettings.ConnType);
                commandPermits.CommandText = strPermitSql;

                foreach (IDataParameter param in SqlQueryMod.Parameters)
                {
                    IDataParameter pm = Caltevan.Data.Access.SqlBuilder.DbParameter(DbSettings.ConnType);
                    pm.DbType = param.DbType;
                    pm.ParameterName = param.ParameterName;
                    pm.Value = param.Value;
                    commandPermits.Parameters.Add(pm);
                }

                DataTable dtPermitSource = DataSet.Tables.Add("dtPermits");

                DbReportBase.FillTable(DbSettings, commandPermits, dtPermitSource);

                DataColumn dcPermItemId     = dtPermitSource.Columns[Pellavo.Data.ColUnit.ItemId];
                DataColumn dcPermRefItemId  = dtPermitSource.Columns[Pellavo.Data.ColJunctions.RefItemId];
                DataColumn dcPermUnitId     = dtPermitSource.Columns[Pellavo.Data.ColPermit.UnitId];
                DataColumn dcPermStatus     = dtPermitSource.Columns[Pellavo.Data.ColPermit.Status];
                DataColumn dcPermQualifier  = dtPermitSource.Columns[Pellavo.Data.ColPermit.StatusQualifier];
                DataColumn dcPermText       = dtPermitSource.Columns[Pellavo.Data.ColPermit.Text];
                DataColumn dcPermType       = dtPermitSource.Columns[Pellavo.Data.ColPermit.Type];
                DataColumn dcPermNomenclStatus = dtPermitSource.Columns[Pellavo.Data.ColSpecimen.ItemNomenclatureTypeStatus];
                DataColumn dcPermTypusStatus = dtPermitSource.Columns[Pellavo.Data.ColSpecimen.TypusStatus];
                DataColumn dcPermEuryConGroup = dtPermitSource.Columns[Pellavo.Data.ColSpecimen.ItemEuryConGroup];

                foreach (DataRow permSrcRow in dtPermitSource.Rows)
                {
                    if (!Caltevan.Data.Rules.Field.HasValue(permSrcRow[dcPermRefItemId]) || permSrcRow[dcPermItemId].Equals(permSrcRow[dcPermRefItemId]))
                    {
                        if (!EnforceRestriction || ReportUtility.RestrictionCombined(permSrcRow[dcPermNomenclStatus], permSrcRow[dcPermTypusStatus], permSrcRow[dcPermEuryConGroup]) != Pellavo.Data.Rules.RestrictType.Prohibited)
                        {
                            DataRow permRow = dtPermit.NewRow();
                            permRow[permitType] = Caltevan.Data.Rules.Field.ToString(permSrcRow[dcPermType]);
                            value = Caltevan.Data.Rules.Field.ToString(permSrcRow[dcPermStatus]);
                            if (value.Length > 0)
                            {
                                // The PermitStatusType member name has underscores turned into
                                // spaces but keeps its case, unlike relation types.
                                value = Enum.GetName(typeof(Pellavo.Data.Rules.PermitStatusType), permSrcRow[dcPermStatus]).Replace('_', ' ');
                            }
                            permRow[permitStatus] = value;
                            permRow[permitStatusQualifier] = Caltevan.Data.Rules.Field.ToString(permSrcRow[dcPermQualifier]);
                            permRow[permitText] = Caltevan.Data.Rules.Field.ToString(permSrcRow[dcPermText]);
                            if (ReportUtility.RowHasValues(permRow))
                            {
                                // The core id comes from the permit's unit id column.
                                permRow[permitCoreId] = IdPrefix + Caltevan.Data.Rules.Field.ToString(permSrcRow[dcPermUnitId]);
                                dtPermit.Rows.Add(permRow);
                            }
                        }
                    }
                }

                // Removed like the other temporary source tables so only export tables remain in
                // DataSet.
                DataSet.Tables.Remove(dtPermitSource);
                dtPermitSource.Clear();
                dtPermitSource.Dispose();
                dtPermitSource = null;

                #endregion
            }
        }

        /// <summary>
        /// Exports data to a CSV file, or to a zipped Darwin Core archive when the file is XML
        /// </summary>
        /// <param name="fileName">Path to resulting file</param>
        /// <param name="cleanQuotes">Not used, quotes are always kept</param>
        public override void CreateFile(string fileName, bool cleanQuotes)
        {
            // The extension is compared case-insensitively; a .xml name receives a zip archive
            // under that same name, not an XML document.
            if (string.Compare(Path.GetExtension(fileName), ".xml", true) == 0)
            {
                CreateZippedXmlFile(fileName);
                return;
            }
            // Any other extension goes to the base writer with quote cleaning turned off.
            base.CreateFile(fileName, false);
        }

        /// <summary>
        /// Exports a single table XML file
        /// </summary>
        /// <param name="fileName">Path to resulting file</param>
        public override void CreateXmlFile(string fileName)
        {
            // Nothing is written when the first table is missing or empty, and an existing file is
            // then left in place.
            if (DataSet == null || DataSet.Tables.Count == 0 || DataSet.Tables[0].Rows.Count == 0) { return; }

            // The file is deleted first so the new document replaces it.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            XmlTextWriter xmlWriter;

            // Openning the XML file
            System.Data.DataTable srcTable = DataSet.Tables[0];

            xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;

            xmlWriter.WriteStartDocument();

            // The root element declares the xsi, dcterms, dwc and dataset prefixes, so the
            // prefixed element names written for each column resolve to namespaces.
            xmlWriter.WriteStartElement("DwcDataset");
            xmlWriter.WriteAttributeString("xmlns", "xsi", null, XsiNamespace);
            xmlWriter.WriteAttributeString("xsi", "schemaLocation", null, DarwinCore.XmlSchemaLocation);
            xmlWriter.WriteAttributeString("xmlns", PrefixDcTerms, null, NsDcTerms);
            xmlWriter.WriteAttributeString("xmlns", PrefixDwc, null, NsDwc);
            xmlWriter.WriteAttributeString("xmlns", DarwinCore.PrefixDataset, null, DarwinCore.NsDataset);

            // row
            foreach (DataRow dr in srcTable.Rows)
            {
                xmlWriter.WriteStartElement("DwcRowset");
                foreach (DataColumn dc in srcTable.Columns)
                {
                    // A column whose Caption was never changed falls under dwc; otherwise the
                    // caption itself is the prefix, such as dcterms.
                    string _ColumnCaption = (dc.Caption == dc.ColumnName)
                        ? PrefixDwc : dc.Caption;

                    // Empty values are skipped by DarwinCoreColumnFormat, so each rowset holds
                    // only the filled columns.
                    DarwinCoreColumnFormat(xmlWriter, _ColumnCaption, dc.ColumnName, Caltevan.Data.Rules.Field.ToString(dr[dc]));
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            // Close also closes the file stream the writer opened from the file name.
            xmlWriter.Close();
        }

        void CreateZippedXmlFile(string fileName)
        {
            // Same guard as CreateXmlFile: no archive is written and an existing file is kept when
            // the first table is missing or empty.
            if (DataSet == null || DataSet.Tables.Count == 0 || DataSet.Tables[0].Rows.Count == 0) { return; }

            if (File.Exists(fileName)) { File.Delete(fileName); }

            using (ZipFile zp = new ZipFile())
            {
                // Use Zip64 only when the archive grows too big for the standard format
                zp.UseZip64WhenSaving = Zip64Option.AsNecessary;
                // 0x80000 bytes, that is 512 KiB, used as the zip library's I/O buffer size.
                zp.BufferSize = 0x80000;

                using (MemoryStream msDwcmeta = new MemoryStream())
                {
                    // meta.xml is written first; its file list is built from the same tables, with
                    // the same skip rules, as the files added below.
                    WriteMetaXml(DataSet, msDwcmeta);
                    msDwcmeta.Position = 0;
                    // ToArray returns a separate byte array, so disposing the stream when the
                    // using block ends does not affect the entry.
                    zp.AddEntry("meta.xml", msDwcmeta.ToArray());
                }

                using (MemoryStream msDwcEml = new MemoryStream())
                {
                    // When there is no EML row WriteEmlXml writes nothing, and eml.xml is added as
                    // an empty entry.
                    WriteEmlXml(DataSet, msDwcEml);
                    msDwcEml.Position = 0;
                    zp.AddEntry("eml.xml", msDwcEml.ToArray());
                }

                int tablesCount;
                DataTable table;

                // Temporary files are collected so the finally block can dispose each of them even
                // when writing or saving fails.
                List<Caltevan.Data.Rules.TempFile> tempFiles = new List<Caltevan.Data.Rules.TempFile>();
                
                try
                {
                for (tablesCount = 0; tablesCount < DataSet.Tables.Count; tablesCount++)
                {
                    table = DataSet.Tables[tablesCount];
                    // Empty tables and the EML table are skipped, the same filter WriteMetaXml
                    // applies, so meta.xml lists exactly the text files in the archive.
                    if (table.Rows.Count == 0 || table.TableName == EmlTableName) { continue; }

                    Caltevan.Data.Rules.TempFile tempFile =
                        new Caltevan.Data.Rules.TempFile(Path.Combine(Path.GetTempPath(), table.TableName + ".txt"));
                    tempFiles.Add(tempFile);

                    ReportUtility.TableToTsvFile(table, tempFile.Path);
                    // An empty directory path places the file at the archive root.
                    zp.AddFile(tempFile.Path, string.Empty);
                }
                // A threshold of -1 turns off the library's parallel deflate for this save.
                zp.ParallelDeflateThreshold = -1;
                // The library reads added files while saving, so the temporary files must exist
                // until Save returns, which is why they are disposed only in the finally block.
                zp.Save(fileName);
                }
                finally
                {
                foreach (Caltevan.Data.Rules.TempFile tempFile in tempFiles)
                {
                    tempFile.Dispose();
                }
                }
            }
        }

        /// <summary>
        /// The writer is flushed but not closed, because closing an XmlTextWriter also closes the
        /// underlying stream the caller still reads.
        /// </summary>
        void WriteMetaXml(DataSet ds, MemoryStream ms)
        {
            // Openning the XML file
            XmlTextWriter metaWriter = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
            metaWriter.Formatting = Formatting.Indented;
            metaWriter.WriteStartDocument();

            metaWriter.WriteStartElement("archive");
            metaWriter.WriteAttributeString("xmlns", null, null, "http://rs.tdwg.org/dwc/text/");
            metaWriter.WriteAttributeString("xmlns", "xsi", null, XsiNamespace);
            metaWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            metaWriter.WriteAttributeString("xsi", "schemaLocation", null, "http://rs.tdwg.org/dwc/text/ http://svn.tdwg.org/repos/TDWG/tg2/tapirlite/rc1.0/tapirlite.xsd");
            // The metadata attribute names eml.xml, the entry name CreateZippedXmlFile gives the
            // EML document.
            metaWriter.WriteAttributeString("metadata", "eml.xml");

            // dwc
            DataTable srcTable = ds.Tables[0];

            // The first table is written as the core, with an id element pointing at the
            // OccurrenceID column.
            WriteMetaXmlCore(metaWriter, "core", "id", DarwinCore.OccurrenceID, srcTable);

            // Starts at 1 because the first table is already written as the core; empty tables and
            // the EML table are skipped as in the zip writer.
            for (int tablesCount = 1; tablesCount < ds.Tables.Count; tablesCount++)
            {
                srcTable = ds.Tables[tablesCount];
                if (srcTable.Rows.Count == 0 || srcTable.TableName == EmlTableName)
                {
                    continue;
                }

                WriteMetaXmlCore(metaWriter, "extension", DarwinCore.CoreId, null, srcTable);
            }
       
            metaWriter.WriteEndElement();

            metaWriter.WriteEndDocument();
            metaWriter.Flush();
        }

        /// <summary>
        /// Writes one core or extension element: file format attributes, the row type, the file
        /// location, the id element and one field element per column.
        /// </summary>
        static void WriteMetaXmlCore(XmlTextWriter metaWriter, string tagName,
            string idElementName, string idColumnName, DataTable srcTable)
        {
            metaWriter.WriteStartElement(tagName);
            metaWriter.WriteAttributeString("encoding", "UTF-8");
            metaWriter.WriteAttributeString("fieldsEnclosedBy", "");
            // The separators are written as the two-character escape texts backslash-t and
            // backslash-r backslash-n, not as the control characters themselves.
            metaWriter.WriteAttributeString("fieldsTerminatedBy", "\\t");
            metaWriter.WriteAttributeString("linesTerminatedBy", "\\r\\n");
            // Declares one header line to skip, which the tab-separated files written by
            // TableToTsvFile must match.
            metaWriter.WriteAttributeString("ignoreHeaderLines", "1");
            // A table without the rowType extended property makes this ToString call throw, so
            // only tables created with that property may reach this method.
            metaWriter.WriteAttributeString(RowTypeKey, srcTable.ExtendedProperties[RowTypeKey].ToString());

            metaWriter.WriteStartElement("files");
            metaWriter.WriteElementString("location", srcTable.TableName + ".txt");
            metaWriter.WriteEndElement();

            // The core finds its id column by idColumnName; an extension has none and uses the
            // column named by idElementName, its core id column.
            DataColumn colIdId = (idColumnName != null)
                ? srcTable.Columns[idColumnName]
                : srcTable.Columns[idElementName];
            WriteAttributeElement(metaWriter, idElementName, "index", colIdId.Ordinal.ToString());

            // The core lists every column including its id; an extension starts at 1, so its core
            // id column must be column 0.
            for (int columnsIndex = (idColumnName != null) ? 0 : 1; columnsIndex < srcTable.Columns.Count; columnsIndex++)
            {
                DataColumn colTable = srcTable.Columns[columnsIndex];
                // An unchanged caption yields the dwc namespace; any other caption is mapped by
                // DarwinCoreColumnTerm, so a dcterms column gives the dcterms namespace followed
                // by the column name as its term.
                string colTableTerm = (colTable.Caption == colTable.ColumnName)
                    ? DarwinCoreColumnTerm(string.Empty)
                    : DarwinCoreColumnTerm(colTable.Caption);
                // Captions with no namespace, such as "id", give a field with an index but no
                // term.
                if (colTableTerm.Length == 0)
                {
                    WriteAttributeElement(metaWriter, "field", "index", colTable.Ordinal.ToString());
                }
                else
                {
                    WriteAttributeElement(metaWriter, "field", "index", colTable.Ordinal.ToString(),
                        "term", colTableTerm + colTable.ColumnName);
                }
            }

            metaWriter.WriteEndElement();
        }

        private void WriteEmlXml(DataSet ds, MemoryStream ms)
        {
            // WriteEmlXml writes nothing when the EML table is missing or empty; only its first
            // row is ever read.
            DataTable srcTable = ds.Tables[EmlTableName];
            if (srcTable == null || srcTable.Rows.Count == 0)
            {
                return;
            }
            DataRow r = srcTable.Rows[0];
        
            // Openning the XML file
            XmlTextWriter emlWriter = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
            emlWriter.Formatting = Formatting.Indented;
            emlWriter.WriteStartDocument();

            // The root element is written in the EML namespace under the eml prefix, and packageId
            // takes the prefixed global reference stored in the CollectionID column.
            emlWriter.WriteStartElement("eml", "eml", "eml://ecoinformatics.org/eml-2.0.1");
            emlWriter.WriteAttributeString("xmlns", "eml", null, "eml://ecoinformatics.org/eml-2.0.1");
            emlWriter.WriteAttributeString("xmlns", "xsi", null, XsiNamespace);
            emlWriter.WriteAttributeString("xsi", "schemaLocation", null, "eml://ecoinformatics.org/eml-2.0.1 http://rs.tdwg.org/dwc/terms/");
            emlWriter.WriteAttributeString("packageId", Caltevan.Data.Rules.Field.ToString(r[DarwinCore.CollectionID]));
            emlWriter.WriteAttributeString("system", DarwinCore.EmlSystem);
            emlWriter.WriteAttributeString("scope", "system");

            emlWriter.WriteStartElement("dataset");

            DarwinCoreColumnFormat(emlWriter, "title", Caltevan.Data.Rules.Field.ToString(r["title"]));

            // Creator, metadata provider and contact repeat the same name, organisation and
            // address fields; only the contact block uses contactEmail instead of
            // electronicMailAddress.
            emlWriter.WriteStartElement("creator");
            emlWriter.WriteStartElement("individualName");
            DarwinCoreColumnFormat(emlWriter, "givenName", Caltevan.Data.Rules.Field.ToString(r["contactGivenName"]));
            DarwinCoreColumnFormat(emlWriter, "surName", Caltevan.Data.Rules.Field.ToString(r["contactSurName"]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "organizationName", Caltevan.Data.Rules.Field.ToString(r["organizationName"]));
            emlWriter.WriteStartElement("address");
            DarwinCoreColumnFormat(emlWriter, "deliveryPoint", Caltevan.Data.Rules.Field.ToString(r["deliveryPoint"]));
            DarwinCoreColumnFormat(emlWriter, "city", Caltevan.Data.Rules.Field.ToString(r["city"]));
            DarwinCoreColumnFormat(emlWriter, "postalCode", Caltevan.Data.Rules.Field.ToString(r["postalCode"]));
            DarwinCoreColumnFormat(emlWriter, DarwinCore.Country, Caltevan.Data.Rules.Field.ToString(r[DarwinCore.Country]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "electronicMailAddress", Caltevan.Data.Rules.Field.ToString(r["electronicMailAddress"]));
            DarwinCoreColumnFormat(emlWriter, "onlineUrl", Caltevan.Data.Rules.Field.ToString(r["onlineUrl"]));
            emlWriter.WriteEndElement();

            emlWriter.WriteStartElement("metadataProvider");
            emlWriter.WriteStartElement("individualName");
            DarwinCoreColumnFormat(emlWriter, "givenName", Caltevan.Data.Rules.Field.ToString(r["contactGivenName"]));
            DarwinCoreColumnFormat(emlWriter, "surName", Caltevan.Data.Rules.Field.ToString(r["contactSurName"]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "organizationName", Caltevan.Data.Rules.Field.ToString(r["organizationName"]));
            emlWriter.WriteStartElement("address");
            DarwinCoreColumnFormat(emlWriter, "deliveryPoint", Caltevan.Data.Rules.Field.ToString(r["deliveryPoint"]));
            DarwinCoreColumnFormat(emlWriter, "city", Caltevan.Data.Rules.Field.ToString(r["city"]));
            DarwinCoreColumnFormat(emlWriter, "postalCode", Caltevan.Data.Rules.Field.ToString(r["postalCode"]));
            DarwinCoreColumnFormat(emlWriter, DarwinCore.Country, Caltevan.Data.Rules.Field.ToString(r[DarwinCore.Country]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "electronicMailAddress", Caltevan.Data.Rules.Field.ToString(r["electronicMailAddress"]));
            DarwinCoreColumnFormat(emlWriter, "onlineUrl", Caltevan.Data.Rules.Field.ToString(r["onlineUrl"]));
            emlWriter.WriteEndElement();

            // The publication date is the local date at the moment of writing.
            DarwinCoreColumnFormat(emlWriter, "pubDate", System.DateTime.Now.ToString(DateFormat));

            emlWriter.WriteStartElement("abstract");
            DarwinCoreColumnFormat(emlWriter, "para", Caltevan.Data.Rules.Field.ToString(r["abstract"]));
            emlWriter.WriteEndElement();

            // The rights text and the license link share one para element; the link is left out
            // when the license URL is empty, and its title when the license name is empty.
            emlWriter.WriteStartElement("intellectualRights");
            emlWriter.WriteStartElement("para");
            DarwinCoreColumnContentFormat(emlWriter, Caltevan.Data.Rules.Field.ToString(r["intellectualRights"]));
            DarwinCoreColumnFormatCExt(emlWriter, "ulink", "url", Caltevan.Data.Rules.Field.ToString(r["licenseUrl"]),
                "citetitle", Caltevan.Data.Rules.Field.ToString(r["licenseTitle"]));
            emlWriter.WriteEndElement();
            emlWriter.WriteEndElement();

            emlWriter.WriteStartElement("contact");
            emlWriter.WriteStartElement("individualName");
            DarwinCoreColumnFormat(emlWriter, "givenName", Caltevan.Data.Rules.Field.ToString(r["contactGivenName"]));
            DarwinCoreColumnFormat(emlWriter, "surName", Caltevan.Data.Rules.Field.ToString(r["contactSurName"]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "organizationName", Caltevan.Data.Rules.Field.ToString(r["organizationName"]));
            emlWriter.WriteStartElement("address");
            DarwinCoreColumnFormat(emlWriter, "deliveryPoint", Caltevan.Data.Rules.Field.ToString(r["deliveryPoint"]));
            DarwinCoreColumnFormat(emlWriter, "city", Caltevan.Data.Rules.Field.ToString(r["city"]));
            DarwinCoreColumnFormat(emlWriter, "postalCode", Caltevan.Data.Rules.Field.ToString(r["postalCode"]));
            DarwinCoreColumnFormat(emlWriter, DarwinCore.Country, Caltevan.Data.Rules.Field.ToString(r[DarwinCore.Country]));
            emlWriter.WriteEndElement();
            DarwinCoreColumnFormat(emlWriter, "electronicMailAddress", Caltevan.Data.Rules.Field.ToString(r["contactEmail"]));
            DarwinCoreColumnFormat(emlWriter, "onlineUrl", Caltevan.Data.Rules.Field.ToString(r["onlineUrl"]));
            emlWriter.WriteEndElement();

            emlWriter.WriteEndElement();

            emlWriter.WriteEndElement();

            emlWriter.WriteEndDocument();
            emlWriter.Flush();
        }

        /// <summary>
        /// Returns the term namespace of a column caption
        /// </summary>
        static string DarwinCoreColumnTerm(string caption)
        {
            // Maps a column caption to its term namespace: empty for dwc, dcterms for dcterms, the
            // extension prefix for extension terms, and an empty string for anything else, which
            // WriteMetaXmlCore reads as no term.
            if (caption == string.Empty)
            {
                return NsDwc;
            }
            if (caption == PrefixDcTerms)
            {
                return NsDcTerms;
            }
            if (caption == DarwinCore.PrefixExtension)
            {
                return DarwinCore.NsExtension;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes prefix, colon and column name as one element name, relying on the prefix being
        /// declared on an enclosing element; empty data writes nothing.
        /// </summary>
        static void DarwinCoreColumnFormat(XmlTextWriter xmlWriter,
            string prefix, string colName, string colData)
        {
            if (colData.Length == 0) { return; }

            xmlWriter.WriteElementString(prefix + ":" + colName, colData);
        }

        /// <summary>
        /// Unprefixed variant used by the EML writer; empty data writes nothing, so optional EML
        /// elements simply disappear.
        /// </summary>
        static void DarwinCoreColumnFormat(System.Xml.XmlTextWriter xmlWriter, string colCaption, string colData)
        {
            if (colData.Length == 0) { return; }

            xmlWriter.WriteElementString(colCaption, colData);
        }

        /// <summary>
        /// Wraps the data in a CDATA section inside an element named by colCaption, parses that
        /// text and copies the node to the writer; data holding the CDATA end sequence makes
        /// LoadXml throw.
        /// </summary>
        static void DarwinCoreColumnCDataFormat(XmlTextWriter xmlWriter, string colCaption, string colData)
        {
            if (colData.Length == 0) { return; }

            XmlDocument cdoc = new XmlDocument();
            // With no resolver, loading this small document resolves no external resources.
            cdoc.XmlResolver = null;
            cdoc.LoadXml(string.Format("<{0}><![CDATA[{1}]]></{0}>", colCaption, colData));
            cdoc.WriteContentTo(xmlWriter);
        }

        /// <summary>
        /// Writes an empty element with one attribute, as used for the id and index-only field
        /// elements of meta.xml.
        /// </summary>
        static void WriteAttributeElement(XmlTextWriter xmlWriter, string elemName, string attrName, string attrValue)
        {
            xmlWriter.WriteStartElement(elemName);
            xmlWriter.WriteAttributeString(attrName, attrValue);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Two-attribute variant, used for meta.xml fields that carry both an index and a term.
        /// </summary>
        static void WriteAttributeElement(XmlTextWriter xmlWriter, string elemName, string attrName, string attrValue, string extAttrName, string extAttrValue)
        {
            xmlWriter.WriteStartElement(elemName);
            xmlWriter.WriteAttributeString(attrName, attrValue);
            xmlWriter.WriteAttributeString(extAttrName, extAttrValue);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes plain text into the currently open element; empty text writes nothing.
        /// </summary>
        static void DarwinCoreColumnContentFormat(XmlTextWriter xmlWriter, string colData)
        {
            if (colData.Length == 0) { return; }

            xmlWriter.WriteString(colData);

        }

        /// <summary>
        /// The whole element is skipped when its attribute value is empty; the child element is
        /// written only when its data is non-empty.
        /// </summary>
        static void DarwinCoreColumnFormatCExt(XmlTextWriter xmlWriter, string elemName, string attrName, string attrValue, string childName, string childData)
        {
            if (attrValue.Length == 0)
            {
                return;
            }

            xmlWriter.WriteStartElement(elemName);
            xmlWriter.WriteAttributeString(attrName, attrValue);
            if (childData.Length > 0) { xmlWriter.WriteElementString(childName, childData); }
            xmlWriter.WriteEndElement();
        }       

        /// <summary>
        /// Removes notation marks from a taxon name part
        /// </summary>
        static string CleanTaxonName(string name)
        {
            // The taxon mark is replaced by its text form and the joiner by NameBlank, then
            // leading whitespace is trimmed; trailing whitespace is kept, and a null name throws.
            return name.Replace(DarwinCore.TaxonNameMark, DarwinCore.TaxonNameMarkText).
                Replace(DarwinCore.NameJoiner, DarwinCore.NameBlank).TrimStart();
        }

        /// <summary>
        /// Returns data2 if it has a value, else data1 if it has a value, else an empty string
        /// </summary>
        static object FilterEither(object data1, object data2)
        {
            // The second value wins when both are set: (5, 3) gives 3, (5, DBNull) gives 5, and
            // two empty values give an empty string.
            if (Caltevan.Data.Rules.Field.HasValue(data2))
            {
                return data2;
            }
            if (Caltevan.Data.Rules.Field.HasValue(data1))
            {
                return data1;
            }
            return string.Empty;
        }

        static string GetRankName(TaxRankTable ranksTable, string rankAbbrev)
        {
            // The query matches the rank abbreviation exactly and case-sensitively against the
            // rank table.
            IEnumerable<string> qry = from rankRow in ranksTable.AsEnumerable()
                                      where rankRow.Field<string>(ranksTable.ColRankAbbr.ColumnName) == rankAbbrev
                                      select rankRow.Field<string>(ranksTable.ColRankName.ColumnName);

            // Zero or several matches return the abbreviation unchanged; exactly one match returns
            // the full rank name in lower case.
            if (qry.Count() != 1) { return rankAbbrev; }
             
            return qry.ElementAt(0).ToLower();
        }

        /// <summary>
        /// Finds the rank of a scientific name from its higher taxa, genus and specific epithet
        /// </summary>
        static string GetTaxonRank(string scientificName, string kingdom, string phylum, string className, string order, string family, string genus, string specificEpithet)
        {
            // Higher taxa are tested from family upward, and the first non-empty one found as a
            // word in the scientific name decides the rank, so a name containing both its family
            // and its order is ranked as family.
            string taxonRank = string.Empty;
            if (family.Length > 0 && Pellavo.Data.Rules.StringExtensions.ContainsWord(scientificName, family))
            {
                return DarwinCore.Family;
            }
            if (order.Length > 0 && Pellavo.Data.Rules.StringExtensions.ContainsWord(scientificName, order))
            {
                return DarwinCore.Order;
            }
            if (className.Length > 0 && Pellavo.Data.Rules.StringExtensions.ContainsWord(scientificName, className))
            {
                return DarwinCore.Class;
            }
            if (phylum.Length > 0 && Pellavo.Data.Rules.StringExtensions.ContainsWord(scientificName, phylum))
            {
                return DarwinCore.Phylum;
            }
            if (kingdom.Length > 0 && Pellavo.Data.Rules.StringExtensions.ContainsWord(scientificName, kingdom))
            {
                return DarwinCore.Kingdom;
            }

            // Any genus containing one of these marks as a whole word, in any case, yields no rank.
            // The genus comes cleaned, so the unknown value is compared in its cleaned form.
            List<string> undeterminedMarks = new List<string>();
            
            undeterminedMarks.Add("ne");
            undeterminedMarks.Add("nd");
            undeterminedMarks.Add(CleanTaxonName(UnknownValue));

            // A genus containing any of the marks as a word gives an empty rank before the epithet
            // is looked at.
            foreach (string mark in undeterminedMarks)
            {
                if (Pellavo.Data.Rules.StringExtensions.ContainsWord(genus, mark))
                {
                    return string.Empty;
                }
            }
            // The epithet is wrapped in semicolons and searched case-insensitively in the
            // indeterminate list; an epithet not found there makes the name a species, so genus
            // "Alpha" with epithet "beta" outside the list gives the species rank.
            if (!Pellavo.Data.Rules.StringExtensions.Contains(DarwinCore.IndeterminateEpithets, ";" + specificEpithet + ";", StringComparison.OrdinalIgnoreCase))
            {
                return DarwinCore.RankSpecies;
            }
            // Reached only for listed epithets: a scientific name beginning with the genus text
            // gives the genus rank, anything else an empty rank.
            if (scientificName.StartsWith(genus))
            {
                return DarwinCore.Genus;
            }
            return taxonRank;
        }

        /// <summary>
        /// Calls GetTaxonRank with fixed argument sets and keeps none of the results, so it returns
        /// nothing and changes no state of its own.
        /// </summary>
        public static void TestRank()
        {
            GetTaxonRank("synonym", string.Empty, string.Empty, string.Empty, string.Empty, "environment", "non_determined", "√V");
            GetTaxonRank("higher taxonomy", string.Empty, string.Empty, string.Empty, string.Empty, "environment", "non_determined", "Cat.no");
            GetTaxonRank("zoom", string.Empty, string.Empty, string.Empty, string.Empty, "environment", "zoom", string.Empty);
            GetTaxonRank("environment", string.Empty, string.Empty, string.Empty, string.Empty, "√V", "√V", string.Empty);
            GetTaxonRank("zoom", string.Empty, string.Empty, string.Empty, string.Empty, "√V", "zoom", string.Empty);
            GetTaxonRank("synonym √V", string.Empty, string.Empty, string.Empty, string.Empty, "√V", "zoom", string.Empty);
            GetTaxonRank("higher taxonomy zoom", string.Empty, string.Empty, string.Empty, string.Empty, "environment", "higher taxonomy zoom", "Cat.no");
            GetTaxonRank("√V", string.Empty, string.Empty, string.Empty, string.Empty, "environment zoom", "zoom", string.Empty);
        }
    }
}
