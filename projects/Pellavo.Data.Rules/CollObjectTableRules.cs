/*
 * Validates collection-object rows and derives their dependent values: object and accession
 * numbers, full accession numbers, code-list defaults, collector and determiner names, and IPEN
 * numbers. The table-level Validate sets provenance nullability from the current user's collection
 * type, raises SyncTable, then runs the row-level Validate on each row. The row-level Validate
 * settles the accession number, year and type first, then builds the full accession number, then
 * the IPEN number, because each step reads values the earlier ones set. Uniqueness checks go to
 * the database through CollectionAccess, and failures become column errors on the row. Static
 * helpers split scanned accession or item number strings into year, number and item parts, using a
 * regex built from the collection's number format.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Validates and synchronizes the CollObject table
    /// </summary>
    public class CollObjectTableRules : DataTableRules
    {
        // Instance Variables
        private IdGen _idGen = new IdGen();

        // Instance Events
        public override event TableRulesSyncTableEventHandler SyncTable;
        /// <summary>
        /// Raised once per row after pending edits are committed and before the row's state is
        /// checked again. A handler may delete or detach the row, which is why the state test after
        /// the call repeats the Deleted case and adds Detached.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Lazily built cache for DetHistSortOrder; it stays null until the first read of the
        /// property.
        /// </summary>
        private static string detHistSortOrder;

        /// <summary>
        /// Sort of the determination history (DetHistoryTable): the latest determination first.
        /// </summary>
        public static string DetHistSortOrder
        {
            get
            {
                // The column names are read from a temporary DetHistoryTable that is disposed
                // straight away. The string is built only on the first call and reused after that.
                // Sorting by date descending and then by id descending means that, of two
                // determinations on the same date, the one with the higher id comes first.
                if (detHistSortOrder == null)
                {
                    using (DetHistoryTable tbl = new DetHistoryTable())
                    {
                        detHistSortOrder = tbl.ColDetDate.ColumnName + " DESC, " + tbl.ColDetID.ColumnName + " DESC";
                    }
                }
                return detHistSortOrder;
            }
        }

        #region Instance Methodes

        public override void FormatSeek(DataRow rwBase)
        {
            // Do nothing
        }

        /// <summary>
        /// dtBase must really be a CollObjectTable, or the cast below throws. The lookup data set
        /// must hold both a UserCredDataSet and a CodeDataSet under their type names.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollObjectTable dtType = (CollObjectTable)dtBase;

            // Retrieve additional relations
            UserCredDataSet dsUserCred = (UserCredDataSet) lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);

            // Provenance nullable depending on collection type
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
            // The collection type comes from the current user's collection, not from each row's
            // own collection id. It is therefore set once for the whole table, before any row is
            // validated.
            CollType colType = CollectionTableRules.GetCollType(dsCode.CollectionTable, UserCredDataSetRules.CollID(dsUserCred));
            // Provenance is required only in Living collections. Every other collection type,
            // including an unknown one, allows DBNull here.
            dtType.ColProvenanceID.AllowDBNull = colType != CollType.Living;

            // SyncTable fires once for the table before any row is validated, so handlers can
            // prepare shared data that SyncRow or the row checks will use.
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());
            
            // Rows are visited by index in table order. Deleted rows are still passed in and are
            // skipped inside the row-level Validate.
            for (int i = 0; i < dtType.Count; i++)
                Validate(dbSettings, dtType[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Column errors from an earlier run are cleared first. The HasErrors test further
            // down, which decides whether an accession number is generated, must see only errors
            // raised in this run.
            CollObjectTableRow rwType = (CollObjectTableRow)rwBase;

            // Ensure updating
            if (rwType.HasErrors)
                rwType.ClearErrors();
            // EndEdit commits any pending edit, so RowState and the Current version reflect the
            // user's changes before they are tested.
            rwType.EndEdit();

            // Return immediate - ignore row
            if (rwType.RowState == DataRowState.Deleted)
                return;
            
            // Update external information
            if (SyncRow != null)
                SyncRow(rwType, new EventArgs());

            // Return immediate - ignore row
            if ((rwType.RowState == DataRowState.Deleted) || (rwType.RowState == DataRowState.Detached))
                return;

            // Return immediate - ignore row
            if (rwType.RowState == DataRowState.Unchanged)
                return;

            // Retrieve additional relations
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
            // Only Added and Modified rows reach this point. A missing or non-positive object id
            // is replaced by IdGen's next id. A missing collection id falls back to the current
            // user's collection, and the collection lookup below depends on that value.
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

            // Validate object id
            if ((Convert.IsDBNull(rwType.ValObjectID)) || ((Convert.ToInt32(rwType.ValObjectID) <= 0)))
                rwType.ValObjectID = _idGen.NextId(dbSettings, rwType.Table);

            // Validate collection
            if (Field.ToValue(rwType.ValCollID) == null) 
                rwType.ValCollID = UserCredDataSetRules.CollID(dsUserCred);
            // The collection row supplies the accession number type. A missing type becomes -1,
            // which counts neither as a year type nor as a collection-only type. A year that is
            // empty defaults to the current year as a string. A year that is present must be an
            // integer of exactly four characters, so a two-digit year becomes a column error.
            CollectionTableRow rwColl = CollectionTableRules.GetCollData(dsCode.CollectionTable, rwType.ValCollID);

            // Accession No Type
            int accnotype = (Field.ToValue(rwColl.ValAccNoType) == null) ? -1 : Convert.ToInt32(rwColl.ValAccNoType);

            // Validate access year
            if (!Field.HasValue(rwType.ValAccYear))
                rwType.ValAccYear = DateTime.Now.Year.ToString();
            else if (!Misc.IsInt(rwType.ValAccYear.ToString()) || rwType.ValAccYear.ToString().Length != 4)
                rwType.SetColumnError(rwType.Table.ColAccYear, ValueInvalidText());

            // Test access no and year 

            if (!IsAccYear(accnotype))
            {
                // Types 1 and 3 take the else branch, which only checks uniqueness. Every other
                // type, including -1, goes through IdGen here when the number is missing or not
                // positive, or when the year or number changed. This happens only if no error has
                // been raised yet, so an invalid year blocks numbering.
                if (((Field.ToValue(rwType.ValAccNo) == null) || (Convert.ToInt32(rwType.ValAccNo) <= 0)
                    || Field.HasChanged(rwType, rwType.Table.ColAccYear) || Field.HasChanged(rwType, rwType.Table.ColAccNo)) && (!rwType.HasErrors))
                {
                    // Create specs
                    string strYear = IsCollectionOnly(accnotype) ? null : Field.ToString(rwType.ValAccYear);
                    // A missing or non-positive number is sent as null, so NextSubId hands out a
                    // fresh number. An entered number is sent as it is, together with its original
                    // value.
                    object value = ((Field.ToValue(rwType.ValAccNo) == null) || (Convert.ToInt32(rwType.ValAccNo) <= 0)) ? null : rwType.ValAccNo;
                    // The number column's spec carries both the current value and the original
                    // one, from Field.OriginalValue, with null as the fallback.
                    IdGenField specValue = new IdGenField(rwType.Table.ColAccNo.ColumnName, value, Field.OriginalValue(rwType, rwType.Table.ColAccNo, null));
                    // The collection id scopes the sequence, so each collection has its own run of
                    // accession numbers.
                    IdGenField specColl = new IdGenField(rwType.Table.ColCollID.ColumnName, rwType.ValCollID, null);
                    // For collection-only type 2 the year spec is null, and numbering is scoped by
                    // collection alone. For other non-year types it is scoped by collection and
                    // year together.
                    IdGenField specYear = (strYear != null) ? new IdGenField(rwType.Table.ColAccYear.ColumnName, strYear, Field.OriginalValue(rwType, rwType.Table.ColAccYear, null)) : null;

                    // Validate accession number
                    int intAccNo = (int)_idGen.NextSubId(dbSettings, rwType.Table, specValue, new IdGenField[] { specColl, specYear }, null);
                    // The number returned by IdGen replaces the entered one, even when a positive
                    // number was entered. The uniqueness check that follows then runs on the
                    // result.
                    rwType.ValAccNo = intAccNo;
                }

                // Postvalidate accession number
                if (!PostValidateAccNo(dbSettings, rwType, accnotype))
                    rwType.SetColumnError(rwType.Table.ColAccNo, ValueInvalidText());
            }
            else if (!PostValidateAccNo(dbSettings, rwType, accnotype))
                rwType.SetColumnError(rwType.Table.ColAccNo, Resources.DUPLICATEVALUE);

            // Validate uuid
            if (!Field.HasValue(rwType.ValAccUuid))
                rwType.ValAccUuid = Guid.NewGuid().ToString();

            // Validate accession type
            if (Convert.IsDBNull(rwType.ValAccTypeID))
                rwType.ValAccTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.AccessionType, (int)rwType.ValCollID);

            // Validate full accession number
            rwType.ValAccNoFull = CreateAccNoFull(dbSettings, rwType, dsCode);

            // Postvalidate full accession number
            if (!PostValidateAccNoCons(dbSettings, rwType, dsCode))
                rwType.SetColumnError(rwType.Table.ColAccNoCons, Resources.DUPLICATEVALUE);

            // Copy contact information
            CopyContactInfo(dbSettings, rwType);

            // Validate donor type
            if (Convert.IsDBNull(rwType.ValDonorTypeID))
                rwType.ValDonorTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.DonorType, (int)rwType.ValCollID);

            // Validate provenance
            if (Convert.IsDBNull(rwType.ValProvenanceID))
                rwType.ValProvenanceID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.Provenance, (int)rwType.ValCollID);

            // Validate prophist
            if (Convert.IsDBNull(rwType.ValPropHistID))
                rwType.ValPropHistID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.PropHist, (int)rwType.ValCollID);

            // Validate population
            if (!Field.HasValue(rwType.ValPopNo))
                rwType.ValPopNo = DBNull.Value;
            // Population fields without a value are stored as DBNull, so PostValidatePopNo always
            // receives DBNull for an absent part.
            if (!Field.HasValue(rwType.ValPopSpecNo))
                rwType.ValPopSpecNo = DBNull.Value;

            // Postvalidate population and population specimen
            if (!PostValidatePopNo(dbSettings, rwType))
            {
                // The duplicate applies to the population and specimen pair, so both columns are
                // marked.
                rwType.SetColumnError(rwType.Table.ColPopNo, Resources.DUPLICATEVALUE);
                rwType.SetColumnError(rwType.Table.ColPopSpecNo, Resources.DUPLICATEVALUE);
            }

            // Validate collector
            if (Field.HasValue(rwType.ValCollTeamID))
            {
                // A set collector team id fills the collector names from the team's ValIndNames.
                // An id that is not in the team table is an error, and the old collector text is
                // left as it was.
                TeamTableRow rwTeam = dsCode.TeamTable.FindByTeamID(Convert.ToInt32(rwType.ValCollTeamID));
                if (rwTeam != null)
                    rwType.ValCollector = rwTeam.ValIndNames;
                else
                    rwType.SetColumnError(rwType.Table.ColCollTeamID, ValueInvalidText());
            }

            // Validate collection date
            if (!DatePartial.IsValid(rwType.ValCollDate))
                rwType.SetColumnError(rwType.Table.ColCollDate, ValueInvalidText());

            // Validate collection date end
            if (!DatePartial.IsValid(rwType.ValCollDateEnd))
                rwType.SetColumnError(rwType.Table.ColCollDateEnd, ValueInvalidText());

            // Validate collection method
            if (Convert.IsDBNull(rwType.ValCollMethodID))
                rwType.ValCollMethodID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.CollMethod, (int)rwType.ValCollID);
            
            // Validate material type
            if (Convert.IsDBNull(rwType.ValMatTypeID))
                rwType.ValMatTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.MaterialType, (int)rwType.ValCollID);

            // Validate life stage
            if (Convert.IsDBNull(rwType.ValLifeStageID))
                rwType.ValLifeStageID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.LifeStage, (int)rwType.ValCollID);

            // Validate age
            if (Convert.IsDBNull(rwType.ValAgeID))
                rwType.ValAgeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.Age, (int)rwType.ValCollID);

            // Validate sex type
            if (Convert.IsDBNull(rwType.ValSexTypeID))
                rwType.ValSexTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.SexType, (int)rwType.ValCollID);

            // Validate project number
            if (Field.HasValue(rwType.ValProjectID))
                rwType.ValProjectID = Field.ToString(rwType.ValProjectID).Replace(ApplData.TextCR, string.Empty);

            // Validate receieived date
            if (!DatePartial.IsValid(rwType.ValReceivedDate))
                rwType.SetColumnError(rwType.Table.ColReceivedDate, ValueInvalidText());

            // Validate ipen number
            if (rwType.ValIpenNumber.Equals(ApplData.TextOneDash))
                rwType.ValIpenNumber = DBNull.Value;

            // A value equal to ApplData.TextOneDash was cleared just above, so it counts as empty
            // here. An empty IPEN is generated only when the TextAssignYearless configuration is
            // on. This runs after ValAccNoFull is set, because CreateIPEN reads it.
            if (!Field.HasValue(rwType.ValIpenNumber) && DbSysConfig.UseSpecialConfig(dbSettings, ApplData.TextAssignYearless))
            {
                // This special code sets the database to assign ipen numbers not 
                // from the type catalog number but from accession/collection identification number.
                string numIPEN = CreateIPEN(dbSettings, rwType, dsCode);
                // CreateIPEN may return null. That is reported as an invalid value and the IPEN
                // column stays empty.
                if (numIPEN != null)
                    rwType.ValIpenNumber = numIPEN;
                else
                    rwType.SetColumnError(rwType.Table.ColIpenNumber, ValueInvalidText());
            }
            else if (Field.HasValue(rwType.ValIpenNumber))
            {
                // With the TextDontUpdateIpen configuration on, the plain accession number is
                // merged into the IPEN. Without it, the full accession number built above is used.
                bool specialIpen = DbSysConfig.UseSpecialConfig(dbSettings, ApplData.TextDontUpdateIpen);

                string numIPEN = Field.ToString(rwType.ValIpenNumber);
                // IPENnumber.Update rewrites an existing IPEN using the chosen accession value.
                // The result is written back even if the check below then fails.
                numIPEN = IPENnumber.Update(numIPEN, specialIpen ?
                            Field.ToString(rwType.ValAccNo) : Field.ToString(rwType.ValAccNoFull));
                rwType.ValIpenNumber = numIPEN;

                // Validity is judged against the code data set, so an unknown institution or
                // country code in the IPEN can fail here.
                if (!IPENnumber.IsValid(dsCode, numIPEN))
                    rwType.SetColumnError(rwType.Table.ColIpenNumber, ValueInvalidText());
            }

            // Validate restriction
            if (Convert.IsDBNull(rwType.ValRestrictID))
                rwType.ValRestrictID = CodeDataSetRules.GetDefaultID(dsCode, typeof(RestrictionTable));

            // Validate determination
            if (IsNewDetHistory(rwType, 0))
            {
                // Validate determination date
                if (!DatePartial.IsValid(rwType.ValDetDate))
                    rwType.SetColumnError(rwType.Table.ColDetDate, ValueInvalidText());

                // Validate determination level
                if (Convert.IsDBNull(rwType.ValDetLevelID))
                    rwType.ValDetLevelID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.DetLevel, (int)rwType.ValCollID);
                
                // Validate determiner
                if (Field.HasValue(rwType.ValDetTeamID))
                {
                    // This mirrors the collector lookup. It runs only when IsNewDetHistory sees a
                    // new or changed determination, and an unknown team id is an error.
                    TeamTableRow rwTeam = dsCode.TeamTable.FindByTeamID(Convert.ToInt32(rwType.ValDetTeamID));
                    if (rwTeam != null)
                        rwType.ValDetPerson = rwTeam.ValIndNames;
                    else
                        rwType.SetColumnError(rwType.Table.ColDetTeamID, ValueInvalidText());
                }
            }
            
            // Postvalidate row
            PostValidate(rwType);
        }

        #endregion Instance Methodes

        #region Classmethods

        /// <summary>
        /// Create full accession number by collection specifier.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="rw"></param>
        /// <returns></returns>
        public static object CreateAccNoFull(DbSettings dbSettings, CollObjectTableRow rw, CodeDataSet dsCode)
        {
            // Return immediate - ignore row
            object valNull = DBNull.Value;
            
            // Mantis 2737
            if (Field.ToValue(rw.ValCollID) == null) 
                return valNull;

            // Mantis 1629
            CollectionTableRow rwColl = CollectionTableRules.GetCollData(dsCode.CollectionTable, rw.ValCollID);
            // Collections that use a constructed accession number (AccNoCons) and have one on this
            // row return it unchanged as a string. The format string is then not used at all.
            if ((CollectionTableRules.UseAccNoCons(rwColl)) && (Field.HasValue(rw.ValAccNoCons)))
                return Field.ToString(rw.ValAccNoCons);
            
            // Retrieve collection specifiers
            string strFormat = Field.ToString(rwColl.ValObjectNoFormat);
            // The format placeholders are {0} for the collection code, {1} for the year, {2} for
            // the number, {3} for the accession type code and {4} for the provenance code.
            object collspec = rwColl.ValCollCode;
            object year = rw.ValAccYear;
            object accno = rw.ValAccNo;
            // The type and provenance specifiers stay null unless their ids are set. string.Format
            // renders a null argument as empty text.
            object typespec = null;
            object provspec = null;

            // Attach accession type specifier
            if (Field.ToValue(rw.ValAccTypeID) != null)
            {
                // The code list value is read into a new detached row of the shared code list
                // table. LookupData fills it, and the row is never added to the table here.
                CodeListTable dtType = dsCode.CodeListTable;
                CodeListTableRow rwAccType = dtType.NewRow();
                LookupData(dbSettings, dtType, rw.ValAccTypeID, rwAccType);
                typespec = Field.ToValue(rwAccType.ValCodeValue);
            }

            // Attach collection event provenance
            if (Field.ToValue(rw.ValProvenanceID) != null)
            {
                // This is the same lookup pattern as for the accession type, run against the code
                // list entry of the provenance id.
                CodeListTable dtProv = dsCode.CodeListTable;
                CodeListTableRow rwProv = dtProv.NewRow();
                LookupData(dbSettings, dtProv, rw.ValProvenanceID, rwProv);
                provspec = Field.ToValue(rwProv.ValCodeValue);
            }

            // Create accession number
            try
            {
                // For example, the format "{0}-{2}" with collection code "AB" and number 17 gives
                // "AB-17", and unused arguments are ignored. If the format is invalid or null,
                // string.Format throws, the exception is swallowed, and DBNull is returned.
                valNull = string.Format(strFormat,collspec ,year, accno, typespec, provspec);
            }
            catch { }
            // The result is either a formatted string, the AccNoCons text, or DBNull.Value.
            return valNull;
        }

        /// <summary>
        /// Create object origin from locality or origin name and empending parts
        /// </summary>
        /// <param name="rw"></param>
        /// <returns></returns>
        public static string CreateObjectOrigin(DbSettings dbSettings, CollObjectTableRow rw, bool protect)
        {
            // Return immediate - ignore row
            string valOrigin = string.Empty;
            // Null, deleted or detached rows yield an empty string, never null.
            if (rw == null || (rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
                return valOrigin;

            // Generate origin
            if (Field.ToValue(rw.ValLocID) != null)
            {
                // Prefer object locality to origin name
                LocalityTable dtLoc = new LocalityTable();
                // A set locality id wins over the origin name, and protect does not mask it.
                // protect replaces only the free-text origin name with ApplData.TextProtect.
                LocalityTableRow rwLoc = dtLoc.NewRow();
                LookupData(dbSettings, dtLoc, rw.ValLocID, rwLoc);
                valOrigin = Field.ToString(rwLoc.ValLocalityFull);
            }
            else
                valOrigin = protect ? ApplData.TextProtect : Field.ToString(rw.ValOriginName);
            

            // Generate other parts
            if (SysConfig.Value.NomenclType == NomenclType.Zoological)
            {
                // Zoological nomenclature appends the individual id. Any other nomenclature
                // appends the population number instead, so at most one of the two ever appears.
                if (Field.ToValue(rw.ValIndividualId) != null)
                {
                    // The delimiter is added only when there is already text, so the result never
                    // starts with a delimiter.
                    if (valOrigin.Length > 0)
                        valOrigin += ApplData.TextSentenceDelimiter;
                    valOrigin += ApplData.TextSampleInter + Field.ToString(rw.ValIndividualId);
                }
            }
            else if (Field.ToValue(rw.ValPopNo) != null)
            {
                if (valOrigin.Length > 0)
                    valOrigin += ApplData.TextSentenceDelimiter;
                // For example, origin "Lake", population 5 and specimen 2 give "Lake", then the
                // delimiter, then TextPopulationNo with "5", then TextSpecimen with "2". Without a
                // population number the specimen number is never shown.
                valOrigin += ApplData.TextPopulationNo + Field.ToString(rw.ValPopNo);
                if (Field.ToValue(rw.ValPopSpecNo) != null)
                    valOrigin += ApplData.TextSpecimen + Field.ToString(rw.ValPopSpecNo);
            }

            return valOrigin;
        }

        /// <summary>
        /// Copy contact information from contact reference.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="rw"></param>
        public static void CopyContactInfo(DbSettings dbSettings, CollObjectTableRow rw)
        {
            // Return immediate - ignore row
            if (rw == null || (rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
                return;
            
            // Lookup for contact info
            if (Field.ToValue(rw.ValContactID) != null)
            {
                // The contact is looked up only when the origin name or the donor type is still
                // empty. Values already on the row are never overwritten.
                if ((Field.ToValue(rw.ValOriginName) == null) || (Field.ToValue(rw.ValDonorTypeID) == null))
                {
                    ExtContactTable dtCont = new ExtContactTable();
                    ExtContactTableRow rwCont = dtCont.NewRow();
                    // LookupData reports whether the contact was found. When it was not, nothing
                    // is copied.
                    if (LookupData(dbSettings, dtCont, rw.ValContactID, rwCont))
                    {
                        if (Field.ToValue(rw.ValOriginName) == null)
                        {
                            // The short contact name is preferred. Otherwise the origin is built
                            // from the full name, then the post office, then the country code,
                            // each joined with TextOriginInter.
                            if (Field.ToValue(rwCont.ValContactNameShort) != null)
                                rw.ValOriginName = rwCont.ValContactNameShort;
                            else
                            {
                                string strOrigin = Field.ToString(rwCont.ValContactNameFull);
                                string strPostOffice = Field.ToString(rwCont.ValPostOffice);
                                string strCountryCode = Field.ToString(rwCont.ValCountryCode);
                                if (strPostOffice.Length > 0) strOrigin += ApplData.TextOriginInter + strPostOffice;
                                // A country code equal to ApplData.TextSwedenSeCode is left out of
                                // the origin text, and so is an empty one.
                                if ((strCountryCode.Length > 0) && (strCountryCode != ApplData.TextSwedenSeCode))
                                    strOrigin += ApplData.TextOriginInter + strCountryCode;
                                rw.ValOriginName = strOrigin;
                            }
                        }
                        if (Field.ToValue(rw.ValDonorTypeID) == null)
                            rw.ValDonorTypeID = rwCont.ValDonorTypeID;
                    }
                }
            }
        }

        #endregion Classmethodes

        #region Postvalidations

        // Postvalidate accession number (true=ok, false=duplicate)
        private static bool PostValidateAccNo(DbSettings a_dbSettings, CollObjectTableRow rw, int accnotype)
        {
          // An empty accession number needs no uniqueness check and is accepted.
          if (!Field.HasValue(rw.ValAccNo))
                return true;
          // New rows always count as changed, so they are always checked. For collection-only
          // types a change of year alone does not trigger a check, because the year is not part of
          // the key.
          if ((!HasChanged(rw, rw.Table.ColAccYear) || IsCollectionOnly(accnotype)) && !HasChanged(rw, rw.Table.ColAccNo))
                return true;

          // The database access object is disposed when the check returns.
          using (var access = new CollectionAccess(a_dbSettings))
          {
            // Collection-only numbers are checked with a DBNull year, that is, for uniqueness
            // within the whole collection. Other types are checked within collection and year.
            if (IsCollectionOnly(accnotype))
              return access.IsUniqueAccNo(rw.ValCollID, DBNull.Value, rw.ValAccNo);
            return access.IsUniqueAccNo(rw.ValCollID, rw.ValAccYear, rw.ValAccNo);
          }
        }

        // Postvalidate population (true=ok, false=duplicate)
        private static bool PostValidatePopNo(DbSettings a_dbSettings, CollObjectTableRow rw)
        {
          // The database is queried only when either population column changed or the row is new.
          // The object id is passed together with the collection id and both population values.
          if (HasChanged(rw, rw.Table.ColPopNo) || HasChanged(rw, rw.Table.ColPopSpecNo))
          using (var access = new CollectionAccess(a_dbSettings))
              return access.IsUniquePopNo(rw.ValCollID, rw.ValObjectID, rw.ValPopNo, rw.ValPopSpecNo);

          return true;
        }

        // Postvalidate full accesion number (true=ok, false=duplicate)
        private static bool PostValidateAccNoCons(DbSettings a_dbSettings, CollObjectTableRow rw, CodeDataSet dsCode)
        {
          //Mantis 2196
          CollectionTableRow rwColl = CollectionTableRules.GetCollData(dsCode.CollectionTable, rw.ValCollID);
          // The check runs only when AccNoCons changed and the row's collection actually uses
          // constructed accession numbers. Otherwise the value is accepted.
          if (!(HasChanged(rw, rw.Table.ColAccNoCons) && CollectionTableRules.UseAccNoCons(rwColl)))
              return true;

          using (var access = new CollectionAccess(a_dbSettings))
            return access.IsUniqueAccNoCons(rw.ValCollID, rw.ValObjectID, rw.ValAccNoCons);
        }

        // True if data row is new or has a change
        private static bool HasChanged(DataRow rw, DataColumn column)
        {
            // A row without an Original version, such as a newly added one, counts as changed in
            // every column. Otherwise the Current and Original values of the column are compared.
            return (!rw.HasVersion(DataRowVersion.Original) || Field.HasChanged(rw[column, DataRowVersion.Current], rw[column, DataRowVersion.Original]));
        }

        // True if determination log inserted
        public static bool IsNewDetHistory(CollObjectTableRow rw, int detcount)
        {
            // Without a taxon there is never a new determination, whatever the other determination
            // fields hold.
            if ((rw == null) || !Field.HasValue(rw.ValTaxonID))
                return false;

            // For a row with no Original version, any filled determination field counts, but only
            // when detcount is 0. For a row with an Original version, a change in any of the six
            // columns counts, whatever detcount is. The row-level Validate always passes 0.
            if (!rw.HasVersion(DataRowVersion.Original))
            {
                if ((Field.HasChanged(rw, rw.Table.ColTaxonID) || Field.HasChanged(rw, rw.Table.ColDetNameID) || Field.HasValue(rw.ValDetTypeID)
                        || Field.HasValue(rw.ValDetDate) || Field.HasValue(rw.ValDetTeamID) || Field.HasValue(rw.ValDetPerson)) && (detcount == 0))
                    return true;
            }
            else if (((Field.HasChanged(rw, rw.Table.ColTaxonID) || Field.HasChanged(rw, rw.Table.ColDetNameID) || Field.HasChanged(rw, rw.Table.ColDetTypeID)
                        || Field.HasChanged(rw, rw.Table.ColDetDate) || Field.HasChanged(rw, rw.Table.ColDetTeamID) || Field.HasChanged(rw, rw.Table.ColDetPerson))))
                return true;

            return false;
        }

        private static bool IsAccYear(int accnotype)
        {
            // Types 1 and 3 mean the year is part of the accession key, so Validate only checks
            // uniqueness instead of generating a number.
            return ((accnotype == 1) || (accnotype == 3));
        }

        // Accession number is number only
        private static bool IsCollectionOnly(int accnotype)
        {
            // Types 2 and 3 number accessions per collection only, so the year is left out of both
            // generation and uniqueness checks.
            return ((accnotype == 2) || (accnotype == 3));
        }

        #endregion Postvalidations

        #region Accession And Item Number Parsing

        /// <summary>
        /// Split accession number into parts.
        /// </summary>
        /// <param name="accno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoObject(string accno, CollObjectTableRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(accno))
                return;

            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            // The pattern comes from the collection's item number format and carries named groups
            // such as "accyear" and "accno". A null collection row gives a null pattern, and
            // parsing stops with the row unchanged.
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                // Matching ignores case. An error from the regex engine, or from int.Parse on an
                // oversized number, drops into the catch and the fallback below.
                Match m = Regex.Match(accno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }
                // This repeats the yearless rule after the match block, so a number without a year
                // is cleared unless the collection numbers without years.
                if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                    rw.ValAccNo = System.DBNull.Value;
            }
            catch
            {
                //if any error validating this row, set item number for a fallback
                rw.ValAccNoFull = accno;
                // In the fallback the whole input becomes the full accession number, and the year
                // and number parts are emptied so no partial parse survives.
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
            }

            // only IPEN-number
            if (Convert.IsDBNull(rw.ValAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValAccNoFull = accno;
        }

        /// <summary>
        /// Split accession number into parts.
        /// </summary>
        /// <remarks>
        /// Needs for 01-view
        /// item uuid
        /// accyear
        /// accno
        /// accnouuid
        /// accnofull
        /// </remarks>
        /// <param name="accno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoObject(string accno, CollObject01ViewRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(accno))
                return;

            // Run special parser instead of regex for item-uuid barcodes (36 chars)
            string parse_uuid = ParseItemUuidNumbersNumberOnly(accno, rwColl);
            // The uuid path runs first. Input that is 36 characters long once the collection's
            // PURL prefix is removed is stored as the item uuid, and no year or number is parsed.
            if (parse_uuid.Length > 0)
            {
                rw.ValItemUuid = parse_uuid;
                return;
            }



            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                Match m = Regex.Match(accno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }

                // Set ValAccNoFull to fallback
                if (Convert.IsDBNull(rw.ValAccNo))
                {
                    // Unlike the table-row overload, a failed parse stores the raw text in
                    // ValAccNoFull and clears the year, so a year is never kept without a number.
                    rw.ValAccNoFull = accno;
                    rw.ValAccYear = System.DBNull.Value;
                }
            }
            catch
            {
                // if any error validating this row, set item number for a fallback
                rw.ValAccNoFull = accno;
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
            }

            // only IPEN-number or old object uuid
            if (Convert.IsDBNull(rw.ValAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValAccNoFull = accno;
        }


        /// <summary>
        /// Split accession number into parts.
        /// </summary>
        /// <remarks>
        /// accyear
        /// accno
        /// accnofull
        /// </remarks>
        /// <param name="accno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoObject(string accno, CollObject02ViewRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(accno))
                return;

            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            // There is no uuid path in this overload, and the rest follows the same match,
            // yearless rule and fallback order as the other view overloads.
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                Match m = Regex.Match(accno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }

                // Set ValAccNoFull to fallback
                if (Convert.IsDBNull(rw.ValAccNo))
                {
                    // No number parsed means the raw text is kept as the full accession number and
                    // any parsed year is dropped.
                    rw.ValAccNoFull = accno;
                    rw.ValAccYear = System.DBNull.Value;
                }
            }
            catch
            {
                // if any error validating this row, set item number for a fallback
                rw.ValAccNoFull = accno;
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
            }

            // only IPEN-number or old object uuid
            if (Convert.IsDBNull(rw.ValAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValAccNoFull = accno;
        }

        /// <summary>
        /// Split accession number into parts.
        /// </summary>
        /// <remarks>
        /// Needs for 03-view
        /// item uuid
        /// accyear
        /// accno
        /// accnouuid
        /// accnofull
        /// </remarks>
        /// <param name="accno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoObject(string accno, CollObject03ViewRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(accno))
                return;

            // Run special parser instead of regex for item-uuid barcodes (36 chars)
            string parse_uuid = ParseItemUuidNumbersNumberOnly(accno, rwColl);
            // This is the same 36-character uuid shortcut as in the 01-view overload. A matching
            // value returns before any regex work.
            if (parse_uuid.Length > 0)
            {
                rw.ValItemUuid = parse_uuid;
                return;
            }


            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                Match m = Regex.Match(accno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }

                // Set ValAccNoFull to fallback
                if (Convert.IsDBNull(rw.ValAccNo))
                {
                    // This is the same fallback as in the other view overloads: the raw text goes
                    // into ValAccNoFull and the year is cleared.
                    rw.ValAccNoFull = accno;
                    rw.ValAccYear = System.DBNull.Value;
                }
            }
            catch
            {
                // if any error validating this row, set item number for a fallback
                rw.ValAccNoFull = accno;
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
            }

            // only IPEN-number or old object uuid
            if (Convert.IsDBNull(rw.ValAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValAccNoFull = accno;
        }

        //Simple and File-Based
        private static string CreateRegexAccNoObject(out bool search_yearless, CollectionTableRow rwColl)
        {
            string strAnyChar = ".";
            
            search_yearless = false;

            if (rwColl == null)
                return null;

            // The accession number type is read straight from the collection row. A DBNull type
            // makes Convert.ToInt32 return 0.
            AccNoType accno_type = (AccNoType)Convert.ToInt32(rwColl.ValAccNoType);
            // Global series types, whether automatic or manual, accept numbers without a year. The
            // parsers then do not clear a number just because no year was found.
            search_yearless = (accno_type == AccNoType.Global_series_auto || accno_type == AccNoType.Global_series_manual);

            // Create regex parts
            string strCollSample = string.Format(ApplData.TextAccNoCollSample, rwColl.ValCollCode);
            //%C	Collection specifier				object only
            //%Y	Object accession year			(4 digit)
            //%#	Object accession no				(1-n digits)
            //%T	Object accession type				(1 char)	Resolved via typeof object
            //%V	Object collection provenance		(1 char)	Resolved via provenance of object
            // If accession year not exist replace to per. char 1 time (Mantis 1474)
            string strAccFormat = Field.ToString(rwColl.ValObjectNoFormat)
                .Replace(ApplData.TextConstractCharYear, "%Y")
                .Replace(ApplData.TextConstractCharAccTypeProv, "%T%V");

            // The placeholders are filled as {0} the collection sample, {1} a two-to-four-digit
            // year, {2} any text for the number, and {3} and {4} one arbitrary character each for
            // the type and the provenance.
            string valTemplate = string.Format(strAccFormat, strCollSample, "\\d{2,4}", ".+", strAnyChar, strAnyChar);
            // Ignore beginning separator
            if (valTemplate.StartsWith(ApplData.TextFlagYearless))
                valTemplate = valTemplate.Substring(1);
            // Flag 'yearless'
            valTemplate = valTemplate.Replace(ApplData.TextDotBackslash1Question, ApplData.TextFlagYearless);

            // The template is returned as a regex pattern string. A null collection row returns
            // null instead.
            return valTemplate;
        }

        /// <summary>
        /// Split item accession number into parts.
        /// </summary>
        /// <param name="itemaccno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoItem(string itemaccno, CollObject01ViewRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(itemaccno))
                return;

            // Run special parser instead of regex for item-uuid barcodes (36 chars)
            string parse_uuid = ParseItemUuidNumbersNumberOnly(itemaccno, rwColl);
            // Item input that is a bare uuid, or a uuid with the PURL prefix, sets only
            // ValItemUuid and returns at once.
            if (parse_uuid.Length > 0)
            {
                rw.ValItemUuid = parse_uuid;
                return;
            }

            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                // Beyond year and number, the item number group named ApplData.TextGroupItemNo is
                // read. Alphabetic item numbers are converted with Misc.FromHexavigesimal, and
                // numeric ones with int.Parse.
                Match m = Regex.Match(itemaccno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);
                    // Item No
                    if ((s = m.Groups[ApplData.TextGroupItemNo].Value).Length > 0)
                        rw.ValItemNo = !search_alphavalue ? int.Parse(s) : Misc.FromHexavigesimal(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }

                // Set ValItemAccNoFull to fallback
                if (Convert.IsDBNull(rw.ValAccNo))
                {
                    // Without a parsed number the raw text becomes the full item accession number,
                    // and both the year and the item number are cleared.
                    rw.ValItemAccNoFull = itemaccno;
                    rw.ValAccYear = System.DBNull.Value;
                    rw.ValItemNo = System.DBNull.Value;
                }
            }
            catch
            {
                // if any error validating this row, set item number for a fallback
                rw.ValItemAccNoFull = itemaccno;
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
                rw.ValItemNo = DBNull.Value;
            }

            // If nothing was parsed and no fallback text was set, the raw input is still kept in
            // ValItemAccNoFull.
            if (Convert.IsDBNull(rw.ValItemAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValItemAccNoFull = itemaccno;
        }

        /// <summary>
        /// Split item accession number into parts.
        /// </summary>
        /// <param name="itemaccno"></param>
        /// <param name="rw"></param>
        public static void ParseAccNoItem(string itemaccno, CollObject03ViewRow rw, CollectionTableRow rwColl)
        {
            // Return immediate - ignore row
            if (rw == null || String.IsNullOrEmpty(itemaccno))
                return;

            // Run special parser instead of regex for item-uuid barcodes (36 chars)
            string parse_uuid = ParseItemUuidNumbersNumberOnly(itemaccno, rwColl);
            if (parse_uuid.Length > 0)
            {
                rw.ValItemUuid = parse_uuid;
                return;
            }

            // Create regex
            bool search_alphavalue;
            bool search_yearless;
            string pattern = CreateRegexItemNumberOnly(out search_alphavalue, out search_yearless, rwColl);
            if (string.IsNullOrEmpty(pattern))
                return;

            // Extract parts by regex
            try
            {
                // This runs the same parse as the 01-view item overload, written into the 03-view
                // row's columns.
                Match m = Regex.Match(itemaccno, pattern, RegexOptions.IgnoreCase);

                if (m.Success)
                {
                    string s;

                    // Accession Year
                    if ((s = m.Groups["accyear"].Value).Length > 0)
                        rw.ValAccYear = ParseShortYear(s);
                    // Access No
                    if ((s = m.Groups["accno"].Value).Length > 0)
                        rw.ValAccNo = int.Parse(s);
                    // Item No
                    if ((s = m.Groups[ApplData.TextGroupItemNo].Value).Length > 0)
                        rw.ValItemNo = !search_alphavalue ? int.Parse(s) : Misc.FromHexavigesimal(s);

                    // Validate complete appliance
                    if (Convert.IsDBNull(rw.ValAccYear) && !search_yearless)
                        rw.ValAccNo = System.DBNull.Value;
                }

                // Set ValItemAccNoFull to fallback
                if (Convert.IsDBNull(rw.ValAccNo))
                {
                    // This is the same fallback as in the 01-view item parser: raw text kept, year
                    // and item number cleared.
                    rw.ValItemAccNoFull = itemaccno;
                    rw.ValAccYear = System.DBNull.Value;
                    rw.ValItemNo = System.DBNull.Value;
                }
            }
            catch
            {
                // if any error validating this row, set item number for a fallback
                rw.ValItemAccNoFull = itemaccno;
                rw.ValAccYear = DBNull.Value;
                rw.ValAccNo = DBNull.Value;
                rw.ValItemNo = DBNull.Value;
            }

            if (Convert.IsDBNull(rw.ValItemAccNoFull) && Convert.IsDBNull(rw.ValAccYear) && Convert.IsDBNull(rw.ValAccNo))
                rw.ValItemAccNoFull = itemaccno;
        }

        #endregion Accession And Item Number Parsing

        #region Item Number Parsing

        //Simple and File-Based
        private static string CreateRegexItemNumberOnly(out bool search_alphavalue, out bool search_yearless, CollectionTableRow rwColl)
        {
            string strAnyChar = ".";
            // Both flags are set to false first, so they are defined even when the method returns
            // null for a missing collection row.
            search_alphavalue = false;
            search_yearless = false;

            if (rwColl == null)
                return null;

            // The collection decides whether item numbers are alphabetic. The parsers use the flag
            // to choose between hexavigesimal conversion and int.Parse.
            search_alphavalue = CollectionTableRules.UseAlphaItemNo(rwColl);
            AccNoType accno_type = (AccNoType)Convert.ToInt32(rwColl.ValAccNoType);
            search_yearless = (accno_type == AccNoType.Global_series_auto || accno_type == AccNoType.Global_series_manual);

            // Create regex parts
            string strCollSample = string.Format(ApplData.TextAccNoCollSample, rwColl.ValCollCode);
            //%C	Collection				specifier
            //%Y	Item accession year		(2 or 4 digit)
            //%#	Item accession no			(1-n digits)
            //%A	Item no					(any char)
            //%N	Item no					(1-n digits)
            string strItemNo = search_alphavalue ? ApplData.TextItemNoY : ApplData.TextItemNoN;
            // Marker characters in the collection's item format are replaced by the year and
            // type-with-provenance placeholders before string.Format runs.
            string strAccFormat = Field.ToString(rwColl.ValItemNoFormat)
                .Replace(ApplData.TextConstractCharYear, "%Y")
                .Replace(ApplData.TextConstractCharAccTypeProv, "%T%V");

            // This adds {5}, the item number pattern chosen by the alpha flag, and {6}, one
            // arbitrary character, to the placeholders used for accession numbers.
            string valTemplate = string.Format(strAccFormat,
                strCollSample
                , "\\d{2,4}"
                , ".+"
                , strAnyChar
                , strAnyChar
                , strItemNo
                , strAnyChar);
            // A template that begins with ApplData.TextFlagYearless loses that first character.
            if (valTemplate.StartsWith(ApplData.TextFlagYearless))
                valTemplate = valTemplate.Substring(1);
            // Every ApplData.TextDotBackslash1Question in the template is replaced by
            // ApplData.TextFlagYearless before the pattern is returned.
            valTemplate = valTemplate.Replace(ApplData.TextDotBackslash1Question, ApplData.TextFlagYearless);

            return valTemplate;
        }

        //Simple and File-Based
        private static object ParseShortYear(string shortYearTypeString)
        {
            // Four-character input is returned as text without any numeric check.
            if (shortYearTypeString.Length == 4)
                return shortYearTypeString;
            try
            {
                int tmp = System.Convert.ToInt32(shortYearTypeString);
                // Shorter numbers are widened by the current culture calendar's ToFourDigitYear.
                // The century for two-digit input therefore follows that calendar's two-digit year
                // setting, not a fixed rule.
                tmp = System.Globalization.CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(tmp);

                return tmp.ToString();
            }
            catch
            {
                // Text that is not a number, or that the calendar rejects, yields DBNull instead
                // of an exception.
                return System.Convert.DBNull;
            }
        }


        //Simple and Extraction-Based
        private static string ParseItemUuidNumbersNumberOnly(string itemaccno, CollectionTableRow rwColl)
        {
            // Prefix to be removed
            string strPrefix = CollectionTableRules.GetPURLPrefix(rwColl);
            // Replace strips every occurrence of the PURL prefix, not only a leading one.
            if (strPrefix.Length > 0)
                itemaccno = itemaccno.Replace(strPrefix, string.Empty);

            // UID code
            if (itemaccno.Length != 36)
                return string.Empty;

            // Only the length is tested. Any 36-character remainder is returned as the uuid, and
            // any other length gives an empty string.
            return itemaccno;
        }

        #endregion Item Number Parsing

        #region IPEN

        /// <summary>
        /// Builds an IPEN number from the locality's country code, the institution code of the
        /// row's collection, ApplData.IPEN_01_PREFIX and an accession value. That value is the
        /// plain accession number when TextDontUpdateIpen is configured and the full accession
        /// number otherwise. A missing locality or institution leaves its part as an empty string.
        /// The row-level Validate treats a null result as an invalid IPEN.
        /// </summary>
        public static string CreateIPEN(DbSettings dbSettings, CollObjectTableRow rw, CodeDataSet dsCode)
        {
            string valStand = string.Empty;
            string valColl = string.Empty;

            // Retrieve locality data
            if (Field.HasValue(rw.ValLocID))
            {
                LocalityTable dtLoc = new LocalityTable();
                LocalityTableRow rwLoc = dtLoc.NewRow();

                // The country code is taken only when the locality lookup succeeds, so an unknown
                // locality id leaves it empty.
                if (LookupData(dbSettings, dtLoc, rw.ValLocID, rwLoc))
                    valStand = Field.ToString(rwLoc.ValCountryCode);
            }

            // Retrieve institution data from code list
            InstitutionTableRow rwInst = InstitutionTableRules.GetInstData(dsCode, rw.ValCollID);
            if (rwInst != null)
                valColl = Field.ToString(rwInst.ValInstCode);

            // Generate IPEN number
            bool specialIpen = DbSysConfig.UseSpecialConfig(dbSettings, ApplData.TextDontUpdateIpen);

            // The accession value is chosen by the same configuration test that the row-level
            // Validate uses when it updates an existing IPEN, so created and updated numbers use
            // the same accession part.
            return IPENnumber.Create(dsCode, valStand, ApplData.IPEN_01_PREFIX,
                                    valColl, specialIpen ? Field.ToString(rw.ValAccNo) : 
                                    Field.ToString(rw.ValAccNoFull));
        }

        #endregion IPEN

    }
}
