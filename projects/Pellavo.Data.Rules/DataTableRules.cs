/*
 * Three rule sets check rows of staging tables and fill in their defaults: one for object web
 * links, one for observations and one for determination history. Each derives from the shared
 * DataTableRules base. Each rule set keeps its own SyncTable and SyncRow handler lists, raised
 * during validation so that listeners can mirror the data. The table-level Validate raises
 * SyncTable once and then runs the row-level Validate on every row by index. A row passes through
 * these steps in order: commit and reset the row, sync it, skip it if deleted, detached or
 * unchanged, assign default keys, then run the type-specific lookups and checks, and finally call
 * base.PostValidate. The observation rules also resolve a collection object through a shared
 * static lookup view and derive calendar fields from partial dates.
 */
namespace Pellavo.Data.Rules
{
	#region ExCollObjectWebLinkTableRules

	/// <summary>
	/// Rules for web link rows: the row-level Validate assigns an id, defaults the status and
	/// update kind, requires ObjectID and forces UrlRank to at least 1.
	/// </summary>
	public class ExCollObjectWebLinkTableRules : Caltevan.Data.Rules.DataTableRules
	{
		#region === DECALARATIONS ===

		// registered events to mirror this data to the clients
		// these events are passed to the Rules of 2nd level relations
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler m_SyncTable;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler m_SyncRow;

		/// <summary>
		/// One id generator per rules instance; Validate draws from it whenever a row's ExItemID is
		/// DBNull or negative.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.IdGen m_idGen = new IdGen();

		#endregion

		#region === CONSTRUCTOR destructor ===

		/// <summary>
		/// simple constructor
		/// </summary>
		public ExCollObjectWebLinkTableRules() : base() { }

		#endregion

		#region === EVENTS ===

		/// <summary>
		/// The accessors are overridden so that handlers land in m_SyncTable, which Validate
		/// invokes directly.
		/// </summary>
		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
		{
			add
			{
				// Lock-free add: read the current list, combine it with the new handler and
				// publish the result only if the field still holds the list that was read. If
				// another thread changed the field in between, CompareExchange returns that newer
				// list and the loop retries with it, so no concurrent subscription is lost.
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			remove 
			{
				// Same compare-and-swap loop as add, using Delegate.Remove; removing a handler
				// that is not in the list leaves the list unchanged, and the swap then simply
				// stores the same list again.
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
		{
			add
			{
				// Same lock-free add as SyncTable, applied to the per-row handler list.
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			remove
			{
				// Same lock-free remove as SyncTable, applied to the per-row handler list.
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		#endregion

		#region === PROPERTIES ===
		#endregion

		#region === METHODS ===

		/// <summary>
		/// Normalize SearchValue for filtered result set and rowfilter
		/// </summary>
		/// <param name="rwBase">The row of that table</param>
		public override void FormatSeek(System.Data.DataRow rwBase)
		{
		}

		/// <summary>
		/// Entry point for a whole table: SyncTable fires once, before any row is validated, and
		/// then each row goes through the row overload, which fires SyncRow per row.
		/// </summary>
		public override void Validate(
						Caltevan.Data.Access.DbSettings dbSettings, 
						System.Data.DataTable dtBase, 
						Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExCollObjectWebLinkTable table = dtBase as Pellavo.Data.Common.ExCollObjectWebLinkTable;

			if (m_SyncTable != null) m_SyncTable(dtBase, new System.EventArgs());

			// The loop reads table.Count on every pass, so a handler that adds rows during row
			// validation extends the loop.
			for (int i = 0; i < table.Count; i++)
			{
				// synchronize all child relations
				this.Validate(dbSettings, table[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Row validation; errors from earlier runs are cleared first, so after this call the row's
		/// errors reflect only this run.
		/// </summary>
		public override void Validate(
							Caltevan.Data.Access.DbSettings dbSettings, 
							System.Data.DataRow rwBase, 
							Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExCollObjectWebLinkTableRow rw = rwBase as Pellavo.Data.Common.ExCollObjectWebLinkTableRow;

			// reset all errors
			if (rw.HasErrors) rw.ClearErrors();
			// Committing pending edits first makes RowState reflect them; an edit still in
			// progress would otherwise leave the state checks below looking at stale values.
			rw.EndEdit();

			if (rw.RowState == System.Data.DataRowState.Deleted)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// SyncRow runs before the Unchanged check, so handlers see every row that is not
			// deleted, including unchanged ones.
			if (m_SyncRow != null) m_SyncRow(rw, new System.EventArgs());

			// Checked again because a SyncRow handler may have deleted or detached the row.
			if (rw.RowState == System.Data.DataRowState.Deleted 
				|| rw.RowState == System.Data.DataRowState.Detached)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// Unchanged rows keep whatever values they have; no defaults, id assignment or checks
			// are applied to them.
			if (rw.RowState == System.Data.DataRowState.Unchanged)
			{
				// no validation needed when nothing was changed
				return;
			}

			// -----------------------------------------------
			#region assign data default values
			// -----------------------------------------------

			// setup default values
			if (System.Convert.IsDBNull(rw.ValExItemID)
				|| System.Convert.ToInt32(rw.ValExItemID) < 0) 
				rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);
			// Status and update kind are only defaulted to None when they are DBNull; existing
			// values are kept as they are.
			if (System.Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;
			if (System.Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;
			// The update kind is checked against the row's link id; the resulting error is set
			// before the None check below, so a row with update kind None can still carry it.
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCollObjectLinkID))
				rw.SetColumnError(rw.Table.ColExUpdKind, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			// -----------------------------------------------
			#region format fields
			// -----------------------------------------------

			EmptyField.ClearAllEmptyMarks(rw);

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region validate mandatory fields
			// -----------------------------------------------


			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValObjectID))
				rw.SetColumnError(rw.Table.ColObjectID, Caltevan.Data.Rules.DataTableRules.ValueMissingText());
			// A missing rank, or one below 1, becomes 1; for example 0 or -3 are stored as 1,
			// while 2 is kept.
			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValUrlRank)
				|| System.Convert.ToInt32(rw.ValUrlRank) < 1)
				rw.ValUrlRank = 1;

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			base.PostValidate(rw);
		}
		#endregion
	}

	#endregion


	#region ExCollObsTableRules

	/// <summary>
	/// Rules for observation rows. Beyond the common defaults, they resolve the collection object
	/// from the observation name, translate the observation type between code and id, bound the
	/// abundance and derive year, month, week and day-of-year fields from a partial date.
	/// </summary>
	public class ExCollObsTableRules : Caltevan.Data.Rules.DataTableRules
	{
		#region === DECALARATIONS ===

		// registered events to mirror this data to the clients
		// these events are passed to the Rules of 2nd level relations
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler m_SyncTable;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler m_SyncRow;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.IdGen m_idGen = new IdGen();

		#endregion

		#region === CONSTRUCTOR destructor ===

		/// <summary>
		/// simple constructor
		/// </summary>
		public ExCollObsTableRules() : base() { }

		#endregion

		#region === EVENTS ===

		/// <summary>
		/// Lock-free add, the same compare-and-swap loop as in ExCollObjectWebLinkTableRules.
		/// </summary>
		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
		{
			add
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			// Lock-free remove using the compare-and-swap retry loop.
			remove 
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		/// <summary>
		/// Lock-free add for the per-row handler list.
		/// </summary>
		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
		{
			add
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			// Lock-free remove for the per-row handler list.
			remove
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		#endregion

		#region === PROPERTIES ===
		#endregion

		#region === METHODS ===

		/// <summary>
		/// Normalize SearchValue for filtered result set and rowfilter
		/// </summary>
		/// <param name="rwBase">The row of that table</param>
		public override void FormatSeek(System.Data.DataRow rwBase)
		{
		}

		/// <summary>
		/// SyncTable fires once for the table, and then every row is passed to the row overload in
		/// index order.
		/// </summary>
		public override void Validate(
						Caltevan.Data.Access.DbSettings dbSettings, 
						System.Data.DataTable dtBase, 
						Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExCollObsTable table = dtBase as Pellavo.Data.Common.ExCollObsTable;

			if (m_SyncTable != null) m_SyncTable(dtBase, new System.EventArgs());

			for (int i = 0; i < table.Count; i++)
			{
				// synchronize all child relations
				this.Validate(dbSettings, table[i], lookupDataSet);
			}
		}

		/// <summary>
		/// The row steps follow the same order as in ExCollObjectWebLinkTableRules, followed by the
		/// observation-specific lookups and date handling.
		/// </summary>
		public override void Validate(
							Caltevan.Data.Access.DbSettings dbSettings, 
							System.Data.DataRow rwBase, 
							Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExCollObsTableRow rw = rwBase as Pellavo.Data.Common.ExCollObsTableRow;

			// reset all errors
			if (rw.HasErrors) rw.ClearErrors();
			// Pending edits are committed so that the RowState tests below see them.
			rw.EndEdit();

			if (rw.RowState == System.Data.DataRowState.Deleted)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// Handlers run on every row that is not deleted; they may change the row's state,
			// which the next check allows for.
			if (m_SyncRow != null) m_SyncRow(rw, new System.EventArgs());

			if (rw.RowState == System.Data.DataRowState.Deleted 
				|| rw.RowState == System.Data.DataRowState.Detached)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// Unchanged rows stop here, before any lookup data set is fetched.
			if (rw.RowState == System.Data.DataRowState.Unchanged)
			{
				// no validation needed when nothing was changed
				return;
			}

			// -----------------------------------------------
			#region get lookup values
			// -----------------------------------------------

			// get data sets to access data relations
			Pellavo.Data.Common.UserCredDataSet dsCredentials = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet(typeof(Pellavo.Data.Common.UserCredDataSet).Name);
			// Both data sets are fetched by their type name from the lookup provider. The
			// collection id taken from the credentials is then used to scope the code-list lookups
			// and the object lookup.
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet(typeof(Pellavo.Data.Common.CodeDataSet).Name);

			// fetch project Id from session
			int iProjectID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsCredentials);

			Pellavo.Data.Common.CodeListTableRow rwCodeList;

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region assign data default values
			// -----------------------------------------------

			// setup default values
			if (System.Convert.IsDBNull(rw.ValExItemID)
				|| System.Convert.ToInt32(rw.ValExItemID) < 0) 
				rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);
			// Status and update kind get None only when they are DBNull.
			if (System.Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;
			if (System.Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;
			// The validity of the update kind depends on the row's ObsID, and the result is
			// recorded as a column error without stopping validation.
			if (!Pellavo.Data.Rules.ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValObsID))
				rw.SetColumnError(rw.Table.ColExUpdKind, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region must not be deleted
			// -----------------------------------------------

			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region format fields
			// -----------------------------------------------

			EmptyField.ClearEmptyMarkWithColumn(
				rw, 
				rw.Table.ColObsTypeCode, 
				rw.Table.ColObsTypeID);
			// ImageFile is handled against two related columns, ImageFull and ImageThumb; these
			// calls run before ClearAllEmptyMarks.
			EmptyField.ClearEmptyMarkWithColumns(
				rw, 
				rw.Table.ColImageFile, 
				new System.Data.DataColumn[] { rw.Table.ColImageFull, rw.Table.ColImageThumb });

			EmptyField.ClearAllEmptyMarks(rw);

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region validate mandatory fields
			// -----------------------------------------------


			rw.ValEntryKind = (int)Pellavo.Data.Rules.EntryKindType.OfflineAsEntered;

			// Lookup CollObjectID by ParseAccNoItem
			LookupItem(dbSettings, rw, rw.ValObsName, iProjectID, dsCode.CollectionTable);

			// Lookup CodeListTable
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValObsTypeCode)
				|| Caltevan.Data.Rules.Field.HasValue(rw.ValObsTypeID))
			{
				// When both the code and the id are present, the code takes precedence and the id
				// is looked up only if the code is empty.
				rwCodeList = null;

				if (Caltevan.Data.Rules.Field.HasValue(rw.ValObsTypeCode))
				{
					rwCodeList = CodeListLookup.FindByCodeValue(dsCode, iProjectID,
						rw.ValObsTypeCode, Pellavo.Data.Rules.CodeListType.ObsType);
				}
				else
				{
					rwCodeList = CodeListLookup.FindByCodeId(dsCode, iProjectID,
						rw.ValObsTypeID, Pellavo.Data.Rules.CodeListType.ObsType);
				}

				// On a match, both columns are overwritten with the code-list values, so the id
				// and the code always agree after validation. When there is no match, the error
				// goes on the code column even if the lookup was made by id.
				if (rwCodeList != null)
				{
					rw.ValObsTypeID = rwCodeList.ValCodeID;
					rw.ValObsTypeCode = rwCodeList.ValCodeValue;
				}
				else
					rw.SetColumnError(rw.Table.ColObsTypeCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// check plausibility
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValAbundance))
			{
				// The range is inclusive: 0 and 100 pass, while -1 or 101 set an invalid-value
				// error; the value itself is left unchanged.
				int iValue = System.Convert.ToInt32(rw.ValAbundance);
				if (iValue < 0 || iValue > 100)
					rw.SetColumnError(rw.Table.ColAbundance, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// write abstract to calculate with the dates
			// digits: yyyymmdd
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValObsDate)
				&& Caltevan.Data.Rules.DatePartial.IsValid(rw.ValObsDate))
			{
				// The date is read as text with fixed positions: the first four digits are the
				// year, then two for the month and two for the day. A 00 month or day marks that
				// part as unknown.
				string iv = rw.ValObsDate.ToString();
				int iy = System.Convert.ToInt32(iv.Substring(0, 4));
				int im = System.Convert.ToInt32(iv.Substring(4, 2));
				int id = System.Convert.ToInt32(iv.Substring(6, 2));

				// All four derived fields are reset first, so values from an earlier validation do
				// not survive when the date has become less precise.
				rw.ValObsYear = 0;
				rw.ValObsDayOfYear = 0;
				rw.ValObsWeekOfYear = 0;
				rw.ValObsMonthOfYear = 0;

				// Full date: all four fields come from the actual calendar date.
				if (id > 0)
				{
					System.DateTime dt = new System.DateTime(iy, im, id);

					rw.ValObsYear = dt.Year;
					rw.ValObsDayOfYear = dt.DayOfYear;
					rw.ValObsWeekOfYear = Pellavo.Data.Rules.ExCollObsTableRules.GetIso8601WeekOfYear(dt);
					rw.ValObsMonthOfYear = dt.Month;
				}
				else if (im > 0)
				{
					// Month only (for example yyyy0700): the week is that of the first of the
					// month, the month is 7 and day-of-year stays 0.
					System.DateTime dt = new System.DateTime(iy, im, 1);

					rw.ValObsYear = dt.Year;
					rw.ValObsWeekOfYear = Pellavo.Data.Rules.ExCollObsTableRules.GetIso8601WeekOfYear(dt);
					rw.ValObsMonthOfYear = dt.Month;
				}
				else if (iy > 0)
				{
					// Year only: just the year is kept and the other fields stay 0.
					rw.ValObsYear = System.Convert.ToInt32(iy);
				}
			}
			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			base.PostValidate(rw);
		}

		#region === UTILITIES ===

		/// <summary>
		/// A single lookup view shared by every call of LookupItem, across all instances and
		/// threads; its rows are cleared and reloaded on each call, so they are valid only until
		/// the next call.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static private Pellavo.Data.Common.CollObject03View s_tblCollObjectLookup = new Pellavo.Data.Common.CollObject03View();
		/// <summary>
		/// Resolves a collection object from an accession text: the value is split into accession
		/// and item numbers using the collection's mask, matching view rows are loaded, and ItemID,
		/// ObjectID, TaxonID and PlaceID plus display names are copied onto the observation row. It
		/// returns Success only when the first row found has an ItemID, and CollObjectRowNotFound
		/// otherwise.
		/// </summary>
		public static int LookupItem(
						Caltevan.Data.Access.DbSettings dbSettings, 
						Pellavo.Data.Common.ExCollObsTableRow rw,
						object value,
						object collID,
						Pellavo.Data.Common.CollectionTable tblColl)
		{
			int iParseStatus;

			// fetch mask
			Pellavo.Data.Common.CollectionTableRow rwColl =
				Pellavo.Data.Rules.CollectionTableRules.GetCollData(tblColl, collID);

			#region seek object ID from item ID

			Pellavo.Data.Common.CollObject03View tblView = s_tblCollObjectLookup;

			// Configures the shared view with the listed columns before every search.
			Caltevan.Data.Rules.DataTableRules.OptimizeTableSearch(tblView, true, false,
				new System.Data.DataColumn[] {
				tblView.ColObjectID,
				tblView.ColItemID,
				tblView.ColTaxonID, tblView.ColPlaceID, 
				tblView.ColAccNo, tblView.ColItemNo, 
				tblView.ColAccNoFull, tblView.ColItemAccNoFull,
				tblView.ColTaxonName,
				tblView.ColPlaceCodeTree
				});

			// Clearing first ensures that rows from the previous caller never count as a match.
			tblView.Clear();

			Pellavo.Data.Common.CollObject03ViewRow rwLookup;

			// seek row
			if (Caltevan.Data.Rules.Field.HasValue(value))
			{
				// This row only carries search values: the collection id and the accession and
				// item numbers that the parser fills in. In the code shown, it is not added to the
				// view.
				rwLookup = tblView.NewRow();
				rwLookup.ValCollID = collID;

				// Splits acc no and item no.
				Pellavo.Data.Rules.CollObjectTableRules.ParseAccNoItem(
					Caltevan.Data.Rules.Field.ToString(value), rwLookup, rwColl);

				// The database is queried only when both parts were parsed; otherwise the view
				// stays empty and the result is not-found.
				if (Caltevan.Data.Rules.Field.HasValue(rwLookup.ValAccNo)
					&& Caltevan.Data.Rules.Field.HasValue(rwLookup.ValItemNo))
				{
					// The key-column list is passed as text built from the column names, giving
					// "AccNo, ItemNo" style input.
					Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, tblView, rwLookup,
					rwLookup.Table.ColAccNo.ColumnName + ", "
					+ rwLookup.Table.ColItemNo.ColumnName
					);
				}
			}

			#endregion

			// let the client test the returned domain CollObject to
			// determine to show the UI in edit mode or readonly
			iParseStatus = (int)Pellavo.Data.Rules.CollObjectParseStatus.CollObjectRowNotFound;

			Pellavo.Data.Common.CollObject03ViewRow rwCollObject = null;
			// Only the first row found is used. When there is none, a fresh row is used instead,
			// so the copy below writes that row's empty values and clears any ids from an earlier
			// match.
			if (tblView.Count > 0)
			{
				rwCollObject = tblView[0];
				if (Caltevan.Data.Rules.Field.ToValue(rwCollObject.ValItemID) != null)
					iParseStatus = (int)Pellavo.Data.Rules.CollObjectParseStatus.Success;
			}
			else
			{
				rwCollObject = tblView.NewRow();
			}

			rw.ValItemID = rwCollObject.ValItemID;
			rw.ValObjectID = rwCollObject.ValObjectID;
			rw.ValTaxonID = rwCollObject.ValTaxonID;
			rw.ValPlaceID = rwCollObject.ValPlaceID;

			// these are display only
			rw.ValTaxonName = rwCollObject.ValTaxonName;
			// The place name shown is taken from the place code tree column.
			rw.ValPlaceName = rwCollObject.ValPlaceCodeTree;

			return iParseStatus;
		}

		/// <summary>
		/// Returns the week number with Monday as the first day of the week, using the invariant
		/// culture's calendar.
		/// </summary>
		public static int GetIso8601WeekOfYear(System.DateTime time)
		{
			// source: http://www.codeproject.com/Articles/6084/Calculating-the-ISO-Week-Number-for-a-given-date
			// This presumes that weeks start with Monday.
			// Week 1 is the 1st week of the year with a Thursday in it.
			System.DayOfWeek day = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
			// Shifting Monday to Wednesday by three days moves the date onto the Thursday to
			// Saturday of the same week. That week's number is then correct under
			// FirstFourDayWeek, because the plain .NET rule misnumbers some days at the start and
			// end of a year.
			if (day >= System.DayOfWeek.Monday && day <= System.DayOfWeek.Wednesday)
			{
				time = time.AddDays(3);
			}

			// Return the week of our adjusted day
			return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
		}

		#endregion
		#endregion
	}

	#endregion

	#region ExDetHistoryTableRules

	/// <summary>
	/// Rules for determination history rows. Besides the common defaults, they resolve
	/// determination type, level and team from either code or id, require ObjectID, check the
	/// determination date and offset the registration and modification times by the source row
	/// number.
	/// </summary>
	public class ExDetHistoryTableRules : Caltevan.Data.Rules.DataTableRules
	{
		#region === DECALARATIONS ===

		// registered events to mirror this data to the clients
		// these events are passed to the Rules of 2nd level relations
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler m_SyncTable;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler m_SyncRow;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Caltevan.Data.Rules.IdGen m_idGen = new IdGen();
		/// <summary>
		/// Remembers, per row, the registration date this instance last wrote. Because the table
		/// holds its keys weakly, an entry does not keep a discarded row alive.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Runtime.CompilerServices.ConditionalWeakTable<System.Data.DataRow, object> m_sourceRowDates = new System.Runtime.CompilerServices.ConditionalWeakTable<System.Data.DataRow, object>();

		#endregion

		#region === CONSTRUCTOR destructor ===

		/// <summary>
		/// simple constructor
		/// </summary>
		public ExDetHistoryTableRules() : base() { }

		#endregion

		#region === EVENTS ===

		/// <summary>
		/// Lock-free add using the same compare-and-swap loop as the other rule sets.
		/// </summary>
		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
		{
			add
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			// Lock-free remove using the compare-and-swap retry loop.
			remove 
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler = m_SyncTable;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref m_SyncTable, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		/// <summary>
		/// Lock-free add for the per-row handler list.
		/// </summary>
		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
		{
			add
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAdd;
				do
				{
					handlerAdd = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Combine(handlerAdd, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerAdd);
				} while ((object)handler != (object)handlerAdd);
			}
			// Lock-free remove for the per-row handler list.
			remove
			{
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler = m_SyncRow;
				Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerRemove;
				do
				{
					handlerRemove = handler;
					Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handlerAssign = (Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Remove(handlerRemove, value);
					handler = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref m_SyncRow, handlerAssign, handlerRemove);
				} while ((object)handler != (object)handlerRemove);
			}
		}

		#endregion

		#region === PROPERTIES ===
		#endregion

		#region === METHODS ===

		/// <summary>
		/// Normalize SearchValue for filtered result set and rowfilter
		/// </summary>
		/// <param name="rwBase">The row of that table</param>
		public override void FormatSeek(System.Data.DataRow rwBase)
		{
		}

		/// <summary>
		/// Raises SyncTable once, then validates each row by index.
		/// </summary>
		public override void Validate(
						Caltevan.Data.Access.DbSettings dbSettings, 
						System.Data.DataTable dtBase, 
						Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExDetHistoryTable table = dtBase as Pellavo.Data.Common.ExDetHistoryTable;

			if (m_SyncTable != null) m_SyncTable(dtBase, new System.EventArgs());

			for (int i = 0; i < table.Count; i++)
			{
				// synchronize all child relations
				this.Validate(dbSettings, table[i], lookupDataSet);
			}
		}

		/// <summary>
		/// The row steps follow the same order as the other rule sets, followed by three reference
		/// lookups and the time offset.
		/// </summary>
		public override void Validate(
							Caltevan.Data.Access.DbSettings dbSettings, 
							System.Data.DataRow rwBase, 
							Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExDetHistoryTableRow rw = rwBase as Pellavo.Data.Common.ExDetHistoryTableRow;

			// reset all errors
			if (rw.HasErrors) rw.ClearErrors();
			// Commits pending edits so that the RowState tests below see them.
			rw.EndEdit();

			if (rw.RowState == System.Data.DataRowState.Deleted)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// SyncRow handlers may delete or detach the row, which the following check handles.
			if (m_SyncRow != null) m_SyncRow(rw, new System.EventArgs());

			if (rw.RowState == System.Data.DataRowState.Deleted 
				|| rw.RowState == System.Data.DataRowState.Detached)
			{
				// no more validiation needed when row was deleted
				return;
			}

			// Unchanged rows are left untouched, including their registration dates.
			if (rw.RowState == System.Data.DataRowState.Unchanged)
			{
				// no validation needed when nothing was changed
				return;
			}

			// -----------------------------------------------
			#region get lookup values
			// -----------------------------------------------

			// get data sets to access data relations
			Pellavo.Data.Common.UserCredDataSet dsCredentials = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet(typeof(Pellavo.Data.Common.UserCredDataSet).Name);
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet(typeof(Pellavo.Data.Common.CodeDataSet).Name);

			// fetch project Id from session
			int iProjectID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsCredentials);

			Pellavo.Data.Common.CodeListTableRow rwCodeList;
			Pellavo.Data.Common.TeamTable tbl;
			Pellavo.Data.Common.TeamTableRow rwTeam;

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region assign data default values
			// -----------------------------------------------

			// setup default values
			if (System.Convert.IsDBNull(rw.ValExItemID)
				|| System.Convert.ToInt32(rw.ValExItemID) < 0) 
				rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);
			// Status and update kind are defaulted to None only when they are DBNull.
			if (System.Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;
			if (System.Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;
			// The update kind is checked against the row's DetID; an invalid kind becomes a column
			// error, not an early exit.
			if (!Pellavo.Data.Rules.ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValDetID))
				rw.SetColumnError(rw.Table.ColExUpdKind, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region must not be deleted
			// -----------------------------------------------

			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region format fields
			// -----------------------------------------------

			EmptyField.ClearEmptyMarkWithColumn(
				rw,
				rw.Table.ColDetTypeText,
				rw.Table.ColDetTypeID);
			// Each text or code column is paired with its id column in the same way as the type
			// pair above, before all remaining marks are cleared.
			EmptyField.ClearEmptyMarkWithColumn(
				rw,
				rw.Table.ColDetLevelCode,
				rw.Table.ColDetLevelID);
			EmptyField.ClearEmptyMarkWithColumn(
				rw,
				rw.Table.ColDetTeamAbbrev,
				rw.Table.ColDetTeamID);

			// Clears the marks on all remaining fields once the paired columns have been handled.
			EmptyField.ClearAllEmptyMarks(rw);

			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			// -----------------------------------------------
			#region validate mandatory fields
			// -----------------------------------------------

			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValObjectID))
				rw.SetColumnError(rw.Table.ColObjectID, Caltevan.Data.Rules.DataTableRules.ValueMissingText());

			// The full taxon name is copied from the taxon name on every validation, so any
			// earlier value of the full name is replaced.
			rw.ValTaxonNameFull = rw.ValTaxonName;

			// check plausibility
			if (!Caltevan.Data.Rules.DatePartial.IsValid(rw.ValDetDate))
				rw.SetColumnError(rw.Table.ColDetDate, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());

			// Lookup CodeListTable
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetTypeText)
				|| Caltevan.Data.Rules.Field.HasValue(rw.ValDetTypeID))
			{
				// The type text takes precedence over the type id when both are set.
				rwCodeList = null;

				if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetTypeText))
				{
					rwCodeList = CodeListLookup.FindByCodeValue(dsCode, iProjectID,
						rw.ValDetTypeText, Pellavo.Data.Rules.CodeListType.DetType);
				}
				else
				{
					rwCodeList = CodeListLookup.FindByCodeId(dsCode, iProjectID,
						rw.ValDetTypeID, Pellavo.Data.Rules.CodeListType.DetType);
				}

				// On a match, both the id and the text are set from the code list. When there is
				// no match, the error is placed on the text column.
				if (rwCodeList != null)
				{
					rw.ValDetTypeID = rwCodeList.ValCodeID;
					rw.ValDetTypeText = rwCodeList.ValCodeValue;
				}
				else
					rw.SetColumnError(rw.Table.ColDetTypeText, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Lookup CodeListTable
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetLevelCode)
				|| Caltevan.Data.Rules.Field.HasValue(rw.ValDetLevelID))
			{
				// The level code takes precedence over the level id when both are set.
				rwCodeList = null;

				if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetLevelCode))
				{
					rwCodeList = CodeListLookup.FindByCodeValue(dsCode, iProjectID,
						rw.ValDetLevelCode, Pellavo.Data.Rules.CodeListType.DetLevel);
				}
				else
				{
					rwCodeList = CodeListLookup.FindByCodeId(dsCode, iProjectID,
						rw.ValDetLevelID, Pellavo.Data.Rules.CodeListType.DetLevel);
				}

				// A successful match makes the level id and code consistent; a failed one flags
				// the code column.
				if (rwCodeList != null)
				{
					rw.ValDetLevelID = rwCodeList.ValCodeID;
					rw.ValDetLevelCode = rwCodeList.ValCodeValue;
				}
				else
					rw.SetColumnError(rw.Table.ColDetLevelCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Lookup TeamsTable
			if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetTeamAbbrev)
				|| Caltevan.Data.Rules.Field.HasValue(rw.ValDetTeamID))
			{
				// Teams come from the TeamTable of the code data set, not from the code list, and
				// are not scoped by collection id.
				tbl = dsCode.TeamTable;

				rwTeam = null;

				// A lookup by abbreviation uses a field search on the Abbrev column, while a
				// lookup by id uses the table's key finder, which needs an id convertible to int.
				if (Caltevan.Data.Rules.Field.HasValue(rw.ValDetTeamAbbrev))
				{
					rwTeam = Caltevan.Data.Rules.DataTableRules.FindRowByField(
						tbl, tbl.ColAbbrev,
						Caltevan.Data.Rules.Field.ToString(rw.ValDetTeamAbbrev)) as Pellavo.Data.Common.TeamTableRow;
				}
				else
				{
					rwTeam = tbl.FindByTeamID(
						System.Convert.ToInt32(rw.ValDetTeamID));
				}

				// A found team also fills the person field with the team's names, overwriting any
				// value typed into the row.
				if (rwTeam != null)
				{
					rw.ValDetTeamID = rwTeam.ValTeamID;
					rw.ValDetTeamAbbrev = rwTeam.ValAbbrev;
					rw.ValDetPerson = rwTeam.ValIndNames;
				}
				else
					rw.SetColumnError(rw.Table.ColDetTeamAbbrev, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Registration and modification time get one second added per source row number, so
			// rows imported with the same ValRegDate keep the order of the source. Example: a
			// ValRegDate of 10:00:00 on source row 5 becomes 10:00:05. Both values must be set, or
			// the conversions throw. A date this rule set already moved is not moved again.
			object applied;
			// The offset is applied when this instance has no record for the row, or when the
			// stored time differs from the current RegDate, meaning the date was set anew since
			// the last shift. Equals on the boxed DateTime compares values, not references.
			if (!m_sourceRowDates.TryGetValue(rw, out applied) || !applied.Equals(rw.ValRegDate))
			{
				System.DateTime xsr = System.Convert.ToDateTime(rw.ValRegDate).AddSeconds(System.Convert.ToInt32(rw.ValExSourceRow));
				rw.ValRegDate = xsr;
				rw.ValModDate = xsr;
				// Remove comes before Add because ConditionalWeakTable.Add throws when the key
				// already exists. The stored value is the shifted time, so the next validation
				// sees it as already applied.
				m_sourceRowDates.Remove(rw);
				m_sourceRowDates.Add(rw, xsr);
			}
			// -----------------------------------------------
			#endregion
			// -----------------------------------------------

			base.PostValidate(rw);
		}

		#endregion
	}

	#endregion
}
