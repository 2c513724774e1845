using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// Data Column Table Rules.
  /// </summary>
  public partial class DataColumnTableRules : DataTableRules
  {
    private IdGen _idGen = new IdGen();

    /// <summary>
    /// Constructor.
    /// </summary>
    public DataColumnTableRules() : base() {}

    /// <summary>
    /// SyncTable event.
    /// </summary>
    public override event TableRulesSyncTableEventHandler SyncTable;

    /// <summary>
    /// SyncRow event.
    /// </summary>
    public override event TableRulesSyncRowEventHandler SyncRow;

    /// <summary>
    /// Format a new seek row.
    /// </summary>
    /// <param name="rwBase">The new seek row.</param>     
    public override void FormatSeek(DataRow rwBase)
    {
    }

    /// <summary>
    /// Validate the table for update, uses the ILookupDataSet if additional lookup is required.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="dtBase">The schema table to validate.</param>
    /// <param name="lookupDataSet">The lookup DataSet provider.</param>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      DataColumnTable dt = (DataColumnTable)dtBase;

      if (SyncTable != null)
      { 
        SyncTable(dtBase, new EventArgs());
      }

      for (int lp = 0; lp < dt.Count; lp++)
      {
        Validate(dbSettings, dt[lp], lookupDataSet); 
      }
    }

    /// <summary>
    /// Validate the row for update, uses the ILookupDataSet if additional lookup is required.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="rwBase">The schema row to validate.</param>
    /// <param name="lookupDataSet">The lookup DataSet provider.</param>    
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      DataColumnTableRow rw = (DataColumnTableRow)rwBase;
      string name;
           
      if (rw.HasErrors) rw.ClearErrors();      
      rw.EndEdit();          
      
      // Ignore rows deleted by user
      if (rw.RowState == DataRowState.Deleted) return;

      if (SyncRow != null)
      { 
        SyncRow(rw, new EventArgs());
      } 

      // Ignore rows deleted by SyncRow
      if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

      // Ignore unchanged rows
      if (rw.RowState == DataRowState.Unchanged)
      {
        return;
      }      


      // Initialise values if inserting.

      if (Convert.IsDBNull(rw.ValColumnID))
      {
        rw.ValColumnID = _idGen.NextId(dbSettings, rw.Table);
      }
      // Validation.

      if (!IsASCII(Field.ToString(rw.ValColumnName)))
      {
        rw.SetColumnError(rw.Table.ColColumnName, ValueInvalidText());
      }

      if (Field.HasValue(rw.ValCodeListTypeID))
      { 
        if ( !Field.HasValue(rw.ValColumnType) )
        {
          rw.ValColumnType = (int)DataColumnType.Code;
        }
        else
        {
          if (!rw.ValColumnType.Equals((int)DataColumnType.Code) &&
              !rw.ValColumnType.Equals((int)DataColumnType.CodeMulti) )
          {
            rw.SetColumnError(rw.Table.ColColumnType, ValueInvalidText());
          }          
        }                          
      }
      HasCodeListConflict(dbSettings, rw);

      if (rw.ValColumnType.Equals((int)DataColumnType.Text))
      {
        // Max length = 2048.
        // Null or negative = 30.
        int len;
        int defLen = 30;
        int maxLen = 2048;
        if (Field.HasValue(rw.ValColumnFormat))
        {
          if (!int.TryParse(Field.ToString(rw.ValColumnFormat), out len))
          {
            rw.SetColumnError(rw.Table.ColColumnFormat, ValueInvalidText());
          }
          else
          {
            if (len < 0) len = defLen; else if (len > maxLen) len = maxLen;
            rw.ValColumnFormat = len.ToString(SqlConst.IntType);
          }
        }
        else
        {                              
          rw.ValColumnFormat = defLen.ToString(SqlConst.IntType);
        }
      }
      else if (rw.ValColumnType.Equals((int)DataColumnType.Integer))
      {
        if (!Field.HasValue(rw.ValColumnFormat))
        {
          rw.ValColumnFormat = SqlConst.IntType;
        }
      }
      else if (rw.ValColumnType.Equals((int)DataColumnType.Decimal))
      {
        if (!Field.HasValue(rw.ValColumnFormat))
        {
          rw.ValColumnFormat = DataColumnFormat.DefaultDecimal;
        }
      }
      else if (rw.ValColumnType.Equals((int)DataColumnType.Code) ||
          rw.ValColumnType.Equals((int)DataColumnType.CodeMulti))
      {
        if (!Field.HasValue(rw.ValCodeListTypeID))
        {
          rw.SetColumnError(rw.Table.ColCodeListTypeID, ValueMissingText());
        }
        rw.ValColumnFormat = DBNull.Value;
      }  
      else
      {
        rw.ValColumnFormat = DBNull.Value;
      }
                  
      // Generate the relational table column name to be used during data queries.
      name = Workgroup;

      if (rw.ValAttributeType.Equals(1))
      {
        name = DataElemName.WKG_LOCATION;
      }
      else if (rw.ValAttributeType.Equals(2))
      {
        name = DataElemName.WKG_SAMPLING;
      }
      else if (rw.ValAttributeType.Equals(3))
      {
        name = DataElemName.WKG_RELATIONSHIP;
      }

      rw.ValFieldName = name + DataElemName.DBNAME_DELIMITER + Field.ToString(rw.ValColumnName).Replace(Dot, string.Empty).Replace(' ', '_').Replace('-', '_'); 
         
      PostValidate(rw);
    }
    
    ///<summary>
    ///Validate a column value against the column definition.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="ColumnID">The column ID.</param>
    ///<param name="ColumnValue">The column value.</param>
    ///<param name="dsCode">The Code DataSet.</param>
    ///<param name="ConvertValue">The converted value.</param>
    ///<returns>True if ok, else false.</returns>
    public static bool ValidateConvertValue(DbSettings dbSettings, object ColumnID, object ColumnValue, CodeDataSet dsCode, out string ConvertValue)
    {
      ConvertValue = Field.ToString(ColumnValue);

      if (! Field.HasValue(ColumnID) ||
        ! Field.HasValue(ColumnValue)) return true;

      string val;

      DataColumnTable dt = dsCode.DataColumnTable;
      DataColumnTableRow rw = dt.NewRow();
      LookupData(dbSettings, dt, ColumnID, rw);
      DataColumnType columnType = (DataColumnType)Convert.ToInt32(rw.ValColumnType);
      
      bool ok;
      try
      {
        ok = true;

        switch (columnType) {

          case DataColumnType.Text:
            // No validation.
            break;
      
          case DataColumnType.YesNo:
            val = ConvertValue.ToLowerInvariant();
            if (val == YesValue || val == YesText || val == TrueText)
            {
              ConvertValue = YesValue;
            }
            else if (val == NoValue || val == NoText || val == FalseText)
            {
              ConvertValue = NoValue;
            }
            Convert.ToBoolean(Convert.ToInt32(ConvertValue)); // Check convertable.
            break;

          case DataColumnType.Code:
            int.Parse(Field.ToString(ColumnValue)); // Check convertable.
            break;

          case DataColumnType.CodeMulti:
            ConvertValue = ConvertValue.Replace(Blank, string.Empty);
            foreach ( string codeValue in ConvertValue.Split(ValSep.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
              int.Parse(codeValue); // Check convertable.
            }
            break;
        
          case DataColumnType.Integer:
            int.Parse(Field.ToString(ColumnValue)); // Check convertable.
            break;

          case DataColumnType.Decimal:
            decimal convDec = decimal.Parse(Field.ToString(ColumnValue)); // Check convertable.
            ConvertValue = convDec.ToString(CultureInfo.InvariantCulture);
            break;

          case DataColumnType.Date:
            if (! DatePartial.IsValid(ColumnValue) )
            {
              // Reject any other format.
              ok = false;
              break;
            }
            ConvertValue = DatePartial.StorageFormat(Field.ToString(ColumnValue));
            break;

          case DataColumnType.Colour:
            Color colValue = Color.FromArgb(Convert.ToInt32(ColumnValue));  // Check convertable.
            break;

          default:
            break;

        }        
      }
      catch
      {
        ok = false;
      }
      return ok;
    }

    ///<summary>
    ///Test if the value is an ASCII string.
    ///</summary>
    ///<param name="value">Value to check.</param>
    ///<returns>True if ok, else false.</returns>
    public static bool IsASCII(string value)
    {
      return Encoding.UTF8.GetByteCount(value) == value.Length; 
    } 

    /// <summary>
    /// Check if the column is currently used. If so the changes are not allowed.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="rw">The table row.</param>
    /// <returns>True if Attribute is in use, else false.</returns>             
    public static bool IsAttributeInUse(DbSettings dbSettings, DataColumnTableRow rw)
    {
      if (! Field.HasValue(rw.ValColumnID) || ! Field.HasValue(rw.ValAttributeType)) return false;

      int attrType = Convert.ToInt32(rw.ValAttributeType);
      CodeAccess codeAccess = new CodeAccess(dbSettings);
      try
      {
        return codeAccess.IsAttributeInUse(rw.ValColumnID, attrType);
      }
      finally
      {
        codeAccess.Dispose();
      }        
    }

    /// <summary>
    /// Delete the data attribute usage.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="rw">The row containing the Attribute details.</param>
    /// <returns> False if not authorised and unable to delete.</returns>             
    public static bool DeleteAttributeUsage(DbSettings dbSettings, DataColumnTableRow rw)
    {
      if (!Field.HasValue(rw.ValColumnID) || !Field.HasValue(rw.ValAttributeType)) return false;

      int attrType = Convert.ToInt32(rw.ValAttributeType);
      CodeAccess codeAccess = new CodeAccess(dbSettings);
      try
      {
        return codeAccess.DeleteAttribute(rw.ValColumnID, attrType);
      }
      finally
      {
        codeAccess.Dispose();
      }
    }

    private static void HasCodeListConflict(DbSettings dbSettings, DataColumnTableRow rw)
    {
      if (!Field.HasValue(rw.ValColumnID) || !Field.HasValue(rw.ValAttributeType)) return;

      if (Field.HasChanged(rw, rw.Table.ColCodeListTypeID))
      {
        int attrType = Convert.ToInt32(rw.ValAttributeType);
        CodeAccess codeAccess = new CodeAccess(dbSettings);
        try
        {
          if (codeAccess.IsAttributeInUse(rw.ValColumnID, attrType))
          { 
            string reason = Resources.ATTRCODELISTINUSE;

            rw.SetColumnError(rw.Table.ColCodeListTypeID, reason);
            rw.RowError = reason;
          }
        }
        finally
        {
          codeAccess.Dispose();
        }
      }
    }

    ///<summary>
    ///Pivot a stacked set of data values.
    ///</summary>
    ///<param name="dataValues">The stacked set of data values.</param>
    ///<param name="keyColumn">The primary key column.</param>
    ///<param name="pivotNameColumn">The column to use for the name.</param>
    ///<param name="pivotValueColumn">The column to use for the value.</param>
    ///<param name="AltValueColumn">An alternate column to use for value if available (take precedence over pivotValueColumn).</param>
    ///<param name="AttrTypeColumn">The column to use for the column type.</param>
    ///<param name="valueSep">The value separator.</param>
    ///<returns>A DataTable.</returns>
    public static DataTable PivotData(IDataReader dataValues, string keyColumn, string pivotNameColumn, string pivotValueColumn, 
                                      string AltValueColumn, string AttrTypeColumn, string valueSep)
    {
      DataTable tbl = new DataTable();
      DataRow rw = null;
      string sNew, prior = NoKey;

      int id = dataValues.GetOrdinal(keyColumn);
      int nameIdx = dataValues.GetOrdinal(pivotNameColumn);
      int valueIdx = dataValues.GetOrdinal(pivotValueColumn);
      int altValueIdx = dataValues.GetOrdinal(AltValueColumn);
      int typeIdx = dataValues.GetOrdinal(AttrTypeColumn);

      // Define table.
      tbl.Columns.Add(dataValues.GetName(id), dataValues.GetFieldType(id));
      int colIdx = tbl.Columns[keyColumn].Ordinal;

      tbl.Constraints.Add(Workgroup_UK, tbl.Columns[colIdx], true);

      // Load the pivot data.
      while (dataValues.Read())
      {
        sNew = dataValues[id].ToString();
        if (sNew != prior)
        {
          if (rw != null) tbl.Rows.Add(rw);
          rw = tbl.NewRow();
          rw[colIdx] = dataValues[id];
          prior = sNew;
        }

        // Field (Pivot column) header name.
        string hdrName = dataValues[nameIdx].ToString();

        // Ensure field exists.
        if (!tbl.Columns.Contains(hdrName))
        {
          tbl.Columns.Add(hdrName, dataValues.GetFieldType(valueIdx));
        }

        int colType = tbl.Columns[hdrName].Ordinal;
        string colVal = !Convert.IsDBNull(rw[colType]) ? rw[colType].ToString() : string.Empty;
        if (colVal.Length > 0) colVal += valueSep;        
      
        // Obtain value from altValueColumn if not null.
        string val = !Convert.IsDBNull(dataValues[altValueIdx]) ? dataValues[altValueIdx].ToString() : dataValues[valueIdx].ToString();

        // Format value according to AttrType
        try
        {
          DataColumnType columnType = (DataColumnType)Convert.ToInt32(dataValues[typeIdx]);

          switch (columnType)
          {
            case DataColumnType.Decimal:
              val = decimal.Parse(val, NumberStyles.Number, CultureInfo.InvariantCulture).ToString();
              break;
            case DataColumnType.Date:
              val = Misc.ToISODate(val); // Return e.g. "2008-12-23"
              break;
            case DataColumnType.YesNo:
              val = Convert.ToBoolean(Convert.ToInt32(val)).ToString(); // Return e.g. "True"
              break;
            case DataColumnType.Colour:
              Color colorVal = Color.FromArgb(Convert.ToInt32(val));

              string colorName = Misc.GetColorName(colorVal);  // Get colour name.
              if (colorName.Length > 0)
              {
                colorName += Blank;
              }
              val = colorName + HtmlColourOpen + ColorTranslator.ToHtml(colorVal).ToLowerInvariant() + HtmlColourClose;
              break;
          }
        }
        catch { }

        // Add the value to the columns current value.
        rw[colType] = colVal + val;
      }

      if (rw != null) tbl.Rows.Add(rw);
      return tbl;
    }
  }
}
