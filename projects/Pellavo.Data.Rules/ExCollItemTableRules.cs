/*
 * Validates and normalizes the rows of an ExCollItemTable. The table-level Validate raises
 * SyncTable once and then runs the row-level Validate on each row. That method clears old errors,
 * raises SyncRow, and skips deleted, detached and unchanged rows. For the rest it fills defaults
 * and resolves each code/ID pair against lookup tables in the CodeDataSet, writing the matched
 * values back or setting a column error. Several sections depend on the ItemTypeID resolved
 * earlier, and an update kind of None ends the method before most field checks. Map coordinates
 * are checked by copying the row into a temporary CollItemTable row, running
 * CollItemTableRules.SetCoord on it, and copying values and errors back.
 */
using System.Data;
using System.Diagnostics;
using System;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
    /// <summary>
    /// Row rules for ExCollItemTable. Errors are reported per column with SetColumnError rather
    /// than by throwing, so one pass can flag many fields at once and still leave the row in the
    /// table.
    /// </summary>
    public class ExCollItemTableRules :  DataTableRules {

        // Caching properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IdGen _idGen = new IdGen();

        // Events for Syncronizing
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableRulesSyncTableEventHandler SyncTableEvent;
        /// <summary>
        /// Both accessors are MethodImplOptions.Synchronized, which locks on this instance, so
        /// concurrent subscribe and unsubscribe calls cannot lose a handler from the backing
        /// delegate.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { SyncTableEvent += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { SyncTableEvent -= value; }
        }

        /// <summary>
        /// Backing delegate for SyncRow. The row-level Validate invokes it directly and passes the
        /// row itself as the sender.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TableRulesSyncRowEventHandler SyncRowEvent;
        /// <summary>
        /// Raised once per row, after EndEdit and before any check. A handler may change the row,
        /// and it may also delete or detach it.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add { SyncRowEvent += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove { SyncRowEvent -= value; }
        }

        /// <summary>
        /// No instance state is set up beyond the IdGen field initializer.
        /// </summary>
        public ExCollItemTableRules() { // Constructor
        }



        // Format fields from database
        public override void FormatSeek(DataRow rwBase) {
        }



        // Show all validation errors on the screen
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
            // The cast throws InvalidCastException if any other DataTable type is passed in.
            ExCollItemTable dt = (ExCollItemTable)dtBase;

            // Call synchtable event
            if (SyncTableEvent != null) {
                // Runs once, before any row is processed, with the whole table as the sender, so
                // handlers can prepare table-wide state the per-row checks will see.
                SyncTableEvent(dtBase, new System.EventArgs());
            }

            // Process all rows
            for (int i = 0; i < dt.Count; i++) {
                // Deleted rows are visited too; the row overload returns early for them. The loop
                // reads dt.Count on each pass, so it also covers rows added to the table during
                // the loop.
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// The order of steps matters. Old errors are cleared first so each run reports only
        /// current problems. EndEdit commits any pending edit so RowState is accurate. SyncRow may
        /// alter the state, so it is checked a second time. Only Added and Modified rows go on to
        /// the field checks, which run top to bottom because later sections read values written by
        /// earlier ones.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
            ExCollItemTableRow rw = (ExCollItemTableRow)rwBase;

            // Clear errors
            if (rw.HasErrors) {
                // Without this, errors from an earlier run would stay on fields the user has since
                // corrected.
                rw.ClearErrors();
            }

            // End row edit
            rw.EndEdit();

            // If row is in Delete state, don't validate
            if (rw.RowState == DataRowState.Deleted) {
                return;
            }

            // Call syncrow event
            if (SyncRowEvent != null) {
                // Fires only for rows that are not deleted, and before defaults are applied, so
                // handlers see the values as entered.
                SyncRowEvent(rw, new System.EventArgs());
            }

            // Check again state
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
                // A SyncRow handler may have deleted or detached the row; validating it further
                // would write to a row that is no longer part of the table.
                return;
            }

            // If row is in Unchanged state, don't validate
            if (rw.RowState == DataRowState.Unchanged) {
                // Unchanged rows are accepted as they are, so already saved data is not
                // re-validated or rewritten.
                return;
            }



            // DataSets
            UserCredDataSet userCredDataSet = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
            // Lookup data sets are fetched by name. The casts throw if GetDataSet returns a
            // different type for either name.
            CodeDataSet codeDataSet = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

            // Look-ups
            int collID = UserCredDataSetRules.CollID(userCredDataSet);



            #region ItemID

            // A null or negative ItemID is treated as unassigned and replaced with the next ID
            // from _idGen for this table. For example, a new row carrying -1 gets a generated
            // positive ID here, while a row already holding 42 keeps it.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
                rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);

            #endregion


            #region ItemStatus

            // Default value
            if (Convert.IsDBNull(rw.ValExItemStatus))
                rw.ValExItemStatus = ExItemStatusType.None;

            #endregion


            #region UpdKind

            // Default value
            if (Convert.IsDBNull(rw.ValExUpdKind)) {
                // Stored as the enum value. The None check below compares against the same member
                // cast to int.
                rw.ValExUpdKind = ExUpdKindType.None;
            }

            // Validation
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValItemID)) {
                // The error is recorded, but validation goes on, so the remaining field errors are
                // still reported in the same pass.
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }

            // Skip rest of validation if Empty
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None)) {
                // When the update kind is None, the method returns here, so the row gets only its
                // ID, status and update-kind defaults. The empty-mark clearing, the lookups and
                // PostValidate are all skipped.
                return;
            }

            #endregion


            // Empty irrelevant fields
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColItemTypeCode, rw.Table.ColItemTypeID);
            // Each call pairs a code or text column with the ID column it resolves to. The Place
            // ID is paired twice, once with PlaceCode and once with PlaceCodeTree. Because these
            // calls sit after the early return, rows with no update kind keep their marks.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceCode, rw.Table.ColPlaceID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceCodeTree, rw.Table.ColPlaceID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStatusText, rw.Table.ColStatusID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStatusCode, rw.Table.ColStatusID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColRestrictCode, rw.Table.ColRestrictID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPrepTypeCode, rw.Table.ColPrepTypeID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPrepTreatmentCode, rw.Table.ColPrepTreatmentID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColConditionText, rw.Table.ColCondition);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLabelTypeCode, rw.Table.ColLabelTypeID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLabelStatusCode, rw.Table.ColLabelStatusID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLabelTypeCode2, rw.Table.ColLabelTypeID2);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLabelStatusCode2, rw.Table.ColLabelStatusID2);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColItemNoRef, rw.Table.ColItemIDRef);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColSexTypeCode, rw.Table.ColSexTypeID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStoreContainerCode, rw.Table.ColStoreContainerID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStoreMediumCode, rw.Table.ColStoreMediumID);
            // Runs after the paired calls, so the column-specific handling above is applied before
            // the whole row is processed.
            EmptyField.ClearAllEmptyMarks(rw);



            #region ItemMainID

            if (Convert.IsDBNull(rw.ValItemIDMain)) {
                // A row with no main-item ID points to itself as its own main item.
                rw.ValItemIDMain = rw.ValItemID;
            }

            #endregion


            #region ItemUUID

            // The UUID is optional; only a value that is present and fails UuidConvert.IsValid is
            // flagged.
            if (rw.ValItemUuid.HasValue() && !UuidConvert.IsValid(Field.ToString(rw.ValItemUuid))) {
                rw.SetColumnError(rw.Table.ColItemUuid, ValueInvalidText());
            }

            #endregion


            #region ItemTypeID

            // Validation
            if (rw.ValItemTypeCode.HasValue() || rw.ValItemTypeID.HasValue()) {
                // The code wins over the ID when both are present. The ID is used only when the
                // code is empty.
                ItemTypeTable it = codeDataSet.ItemTypeTable;
                ItemTypeTableRow itr = null;

                if (rw.ValItemTypeCode.HasValue()) {
                    itr = FindRowByField(it, it.ColItemTypeCode, Field.ToString(rw.ValItemTypeCode)) as ItemTypeTableRow;
                } else {
                    itr = it.FindByItemTypeID(Convert.ToInt32(rw.ValItemTypeID));
                }

                if (itr != null) {
                    // Both fields are overwritten from the lookup row, so a code entered in any
                    // form supported by FindRowByField ends up stored with the table's own code
                    // and matching ID.
                    rw.ValItemTypeID = itr.ValItemTypeID;
                    rw.ValItemTypeCode = itr.ValItemTypeCode;
                } else {
                    // Clearing the ID makes the PlaceID and ItemStatusID sections below skip
                    // entirely, because both are guarded by the ItemTypeID having a value. Only
                    // the type error is then reported for this row.
                    rw.ValItemTypeID = DBNull.Value;
                    rw.SetColumnError(rw.Table.ColItemTypeCode, ValueInvalidText());
                }
            } else {
                // With neither code nor ID given, the ItemTypeID stays empty as well, so the place
                // and status sections are also skipped.
                rw.SetColumnError(rw.Table.ColItemTypeCode, ValueMissingText());
            }

            #endregion


            #region ObjectID

            // Validation
            if (!rw.ValObjectID.HasValue()) {
                // Only presence is checked; the value itself is not looked up.
                rw.SetColumnError(rw.Table.ColObjectID, ValueMissingText());
            }


            // Default value
            if (Convert.IsDBNull(rw.ValIsCurrent)) rw.ValIsCurrent = true;

            #endregion


            #region PlaceID

            // Place resolution needs a resolved item type, because the location's item type is
            // compared against the row's below.
            if (rw.ValItemTypeID.HasValue()) {
                // Default value
                if (!rw.ValPlaceCode.HasValue() && !rw.ValPlaceCodeTree.HasValue() && !rw.ValPlaceID.HasValue()) {
                    // When code, tree code and ID are all empty, the place code defaults to "_".
                    // The next step then copies it into the tree code, so a lookup is still
                    // attempted.
                    rw.ValPlaceCode = "_";
                }

                if (!rw.ValPlaceCodeTree.HasValue() && rw.ValPlaceCode.HasValue()) {
                    // The tree code takes over the place code, so later steps search by the tree
                    // value even when only the plain code was entered.
                    rw.ValPlaceCodeTree = rw.ValPlaceCode;
                }

                // Validation
                if (rw.ValPlaceCodeTree.HasValue() || rw.ValPlaceID.HasValue()) {
                    // The tree code is used before the ID. The lookups by code are scoped to the
                    // user's collection; the lookup by ID is not.
                    CollLocationTable clt = codeDataSet.CollLocationTable;

                    CollLocationTableRow cltr = null;
                    bool wildCardSearch = false;

                    if (rw.ValPlaceCodeTree.HasValue()) {
                        // When the tree code contains the first code wildcard, the search matches
                        // the collection and the PlaceCodeTree column.
                        if (Field.ToString(rw.ValPlaceCodeTree).Contains(FieldConstraints.CodeWildcard(0))) {
                           cltr = FindRowByField(clt, new DataColumn[] { clt.ColCollID, clt.ColPlaceCodeTree }, new string[] { Field.ToString(collID), Field.ToString(rw.ValPlaceCodeTree) }) as CollLocationTableRow;
                        } else { //not using wildcards in the placecode - then search on the place code
                            // Without a wildcard, the entered value is matched against the plain
                            // PlaceCode column instead. The flag is set only on this path, so only
                            // here does the extra check below for use elsewhere run.
                            cltr = FindRowByField(clt, new DataColumn[] { clt.ColCollID, clt.ColPlaceCode }, new string[] { Field.ToString(collID), Field.ToString(rw.ValPlaceCodeTree) }) as CollLocationTableRow;
                            wildCardSearch = true;
                        }
                    } else {
                        // Lookup by primary key; no collection filter applies on this path.
                        cltr = clt.FindByPlaceID(Convert.ToInt32(rw.ValPlaceID));
                    }

                    if (cltr != null) {
                        // Each failed condition appends a phrase with a leading space. For
                        // example, an inactive location whose Category is not 0 produces " Not a
                        // collecting area Collecting area is not active", which is shown after the
                        // invalid-value text and a colon.
                        string err = string.Empty;
                        if(wildCardSearch && IsPlaceCodeFoundElsewhere(dbSettings, cltr))
                        {
                             // Asks the database whether the matched place code is in use for
                             // another place, through IsPlaceCodeFoundElsewhere.
                             err += " Tree match without wildcards required";
                        }
                        if (!cltr.ValCategory.Equals(0))
                            err += " Not a collecting area";
                        // A location with no item type accepts any item type. One that has an item
                        // type must match the row's resolved ItemTypeID.
                        if (!cltr.ValItemTypeID.Equals(rw.ValItemTypeID) && cltr.ValItemTypeID.HasValue())
                            err += " Item types do not correspond";
                        if (!cltr.ValActive.Equals(true))
                            err += " Collecting area is not active";

                        if (err.Length == 0) {
                            // The canonical ID, code and tree code are copied back only when every
                            // condition passed. On failure, the entered values stay as they are so
                            // the user can correct them.
                            rw.ValPlaceID = cltr.ValPlaceID;
                            rw.ValPlaceCode = cltr.ValPlaceCode;
                            rw.ValPlaceCodeTree = cltr.ValPlaceCodeTree;
                        } else {
                            rw.SetColumnError(rw.Table.ColPlaceCode, ValueInvalidText() + ": " + err);
                        }
                    } else {
                        // Also reached when a wildcard or code search finds no match in the user's
                        // collection.
                        rw.SetColumnError(rw.Table.ColPlaceCode, ValueInvalidText() + ": No accession area");
                    }
                } else {
                    rw.SetColumnError(rw.Table.ColPlaceCode, ValueMissingText());
                }
            }

            #endregion


            #region ItemStatusID

            // Status, like place, is resolved only once an item type is known, because statuses
            // are defined per item type.
            if (rw.ValItemTypeID.HasValue()) {
                // Default value
                if (!rw.ValStatusText.HasValue() && !rw.ValStatusID.HasValue()) {
                    // The default applies only when both text and ID are empty; a status code can
                    // still be present. For example, with code "X" and nothing else, the text
                    // becomes "Present", but the code is searched first below, and a match
                    // overwrites the text.
                    rw.ValStatusText = "Present";
                }

                // Validation
                if (rw.ValStatusCode.HasValue() || rw.ValStatusText.HasValue() || rw.ValStatusID.HasValue()) {
                    ItemStatusTable ist = codeDataSet.ItemStatusTable;
                    ItemStatusTableRow istr = null;

                    // The order of precedence is code, then text, then ID. The code and text
                    // searches include the item type in their keys.
                    if (rw.ValStatusCode.HasValue()) {
                        istr = FindRowByField(ist, new DataColumn[] { ist.ColStatusCode, ist.ColItemTypeID }, new string[] { Field.ToString(rw.ValStatusCode), Field.ToString(rw.ValItemTypeID) }) as ItemStatusTableRow;
                    } else if (rw.ValStatusText.HasValue()) {
                        istr = FindRowByField(ist, new DataColumn[] { ist.ColStatusText, ist.ColItemTypeID }, new string[] { Field.ToString(rw.ValStatusText), Field.ToString(rw.ValItemTypeID) }) as ItemStatusTableRow;
                    } else {
                        // Lookup by ID is not filtered by item type, which is why the match below
                        // re-checks the item type.
                        istr = ist.FindByStatusID(Convert.ToInt32(rw.ValStatusID));
                    }

                    // Rejects a status row found by ID that belongs to a different item type, even
                    // though it exists.
                    if (istr != null && istr.ValItemTypeID.Equals(rw.ValItemTypeID)) {
                        rw.ValStatusID = istr.ValStatusID;
                        rw.ValStatusCode = istr.ValStatusCode;
                        rw.ValStatusText = istr.ValStatusText;
                    } else {
                        rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
                    }
                } else {
                    rw.SetColumnError(rw.Table.ColStatusText, ValueMissingText());
                }
            }

            #endregion


            #region StatusDate

            // Default value
            if (!rw.ValStatusDate.HasValue()) {
                // A missing status date defaults to today, formatted with the first partial date
                // pattern, so the validity check below sees a value in the expected form.
                rw.ValStatusDate = DateTime.Now.ToString(FormatConstraints.DatePartial(0));
            }

            // Validation
            if (rw.ValStatusDate.HasValue() && rw.ValStatusDate.Equals("0")) {
                // The literal "0" is replaced with the second partial date pattern before
                // validation.
                rw.ValStatusDate = FormatConstraints.DatePartial(2);
            }

            if (!DatePartial.IsValid(rw.ValStatusDate)) {
                rw.SetColumnError(rw.Table.ColStatusDate, ValueInvalidText());
            }


            // Default value
            if (Convert.IsDBNull(rw.ValStatusPerson)) {
                // Defaults to the current user's initials from the credentials data set.
                rw.ValStatusPerson = UserCredDataSetRules.UserInit(userCredDataSet);
            }

            #endregion


            #region RestrictID

            // Restriction is optional; nothing is checked when both code and ID are empty. The
            // code takes precedence over the ID.
            if (rw.ValRestrictCode.HasValue() || rw.ValRestrictID.HasValue()) {
                RestrictionTable rt = codeDataSet.RestrictionTable;
                RestrictionTableRow rtr = null;

                if (rw.ValRestrictCode.HasValue()) {
                    rtr = FindRowByField(rt, rt.ColRestrictCode, Field.ToString(rw.ValRestrictCode)) as RestrictionTableRow;
                } else {
                    rtr = rt.FindByRestrictID(Convert.ToInt32(rw.ValRestrictID));
                }

                if (rtr != null) {
                    rw.ValRestrictID = rtr.ValRestrictID;
                    rw.ValRestrictCode = rtr.ValRestrictCode;
                } else {
                    rw.SetColumnError(rw.Table.ColRestrictCode, ValueInvalidText());
                }
            }

            #endregion


            #region PrepTypeID

            if (rw.ValPrepTypeCode.HasValue() || rw.ValPrepTypeID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValPrepTypeCode.HasValue()) {
                    // Code-list lookups are scoped by collection, item type and list kind. A code
                    // valid for another item type or list is therefore not found.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValPrepTypeCode, rw.ValItemTypeID, CodeListType.PrepType);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValPrepTypeID, rw.ValItemTypeID, CodeListType.PrepType);
                }

                if (cltr != null) {
                    rw.ValPrepTypeID = cltr.ValCodeID;
                    rw.ValPrepTypeCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColPrepTypeCode, ValueInvalidText());
                }
            }

            #endregion


            #region PrepTreatmentID

            if (rw.ValPrepTreatmentCode.HasValue() || rw.ValPrepTreatmentID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValPrepTreatmentCode.HasValue()) {
                    // The same pattern as PrepType, using the PrepTreatment list.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValPrepTreatmentCode, rw.ValItemTypeID, CodeListType.PrepTreatment);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValPrepTreatmentID, rw.ValItemTypeID, CodeListType.PrepTreatment);
                }

                if (cltr != null) {
                    rw.ValPrepTreatmentID = cltr.ValCodeID;
                    rw.ValPrepTreatmentCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColPrepTreatmentCode, ValueInvalidText());
                }
            }

            #endregion


            #region Condition

            // Validation
            if (rw.ValConditionText.HasValue() || rw.ValCondition.HasValue()) {
                // Text takes precedence over the numeric condition. When text is present it is
                // parsed into the number; otherwise the number is turned back into text.
                if (rw.ValConditionText.HasValue()) {
                    try {
                        // Enum.Parse ignores case here and also accepts a numeric string, even one
                        // that is not a defined member. Any text it cannot parse throws and is
                        // caught below.
                        rw.ValCondition = Enum.Parse(typeof(ItemConditionType), Field.ToString(rw.ValConditionText), true);
                    }
                    catch {
                        // A failed parse leaves the condition empty, and the check that follows
                        // turns that into an invalid-text error.
                        rw.ValCondition = DBNull.Value;
                    }

                    if (!rw.ValCondition.HasValue()) {
                        rw.SetColumnError(rw.Table.ColConditionText, ValueInvalidText());
                    }
                } else {
                    try {
                        // Casting an undefined number to the enum does not throw, and its ToString
                        // gives the number itself. Only a value that cannot convert to int reaches
                        // the catch.
                        rw.ValConditionText = ((ItemConditionType)Convert.ToInt32(rw.ValCondition)).ToString();
                    }
                    catch {
                        rw.SetColumnError(rw.Table.ColConditionText, ValueInvalidText());
                    }
                }
            }

            #endregion


            #region LabelTypeID

            if (rw.ValLabelTypeCode.HasValue() || rw.ValLabelTypeID.HasValue()) {
                LabelTypeTable lt = codeDataSet.LabelTypeTable;
                LabelTypeTableRow ltr = null;

                if (rw.ValLabelTypeCode.HasValue()) {
                    // Label types are keyed by label code and item type together, so the same code
                    // may exist once per item type.
                    ltr = FindRowByField(lt, new DataColumn[] { lt.ColLabelCode, lt.ColItemTypeID }, new string[] { Field.ToString(rw.ValLabelTypeCode), Field.ToString(rw.ValItemTypeID) }) as LabelTypeTableRow;
                } else {
                    ltr = lt.FindByLabelTypeID(Convert.ToInt32(rw.ValLabelTypeID));
                }

                // Re-checks the item type because the ID path above does not filter by it.
                if (ltr != null && ltr.ValItemTypeID.Equals(rw.ValItemTypeID)) {
                    rw.ValLabelTypeID = ltr.ValLabelTypeID;
                    rw.ValLabelTypeCode = ltr.ValLabelCode;
                } else {
                    rw.SetColumnError(rw.Table.ColLabelTypeCode, ValueInvalidText());
                }
            }

            #endregion


            #region LabelStatusID

            if (rw.ValLabelStatusCode.HasValue() || rw.ValLabelStatusID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValLabelStatusCode.HasValue()) {
                    // Unlike PrepType, label status lookups pass no item type, so they are scoped
                    // only by collection and list kind.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValLabelStatusCode, CodeListType.LabelStatus);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValLabelStatusID, CodeListType.LabelStatus);
                }

                if (cltr != null) {
                    rw.ValLabelStatusID = cltr.ValCodeID;
                    rw.ValLabelStatusCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColLabelStatusCode, ValueInvalidText());
                }
            }

            #endregion


            #region LabelTypeID2

            if (rw.ValLabelTypeCode2.HasValue() || rw.ValLabelTypeID2.HasValue()) {
                LabelTypeTable lt = codeDataSet.LabelTypeTable;
                LabelTypeTableRow ltr = null;

                if (rw.ValLabelTypeCode2.HasValue()) {
                    // The second label uses the same table and rules as the first, writing to the
                    // "2" columns.
                    ltr = FindRowByField(lt, new DataColumn[] { lt.ColLabelCode, lt.ColItemTypeID }, new string[] { Field.ToString(rw.ValLabelTypeCode2), Field.ToString(rw.ValItemTypeID)}) as LabelTypeTableRow;
                } else {
                    ltr = lt.FindByLabelTypeID(Convert.ToInt32(rw.ValLabelTypeID2));
                }

                if (ltr != null && ltr.ValItemTypeID.Equals(rw.ValItemTypeID)) {
                    rw.ValLabelTypeID2 = ltr.ValLabelTypeID;
                    rw.ValLabelTypeCode2 = ltr.ValLabelCode;
                } else {
                    rw.SetColumnError(rw.Table.ColLabelTypeCode2, ValueInvalidText());
                }
            }

            #endregion


            #region LabelStatusID2

            if (rw.ValLabelStatusCode2.HasValue() || rw.ValLabelStatusID2.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValLabelStatusCode2.HasValue()) {
                    // The second label status uses the same LabelStatus list as the first.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValLabelStatusCode2, CodeListType.LabelStatus);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValLabelStatusID2, CodeListType.LabelStatus);
                }

                if (cltr != null) {
                    rw.ValLabelStatusID2 = cltr.ValCodeID;
                    rw.ValLabelStatusCode2 = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColLabelStatusCode2, ValueInvalidText());
                }
            }

            #endregion


            #region SexTypeID

            if (rw.ValSexTypeCode.HasValue() || rw.ValSexTypeID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValSexTypeCode.HasValue()) {
                    // Sex type is looked up without an item type, as with label status.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValSexTypeCode, CodeListType.SexType);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValSexTypeID, CodeListType.SexType);
                }

                if (cltr != null) {
                    rw.ValSexTypeID = cltr.ValCodeID;
                    rw.ValSexTypeCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColSexTypeCode, ValueInvalidText());
                }
            }

            #endregion


            #region MapCoordX/Y

            // Validates the X/Y map coordinates by reusing the CollItem coordinate rules.
            ValidateMapCoord(rw, codeDataSet, collID);

            #endregion


            #region CoordPrecision

            // Validation
            object newCoordPrecision;
            // On success, the formatted value replaces the stored one; on failure, the original
            // value is kept and the column is flagged.
            if (!Misc.FormatDecimal(rw.ValCoordPrecision, 6, 2, out newCoordPrecision)) {
                rw.SetColumnError(rw.Table.ColCoordPrecision, ValueInvalidText());
            } else {
                rw.ValCoordPrecision = newCoordPrecision;
            }


            // Validation
            object newAltitude;
            // Altitude uses the same FormatDecimal arguments as CoordPrecision.
            if (!Misc.FormatDecimal(rw.ValAltitude, 6, 2, out newAltitude)) {
                rw.SetColumnError(rw.Table.ColAltitude, ValueInvalidText());
            } else {
                rw.ValAltitude = newAltitude;
            }

            #endregion


            #region PlantPropItemID

            // Validation
            if (rw.ValItemNoRef.HasValue() || rw.ValItemIDRef.HasValue()) {
                // A fresh data set is created for each validated row with a reference, so this
                // section queries the database once per such row.
                CollectionDataSet cds = new CollectionDataSet();

                CollItemRef01View tb = cds.CollItemRef01View;
                CollItemRef01ViewRow rw1 = tb.NewRow();
                // The referenced item is searched within the same base object as this row.
                rw1.ValObjectIDBase = rw.ValObjectID;

                if (rw.ValItemNoRef.HasValue()) {
                    // The accession number takes precedence; the ID is used only when no number is
                    // given.
                    rw1.ValItemAccNoFull = rw.ValItemNoRef;
                } else {
                    rw1.ValItemID = rw.ValItemIDRef;
                }

                // Passes the filled row to SeekDataDirect; any matches are loaded into tb.
                DataSetRules.SeekDataDirect(dbSettings, tb, rw1, null);

                if (tb.Count > 0) {
                    // Only the first match is used; both the reference ID and the full accession
                    // number are copied back from it.
                    rw1 = tb[0];
                    rw.ValItemIDRef = rw1.ValItemID;
                    rw.ValItemNoRef = rw1.ValItemAccNoFull;
                }
                else {
                    // No match leaves the entered reference in place and flags the number column.
                    rw.SetColumnError(rw.Table.ColItemNoRef, ValueInvalidText());
                }
            }

            #endregion


            #region Height

            // Validation
            object newHeight;
            // The IsValidMeasure helpers return the normalized value through the out parameter,
            // which replaces the field only on success.
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValHeight, out newHeight)) {
                rw.SetColumnError(rw.Table.ColHeight, ValueInvalidText());
            } else {
                rw.ValHeight = newHeight;
            }

            #endregion


            #region StemGirthDiam

            // Runs before the diameter and girth checks, so those checks see the row as this call
            // leaves it.
            CollInspTableRules.CalcGirthDiam(rw);

            // Validation
            object newStemDiam;
            if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemDiam, out newStemDiam)) {
                rw.SetColumnError(rw.Table.ColStemDiam, ValueInvalidText());
            } else {
                rw.ValStemDiam = newStemDiam;
            }

            // Validation
            object newStemGirth;
            if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemGirth, out newStemGirth)) {
                rw.SetColumnError(rw.Table.ColStemGirth, ValueInvalidText());
            } else {
                rw.ValStemGirth = newStemGirth;
            }

            #endregion


            #region StemDiamTypeCode

            if (rw.ValStemDiamTypeCode.HasValue() || rw.ValStemDiamTypeID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValStemDiamTypeCode.HasValue()) {
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValStemDiamTypeCode, CodeListType.StemDiamType);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValStemDiamTypeID, CodeListType.StemDiamType);
                }

                if (cltr != null) {
                    rw.ValStemDiamTypeID = cltr.ValCodeID;
                    rw.ValStemDiamTypeCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColStemDiamTypeCode, ValueInvalidText());
                }
            }

            #endregion


            #region StemDiamHeight

            // Validation
            object newStemDiamHeight;
            // The StemDiamHeight check uses the same 5_2 measure check as Height.
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValStemDiamHeight, out newStemDiamHeight)) {
                rw.SetColumnError(rw.Table.ColStemDiamHeight, ValueInvalidText());
            } else {
                rw.ValStemDiamHeight = newStemDiamHeight;
            }

            #endregion


            #region CrownRadius

            // Validation
            object newCrownN;
            // The four crown radii, for N, S, E and W, are each checked on their own, so every bad
            // one gets its own column error.
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownN, out newCrownN)) {
                rw.SetColumnError(rw.Table.ColCrownN, ValueInvalidText());
            } else {
                rw.ValCrownN = newCrownN;
            }

            // Validation
            object newCrownS;
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownS, out newCrownS)) {
                rw.SetColumnError(rw.Table.ColCrownS, ValueInvalidText());
            } else {
                rw.ValCrownS = newCrownS;
            }

            // Validation
            object newCrownE;
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownE, out newCrownE)) {
                rw.SetColumnError(rw.Table.ColCrownE, ValueInvalidText());
            } else {
                rw.ValCrownE = newCrownE;
            }

            // Validation
            object newCrownW;
            if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownW, out newCrownW)) {
                rw.SetColumnError(rw.Table.ColCrownW, ValueInvalidText());
            } else {
                rw.ValCrownW = newCrownW;
            }

            #endregion


            #region PropNeedDate

            // Only the date format is checked; there is no default for this date.
            if (!DatePartial.IsValid(rw.ValPropNeedDate)) {
                rw.SetColumnError(rw.Table.ColPropNeedDate, ValueInvalidText());
            }

            #endregion


            #region PropGerm

            // This block runs only when a germination count or rate is entered.
            if (rw.ValPropGermCount.HasValue() || rw.ValPropGermRate.HasValue()) {
                int quant = -1;
                // int.TryParse sets quant to 0 when parsing fails, overwriting the -1, so an empty
                // or non-numeric quantity skips the recalculation below.
                int.TryParse(Field.ToString(rw.ValPropQuantity), out quant);

                int germ = -1;
                // An unparseable count is forced back to -1, so the germ >= 0 test below fails and
                // no rate is calculated.
                if (!int.TryParse(Field.ToString(rw.ValPropGermCount), out germ))
                    germ = -1;

                // The rate is recalculated whenever quantity is positive and a count is given,
                // replacing any rate that was entered. For example, 30 germinated of 40 gives 75.
                // A count larger than the quantity gives a rate over 100, which the range check
                // below marks invalid.
                if (quant > 0 && germ >= 0) {
                    float germRate = (float) germ / (float) quant * 100;
                    rw.ValPropGermRate = germRate;
                }

                if (rw.ValPropGermRate.HasValue()) {
                    // A rate entered directly and a calculated one are checked the same way,
                    // against the range 0 to 100 inclusive.
                    decimal pGR = Convert.ToDecimal(rw.ValPropGermRate);
                    if (pGR < 0 || pGR > 100) {
                        rw.SetColumnError(rw.Table.ColPropGermRate, ValueInvalidText());
                    }
                }
            }

            #endregion


            #region StoreContainerCode

            if (rw.ValStoreContainerCode.HasValue() || rw.ValStoreContainerID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValStoreContainerCode.HasValue()) {
                    // Storage container and medium are scoped by collection, item type and list
                    // kind, like the preparation lists.
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValStoreContainerCode, rw.ValItemTypeID, CodeListType.StorageContainer);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValStoreContainerID, rw.ValItemTypeID, CodeListType.StorageContainer);
                }

                if (cltr != null) {
                    rw.ValStoreContainerID = cltr.ValCodeID;
                    rw.ValStoreContainerCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColStoreContainerCode, ValueInvalidText());
                }
            }

            #endregion


            #region StoreMediumCode

            if (rw.ValStoreMediumCode.HasValue() || rw.ValStoreMediumID.HasValue()) {
                CodeListTableRow cltr = null;

                if (rw.ValStoreMediumCode.HasValue()) {
                    cltr = codeDataSet.GetCodeListTableRowByCode(collID, rw.ValStoreMediumCode, rw.ValItemTypeID, CodeListType.StorageMedium);
                } else {
                    cltr = codeDataSet.GetCodeListTableRowByID(collID, rw.ValStoreMediumID, rw.ValItemTypeID, CodeListType.StorageMedium);
                }

                if (cltr != null) {
                    rw.ValStoreMediumID = cltr.ValCodeID;
                    rw.ValStoreMediumCode = cltr.ValCodeValue;
                } else {
                    rw.SetColumnError(rw.Table.ColStoreMediumCode, ValueInvalidText());
                }
            }

            #endregion


            #region CreatedDate

            // Only the date format is checked; no default is set for the created date.
            if (!DatePartial.IsValid(rw.ValCreatedDate)) {
                rw.SetColumnError(rw.Table.ColCreatedDate, ValueInvalidText());
            }

            #endregion




            // Finished
            PostValidate(rw);
        }

        /// <summary>
        /// Returns false without a database call when there is no row or no place code. Otherwise
        /// it asks CodeAccess whether the code is in use, passing the place's own ID as well as its
        /// collection.
        /// </summary>
        private static bool IsPlaceCodeFoundElsewhere(DbSettings dbSettings, CollLocationTableRow cltr)
        {
            if(cltr==null || !cltr.ValPlaceCode.HasValue())
                return false;

            // check whether this placecode is in use elsewhere
            CodeAccess cda = new CodeAccess(dbSettings);
            try
            {
                // The CodeAccess instance is disposed in the finally block, including when this
                // call throws.
                if (cda.IsPlaceCodeInUse(cltr.ValPlaceCode, cltr.ValCollID, cltr.ValPlaceID, false))
                    return true;
            }
            finally
            {
               if(cda!=null) cda.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Uses a throwaway CollItemTable row so that CollItemTableRules.SetCoord can work on this
        /// row's data without a CollItemTable row existing.
        /// </summary>
        private static void ValidateMapCoord(ExCollItemTableRow rw, CodeDataSet codeDataSet, int collID)
        {
            // Pairs the X and Y coordinate columns before the values are copied out.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColMapCoordX, rw.Table.ColMapCoordY);

            // Delegate to CollItemTableRules.SetCoord() (coordinates are in the same format)
            CollItemTable temp = new CollItemTable();
            CollItemTableRow tempRow = temp.NewRow();

            // The values and errors go out, SetCoord runs, and the values and errors come back.
            // The order matters: errors copied in first survive the round trip unless SetCoord
            // changes them.
            SetValuesCollItem(rw, tempRow);
            CollItemTableRules.SetCoord(tempRow, codeDataSet, collID);
            SetErrorsCollItem(tempRow, rw);
        }

        /// <summary>
        /// Copies each column that has the same name in both tables, value and error together.
        /// Columns that exist in only one table are ignored.
        /// </summary>
        private static void SetValuesCollItem(ExCollItemTableRow a, CollItemTableRow e)
        {
            ExCollItemTable tb1 = a.Table;
            CollItemTable tb2 = e.Table;

            foreach (DataColumn c in tb1.Columns)
            {
                if (tb2.Columns.Contains(c.ColumnName))
                {
                    DataColumn c2 = tb2.Columns[c.ColumnName];
                    e[c2] = a[c];
                    // Copies existing errors so the write-back in SetErrorsCollItem does not wipe
                    // errors set earlier in the row-level Validate.
                    e.SetColumnError(c2, a.GetColumnError(c));
                }
            }
        }

        /// <summary>
        /// The mirror of SetValuesCollItem: every shared column's value and error on the ExCollItem
        /// row is replaced from the temporary row.
        /// </summary>
        private static void SetErrorsCollItem(CollItemTableRow e, ExCollItemTableRow a)
        {
            CollItemTable tb1 = e.Table;
            ExCollItemTable tb2 = a.Table;

            foreach (DataColumn c in tb1.Columns)
            {
                if (tb2.Columns.Contains(c.ColumnName))
                {
                    DataColumn c2 = tb2.Columns[c.ColumnName];
                    // Values are written back too, so any normalization SetCoord made reaches the
                    // real row.
                    a[c2] = e[c];
                    // Setting an empty error here clears that column's error on the real row.
                    a.SetColumnError(c2, e.GetColumnError(c));
                }
            }
        }
    }
}
