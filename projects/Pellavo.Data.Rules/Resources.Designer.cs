namespace Pellavo.Data.Rules {
    /// <summary>
    ///   Provides strongly-typed string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.7.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }

        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    object objectReference = new object();
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, objectReference, null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    lock (InternalSyncObject) {
                        if ((_resourceManager == null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pellavo.Data.Rules.Resources", typeof(Resources).Assembly);
                            _resourceManager = temp;
                        }
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        public static string ATTRCODELISTINUSE {
            get {
                return ResourceManager.GetString("ATTRCODELISTINUSE", _resourceCulture);
            }
        }

        public static string AUTINVPWD {
            get {
                return ResourceManager.GetString("AUTINVPWD", _resourceCulture);
            }
        }

        public static string AzimuthDistanceType_InFeet {
            get {
                return ResourceManager.GetString("AzimuthDistanceType_InFeet", _resourceCulture);
            }
        }

        public static string AzimuthDistanceType_InMeters {
            get {
                return ResourceManager.GetString("AzimuthDistanceType_InMeters", _resourceCulture);
            }
        }

        public static string AzimuthDistanceType_None {
            get {
                return ResourceManager.GetString("AzimuthDistanceType_None", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_1200 {
            get {
                return ResourceManager.GetString("DpiType_Dpi_1200", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_2400 {
            get {
                return ResourceManager.GetString("DpiType_Dpi_2400", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_300 {
            get {
                return ResourceManager.GetString("DpiType_Dpi_300", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_600 {
            get {
                return ResourceManager.GetString("DpiType_Dpi_600", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_96 {
            get {
                return ResourceManager.GetString("DpiType_Dpi_96", _resourceCulture);
            }
        }

        public static string DpiType_Dpi_UseOriginal {
            get {
                return ResourceManager.GetString("DpiType_Dpi_UseOriginal", _resourceCulture);
            }
        }

        public static string DUPLICATEVALUE {
            get {
                return ResourceManager.GetString("DUPLICATEVALUE", _resourceCulture);
            }
        }

        public static string Ex_ACCEPTERR {
            get {
                return ResourceManager.GetString("Ex_ACCEPTERR", _resourceCulture);
            }
        }

        public static string Ex_ATTRINV {
            get {
                return ResourceManager.GetString("Ex_ATTRINV", _resourceCulture);
            }
        }

        public static string Ex_COLLLOCINV {
            get {
                return ResourceManager.GetString("Ex_COLLLOCINV", _resourceCulture);
            }
        }

        public static string Ex_CONTACTINV {
            get {
                return ResourceManager.GetString("Ex_CONTACTINV", _resourceCulture);
            }
        }

        public static string Ex_ENTRYINV {
            get {
                return ResourceManager.GetString("Ex_ENTRYINV", _resourceCulture);
            }
        }

        public static string Ex_EVENTINV {
            get {
                return ResourceManager.GetString("Ex_EVENTINV", _resourceCulture);
            }
        }

        public static string Ex_EXTRELINV {
            get {
                return ResourceManager.GetString("Ex_EXTRELINV", _resourceCulture);
            }
        }

        public static string Ex_FIELDERR {
            get {
                return ResourceManager.GetString("Ex_FIELDERR", _resourceCulture);
            }
        }

        public static string Ex_GENUSINV {
            get {
                return ResourceManager.GetString("Ex_GENUSINV", _resourceCulture);
            }
        }

        public static string Ex_IMAGEINV {
            get {
                return ResourceManager.GetString("Ex_IMAGEINV", _resourceCulture);
            }
        }

        public static string Ex_INDIVIDUALINV {
            get {
                return ResourceManager.GetString("Ex_INDIVIDUALINV", _resourceCulture);
            }
        }

        public static string Ex_INSPINV {
            get {
                return ResourceManager.GetString("Ex_INSPINV", _resourceCulture);
            }
        }

        public static string Ex_ITEMINV {
            get {
                return ResourceManager.GetString("Ex_ITEMINV", _resourceCulture);
            }
        }

        public static string Ex_KEYINV {
            get {
                return ResourceManager.GetString("Ex_KEYINV", _resourceCulture);
            }
        }

        public static string Ex_KINDERR {
            get {
                return ResourceManager.GetString("Ex_KINDERR", _resourceCulture);
            }
        }

        public static string Ex_LOCALITYINV {
            get {
                return ResourceManager.GetString("Ex_LOCALITYINV", _resourceCulture);
            }
        }

        public static string Ex_OBJINV {
            get {
                return ResourceManager.GetString("Ex_OBJINV", _resourceCulture);
            }
        }

        public static string Ex_OBSINV {
            get {
                return ResourceManager.GetString("Ex_OBSINV", _resourceCulture);
            }
        }

        public static string Ex_PERMITINV {
            get {
                return ResourceManager.GetString("Ex_PERMITINV", _resourceCulture);
            }
        }

        public static string Ex_PLOTINV {
            get {
                return ResourceManager.GetString("Ex_PLOTINV", _resourceCulture);
            }
        }

        public static string Ex_PUBLINV {
            get {
                return ResourceManager.GetString("Ex_PUBLINV", _resourceCulture);
            }
        }

        public static string Ex_STOCKITEMINV {
            get {
                return ResourceManager.GetString("Ex_STOCKITEMINV", _resourceCulture);
            }
        }

        public static string Ex_TAXONINV {
            get {
                return ResourceManager.GetString("Ex_TAXONINV", _resourceCulture);
            }
        }

        public static string Ex_TEAMINV {
            get {
                return ResourceManager.GetString("Ex_TEAMINV", _resourceCulture);
            }
        }

        public static string ExtRelationType_Origin_of_genetic_info {
            get {
                return ResourceManager.GetString("ExtRelationType_Origin_of_genetic_info", _resourceCulture);
            }
        }

        public static string ExtRelationType_Origin_of_sample {
            get {
                return ResourceManager.GetString("ExtRelationType_Origin_of_sample", _resourceCulture);
            }
        }

        public static string ExtRelationType_Sampled_from {
            get {
                return ResourceManager.GetString("ExtRelationType_Sampled_from", _resourceCulture);
            }
        }

        public static string ExtRelationType_Specimen_transferred_from {
            get {
                return ResourceManager.GetString("ExtRelationType_Specimen_transferred_from", _resourceCulture);
            }
        }

        public static string GROUPNAMEEXISTS {
            get {
                return ResourceManager.GetString("GROUPNAMEEXISTS", _resourceCulture);
            }
        }

        public static string ITEMIMAGEMAXSIZE {
            get {
                return ResourceManager.GetString("ITEMIMAGEMAXSIZE", _resourceCulture);
            }
        }

        public static string ItemStatusType_Erroneous {
            get {
                return ResourceManager.GetString("ItemStatusType_Erroneous", _resourceCulture);
            }
        }

        public static string ItemStatusType_Existing {
            get {
                return ResourceManager.GetString("ItemStatusType_Existing", _resourceCulture);
            }
        }

        public static string ItemStatusType_NotExisting {
            get {
                return ResourceManager.GetString("ItemStatusType_NotExisting", _resourceCulture);
            }
        }

        public static string ItemStatusType_Procedure {
            get {
                return ResourceManager.GetString("ItemStatusType_Procedure", _resourceCulture);
            }
        }

        public static string ItemStatusType_Unknown {
            get {
                return ResourceManager.GetString("ItemStatusType_Unknown", _resourceCulture);
            }
        }

        public static string LOGONEXISTS {
            get {
                return ResourceManager.GetString("LOGONEXISTS", _resourceCulture);
            }
        }

        public static string MapProviderGroup_CustomMap {
            get {
                return ResourceManager.GetString("MapProviderGroup_CustomMap", _resourceCulture);
            }
        }

        public static string MapProviderGroup_GlobalMap {
            get {
                return ResourceManager.GetString("MapProviderGroup_GlobalMap", _resourceCulture);
            }
        }

        public static string MapProviderGroup_LocalMap {
            get {
                return ResourceManager.GetString("MapProviderGroup_LocalMap", _resourceCulture);
            }
        }

        public static string MeasureUnitType_Foot_decimal {
            get {
                return ResourceManager.GetString("MeasureUnitType_Foot_decimal", _resourceCulture);
            }
        }

        public static string MeasureUnitType_Foot_inch {
            get {
                return ResourceManager.GetString("MeasureUnitType_Foot_inch", _resourceCulture);
            }
        }

        public static string MeasureUnitType_Meter {
            get {
                return ResourceManager.GetString("MeasureUnitType_Meter", _resourceCulture);
            }
        }

        public static string MegaPixType_Original {
            get {
                return ResourceManager.GetString("MegaPixType_Original", _resourceCulture);
            }
        }

        public static string NameLinkSource_POWO {
            get {
                return ResourceManager.GetString("NameLinkSource_POWO", _resourceCulture);
            }
        }

        public static string NameLinkSource_WFO {
            get {
                return ResourceManager.GetString("NameLinkSource_WFO", _resourceCulture);
            }
        }

        public static string PLACECODEEXISTS {
            get {
                return ResourceManager.GetString("PLACECODEEXISTS", _resourceCulture);
            }
        }

        public static string PROJECTCODEEXISTS {
            get {
                return ResourceManager.GetString("PROJECTCODEEXISTS", _resourceCulture);
            }
        }

        public static string RISKSCORE_ERROR {
            get {
                return ResourceManager.GetString("RISKSCORE_ERROR", _resourceCulture);
            }
        }

        public static string SYMBOL_LISTSEP {
            get {
                return ResourceManager.GetString("SYMBOL_LISTSEP", _resourceCulture);
            }
        }

        public static string SYSTASK_ENDOFJOB {
            get {
                return ResourceManager.GetString("SYSTASK_ENDOFJOB", _resourceCulture);
            }
        }

        public static string SYSTASK_EVENTS {
            get {
                return ResourceManager.GetString("SYSTASK_EVENTS", _resourceCulture);
            }
        }

        public static string SYSTASK_HITS {
            get {
                return ResourceManager.GetString("SYSTASK_HITS", _resourceCulture);
            }
        }

        public static string SYSTASK_IMAGE {
            get {
                return ResourceManager.GetString("SYSTASK_IMAGE", _resourceCulture);
            }
        }

        public static string SYSTASK_IMAGERES {
            get {
                return ResourceManager.GetString("SYSTASK_IMAGERES", _resourceCulture);
            }
        }

        public static string SYSTASK_INVPWD {
            get {
                return ResourceManager.GetString("SYSTASK_INVPWD", _resourceCulture);
            }
        }

        public static string SYSTASK_ITEM {
            get {
                return ResourceManager.GetString("SYSTASK_ITEM", _resourceCulture);
            }
        }

        public static string SYSTASK_NOCONFIG {
            get {
                return ResourceManager.GetString("SYSTASK_NOCONFIG", _resourceCulture);
            }
        }

        public static string SYSTASK_NODATA {
            get {
                return ResourceManager.GetString("SYSTASK_NODATA", _resourceCulture);
            }
        }

        public static string TAXONNAMEEXISTS {
            get {
                return ResourceManager.GetString("TAXONNAMEEXISTS", _resourceCulture);
            }
        }

        public static string TEMPLATE_INVALID {
            get {
                return ResourceManager.GetString("TEMPLATE_INVALID", _resourceCulture);
            }
        }

        public static string TEMPLATE_MISSING {
            get {
                return ResourceManager.GetString("TEMPLATE_MISSING", _resourceCulture);
            }
        }

        public static string UNIQUEVALUEEXISTS {
            get {
                return ResourceManager.GetString("UNIQUEVALUEEXISTS", _resourceCulture);
            }
        }

        public static string USERNOLIMIT {
            get {
                return ResourceManager.GetString("USERNOLIMIT", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLEVENT {
            get {
                return ResourceManager.GetString("WBEXPL_COLLEVENT", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLEVENTDOC {
            get {
                return ResourceManager.GetString("WBEXPL_COLLEVENTDOC", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLEVENTENTRY {
            get {
                return ResourceManager.GetString("WBEXPL_COLLEVENTENTRY", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLEVENTENTRYDOC {
            get {
                return ResourceManager.GetString("WBEXPL_COLLEVENTENTRYDOC", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLFEATDOC {
            get {
                return ResourceManager.GetString("WBEXPL_COLLFEATDOC", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLFEATURE {
            get {
                return ResourceManager.GetString("WBEXPL_COLLFEATURE", _resourceCulture);
            }
        }

        public static string WBEXPL_COLLLOGO {
            get {
                return ResourceManager.GetString("WBEXPL_COLLLOGO", _resourceCulture);
            }
        }

        public static string WBEXPL_DOCTYPES {
            get {
                return ResourceManager.GetString("WBEXPL_DOCTYPES", _resourceCulture);
            }
        }

        public static string WBEXPL_FULLRELOAD {
            get {
                return ResourceManager.GetString("WBEXPL_FULLRELOAD", _resourceCulture);
            }
        }

        public static string WBEXPL_INFO_TAXON_ABILITY_CAN_BATCH {
            get {
                return ResourceManager.GetString("WBEXPL_INFO_TAXON_ABILITY_CAN_BATCH", _resourceCulture);
            }
        }

        public static string WBEXPL_INFO_TAXON_ABILITY_STORE_ENC_PWD {
            get {
                return ResourceManager.GetString("WBEXPL_INFO_TAXON_ABILITY_STORE_ENC_PWD", _resourceCulture);
            }
        }

        public static string WBEXPL_INFO_TAXON_CAN_BATCH {
            get {
                return ResourceManager.GetString("WBEXPL_INFO_TAXON_CAN_BATCH", _resourceCulture);
            }
        }

        public static string WBEXPL_INVALDIMAGE {
            get {
                return ResourceManager.GetString("WBEXPL_INVALDIMAGE", _resourceCulture);
            }
        }

        public static string WBEXPL_INVALDIMAGEEVENT {
            get {
                return ResourceManager.GetString("WBEXPL_INVALDIMAGEEVENT", _resourceCulture);
            }
        }

        public static string WBEXPL_INVALDIMAGEEVENTENTRY {
            get {
                return ResourceManager.GetString("WBEXPL_INVALDIMAGEEVENTENTRY", _resourceCulture);
            }
        }

        public static string WBEXPL_LOGO {
            get {
                return ResourceManager.GetString("WBEXPL_LOGO", _resourceCulture);
            }
        }

        public static string WBEXPL_LOGOEXT {
            get {
                return ResourceManager.GetString("WBEXPL_LOGOEXT", _resourceCulture);
            }
        }

        public static string WBEXPL_NEWAPPVERSIONREQUIRED {
            get {
                return ResourceManager.GetString("WBEXPL_NEWAPPVERSIONREQUIRED", _resourceCulture);
            }
        }

        public static string WBEXPL_NOUPLOAD {
            get {
                return ResourceManager.GetString("WBEXPL_NOUPLOAD", _resourceCulture);
            }
        }

        public static string WBEXPL_TAXONDOC {
            get {
                return ResourceManager.GetString("WBEXPL_TAXONDOC", _resourceCulture);
            }
        }

        public static string WEBEXPL_DATELOAD {
            get {
                return ResourceManager.GetString("WEBEXPL_DATELOAD", _resourceCulture);
            }
        }

        public static string WEBEXPL_NOTLOADED {
            get {
                return ResourceManager.GetString("WEBEXPL_NOTLOADED", _resourceCulture);
            }
        }

        public static string WebLinkType_ImageLink {
            get {
                return ResourceManager.GetString("WebLinkType_ImageLink", _resourceCulture);
            }
        }

        public static string WEBEXPL_DATELOADFormat(object arg0) {
            return string.Format(_resourceCulture, WEBEXPL_DATELOAD, arg0);
        }

        public static string DATABASE_SIZE {
            get {
                return ResourceManager.GetString("DATABASE_SIZE", _resourceCulture);
            }
        }

        public static string DATABASE_STATUS {
            get {
                return ResourceManager.GetString("DATABASE_STATUS", _resourceCulture);
            }
        }

        public static string DATABASE_VERSION {
            get {
                return ResourceManager.GetString("DATABASE_VERSION", _resourceCulture);
            }
        }

        public static string ENV_TEST {
            get {
                return ResourceManager.GetString("ENV_TEST", _resourceCulture);
            }
        }

        public static string EventTaskWizard_InvalidMethod {
            get {
                return ResourceManager.GetString("EventTaskWizard_InvalidMethod", _resourceCulture);
            }
        }

        public static string Ex_InitError {
            get {
                return ResourceManager.GetString("Ex_InitError", _resourceCulture);
            }
        }

        public static string Ex_UPDITEM {
            get {
                return ResourceManager.GetString("Ex_UPDITEM", _resourceCulture);
            }
        }

        public static string Ex_UPDITEM2 {
            get {
                return ResourceManager.GetString("Ex_UPDITEM2", _resourceCulture);
            }
        }

        public static string Ex_UPDITEM3 {
            get {
                return ResourceManager.GetString("Ex_UPDITEM3", _resourceCulture);
            }
        }

        public static string Ex_UPDITEM4 {
            get {
                return ResourceManager.GetString("Ex_UPDITEM4", _resourceCulture);
            }
        }

        public static string MSG_DB_INVALID {
            get {
                return ResourceManager.GetString("MSG_DB_INVALID", _resourceCulture);
            }
        }

        public static string MSG_SYSTEM_OK {
            get {
                return ResourceManager.GetString("MSG_SYSTEM_OK", _resourceCulture);
            }
        }

        public static string MSG_SYSTEM_TESTING {
            get {
                return ResourceManager.GetString("MSG_SYSTEM_TESTING", _resourceCulture);
            }
        }

        public static string PROGRAM_VERSION {
            get {
                return ResourceManager.GetString("PROGRAM_VERSION", _resourceCulture);
            }
        }

        public static string SYSTASK_OUTOF {
            get {
                return ResourceManager.GetString("SYSTASK_OUTOF", _resourceCulture);
            }
        }

        public static string SYSTASK_PREP {
            get {
                return ResourceManager.GetString("SYSTASK_PREP", _resourceCulture);
            }
        }

        public static string SYSTASK_QRSTART {
            get {
                return ResourceManager.GetString("SYSTASK_QRSTART", _resourceCulture);
            }
        }

        public static string SYSTASK_SERVRESPONSE {
            get {
                return ResourceManager.GetString("SYSTASK_SERVRESPONSE", _resourceCulture);
            }
        }

        public static string SYSTASK_START {
            get {
                return ResourceManager.GetString("SYSTASK_START", _resourceCulture);
            }
        }

        public static string SYSTASK_TAXON {
            get {
                return ResourceManager.GetString("SYSTASK_TAXON", _resourceCulture);
            }
        }

        public static string SYSTASK_TAXONDOC {
            get {
                return ResourceManager.GetString("SYSTASK_TAXONDOC", _resourceCulture);
            }
        }

        public static string SYSTASK_TAXONGROUP {
            get {
                return ResourceManager.GetString("SYSTASK_TAXONGROUP", _resourceCulture);
            }
        }

        public static string SYSTASK_TAXONTHEME {
            get {
                return ResourceManager.GetString("SYSTASK_TAXONTHEME", _resourceCulture);
            }
        }

        public static string SYSTEM_INFO {
            get {
                return ResourceManager.GetString("SYSTEM_INFO", _resourceCulture);
            }
        }

        /// <summary>
        ///   The localized resource names.
        /// </summary>
        public class ResourceNames {

            public const string ATTRCODELISTINUSE = "ATTRCODELISTINUSE";

            public const string AUTINVPWD = "AUTINVPWD";

            public const string AzimuthDistanceType_InFeet = "AzimuthDistanceType_InFeet";

            public const string AzimuthDistanceType_InMeters = "AzimuthDistanceType_InMeters";

            public const string AzimuthDistanceType_None = "AzimuthDistanceType_None";

            public const string DpiType_Dpi_1200 = "DpiType_Dpi_1200";

            public const string DpiType_Dpi_2400 = "DpiType_Dpi_2400";

            public const string DpiType_Dpi_300 = "DpiType_Dpi_300";

            public const string DpiType_Dpi_600 = "DpiType_Dpi_600";

            public const string DpiType_Dpi_96 = "DpiType_Dpi_96";

            public const string DpiType_Dpi_UseOriginal = "DpiType_Dpi_UseOriginal";

            public const string DUPLICATEVALUE = "DUPLICATEVALUE";

            public const string Ex_ACCEPTERR = "Ex_ACCEPTERR";

            public const string Ex_ATTRINV = "Ex_ATTRINV";

            public const string Ex_COLLLOCINV = "Ex_COLLLOCINV";

            public const string Ex_CONTACTINV = "Ex_CONTACTINV";

            public const string Ex_ENTRYINV = "Ex_ENTRYINV";

            public const string Ex_EVENTINV = "Ex_EVENTINV";

            public const string Ex_EXTRELINV = "Ex_EXTRELINV";

            public const string Ex_FIELDERR = "Ex_FIELDERR";

            public const string Ex_GENUSINV = "Ex_GENUSINV";

            public const string Ex_IMAGEINV = "Ex_IMAGEINV";

            public const string Ex_INDIVIDUALINV = "Ex_INDIVIDUALINV";

            public const string Ex_INSPINV = "Ex_INSPINV";

            public const string Ex_ITEMINV = "Ex_ITEMINV";

            public const string Ex_KEYINV = "Ex_KEYINV";

            public const string Ex_KINDERR = "Ex_KINDERR";

            public const string Ex_LOCALITYINV = "Ex_LOCALITYINV";

            public const string Ex_OBJINV = "Ex_OBJINV";

            public const string Ex_OBSINV = "Ex_OBSINV";

            public const string Ex_PERMITINV = "Ex_PERMITINV";

            public const string Ex_PLOTINV = "Ex_PLOTINV";

            public const string Ex_PUBLINV = "Ex_PUBLINV";

            public const string Ex_STOCKITEMINV = "Ex_STOCKITEMINV";

            public const string Ex_TAXONINV = "Ex_TAXONINV";

            public const string Ex_TEAMINV = "Ex_TEAMINV";

            public const string ExtRelationType_Origin_of_genetic_info = "ExtRelationType_Origin_of_genetic_info";

            public const string ExtRelationType_Origin_of_sample = "ExtRelationType_Origin_of_sample";

            public const string ExtRelationType_Sampled_from = "ExtRelationType_Sampled_from";

            public const string ExtRelationType_Specimen_transferred_from = "ExtRelationType_Specimen_transferred_from";

            public const string GROUPNAMEEXISTS = "GROUPNAMEEXISTS";

            public const string ITEMIMAGEMAXSIZE = "ITEMIMAGEMAXSIZE";

            public const string ItemStatusType_Erroneous = "ItemStatusType_Erroneous";

            public const string ItemStatusType_Existing = "ItemStatusType_Existing";

            public const string ItemStatusType_NotExisting = "ItemStatusType_NotExisting";

            public const string ItemStatusType_Procedure = "ItemStatusType_Procedure";

            public const string ItemStatusType_Unknown = "ItemStatusType_Unknown";

            public const string LOGONEXISTS = "LOGONEXISTS";

            public const string MapProviderGroup_CustomMap = "MapProviderGroup_CustomMap";

            public const string MapProviderGroup_GlobalMap = "MapProviderGroup_GlobalMap";

            public const string MapProviderGroup_LocalMap = "MapProviderGroup_LocalMap";

            public const string MeasureUnitType_Foot_decimal = "MeasureUnitType_Foot_decimal";

            public const string MeasureUnitType_Foot_inch = "MeasureUnitType_Foot_inch";

            public const string MeasureUnitType_Meter = "MeasureUnitType_Meter";

            public const string MegaPixType_Original = "MegaPixType_Original";

            public const string NameLinkSource_POWO = "NameLinkSource_POWO";

            public const string NameLinkSource_WFO = "NameLinkSource_WFO";

            public const string PLACECODEEXISTS = "PLACECODEEXISTS";

            public const string PROJECTCODEEXISTS = "PROJECTCODEEXISTS";

            public const string RISKSCORE_ERROR = "RISKSCORE_ERROR";

            public const string SYMBOL_LISTSEP = "SYMBOL_LISTSEP";

            public const string SYSTASK_ENDOFJOB = "SYSTASK_ENDOFJOB";

            public const string SYSTASK_EVENTS = "SYSTASK_EVENTS";

            public const string SYSTASK_HITS = "SYSTASK_HITS";

            public const string SYSTASK_IMAGE = "SYSTASK_IMAGE";

            public const string SYSTASK_IMAGERES = "SYSTASK_IMAGERES";

            public const string SYSTASK_INVPWD = "SYSTASK_INVPWD";

            public const string SYSTASK_ITEM = "SYSTASK_ITEM";

            public const string SYSTASK_NOCONFIG = "SYSTASK_NOCONFIG";

            public const string SYSTASK_NODATA = "SYSTASK_NODATA";

            public const string SYSTASK_OUTOF = "SYSTASK_OUTOF";

            public const string SYSTASK_PREP = "SYSTASK_PREP";

            public const string SYSTASK_QRSTART = "SYSTASK_QRSTART";

            public const string SYSTASK_SERVRESPONSE = "SYSTASK_SERVRESPONSE";

            public const string SYSTASK_START = "SYSTASK_START";

            public const string SYSTASK_TAXON = "SYSTASK_TAXON";

            public const string SYSTASK_TAXONDOC = "SYSTASK_TAXONDOC";

            public const string SYSTASK_TAXONGROUP = "SYSTASK_TAXONGROUP";

            public const string SYSTASK_TAXONTHEME = "SYSTASK_TAXONTHEME";

            public const string TAXONNAMEEXISTS = "TAXONNAMEEXISTS";

            public const string TEMPLATE_INVALID = "TEMPLATE_INVALID";

            public const string TEMPLATE_MISSING = "TEMPLATE_MISSING";

            public const string UNIQUEVALUEEXISTS = "UNIQUEVALUEEXISTS";

            public const string USERNOLIMIT = "USERNOLIMIT";

            public const string WBEXPL_COLLEVENT = "WBEXPL_COLLEVENT";

            public const string WBEXPL_COLLEVENTDOC = "WBEXPL_COLLEVENTDOC";

            public const string WBEXPL_COLLEVENTENTRY = "WBEXPL_COLLEVENTENTRY";

            public const string WBEXPL_COLLEVENTENTRYDOC = "WBEXPL_COLLEVENTENTRYDOC";

            public const string WBEXPL_COLLFEATDOC = "WBEXPL_COLLFEATDOC";

            public const string WBEXPL_COLLFEATURE = "WBEXPL_COLLFEATURE";

            public const string WBEXPL_COLLLOGO = "WBEXPL_COLLLOGO";

            public const string WBEXPL_DOCTYPES = "WBEXPL_DOCTYPES";

            public const string WBEXPL_FULLRELOAD = "WBEXPL_FULLRELOAD";

            public const string WBEXPL_INFO_TAXON_ABILITY_CAN_BATCH = "WBEXPL_INFO_TAXON_ABILITY_CAN_BATCH";

            public const string WBEXPL_INFO_TAXON_ABILITY_STORE_ENC_PWD = "WBEXPL_INFO_TAXON_ABILITY_STORE_ENC_PWD";

            public const string WBEXPL_INFO_TAXON_CAN_BATCH = "WBEXPL_INFO_TAXON_CAN_BATCH";

            public const string WBEXPL_INVALDIMAGE = "WBEXPL_INVALDIMAGE";

            public const string WBEXPL_INVALDIMAGEEVENT = "WBEXPL_INVALDIMAGEEVENT";

            public const string WBEXPL_INVALDIMAGEEVENTENTRY = "WBEXPL_INVALDIMAGEEVENTENTRY";

            public const string WBEXPL_LOGO = "WBEXPL_LOGO";

            public const string WBEXPL_LOGOEXT = "WBEXPL_LOGOEXT";

            public const string WBEXPL_NEWAPPVERSIONREQUIRED = "WBEXPL_NEWAPPVERSIONREQUIRED";

            public const string WBEXPL_NOUPLOAD = "WBEXPL_NOUPLOAD";

            public const string WBEXPL_TAXONDOC = "WBEXPL_TAXONDOC";

            public const string WEBEXPL_DATELOAD = "WEBEXPL_DATELOAD";

            public const string WEBEXPL_NOTLOADED = "WEBEXPL_NOTLOADED";

            public const string WebLinkType_ImageLink = "WebLinkType_ImageLink";
        }
    }
}
