using System.Collections.Generic;

namespace QueryBuilder.Common
{
    /// <summary>
    /// The operators a condition offers, in the order they are listed.
    /// </summary>
    public class OperatorTypes : List<OperatorType>
    {
    }
}
