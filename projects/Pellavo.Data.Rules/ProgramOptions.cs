/*
 * Holds the program's per-user settings as typed properties over values stored through the base
 * indexer, each property naming its configuration key, default and user scope. Window placement,
 * LastUser, LastCollID, map choices and similar internal values are hidden from property browsers.
 * The Global, Location and Image entries are shown with display names, and each shown setting has
 * a ShouldSerializeX and ResetX pair, which a property grid uses to mark non-default values and
 * restore defaults. Several shown properties wrap a hidden raw property that holds the stored
 * number or code and falls back to a default when the stored value is missing or can't be cast.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using Caltevan.Data;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public sealed class ProgramOptions : ConfigSection
    {
        public ProgramOptions()
            : base()
        {
        }

        /// <summary>
        /// An empty stored language reads as this code, and ShouldSerializeLanguage and
        /// ResetLanguage compare against and restore it. Both fields are mutable statics, so
        /// assigning them changes the fallback for every instance.
        /// </summary>
        public static string LanguageDefault = "en-001";
        public static string LanguageNative = "nb";

        [ConfigurationProperty("WindowPos", DefaultValue = "0,0")]
        [UserScopedSetting()]
        [Browsable(false)]
        public Point WindowPos
        {
            get
            {
                // Point is a value type, so clamping this unboxed copy changes only what is
                // returned, and the stored position keeps any negative coordinate until the setter
                // runs. Example: a stored (-8, 120) reads as (0, 120).
                Point res = (Point)base["WindowPos"];
                if (res.X < 0)
                    res.X = 0;
                if (res.Y < 0)
                    res.Y = 0;
                return res;
            }
            set
            {
                base["WindowPos"] = value;
            }
        }

        [ConfigurationProperty("WindowSize", DefaultValue = "800,600")]
        [UserScopedSetting()]
        [Browsable(false)]
        public Size WindowSize
        {
            get { return (Size)base["WindowSize"]; }
            set { base["WindowSize"] = value; }
        }

        [ConfigurationProperty("WindowMaximized", DefaultValue = "false")]
        [UserScopedSetting()]
        [Browsable(false)]
        public bool WindowMaximized
        {
            get { return (bool)base["WindowMaximized"]; }
            set { base["WindowMaximized"] = value; }
        }

        [ConfigurationProperty("LastUser", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string LastUser
        {
            get { return (string)base["LastUser"]; }
            set { base["LastUser"] = value; }
        }

        [ConfigurationProperty("LastCollID", DefaultValue = -1)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int LastCollID
        {
            get { return (int)base["LastCollID"]; }
            set { base["LastCollID"] = value; }
        }

        [DisplayName("Confirm unsaved")]
        [ConfigurationProperty("ConfirmUnsaved", DefaultValue = true)]
        [UserScopedSetting()]
        [Category("Global")]
        public bool ConfirmUnsaved
        {
            get { return (bool)base["ConfirmUnsaved"]; }
            set { base["ConfirmUnsaved"] = value; }
        }
        /// <summary>
        /// Reports a change only when the value differs from the default of true, so a property
        /// grid marks just false as changed.
        /// </summary>
        public bool ShouldSerializeConfirmUnsaved()
        {
            return !this.ConfirmUnsaved;
        }
        public void ResetConfirmUnsaved()
        {
            this.ConfirmUnsaved = true;
        }

        [DisplayName("Single sign-on")]
        [ConfigurationProperty("SingleSignOn", DefaultValue = true)]
        [UserScopedSetting()]
        [Category("Global")]
        public bool SingleSignOn
        {
            get { return (bool)base["SingleSignOn"]; }
            set { base["SingleSignOn"] = value; }
        }
        /// <summary>
        /// Returns true for either value, so a property grid always treats this setting as changed.
        /// </summary>
        public bool ShouldSerializeSingleSignOn()
        {
            return true;
        }
        public void ResetSingleSignOn()
        {
            this.SingleSignOn = true;
        }

        [DisplayName("Language")]
        [TypeConverter(typeof(CultureInfoSupportedConverter))]
        [Category("Global")]
        public CultureInfo Language
        {
            // Builds a new CultureInfo from LanguageCode on every read, so an empty stored code
            // yields the default culture; a code the runtime doesn't recognise makes the
            // CultureInfo constructor throw.
            get { return new CultureInfo(this.LanguageCode); }
            // Only the culture's name is stored, e.g. a culture for "nb" stores "nb".
            set { this.LanguageCode = value.Name; }
        }
        public bool ShouldSerializeLanguage()
        {
            // Compares names rather than culture objects, so an empty stored code, which reads as
            // LanguageDefault, counts as unchanged.
            return (this.Language.Name != LanguageDefault);
        }
        public void ResetLanguage()
        {
            this.Language = new CultureInfo(LanguageDefault);
        }

        [ConfigurationProperty("Language", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string LanguageCode
        {
            get
            {
                string res = (string)base["Language"];
                // An empty stored value means nothing was chosen: "" reads as "en-001", while "nb"
                // passes through unchanged.
                if (res.Length == 0)
                    res = LanguageDefault;
                return res;
            }
            set { base["Language"] = value; }
        }

        [DisplayName("Default rank")]
        [TypeConverter(typeof(RankConverter))]
        [Category("Taxonomic group")]
        [Browsable(false)]
        public RankValue GroupRank
        {
            // Each read builds a RankValue, which looks up the rank's display name in the code
            // table by GroupRankCode.
            get { return new RankValue(this.GroupRankCode); }
            // Only the numeric ID is stored; the name is looked up again on the next read.
            set { this.GroupRankCode = value.ID; }
        }
        public bool ShouldSerializeGroupRank()
        {
            // 2 matches the GroupRank attribute default, the catch fallback and
            // GroupRankDefaultCode, so all four must change together.
            return (GroupRank.ID != 2);
        }
        [ConfigurationProperty("GroupRank", DefaultValue = 2)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int GroupRankCode
        {
            get
            {
                try
                {
                    return (int)base["GroupRank"];
                }
                catch
                {
                    // A stored value that can't be unboxed as int reads as the same default of 2
                    // instead of throwing.
                    return 2;
                }
            }
            set { base["GroupRank"] = value; }
        }

        [Browsable(false)]
        public int GroupRankDefaultCode
        {
            get
            {
                return 2;
            }
        }

        [DisplayName("Large toolbar")]
        [ConfigurationProperty("LargeToolbar", DefaultValue = false)]
        [UserScopedSetting()]
        [Category("Global")]
        public bool LargeToolbar
        {
            get { return (bool)base["LargeToolbar"]; }
            set { base["LargeToolbar"] = value; }
        }
        public bool ShouldSerializeLargeToolbar()
        {
            // Only true, the non-default value, is marked as changed.
            return this.LargeToolbar;
        }
        public void ResetLargeToolbar()
        {
            this.LargeToolbar = false;
        }

        [DisplayName("Long location code")]
        [ConfigurationProperty("LongLocationCode", DefaultValue = false)]
        [UserScopedSetting()]
        [Category("Location")]
        public bool LongLocationCode
        {
            get { return (bool)base["LongLocationCode"]; }
            set { base["LongLocationCode"] = value; }
        }
        public bool ShouldSerializeLongLocationCode()
        {
            return this.LongLocationCode;
        }
        public void ResetLongLocationCode()
        {
            this.LongLocationCode = false;
        }

        [DisplayName("Image max resolution")]
        [Category("Image")]
        public MegaPixType MaxImageRes
        {
            get {
                // MaxImageResValue yields -1 when the stored value can't be unboxed as int.
                int value = this.MaxImageResValue;
                try
                {
                    // Any number that isn't a member of MegaPixType maps to MegaPix_3, so a stored
                    // 99 reads as MegaPix_3, as does the -1 fallback unless -1 is a member.
                    // Enum.IsDefined throws if the enum's underlying type isn't int, and the catch
                    // then returns the same default.
                    if (!Enum.IsDefined(typeof(MegaPixType), value))
                        return MegaPixType.MegaPix_3;
                    return (MegaPixType)value;
                }
                catch
                {
                    return MegaPixType.MegaPix_3;
                }
            }
            // Stores the enum's numeric value, which the getter casts back after checking it is
            // defined.
            set { this.MaxImageResValue = (int)value; }
        }
        public bool ShouldSerializeMaxImageRes()
        {
            // Compares the resolved enum, so an out-of-range stored number, which reads as
            // MegaPix_3, counts as unchanged.
            return !this.MaxImageRes.Equals(MegaPixType.MegaPix_3);
        }
        public void ResetMaxImageRes()
        {
            this.MaxImageRes = MegaPixType.MegaPix_3;
        }
        [ConfigurationProperty("MaxImageRes", DefaultValue = 3)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int MaxImageResValue
        {
            get
            {
                try
                {
                    return (int)base["MaxImageRes"];
                }
                catch
                {
                    // -1 marks an unreadable stored value; MaxImageRes turns it into its default
                    // instead of exposing it.
                    return -1;
                }
            }
            set { base["MaxImageRes"] = value; }
        }

        [DisplayName("Image rank")]
        [Category("Image")]
        public int ImageRank
        {
            get {
                // The value passes straight through; the fallback to 2 for an unreadable stored
                // value happens in ImageRankValue.
                int value = this.ImageRankValue;
                try
                {
                    return value;
                }
                catch
                {
                    return 2;
                }
            }
            set { this.ImageRankValue = value; }
        }
        public bool ShouldSerializeImageRank()
        {
            // 2 is the same default as the ImageRank attribute and ResetImageRank use.
            return !this.ImageRank.Equals(2);
        }
        public void ResetImageRank()
        {
            this.ImageRank = 2;
        }
        [ConfigurationProperty("ImageRank", DefaultValue = 2)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int ImageRankValue
        {
            get
            {
                try
                {
                    return (int)base["ImageRank"];
                }
                catch
                {
                    return 2;
                }
            }
            set { base["ImageRank"] = value; }
        }

        [ConfigurationProperty("MapType", DefaultValue = 1222160303)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int MapType
        {
            get
            {
                try
                {
                    return (int)base["MapType"];
                }
                catch
                {
                    // Falls back to the same number as the attribute default when the stored value
                    // can't be unboxed as int.
                    return 1222160303;
                }
            }
            set { base["MapType"] = value; }
        }

        [ConfigurationProperty("MapMarker", DefaultValue = 0)]
        [UserScopedSetting()]
        [Browsable(false)]
        public int MapMarker
        {
            get
            {
                try
                {
                    return (int)base["MapMarker"];
                }
                catch
                {
                    // Falls back to the attribute default of 0 when the stored value can't be
                    // unboxed as int.
                    return 0;
                }
            }
            set { base["MapMarker"] = value; }
        }

        [ConfigurationProperty("CurrProgVer", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string CurrProgVersion
        {
            get
            {
                if (((string)base["CurrProgVer"]).Length == 0 &&
                    (this.LastUser.Length == 0))
                    this.CurrProgVersion = "0.0.0.0";
                return (string)base["CurrProgVer"];
            }
            set { base["CurrProgVer"] = value; }
        }

        [ConfigurationProperty("AccExpandGroup", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string AccExpandGroup
        {
            get { return (string)base["AccExpandGroup"]; }
            set { base["AccExpandGroup"] = value; }
        }

        [ConfigurationProperty("LastSysMessage", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string LastSysMessage
        {
            get {
                string res = (string)base["LastSysMessage"];
                // Text stored with the "*0*" prefix is treated as hidden and reads as empty:
                // "*0*Update ready" reads as "", while "Update ready" reads unchanged.
                if ((res.Length > 0) && res.StartsWith("*0*"))
                    res = String.Empty;
                return res;
            }
            // Stores the result of merging value with the raw stored text, so writing back the
            // text of a hidden message doesn't show it again.
            set { base["LastSysMessage"] = ResolveSysMessage(value, (string)base["LastSysMessage"]); }
        }
        /// <summary>
        /// Reads the raw stored value, so the address still comes back while the message is hidden.
        /// "*0*Text | addr" splits into two parts and gives "addr"; fewer than two parts give
        /// empty.
        /// </summary>
        public string LastSysMessageURL()
        {
            string[] msg = ((string)base["LastSysMessage"]).Split(new char[] { '|' }, StringSplitOptions.None);
            if (msg.Length >= 2)
                return msg[1].Trim();
            else
                return String.Empty;
        }
        /// <summary>
        /// Chooses the text to store from the incoming value and the current raw text, keyed on the
        /// "*0*" prefix. Neither prefixed stores value. When value is prefixed but current isn't,
        /// it stores "*0*" + current, hiding the current text and dropping the rest of value.
        /// </summary>
        private static string ResolveSysMessage(string value, string current)
        {
            bool cs = current.StartsWith("*0*");
            bool vs = value.StartsWith("*0*");
            // Both prefixed: the stored text is already hidden and is kept, whatever text value
            // carries.
            if ((cs) && (vs))
                return current;
            else if ((cs) && (!vs))
            {
                // The case-insensitive match keeps a hidden message hidden when its plain text is
                // written again. Example: current "*0*Hello | addr" and value "hello | addr"
                // match, so current is kept; value "News" replaces it and shows again.
                if (String.Compare(current, "*0*" + value, true) == 0)
                    return current;
                else
                    return value;
            }
            else if ((!cs) && (!vs))
                return value;
            else if ((!cs) && (vs))
                return "*0*" + current;
            else
                return value;
        }
    }
}
