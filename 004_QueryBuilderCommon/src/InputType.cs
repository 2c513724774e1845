using System;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Saved XML holds member names; renaming or removing a member makes older saved conditions
    /// fail to deserialize.
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// Input of any combination of letters and digits 
        /// </summary>
        String = 0,

        /// <summary>
        /// Input of only digits.
        /// </summary>
        Int = 1,

        /// <summary>
        /// Input of only digits (double value).
        /// </summary>
        Double = 2,

        /// <summary>
        /// Input of any combination of letters and digits (case insensitive)
        /// </summary>
        AlphaNumber = 3,

        Boolean = 4,

        BooleanNull = 5,

        Date = 6,

        DateTime = 7,

        DatePartial = 8,

        Year = 9,

        Color = 10

    }
}
