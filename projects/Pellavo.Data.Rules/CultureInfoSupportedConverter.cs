using System.ComponentModel;
using System.Globalization;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Culture converter of the language option: the property grid offers only the languages the
    /// program supports, the default (LanguageDefault) and the native one (LanguageNative).
    /// </summary>
    public class CultureInfoSupportedConverter : CultureInfoConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new CultureInfo[]
            {
                new CultureInfo(ProgramOptions.LanguageDefault),
                new CultureInfo(ProgramOptions.LanguageNative)
            });
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
