/*
 * Runs the validation pass for the Country typed table. The table overload raises SyncTable once
 * and then validates each row by index through the row overload. Each row has its errors cleared
 * and its pending edit committed, and deleted rows stop there. Other rows go to SyncRow
 * subscribers and then, if they are still attached and not Unchanged, to PostValidate. This class
 * sets no field values itself. Event subscriptions live in private delegate fields that lock-free
 * accessors update.
 */
#pragma warning disable 1591

namespace Pellavo.Data.Rules {
    
    /// <summary>Represents the rules for a 'Country' table.</summary>
    public  class CountryTableRules : Caltevan.Data.Rules.DataTableRules {
        
        /// <summary>
        /// Null until the first SyncTable subscription. The row-level field below behaves the same
        /// way, and both are tested for null before invoking.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent;
        
        public CountryTableRules() : base() {}
        
        /// <summary>
        /// The add and remove accessors retry a compare-exchange until the field is replaced from
        /// the exact delegate they read, so racing subscribers are not lost.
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
                    // The swap succeeds only when the returned value is the same object as
                    // handler_Local. Otherwise that returned value becomes the next attempt's
                    // base.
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
                    // Removing a handler that was never added leaves the list as it was, because
                    // Delegate.Remove then returns its first argument.
                    handler2_Removed = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(System.Delegate.Remove(handler2_Local, value)));
                    handler2_Original = System.Threading.Interlocked.CompareExchange<Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler>(ref this.SyncTableEvent, handler2_Removed, handler2_Local);
                }
                while ((object)handler2_Original != (object)handler2_Local);
            }
        }
        
        /// <summary>
        /// Same lock-free pattern as SyncTable, for the per-row event.
        /// </summary>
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
        /// Empty override; FormatSeek has no effect on Country rows.
        /// </summary>
        public override void FormatSeek(System.Data.DataRow rwBase) {
		}

        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {

            Pellavo.Data.Common.CountryTable CountryTable;
            // The cast throws InvalidCastException unless dtBase really is a CountryTable.
            CountryTable = ((Pellavo.Data.Common.CountryTable)(dtBase));
            // Fires before the row loop, so subscribers see the table once per pass, including an
            // empty table.
            if ((this.SyncTableEvent != null)) {
                this.SyncTableEvent(dtBase, new System.EventArgs());
            }
            // Index order through the typed table; each row runs the overload below.
            for (int i = 0; (i < CountryTable.Count); i = (i + 1)) {
                this.Validate(dbSettings, CountryTable[i], lookupDataSet);
            }
        }
        
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {

            Pellavo.Data.Common.CountryTableRow rwCountry;
            rwCountry = ((Pellavo.Data.Common.CountryTableRow)(rwBase));

            // Stale errors from a previous pass are removed first.
            if (rwCountry.HasErrors)
				rwCountry.ClearErrors();

            // Ending the edit first means the state tests below see the committed RowState.
            rwCountry.EndEdit();

            // Deleted rows are neither synced nor validated.
            if ((rwCountry.RowState == System.Data.DataRowState.Deleted)) {
                return;
            }

            if ((this.SyncRowEvent != null)) {
                this.SyncRowEvent(rwCountry, new System.EventArgs());
            }

            // Checked again after SyncRow because a handler may have deleted or detached the row;
            // such rows end here without PostValidate.
            if (((rwCountry.RowState == System.Data.DataRowState.Deleted) 
                        || (rwCountry.RowState == System.Data.DataRowState.Detached))) {
                return;
            }

            // An Unchanged row has nothing new to validate.
            if ((rwCountry.RowState == System.Data.DataRowState.Unchanged)) {
                return;
            }


            // Only Added or Modified rows, after SyncRow handlers have run, reach PostValidate.
            base.PostValidate(rwCountry);
        }
    }
}
#pragma warning restore 1591
