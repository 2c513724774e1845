namespace Pellavo.Data.Rules
{
    using System;

    /// <summary>
    /// This attribute must be added to the definition of the enumerated type Feature
    /// for each part of the <see cref="AccessLevel.Feature"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class AccessLevelPart : Attribute
    {
        ///<summary>
        ///Initializes a new instance of the AccessLevelPart class.
        ///</summary>
        public AccessLevelPart()
        {
        }
    }
}
