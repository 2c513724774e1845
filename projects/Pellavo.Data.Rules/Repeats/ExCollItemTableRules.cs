/*
 * Validates and normalises rows of an ExCollItemTable before they are saved. Column errors are
 * recorded on each row with SetColumnError, and validation carries on past them instead of
 * throwing. The table-level Validate raises SyncTable once and then runs the row-level Validate on
 * every row. For each changed row, the row-level Validate assigns an ID and defaults, then
 * resolves each code/ID pair against lookup tables in the CodeDataSet. It also checks dates,
 * measures and the germination rate, and ends with PostValidate. Coordinates are handled by
 * copying the row into a temporary CollItemTableRow, running CollItemTableRules.SetCoord on it,
 * and copying the values and errors back by column name.
 */
using System;
using System.Data;
using System.Diagnostics;
using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Pellavo.Utils.Data.Rules;
using Pellavo.Utils.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules {
	/// <summary>
	/// Regler för objektet "ExcCollItem"
	/// </summary>
	public class ExCollItemTableRules : DataTableRules {
		/// <summary>
		/// One generator per rules instance; it supplies the new ExItemID whenever a row arrives
		/// with a null or negative ID.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private IdGen m_IdGen = new IdGen();

		/// <summary>
		/// Raised once per table-level Validate call, before any row is checked, with the table as
		/// sender.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// Raised per row after the deleted-row check and before the remaining rules; a handler may
		/// delete or detach the row, which is why the row state is tested again right after it.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase) {
		}

		/// <summary>
		/// The cast throws InvalidCastException if dtBase is not an ExCollItemTable, so callers
		/// must pass this table type.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			ExCollItemTable dt = (ExCollItemTable)dtBase;
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());
			for (int i = 0; i < dt.Count; i++) {
				// Rows are validated by index in table order, so any ID generation or lookup side
				// effects happen in that order.
				this.Validate(dbSettings, dt[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Any column error on the row means it needs correcting, and PostValidate is reached only
		/// when no early return fires.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			ExCollItemTableRow rw = (ExCollItemTableRow)rwBase;

			// Clearing first keeps errors from an earlier run from surviving a row that is now
			// correct; EndEdit commits a pending edit so RowState reflects it before the state
			// checks below.
			if (rw.HasErrors) rw.ClearErrors();
			rw.EndEdit();

			//Kontrollera inte borttagna rader
			if (rw.RowState == DataRowState.Deleted) return;

			// Sender is the row itself; handlers can change values before the rules read them.
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			//Kontrollera inte borttagna rader eller rader som har blivit borttagna pga av andra regelvalideringar
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

			//Kontrollera inte oförändrade rader
			if (rw.RowState == DataRowState.Unchanged) return;

			//Hämta datamängder
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
			// Both lookup data sets must be registered under these names in lookupDataSet,
			// otherwise the casts or the member access below fail.
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
			// Collection ID of the current user; it scopes place, code-list and prep/storage
			// lookups to that collection.
			int fldCollID = UserCredDataSetRules.CollID(dsUserCred);


			//SystemID
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = m_IdGen.NextId(dbSettings, rw.Table);


			//Statuskod (ska inte tömmas, sätts i filtreset)
			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;

			//Uppdateringsmetod
			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;
			// An invalid update kind is flagged but does not stop validation by itself.
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValItemID))
				rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
			// When the update kind equals 0, only the ID, status and update-kind defaults have
			// been applied; the remaining rules and PostValidate are skipped.
			if (Equals(rw.ValExUpdKind, 0))
				return; //Ej valda, gå ut

			//Töm fält som inte används
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColItemTypeCode, rw.Table.ColItemTypeID);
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
			// Handles any marks left on the row's other columns.
			EmptyField.ClearAllEmptyMarks(rw);


			//Objekt-ID-main
			if (Convert.IsDBNull(rw.ValItemIDMain))
				rw.ValItemIDMain = rw.ValItemID;

			// An empty UUID is allowed; only a present value that UuidConvert rejects is flagged.
			if (Field.HasValue(rw.ValItemUuid) && !UuidConvert.IsValid(Field.ToString(rw.ValItemUuid)))
				rw.SetColumnError(rw.Table.ColItemUuid, ValueInvalidText());

			//TypobjektID
			if (Field.HasValue(rw.ValItemTypeCode) || Field.HasValue(rw.ValItemTypeID)) {
				Pellavo.Data.Common.ItemTypeTable dtItemType = dsCode.ItemTypeTable;
				Pellavo.Data.Common.ItemTypeTableRow rwItemType = null;

				// The code takes precedence over the ID; the ID is used only when no code is
				// given.
				if (Field.HasValue(rw.ValItemTypeCode))
					rwItemType = FindRowByField(dtItemType, dtItemType.ColItemTypeCode, Field.ToString(rw.ValItemTypeCode)) as Pellavo.Data.Common.ItemTypeTableRow;
				else
					rwItemType = dtItemType.FindByItemTypeID(Convert.ToInt32(rw.ValItemTypeID));
				// A match rewrites both fields from the lookup row, so a row entered with only a
				// code gets its ID, and the reverse.
				if (rwItemType != null) {
					rw.ValItemTypeID = rwItemType.ValItemTypeID;
					rw.ValItemTypeCode = rwItemType.ValItemTypeCode;
				} else {
					// Clearing the ID on a failed lookup matters because the place and status
					// blocks below run only while ValItemTypeID has a value.
					rw.ValItemTypeID = Convert.DBNull;
					rw.SetColumnError(rw.Table.ColItemTypeCode, ValueInvalidText());
				}
			} else {
				// Item type is mandatory: neither code nor ID present is reported as missing.
				rw.SetColumnError(rw.Table.ColItemTypeCode, ValueMissingText());
			}

			//ObjektID
			if (!Field.HasValue(rw.ValObjectID))
				rw.SetColumnError(rw.Table.ColObjectID, ValueMissingText());

			//Är aktuell rad
			if (Convert.IsDBNull(rw.ValIsCurrent))
				rw.ValIsCurrent = true;


			//Placeringskod
			if (Field.HasValue(rw.ValItemTypeID)) { //Kräver ItemTypeId!
				// Default.PlaceCode is applied only when code, tree and ID are all empty; any one
				// of them suppresses the default.
				if (!Field.HasValue(rw.ValPlaceCode) && !Field.HasValue(rw.ValPlaceCodeTree) && !Field.HasValue(rw.ValPlaceID))
					rw.ValPlaceCode = Default.PlaceCode;

				// A plain code is copied into the tree field so the lookup below has a single text
				// input to examine.
				if (!Field.HasValue(rw.ValPlaceCodeTree) && Field.HasValue(rw.ValPlaceCode))
					rw.ValPlaceCodeTree = rw.ValPlaceCode;
				if (Field.HasValue(rw.ValPlaceCodeTree) || Field.HasValue(rw.ValPlaceID)) {
					Pellavo.Data.Common.CollLocationTable dtPlace = dsCode.CollLocationTable;
					Pellavo.Data.Common.CollLocationTableRow rwPlace = null;
					bool isUsePlaceCode = false;
					// Tree text takes precedence over the place ID.
					if (Field.HasValue(rw.ValPlaceCodeTree)) {
						// With the separator, the text is matched as a full tree path within the
						// user's collection; without it, it is matched as a plain place code in
						// that collection and isUsePlaceCode is set so the in-use check runs.
						if (Field.ToString(rw.ValPlaceCodeTree).Contains(Default.PlaceCodeSeparator))
							rwPlace = FindRowByField(dtPlace, new DataColumn[] { dtPlace.ColCollID, dtPlace.ColPlaceCodeTree }, new string[] { Field.ToString(fldCollID), Field.ToString(rw.ValPlaceCodeTree) }) as Pellavo.Data.Common.CollLocationTableRow;
						else {
							rwPlace = FindRowByField(dtPlace, new DataColumn[] { dtPlace.ColCollID, dtPlace.ColPlaceCode }, new string[] { Field.ToString(fldCollID), Field.ToString(rw.ValPlaceCodeTree) }) as Pellavo.Data.Common.CollLocationTableRow;
							isUsePlaceCode = true;
						}
					} else
						rwPlace = dtPlace.FindByPlaceID(Convert.ToInt32(rw.ValPlaceID));
					if (rwPlace != null) {
						// Reasons are concatenated, so several failures show together; for example
						// an inactive place with a non-zero category gets both PlaceCantMove and
						// PlaceInActive appended.
						string cantMove = string.Empty;
						if (isUsePlaceCode && IsPlaceCodeInUse(dbSettings, rwPlace))
							cantMove += Default.PlaceCodeInUse;
						// Any category other than 0 blocks the move.
						if (!Equals(rwPlace.ValCategory, 0))
							cantMove += Default.PlaceCantMove;
						// A place bound to another item type is rejected, while a place with no
						// item type accepts any.
						if (!Equals(rwPlace.ValItemTypeID, rw.ValItemTypeID)
							&& Field.HasValue(rwPlace.ValItemTypeID))
							cantMove += Default.PlaceCantType;
						// Only a place whose active flag equals true passes; null or false both
						// fail.
						if (!Equals(rwPlace.ValActive, true))
							cantMove += Default.PlaceInActive;
						// Only when every check passed are ID, code and tree rewritten from the
						// place row, which normalises whichever one was entered.
						if (cantMove.Length == 0) {
							rw.ValPlaceID = rwPlace.ValPlaceID;
							rw.ValPlaceCode = rwPlace.ValPlaceCode;
							rw.ValPlaceCodeTree = rwPlace.ValPlaceCodeTree;
						} else
							rw.SetColumnError(rw.Table.ColPlaceCode, ValueInvalidText() + Default.PlaceCantMoveReason + cantMove);
					} else
						rw.SetColumnError(rw.Table.ColPlaceCode, ValueInvalidText() + Default.PlaceCantFind);
				} else
					rw.SetColumnError(rw.Table.ColPlaceCode, ValueMissingText());
			}
			// Drops the first two characters when the comment starts with Default.Place; the
			// status, property and general comments below use the same pattern.
			if (Field.ToString(rw.ValPlaceComment).StartsWith(Default.Place)) //Undvik "K. " i platskommentaren
rw.ValPlaceComment = Field.ToString(rw.ValPlaceComment).Substring(2);


			//Statuskod (före status, dvs i nuläget TextUni)
			if (Field.HasValue(rw.ValItemTypeID)) { //Kräver ItemTypeId!
				// The default text applies when text and ID are empty, even if a status code is
				// set; the code still wins in the lookup order below.
				if (!Field.HasValue(rw.ValStatusText) && !Field.HasValue(rw.ValStatusID))
					rw.ValStatusText = Default.Status;

				if (Field.HasValue(rw.ValStatusCode) || Field.HasValue(rw.ValStatusText) || Field.HasValue(rw.ValStatusID)) {
					Pellavo.Data.Common.ItemStatusTable dtItemStatus = dsCode.ItemStatusTable;
					Pellavo.Data.Common.ItemStatusTableRow rwItemStatus = null;
					// Code and text lookups filter on the row's item type; the ID lookup does not,
					// which is why the result is re-checked below.
					if (Field.HasValue(rw.ValStatusCode))
						rwItemStatus = FindRowByField(dtItemStatus, 
							new[] { dtItemStatus.ColStatusCode, dtItemStatus.ColItemTypeID }, 
							new[] { Field.ToString(rw.ValStatusCode), Field.ToString(rw.ValItemTypeID) }) as Pellavo.Data.Common.ItemStatusTableRow;
					else if (Field.HasValue(rw.ValStatusText))
						rwItemStatus = FindRowByField(dtItemStatus, new[] { dtItemStatus.ColStatusText, dtItemStatus.ColItemTypeID }, new[] { Field.ToString(rw.ValStatusText), Field.ToString(rw.ValItemTypeID) }) as Pellavo.Data.Common.ItemStatusTableRow;
					else
						rwItemStatus = dtItemStatus.FindByStatusID(Convert.ToInt32(rw.ValStatusID));
					// The found status must belong to the row's item type; a status ID from
					// another item type is rejected.
					if (rwItemStatus != null && Equals(rwItemStatus.ValItemTypeID, rw.ValItemTypeID)) {
						rw.ValStatusID = rwItemStatus.ValStatusID;
						rw.ValStatusCode = rwItemStatus.ValStatusCode;
						rw.ValStatusText = rwItemStatus.ValStatusText;
					} else
						rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
				} else
					rw.SetColumnError(rw.Table.ColStatusText, ValueMissingText());
			}

			//Statusdatum
			if (!Field.HasValue(rw.ValStatusDate))
				rw.ValStatusDate = DateTime.Now.ToString(DateOp.ConvertPartialDateTimeMask);
			// The default date is filled before the validity check, so an empty status date never
			// fails that check.
			if (Field.HasValue(rw.ValStatusDate) && Equals(rw.ValStatusDate, DatePartial.yyyymmdd))
				rw.ValStatusDate = DatePartial.yyyy;
			// Run on every row, including dates just defaulted or rewritten above.
			if (!DatePartial.IsValid(rw.ValStatusDate))
				rw.SetColumnError(rw.Table.ColStatusDate, ValueInvalidText());

			//Statusperson
			if (Convert.IsDBNull(rw.ValStatusPerson))
				rw.ValStatusPerson = UserCredDataSetRules.UserInit(dsUserCred);

			//Statuskommentar
			if (Field.ToString(rw.ValStatusComment).StartsWith(Default.Place))
				rw.ValStatusComment = Field.ToString(rw.ValStatusComment).Substring(2);

			//Restriktionskod
			if (Field.HasValue(rw.ValRestrictCode) || Field.HasValue(rw.ValRestrictID)) {
				// Restrictions are not tied to item type; code takes precedence over ID.
				Pellavo.Data.Common.RestrictionTable dt = dsCode.RestrictionTable;
				Pellavo.Data.Common.RestrictionTableRow rwTmp = null;
				if (Field.HasValue(rw.ValRestrictCode))
					rwTmp = FindRowByField(dt, dt.ColRestrictCode, Field.ToString(rw.ValRestrictCode)) as Pellavo.Data.Common.RestrictionTableRow;
				else
					rwTmp = dt.FindByRestrictID(Convert.ToInt32(rw.ValRestrictID));
				if (rwTmp != null) {
					rw.ValRestrictID = rwTmp.ValRestrictID;
					rw.ValRestrictCode = rwTmp.ValRestrictCode;
				} else
					rw.SetColumnError(rw.Table.ColRestrictCode, ValueInvalidText());
			}

			//Förädlingstypkod
			if (Field.HasValue(rw.ValPrepTypeCode) || Field.HasValue(rw.ValPrepTypeID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Preparation-type codes are looked up per collection and item type; a match
				// rewrites both ID and code.
				if (Field.HasValue(rw.ValPrepTypeCode))
					cldt = CodeListLookup.FindByCodeValueAndItemType(dsCode, fldCollID, rw.ValPrepTypeCode, rw.ValItemTypeID, CodeListType.PrepType);
				else
					cldt = CodeListLookup.FindByCodeIdAndItemType(dsCode, fldCollID, rw.ValPrepTypeID, rw.ValItemTypeID, CodeListType.PrepType);
				if (cldt != null) {
					rw.ValPrepTypeID = cldt.ValCodeID;
					rw.ValPrepTypeCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColPrepTypeCode, ValueInvalidText());
			}

			//Förädlingsbehandlingskod
			if (Field.HasValue(rw.ValPrepTreatmentCode) || Field.HasValue(rw.ValPrepTreatmentID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Same lookup rules as the preparation type, but against the treatment code list.
				if (Field.HasValue(rw.ValPrepTreatmentCode))
					cldt = CodeListLookup.FindByCodeValueAndItemType(dsCode, fldCollID, rw.ValPrepTreatmentCode, rw.ValItemTypeID, CodeListType.PreparationTreat);
				else
					cldt = CodeListLookup.FindByCodeIdAndItemType(dsCode, fldCollID, rw.ValPrepTreatmentID, rw.ValItemTypeID, CodeListType.PreparationTreat);
				if (cldt != null) {
					rw.ValPrepTreatmentID = cldt.ValCodeID;
					rw.ValPrepTreatmentCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColPrepTreatmentCode, ValueInvalidText());
			}

			//Analystillstånd
			if (Field.HasValue(rw.ValConditionText) || Field.HasValue(rw.ValCondition)) {
				// Text wins over the stored number. Enum.Parse is case-insensitive and also
				// accepts numeric strings, so "3" yields 3 even if no member has that value. A
				// failed parse clears the number and flags the text column.
				if (Field.HasValue(rw.ValConditionText)) {
					try {
						rw.ValCondition = Enum.Parse(typeof(ItemConditionType), Field.ToString(rw.ValConditionText), true);
					} catch {
						rw.ValCondition = Convert.DBNull;
					}
					if (!Field.HasValue(rw.ValCondition))
						rw.SetColumnError(rw.Table.ColConditionText, ValueInvalidText());
				} else {
					try {
						// Casting an undefined number to the enum does not throw, and ToString
						// then gives its digits; only a non-numeric value reaches the catch.
						rw.ValConditionText = ((ItemConditionType)Convert.ToInt32(rw.ValCondition)).ToString();
					} catch {
						rw.SetColumnError(rw.Table.ColConditionText, ValueInvalidText());
					}
				}
			}

			//Etikettkod
			if (Field.HasValue(rw.ValLabelTypeCode) || Field.HasValue(rw.ValLabelTypeID)) {
				Pellavo.Data.Common.LabelTypeTable dt = dsCode.LabelTypeTable;
				Pellavo.Data.Common.LabelTypeTableRow rwTmp = null;
				// Code lookups filter by item type; the ID lookup does not, so the match is
				// checked against the row's item type afterwards.
				if (Field.HasValue(rw.ValLabelTypeCode))
					rwTmp = FindRowByField(dt, new DataColumn[] { dt.ColLabelCode, dt.ColItemTypeID }, new string[] { Field.ToString(rw.ValLabelTypeCode), Field.ToString(rw.ValItemTypeID) }) as Pellavo.Data.Common.LabelTypeTableRow;
				else
					rwTmp = dt.FindByLabelTypeID(Convert.ToInt32(rw.ValLabelTypeID));
				if (rwTmp != null && Equals(rwTmp.ValItemTypeID, rw.ValItemTypeID)) {
					rw.ValLabelTypeID = rwTmp.ValLabelTypeID;
					rw.ValLabelTypeCode = rwTmp.ValLabelCode;
				} else
					rw.SetColumnError(rw.Table.ColLabelTypeCode, ValueInvalidText());
			}

			//Etikettstatuskod
			if (Field.HasValue(rw.ValLabelStatusCode) || Field.HasValue(rw.ValLabelStatusID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Label status codes are scoped by collection only, not by item type.
				if (Field.HasValue(rw.ValLabelStatusCode))
					cldt = CodeListLookup.FindByCodeValue(dsCode, fldCollID, rw.ValLabelStatusCode, CodeListType.LabelStatus);
				else
					cldt = CodeListLookup.FindByCodeId(dsCode, fldCollID, rw.ValLabelStatusID, CodeListType.LabelStatus);
				if (cldt != null) {
					rw.ValLabelStatusID = cldt.ValCodeID;
					rw.ValLabelStatusCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColLabelStatusCode, ValueInvalidText());
			}

			//Etikettkod
			if (Field.HasValue(rw.ValLabelTypeCode2) || Field.HasValue(rw.ValLabelTypeID2)) {
				Pellavo.Data.Common.LabelTypeTable dt = dsCode.LabelTypeTable;
				Pellavo.Data.Common.LabelTypeTableRow rwTmp = null;
				// Second label pair, with the same lookup and item-type rules as the first.
				if (Field.HasValue(rw.ValLabelTypeCode2))
					rwTmp = FindRowByField(dt, new DataColumn[] { dt.ColLabelCode, dt.ColItemTypeID }, new string[] { Field.ToString(rw.ValLabelTypeCode2), Field.ToString(rw.ValItemTypeID) }) as Pellavo.Data.Common.LabelTypeTableRow;
				else
					rwTmp = dt.FindByLabelTypeID(Convert.ToInt32(rw.ValLabelTypeID2));
				if (rwTmp != null && Equals(rwTmp.ValItemTypeID, rw.ValItemTypeID)) {
					rw.ValLabelTypeID2 = rwTmp.ValLabelTypeID;
					rw.ValLabelTypeCode2 = rwTmp.ValLabelCode;
				} else
					rw.SetColumnError(rw.Table.ColLabelTypeCode2, ValueInvalidText());
			}

			//Etikettstatuskod
			if (Field.HasValue(rw.ValLabelStatusCode2) || Field.HasValue(rw.ValLabelStatusID2)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Second label status, resolved like the first.
				if (Field.HasValue(rw.ValLabelStatusCode2))
					cldt = CodeListLookup.FindByCodeValue(dsCode, fldCollID, rw.ValLabelStatusCode2, CodeListType.LabelStatus);
				else
					cldt = CodeListLookup.FindByCodeId(dsCode, fldCollID, rw.ValLabelStatusID2, CodeListType.LabelStatus);
				if (cldt != null) {
					rw.ValLabelStatusID2 = cldt.ValCodeID;
					rw.ValLabelStatusCode2 = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColLabelStatusCode2, ValueInvalidText());
			}

			//Könskod
			if (Field.HasValue(rw.ValSexTypeCode) || Field.HasValue(rw.ValSexTypeID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Sex type is scoped by collection only.
				if (Field.HasValue(rw.ValSexTypeCode))
					cldt = CodeListLookup.FindByCodeValue(dsCode, fldCollID, rw.ValSexTypeCode, CodeListType.SexType);
				else
					cldt = CodeListLookup.FindByCodeId(dsCode, fldCollID, rw.ValSexTypeID, CodeListType.SexType);
				if (cldt != null) {
					rw.ValSexTypeID = cldt.ValCodeID;
					rw.ValSexTypeCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColSexTypeCode, ValueInvalidText());
			}


			//Karteringskoordinater
			SetCoordMap(rw, dsCode, fldCollID);

			//Koordinatprecision (m)
			object val = null;
			// On success the formatted value replaces the input; on failure the input stays and
			// the column is flagged. val is reused by reference across these calls.
			if (!Misc.FormatDecimal(rw.ValCoordPrecision, 6, 2, ref val))
				rw.SetColumnError(rw.Table.ColCoordPrecision, ValueInvalidText());
			else rw.ValCoordPrecision = val;

			//Höjd över havet (m)
			if (!Misc.FormatDecimal(rw.ValAltitude, 6, 2, ref val))
				rw.SetColumnError(rw.Table.ColAltitude, ValueInvalidText());
			else rw.ValAltitude = val;


			//Objektnr ref.
			if (Field.HasValue(rw.ValItemNoRef) || Field.HasValue(rw.ValItemIDRef)) {
				// A fresh data set per row is used only to fetch the referenced item from the
				// database.
				Pellavo.Data.Common.CollectionDataSet dsData = new Pellavo.Data.Common.CollectionDataSet();
				// The new row is never added to the view; it carries the seek criteria: the row's
				// object ID plus either the full accession number or, failing that, the referenced
				// item ID.
				Pellavo.Data.Common.CollItemRef01ViewRow rwItemRef = dsData.CollItemRef01View.NewRow();
				rwItemRef.ValObjectIDBase = rw.ValObjectID;
				if (Field.HasValue(rw.ValItemNoRef))
					rwItemRef.ValItemAccNoFull = rw.ValItemNoRef;
				else
					rwItemRef.ValItemID = rw.ValItemIDRef;
				DataSetRules.SeekDataDirect(dbSettings, dsData.CollItemRef01View, rwItemRef, null);
				// Only the first result is used, and it rewrites both reference fields; no result
				// flags the accession-number column.
				if (dsData.CollItemRef01View.Count > 0) {
					rwItemRef = dsData.CollItemRef01View[0];
					rw.ValItemIDRef = rwItemRef.ValItemID;
					rw.ValItemNoRef = rwItemRef.ValItemAccNoFull;
				} else
					rw.SetColumnError(rw.Table.ColItemNoRef, ValueInvalidText());
			}

			//Höjd (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValHeight, ref val))
				rw.SetColumnError(rw.Table.ColHeight, ValueInvalidText());
			else rw.ValHeight = val;

			//Omkrets/Diameter (dm2)
			CollInspTableRules.CalcGirthDiam(rw);

			//Diameter (mm)
			if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemDiam, ref val))
				rw.SetColumnError(rw.Table.ColStemDiam, ValueInvalidText());
			else rw.ValStemDiam = val;

			//Omkrets (mm)
			if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemGirth, ref val))
				rw.SetColumnError(rw.Table.ColStemGirth, ValueInvalidText());
			else rw.ValStemGirth = val;

			//Omkrets/Diameter, typ
			if (Field.HasValue(rw.ValStemDiamTypeCode) || Field.HasValue(rw.ValStemDiamTypeID)) {
				// Girth/diameter type is scoped by collection only.
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				if (Field.HasValue(rw.ValStemDiamTypeCode))
					cldt = CodeListLookup.FindByCodeValue(dsCode, fldCollID, rw.ValStemDiamTypeCode, CodeListType.SpecType);
				else
					cldt = CodeListLookup.FindByCodeId(dsCode, fldCollID, rw.ValStemDiamTypeID, CodeListType.SpecType);
				if (cldt != null) {
					rw.ValStemDiamTypeID = cldt.ValCodeID;
					rw.ValStemDiamTypeCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColStemDiamTypeCode, ValueInvalidText());
			}

			//Höjd för Omkrets/Diameter mätning (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValStemDiamHeight, ref val))
				rw.SetColumnError(rw.Table.ColStemDiamHeight, ValueInvalidText());
			else rw.ValStemDiamHeight = val;

			//Krona N (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownN, ref val))
				rw.SetColumnError(rw.Table.ColCrownN, ValueInvalidText());
			else rw.ValCrownN = val;

			//Krona S (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownS, ref val))
				rw.SetColumnError(rw.Table.ColCrownS, ValueInvalidText());
			else rw.ValCrownS = val;

			//Krona E (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownE, ref val))
				rw.SetColumnError(rw.Table.ColCrownE, ValueInvalidText());
			else rw.ValCrownE = val;

			//Krona W (dm)
			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownW, ref val))
				rw.SetColumnError(rw.Table.ColCrownW, ValueInvalidText());
			else rw.ValCrownW = val;


			//Egenskapskommentar
			if (Field.ToString(rw.ValPropComment).StartsWith(Default.Place))
				rw.ValPropComment = Field.ToString(rw.ValPropComment).Substring(2);


			//Önskat inläggningsdatum
			if (!DatePartial.IsValid(rw.ValPropNeedDate))
				rw.SetColumnError(rw.Table.ColPropNeedDate, ValueInvalidText());


			//Grobarhetsprocent/Grobarhet
			if (Field.HasValue(rw.ValPropGermCount) || Field.HasValue(rw.ValPropGermRate)) {
				// int.TryParse sets quantity to 0 when the text is not a number, replacing the
				// initial -1, so the rate is then not recalculated.
				int quantity = -1;
				int.TryParse(Field.ToString(rw.ValPropQuantity), out quantity);
				int germCount;
				if (!int.TryParse(Field.ToString(rw.ValPropGermCount), out germCount))
					germCount = -1;
				// The rate is recalculated only when both counts are usable and then overwrites
				// any entered rate; for example 40 of 50 gives 80.
				if (quantity > 0 && germCount >= 0)
					rw.ValPropGermRate = (float)germCount / (float)quantity * 100f;
				// An entered or calculated rate outside 0 to 100 is flagged; for example 60 of 50
				// gives 120.
				if (Field.HasValue(rw.ValPropGermRate)) {
					decimal germRate = Convert.ToDecimal(rw.ValPropGermRate);
					if (germRate < 0m || germRate > 100m)
						rw.SetColumnError(rw.Table.ColPropGermRate, ValueInvalidText());
				}
			}


			//Förvaringsbehållare
			if (Field.HasValue(rw.ValStoreContainerCode) || Field.HasValue(rw.ValStoreContainerID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				// Container and medium codes are scoped by collection and item type.
				if (Field.HasValue(rw.ValStoreContainerCode))
					cldt = CodeListLookup.FindByCodeValueAndItemType(dsCode, fldCollID, rw.ValStoreContainerCode, rw.ValItemTypeID, CodeListType.StorageBehavior);
				else
					cldt = CodeListLookup.FindByCodeIdAndItemType(dsCode, fldCollID, rw.ValStoreContainerID, rw.ValItemTypeID, CodeListType.StorageBehavior);
				if (cldt != null) {
					rw.ValStoreContainerID = cldt.ValCodeID;
					rw.ValStoreContainerCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColStoreContainerCode, ValueInvalidText());
			}

			//Förvaringsmedium
			if (Field.HasValue(rw.ValStoreMediumCode) || Field.HasValue(rw.ValStoreMediumID)) {
				Pellavo.Data.Common.CodeListTableRow cldt = null;
				if (Field.HasValue(rw.ValStoreMediumCode))
					cldt = CodeListLookup.FindByCodeValueAndItemType(dsCode, fldCollID, rw.ValStoreMediumCode, rw.ValItemTypeID, CodeListType.StorageMedium);
				else
					cldt = CodeListLookup.FindByCodeIdAndItemType(dsCode, fldCollID, rw.ValStoreMediumID, rw.ValItemTypeID, CodeListType.StorageMedium);
				if (cldt != null) {
					rw.ValStoreMediumID = cldt.ValCodeID;
					rw.ValStoreMediumCode = cldt.ValCodeValue;
				} else
					rw.SetColumnError(rw.Table.ColStoreMediumCode, ValueInvalidText());
			}


			//Skapat datum
			if (!DatePartial.IsValid(rw.ValCreatedDate))
				rw.SetColumnError(rw.Table.ColCreatedDate, ValueInvalidText());


			//Kommentar
			if (Field.ToString(rw.ValComment).StartsWith(Default.Place))
				rw.ValComment = Field.ToString(rw.ValComment).Substring(2); //Startar med "K. "


			// Reached only for rows that passed every early-return check.
			PostValidate(rw);
		}

		/// <summary>
		/// Undersöker om platskoden redan används, i så fall ska revision av informationen göras
		/// </summary>
		private static bool IsPlaceCodeInUse(DbSettings dbSettings, CollLocationTableRow rwSel) {
			// Returns false without touching the database when there is no row or no place code.
			if (rwSel == null || !Field.HasValue(rwSel.ValPlaceCode)) return false;
			// Opens and disposes a CodeAccess on each call, so each check is a separate database
			// round trip.
			using (CodeAccess access = new CodeAccess(dbSettings))
				return access.IsPlaceCodeInUse(rwSel.ValPlaceCode, rwSel.ValCollID, rwSel.ValPlaceID, false);
		}

		/// <summary>
		/// För överskrivning av ev. fel på karteringskoordinater med kalkylerat värde
		/// </summary>
		private static void SetCoordMap(ExCollItemTableRow rw, CodeDataSet dsCode, int fldCollID) {
			// The row is copied into a new, detached CollItemTableRow so the
			// CollItemTableRules.SetCoord rules can run on it; the results are then copied back,
			// overwriting this row's coordinate values and errors.
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColMapCoordX, rw.Table.ColMapCoordY);
			CollItemTableRow rwItem = new CollItemTable().NewRow();
			DataRowCopy(rw, rwItem);
			CollItemTableRules.SetCoord(rwItem, dsCode, fldCollID);
			DataRowCopy(rwItem, rw);
		}

		/// <summary>
		/// Match swap
		/// </summary>
		private static void DataRowCopy(ExCollItemTableRow rwSrc, CollItemTableRow rwDst) {
			ExCollItemTable dtSrc = rwSrc.Table;
			CollItemTable dtDst = rwDst.Table;
			foreach (DataColumn colSrc in dtSrc.Columns) {
				// Columns are matched by name; columns found in only one of the two tables are
				// left untouched.
				if (dtDst.Columns.Contains(colSrc.ColumnName)) {
					DataColumn colDst = dtDst.Columns[colSrc.ColumnName];
					rwDst[colDst] = rwSrc[colSrc];
					// Errors are copied with the values, so SetCoord sees errors already set here
					// and can replace them.
					rwDst.SetColumnError(colDst, rwSrc.GetColumnError(colSrc));
				}
			}
		}

		/// <summary>
		/// Match swap
		/// </summary>
		private static void DataRowCopy(CollItemTableRow rwSrc, ExCollItemTableRow rwDst) {
			CollItemTable dtSrc = rwSrc.Table;
			ExCollItemTable dtDst = rwDst.Table;
			foreach (DataColumn colSrc in dtSrc.Columns) {
				// Mirror of the copy above; copying the errors back means any error SetCoord
				// cleared or set replaces the one this row had for that column.
				if (dtDst.Columns.Contains(colSrc.ColumnName)) {
					DataColumn colDst = dtDst.Columns[colSrc.ColumnName];
					rwDst[colDst] = rwSrc[colSrc];
					rwDst.SetColumnError(colDst, rwSrc.GetColumnError(colSrc));
				}
			}
		}
	}
}
