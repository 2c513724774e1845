namespace Pellavo.Data.Rules {
    
    
    /// <summary>
    ///Represents the rules for the ExTaxGroupTable class.
    ///</summary>
    public class ExTaxGroupTableRules : Caltevan.Data.Rules.DataTableRules {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler syncTableHandler;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler syncRowHandler;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();
        
        /// <summary>
        ///Constructor, basic initializations
        ///</summary>
        public ExTaxGroupTableRules() {
        }
        
        /// <summary>
        /// PrepareRules event (pair part to )
        /// <see cref="Aster.Data.Rules.TableRules.SyncTable">SyncTable Event</see>
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler w;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler d = this.syncTableHandler;
                do {
                    w = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(global::System.Delegate.Combine(w, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncTableHandler, t, w);
                }
                while ((d != w));
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler c;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler d = this.syncTableHandler;
                do {
                    c = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(global::System.Delegate.Remove(c, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncTableHandler, t, c);
                }
                while ((d != c));
            }
        }
        
        /// <summary>
        /// PrepareRules event (pair part to )
        /// <see cref="Aster.Data.Rules.TableRules.SyncRow">SyncRow Event</see>
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler w;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler d = this.syncRowHandler;
                do {
                    w = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(global::System.Delegate.Combine(w, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncRowHandler, t, w);
                }
                while ((d != w));
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler c;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler d = this.syncRowHandler;
                do {
                    c = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(global::System.Delegate.Remove(c, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncRowHandler, t, c);
                }
                while ((d != c));
            }
        }

        /// <summary>
        /// Formats seek row
        /// </summary>
        /// <param name="rwBase"></param>
        public override void FormatSeek(System.Data.DataRow rwBase) {
        }
        
        /// <summary>
        ///Validates the DataTable content.
        ///</summary>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
            Pellavo.Data.Common.ExTaxGroupTable dtLocal = ((Pellavo.Data.Common.ExTaxGroupTable)(dtBase));
            if (syncTableHandler != null) {
                syncTableHandler(dtBase, new System.EventArgs());
            }
            for (int i = 0; (i < dtLocal.Count); i = (i + 1)) {
                this.Validate(dbSettings, dtLocal[i], lookupDataSet);
            }
        }
        
        /// <summary>
        ///Validates the DataRow content.
        ///</summary>
        /// <remarks>
        /// If the rwBase.RowState == DataRowState.Deleted then the data part of the DataRow is changed to rwBase.Current.
        /// in this case just simply return. </remarks>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
            Pellavo.Data.Common.ExTaxGroupTableRow row = ((Pellavo.Data.Common.ExTaxGroupTableRow)(rwBase));
            
            //Rensa ev felmeddelanden
            if (row.HasErrors) {
                row.ClearErrors();
            }
            row.EndEdit();
            if ((row.RowState == System.Data.DataRowState.Deleted)) {
                return;
            }
            if (syncRowHandler != null) {
                syncRowHandler(row, new System.EventArgs());
            }
            if ((row.RowState == System.Data.DataRowState.Deleted)
                        || (row.RowState == System.Data.DataRowState.Detached)) {
                return;
            }
            if ((row.RowState == System.Data.DataRowState.Unchanged)) {
                return;
            }
            
            Pellavo.Data.Common.UserCredDataSet dsUserCred = ((Pellavo.Data.Common.UserCredDataSet)(lookupDataSet.GetDataSet("UserCredDataSet")));
            Pellavo.Data.Common.CodeDataSet dsCode = ((Pellavo.Data.Common.CodeDataSet)(lookupDataSet.GetDataSet("CodeDataSet")));
            object collids = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsUserCred);
            
            //Default, set new ExItemID
            if (System.Convert.IsDBNull(row.ValExItemID) || (System.Convert.ToInt32(row.ValExItemID) < 0)) {
                row.ValExItemID = idGen.NextId(dbSettings, row.Table);
            };
            if (System.Convert.IsDBNull(row.ValExItemStatus)) {
                row.ValExItemStatus = Pellavo.Data.Rules.ExItemStatusType.None;
            };
            if (System.Convert.IsDBNull(row.ValExUpdKind)) {
                row.ValExUpdKind = Pellavo.Data.Rules.ExUpdKindType.None;
            };
            if (!Pellavo.Data.Rules.ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValGroupID)) {
                row.SetColumnError(row.Table.ColExUpdKind, ValueInvalidText());
            };
            if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) {
                return;
            };
            
            //Nolla evt felaktiga värden
            Pellavo.Data.Rules.EmptyField.ClearAllEmptyMarks(row);
            
            Pellavo.Data.Common.CollectionTableRow rowCurrColl;

            if (!System.Convert.IsDBNull(row.ValGroupName)) {
                string[] groupColl = Caltevan.Data.Rules.Field.ToString(row.ValGroupName).Split(new char[] {'\t'});
                //Ändra name
                if (groupColl.Length >= 1) {
                    row.ValGroupName = groupColl[0];
                }
                if ((groupColl.Length >= 2) && (System.Convert.IsDBNull(row.ValRankID))) {
                    int ix = groupColl[1] == "Single value" ? 6 : groupColl[1] == "Interval of values" ? 4 : -1;
                    var trt = dsCode.TaxRankTable;
                    Pellavo.Data.Common.TaxRankTableRow taxRankRow = Caltevan.Data.Rules.DataTableRules.FindRowByField(trt, trt.ColRankLevel, ix.ToString()) as Pellavo.Data.Common.TaxRankTableRow;
                    if ((taxRankRow != null)) {
                        row.ValRankID = taxRankRow.ValRankID;
                    }else {
                        row.SetColumnError(row.Table.ColGroupName, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                    }
                }
            }

            if (!System.Convert.IsDBNull(row.ValGroupNameParent)) {
                rowCurrColl = Pellavo.Data.Rules.CollectionTableRules.GetCollData(dsCode.CollectionTable, collids);
                var taxGroupRow = Pellavo.Data.Rules.TaxGroupTableRules.GetTaxGroup(dbSettings, null, row.ValGroupNameParent, rowCurrColl);
                if ((taxGroupRow != null)) {
                    row.ValGroupIDParent = taxGroupRow.ValGroupID;
                } else {
                    row.SetColumnError(row.Table.ColGroupNameParent, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                }
            }else if (System.Convert.IsDBNull(row.ValGroupIDParent)) {
                row.ValGroupIDParent = row.ValGroupID;
            }
            
            base.PostValidate(row);
        }
    }
}
#pragma warning restore 1591
