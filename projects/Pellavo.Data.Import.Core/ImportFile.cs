/*
 * Holds per-entry import settings in FieldInfo: a table name, an optional field name, a conversion
 * kind from ExConvType, an item number and a delete flag. It also carries progress figures for
 * parse events. FieldInfo's many constructor overloads differ only in which of these values they
 * fill. Whatever an overload omits keeps its default: CanDelete is false, FieldConv is None,
 * ItemNo is 0 and FieldName is null unless passed. The fields are public and mutable, so callers
 * can change an entry after building it.
 */
using System;
using System.Xml.Serialization;
using System.Security.Permissions;


using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
{
    class FieldInfo
    {
        public string TableName;
        public string FieldName;
        /// <summary>
        /// No constructor here assigns OrigFieldName, so it stays null until a caller sets it
        /// directly.
        /// </summary>
        public string OrigFieldName;
        public ExConvType FieldConv;
        /// <summary>
        /// ItemNo stays at the int default whenever an overload takes no itemNo; for example new
        /// FieldInfo("T", "F") gives ItemNo 0, the same as passing 0 explicitly.
        /// </summary>
        public int ItemNo;
        public bool CanDelete;

        // field name only
        public FieldInfo(string table, string field, ExConvType conv)
        {
            TableName = table;
            FieldName = field;
            FieldConv = conv;
            CanDelete = false;
        }

        // field name only
        public FieldInfo(string table, string field, ExConvType conv, bool canDelete)
        {
            TableName = table;
            FieldName = field;
            FieldConv = conv;
            CanDelete = canDelete;
        }

        // field and itemNo
        public FieldInfo(string table, string field, ExConvType conv, int itemNo)
        {
            TableName = table;
            FieldName = field;
            FieldConv = conv;
            ItemNo = itemNo;
            CanDelete = false;
        }

        // field and itemNo
        public FieldInfo(string table, string field, ExConvType conv, bool canDelete, int itemNo)
        {
            TableName = table;
            FieldName = field;
            FieldConv = conv;
            ItemNo = itemNo;
            CanDelete = canDelete;
        }


        // field name only
        public FieldInfo(string table, string field)
        {
            // Overloads without a conv argument set FieldConv to None explicitly, which matches
            // the enum's zero value.
            TableName = table;
            FieldName = field;
            FieldConv = ExConvType.None;
            CanDelete = false;
        }

        // field name only
        public FieldInfo(string table, string field, bool canDelete)
        {
            TableName = table;
            FieldName = field;
            FieldConv = ExConvType.None;
            CanDelete = canDelete;
        }

        // field and itemNo
        public FieldInfo(string table, string field, int itemNo)
        {
            TableName = table;
            FieldName = field;
            FieldConv = ExConvType.None;
            ItemNo = itemNo;
            CanDelete = false;
        }

        public FieldInfo(string table, string field, bool canDelete, int itemNo)
        {
            TableName = table;
            FieldName = field;
            FieldConv = ExConvType.None;
            ItemNo = itemNo;
            CanDelete = canDelete;
        }

        /// <summary>
        /// These overloads leave FieldName null, so the entry carries only a table and a
        /// conversion.
        /// </summary>
        public FieldInfo(string table, ExConvType conv)
        {
            TableName = table;
            FieldConv = conv;
            CanDelete = false;
        }

        public FieldInfo(string table, ExConvType conv, bool canDelete)
        {
            TableName = table;
            FieldConv = conv;
            CanDelete = canDelete;
        }

        
        // table only
        public FieldInfo(string table)
        {
            TableName = table;
            FieldConv = ExConvType.None;
            CanDelete = false;
        }

        // table only w/ item no
        public FieldInfo(string table, int itemNo)
        {
            TableName = table;
            FieldConv = ExConvType.None;
            ItemNo = itemNo;
            CanDelete = false;
        }

        /// <summary>
        /// C# has no implicit conversion between bool and int, so new FieldInfo("T", true) resolves
        /// here while new FieldInfo("T", 3) resolves to the itemNo overload above.
        /// </summary>
        public FieldInfo(string table, bool canDelete)
        {
            TableName = table;
            FieldConv = ExConvType.None;
            CanDelete = canDelete;
        }
    }
    /// <summary>
    /// Count and Percent are fixed at construction by private setters and are stored as passed,
    /// with no range check on Percent.
    /// </summary>
    public class ParseEventArgs : EventArgs
    {
        public ParseEventArgs(int count, int percent)
        {
            Count = count;
            Percent = percent;
        }

        public int Count { get; private set; }
        public int Percent { get; private set; }
    }
    /// <summary>
    /// Members take implicit values in declaration order starting at 0, so inserting a member
    /// shifts the number of every member after it.
    /// </summary>
    public enum ExConvType
    {
        /// <summary>
        /// None is the default value, so a FieldInfo built without a conversion gets the value
        /// converted to its column's data type.
        /// </summary>
        None,
        Date,
        Bool,
        Genus,
        TaxonName,
        InfraType,
        ItemNo,
        TradeName,
        EventKind,
        EventStatus,
        EventPriority,
        EventType,
        EventEntryKind,
        EventEntryStatus,
        InspCondition,
        InspRisk,
        InspRiskOccupancy,
        InspDamage,
        LocationCategory,
        LocationPublish,
        LocationLongCode,
        ExtRelationType,
        MultiLingual,
        ByteArray,
    }
    
}
