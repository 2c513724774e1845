/*
 * Plain container of public fields describing one report: kind and identifiers, texts, field and
 * select lists, condition code and filter, class and file names, collection ID and lookup data
 * set.
 */
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Report.Core
{
    public class ReportInfo
    {
        public object ReportTypeID;
        public ReportKindType ReportKind;
        public string ReportCode;
        public string ReportName;
        public string ReportDescr;
        public bool InclTitle;
        public string ReportFields;
        public string SelectList;
        public string CondCode;
        public string ReportClass;
        public string ReportFile;
        public string DataFile;
        public string CondFilter;
        public int CollID;
        public ILookupDataSet LookupDataSet;
    }
}
