using System;

namespace Pellavo.Data.Rules
{
    /// <summary>Use this attribute in order to tag an enum field as a representative of an item code</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class ItemCode : System.Attribute
    {
        /// <summary>Public constructor</summary>
        public ItemCode()
            : base()
        {
        }
    }
}
