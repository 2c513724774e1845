using System;

namespace Caltevan.Data.Rules
{
    public sealed partial class Latitude
    {
        // Input pattern: degrees, then optional minutes, seconds with decimals and the cardinal letter;
        // the marks °, ' and " and blanks between the fields are optional.
        private const string _capNameDegree = "degree";
        private const string _capNameMinute = "minute";
        private const string _capNameSecond = "second";
        private const string _capNameDecimal = "decimal";
        private const string _capNameCardinal = "cardinal";
        private const string _strDegree = "\u00b0";
        private const string _strMinute = "'";
        private const string _strSecond = "\"";
        private const string _strPattern =
            @"^\s*(?<degree>\d{1,2})\s*\u00b0?\s*(?<minute>\d{2})?\s*'?\s*(?<second>\d{1,2})?(?:[.,](?<decimal>\d+))?\s*""?\s*(?<cardinal>[NnSs])?\s*$";
    }
}
