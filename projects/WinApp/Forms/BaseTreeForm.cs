using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    /// <summary>
    /// Bas-formulär för tabeller med trädstruktur,rekommenderat format för allmänna register.
    /// Innehåller en TreeList för att medge hierarkisk representation av data.
    /// F9 storebutton, rekommenderat tangentbordskommando för sparfunktionen
    /// </summary>
    public partial class BaseTreeForm : ChildForm
    {
        protected string thisClass;
        private object DataKey;
        protected CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// When true, only nodes without children can be deleted. See actionDeleteItem_Update.
        /// </summary>
        protected bool DeleteLastOnly = true;
        
        /// <summary>
        /// Konstruktor,initierar formulärets komponenter
        /// </summary>
        public BaseTreeForm()
        {
            InitializeComponent();
            // By default, rights are looked up under the full type name of the concrete subclass.
            thisClass = this.GetType().FullName;
            treeList.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(pvt_ValidateNode);
            treeList.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraTreeList.SetEditorMaxlength);
            treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(ShowSeekListInfo);
            treeList.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(treeParentHandler_AfterShift);
            // A cleared cell reports null, but a DataRow column takes DBNull rather than null, so
            // the row is written directly.
            treeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler((object sender,CellValueChangedEventArgs e)=>{
                if (e.Value == null)
                {
                    DataRowView v = treeList.GetDataRecordByNode(e.Node) as DataRowView;
                    // Nodes with no DataRowView behind them are left untouched.
                    if (v == null || v.Row == null)
                    {
                        return;
                    }
                    v.Row[e.Column.FieldName] = DBNull.Value;
                }                
            });
            treeList.KeyDown += new KeyEventHandler(treeList_KeyDown);
            // This is a static event, so every open instance of the form receives mapping changes
            // from any source.
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
        }

        /// <summary>
        /// Hanterar initiering och populering av formulärets kontroller och datakällor
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer loads the form without runtime data, so data setup is skipped there.
            if (DesignMode)
            {
                return;
            }

            dsCode = StaticDataSet.Code;

            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
            lblHeading.Text = this.Text;
            // The subheading resource holds a format placeholder that receives the lowercased form
            // title.
            lblSubHeading.Text = string.Format(lblSubHeading.Text, this.Text.ToLower());

            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);
            // The tree is initialized before BindModFields so that its DataSource and DataMember
            // are in place when the bindings are built.
            treeList.ForceInitialize();
            BindModFields();

            sslSeekIndicator.Width = Utility.ScaleFieldWidth(sslSeekIndicator.Width, this);
            sslModInfo.Width = Utility.ScaleFieldWidth(sslModInfo.Width, this);
           
        }

        /// <summary>
        /// Hanterar visningsfokus i formuläret
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible && this.Enabled)
            {
                // With no requested key, focus goes to the first node. Otherwise the requested row
                // is found and shown.
                if (!Field.HasValue(DataKey))
                {
                    treeList.MoveFirst();
                    treeList.Focus();
                }
                else
                {
                    FocusDataKeyRow();
                }
            }

        }

        /// <summary>
        /// Hanterar stängningsmetoden i formuläret
        /// </summary>
        /// <param name="e">CancelEventArgs, nödvändiga för att hindra att formuläret stängs</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only a modal (popup) form is stopped here from closing when unsaved changes remain.
            if (Modal)
            {
                e.Cancel = !CanDeactivate();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Används för kopplingen resultatfönster för val och urval av förekommande data
        /// </summary>
        /// <param name="owner">IWin32Window, tänkta ägarformulär för dialogen</param>
        /// <param name="datakey">tänkt primärnyckel för nuvarande rad</param>
        /// <param name="returndata">boolean,om raden ska returneras till aktivt formulär eller bara visas</param>
        /// <returns>Aktuell rad, null om ej tillgänglig</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, Object datakey, bool returndata)
        {

            // kolla åtkomsträtt
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Read))
            {
                return null;
            }

            // konfigurera formuläret som ett popup-fönster
            FormBorderStyle = FormBorderStyle.Sizable;
            ShowIcon = false;
            ControlBox = true;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BringToFront();
            Utility.SetToolbarHeight(toolStripPanel1, AppConfig.GlobalOptions.LargeToolbar);

            // visa rätt funktioner
            actPopupSelect.Visible = returndata;
            actPopupCancel.Visible = true;

            // dölj rubrikpanelen
            titlePanel.Height = 1;

            // DataKey is read by OnVisibleChanged when the dialog becomes visible, so it must be
            // set before ShowDialog.
            DataKey = datakey;   // den datanyckel som efterfrågas
            ShowMessage();  // töm statusraden
            if (ShowDialog(owner) == DialogResult.OK)
            {
                // The row is returned only on OK with a focused node. Every other path clears the
                // selection and returns null.
                TreeListNode node = treeList.FocusedNode;
                if (node != null)
                {
                    return ((DataRowView)(treeList.GetDataRecordByNode(node))).Row;
                }                
            }
            treeList.Selection.Clear();
            return null;
        }

        /// <summary>
        /// Visar formuläret som popup med möjlighet att returnera vald rad
        /// </summary>
        /// <param name="owner">Tänkt ägarformulär</param>
        /// <param name="datakey">Primärnyckel som ska visas</param>
        /// <returns>Vald rad, null om ej tillgänglig</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, Object datakey)
        {
            return ShowAsPopup(owner, datakey, true);
        }

        /// <summary>
        /// Aktiverar raden med aktuell primärnyckel  
        /// </summary>
        protected void FocusDataKeyRow()
        {
            if (!Field.HasValue(DataKey))
            {
                return;
            }
            // When no node matches the key, focus falls back to the first node.
            TreeListNode keyNode = treeList.FindNodeByKeyID(DataKey);
            if (keyNode != null)
            {
                treeList.MakeNodeVisible(keyNode);
                treeList.SetFocusedNode(keyNode);
            }
            else
            {
                treeList.MoveFirst();
            }
        }

        /// <summary>
        /// Ärver alla rättigheter från aktivt formulär i stället för från detta
        /// </summary>
        /// <param name="classname">Namn på formuläret vars rättigheter ska ärvas</param>
        public void InheritParentAuth(string classname)
        {
            // Access checks use thisClass as the role name. Replacing it makes this form use
            // another form's rights.
            thisClass = classname;
        }

        /// <summary>
        /// This turns all actions in actionList1 on or off together. The designer starts it as off.
        /// </summary>
        protected bool EnableActions
        {
            get
            {
                return actionList1.Enabled;
            }
            set
            {
                actionList1.Enabled = value;
            }

        }

        /// <summary>
        /// Kontrollera om datamängden i aktuell tabell innehåller ändringar.
        /// Om så är fallet ges möjlighet att spara.
        /// </summary>
        /// <returns>true om ändringar inte finns eller om dessa förkastas</returns>
        /// <returns>false om användaren vill fortsätta redigera för att spara eller ångra</returns>
        public override bool CanDeactivate()
        {
            
            // finns ingen behörighet att uppdatera, returnera true
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Update))
            {
                return true;
            }

            // avbryt 
            if (!AppConfig.GlobalOptions.ConfirmUnsaved)
            {
                return true;
            }

            // Edits still open in bound editors are ended before checking for changes, so a value
            // typed but not yet committed still counts as unsaved.
            DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);

            // fungerar ej som databundet för enstaka fält
            Utility.EndCurrentEdits(this, components, dt.DataSet);

            if (DataSetRules.HasChanges(dt, true))
            {
                using (MsgForm frm = new MsgForm())
                {
                    frm.ShowIcon = MessageBoxIcon.Question;
                    frm.ShowMsg = Strings.NOTSAVED;
                    frm.ShowDesc = Strings.NOTSAVEDMSG;
                    frm.ShowDescBackColor = SystemColors.Info;
                    frm.ShowButtons = MessageBoxButtons.OKCancel;
                    if (frm.ShowDialog(this) != DialogResult.No)
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                // Changes the user chose to discard are rejected. Any exception from the reject is
                // ignored so that leaving still succeeds.
                try
                {
                    dt.RejectChanges();
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Tömmer datamängden
        /// </summary>
        protected virtual void ClearData()
        {
            // Clearing stops at a table that cannot be found from the tree's data source.
            DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);
            if (dt == null)
            {
                return;
            }
            dt.Clear();
            ShowMessage();
        }

        /// <summary>
        /// Används för frivillig och varierande implementering av urval enligt medskickat parameterobjekt
        /// </summary>
        /// <param name="param">Urvalsparametrar</param>
        protected virtual void SeekData(string param)
        {

        }

        /// <summary>
        /// För frivillig och varierande implementering av datahämtning i aktuell tabell
        /// </summary>
        protected virtual void RefreshData()
        {
        }

        /// <summary>
        /// Skriver ut aktuell lista
        /// </summary>
        protected virtual void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(treeList, SysConfig.Value.SystemName, lblHeading.Text, this);
        }

        /// <summary>
        /// Återgår till senast sparade version av datamängden
        /// </summary>
        protected virtual void ResetUnsavedData()
        {
            DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);
            if (dt == null)
            {
                return;
            }
            try
            {
                // The open cell editor is closed first so its value is not written back into the
                // row after the reject.
                treeList.CloseEditor();
                // BeginUpdate suspends tree redraws while rows revert. The finally block always
                // resumes them.
                treeList.BeginUpdate();
                dt.RejectChanges();
                ShowMessage();
            }
            finally
            {
                treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Används för hämtning av nya data till formuläret enligt aktuella urvalsparametrar
        /// </summary>
        protected virtual void RepeatData()
        {
        }

        /// <summary>
        /// Används för kommunikation med databasen och lagring av ändrade data
        /// </summary>
        ///<returns>true om lagringen lyckades</returns> 
        protected virtual bool StoreData()
        {
            bool retv = false;
            try
            {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);    //meddelande till användaren
                Cursor.Current = Cursors.WaitCursor;

                // EndCurrentEdits commits values that are still in editors, so the save includes
                // them.
                DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);

                // fungerar ej som databundet för enstaka fält
                Utility.EndCurrentEdits(this, components, dt.DataSet);

                treeList.BeginUpdate();
                // The data is saved through codeRules against dsCode. A false result with row
                // errors set is reported as a data error. Without row errors it is reported as a
                // store error.
                if (codeRules.StoreData(dsCode,dt))
                {
                    ShowMessage(PanelMessageType.Info, Strings.STOREOK);
                    retv = true;
                }
                else
                {
                    if (dt.HasErrors)
                    {
                        ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                    }
                    else
                    {
                        ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
                    }
                }
                return retv;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown in the status bar, and the method then returns
                // false.
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
                return retv;
            }
            finally
            {
                // This pairs with the BeginUpdate above and restores the cursor on every path.
                treeList.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lägger till ny rad i aktuell tabell
        /// </summary>
        /// <param name="level">0 = syskonnivå,1 = undernivå</param>
        protected virtual void InsertLevel(int level)
        {
            TreeListNode focusedNode = treeList.FocusedNode;
            if (level != 0 && focusedNode == null)
            {
                return;
            }
            treeList.Focus();

            DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);
            if (dt == null)
            {
                return;
            }

            // identifiera pk att använda i ny post
            Object v = DBNull.Value;

            // hitta lägsta PK
            TreeListColumn key = treeList.Columns[treeList.KeyFieldName];
            // Runs only when the key column is missing or hidden, so the user cannot type a key. A
            // temporary key is then made one below the lowest existing key, counting from 0. Keys
            // 5, -1 and -3 give -4. Keys that are all positive give -1. When the key column is
            // visible, v stays DBNull and the key comes from what the user enters.
            if (key == null || (key != null && key.VisibleIndex < 0))
            {
                int found = 0;
                foreach (DataRow r in dt.Rows)
                {
                    // Deleted and detached rows are skipped because their current field values
                    // cannot be read.
                    if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                    {
                        int pk = Convert.ToInt32(r[treeList.KeyFieldName]);
                        if (pk < found)
                        {
                            found = pk;
                        }
                    }
                }
                found--;
                v = found;
            }

            DataRow row = dt.NewRow();
            DataRow parentRow;
            if (focusedNode != null)
            {
                parentRow = ((DataRowView)(treeList.GetDataRecordByNode(focusedNode))).Row;
                // Pending edits on the focused row are committed first, so its key and parent
                // values are current when they are copied.
                parentRow.EndEdit();
                if (level == 0)
                {
                    // A focused row whose key equals its own parent value is treated as a root.
                    // The new sibling then also becomes a root by pointing its parent at its own
                    // key v.
                    if (parentRow[treeList.KeyFieldName].Equals(parentRow[treeList.ParentFieldName]))
                    {
                        row[treeList.ParentFieldName] = v;
                    }
                    else
                    {
                        // For any other row, the sibling shares the focused row's parent.
                        row[treeList.ParentFieldName] = parentRow[treeList.ParentFieldName];
                    }
                }
                else
                {
                    // Level 1 adds a child, so the focused row's key becomes the new row's parent.
                    row[treeList.ParentFieldName] = parentRow[treeList.KeyFieldName];
                }
            }
            else
            {
                // With no focused node, the new row becomes a root that points at its own key.
                row[treeList.ParentFieldName] = v;
            }
            row[treeList.KeyFieldName] = v;
            row.Table.Rows.Add(row);

            // The node is looked up before AfterInsert so an override gets the new node, which may
            // be null if the tree has not shown the row.
            TreeListNode newNode = treeList.FindNodeByKeyID(v);
            AfterInsert(newNode);
            // The node is looked up again because AfterInsert may change the row or rebuild the
            // tree, which can leave the earlier node reference stale.
            newNode = treeList.FindNodeByKeyID(v);
            if (newNode != null)
            {
                treeList.MakeNodeVisible(newNode);
                treeList.SetFocusedNode(newNode);
            }

        }

        protected virtual void AfterInsert(TreeListNode node)
        {
        }

        /// <summary>
        /// Hanterar frågetext och konfimrationsdialog vid radborttagning
        /// </summary>
        protected virtual void DeleteRow()
        {

            DataRow row = Caltevan.XtraEditors.XtraTreeList.GetFocusedTreeRow(treeList);
            treeList.Focus();
            if (row == null)
            {
                return;
            }

            // Only rows that already existed before this session are confirmed and reported. A row
            // added and not yet stored is removed without asking.
            bool deleted = row.RowState != DataRowState.Added;
            if (deleted)
            {
                using (MsgForm frm = new MsgForm())
                {
                    frm.ShowIcon = MessageBoxIcon.Exclamation;
                    frm.ShowMsg = Strings.CONFIRMDELETE;
                    frm.ShowDesc = Strings.DELLINE;
                    frm.ShowDescBackColor = SystemColors.Info;
                    frm.ShowButtons = MessageBoxButtons.OKCancel;
                    if (frm.ShowDialog(this) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            try
            {
                // identifiera uppåtnod för att se till fokus kan flyttas
                TreeListNode prevNode = treeList.FocusedNode;
                // BeforeDelete runs while the node and its row are still intact.
                BeforeDelete(prevNode);
                if (prevNode != null)
                {
                    // Focus moves to the parent of the deleted node. For a root, it moves to the
                    // first node.
                    prevNode = prevNode.ParentNode;
                }
                
                row.Delete();               // utför raderingen

                if (prevNode != null)
                {
                    treeList.MakeNodeVisible(prevNode);
                    treeList.SetFocusedNode(prevNode);
                }
                else
                {
                    treeList.MoveFirst();
                }
                if (deleted)
                {
                    ShowMessage(PanelMessageType.Info, Strings.DELDATA);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SETERROR,ex.ToString());
            }
        }

        protected virtual void BeforeDelete(TreeListNode node)
        {
        }

        /// <summary>
        /// Kopplar andringsinformationslält i aktuell datamängd till formulärets statusrad
        /// </summary>
        protected virtual void BindModFields()
        {
            string datbind = "Text";
            string infbind = "Tag";

            string datfield = "@data" + Fields.ModDate;
            string inffield = "Tag";

            try
            {
                // Existing Text and Tag bindings are removed first, because adding a second
                // binding for the same property would throw.
                if (this.DataBindings[datbind] != null)
                {
                    this.DataBindings.Remove(this.DataBindings[datbind]);
                }
                if (this.DataBindings[infbind] != null)
                {
                    this.DataBindings.Remove(this.DataBindings[infbind]);
                }
            }
            catch { }

            this.ShowModified(string.Empty, string.Empty);
            Object ds = treeList.DataSource;
            // When a DataMember is set, it prefixes the bound field path as "member.field".
            string dm = (string.IsNullOrEmpty(treeList.DataMember) ? string.Empty : treeList.DataMember + ".");

            // With no data source, the status text is left empty and no binding is made.
            if (ds == null)
            {
                return;
            }

            try
            {
                this.DataBindings.Add(datbind, ds, dm + datfield);
                this.DataBindings.Add(infbind, ds, dm + inffield);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        protected virtual void codeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            //mappings ändrades, gå till första noden
            if (treeList.Nodes.Count > 0)
            {
                // After a mapping change, focus returns to the first root node if the tree has any
                // nodes.
                treeList.FocusedNode = treeList.Nodes.FirstNode;
                treeList.Focus();
            }
        }

        #region event handlers- Detail grid

        /// <summary>
        /// Uppmanar användaren att spara ändrade data efter noders ändrade plats i grid
        /// </summary>
        /// <param name="sender">TreeList</param>
        /// <param name="e">NodeEventArgs</param>
        private void treeParentHandler_AfterShift(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Dragging a node changes its parent, so the user is told to store the changes.
            ShowMessage(PanelMessageType.Info, Strings.STOREREQ);
        }

        /// <summary>
        /// Hanterar och korrigerar inmatat data i grid
        /// </summary>
        /// <param name="sender">TreeList</param>
        /// <param name="e">ValidateNodeEventArgs</param>
        private void pvt_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
            TreeList tl = sender as TreeList;
            if (tl == null)
            {
                return;
            }
            TreeListColumn keyCol = tl.Columns[tl.KeyFieldName];
            TreeListColumn parentCol = tl.Columns[tl.ParentFieldName];
            if (keyCol == null || parentCol == null)
            {
                return;
            }
            // When a node's key has been edited, each child's parent value is rewritten to the new
            // key so the children stay under this node.
            for (int i = 0; i < e.Node.Nodes.Count; i++)
            {
                TreeListNode subnode = e.Node.Nodes[i];
                // Children with a null parent value are left as they are.
                if (!((subnode.GetValue(parentCol) == null))
                                    && !subnode.GetValue(parentCol).Equals(e.Node.GetValue(keyCol)))
                {
                    subnode.SetValue(parentCol, e.Node.GetValue(keyCol));
                }
            }
        }
        /// <summary>
        /// Hanterar expanderingsbeteende genom tangenterna "+,-" eller Höger vänsterpil
        /// </summary>
        /// <param name="sender">TreeList</param>
        /// <param name="e">KeyEventArgs</param>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Right || e.KeyData == Keys.Add)
            {
                if (treeList.FocusedNode != null)
                {
                    treeList.FocusedNode.Expanded = true;
                    e.Handled = true;
                }
            }
            else if (e.KeyData == Keys.Left || e.KeyData == Keys.Subtract)
            {
                if (treeList.FocusedNode != null)
                {
                    TreeListNode node = treeList.FocusedNode;
                    // On a node that is already collapsed, Left or minus moves up to the parent
                    // and collapses that instead. It does nothing further at the root.
                    if (!node.Expanded && node.ParentNode != null)
                    {
                        node = node.ParentNode;
                        treeList.FocusedNode = node;
                    }
                    node.Expanded = false;
                    e.Handled = true;
                }
            }
        }


        #endregion

        #region virtual functions
        //--------------------------  Virtuellt  ---------------------------------

        public override object RetrieveData(string key)
        {
            if (key == null)
            {
                return null;
            }

            if (key.Equals(Parameters.ShowInPublic))
            {
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable dt = DataBinding.CurrentDataTable(treeList.DataSource);
                int mapType = codeRules.GetMappingType(dsCode, dt.TableName, collId);

                // The mapping type for this table and the user's collection decides the answer: 2
                // gives true, 1 gives false, and any other value gives null.
                if (mapType == 2)
                {
                    return true;
                }
                else if (mapType == 1)
                {
                    return false;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Hanterar F9 och ESC
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Keys</param>
        /// <returns>bool</returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // F9 goes through the store button, so it runs only when the button is enabled by
            // actStore's update.
            if (keyData == Keys.F9)
            {
                btnStore.PerformClick();
            }
            else if (keyData == Keys.Escape && Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Klasserna ParenAssociate,ParentForm anropar denna metod då alla knappar och andra funktioner i parentformkomponenterna ska kopplas ur/tillbaka
        /// </summary>
        /// <param name="panel">ToolBar på MDI-Formuläret</param>
        /// <param name="visible">Om knappfältet visas (true) eller döljs (false).</param>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
            {
                panel.Join(toolStrip1);
            }
            else
            {
                // Hiding removes the strip from the parent panel rather than hiding it.
                panel.Controls.Remove(toolStrip1);
            }
        }

        /// <summary>
        /// Klasserna ParenAssociate,ParentForm anropar denna metod då alla knappar och andra funktioner i parentformkomponenterna ska kopplas ur/tillbaka
        /// </summary>
        /// <param name="strip">Menyn på MDI-formuläret</param>
        /// <param name="visible">Om menyn ska visas (true) eller döljas (false). Om inte visas skall denna form knyta ur sina egna menyalternativ även i huvudmenyn</param>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
            {
                ToolStripManager.Merge(menuStrip1, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, menuStrip1);
            }
            // The form's own menu stays hidden in both cases. Its items appear only through the
            // merge into the parent menu.
            menuStrip1.Visible = false;
        }

        /// <summary>
        /// Klasserna ParenAssociate,ParentForm anropar denna metod då alla knappar och andra funktioner i parentformkomponenterna ska kopplas ur/tillbaka
        /// </summary>
        /// <param name="strip">Informationsfältets texter</param>
        /// <param name="visible">om meddelanden ska visas på ParentForms informationsfällt</param>
        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // The parent's status items are cleared before merging, so only this form's labels
                // show.
                strip.Items.Clear();
                ToolStripManager.Merge(statusStrip1, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, statusStrip1);
            }
            statusStrip1.Visible = false;
        }

        /// <summary>
        /// Visar ändringsattributen i ChildFormens informationsfält
        /// </summary>
        /// <param name="moduser">Den användare som aktuell post senast ändrades av</param>
        /// <param name="moddate">Ändringstidpunkten för samma</param>
        public override void ShowModified(string moduser, string moddate)
        {
            this.sslModInfo.Text = moduser.Trim() + " " + moddate.Trim();
        }

        public void ShowSeekListInfo(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // The status shows the count of all nodes, including collapsed ones, and is left
                // empty when the tree has none.
                this.sslSeekIndicator.Text = (this.treeList.AllNodesCount > 0) ? this.treeList.AllNodesCount.ToString() : String.Empty;
            }
            catch
            {
                this.sslSeekIndicator.Text = String.Empty;
            }
        }
        /// <summary>
        /// Visar ett meddelande med aktuell data i ChildFormens informationsfält
        /// </summary>
        /// <param name="type">Typ av meddelande, Information, Security eller Error</param>
        /// <param name="text">Ett meddelande till användaren</param>
        /// <param name="info">Ett tekniskt meddelande från systemet t.ex. felmeddelande</param>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            base.ShowMessage(this.sslMessage, this.sslInfo, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion

        #region event handlers- Seek/Store ToolBar
        /// <summary>
        /// Urval med urvalskällan Active, saknar implementering
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekActive_Execute(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Bestämmer möjlighet till urval med urvalskälla Active
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekActive_Update(object sender, System.EventArgs e)
        {
            // hantera aktiv-status
            Action act = (Action)sender;
            // The action is enabled only while it is visible. Subclasses turn it on by making it
            // visible.
            act.UpdateEx(act.Visible, act.Visible, false);
        }
        /// <summary>
        /// Urval med urvalskällan All, saknar implementering
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekAll_Execute(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Bestämmer möjlighet till urval med urvalskälla All
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekAll_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }

        /// <summary>
        /// Urval med urvalskällan Passive, saknar implementering
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekPassive_Execute(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Preparerar möjlighet till användning av urvalskälla Passive
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionSeekPassive_Update(object sender, System.EventArgs e)
        {
            // hantera passiv-status
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }
        /// <summary>
        /// Anropar metoden RefreshData
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionRefresh_Execute(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Bestämmer möjlighet att hämta data på nytt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionRefresh_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }
        /// <summary>
        /// Anropar ClearData om möjligt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionClear_Execute(object sender, System.EventArgs e)
        {
            if (!CanDeactivate())
            {
                return;
            }
            ClearData();
        }

        /// <summary>
        /// Verifierar möjlighet att tömma datakällan
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionClear_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }

        /// <summary>
        /// Anropar metoden ResetUnsavedData
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionUndo_Execute(object sender, System.EventArgs e)
        {
            ResetUnsavedData();
        }

        /// <summary>
        /// Bestämmer möjlighet att ångra osparade ändringar
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionUndo_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }

        /// <summary>
        /// Anropar metoden RepeatData
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionRepeat_Execute(object sender, System.EventArgs e)
        {
            RepeatData();
        }

        /// <summary>
        /// Bestämmer möjlighet att upprepa urvalet
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionRepeat_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }

        #endregion

        #region event handlers- Detail ToolBar
        /// <summary>
        /// Anropar metoden PrintList
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionPrintList_Execute(object sender, System.EventArgs e)
        {
            PrintList();
        }

        /// <summary>
        /// Bestämmer om ett sådant metodanrop är möjligt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionPrintList_Update(object sender, System.EventArgs e)
        {
            Action act = (Action)sender;
            // Printing the list requires at least one root node.
            act.UpdateEx(act.Visible && treeList.Nodes.Count > 0, act.Visible, false);
        }
        /// <summary>
        /// Hanterar Insert på samma nivå
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionInsertItem_Execute(object sender, System.EventArgs e)
        {
            InsertLevel(0);
        }

        /// <summary>
        /// Bestämmer möjlighet till metodanropet
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionInsertItem_Update(object sender, System.EventArgs e)
        {
            bool access = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Update);
            Action act = (Action)sender;
            act.Enabled = access;
        }
        /// <summary>
        /// Hanterar Delete aktuell rad
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionDeleteItem_Execute(object sender, System.EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// Bestämmer möjlighet att ta bort aktuell rad
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionDeleteItem_Update(object sender, System.EventArgs e)
        {
            bool access = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Delete);
            Action act = (Action)sender;
            TreeListNode focusedNode = treeList.FocusedNode;
            // When DeleteLastOnly is set, only leaf nodes can be deleted, so a subtree is never
            // removed in one step.
            act.Enabled = (access && focusedNode != null && !(focusedNode.HasChildren && this.DeleteLastOnly));
        }

        /// <summary>
        /// Hanterar InsertLevel(1)
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionInsertSubitem_Execute(object sender, System.EventArgs e)
        {
            InsertLevel(1);
        }

        /// <summary>
        /// Bestämmer möjlighet till metodanropet
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionInsertSubitem_Update(object sender, System.EventArgs e)
        {
            bool access = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Update);
            Action act = (Action)sender;
            // Adding a child requires a focused node to act as the parent.
            bool hasrows = (treeList.FocusedNode != null && treeList.Nodes.Count > 0);
            act.Enabled = (access && hasrows);
        }

        /// <summary>
        /// Anropar metoden StoreData
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionStore_Execute(object sender, System.EventArgs e)
        {
            StoreData();
        }

        /// <summary>
        /// Tillåter lagring av data enligt åtkomsträtt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actionStore_Update(object sender, System.EventArgs e)
        {
            bool access = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Update);
            Action act = (Action)sender;
            act.Enabled = (access && !(treeList.Nodes.Count < 0));
        }

        private void actionCollapse_Update(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = treeList.Nodes.Count > 0;
        }

        private void actionCollapse_Execute(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                treeList.CollapseAll();
                ShowMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                treeList.Focus();
            }
        }

        private void actionExpand_Execute(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                treeList.ExpandAll();
                ShowMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                treeList.Focus();
            }

        }

        private void actionExpand_Update(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = treeList.Nodes.Count > 0;
        }
        #endregion

        #region event handlers- Footer
        /// <summary>
        /// Stänger popup-formuläret med DialogResult.OK om möjligt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actPopupSelect_Execute(object sender, System.EventArgs e)
        {
            // Selecting first goes through the unsaved-changes check. The dialog stays open if the
            // user keeps editing.
            if (!CanDeactivate())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tillåter val endast då en nod har fokus
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actPopupSelect_Update(object sender, System.EventArgs e)
        {
            ((Action)sender).Enabled = treeList.FocusedNode != null ;
        }

        /// <summary>
        /// Stänger popup-formuläret med DialogResult.Cancel om möjligt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actPopupCancel_Execute(object sender, System.EventArgs e)
        {
            // Cancel runs the same unsaved-changes check before closing.
            if (!CanDeactivate())
            {
                return;
            }
            DialogResult = DialogResult.Cancel;            
        }

        /// <summary>
        /// Avbryt är alltid möjligt
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actPopupCancel_Update(object sender, System.EventArgs e)
        {
            ((Action)sender).Enabled = true;
        }

        /// <summary>
        /// Skriver ut formuläret med förhandsgranskning
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actPrint_Execute(object sender, System.EventArgs e)
        {
            try
            {
                // invänta update
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);

                PrintForm pf = new PrintForm();
                pf.Print(actPrint.Text, true, this);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.PRINTERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Visar sammanhangsberoende hjälp via huvudformuläret
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actContext_Execute(object sender, System.EventArgs e)
        {
            // Help is shown through the parent form. Without one, nothing happens.
            Caltevan.Windows.Forms.ParentForm pf = Utility.GetParentForm(this);
            if (pf == null)
            {
                return;
            }
            pf.DisplayData(Parameters.context, this);
        }

        /// <summary>
        /// Visar allmän hjälp via huvudformuläret
        /// </summary>
        /// <param name="sender">Action</param>
        /// <param name="e">EventArgs</param>
        private void actGeneral_Execute(object sender, System.EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm pf = Utility.GetParentForm(this);
            if (pf == null)
            {
                return;
            }
            pf.DisplayData(Parameters.general, this);
        }

        #endregion

        /// <summary>
        /// Keys this form passes to the main window's DisplayData (the main window's own keys for
        /// context help and general help) and answers in RetrieveData.
        /// </summary>
        private static class Parameters
        {
            public static readonly string context = StringTable.ar(-940573632);
            public static readonly string general = StringTable.ar(-940573573);
            public const string ShowInPublic = "ShowInPublic";
        }

        /// <summary>Field the form's title is bound to.</summary>
        private static class Fields
        {
            public const string ModDate = "ModDate";
        }
    }
}
