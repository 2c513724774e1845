using System;
using System.Resources;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Enum converter that takes display texts from this assembly's resources (keys
    /// EnumType:Value, e.g. OperatorType:Equal).
    /// </summary>
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        private static readonly ResourceManager Resources = new ResourceManager("QueryBuilder.Common.Resources", typeof(LocalizedEnumConverter).Assembly);

        public LocalizedEnumConverter(Type type)
            : base(type, Resources)
        {
        }
    }
}
