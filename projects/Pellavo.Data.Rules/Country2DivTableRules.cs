/*
 * Runs the validation pass for rows of the Country2Div typed table. The table-level Validate
 * raises SyncTable once and then passes each row, in index order, to the row-level Validate. The
 * row-level step clears old errors and commits pending edits, then lets SyncRow subscribers adjust
 * the row. For rows that are new or changed, it then fills ValDiv2ID from the shared id generator
 * and sets ValActive before PostValidate. Both events are held in private delegate fields that the
 * accessors update without locks, and the validation methods read those fields directly.
 */
#pragma warning disable 1591

namespace Pellavo.Data.Rules {
    
    /// <summary>Represents the rules for a 'Country2Div' table.</summary>
    public  class Country2DivTableRules : Caltevan.Data.Rules.DataTableRules {
        
        /// <summary>
        /// Each rules instance has one generator. NextId receives the db settings and the row's
        /// owning table, and both row paths below draw from it when ValDiv2ID is DBNull.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        IdGen mIdGenerator = new IdGen();

        /// <summary>
        /// Backing delegate for SyncTable; it is null while nothing is subscribed, which is why
        /// Validate tests it before invoking. SyncRowEvent follows the same rule.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent;
        
        public Country2DivTableRules() : base() {}
        
        /// <summary>
        /// Handlers are swapped in with a compare-exchange loop instead of a lock, so a concurrent
        /// add or remove is not overwritten.
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler_Local;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler_Original;
                handler_Original = this.SyncTableEvent;
                do {
                    handler_Local = handler_Original;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler_Combined;
                    handler_Combined = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(System.Delegate.Combine(handler_Local, value)));
                    // CompareExchange stores the combined delegate only if the field still holds
                    // handler_Local, and it returns what it found. If another thread changed the
                    // field in the meantime, the loop retries with that newer value.
                    handler_Original = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref this.SyncTableEvent, handler_Combined, handler_Local);
                }
                while ((object)handler_Original != (object)handler_Local);
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler2_Local;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler2_Original;
                handler2_Original = this.SyncTableEvent;
                do {
                    handler2_Local = handler2_Original;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler handler2_Removed;
                    // Delegate.Remove drops the last occurrence of value from the invocation list
                    // and returns the list unchanged when value is not subscribed.
                    handler2_Removed = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(System.Delegate.Remove(handler2_Local, value)));
                    handler2_Original = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref this.SyncTableEvent, handler2_Removed, handler2_Local);
                }
                while ((object)handler2_Original != (object)handler2_Local);
            }
        }
        
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler_Local;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler_Original;
                handler_Original = this.SyncRowEvent;
                do {
                    handler_Local = handler_Original;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler_Combined;
                    handler_Combined = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(System.Delegate.Combine(handler_Local, value)));
                    handler_Original = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref this.SyncRowEvent, handler_Combined, handler_Local);
                }
                while ((object)handler_Original != (object)handler_Local);
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler2_Local;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler2_Original;
                handler2_Original = this.SyncRowEvent;
                do {
                    handler2_Local = handler2_Original;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler handler2_Removed;
                    handler2_Removed = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(System.Delegate.Remove(handler2_Local, value)));
                    handler2_Original = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler>(ref this.SyncRowEvent, handler2_Removed, handler2_Local);
                }
                while ((object)handler2_Original != (object)handler2_Local);
            }
        }
        
        /// <summary>
        /// An empty override, so a FormatSeek call leaves the row as it was.
        /// </summary>
        public override void FormatSeek(System.Data.DataRow rwBase) {
		}

        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {

            Pellavo.Data.Common.Country2DivTable Country2DivTable;
            // The cast throws InvalidCastException for any other table type, so callers must pass
            // a Country2DivTable.
            Country2DivTable = ((Pellavo.Data.Common.Country2DivTable)(dtBase));
            // Raised once per pass before any row is checked, even when the table has no rows.
            if ((this.SyncTableEvent != null)) {
                this.SyncTableEvent(dtBase, new System.EventArgs());
            }
            for (int i = 0; (i < Country2DivTable.Count); i = (i + 1)) {
                this.Validate(dbSettings, Country2DivTable[i], lookupDataSet);
            }
        }
        
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {

            Pellavo.Data.Common.Country2DivTableRow rwCountry2Div;
            rwCountry2Div = ((Pellavo.Data.Common.Country2DivTableRow)(rwBase));

            // Errors from an earlier pass are cleared so they do not linger on the row.
            if (rwCountry2Div.HasErrors)
				rwCountry2Div.ClearErrors();

            // Committing any open edit first makes RowState reflect the pending changes before the
            // state checks below.
            rwCountry2Div.EndEdit();

            // Deleted rows stop here, before SyncRow subscribers see them.
            if ((rwCountry2Div.RowState == System.Data.DataRowState.Deleted)) {
                return;
            }

            // Handlers run before the remaining state checks, so a handler that changes the row's
            // state changes which branch follows.
            if ((this.SyncRowEvent != null)) {
                this.SyncRowEvent(rwCountry2Div, new System.EventArgs());
            }

			// A Detached row is one not yet added to a table. It only gets its ValDiv2ID filled;
			// the ValActive default and PostValidate are skipped for it.
			if ((rwCountry2Div.RowState == System.Data.DataRowState.Detached)) {

				if (System.Convert.IsDBNull(rwCountry2Div.ValDiv2ID)) {
					rwCountry2Div.ValDiv2ID = mIdGenerator.NextId(dbSettings, rwCountry2Div.Table);
				}
				return;
			}

            // Unchanged rows need no ids or defaults.
            if ((rwCountry2Div.RowState == System.Data.DataRowState.Unchanged)) {
                return;
            }

            if (System.Convert.IsDBNull(rwCountry2Div.ValDiv2ID))
                rwCountry2Div.ValDiv2ID = mIdGenerator.NextId(dbSettings, rwCountry2Div.Table);
			
			// Example: a new row with ValActive DBNull and an empty ValDiv2IDNew ends with
			// ValActive true. If ValDiv2IDNew holds a value, the next step turns it false.
			if (System.Convert.IsDBNull(rwCountry2Div.ValActive))
                rwCountry2Div.ValActive = true;

            // A value in ValDiv2IDNew forces ValActive to false whatever it held, overriding the
            // default just set.
            if (Caltevan.Data.Rules.Field.HasValue(rwCountry2Div.ValDiv2IDNew))
                rwCountry2Div.ValActive = false;

            // Reached only by rows whose ValDiv2ID and ValActive have already been filled above.
            base.PostValidate(rwCountry2Div);
        }
    }
}
#pragma warning restore 1591
