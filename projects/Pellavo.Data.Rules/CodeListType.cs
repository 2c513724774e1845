/*
 * Numbers the code lists: the first block is tagged CommonCode, four lists from 80 are tagged
 * ItemCode, and the rest carry no tag and run on from 84.
 */
#region



#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// A member without an explicit value takes the previous value plus one, so inserting one in
    /// the middle renumbers every member after it, up to the next explicit value.
    /// </summary>
    public enum CodeListType
    {
        /// <summary>
        /// Undefined is 0, so default(CodeListType) and an unset field read as Undefined.
        /// </summary>
        Undefined,

        // Cols for Living
        [CommonCode]
        SexType,
        [CommonCode]
        MaterialType,
        [CommonCode]
        LifeStage,

        // Global
        [CommonCode]
        ExtContactType,
        [CommonCode]
        GlobRedListType,
        [CommonCode]
        TaskType,
        [CommonCode]
        SpTypeStatus,
        [CommonCode]
        BlackListType,
        [CommonCode]
        DetLevel,
        [CommonCode]
        DetType,

        [CommonCode]
        PersonnelType,
        [CommonCode]
        Continent,
        [CommonCode]
        OceanType,

        [CommonCode]
        Provenance,
        [CommonCode]
        PropHist,
        [CommonCode]
        DonorType,
        [CommonCode]
        AccessionType,
        [CommonCode]
        AltitudeUnit,
        [CommonCode]
        CommNameType,
        [CommonCode]
        LifeForm,
        [CommonCode]
        Hardiness,

        [CommonCode]
        InspCond,
        [CommonCode]
        InspValue,
        [CommonCode]
        InspAgeClass,
        [CommonCode]
        InspLifeExp,
        [CommonCode]
        InspWorkType,

        [CommonCode]
        RegRedListType,
        [CommonCode]
        PublType,
        [CommonCode]
        ThemeType,
        [CommonCode]
        PermitType,
        [CommonCode]
        CitesCat,
        [CommonCode]
        FundingType,
        [CommonCode]
        ExchangeType,
        [CommonCode]
        LoanType,
        [CommonCode]
        LabelStatus,
        [CommonCode]
        LoanConditionType,
        [CommonCode]
        LocInterpretType,
        [CommonCode]
        Age,
        [CommonCode]
        CollMethod,
        [CommonCode]
        LicenseType,
        [CommonCode]
        NatRedListType,
        [CommonCode]
        StemDiamType,
        [CommonCode]
        ProjectType,
        /// <summary>
        /// ObsType comes out at 44, so a new CommonCode list added after it would take 45, leaving
        /// 45 to 79 free before PrepType.
        /// </summary>
        [CommonCode]
        ObsType,

        // Cols for Preserved
        [ItemCode]
        PrepType = 80,
        /// <summary>
        /// StorageContainer follows PrepType = 80 and so is 81, which means the four ItemCode lists
        /// hold 80 to 83.
        /// </summary>
        [ItemCode]
        StorageContainer,
        [ItemCode]
        StorageMedium,

        /// <summary>
        /// PrepTreatment is 83, and Address is pinned at 84, so an ItemCode list added after
        /// PrepTreatment would take 84 and share its value with Address.
        /// </summary>
        [ItemCode]
        PrepTreatment,

        // Lists that the screens, imports and reports name beyond the ones above.
        Address = 84,
        /// <summary>
        /// Appl0 follows Address = 84 and is 85, and the untagged lists that follow run on by one
        /// each, up to WaterMass at 167.
        /// </summary>
        Appl0,
        Appl1,
        Appl2,
        Appl3,
        CatPubl,
        ColObjectLeaseReasonType,
        CollStatus,
        CollStatusCorrCond,
        CollStatusHistCond,
        CollectionType,
        CommEventCondition,
        Comment,
        Condition,
        ContactSetType,
        ControlRisk,
        Country,
        Country1Div01View,
        CountryFormattingType,
        Country_List,
        Damage,
        DescriptTrend,
        DiarySendMethodType,
        DynamicCode,
        EntryStatus,
        EventAcidity,
        EventAltitude,
        EventHabitat,
        EventLocationDesignation,
        EventMoisture,
        EventPopulation,
        EventQuality,
        EventSoilGround,
        EventSoilMoisture,
        EventSoilType,
        EventSubType,
        EventTemperature,
        EventWeather,
        EventWind,
        Exception,
        ExtContactLoan,
        ExtContactRole,
        GeoDatum,
        ImgType,
        IncomingCommEventType,
        ItemCondition,
        ItemType,
        ItemTypeBorrow,
        ItemTypeDetAverage,
        ItemTypeLab,
        ItemTypeProduct,
        LabelLanguageType,
        LandscapeFormImageLink,
        Language,
        MadeLocation,
        MicroShelf,
        MouseOverGridReportType,
        NonTaxaCountUnit,
        ObjClassification,
        ObjConcentration,
        ObjHabitat,
        ObjectStatus,
        OccupancyRisk,
        OutgoingCommEventType,
        PackLabelType,
        PlacementStatus,
        ProductType,
        QuoteType,
        ReportChecklist,
        ReportEnvelopes,
        ReportPick,
        ReportReturns,
        Responsible,
        RockType,
        StemFormUpright,
        StockType,
        StrataLocation,
        SubProgram,
        TaxStemForm,
        TaxType,
        TaxonDetSpecDeterminator,
        TaxonNameUsageStatus,
        TransportType,
        WaterMass,
    }
}
