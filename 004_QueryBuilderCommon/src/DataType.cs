using System;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Saved XML stores members by name, so renaming a member breaks older saves.
    /// </summary>
    public enum DataType
    {
        // Basic data values
        String = 16,
        Int = 11,
        Double = 8,
        Boolean = 3,
        Date = 5,
        DateTime = 6,
    }
}
