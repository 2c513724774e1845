using System;
using System.Data;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    // Names used with SqlBuilder.GetSourceTable by reports that write their own SQL, and the file
    // types of the task outputs.

    /// <summary>Table of the collection objects.</summary>
    public static class CollectionObjectTableRules
    {
        public const string TableName = "CollObject";
    }

    /// <summary>Table of the collection items.</summary>
    public static class CollectionItemTableRules
    {
        public const string TableName = "CollItem";
    }

    /// <summary>Table of the item attributes.</summary>
    public static class CollAttrItemTableRules
    {
        public const string TableName = "CollItemAttr";
    }

    /// <summary>Table of the object attributes.</summary>
    public static class CollObjAttrTableRules
    {
        public const string TableName = "CollObjectAttr";
    }

    /// <summary>Table of the taxa's threat categories.</summary>
    public static class TaxonEndangerTableRules
    {
        public const string TableName = "TaxonEndanger";
    }

    /// <summary>Column names shared by the geographic location tables.</summary>
    public static class IGeoLocationTableRules
    {
        public const string COLUMN_MAX_SCALE = "MaxScale";
    }

    /// <summary>Start of the condition that reloads chosen objects in the collection form.</summary>
    public static class CollObject03TableRules
    {
        public const string Head = "";
    }

    /// <summary>End of that condition: the object ids, given as {0}.</summary>
    public static class CollObject01ViewRules
    {
        public const string InList = " IN ({0})";
    }

    /// <summary>Output of the report tasks.</summary>
    public static class ReportRules
    {
        public const string FileExt = "pdf";
    }

    /// <summary>Output of the export list tasks.</summary>
    public static class ExportListRules
    {
        public const string FileExt = "xml";
    }

    /// <summary>
    /// Rules of the data conditions (DataCondTable).
    /// </summary>
    public static class DataCondTableRules
    {
        /// <summary>
        /// The key code of the data condition with the given id, or an empty string when there is
        /// none.
        /// </summary>
        public static string KeCodeById(DataCondTable table, object condID)
        {
            DataCondTableRow row = DataTableRules.FindRowByField(table, table.ColCondID, Convert.ToInt32(condID).ToString()) as DataCondTableRow;
            return row == null ? string.Empty : Field.ToString(row.ValCondCode);
        }
    }
}
