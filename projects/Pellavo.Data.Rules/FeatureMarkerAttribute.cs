/*
 * A marker attribute with no data, usable only on fields, so only its presence matters.
 */
using System;

namespace Pellavo.Data.Rules
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class FeatureMarkerAttribute : Attribute
    {
        public FeatureMarkerAttribute()
        {
        }
    }
}
