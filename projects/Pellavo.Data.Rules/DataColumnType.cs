/*
 * Kinds of value a column holds: the plain types run 0 to 6, while Code is 99 and CodeMulti is
 * 101.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Pellavo.Data.Rules
{
    public enum DataColumnType
    {
        Text = 0,
        Integer = 1,
        Decimal = 2,
        Date = 3,
        YesNo = 4,
        Colour = 5,
        List = 6,

        Code = 99,
        CodeMulti = 101
    }
}
