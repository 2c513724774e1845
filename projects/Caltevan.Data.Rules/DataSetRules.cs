using System;
using System.Data;
using FastJSON = fastJSON;
using System.Collections;
using System.Diagnostics;
using Caltevan.Data.Access;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// Provides base type that reconciles stored relations with stored rules.
    /// </summary>
    public abstract class DataSetRules
    {
        // No consumer friendly interfaces should be exposed in this type
        #region private definitions

        /// <summary>
        /// Gets or sets a DbSettings that contains the data access configuration, the connection string, command time out, and the provider factory to use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DbSettings m_DbSettings;

        /// <summary>
        /// Gets or sets a set of data that is used for lookup while validation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ILookupDataSet m_LookupDataSet;

        /// <summary>
        /// Gets a hashtable that contains rules specific to the DataSet rules
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Hashtable m_TablesRules = new Hashtable();

        /// <summary>
        /// Synchronize table event to be propagated to all regestered DataSetRules
        /// </summary>
        /// <param name="sender">DataTable asking for table synchronization.</param>
        /// <param name="e">Event arguments</param>
        protected abstract void OnSyncTable(DataTable sender, EventArgs e);

        /// <summary>
        /// Synchronize row event to be propagated to all regestered DataSetRules
        /// </summary>
        /// <param name="sender">DataRow asking for table synchronization.</param>
        /// <param name="e">Event arguments</param>
        protected abstract void OnSyncRow(DataRow sender, EventArgs e);

        /// <summary>
        /// Type checks the specified DataSet.
        /// </summary>
        /// <param name="ds"></param>
        protected abstract void Typecheck(DataSet ds);

        #endregion

        #region consumer side

        /// <summary>
        /// Initializes a new instance of the DataSetRules class.
        /// </summary>
        /// <param name="dbSettings">DbSettings that contains the data access configuration, the connection string, command time out, and the provider factory to use.</param>
        /// <param name="lookupDataSet">A set of data that used for lookup while validation. This can be null.</param>
        protected DataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
        {
            DbSettings = dbSettings;
            LookupDataSet = lookupDataSet;
        }

        /// <summary>
        /// Gets or sets a DbSettings that contains the data access configuration, the connection string, command time out, and the provider factory to use.
        /// </summary>
        public DbSettings DbSettings
        {
            get { return m_DbSettings; }
            protected set { m_DbSettings = value; }
        }

        /// <summary>
        /// Gets or sets a set of data that is used for lookup while validation.
        /// </summary>
        public ILookupDataSet LookupDataSet
        {
            get { return m_LookupDataSet; }
            protected set { m_LookupDataSet = value; }
        }

        /// <summary>
        /// Adds the specified DataTableRules corresponding for the specified tableName.
        /// </summary>
        /// <param name="tableName">The table name for collection of rules.</param>
        /// <param name="tableRules"> The DataTableRules object corresponding for the specified tableName.</param>
        /// <returns></returns>
        protected DataTableRules AddTableRules(string tableName, DataTableRules tableRules)
        {
            // A null or empty table name registers nothing and returns null.
            if (string.IsNullOrEmpty(tableName)) { return null; }
            // A name that is already registered keeps its first rules. The rules passed in are
            // neither stored nor wired to the sync events, and the existing entry is returned.
            if (m_TablesRules.Contains(tableName)) { return m_TablesRules[tableName] as DataTableRules; }
            m_TablesRules.Add(tableName, tableRules);
            // A null entry may still be stored under the name. GetTableRules then returns null for
            // it, and validation skips that table.
            if (tableRules != null)
            {
                // Every registered rules object raises its sync events into this instance's
                // abstract handlers.
                tableRules.SyncTable += OnSyncTable;
                tableRules.SyncRow += OnSyncRow;
            }
            return tableRules;
        }

        /// <summary>
        ///  Gets the validation rules corresponding to the specified table, and that contains constraints, column restrictions and formatting instructions.
        /// </summary>
        /// <param name="tableName">table name.</param>
        /// <returns></returns>
        public DataTableRules GetTableRules(string tableName)
        {
            // Hashtable returns null for a name that is not registered, so callers receive null
            // instead of an exception.
            return (DataTableRules)m_TablesRules[tableName];
        }

        /// <summary>
        ///  Gets the validation rules corresponding to the specified table, and that contains constraints, column restrictions and formatting instructions.
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public DataTableRules GetTableRules(DataTable dt)
        {
            // dt must not be null, because its TableName is read before the lookup.
            return (DataTableRules)m_TablesRules[dt.TableName];
        }

        /// <summary>
        /// Gets a dictionary of table rules, keyed by table names.
        /// </summary>
        public IDictionary TableRulesCollection
        {
            get { return m_TablesRules; }
        }

        /// <summary>
        /// Prepare the tables with validation rules regestered and format columns appropriately,  allows null values in columns.
        /// </summary>
        /// <param name="ds">DataSet to be prepared.</param>
        /// <param name="clear">A value indicating whether to clear the DataSet or not.</param>
        public virtual void PrepareData(DataSet ds, bool clear)
        {
            // Typecheck always runs before the optional clear, so a DataSet of the wrong shape is
            // rejected before its contents are discarded.
            Typecheck(ds);
            if (clear) { ds.Clear(); }
        }

        /// <summary>
        /// Load the whole database data into the supplied DataSet.
        /// </summary>
        /// <param name="ds">DataSet to be filled.</param>
        public virtual void FillData(DataSet ds)
        {
            Typecheck(ds);
            FillDataDirect(DbSettings, ds);
        }

        /// <summary>
        /// Load the whole database data into the supplied DataSet.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">DataSet to be filled.</param>
        public static void FillDataDirect(DbSettings dbSettings, DataSet ds)
        {
            if (ds == null) { return; }
            // A null DataSet returns without opening any data access. The access object is
            // disposed even when filling throws.
            using (var da = new DataSetAccess(dbSettings)) { da.FillData(ds); }
        }

        /// <summary>
        /// Fills the specified DataTable with data.
        /// </summary>
        /// <param name="ds">The DataSet that will be filled with data.</param>
        /// <param name="dt">The DataTable that will be filled with data.</param>
        /// <param name="order">Order by string.</param>
        public virtual void FillData(DataSet ds, DataTable dt, string order)
        {
            Typecheck(ds);
            FillDataDirect(DbSettings, ds, dt, order);
        }

        /// <summary>
        /// Fills the specified DataTable with data.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">The DataSet that will be filled with data.</param>
        /// <param name="dt">The DataTable that will be filled with data.</param>
        /// <param name="order">Order by string.</param>
        public static void FillDataDirect(DbSettings dbSettings, DataSet ds, DataTable dt, string order)
        {
            if ((ds == null) || (dt == null)) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.FillData(ds, dt, order); }
        }

        /// <summary>
        /// Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="ds">DataSet to be filled.</param>
        /// <param name="rw">DataRow including primary key to be loaded.</param>
        /// <param name="order">Order by string.</param>
        public virtual void SeekData(DataSet ds, DataRow rw, string order)
        {
            Typecheck(ds);
            // Typecheck runs before the null check on rw, so a DataSet of the wrong type is still
            // rejected when rw is null.
            if (rw == null) { return; }
            var tableRules = GetTableRules(rw.Table.TableName);
            // FormatSeek is applied to the key row before the search, so the key values are
            // formatted by the table's rules before they reach the database.
            if (tableRules != null) { tableRules.FormatSeek(rw); }
            SeekDataDirect(DbSettings, ds, rw, order);
        }

        /// <summary>
        /// Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">DataSet to be filled.</param>
        /// <param name="rw">DataRow including primary key to be loaded.</param>
        /// <param name="order">Order by string.</param>
        public static void SeekDataDirect(DbSettings dbSettings, DataSet ds, DataRow rw, string order)
        {
            // If either the DataSet or the key row is null, nothing is loaded.
            if ((ds == null) || (rw == null)) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.SeekData(ds, rw, order); }
        }

        /// <summary>
        /// Fills the specified DataTable with data.
        /// </summary>
        /// <param name="dt">The DataTable that will be filled with data depends on load condition.</param>
        /// <param name="rw">DataRow including primary key to be loaded.</param>
        /// <param name="order">Order by string.</param>
        public virtual void SeekData(DataTable dt, DataRow rw, string order)
        {
            // dt must not be null, since its DataSet is read before any null check.
            Typecheck(dt.DataSet);
            if (rw == null) { return; }
            var tableRules = GetTableRules(dt.TableName);
            if (tableRules != null) { tableRules.FormatSeek(rw); }
            SeekDataDirect(DbSettings, dt, rw, order);
        }

        /// <summary>
        /// Fills the specified DataTable with data.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="dt">The DataTable that will be filled with data depends on load condition.</param>
        /// <param name="rw">DataRow including primary key to be loaded.</param>
        /// <param name="order">Order by string.</param>
        public static void SeekDataDirect(DbSettings dbSettings, DataTable dt, DataRow rw, string order)
        {
            if ((dt == null) || (rw == null)) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.SeekData(dt, rw, order); }
        }

        /// <summary>
        ///  Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dt">The DataTable that will be filled with data depends on load condition.</param>
        /// <param name="where"> SQL where clause without the word where.</param>
        public virtual void SeekData(DataTable dt, string where)
        {
            Typecheck(dt.DataSet);
            SeekDataDirect(DbSettings, dt, where);
        }

        /// <summary>
        ///  Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="dt">The DataTable that will be filled with data depends on load condition.</param>
        /// <param name="where">SQL where clause without the word where.</param>
        public static void SeekDataDirect(DbSettings dbSettings, DataTable dt, string where)
        {
            // The where text is passed on to DataSetAccess unchanged.
            if (dt == null) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.SeekData(dt, where); }
        }

        /// <summary>
        ///  Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dt">The DataTable that will be filled with data.</param>
        /// <param name="whereCommand">A command that returns rows from parent DataTable matching the relation SQL where clause.</param>
        /// <param name="order">Order by string.</param>
        public virtual void SeekData(DataTable dt, IDbCommand whereCommand, string order)
        {
            Typecheck(dt.DataSet);
            SeekDataDirect(DbSettings, dt, whereCommand, order);
        }

        /// <summary>
        ///  Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="dt">The DataTable that will be filled with data.</param>
        /// <param name="whereCommand">A command that returns rows from parent DataTable matching the relation SQL where clause.</param>
        /// <param name="order">Order by string.</param>
        public static void SeekDataDirect(DbSettings dbSettings, DataTable dt, IDbCommand whereCommand, string order)
        {
            if (dt == null) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.SeekData(dt, whereCommand, order); }
        }

        /// <summary>
        ///  Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dt">The DataTable to fill with data.</param>
        /// <param name="command">DbCommand to returns the data whose rows will be loaded or refreshed.</param>
        public virtual void SeekData(DataTable dt, IDbCommand command)
        {
            Typecheck(dt.DataSet);
            SeekDataDirect(DbSettings, dt, command);
        }

        /// <summary>
        ///   Load the a set of rows into the supplied DataSet. These rows will exist as a DataTable, and the rows relationships will be maintained.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="dt">The DataTable to fill with data.</param>
        /// <param name="command">DbCommand to returns the data whose rows will be loaded or refreshed.</param>
        public static void SeekDataDirect(DbSettings dbSettings, DataTable dt, IDbCommand command)
        {
            if (dt == null) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.SeekData(dt, command); }
        }

        /// <summary>
        /// Load the single row into the supplied DataSet.
        /// </summary>
        /// <param name="ds">DataSet to be filled.</param>
        /// <param name="rw">DataRow to be loaded.</param>
        public virtual void GetData(DataSet ds, DataRow rw)
        {
            Typecheck(ds);
            using (var da = new DataSetAccess(DbSettings)) { da.GetData(ds, rw); }
            // The DataSet is prepared again after loading, without clearing it.
            PrepareData(ds, false);
        }

        /// <summary>
        /// Store the supplied DataSet storage representation to the database.
        /// </summary>
        /// <param name="ds">DataSet to be stored</param>       
        public virtual bool StoreData(DataSet ds)
        {
            Validate(ds);
            // Validation records its failures as row errors, so HasErrors is the signal that stops
            // the store, and the method returns false with nothing written.
            if (ds.HasErrors) { return false; }
            StoreDataDirect(DbSettings, ds);
            // The DataSet is re-prepared without clearing, so the rows that were just stored stay
            // loaded.
            PrepareData(ds, false);
            return true;
        }

        /// <summary>
        /// Store the supplied DataSet storage representation to the database.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">DataSet to be stored</param>
        public static void StoreDataDirect(DbSettings dbSettings, DataSet ds)
        {
            if (ds == null) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.StoreData(ds); }
            // AcceptChanges runs only after DataSetAccess has been disposed without throwing, so
            // when the store fails the rows keep their Added, Modified and Deleted states for a
            // retry.
            ds.AcceptChanges();
        }

        /// <summary>
        /// Store the supplied DataSet storage representation to the database.
        /// </summary>
        /// <param name="ds">DataSet to be stored</param>
        /// <param name="dt">DataTable to be stored</param>
        public virtual bool StoreData(DataSet ds, DataTable dt)
        {
            // ValidateRelatedTables returns true when errors exist, so a true result here means
            // the store is refused and false is returned without touching the database.
            if (ValidateRelatedTables(ds, dt)) { return false; }
            StoreDataDirect(DbSettings, ds, dt);
            PrepareData(ds, false);
            return true;
        }

        /// <summary>
        /// Store the supplied DataSet storage representation to the database.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">DataSet to be stored</param>
        /// <param name="dt">DataTable to be stored</param>
        public static void StoreDataDirect(DbSettings dbSettings, DataSet ds, DataTable dt)
        {
            if ((ds == null) || (dt == null)) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.StoreData(ds, dt); }
            // Only the stored table is accepted, so pending changes in the other tables of the
            // DataSet remain pending.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Delete any table rows in the database that result from a DataRowState.Deleted operation on the specified dt.
        /// </summary>
        /// <param name="ds">DataSet to be stored</param>
        /// <param name="dt">DataTable to Delete from physical table.</param>
        public virtual bool DeleteData(DataSet ds, DataTable dt)
        {
            DeleteDataDirect(DbSettings, ds, dt);
            // The clear argument is true, so after a successful delete every table in the DataSet
            // is emptied, not only the table passed in.
            PrepareData(ds, true);
            return true;
        }

        /// <summary>
        /// Delete any table rows in the database that result from a DataRowState.Deleted operation on the specified dt.
        /// </summary>
        /// <param name="dbSettings">DbSettings to use for data access.</param>
        /// <param name="ds">DataSet to be stored</param>
        /// <param name="dt">DataTable to Delete from physical table.</param>
        public static void DeleteDataDirect(DbSettings dbSettings, DataSet ds, DataTable dt)
        {
            if ((ds == null) || (dt == null)) { return; }
            using (var da = new DataSetAccess(dbSettings)) { da.DeleteData(ds, dt); }
            // The whole DataSet is accepted here, not only dt, so pending changes in any other
            // table are committed in memory as well.
            ds.AcceptChanges();
        }

        /// <summary>
        ///  Revalidate the whole dataSet according to the validation rules regestered.
        /// </summary>
        /// <param name="ds">DataSet to be validated.</param>
        public virtual void Validate(DataSet ds)
        {
            Typecheck(ds);
            // Tables that have no registered rules are passed over without validation.
            foreach (DataTable dt in ds.Tables)
            {
                var tableRules = GetTableRules(dt.TableName);
                if (tableRules == null) { continue; }
                tableRules.Validate(DbSettings, dt, LookupDataSet);
            }
        }

        /// <summary>
        /// Revalidate the specified table according to the validation rules regestered.
        /// </summary>
        /// <param name="dt">DataTable to be stored.</param>
        public virtual void Validate(DataTable dt)
        {
            if (dt == null) { return; }
            var tableRules = GetTableRules(dt.TableName);
            if (tableRules == null) { return; }
            tableRules.Validate(DbSettings, dt, LookupDataSet);
        }

        /// <summary>
        /// Revalidate the specified row according to the validation rules regestered.
        /// </summary>
        /// <param name="rw">Data row needs to be validated.</param>
        public virtual void Validate(DataRow rw)
        {
            if (rw == null) { return; }
            var tableRules = GetTableRules(rw.Table.TableName);
            if (tableRules == null) { return; }
            tableRules.Validate(DbSettings, rw, LookupDataSet);
        }

        /// <summary>
        /// Validate the specified table and then validate its related child tables individually.
        /// </summary>
        /// <param name="ds">DataSet to be stored.</param>
        /// <param name="dt"> DataTable to be validated  with its child table.</param>
        /// <returns>True if the table or any of its child tables has errors.</returns>
        public virtual bool ValidateRelatedTables(DataSet ds, DataTable dt)
        {
            return ValidateRelatedTables(ds, dt, new Hashtable());
        }

        /// <summary>
        /// Validates the table and its child tables, skipping tables already on the current relation path.
        /// </summary>
        private bool ValidateRelatedTables(DataSet ds, DataTable dt, Hashtable path)
        {
            // A view is never validated and is reported as having no errors.
            if (SqlBuilder.IsView(dt)) { return false; }
            Validate(dt);
            var hasError = dt.HasErrors;
            if (path.Contains(dt)) { return hasError; }
            path.Add(dt, null);
            foreach (DataRelation dataRelation in dt.ChildRelations)
            {
                // A relation with no child key constraint is skipped, so only child tables linked
                // by a foreign-key constraint are validated.
                if (dataRelation.ChildKeyConstraint == null) { continue; } // empty relation
                // The child table is looked up by name in ds rather than taken from the relation
                // itself, so ds is expected to hold a table with that name.
                var dtChild = ds.Tables[dataRelation.ChildTable.TableName];
                // The recursion follows child relations all the way down. A child reached by more
                // than one relation is validated once for each of them.
                if (ValidateRelatedTables(ds, dtChild, path)) { hasError = true; }
            }
            path.Remove(dt);
            return hasError;
        }

        /// <summary>
        /// Clear errors in every DataRow in every DataTable of the DataSet.
        /// </summary>
        /// <param name="ds">DataSet to clear errors.</param>
        public static void ClearErrors(DataSet ds)
        {
            // ds must not be null. The errors are cleared table by table through DataTableRules.
            foreach (DataTable dt in ds.Tables) { DataTableRules.ClearErrors(dt); }
        }

        /// <summary>
        /// Gets whether DataSet row has any changes, and whether a null row should be deemed a change.
        /// </summary>
        /// <returns>True if DataSet row has changes including null rows based on the boolean value.</returns>
        public static bool HasChanges(DataRow dr, bool ignoreNullRow)
        {
            // Deleted and Modified are tested as flags, so either state counts as a change
            // whatever the value of ignoreNullRow.
            if ((dr.RowState & (DataRowState.Deleted | DataRowState.Modified)) != 0) { return true; }
            var hasChanges = false;
            // Only an Added row can be ignored. When ignoreNullRow is true, an added row whose
            // every column is null is not counted as a change. For example, a new row with three
            // columns that are all null gives false, but one non-null column gives true.
            if (dr.RowState == DataRowState.Added)
            {
                if (ignoreNullRow)
                {
                    foreach (DataColumn dc in dr.Table.Columns)
                    {
                        if (dr.IsNull(dc)) { continue; }
                        hasChanges = true;
                        break;
                    }
                }
                else
                {
                    hasChanges = true;
                }
            }
            return hasChanges;
        }

        /// <summary>
        /// Gets whether Table has any changes, and whether a null row should be deemed a change.
        /// </summary>
        /// <param name="dt">DataTable to be searched for changed</param>
        /// <param name="ignoreNullRow">value indicating whether the row should be ignored</param>
        /// <returns>True if Table has changes including null rows based on the boolean value</returns>
        public static bool HasChanges(DataTable dt, bool ignoreNullRow)
        {
            var hasChanges = false;
            foreach (DataRow dr in dt.Rows)
            {
                if (!HasChanges(dr, ignoreNullRow)) { continue; }
                hasChanges = true;
                break;
            }
            return hasChanges;
        }

        /// <summary>
        /// Gets whether DataSet has any changes, and whether a null row should be deemed a change.
        /// </summary>
        /// <param name="ds">DataSet to be searched for changes</param>
        /// <param name="ignoreNullRow">value indicating whether the rows should be ignored</param>
        /// <returns>True if DataSet has changes including null rows based on the boolean value.</returns>
        public static bool HasChanges(DataSet ds, bool ignoreNullRow)
        {
            var hasChanges = false;
            foreach (DataTable dt in ds.Tables)
            {
                // Tables that SqlBuilder marks as views are skipped, so edits to them never count
                // as pending changes.
                if (SqlBuilder.IsView(dt)) { continue; }
                if (!HasChanges(dt, ignoreNullRow)) { continue; }
                hasChanges = true;
                break;
            }
            return hasChanges;
        }

        /// <summary>
        ///  Gets whether DataView has any DataRowError rows.
        /// </summary>
        /// <param name="dv">DataView to be searched for DataRowError rows</param>
        /// <returns>True if DataView has DataRowError rows.</returns>
        public static bool HasErrors(DataView dv)
        {
            var hasError = false;
            // If the table has no row errors, the loop is skipped. When it does have errors, only
            // the rows visible through the view are checked, so errors on rows the view filters
            // out give false.
            if (!dv.Table.HasErrors) { return hasError; }
            foreach (DataRowView drv in dv)
            {
                if (!drv.Row.HasErrors) { continue; }
                hasError = true;
                break;
            }
            return hasError;
        }

        /// <summary>
        /// Compress DataSet to XML in a memory stream.
        /// </summary>
        /// <param name="ds">DataSet to be compressed.</param>
        /// <param name="useMemory">A value indicating whether to use memory or temp file.</param>
        /// <returns>An array of bytes contains the compressed data set.</returns>
        public static byte[] CompressXML(DataSet ds, bool useMemory)
        {
            // When useMemory is false, the work is handed to the temporary-file overload.
            if (!useMemory) { return CompressXML(ds); }
            using (var ms = new System.IO.MemoryStream())
            {
                // The leaveOpen argument is true so that disposing the DeflateStream flushes the
                // final compressed block without closing the MemoryStream, which must still be
                // readable when ToArray runs after this block ends.
                using (var cs = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                {
                    var xws = new System.Xml.XmlWriterSettings();
                    xws.Encoding = System.Text.Encoding.UTF8;
                    using (var xw = System.Xml.XmlWriter.Create(cs, xws))
                    {
                        // The schema is left out, so only the data is written. The reader
                        // therefore rebuilds the tables and column types from the XML content
                        // alone, and column types may come back different.
                        ds.WriteXml(xw, XmlWriteMode.IgnoreSchema);
                        // Closing the XmlWriter flushes its buffer into the DeflateStream before
                        // that stream is disposed.
                        xw.Close();
                    }
                }
                // ToArray is called only after the DeflateStream has been disposed, because the
                // compressed output is incomplete until the compressor is flushed and closed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Compress DataSet to XML in a temporary file.
        /// </summary>
        /// <param name="ds">DataSet to be compressed.</param>
        /// <returns>An array of bytes contains the compressed data set.</returns>
        public static byte[] CompressXML(DataSet ds)
        {
            using (var tf = new TempFile())
            {
                using (var fs = new System.IO.FileStream(tf.GetFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    // The leaveOpen argument is true so that the FileStream outlives the
                    // compressor and can be flushed once the last deflate block has been written.
                    using (var cs = new System.IO.Compression.DeflateStream(fs, System.IO.Compression.CompressionMode.Compress, true))
                    {
                        var xws = new System.Xml.XmlWriterSettings();
                        xws.Encoding = System.Text.Encoding.UTF8;
                        using (var xw = System.Xml.XmlWriter.Create(cs, xws))
                        {
                            ds.WriteXml(xw, XmlWriteMode.IgnoreSchema);
                            xw.Close();
                        }
                    }
                    // This Flush is reached after the DeflateStream has written its final block
                    // into fs.
                    fs.Flush();
                }
                // The file is read back only after the FileStream block has closed it, so every
                // compressed byte is on disk before ReadAllBytes runs.
                return System.IO.File.ReadAllBytes(tf.GetFileName());
            }
        }

        /// <summary>
        /// Decompress XML in a memory stream to DataSet.
        /// </summary>
        /// <param name="byteDs">Array of bytes to decompress to DataSet.</param>
        /// <param name="useMemory">A value indicating whether to use memory or temp file.</param>
        /// <returns>DataSet contains the decompressed bytes.</returns>
        public static DataSet DecompressXML(byte[] byteDs, bool useMemory)
        {
            // When useMemory is false, the bytes are decompressed through a temporary file
            // instead.
            if (!useMemory) { return DecompressXML(byteDs); }
            var ds = new DataSet();
            using (var ms = new System.IO.MemoryStream(byteDs))
            {
                // Position is reset to the start of the stream before the DeflateStream reads from
                // it.
                ms.Position = 0;
                using (var s = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress, true))
                {
                    using (var sr = new System.IO.StreamReader(s, System.Text.Encoding.UTF8, true))
                    {
                        // DTD processing is prohibited and no resolver is set, so the decompressed
                        // XML cannot pull in external entities or documents.
                        var xrs = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
                        using (var xr = System.Xml.XmlReader.Create(sr, xrs)) { ds.ReadXml(xr); }
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Decompress XML in a temporary file to DataSet.
        /// </summary>
        /// <param name="byteDs">Array of bytes to decompress to DataSet.</param>
        /// <returns>DataSet contains the decompressed bytes.</returns>
        public static DataSet DecompressXML(byte[] byteDs)
        {
            var ds = new DataSet();
            using (var tf = new TempFile())
            {
                // The buffer size is set to the input length. An empty array gives a size of zero,
                // which FileStream rejects.
                using (var fs = new System.IO.FileStream(tf.GetFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read, byteDs.Length))
                {
                    fs.Write(byteDs, 0, byteDs.Length);
                    fs.Flush();
                    // The stream is rewound after writing so that decompression starts at the
                    // first byte written.
                    fs.Position = 0;
                    using (var s = new System.IO.Compression.DeflateStream(fs, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        using (var sr = new System.IO.StreamReader(s, System.Text.Encoding.UTF8, true))
                        {
                            var xrs = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
                            using (var xr = System.Xml.XmlReader.Create(sr, xrs)) { ds.ReadXml(xr); }
                        }
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// Compress DataSet to JSON in a memory stream.
        /// </summary>
        /// <param name="ds">DataSet to be compressed.</param>
        /// <param name="useMemory">A value indicating whether to use memory or temp file.</param>
        /// <returns>An array of bytes contains the compressed data set.</returns>
        public static byte[] CompressJSON(DataSet ds, bool useMemory)
        {
            if (!useMemory) { return CompressJSON(ds); }
            var json = new FastJSON.JSONParameters();
            json.UseEscapedUnicode = false;
            using (var ms = new System.IO.MemoryStream())
            {
                using (var cs = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                {
                    using (var sw = new System.IO.StreamWriter(cs, System.Text.Encoding.UTF8))
                    {
                        sw.Write(FastJSON.JSON.ToJSON(ds, json));
                        // Closing the writer flushes the JSON text into the compressor before the
                        // compressor is disposed.
                        sw.Close();
                    }
                }
                // The buffer is read only after the compressor has been disposed and its final
                // block written.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Compress DataSet to JSON in a temporary file.
        /// </summary>
        /// <param name="ds">DataSet to be compressed.</param>
        /// <returns>An array of bytes contains the compressed data set.</returns>
        public static byte[] CompressJSON(DataSet ds)
        {
            var json = new FastJSON.JSONParameters();
            json.UseEscapedUnicode = false;
            using (var tf = new TempFile())
            {
                using (var fs = new System.IO.FileStream(tf.GetFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    using (var cs = new System.IO.Compression.DeflateStream(fs, System.IO.Compression.CompressionMode.Compress, true))
                    {
                        using (var sw = new System.IO.StreamWriter(cs, System.Text.Encoding.UTF8))
                        {
                            sw.Write(FastJSON.JSON.ToJSON(ds, json));
                            sw.Close();
                        }
                    }
                    fs.Flush();
                }
                return System.IO.File.ReadAllBytes(tf.GetFileName());
            }
        }

        /// <summary>
        /// Decompress JSON in a memory stream to DataSet.
        /// </summary>
        /// <param name="byteJson">Array of bytes to decompress to DataSet.</param>
        /// <param name="useMemory">A value indicating whether to use memory or temp file.</param>
        /// <returns>DataSet contains the decompressed bytes.</returns>
        public static DataSet DecompressJSON(byte[] byteJson, bool useMemory)
        {
            if (!useMemory) { return DecompressJSON(byteJson); }
            var json = new FastJSON.JSONParameters();
            json.UseEscapedUnicode = false;
            using (var ms = new System.IO.MemoryStream(byteJson))
            {
                ms.Position = 0;
                using (var s = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress, true))
                {
                    using (var sr = new System.IO.StreamReader(s, System.Text.Encoding.UTF8, true))
                    {
                        // The whole decompressed text is read into one string before parsing, so
                        // the memory used grows with the uncompressed size.
                        return FastJSON.JSON.ToObject<DataSet>(sr.ReadToEnd(), json);
                    }
                }
            }
        }

        /// <summary>
        /// Decompress JSON in a temporary file to DataSet.
        /// </summary>
        /// <param name="byteJson">Array of bytes to decompress to DataSet.</param>
        /// <returns>DataSet contains the decompressed bytes.</returns>
        public static DataSet DecompressJSON(byte[] byteJson)
        {
            var json = new FastJSON.JSONParameters();
            json.UseEscapedUnicode = false;
            using (var tf = new TempFile())
            {
                // The buffer size is set to the input length. An empty array gives a size of zero,
                // which FileStream rejects.
                using (var fs = new System.IO.FileStream(tf.GetFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read, byteJson.Length))
                {
                    fs.Write(byteJson, 0, byteJson.Length);
                    // The stream is rewound so that decompression reads back the bytes just
                    // written.
                    fs.Position = 0;
                    using (var s = new System.IO.Compression.DeflateStream(fs, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        using (var sr = new System.IO.StreamReader(s, System.Text.Encoding.UTF8, true))
                        {
                            // The return happens inside the using blocks. The reader, the
                            // DeflateStream, the FileStream and the temporary file are all
                            // disposed after parsing finishes.
                            return FastJSON.JSON.ToObject<DataSet>(sr.ReadToEnd(), json);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
