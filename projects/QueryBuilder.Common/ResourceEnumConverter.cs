namespace QueryBuilder.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Enables enums to be converted for/by a designer using strings derived from a ResourceManager
    /// 
    /// Modified implementation that inherits from EnumConverter and therefore provides support for flags.
    /// Careful, on a value that is defined for the converted type AND is a multi-bit combined value, the 
    /// regular single bit enum values may be hidden when using CollectionEditors and PropertyGrids.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        // needed for culture support
        class ResourceValueMap : Dictionary<string, object>
        {
        }

        /// <summary>
        /// One map per culture, built on first use and never rebuilt, so resource changes made
        /// after that are not seen.
        /// </summary>
        private readonly Dictionary<CultureInfo, ResourceValueMap> cultureMap = new Dictionary<CultureInfo, ResourceValueMap>();

        // needed for enum as bitfield support
        private readonly bool isFlags;

        // needed for enum as bitfield support
        private readonly Array values;

        /// <summary>
        /// </summary>
        /// <param name="type">Type to Convert</param>
        /// <param name="resourceManager">ResourceManager to access type strings</param>
        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;

            // enums that are flags have to be treated specially.
            var attributes = type.GetCustomAttributes(typeof(FlagsAttribute), true);
            this.isFlags = (attributes.Length > 0);
            if (isFlags)
            {
                // Only flags enums keep the value list. GetTypeStrings is its only reader, and it
                // is reached only for flags enums, so values stays null for the others.
                this.values = Enum.GetValues(type).Cast<object>().Distinct().ToArray();
            }
        }

        /// <summary>
        /// Determine Culture specific mapping
        ///
        /// Associate strings from the ResourceManager with the enum values
        ///
        /// Builds a map for a specific culture so that afterwards string/value lookups involve no reflection or culture issues 
        /// </summary>
        private ResourceValueMap GetStringMap(CultureInfo culture)
        {
            ResourceValueMap map = null;
            // A null culture means the current UI culture and shares that culture's cache entry.
            if (culture == null) culture = CultureInfo.CurrentUICulture;
            if (!cultureMap.TryGetValue(culture, out map))
            {
                map = new ResourceValueMap();
                foreach (var value in GetStandardValues())
                {
                    string text = GetTypeString(culture, value);
                    if (text != null)
                    {
                        // Add throws ArgumentException if two values produce the same text, for
                        // example the same resource string reused for two members.
                        map.Add(text, value);
                    }
                }

                cultureMap.Add(culture, map);
            }
            return map;
        }

        /// <summary>
        /// Convert an enum value from a ResourceManager, falling back to .ToString() on any failure.
        /// </summary>
        private string GetTypeString(CultureInfo culture, object value)
        {
            // work out what name is used for the enum type
            var enumType = value.GetType();

            // string is built with the convention EnumType:EnumValueString
            // could also look up hard coded string eg EnumType.EnumValue if this pattern doesn't work as well
            string name = DeclaredName(value);
            string text = String.Format("{0}:{1}", enumType.Name, name);
            // The resource key is EnumTypeName:ValueName, for example OperatorType:Equal.
            string culturedText = resourceManager.GetString(text, culture);

            // fall back on the core string if there isn't a resourced one
            if (culturedText == null)
            {
                // A missing resource falls back to the member name, so every value gets a non-null
                // text.
                culturedText = name;
            }
            return culturedText;
        }

        /// <summary>
        /// The first declared name of the value. Later names of the same value (the names callers
        /// use) are aliases, and ToString may give any of them.
        /// </summary>
        private static string DeclaredName(object value)
        {
            foreach (var field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                    return field.Name;
            }
            return value.ToString();
        }

        /// <summary>
        /// Which bits are set
        /// </summary>
        private static bool IsPowerOfTwo(ulong x)
        {
            // Zero has no bit set. Otherwise x & (x - 1) clears the lowest set bit, leaving zero
            // only for one-bit values: 8 & 7 = 0, but 12 & 11 = 8.
            switch (x)
            {
                case 0:
                    return false;

                case 1:
                    return true;
            }
            return (x & (x - 1)) == 0;
        }

        /// <summary>
        /// Return a string that includes:
        /// 
        /// 1. each single bit value that is set (strings from resource manager)
        /// 2. any multi-bit values that match
        /// </summary>
        private string GetTypeStrings(CultureInfo culture, object value)
        {
            // only one value - just the one string
            // NB this also handles zero bit flags nicely
            if (Enum.IsDefined(value.GetType(), value))
            {
                // Defined values, including combined names like VisibleEnabled and None, get their
                // own single string.
                return GetTypeString(culture, value);
            }

            // Values must fit in uint. A negative or larger value makes Convert.ToUInt32 throw
            // OverflowException.
            ulong longValue = Convert.ToUInt32(value);
            string text = null;
            foreach (var enumValue in values)
            {
                var testValue = Convert.ToUInt32(enumValue);
                // Only single-bit members are listed, in value order. For example, ConditionStatus
                // 21 (not defined) gives "Disabled, Visible, Excluded".
                if (IsPowerOfTwo(testValue) && (testValue & longValue) == testValue)
                {
                    var valueText = GetTypeString(culture, enumValue);
                    if (text == null)
                    {
                        text = valueText;
                    }
                    else
                    {
                        text = String.Format("{0}, {1}", text, valueText);
                    }
                }
            }
            // Null when no single-bit member is contained in the value.
            return text;
        }

        /// <summary>
        /// Convert the Resourced string back into an enum value
        /// </summary>
        private object GetEnumFromString(CultureInfo culture, string enumString)
        {
            var map = GetStringMap(culture);
            object value = null;
            // Unmatched text leaves value null, and ConvertFrom then falls back to the base
            // converter.
            map.TryGetValue(enumString, out value);
            return value;
        }

        /// <summary>
        /// Convert a (possibly compound) string back into an enum value
        /// </summary>
        private object GetFlagsFromString(CultureInfo culture, string enumString)
        {
            var map = GetStringMap(culture);

            // Splits on commas and ORs the parts: "Visible, Enabled" gives 6. Any unknown part
            // makes the whole result null, and a resource text that itself contains a comma cannot
            // be read back.
            string[] literals = enumString.Split(new[] { ',' });
            ulong value = 0;
            foreach (var literal in literals)
            {
                object part = null;
                var literalString = literal.Trim();
                if (!map.TryGetValue(literalString, out part))
                {
                    return null; // failed to map back
                }
                value |= Convert.ToUInt32(part);
            }
            // The result may be a combination with no member name; Enum.ToObject does not check
            // that.
            return Enum.ToObject(EnumType, value);
        }

        /// <summary>
        /// TypeConverter methods...
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // we are converting from strings to enums
            if (value is string)
            {
                var newValue = isFlags ? GetFlagsFromString(culture, (string)value) : GetEnumFromString(culture, (string)value);

                // Text with no resource match is passed to EnumConverter, which accepts member
                // names, so both localized and plain names parse.
                if (newValue == null)
                    newValue = base.ConvertFrom(context, culture, value);

                return newValue;
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// TypeConverter methods...
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // we are converting from enums to strings
            if (value != null && destinationType == typeof(string))
            {
                // Null values and non-string targets go to the base converter.
                return isFlags ? GetTypeStrings(culture, value) : GetTypeString(culture, value);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #region Static helper methods... 
        
        /// <summary>
        /// Use the registered converter to convert for the current thread culture
        /// </summary>
        public static string ConvertToString(Enum value)
        {
            // ConvertToString(object) passes CurrentCulture, so resources are looked up for
            // CurrentCulture, not CurrentUICulture. This uses the type's registered converter,
            // which is the plain EnumConverter unless a TypeConverter attribute names another.
            var converter = TypeDescriptor.GetConverter(value.GetType());
            return converter.ConvertToString(value);
        }

        /// <summary>
        /// Use the registered converter to convert for a given value and culture
        /// </summary>
        public static string ConvertToString(Type enumType, object value)
        {
            var converter = TypeDescriptor.GetConverter(enumType);
            return converter.ConvertToString(value);
        }

        /// <summary>
        /// Construct a List of KeyValue pairs from the Enum values and the associated D.LangageText strings (culture specific strings from a .resources file) 
        /// Creates new converter every time, does not use custom converter.
        /// </summary>
        /// <returns>List of KeyValuePairs of the Enum members or empty collection when no values can be obtained</returns>
        public static List<KeyValuePair<Enum, string>> GetValues(Type enumType, CultureInfo culture)
        {
            // default result in problems
            var result = new List<KeyValuePair<Enum, string>>();

            // convert to KeyValuePairs based on the Enum Type and corresponding Enum values
            var enumConverter = TypeDescriptor.GetConverter(enumType);
            var enumValues = Enum.GetValues(enumType);
            // One entry per member, in Enum.GetValues order, with text from the type's registered
            // converter for the given culture.
            foreach (Enum enumValue in enumValues)
            {
                var item = new KeyValuePair<Enum, string>(enumValue, enumConverter.ConvertToString(null, culture, enumValue));
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Current locale version.
        /// </summary>
        public static List<KeyValuePair<Enum, string>> GetValues(Type enumType)
        {
            // Uses the UI culture, unlike ConvertToString, which uses CurrentCulture.
            return GetValues(enumType, CultureInfo.CurrentUICulture);
        }

        #endregion
    }
}
