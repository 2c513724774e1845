using System;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// This attribute denotes those fields in the generated code that are public
    ///  so that they can be found via reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PublicEntryAttribute : Attribute
    {
        public PublicEntryAttribute()
            : base()
        {
        }
    }
}
