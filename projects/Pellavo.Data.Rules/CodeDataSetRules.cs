using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Rules for the code and lookup tables (CodeDataSet, StaticDataSet.Code): the code lists and
	/// the other code tables, each under its table rules. On a change of collection the tables
	/// that the collection keeps under other names (TableLocation) are mapped in the database
	/// settings, the code data is read again and TableMappingsChanged tells the screens. The
	/// static helpers find codes by value and by id, and the defaults of the lists.
	/// </summary>
	public class CodeDataSetRules : DataSetRules
	{
		/// <summary>
		/// The name the lookup (ILookupDataSet) knows the DataSet by.
		/// </summary>
		public const string CDataSetName = CodeDataSet.BaseDataSetName;

		/// <summary>
		/// The mapping type of a table that the collection keeps under another name.
		/// </summary>
		public const int MappingTypeCollection = 2;

		public delegate void TableMappingsChangedEventHandler(object sender, EventArgs e);
		public delegate void TableReloadedEventHandler(object sender, TableReloadedEventArgs e);

		/// <summary>
		/// The table mappings changed with the collection, and the code data was read again.
		/// </summary>
		public static event TableMappingsChangedEventHandler TableMappingsChanged;

		/// <summary>
		/// A code table was stored or read again.
		/// </summary>
		public static event TableReloadedEventHandler TableReloaded;

		public static event EventHandler LabelTypesChanged;
		public static event EventHandler ReportTypesChanged;

		private bool lockModified = false;

		public CodeDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			AddTableRules(CodeListTable.BaseTableName, new CodeListTableRules());
			AddTableRules(CollExplTable.BaseTableName, new CollExplTableRules());
			AddTableRules(CollItemTypeTable.BaseTableName, new CollItemTypeTableRules());
			AddTableRules(CollLocationTable.BaseTableName, new CollLocationTableRules());
			AddTableRules(CollLocationTypeTable.BaseTableName, new CollLocationTypeTableRules());
			AddTableRules(CollMapTable.BaseTableName, new CollMapTableRules());
			AddTableRules(CollectionTable.BaseTableName, new CollectionTableRules());
			AddTableRules(CountryTable.BaseTableName, new CountryTableRules());
			AddTableRules(DataColumnTable.BaseTableName, new DataColumnTableRules());
			AddTableRules(DwCParamTable.BaseTableName, new DwCParamTableRules());
			AddTableRules(EMailAccountTable.BaseTableName, new EMailAccountTableRules());
			AddTableRules(EMailTemplateTable.BaseTableName, new EMailTemplateTableRules());
			AddTableRules(ExtContactRoleTable.BaseTableName, new ExtContactRoleTableRules());
			AddTableRules(ExtContactTable.BaseTableName, new ExtContactTableRules());
			AddTableRules(InstitutionTable.BaseTableName, new InstitutionTableRules());
			AddTableRules(ItemStatusTable.BaseTableName, new ItemStatusTableRules());
			AddTableRules(ItemTypeTable.BaseTableName, new ItemTypeTableRules());
			AddTableRules(JournalTable.BaseTableName, new JournalTableRules());
			AddTableRules(LabelTypeTable.BaseTableName, new LabelTypeTableRules());
			AddTableRules(MapProviderTable.BaseTableName, new MapProviderTableRules());
			AddTableRules(OceanTable.BaseTableName, new OceanTableRules());
			AddTableRules(ProjectTable.BaseTableName, new ProjectTableRules());
			AddTableRules(PublicationTable.BaseTableName, new PublicationTableRules());
			AddTableRules(ReportFilterTable.BaseTableName, new ReportFilterTableRules());
			AddTableRules(ReportTypeTable.BaseTableName, new ReportTypeTableRules());
			AddTableRules(RestrictionTable.BaseTableName, new RestrictionTableRules());
			AddTableRules(TaxRankTable.BaseTableName, new TaxRankTableRules());
			AddTableRules(TemplateTable.BaseTableName, new TemplateTableRules());
		}

		public bool LockModified
		{
			get { return lockModified; }
			set { lockModified = value; }
		}

		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			string userInit = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName));
			Misc.SetModified(rw, userInit, LockModified);
		}

		protected override void Typecheck(DataSet dsBase)
		{
			CodeDataSet ds = (CodeDataSet)dsBase;
		}

		#region Filling and storing

		/// <summary>
		/// Reads the tax groups again (TaxGroup02View).
		/// </summary>
		public void FillTaxGroup(CodeDataSet ds)
		{
			FillData(ds, ds.TaxGroup02View, ds.TaxGroup02View.ColGroupTree.ColumnName);
			RaiseTableReloaded(ds.TaxGroup02View);
		}

		/// <summary>
		/// Reads the collection locations again (CollLocationTable).
		/// </summary>
		public void FillCollLocation(CodeDataSet ds)
		{
			FillData(ds, ds.CollLocationTable, ds.CollLocationTable.ColPlaceCodeTree.ColumnName);
			RaiseTableReloaded(ds.CollLocationTable);
		}

		/// <summary>
		/// Stores the table; the screens that show it hear of it (TableReloaded, and
		/// LabelTypesChanged or ReportTypesChanged for the label and report types).
		/// </summary>
		public override bool StoreData(DataSet dsBase, DataTable dt)
		{
			CodeDataSet ds = (CodeDataSet)dsBase;
			bool stored = base.StoreData(ds, dt);
			if (stored)
			{
				RaiseTableReloaded(dt);
				if (dt.TableName == ds.LabelTypeTable.TableName && LabelTypesChanged != null)
					LabelTypesChanged(this, EventArgs.Empty);
				if (dt.TableName == ds.ReportTypeTable.TableName && ReportTypesChanged != null)
					ReportTypesChanged(this, EventArgs.Empty);
			}
			return stored;
		}

		public static void RaiseTableReloaded(DataTable dt)
		{
			if (TableReloaded != null)
				TableReloaded(dt, new TableReloadedEventArgs(dt));
		}

		/// <summary>
		/// Changes to the collection: the tables it keeps under other names (TableLocation rows
		/// of the collection) are mapped in the database settings, the code data is read again
		/// for it, and TableMappingsChanged is raised.
		/// </summary>
		public void ChangeCollection(CodeDataSet ds, int collID)
		{
			TableLocationTable locations = new CodeDataSet().TableLocationTable;
			FillDataDirect(DbSettings, locations.DataSet, locations, null);

			DataTableMappingCollection mapping = DbSettings.TableMapping;
			mapping.Clear();
			foreach (TableLocationTableRow row in locations)
			{
				if (Convert.ToInt32(row.ValCollID) == collID)
					mapping.Add(Field.ToString(row.ValTablePhys), Field.ToString(row.ValTableName));
			}

			PrepareData(ds, true);
			FillData(ds);
			ConfigureCodes(ds, collID);

			if (TableMappingsChanged != null)
				TableMappingsChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// MappingTypeCollection when the collection keeps the table under another name
		/// (TableLocation), else 0.
		/// </summary>
		public int GetMappingType(CodeDataSet ds, string tableName, int collID)
		{
			foreach (TableLocationTableRow row in ds.TableLocationTable)
			{
				if (Convert.ToInt32(row.ValCollID) == collID && string.Equals(Field.ToString(row.ValTableName), tableName, StringComparison.OrdinalIgnoreCase))
					return MappingTypeCollection;
			}
			return 0;
		}

		/// <summary>
		/// Shows the code data of the collection: the item types of the collection.
		/// </summary>
		public void ConfigureCodes(CodeDataSet ds, int collID)
		{
			ConfigureCollItemType(ds, collID);
		}

		/// <summary>
		/// Shows the item types of the collection (CollItemType01View's default view).
		/// </summary>
		public void ConfigureCollItemType(CodeDataSet ds, int collID)
		{
			ds.CollItemType01View.DefaultView.RowFilter = ds.CollItemType01View.ColCollID.ColumnName + " = " + collID.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Shows the report types in their groups, by name.
		/// </summary>
		public static void ConfigReportType(ReportTypeTable table)
		{
			table.DefaultView.Sort = table.ColReportGroupID.ColumnName + ", " + table.ColReportName.ColumnName;
		}

		#endregion

		#region Codes

		public static CodeListTableRow FindCodeByValue(CodeDataSet ds, object collID, object codeValue, CodeListType codeListType)
		{
			return ds.GetCodeListTableRowByCode(collID, codeValue, codeListType);
		}

		public static CodeListTableRow FindCodeByID(CodeDataSet ds, object collID, object codeID, CodeListType codeListType)
		{
			return ds.GetCodeListTableRowByID(collID, codeID, codeListType);
		}

		/// <summary>
		/// The default code (IsDefault) of the list among the codes the collection may use (any
		/// collection when collID is null) and of the item type (when a column is given), the one
		/// first in the list's order; null when there is none.
		/// </summary>
		private static CodeListTableRow GetDefaultCode(CodeDataSet ds, CodeListType codeListType, DataColumn itemTypeColumn, object itemTypeID, object collID)
		{
			CodeListTable table = ds.CodeListTable;
			string filter = table.ColCodeListTypeID.ColumnName + " = " + ((int)codeListType).ToString(CultureInfo.InvariantCulture) +
				" AND " + table.ColIsDefault.ColumnName + " = true";
			foreach (CodeListTableRow row in table.Select(filter, table.ColSortSeq.ColumnName))
			{
				if (collID != null && row.GetNotBlocked(collID) == null)
					continue;
				if (itemTypeColumn != null && Field.ToString(row.ValItemTypeID) != Field.ToString(itemTypeID))
					continue;
				return row;
			}
			return null;
		}

		public static object GetDefaultID(CodeDataSet ds, CodeListType codeListType)
		{
			CodeListTableRow row = GetDefaultCode(ds, codeListType, null, null, null);
			return row == null ? Convert.DBNull : row.ValCodeID;
		}

		public static object GetDefaultID(CodeDataSet ds, CodeListType codeListType, int collID)
		{
			CodeListTableRow row = GetDefaultCode(ds, codeListType, null, null, collID);
			return row == null ? Convert.DBNull : row.ValCodeID;
		}

		public static object GetDefaultID(CodeDataSet ds, CodeListType codeListType, DataColumn itemTypeColumn, object itemTypeID, int collID)
		{
			CodeListTableRow row = GetDefaultCode(ds, codeListType, itemTypeColumn, itemTypeID, collID);
			return row == null ? Convert.DBNull : row.ValCodeID;
		}

		/// <summary>
		/// The code value of the list's default code.
		/// </summary>
		public static object GetDefaultValue(CodeDataSet ds, CodeListType codeListType)
		{
			CodeListTableRow row = GetDefaultCode(ds, codeListType, null, null, null);
			return row == null ? Convert.DBNull : row.ValCodeValue;
		}

		/// <summary>
		/// The key of the default row (IsDefault) in the code table of the given type, e.g. the
		/// default restriction (RestrictionTable).
		/// </summary>
		public static object GetDefaultID(CodeDataSet ds, Type tableType)
		{
			DataTable table = GetTable(ds, tableType);
			foreach (DataRow row in table.Rows)
			{
				if (IsDefaultRow(row))
					return row[table.PrimaryKey[0]];
			}
			return Convert.DBNull;
		}

		/// <summary>
		/// The given column of the collection's default row (IsDefault) in the code table of the
		/// given type, e.g. the default item type of the collection (CollItemTypeTable).
		/// </summary>
		public static object GetDefaultID(CodeDataSet ds, Type tableType, string columnName, int collID)
		{
			DataTable table = GetTable(ds, tableType);
			foreach (DataRow row in table.Rows)
			{
				if (IsDefaultRow(row) && (!table.Columns.Contains("CollID") || Field.ToString(row["CollID"]) == collID.ToString(CultureInfo.InvariantCulture)))
					return row[columnName];
			}
			return Convert.DBNull;
		}

		/// <summary>
		/// The key of the default row (IsDefault) in the code table of the given type whose
		/// column of that name holds the value, e.g. the default item status of an item type.
		/// </summary>
		public static object GetDefaultID(CodeDataSet ds, Type tableType, DataColumn column, object value)
		{
			DataTable table = GetTable(ds, tableType);
			foreach (DataRow row in table.Rows)
			{
				if (IsDefaultRow(row) && Field.ToString(row[column.ColumnName]) == Field.ToString(value))
					return row[table.PrimaryKey[0]];
			}
			return Convert.DBNull;
		}

		private static DataTable GetTable(CodeDataSet ds, Type tableType)
		{
			foreach (DataTable table in ds.Tables)
			{
				if (table.GetType() == tableType)
					return table;
			}
			throw new ArgumentException(tableType.Name + " is no table of " + ds.DataSetName + ".", "tableType");
		}

		private static bool IsDefaultRow(DataRow row)
		{
			return row.RowState != DataRowState.Deleted && Field.HasValue(row["IsDefault"]) && Convert.ToBoolean(row["IsDefault"]);
		}

		#endregion

		#region Locations

		/// <summary>
		/// The other places of the collection (CollLocation02View) with their coordinates, for the
		/// map.
		/// </summary>
		public static DataSet GetLocations(DbSettings dbSettings, int collID, object placeID)
		{
			CodeDataSet ds = new CodeDataSet();
			CollLocation02View places = ds.CollLocation02View;
			CollLocation02ViewRow key = places.NewRow();
			key.ValCollID = collID;
			SeekDataDirect(dbSettings, places, key, null);
			foreach (CollLocation02ViewRow row in places.Select())
			{
				if (Field.ToString(row.ValPlaceID) == Field.ToString(placeID))
					places.RemoveRow(row);
			}
			places.AcceptChanges();
			return Located(ds, places);
		}

		/// <summary>
		/// The places of the collection that the entries of the event name (CollEventEntry), with
		/// their coordinates, for the map.
		/// </summary>
		public static DataSet GetLocationEventEntry(DbSettings dbSettings, int collID, object eventID)
		{
			CodeDataSet ds = new CodeDataSet();
			CollLocation02View places = ds.CollLocation02View;
			DataProviderType dpType = dbSettings.ConnType;
			IDbCommand cmd = SqlBuilder.DbCommand(dpType);
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "SELECT * FROM " + SqlBuilder.GetSourceTable(places.TableName, dbSettings.TableMapping) +
				" WHERE " + places.ColCollID.ColumnName + " = " + SqlBuilder.DbParameterMarker(dpType, "@collID") +
				" AND " + places.ColPlaceID.ColumnName + " IN (SELECT ColPlaceID FROM " +
				SqlBuilder.GetSourceTable("CollEventEntry", dbSettings.TableMapping) +
				" WHERE ColEventID = " + SqlBuilder.DbParameterMarker(dpType, "@eventID") + ")";
			IDataParameter prm = SqlBuilder.DbParameter(dpType);
			prm.ParameterName = "@collID";
			prm.Value = collID;
			cmd.Parameters.Add(prm);
			prm = SqlBuilder.DbParameter(dpType);
			prm.ParameterName = "@eventID";
			prm.Value = eventID ?? Convert.DBNull;
			cmd.Parameters.Add(prm);
			SeekDataDirect(dbSettings, places, cmd);
			return Located(ds, places);
		}

		// A data set of the places that have coordinates.
		private static DataSet Located(CodeDataSet ds, CollLocation02View places)
		{
			foreach (CollLocation02ViewRow row in places.Select())
			{
				if (!Field.HasValue(row.ValCoordLatDD) || !Field.HasValue(row.ValCoordLongDD))
					places.RemoveRow(row);
			}
			places.AcceptChanges();
			DataSet result = new DataSet(ds.DataSetName);
			ds.Tables.Remove(places);
			result.Tables.Add(places);
			return result;
		}

		#endregion

		#region Grid layouts

		/// <summary>
		/// Stores the layout of a grid under its key (GridLayoutTable).
		/// </summary>
		public void SaveGridLayout(CodeDataSet ds, string layoutKey, byte[] layout)
		{
			GridLayoutTable table = FindGridLayout(layoutKey);
			GridLayoutTableRow row = table[0];
			if (row == null)
			{
				row = table.NewRow();
				row.ValGridLayoutID = new IdGen().NextId(DbSettings, table);
				row.ValLayoutKey = layoutKey;
				table.AddRow(row);
			}
			row.ValLayout = layout;
			GridLayoutTableRules rules = new GridLayoutTableRules();
			rules.Validate(DbSettings, table, LookupDataSet);
			if (!table.HasErrors)
				StoreDataDirect(DbSettings, table.DataSet, table);
		}

		/// <summary>
		/// The stored layout of the grid with the key, or null.
		/// </summary>
		public byte[] GetGridLayout(CodeDataSet ds, string layoutKey)
		{
			GridLayoutTableRow row = FindGridLayout(layoutKey)[0];
			return row != null && Field.HasValue(row.ValLayout) ? (byte[])row.ValLayout : null;
		}

		private GridLayoutTable FindGridLayout(string layoutKey)
		{
			GridLayoutTable table = new GridLayoutTable();
			new DataSet().Tables.Add(table);
			GridLayoutTableRow key = table.NewRow();
			key.ValLayoutKey = layoutKey;
			SeekDataDirect(DbSettings, table, key, null);
			return table;
		}

		#endregion
	}
}
