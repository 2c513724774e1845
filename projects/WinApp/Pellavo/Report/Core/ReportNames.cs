namespace Pellavo.Report.Core
{
    /// <summary>
    /// The names the report classes read: column names of their queries and output tables,
    /// source tables, lookup data set names and fixed texts.
    /// </summary>
    public partial class DbReportBase
    {
        /// <summary>
        /// Column names of the collection item report (ExpCollItem001): the columns its query reads
        /// and the text columns its merge step fills, and the field-group names of its field list.
        /// </summary>
        protected static class FldCommon
        {
            public const string AccessConstraints = "AccessConstraints";
            public const string Agricultural_prop_type = "AgriculturalPropType";
            public const string Altitude_end = "AltitudeEnd";
            public const string Altitude_start = "AltitudeStart";
            public const string Area_name1 = "AreaName1";
            public const string Area_name2 = "AreaName2";
            public const string Area_name3 = "AreaName3";
            public const string Area_name4 = "AreaName4";
            public const string Area_name5 = "AreaName5";
            public const string Autonym = "Autonym";
            public const string Autonym_full_name = "AutonymFullName";
            public const string Autonym_name = "AutonymName";
            public const string Barcode = "Barcode";
            public const string Catalogue_number = "CatalogueNumber";
            public const string Col_Location1 = "ColLocation1";
            public const string Col_Location2 = "ColLocation2";
            public const string Col_Location3 = "ColLocation3";
            public const string Col_Location4 = "ColLocation4";
            public const string Col_Location5 = "ColLocation5";
            public const string Coll_Locality = "CollLocality";
            public const string Collection_event = "CollectionEvent";
            public const string Collection_event_display = "CollectionEventDisplay";
            public const string Collection_event_end = "CollectionEventEnd";
            public const string Collection_event_end_display = "CollectionEventEndDisplay";
            public const string Collection_item_attribute = "CollectionItemAttribute";
            public const string Collection_obj_attribute = "CollectionObjAttribute";
            public const string Collection_object = "CollectionObject";
            public const string Collector_ID1 = "CollectorID1";
            public const string Collector_ID2 = "CollectorID2";
            public const string Collector_ID3 = "CollectorID3";
            public const string Collector_field = "CollectorField";
            public const string Collector_group_ID1 = "CollectorGroupID1";
            public const string Collector_group_ID2 = "CollectorGroupID2";
            public const string Collector_group_ID3 = "CollectorGroupID3";
            public const string Collector_number = "CollectorNumber";
            public const string Collector_number_full = "CollectorNumberFull";
            public const string Collector_remark = "CollectorRemark";
            public const string ControlID = "ControlID";
            public const string CoopParent = "CoopParent";
            public const string Coord_precision = "CoordPrecision";
            public const string Coord_source = "CoordSource";
            public const string Coord_sys_RT90 = "CoordSysRT90";
            public const string Coord_sys_WGS84 = "CoordSysWGS84";
            public const string Coord_type = "CoordType";
            public const string Coord_unit_WGS84 = "CoordUnitWGS84";
            public const string Country = "Country";
            public const string Cultivar = "Cultivar";
            public const string Dates = "Dates";
            public const string Dependent_taxon = "DependentTaxon";
            public const string Display_coord = "DisplayCoord";
            public const string Earliest_date = "EarliestDate";
            public const string Earliest_date_display = "EarliestDateDisplay";
            public const string English_name = "EnglishName";
            public const string English_name_constr = "EnglishNameConstr";
            public const string Farm_prop_type = "FarmPropType";
            public const string Free_position_east = "FreePositionEast";
            public const string Free_position_west = "FreePositionWest";
            public const string Full_name = "FullName";
            public const string Full_name_tagged = "FullNameTagged";
            public const string Germin_date = "GerminDate";
            public const string Germin_estim_date = "GerminEstimDate";
            public const string Hybrid = "Hybrid";
            public const string Ident_status_date = "IdentStatusDate";
            public const string Ident_status_determ_by = "IdentStatusDetermBy";
            public const string Identified_by = "IdentifiedBy";
            public const string Identified_by_sex = "IdentifiedBySex";
            public const string Identified_date = "IdentifiedDate";
            public const string Identified_date_display = "IdentifiedDateDisplay";
            public const string Item_number = "ItemNumber";
            public const string Last_update = "LastUpdate";
            public const string Last_update_display = "LastUpdateDisplay";
            public const string Last_used = "LastUsed";
            public const string LatLong = "LatLong";
            public const string LatLong_end = "LatLongEnd";
            public const string Latest_date = "LatestDate";
            public const string Latest_date_display = "LatestDateDisplay";
            public const string Latitude_end = "LatitudeEnd";
            public const string Latitude_start = "LatitudeStart";
            public const string Longitude_end = "LongitudeEnd";
            public const string Longitude_start = "LongitudeStart";
            public const string ManyRespersons = "ManyRespersons";
            public const string MapSheet = "MapSheet";
            public const string MasterBarCode = "MasterBarCode";
            public const string MergeOrder = "MergeOrder";
            public const string NewDate = "NewDate";
            public const int No_elem_size = 5;
            public const string No_field = "NoField";
            public const string Number_of_plants = "NumberOfPlants";
            public const string Object_ID = "ObjectID";
            public const string Occur_author = "OccurAuthor";
            public const string Occur_author_local = "OccurAuthorLocal";
            public const string Occur_author_taxon = "OccurAuthorTaxon";
            public const string Occurrence = "Occurrence";
            public const string Occurrence_local = "OccurrenceLocal";
            public const string Occurrence_taxon = "OccurrenceTaxon";
            public const string Parent_group = "ParentGroup";
            public const string Parent_name1 = "ParentName1";
            public const string Parent_name2 = "ParentName2";
            public const string Parent_obj1 = "ParentObj1";
            public const string Parent_obj2 = "ParentObj2";
            public const string Parent_sex1 = "ParentSex1";
            public const string Parent_sex2 = "ParentSex2";
            public const string Parent_sex_name1 = "ParentSexName1";
            public const string Parent_sex_name2 = "ParentSexName2";
            public const string Parent_sex_type1 = "ParentSexType1";
            public const string Parent_sex_type2 = "ParentSexType2";
            public const string Permission_obj_attr = "PermissionObjAttr";
            public const string PersonName1 = "PersonName1";
            public const string PersonName2 = "PersonName2";
            public const string PersonName3 = "PersonName3";
            public const string Plant_urban_history = "PlantUrbanHistory";
            public const string Plant_use = "PlantUse";
            public const string PrivatPartyRt = "Private";
            public const string Private_garden = "PrivateGarden";
            public const string Private_garden_text = "PrivateGardenText";
            public const string Private_party = "PrivateParty";
            public const string Private_party_text = "PrivatePartyText";
            public const string Project_codes = "ProjectCodes";
            public const string Project_list = "ProjectList";
            public const string Project_name = "ProjectName";
            public const string Project_number = "ProjectNumber";
            public const string Project_number_full = "ProjectNumberFull";
            public const string QRCode_URL = "QRCodeURL";
            public const string Qualifier = "Qualifier";
            public const string Qualifier_author = "QualifierAuthor";
            public const string RT90_source = "RT90Source";
            public const string Responsible_person = "ResponsiblePerson";
            public const string Restrict_admin = "RestrictAdmin";
            public const string Restrict_admin_label = "RestrictAdminLabel";
            public const string Restrict_admin_label_text = "RestrictAdminLabelText";
            public const string Restrict_admin_text = "RestrictAdminText";
            public const string Restrict_plant_weed = "RestrictPlantWeed";
            public const string Restrict_plant_weed_text = "RestrictPlantWeedText";
            public const string Restrict_public = "RestrictPublic";
            public const string Restrict_public_label = "RestrictPublicLabel";
            public const string Restrict_public_label_text = "RestrictPublicLabelText";
            public const string Restrict_public_text = "RestrictPublicText";
            public const string Restrict_types = "RestrictTypes";
            public const string Restrict_types_text = "RestrictTypesText";
            public const string Restricted_date = "RestrictedDate";
            public const string Restricted_date_display = "RestrictedDateDisplay";
            public const string Restricted_flag = "RestrictedFlag";
            public const string Restricted_label_flag = "RestrictedLabelFlag";
            public const string Seed_transpl_date = "SeedTransplDate";
            public const string SideFirst = "SideFirst";
            public const string SideSecond = "SideSecond";
            public const string Special_style = "SpecialStyle";
            public const string Status = "Status";
            public const string Status_date = "StatusDate";
            public const string Supra_group = "SupraGroup";
            public const string Supra_taxon = "SupraTaxon";
            public const string Supraspecific_name = "SupraspecificName";
            public const string Taxon_UUID = "TaxonUUID";
            public const string Taxon_attribute = "TaxonAttribute";
            public const string Taxon_author = "TaxonAuthor";
            public const string Taxon_display_name = "TaxonDisplayName";
            public const string Taxon_link = "TaxonLink";
            public const string Taxon_name = "TaxonName";
            public const string Taxon_names_field = "TaxonNamesField";
            public const string Taxonomic_number = "TaxonomicNumber";
            public const string Type_status = "TypeStatus";
            public const string UseAlphaItemNo = "UseAlphaItemNo";
            public const string Use_field = "UseField";
            public const string Vegetation = "Vegetation";
            public const string Vernacular_lang = "VernacularLang";
            public const string Vernacular_list = "VernacularList";
            public const string Vernacular_name = "VernacularName";
        }

        /// <summary>
        /// Darwin Core export (ExpDwC001): term names (the column names of the archive tables), the
        /// archive file and row type names, the fixed vocabulary values and the parts of the
        /// dependent queries.
        /// </summary>
        protected static class DarwinCore
        {
            public const string AssociatedMedia = "associatedMedia";
            public const string BasisOfRecord = "basisOfRecord";
            public const string Behavior = "behavior";
            public const string CatalogNumber = "catalogNumber";
            public const string Class = "class";
            public const string CollectionCode = "collectionCode";
            public const string CollectionID = "collectionID";
            public const string CoordinateUncertaintyInMeters = "coordinateUncertaintyInMeters";
            public const string CoreId = "coreid";
            public const string Country = "country";
            public const string CountryCode = "countryCode";
            public const string County = "county";
            public const string Created = "created";
            public const string DatasetName = "datasetName";
            public const string DateIdentified = "dateIdentified";
            public const string DecimalLat = "decimalLatitude";
            public const string DecimalLong = "decimalLongitude";
            public const string DefaultInfraspecificRank = "infraspecificname";
            public const string DegreeCasual = "casual";
            public const string DegreeCultivated = "cultivated";
            public const string DegreeEstablished = "established";
            public const string DegreeOfEstablishment = "degreeOfEstablishment";
            public const string Description = "description";
            public const string Disposition = "disposition";
            public const string DoiMarker = "doi.org";
            public const string EmlSystem = "http://gbif.org";
            public const string EstablishmentIntroduced = "introduced";
            public const string EstablishmentManaged = "managed";
            public const string EstablishmentMeans = "establishmentMeans";
            public const string EstablishmentNative = "native";
            public const string EventDate = "eventDate";
            public const string EventID = "eventID";
            public const string Family = "family";
            public const string FieldNumber = "fieldNumber";
            public const string FileTypeJpg = "jpg";
            public const string Format = "format";
            public const string FossilSpecimen = "FossilSpecimen";
            public const string Genus = "genus";
            public const string GeodeticDatum = "geodeticDatum";
            public const string Habitat = "habitat";
            public const string HttpPrefix = "http://";
            public const string HttpScheme = "http";
            public const string HumanObservation = "HumanObservation";
            public const string IdentificationQualifier = "identificationQualifier";
            public const string IdentificationRemarks = "identificationRemarks";
            public const string IdentifiedBy = "identifiedBy";
            public const string IdentifiedByID = "identifiedByID";
            public const string Identifier = "identifier";
            public const string ImageIdTag = "[ID]";
            public const string ImageSizeTag = "[SIZE]";
            public const string IndeterminateEpithets = ";;sp.;spp.;sp;spp;indet.;";
            public const string IndividualCount = "individualCount";
            public const string InformationWithheld = "informationWithheld";
            public const string InfraspecificEpithet = "infraspecificEpithet";
            public const string InstitutionCode = "institutionCode";
            public const string InstitutionID = "institutionID";
            public const string Kingdom = "kingdom";
            public const string License = "license";
            public const string LifeStage = "lifeStage";
            public const string LinkValueTag = "[VALUE]";
            public const string LivingSpecimen = "LivingSpecimen";
            public const string LoanFileName = "loan";
            public const string LoanIdentifier = "loanIdentifier";
            public const string Locality = "locality";
            public const string MaterialSample = "MaterialSample";
            public const string MaterialSampleID = "materialSampleID";
            public const string MediaRelationFormat = "{0}:{1}:{2}:{3} ({4})";
            public const string MediaRightsHolder = "rightsHolder";
            public const string MimeImagePrefix = "image/";
            public const string MimeJpeg = "image/jpeg";
            public const string Modified = "modified";
            public const string MultimediaFileName = "multimedia";
            public const string Municipality = "municipality";
            public const string NameBlank = " ";
            public const string NameJoiner = "_";
            public const string NomenclaturalCode = "nomenclaturalCode";
            public const string NomenclaturalCode_OsloBergen = "ICN";
            public const string NomenclaturalCode_Trondheim = "ICZN";
            public const string NsDataset = "http://rs.tdwg.org/dwc/dwcore/";
            public const string NsExtension = "http://data.ggbn.org/schemas/ggbn/terms/";
            public const string OccurrenceFileName = "occurrence";
            public const string OccurrenceID = "occurrenceID";
            public const string Order = "order";
            public const string Pathway = "pathway";
            public const string PathwayCultivated = "horticulture";
            public const string PermitFileName = "permit";
            public const string PermitStatus = "permitStatus";
            public const string PermitStatusQualifier = "permitStatusQualifier";
            public const string PermitText = "permitText";
            public const string PermitType = "permitType";
            public const string Phylum = "phylum";
            public const string PrefixDataset = "dataset";
            public const string PrefixExtension = "ggbn";
            public const string PreparationDate = "preparationDate";
            public const string PreparationFileName = "preparation";
            public const string PreparationMaterials = "preparationMaterials";
            public const string PreparationType = "preparationType";
            public const string Preparations = "preparations";
            public const string PreparedBy = "preparedBy";
            public const string PreservationFileName = "preservation";
            public const string PreservationLiving = "living";
            public const string PreservationObservation = "observation";
            public const string PreservationTemperature = "preservationTemperature";
            public const string PreservationTemperatureUnit = "preservationTemperatureUnit";
            public const string PreservationTemperatureUnitValue = "°C";
            public const string PreservationType = "preservationType";
            public const string PreservedSpecimen = "PreservedSpecimen";
            public const string RankSpecies = "species";
            public const string RecordNumber = "recordNumber";
            public const string RecordedBy = "recordedBy";
            public const string RecordedByID = "recordedByID";
            public const string RecordedByTeam = "recordedByTeam";
            public const string ReferenceDoi = "doi";
            public const string ReferenceIdentifier = "identifier";
            public const string ReferenceSource = "source";
            public const string ReferencesFileName = "references";
            public const string RelatedResourceID = "relatedResourceID";
            public const string RelationOther = "other";
            public const string RelationSameCollecting = "same collecting event";
            public const string RelationSameItem = "same item";
            public const string RelationshipAccordingTo = "relationshipAccordingTo";
            public const string RelationshipEstablishedDate = "relationshipEstablishedDate";
            public const string RelationshipOfResource = "relationshipOfResource";
            public const string RelationshipRemarks = "relationshipRemarks";
            public const string ResourceRelationshipFileName = "resourcerelationship";
            public const string RightsHolder = "rightsHolder";
            public const string RowTypeLoan = "http://data.ggbn.org/schemas/ggbn/terms/Loan";
            public const string RowTypeMultimedia = "http://rs.gbif.org/terms/1.0/Multimedia";
            public const string RowTypePermit = "http://data.ggbn.org/schemas/ggbn/terms/Permit";
            public const string RowTypePreparation = "http://data.ggbn.org/schemas/ggbn/terms/Preparation";
            public const string RowTypePreservation = "http://data.ggbn.org/schemas/ggbn/terms/Preservation";
            public const string RowTypeReferences = "http://rs.gbif.org/terms/1.0/References";
            public const string RowTypeResourceRelationship = "http://rs.tdwg.org/dwc/terms/ResourceRelationship";
            public const string SamplingProtocol = "samplingProtocol";
            public const string ScientificName = "scientificName";
            public const string ScientificNameAuthorship = "scientificNameAuthorship";
            public const string Sex = "sex";
            public const string SpecificEpithet = "specificEpithet";
            public const string StateProvince = "stateProvince";
            public const string StatusCasual = "casual";
            public const string StatusCasualAlt = "adventive";
            public const string StatusCultivated = "cultivated";
            public const string StatusIntroduced = "introduced";
            public const string StatusIntroducedAlt = "naturalised";
            public const string StatusNative = "native";
            public const string TaxonNameMark = "×";
            public const string TaxonNameMarkText = "x ";
            public const string TaxonRank = "taxonRank";
            public const string Type = "type";
            public const string TypePhysicalObject = "PhysicalObject";
            public const string TypeStatus = "typeStatus";
            public const string VerbatimLocality = "verbatimLocality";
            public const string WithheldIdentifiedBy = "identifiedBy withheld";
            public const string WithheldRecordedBy = "recordedBy withheld";
            public const string XmlSchemaLocation = "http://rs.tdwg.org/dwc/terms/ http://rs.tdwg.org/dwc/xsd/tdwg_dwc_simple.xsd";
            public const string strSql_Multimedia = "SELECT * ";
            public const string strSql_MultimediaWhere = "WHERE 1 = 1";
            public const string strSql_Permits = "SELECT * ";
            public const string strSql_Reference = "SELECT *, ";
            public const string strSql_ReferenceFrom = " AS ReferenceType ";
            public const string strSql_Relations = "SELECT * ";
            public const string strSql_Where = "WHERE 1 = 1";
        }

        /// <summary>
        /// Text pieces the collection item report puts between name parts.
        /// </summary>
        protected static class ExportDataRules
        {
            public const string SpaceDelimiter = " ";
            public const string CommaDelimiter = ", ";
            public const string ColonDelimiter = ": ";
            public const string SexCrossClass = " × ";
            public const string NewlineSubstitute = "\r\n";
            public const string AutonymClass = "<aut>";
            public const string HybridClass = "<hyb>";
            public const string OpenHybridParenthClass = " (";
            public const string QualifierNameClass = "(";
            public const string QualifierClosingParenthClass = ")";
            /// <summary>Empty group parameter at the end of a QR code link ("...&amp;g=").</summary>
            public const string Parameter1Class = "&g=";
            /// <summary>The group parameter that gets the collection object appended.</summary>
            public const string Parameter1ClassRt = "&g=";
        }

        /// <summary>
        /// Column aliases of the catalogue export queries (ExpCat001, ExpCat002), grouped by the
        /// entity of the catalogue XML they feed.
        /// </summary>
        protected static class EntityDefine
        {
            internal static class collpro
            {
                internal static class coll { internal static class under {
                    public const string CollectionId = "CollectionID";
                    public const string AbbrevGuid = "coll_abbrev";
                    public const string CollectionName = "coll_name";
                    public const string ManagingInstitution = "coll_managinginstitution";
                    public const string Owner = "coll_owner";
                    public const string OwnerText = "coll_ownertext";
                    public const string OwnerName = "coll_ownername";
                    public const string ContactName = "contact_name";
                    public const string Company = "contact_company";
                    public const string FunctionPosition = "contact_function";
                    public const string EmailAddress = "contact_email";
                    public const string PhoneNumber = "contact_phone";
                    public const string LocalPresentationURL = "group_online_url";
                    public const string StatisticsOption = "display_stat";
                } }
                internal static class attach { internal static class under {
                    public const string AttachmentId = "AttachmentID";
                    public const string FileName = "image_filename";
                    public const string Url = "image_url";
                    public const string Uuid = "image_uuid";
                    public const string ThumbnailUrl = "image_thumbnailurl";
                    public const string SortOrder = "SortOrder";
                } }
                internal static class animalsys { internal static class under {
                    public const string Name = "animal_system";
                    public const string Uuid = "system_uuid";
                } }
                internal static class collobj { internal static class under {
                    public const string ObjectId = "ObjectID";
                    public const string CollcatName = "collobject_collcatname";
                    public const string SubColl = "collobject_subcoll";
                    public const string Cloth = "collobject_cloth";
                    public const string ClothingAccNr = "collobject_clothingaccnr";
                    public const string AddInfo = "collobject_addinfo";
                    public const string Note = "collobject_note";
                } }
                internal static class taxobj { internal static class under {
                    public const string ObjectId = "ObjectID";
                    public const string TaxonNameId = "TaxonNameID";
                    public const string FullName = "taxon_name";
                } }
                internal static class taxname { internal static class under {
                    public const string TaxonNameId = "TaxonNameID";
                    public const string FullName = "taxon_name";
                    public const string TaxonCatId = "species_id";
                    public const string CatalogueReference = "taxon_catalogue";
                    public const string RankId = "taxon_rankid";
                    public const string Uri = "taxon_uri";
                    public const string Author = "taxon_author";
                } }
                internal static class taxon { internal static class under {
                    public const string TaxonNameId = "TaxonNameID";
                } }
                internal static class taxinfo { internal static class under {
                    public const string Comment = "taxinfo_comment";
                    public const string UsedName = "taxinfo_usedname";
                } }
                internal static class taxfull { internal static class under {
                    public const string IdentDate = "taxfull_identdate";
                } }
                internal static class event1 { internal static class under {
                    public const string EventStart = "event_start";
                    public const string EventEnd = "event_end";
                    public const string EventURI = "event_uri";
                    public const string Description = "event_eventdesc";
                } }
                internal static class loc { internal static class under {
                    public const string Description = "event_localitydesc";
                } }
                internal static class geo { internal static class under {
                    public const string GeoReferenceId = "GeoReferenceID";
                    public const string Source = "event_georefsource";
                } }
                internal static class ext { internal static class under {
                    public const string ReportVer = "reportver";
                } }
            }

            internal static class outdata { internal static class under {
                public const string ExpDateStr = "exp_date";
            } }
        }

        /// <summary>
        /// Element names of the catalogue XML (ExpCat001).
        /// </summary>
        protected static class Objects
        {
            internal static class Collpro
            {
                internal static class Animal { public const string ElementName = "animal"; }
                internal static class AnimalElem { public const string ElementName = "animalelem"; }
                internal static class GeoCoordinates { public const string ElementName = "geocoordinates"; }
                internal static class Preview { public const string ElementName = "preview"; }
            }
        }

        /// <summary>
        /// Source tables of the event and accession file exports, looked up through the table
        /// mapping.
        /// </summary>
        protected static class Translations
        {
            public const string NSMe = "Me";
            public const string NSEvent = "Event";
            public const string NSEPresent = "EPresent";
            public const string NSCollMap = "CollMap";
            public const string NSCollBase = "CollBase";
            public const string NSTaxonMap = "TaxonMap";
            public const string NSTaxonBase = "TaxonBase";
            public const string NSEFile = "EFile";
            public const string NSCollObject = "CollObject";
            public const string NSCollObjectDoc = "CollObjectDoc";
            public const string NSDBlock = "DBlock";
            public const string NSDVersion = "DVersion";
            public const string NSDFormat = "DFormat";
            public const string NSDRepository = "DRepository";
        }

        /// <summary>
        /// Source tables of the funding, exchange, feature and GIS exports.
        /// </summary>
        protected static class DatabaseSchema
        {
            public const string ctnRDBMSLocality = "Locality";
            public const string ctnRDBMSEvent = "Event";
            public const string ctnRDBMSEventBase = "EventBase";
            public const string ctnRDBMSEventPosition = "EventPosition";
            public const string ctnRDBMSEventPosition2 = "EventPosition2";
            public const string ctnRDBMSCollObjectEventVsEventCode = "CollObjectEventVsEventCode";
            public const string ctnRDBMSCollObjectEventVsEventStatusCode = "CollObjectEventVsEventStatusCode";
            public const string ctnRDBMSCollObjectKindCode = "CollObjectKindCode";
            public const string ctnRDBMSCollObjectLevelCode = "CollObjectLevelCode";
            public const string ctnRDBMSCollObjectVsCollectionObject = "CollObjectVsCollectionObject";
            public const string spsRDBMSReportGisAccessItem02 = "ReportGisAccessItem02";
            public const string ConTextUni = "";
        }

        /// <summary>
        /// Source tables of the map and label reports, looked up through the table mapping.
        /// </summary>
        protected static class TableAlias
        {
            public const string Collection = "Collection";
            public const string Deficiency = "Deficiency";
            public const string DeficiencySite = "DeficiencySite";
            public const string Item = "Item";
            public const string Order = "OrderSlip";
            public const string OrderItem = "OrderItem";
            public const string Waypoint = "Waypoint";
            public const string WaypointKind = "WaypointKind";
            public const string WaypointGroup = "WaypointGroup";
            public const string WaypointGoogleMap = "WaypointGoogleMap";
            public const string Equipment = "Equipment";
            public const string Location = "Location";
        }

        /// <summary>
        /// Source tables of the contact export (ExpContact010).
        /// </summary>
        protected static class TableName
        {
            public const string CollPublisherList = "CollPublisherList";
            public const string CollOwnerType = "CollOwnerType";
            public const string CollEmployeeList = "CollEmployeeList";
        }

        protected static class DbCommon
        {
            /// <summary>Prefix of the taxon group columns of the map reports.</summary>
            public const string CollectionId = "CollectionId";
        }

        protected static class Role
        {
            /// <summary>Role (form name) whose write access lets the contact export list all contacts.</summary>
            public const string Writer = "ContactForm";
        }

        /// <summary>
        /// Kind of the map label row (LUType) of the map reports.
        /// </summary>
        protected enum ItemType
        {
            Taxon = 1,
            LinkPerson = 2,
            Lookup = 3,
        }

        /// <summary>
        /// Kind of the object (ObjType) and of its place (AltType) in the observation chart.
        /// </summary>
        protected enum ObjectType
        {
            Objects = 1,
        }

        protected enum AltType
        {
            Localities = 1,
        }

        /// <summary>
        /// Texts of the accession and event exports.
        /// </summary>
        protected static class Resources
        {
            internal static class Messages
            {
                /// <summary>Shown instead of a value the user may not see.</summary>
                public const string NoAccess = "No access";
                /// <summary>Name of the attribute sheet in the document archive.</summary>
                public const string ParamFilename = "parameters.txt";
                public const string NewLineCode = "\r\n";
                public const string NewLineCodeReplacement = " ";
            }
        }

        /// <summary>
        /// Markers of the permit, PGSIP and population bag exports.
        /// </summary>
        protected static class PublicStrings
        {
            /// <summary>Written for an empty flag.</summary>
            public const string Null = "null";
            /// <summary>Replaces a line break inside a value.</summary>
            public const string ReportLineBreak = "<br />";
            /// <summary>Assembly id of a row without history.</summary>
            public const string NoAssemblyID = "";
            public const string Comma = ",";
            public const string Dash = "-";
        }
    }
}
