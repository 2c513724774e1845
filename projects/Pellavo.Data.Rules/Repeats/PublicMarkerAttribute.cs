/*
 * Marker attribute without data, allowed only on fields.
 */
using System;

namespace Pellavo.Data.Rules {
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PublicMarkerAttribute : Attribute {
        public PublicMarkerAttribute() { }
    }
}
