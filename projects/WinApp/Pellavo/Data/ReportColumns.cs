namespace Pellavo.Data
{
    /// <summary>
    /// Column names of the collection item export (ExpCollItem002).
    /// </summary>
    internal static class DataColumnNames
    {
        public const string AccessLevel = "AccessLevel";
        public const string AccessionNumber = "AccessionNumber";
        public const string AdminAreaID = "AdminAreaID";
        public const string AttrDomainColumn = "AttrDomain";
        public const string CatEntryDate = "CatEntryDate";
        public const string CollComponentID = "CollComponentID";
        public const string CollDateBegin = "CollDateBegin";
        public const string CollDateEnd = "CollDateEnd";
        public const string CollDateVerb = "CollDateVerb";
        public const string CollEffortID = "CollEffortID";
        public const string CollObjectDataPermit = "CollObjectDataPermit";
        public const string CollObjectID = "CollObjectID";
        public const string CollObjectName = "CollObjectName";
        public const string CollectionDataPermit = "CollectionDataPermit";
        public const string CollectionID = "CollectionID";
        public const string CollectionRestrict = "CollectionRestrict";
        public const string CollectorName = "CollectorName";
        public const string CollectorRole = "CollectorRole";
        public const string CollectorText = "CollectorText";
        public const string DataSign = "DataSign";
        public const string DateCollected = "DateCollected";
        public const string DetAccValue = "DetAccValue";
        public const string DetDay = "DetDay";
        public const string DetDispName = "DetDispName";
        public const string DetMethod = "DetMethod";
        public const string DetMonth = "DetMonth";
        public const string DetRefBy = "DetRefBy";
        public const string DetYear = "DetYear";
        public const string DeterminerText = "DeterminerText";
        public const string DispositionID = "DispositionID";
        public const string DomainColumn = "Domain";
        public const string EvalProgramText = "EvalProgramText";
        public const string EvalProgramType = "EvalProgramType";
        public const string ExistenceID = "ExistenceID";
        public const string ExsiccataItemNumber = "ExsiccataItemNumber";
        public const string ExsiccataNumber = "ExsiccataNumber";
        public const string ExsiccataRefID = "ExsiccataRefID";
        public const string ExsiccataTitle = "ExsiccataTitle";
        public const string GenusAbbrev = "GenusAbbrev";
        public const string GeodeticDatum = "GeodeticDatum";
        public const string IndividualID = "IndividualID";
        public const string ItemNumber = "ItemNumber";
        public const string Latitude = "Latitude";
        public const string LocAccDateOrigin = "LocAccDateOrigin";
        public const string LocAdm1Name = "LocAdm1Name";
        public const string LocAdm2Name = "LocAdm2Name";
        public const string LocAdm3Name = "LocAdm3Name";
        public const string LocDateAccepted = "LocDateAccepted";
        public const string LocEvaluated = "LocEvaluated";
        public const string LocGeorefMethod = "LocGeorefMethod";
        public const string LocHeader = "LocHeader";
        public const string LocNationName = "LocNationName";
        public const string LocPreamble = "LocPreamble";
        public const string LocRefSystem = "LocRefSystem";
        public const string LocSpatialFit = "LocSpatialFit";
        public const string LocUsedCoordSys = "LocUsedCoordSys";
        public const string LocalityID = "LocalityID";
        public const string LocalityRestrict = "LocalityRestrict";
        public const string LocalityText = "LocalityText";
        public const string LocationNotes = "LocationNotes";
        public const string Longitude = "Longitude";
        public const string ManagerHistory = "ManagerHistory";
        public const string MeasureCode = "MeasureCode";
        public const string Near = "Near";
        public const string Notes = "Notes";
        public const string NumberOfObjects = "NumberOfObjects";
        public const string OccurrenceID = "OccurrenceID";
        public const string PermanentSample = "PermanentSample";
        public const string PermitAccess = "PermitAccess";
        public const string Phase = "Phase";
        public const string PreAssignNumber = "PreAssignNumber";
        public const string Project = "Project";
        public const string ProjectCode = "ProjectCode";
        public const string ProjectDataPermit = "ProjectDataPermit";
        public const string ProjectDescription = "ProjectDescription";
        public const string ProjectID = "ProjectID";
        public const string RecordNumber = "RecordNumber";
        public const string RestrictMessage = "RestrictMessage";
        public const string SampleMethod = "SampleMethod";
        public const string SamplePlotName = "SamplePlotName";
        public const string SampleSize = "SampleSize";
        public const string SilvBiometryID = "SilvBiometryID";
        public const string SilvSurveyProjID = "SilvSurveyProjID";
        public const string SilvSurveyProjUUID = "SilvSurveyProjUUID";
        public const string SilvTreatmentID = "SilvTreatmentID";
        public const string SilvVegID = "SilvVegID";
        public const string SiteClass = "SiteClass";
        public const string SpecCoordAcc = "SpecCoordAcc";
        public const string StandLength = "StandLength";
        public const string StandWidth = "StandWidth";
        public const string TaxonID = "TaxonID";
        public const string TaxonNameID = "TaxonNameID";
        public const string TimeAmount = "TimeAmount";
        public const string TreatmentDate = "TreatmentDate";
        public const string TreatmentName = "TreatmentName";
        public const string TreatmentSystem = "TreatmentSystem";
        public const string TreeAgeRange = "TreeAgeRange";
        public const string TreeLayer = "TreeLayer";
        public const string TreeSpecies = "TreeSpecies";
        public const string TreeSpeciesPct = "TreeSpeciesPct";
        public const string VegCode = "VegCode";
        public const string VerbatimLocality = "VerbatimLocality";
        public const string YourTag = "YourTag";
    }

    /// <summary>
    /// Specimen columns of the Darwin Core export source (ExpDwC001).
    /// </summary>
    internal static class ColSpecimen
    {
        public const string Behaviour = "Behaviour";
        public const string DetermRelations = "DetermRelations";
        public const string EstablishmentStatus = "EstablishmentStatus";
        public const string Genus = "Genus";
        public const string IdentPers = "IdentPers";
        public const string IdentQualifier = "IdentQualifier";
        public const string IdentYear = "IdentYear";
        public const string InfraSpecies1 = "InfraSpecies1";
        public const string InfraSpecies2 = "InfraSpecies2";
        public const string InfraSpecies3 = "InfraSpecies3";
        public const string InstitutionCode = "InstitutionCode";
        public const string ItemEuryConGroup = "ItemEuryConGroup";
        public const string ItemNomenclatureTypeStatus = "ItemNomenclatureTypeStatus";
        public const string ItemTaxonConns = "ItemTaxonConns";
        public const string LastChanged = "LastChanged";
        public const string LifeStadie = "LifeStadie";
        public const string LifeStadieCount = "LifeStadieCount";
        public const string LifeStadieNote = "LifeStadieNote";
        public const string OriginalTaxon = "OriginalTaxon";
        public const string OriginalTaxonSpecAuthor = "OriginalTaxonSpecAuthor";
        public const string SexStatus = "SexStatus";
        public const string SpecAuthors = "SpecAuthors";
        public const string Species = "Species";
        public const string SpecimenInfo = "SpecimenInfo";
        public const string TaxClass = "TaxClass";
        public const string TaxFamily = "TaxFamily";
        public const string TaxKingdom = "TaxKingdom";
        public const string TaxOrder = "TaxOrder";
        public const string TaxPhylum = "TaxPhylum";
        public const string Taxon = "Taxon";
        public const string TotalNo = "TotalNo";
        public const string TypusStatus = "TypusStatus";
        public const string TypusStatusName = "TypusStatusName";
        public const string TypusStatusTaxon = "TypusStatusTaxon";
    }

    /// <summary>
    /// Image columns of the Darwin Core export source.
    /// </summary>
    internal static class ColImage
    {
        public const string CollectionId = "CollectionId";
        public const string CopyRights = "CopyRights";
        public const string CopyRightsDefault = "CopyRightsDefault";
        public const string DateTaken = "DateTaken";
        public const string Description = "ImageDescription";
        public const string FileName = "FileName";
        public const string FileType = "ImageFileType";
        public const string ImageLibId = "ImageLibId";
        public const string ImageLibUrl = "ImageLibUrl";
        public const string ItemId = "ItemId";
        public const string LibraryImageId = "LibraryImageId";
        public const string MediaType = "MediaType";
        public const string OwnerUnitId = "OwnerUnitId";
        public const string Photographer = "Photographer";
        public const string PublishLevel = "PublishLevel";
        public const string UnitId = "UnitId";
        public const string Url = "ImageUrl";
    }

    /// <summary>
    /// Collection (collecting) columns of the Darwin Core export source.
    /// </summary>
    internal static class ColCollection
    {
        public const string AccNumber = "AccNumber";
        public const string AccNumberAlt = "AccNumberAlt";
        public const string CollMethod = "CollMethod";
        public const string CollectionCode = "CollectionCode";
        public const string DateTimeOrigin = "DateTimeOrigin";
        public const string Description = "CollectionDescription";
        public const string FieldNumber = "FieldNumber";
        public const string Guid = "CollectionGuid";
        public const string Homepage = "CollectionHomepage";
        public const string Id = "CollectionId";
        public const string InstitutionId = "InstitutionId";
        public const string LocalityOrigText = "LocalityOrigText";
        public const string Name = "CollectionName";
        public const string Person = "Person";
        public const string ProjRef = "ProjRef";
        public const string ProtocolId = "ProtocolId";
        public const string TaxonConns = "TaxonConns";
    }

    /// <summary>
    /// Institution and contact columns of the Darwin Core export source.
    /// </summary>
    internal static class ColRegistra
    {
        public const string Address = "InstitutionAddress";
        public const string AuthorAbbrev = "AuthorAbbrev";
        public const string Country = "InstitutionCountry";
        public const string Email = "ContactEmail";
        public const string GivenName = "GivenName";
        public const string Homepage = "Homepage";
        public const string MetadataEmail = "MetadataEmail";
        public const string PostalCode = "PostalCode";
        public const string SurName = "SurName";
    }

    /// <summary>
    /// Unit columns of the Darwin Core export source.
    /// </summary>
    internal static class ColUnit
    {
        public const string Id = "UnitId";
        public const string ItemId = "ItemId";
        public const string ItemInCollectionId = "ItemInCollectionId";
    }

    /// <summary>
    /// External link columns of the Darwin Core export source.
    /// </summary>
    internal static class ColExtLink
    {
        public const string AccordingTo = "AccordingTo";
        public const string LinkFormat = "LinkFormat";
        public const string RelationType = "RelationType";
        public const string Remarks = "LinkRemarks";
        public const string Value = "LinkValue";
    }

    /// <summary>
    /// Preparation columns of the Darwin Core export source.
    /// </summary>
    internal static class ColPart
    {
        public const string PreparationDate = "PreparationDate";
        public const string PreparationMaterials = "PreparationMaterials";
        public const string PreparationType = "PreparationType";
        public const string PreparedBy = "PreparedBy";
        public const string Preservation = "Preservation";
        public const string TypeNumberTotal = "TypeNumberTotal";
    }

    /// <summary>
    /// Locality columns of the Darwin Core export source.
    /// </summary>
    internal static class ColLocality
    {
        public const string CollectionLocality = "CollectionLocality";
        public const string Country = "Country";
        public const string CountryCode = "CountryCode";
        public const string County = "County";
        public const string Municipality = "Municipality";
        public const string StateProvince = "StateProvince";
    }

    /// <summary>
    /// Permit columns of the Darwin Core export source.
    /// </summary>
    internal static class ColPermit
    {
        public const string Status = "PermitStatus";
        public const string StatusQualifier = "PermitStatusQualifier";
        public const string Text = "PermitText";
        public const string Type = "PermitType";
        public const string UnitId = "UnitId";
    }

    /// <summary>
    /// Junction columns of the Darwin Core export source.
    /// </summary>
    internal static class ColJunctions
    {
        public const string RefItemId = "RefItemId";
        public const string UseProject = "UseProject";
    }

    /// <summary>
    /// Item columns of the Darwin Core export source.
    /// </summary>
    internal static class ColItem
    {
        public const string Id = "ItemId";
        public const string KindId = "ItemKindId";
        public const string LoanId = "LoanId";
        public const string StatusId = "ItemStatusId";
    }

    /// <summary>
    /// Project (licence) columns of the Darwin Core export source.
    /// </summary>
    internal static class ColProject
    {
        public const string CopyRightsColl = "CopyRightsColl";
        public const string LicenseName = "LicenseName";
        public const string LicenseUrl = "LicenseUrl";
    }

    /// <summary>
    /// Coordinate columns of the Darwin Core export source.
    /// </summary>
    internal static class ColCoordinate
    {
        public const string Latitude = "Latitude";
        public const string Longitude = "Longitude";
        public const string Precision = "CoordinatePrecision";
    }

    /// <summary>
    /// Publishing columns of the Darwin Core export source.
    /// </summary>
    internal static class ColPublish
    {
        public const string LanguageId = "LanguageId";
    }

    /// <summary>
    /// Protocol columns of the Darwin Core export source.
    /// </summary>
    internal static class ColProtocol
    {
        public const string Id = "ProtocolId";
    }

    /// <summary>
    /// Habitat columns of the Darwin Core export source.
    /// </summary>
    internal static class ColHabitat
    {
        public const string TypeEnvironment = "TypeEnvironment";
    }

    /// <summary>
    /// Geodesy columns of the Darwin Core export source.
    /// </summary>
    internal static class ColGeodesy
    {
        public const string GeoDatum = "GeoDatum";
    }

    /// <summary>
    /// Source tables of the collection item export (ExpCollItem002), looked up through the table mapping.
    /// </summary>
    internal static class TableNames
    {
        public const string Collection = "Collection";
        public const string Disposition = "Disposition";
        public const string Existence = "Existence";
        public const string ExistenceRef = "ExistenceRef";
        public const string ExsiccataRef = "ExsiccataRef";
        public const string LocAdmArea = "LocAdmArea";
        public const string Locality = "Locality";
        public const string Occurrence = "Occurrence";
        public const string OccurrenceLink = "OccurrenceLink";
        public const string SilvBiometry = "SilvBiometry";
        public const string SilvSurveyProj = "SilvSurveyProj";
        public const string SilvTrtm = "SilvTrtm";
        public const string SilvVegetation = "SilvVegetation";
        public const string Taxon = "Taxon";
    }

    /// <summary>
    /// Source tables of the catalogue exports (ExpCat001, ExpCat002), by the data set they belong
    /// to.
    /// </summary>
    internal static class Collection
    {
        internal static class CollectionDataSet
        {
            internal static class Tables
            {
                public const string CollectionInfo = "CollectionInfo";
                public const string UserInfo = "UserInfo";
            }
        }

        internal static class HostDataSet
        {
            internal static class Tables
            {
                public const string Host = "Host";
                public const string Attachment = "Attachment";
            }
        }
    }
}
