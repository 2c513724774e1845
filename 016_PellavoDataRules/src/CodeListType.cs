#region


using Pellavo.Data.Access.Metadata;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// CommonCode lists are shared by every collection type, while ItemCode lists belong to
    /// preserved items. Values are implicit, so inserting a member shifts every later number.
    /// </summary>
    public enum CodeListType
    {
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
        [CommonCode]
        ObsType,

        // Cols for Preserved
        [ItemCode]
        PrepType = 80,
        [ItemCode]
        StorageContainer,
        [ItemCode]
        StorageMedium,

        [ItemCode]
        PrepTreatment,
    }
}
