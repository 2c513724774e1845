/*
 * Validates and prepares CollLocation place rows before saving, and formats search rows for that
 * table. Whole-table validation raises SyncTable and then runs PreValidate. PreValidate swaps
 * negative temporary place IDs for generated ones, carries the new IDs into child rows' parent
 * references, and rebuilds every row's place code tree by walking up the parent chain. Every row
 * is then validated: defaults are filled, code uniqueness and place type are checked against the
 * category, image and document content are loaded, and map coordinates are turned into decimal
 * degrees through SetCoord. Problems are recorded as column and row errors rather than thrown, and
 * PostValidate runs last on each changed row.
 */
using System;
using System.Data;
using System.Text;

using Pellavo.Data.Access;
using Pellavo.Data.Common;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Provides rules data table CollLocation.
    /// </summary>
    public class CollLocationTableRules : DataTableRules
    {
        #region data members

        /// <summary>
        /// One generator per rules instance serves both PreValidate and row validation, so new IDs
        /// are handed out in the order rows are visited.
        /// </summary>
        private IdGen _idGen = new IdGen();

        /// <summary>
        /// SyncTable is raised once per table validation, before any IDs are replaced. SyncRow is
        /// raised for each row after EndEdit and may delete or detach it, which row validation
        /// checks for right afterwards.
        /// </summary>
        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

        #endregion

        #region constructor
        ///<summary>
        /// Constructor override
        ///</summary>
        public CollLocationTableRules() { }
        #endregion

		#region public methods
        /// <summary>
        /// Formats a CollLocation seek (search) datarow.
        /// </summary>
        /// <param name="rwBase">A CollLocation seek (search) datarow</param>
        public override void FormatSeek(DataRow rwBase)
        {
            Pellavo.Data.Common.CollLocationTableRow rw = (Pellavo.Data.Common.CollLocationTableRow)rwBase;

            // Only when a code was given is it moved, not copied, into the tree column, wrapped in
            // % wildcards so the search matches it at any level of the tree. PlaceCode is then
            // emptied so it no longer filters on its own; for example "B2" becomes "%B2%".
            if (Field.HasValue(rw.ValPlaceCode))
            {
                rw.ValPlaceCodeTree = "%" + Field.ToString(rw.ValPlaceCode) + "%";
                rw.ValPlaceCode = string.Empty;
            }
        }

        /// <summary>
        /// Validates each row contained in a CollLocation datatable. 
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="dtBase">A CollLocation datatable</param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            CollLocationTable dt = (CollLocationTable)dtBase;

            //event
            if (this.SyncTable != null)
                this.SyncTable(dtBase, new EventArgs());

            // PreValidate must run before the row loop, because it fixes final IDs and rebuilds
            // PlaceCodeTree, and ValidateCode in row validation then uses that tree for its
            // uniqueness check.
            PreValidate(dbSettings, dt);

            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, (DataRow)dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validates a CollLocation datarow.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="rwBase">A CollLocation datarow</param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            Pellavo.Data.Common.CollLocationTableRow rw = (Pellavo.Data.Common.CollLocationTableRow)rwBase;
            
            // Errors from an earlier pass are cleared so only this pass's errors remain, and
            // EndEdit commits any pending edit so RowState reflects it before the state checks.
            if (rw.HasErrors)
                rw.ClearErrors();
            rw.EndEdit();

            //deleted rows
            if (rw.RowState == DataRowState.Deleted)
                return;

            //event
            if (this.SyncRow != null)
                this.SyncRow(rw, new EventArgs());

            //deleted and rows detached because of SyncRow
            if (rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached)
                return;

            //unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
                return;

            CollLocationTypeTableRow rwTmp;
            // Both lookup datasets are fetched by their type name; they supply the user's default
            // CollID, and the place type and map rows used further down.
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);

            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

            //prevalidation

            //assign new int PlaceId if incoming PlaceId is DBNull
            if (System.Convert.IsDBNull(rw.ValPlaceID) || System.Convert.ToInt32(rw.ValPlaceID) < 0)
            {
                // The DBNull test comes first so ToInt32 never receives DBNull. A negative ID is
                // temporary; in whole-table validation PreValidate has normally replaced it
                // already, but a row validated on its own is given its ID here.
                rw.ValPlaceID = _idGen.NextId(dbSettings, rw.Table);
            }

            //assign user's default quadSet
            if (Field.ToValue(rw.ValCollID) == null)
                rw.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

            ////validate codes
            ValidateCode(dbSettings, rw);

            // A missing category defaults to 0; only categories 0 and 1 get a place type check
            // below, and any other value passes without one.
            if (Field.HasValue(rw.ValCategory) == false)
                rw.ValCategory = 0;

            // Location: a place type is optional, but if given its kind must be Point or Path.
            if (rw.ValCategory.Equals(0)) //location
            {
                if (Field.HasValue(rw.ValPlaceTypeID))
                {
                    CollLocationTypeTable dtTmp = dsCode.CollLocationTypeTable;
                    rwTmp = dtTmp.NewRow();
                    // The type row is read into a new row of the code table that is never added to
                    // it; a type with no kind recorded yields -1 and is therefore rejected.
                    LookupData(dbSettings, dtTmp, rw.ValPlaceTypeID, rwTmp);
                    int iPlaceKind = (Field.HasValue(rwTmp.ValPlaceKindType) ? System.Convert.ToInt32(rwTmp.ValPlaceKindType) : -1);

                    if (!(iPlaceKind.Equals((int)CollLocationKindType.Point) ||
                        iPlaceKind.Equals((int)CollLocationKindType.Path)))
                        rw.SetColumnError(rw.Table.ColPlaceTypeID, ValueInvalidText());
                }
            }
            else if (rw.ValCategory.Equals(1)) //collection
            {
                // Collection: a place type is required, and its kind must not be Point, Path or
                // Row; unlike the location branch, a kind of -1 (none recorded) is accepted.
                if (Field.HasValue(rw.ValPlaceTypeID))
                {
                    CollLocationTypeTable dtTmp = dsCode.CollLocationTypeTable;
                    rwTmp = dtTmp.NewRow();
                    DataTableRules.LookupData(dbSettings, dtTmp, rw.ValPlaceTypeID, rwTmp);
                    int iPlaceKind = (Field.HasValue(rwTmp.ValPlaceKindType) ? System.Convert.ToInt32(rwTmp.ValPlaceKindType) : -1);
                    if (iPlaceKind.Equals((int)CollLocationKindType.Point) ||
                        iPlaceKind.Equals((int)CollLocationKindType.Path) ||
                        iPlaceKind.Equals((int)CollLocationKindType.Row))
                        rw.SetColumnError(rw.Table.ColPlaceTypeID, ValueInvalidText());
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColPlaceTypeID, ValueMissingText());
                }
            }

            // An item type of 0 is stored as DBNull, so 0 and "none" end up the same.
            if (rw.ValItemTypeID.Equals(0))
                rw.ValItemTypeID = DBNull.Value;

            // The full image is fetched only when a thumbnail exists and the full image is still
            // empty; without a thumbnail the full image is cleared.
            if (Field.HasValue(rw.ValImageThumb))
            {
                if (!Field.HasValue(rw.ValImageFull))
                    rw.ValImageFull = GetImage(dbSettings, rw);
            }
            else rw.ValImageFull = System.Convert.DBNull;

            //convert to decimal degrees
            SetCoord(rw, dsCode);

            //assign location is active state as default value
            if (Field.ToValue(rw.ValActive) == null) rw.ValActive = true;

            // Document content is requested only when it is empty and a file name is set.
            if (!Field.HasValue(rw.ValDocContent) && Field.HasValue(rw.ValDocFileName)) 
                GetDocument(dbSettings, rw);

            // PostValidate runs last, after every default and error of this pass has been set.
            PostValidate(rw);
        }

        /// <summary>
        /// Assigns new IDs to new rows of a specified CollLocation datatable and rebuilds their place code trees.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="dt">A CollLocation datatable.</param>
        public void PreValidate(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTable dt)
        {
            // The loop runs from the last row to the first. Rows without an ID are skipped here.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                CollLocationTableRow rw = (CollLocationTableRow)dt.Rows[i];

                if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                    continue;

                if (Field.ToValue(rw.ValPlaceID) == null) continue;

                int placeID = System.Convert.ToInt32(rw.ValPlaceID);

                // Negative IDs are temporary. For example, row A has PlaceID -1 and row B has
                // ValPlaceIDParent -1; if A is given 57, B's parent becomes 57, so the link
                // survives. A row whose parent is its own temporary ID is pointed at its new ID.
                if (placeID < 0)
                {
                    int placeId = (int)_idGen.NextId(dbSettings, rw.Table);
                    rw.ValPlaceID = placeId;

                    // A missing parent counts as 0, which never equals a negative placeID, so such
                    // a row keeps its parent column as it is.
                    int parentID = Field.ToValue(rw.ValPlaceIDParent) == null ? 0 : System.Convert.ToInt32(rw.ValPlaceIDParent);

                    if (placeID == parentID) rw.ValPlaceIDParent = placeId;

                    // Every non-deleted row is scanned, including rows already visited, since a
                    // child may sit before or after its parent. The comparison uses the old ID in
                    // placeID, while placeId holds the new one.
                    foreach (CollLocationTableRow rwSub in dt)
                    {
                        if (rwSub.RowState == DataRowState.Deleted) continue;
                        if (Field.ToValue(rwSub.ValPlaceIDParent) == null) continue;

                        if (System.Convert.ToInt32(rwSub.ValPlaceIDParent) == placeID)
                            rwSub.ValPlaceIDParent = placeId;
                    }
                }
            }

            // Trees are rebuilt only once all IDs are final, and for every non-deleted row, not
            // just the new ones.
            ValidateParent(dbSettings, dt);
        }

        private void ValidateParent(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CollLocationTableRow rw = (CollLocationTableRow)dt.Rows[i];

                if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                    continue;

                // GetParent assembles the tree root first. Trim removes only outer whitespace, so
                // the trailing separator stays unless it is whitespace.
                StringBuilder sbTree = new StringBuilder(30);
                sbTree = GetParent(dbSettings, rw, sbTree);

                string s2 = sbTree.ToString().Trim();

                // The tree is written only when the text differs, so a row whose tree already
                // matches is left as it is.
                if (!Field.ToString(rw.ValPlaceCodeTree).Equals(s2))
                    rw.ValPlaceCodeTree = s2;
            }
        }

        /// <summary>
        /// Prepends this row's code and the separator, then recurses to the parent, so codes end up
        /// ordered from the root down to this row. For example, a root "R" with a child "C" gives
        /// "C{sep}" first and then "R{sep}C{sep}". The walk stops at a row without an ID, without a
        /// parent, or whose parent is itself. The parent chain must end in one of these cases, or
        /// the recursion never finishes.
        /// </summary>
        private StringBuilder GetParent(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTableRow rw, StringBuilder sbTree)
        {
            if (Field.ToValue(rw.ValPlaceID) == null) return sbTree;

            sbTree.Insert(0, Field.ToString(rw.ValPlaceCode) + QueryBuilder.Common.QbCondition.ValueSeparator);

            if (Field.ToValue(rw.ValPlaceIDParent) == null) return sbTree;

            if (System.Convert.ToInt32(rw.ValPlaceIDParent) == System.Convert.ToInt32(rw.ValPlaceID)) return sbTree;

            // The parent is read through LookupData into a row that NewRow creates but never adds
            // to the table; only its values are used.
            CollLocationTableRow rwParent = (CollLocationTableRow)rw.Table.NewRow();

            DataTableRules.LookupData(dbSettings, rw.Table, rw.ValPlaceIDParent, rwParent);

            return GetParent(dbSettings, rwParent, sbTree);

        }

        /// <summary>
        /// Converts grid coordinates X & Y into decimal degrees.
        /// </summary>
        /// <param name="rw">A CollLocationTable datarow.</param>
        /// <param name="dsCode">A code dataset.</param>
        public static void SetCoord(CollLocationTableRow rw, CodeDataSet dsCode)
        {
            // coord starts as 0,0, which the finally block treats as "no coordinate", so every
            // early return and every failure clears LatDD and LongDD.
            double[] coord = new double[2];
            try
            {
                // X and Y must be both present or both absent; one without the other marks both
                // columns invalid.
                if (!(Field.HasValue(rw.ValMapCoordX) == Field.HasValue(rw.ValMapCoordY)))
                {
                    rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
                    return;
                }

                // Both are absent, so there is nothing to convert, and finally clears the decimal
                // degrees.
                if (!Field.HasValue(rw.ValMapCoordX) && !Field.HasValue(rw.ValMapCoordY)) return;

                // A 0,0 grid pair is treated as empty: X and Y become DBNull.
                if (rw.ValMapCoordX.Equals(0.0) && rw.ValMapCoordY.Equals(0.0))
                { rw.ValMapCoordX = rw.ValMapCoordY = System.Convert.DBNull; return; }

                // The map row for the row's collection supplies the coordinate format, prefix and
                // datum; without one nothing is converted and the decimal degrees are cleared.
                CollMapTableRow rwMap = CollMapTableRules.GetCollMapData(dsCode, rw.ValCollID);

                if (rwMap == null) return;

                CoordFormatType toType, fromType = (CoordFormatType)System.Convert.ToInt32(rwMap.ValCoordFormat);

                // toType keeps the configured format. Convert2DecDeg may change fromType through
                // ref, and this code treats any change as invalid input for both columns.
                toType = fromType;

                // X is given the map's prefix and the separator before conversion. The finally
                // block stores coord[0] as latitude and coord[1] as longitude.
                coord = GeoCoord.Convert2DecDeg(
                    Field.ToString(rwMap.ValCoordPrefix) + QueryBuilder.Common.QbCondition.ValueSeparator + Field.ToString(rw.ValMapCoordX)
                    , Field.ToString(rw.ValMapCoordY)
                    , (GeoDatumType)System.Convert.ToInt32(rwMap.ValGeoDatum)
                    , ref fromType);

                if (fromType != toType)
                {
                    coord[0] = coord[1] = 0.0;
                    rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
                }
            }
            catch
            {
                // Any exception from parsing, lookup or conversion becomes column errors instead
                // of leaving the method.
                coord[0] = coord[1] = 0.0;
                rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
            }
            finally
            {
                // A result of exactly 0,0 cannot be told apart from "no coordinate" and clears
                // both columns. Otherwise each value is written only when it differs from the
                // stored one.
                if (coord[0] == 0.0 && coord[1] == 0.0)
                {
                    if (!System.Convert.IsDBNull(rw.ValCoordLatDD)) rw.ValCoordLatDD = System.Convert.DBNull;
                    if (!System.Convert.IsDBNull(rw.ValCoordLongDD)) rw.ValCoordLongDD = System.Convert.DBNull;
                }
                else
                {
                    if (!rw.ValCoordLatDD.Equals(coord[0])) rw.ValCoordLatDD = coord[0];
                    if (!rw.ValCoordLongDD.Equals(coord[1])) rw.ValCoordLongDD = coord[1];
                }
            }
        }

        /// <summary>
        /// Converts grid coordinates X & Y into decimal degrees.
        /// </summary>
        /// <param name="rw">A CollLocationTable datarow.</param>
        /// <param name="dsCode">A code dataset.</param>
        public static void SetCoord(ExCollLocationTableRow rw, CodeDataSet dsCode)
        {
            // Same steps as the CollLocationTableRow overload, applied to an
            // ExCollLocationTableRow.
            double[] coord = new double[2];
            try
            {
                if (!(Field.HasValue(rw.ValMapCoordX) == Field.HasValue(rw.ValMapCoordY)))
                {
                    rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
                    return;
                }

                if (!Field.HasValue(rw.ValMapCoordX) && !Field.HasValue(rw.ValMapCoordY)) return;

                if (rw.ValMapCoordX.Equals(0.0) && rw.ValMapCoordY.Equals(0.0))
                { rw.ValMapCoordX = rw.ValMapCoordY = System.Convert.DBNull; return; }

                CollMapTableRow rwMap = CollMapTableRules.GetCollMapData(dsCode, rw.ValCollID);

                if (rwMap == null) return;

                CoordFormatType toType, fromType = (CoordFormatType)System.Convert.ToInt32(rwMap.ValCoordFormat);

                toType = fromType;

                coord = GeoCoord.Convert2DecDeg(
                    Field.ToString(rwMap.ValCoordPrefix) + QueryBuilder.Common.QbCondition.ValueSeparator + Field.ToString(rw.ValMapCoordX)
                    , Field.ToString(rw.ValMapCoordY)
                    , (GeoDatumType)System.Convert.ToInt32(rwMap.ValGeoDatum)
                    , ref fromType);

                if (fromType != toType)
                {
                    coord[0] = coord[1] = 0.0;
                    rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
                }
            }
            catch
            {
                coord[0] = coord[1] = 0.0;
                rw.SetColumnError(rw.Table.ColMapCoordX, ValueInvalidText());
                rw.SetColumnError(rw.Table.ColMapCoordY, ValueInvalidText());
            }
            finally
            {
                if (coord[0] == 0.0 && coord[1] == 0.0)
                {
                    if (!System.Convert.IsDBNull(rw.ValCoordLatDD)) rw.ValCoordLatDD = System.Convert.DBNull;
                    if (!System.Convert.IsDBNull(rw.ValCoordLongDD)) rw.ValCoordLongDD = System.Convert.DBNull;
                }
                else
                {
                    if (!rw.ValCoordLatDD.Equals(coord[0])) rw.ValCoordLatDD = coord[0];
                    if (!rw.ValCoordLongDD.Equals(coord[1])) rw.ValCoordLongDD = coord[1];
                }
            }
        }

        /// <summary>
        /// Retrieves CollLocation's image data from the database.
        /// </summary>
        /// <param name="rw">A CollLocationTable datarow.</param>
        /// <returns></returns>
        public static object GetImage(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTableRow rw)
        {
            // A DataSetAccess is created per call and disposed in finally, even if the fetch
            // throws.
            Caltevan.Data.Access.DataSetAccess dsAccess = new Caltevan.Data.Access.DataSetAccess(dbSettings);

            try
            {
                // Only the ImageFull column is requested; the value returned is read from the row
                // that GetFieldData gives back.
                rw = (CollLocationTableRow)dsAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
            }
            finally
            {
                dsAccess.Dispose();
            }

            return rw.ValImageFull;
        }

        /// <summary>
        /// Retrieves CollLocation's doc data from the database.
        /// </summary>
        /// <param name="rw">A CollLocationTable datarow.</param>
        /// <returns></returns>
        public static void GetDocument(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTableRow rw)
        {
            Caltevan.Data.Access.DataSetAccess dsAccess = new Caltevan.Data.Access.DataSetAccess(dbSettings);

            try
            {
                // The returned row is assigned only to the local parameter, so the caller sees
                // ValDocContent only through the row it passed in.
                rw = (CollLocationTableRow)dsAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent });
            }
            finally
            {
                dsAccess.Dispose();
            }
        }

        private static void ValidateCode(Caltevan.Data.Access.DbSettings dbSettings, CollLocationTableRow rw)
        {
            // The uniqueness check runs only when both the code and its tree are set. The tree is
            // the one PreValidate built, so a row validated without PreValidate is checked against
            // whatever tree it already holds.
            if (!(Field.HasValue(rw.ValPlaceCode) && Field.HasValue(rw.ValPlaceCodeTree))) return;

            using (CodeAccess ta = new CodeAccess(dbSettings))
            {
                // IsPlaceCodeInUse receives the tree, the collection and this row's own ID. A hit
                // sets the same message on the code column and on the row itself.
                if (ta.IsPlaceCodeInUse(rw.ValPlaceCodeTree, rw.ValCollID, rw.ValPlaceID, true))
                {
                    string errorText = Resources.PLACECODEEXISTS;
                    rw.SetColumnError(rw.Table.ColPlaceCode, errorText);
                    rw.RowError = errorText;
                }
            }
        }

		#endregion
    }
}
