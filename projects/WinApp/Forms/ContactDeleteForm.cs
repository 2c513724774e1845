/*
 * A modal dialog that shows one contact and lets the user confirm its deletion, reporting the
 * answer through DialogResult. The caller passes a contact id to SetItemId, which loads that row,
 * asks the contact rules whether it may be deleted and records the outcome in actionMode.
 * ActionModeChanged turns that mode into the title text, the header colour and whether the confirm
 * button and the contact lookup are enabled. The lookup loads its rows on demand through
 * Event_FillLookUpTable, always hiding the original id, and NewItemId reads the chosen contact
 * back.
 */
namespace WinApp.Forms
{
    using System;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Caltevan.Common;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using AXE = Caltevan.XtraEditors;
    using Pellavo.Data.Rules;
    using DX = DevExpress.XtraEditors;
    using DXCTL = DevExpress.XtraEditors.Controls;
    using Pellavo.Data.Common;

    public class ContactDeleteForm: BaseForm {
        private Pellavo.Data.Rules.ContactDataSetRules contactRules = new Pellavo.Data.Rules.ContactDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

        /// <summary>
        /// 0 means the row was not found or loading failed, 1 means the rules allow deletion, 2
        /// means they refuse it; only SetValues changes it.
        /// </summary>
        private int actionMode = 0;

        private Caltevan.Windows.Forms.HeaderPanel pContent_;
        private System.Windows.Forms.Label LblContentTitle;
        private Caltevan.Windows.Forms.Panel pValue;
        private System.Windows.Forms.Label LblActionType;
        private System.Windows.Forms.Label LblDetail;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnPreview;
        private DX.MemoEdit txtContactName;
        private System.Windows.Forms.Label LblText;
        private System.Windows.Forms.Label LblDeleteType;
        private AXE.LookDynEdit LookDynContactCode;
        private Caltevan.Windows.Forms.ActionList actionList1;
        private Caltevan.Windows.Forms.Action action1;
        private ContactDataSet dataSet1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private Caltevan.Windows.Forms.Panel pOut0;
        private System.ComponentModel.IContainer components;

        public ContactDeleteForm() {
            InitializeComponent();
            Utility.ScaleEditorButton(this);

            // Both label texts get the same substitution because ActionModeChanged later copies
            // one of them into the header title.
            LblDeleteType.Text = LblDeleteType.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));
            LblText.Text = LblText.Text.Replace(StringResources.GetString(116660049), StringResources.GetString(116660074));

            // Lookup rows are fetched only when the editor asks for them, not when the form is
            // built.
            LookDynContactCode.Properties.FillLookUpTable += new AXE.FillLookUpTableEventHandler(Event_FillLookUpTable);
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {

                components.Dispose();

            }

            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactDeleteForm));
            pContent_ = new Caltevan.Windows.Forms.HeaderPanel();
            LblContentTitle = new System.Windows.Forms.Label();
            BtnCancel = new System.Windows.Forms.Button();
            BtnPreview = new System.Windows.Forms.Button();
            pValue = new Caltevan.Windows.Forms.Panel();
            LookDynContactCode = new AXE.LookDynEdit();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            dataSet1 = new ContactDataSet();
            LblActionType = new System.Windows.Forms.Label();
            txtContactName = new DX.MemoEdit();
            LblDetail = new System.Windows.Forms.Label();
            LblText = new System.Windows.Forms.Label();
            LblDeleteType = new System.Windows.Forms.Label();
            actionList1 = new Caltevan.Windows.Forms.ActionList(components);
            action1 = new Caltevan.Windows.Forms.Action(components);
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            pOut0 = new Caltevan.Windows.Forms.Panel();
            pContent_.SuspendLayout();
            pValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LookDynContactCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtContactName.Properties)).BeginInit();
            statusStrip1.SuspendLayout();
            pOut0.SuspendLayout();
            SuspendLayout();

            pContent_.BackColor = SystemColors.Window;
            pContent_.BackColor2 = SystemColors.Window;
            pContent_.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            pContent_.Controls.Add(LblContentTitle);
            resources.ApplyResources(pContent_, StringResources.GetString(116666811));
            pContent_.Name = StringResources.GetString(116666811);

            resources.ApplyResources(LblContentTitle, StringResources.GetString(116666821));
            LblContentTitle.BackColor = Color.Transparent;
            LblContentTitle.Name = StringResources.GetString(116666821);

            resources.ApplyResources(BtnCancel, StringResources.GetString(116664564));
            BtnCancel.Name = StringResources.GetString(116664564);
            BtnCancel.Click += new EventHandler(__BtnCancel_Click);

            resources.ApplyResources(BtnPreview, StringResources.GetString(116665092));
            BtnPreview.Name = StringResources.GetString(116665092);
            BtnPreview.Click += new EventHandler(__BtnPreview_Click);

            pValue.BorderPadding = new Rectangle(0, 0, 0, 0);
            pValue.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            pValue.Controls.Add(LookDynContactCode);
            pValue.Controls.Add(LblActionType);
            pValue.Controls.Add(txtContactName);
            pValue.Controls.Add(LblDetail);
            resources.ApplyResources(pValue, StringResources.GetString(116672912));
            pValue.Name = StringResources.GetString(116672912);

            resources.ApplyResources(LookDynContactCode, StringResources.GetString(116660093));
            LookDynContactCode.Name = StringResources.GetString(116660093);
            LookDynContactCode.Properties.Buttons.AddRange(new DXCTL.EditorButton[] {
                new DXCTL.EditorButton((DXCTL.ButtonPredefines)resources.GetObject(StringResources.GetString(116660109)))});
            LookDynContactCode.Properties.Columns.AddRange(new DXCTL.LookUpColumnInfo[] {
                new DXCTL.LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116660142)),
                    resources.GetString(StringResources.GetString(116660171)),
                    (int)resources.GetObject(StringResources.GetString(116660199)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116659715)),
                    resources.GetString(StringResources.GetString(116659775)),
                    (bool)resources.GetObject(StringResources.GetString(116659803)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116659831)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116659859))),
                new DXCTL.LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116659919)),
                    resources.GetString(StringResources.GetString(116659947)),
                    (int)resources.GetObject(StringResources.GetString(116656391)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116656418)),
                    resources.GetString(StringResources.GetString(116656473)),
                    (bool)resources.GetObject(StringResources.GetString(116656500)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116656531)))});
            LookDynContactCode.Properties.DataSource = bindingSource1;
            LookDynContactCode.Properties.DisplayMember = StringResources.GetString(116673903);
            LookDynContactCode.Properties.DropDownRows = 16;
            LookDynContactCode.Properties.NullText = resources.GetString(StringResources.GetString(116656590));
            LookDynContactCode.Properties.PopupWidth = 600;
            LookDynContactCode.Properties.ShowDropDown = DXCTL.ShowDropDown.DoubleClick;
            LookDynContactCode.Properties.TextEditStyle = DXCTL.TextEditStyles.Standard;
            LookDynContactCode.Properties.ValueMember = StringResources.GetString(116670486);

            bindingSource1.DataMember = StringResources.GetString(116670502);
            bindingSource1.DataSource = dataSet1;

            dataSet1.DataSetName = StringResources.GetString(116656618);
            dataSet1.EnforceConstraints = false;
            dataSet1.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            resources.ApplyResources(LblActionType, StringResources.GetString(116666465));
            LblActionType.Name = StringResources.GetString(116666465);

            resources.ApplyResources(txtContactName, StringResources.GetString(116656625));
            txtContactName.Name = StringResources.GetString(116656625);
            txtContactName.Properties.AllowFocused = false;
            txtContactName.Properties.Appearance.BackColor = (Color)resources.GetObject(StringResources.GetString(116656132));
            txtContactName.Properties.Appearance.Options.UseBackColor = true;
            txtContactName.Properties.AppearanceDisabled.BackColor = (Color)resources.GetObject(StringResources.GetString(116656187));
            txtContactName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContactName.Properties.ReadOnly = true;
            txtContactName.TabStop = false;

            resources.ApplyResources(LblDetail, StringResources.GetString(116656230));
            LblDetail.Name = StringResources.GetString(116656230);

            resources.ApplyResources(LblText, StringResources.GetString(116656244));
            LblText.Name = StringResources.GetString(116656244);

            resources.ApplyResources(LblDeleteType, StringResources.GetString(116656263));
            LblDeleteType.Name = StringResources.GetString(116656263);

            actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] { action1 });
            actionList1.ImageList = null;
            actionList1.ShowTextOnToolBar = false;
            actionList1.Tag = null;

            action1.Checked = false;
            action1.Enabled = true;
            action1.Hint = null;
            action1.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(action1, StringResources.GetString(116656277));
            action1.Visible = true;
            action1.Update += new EventHandler(__action_Update);

            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2 });
            resources.ApplyResources(statusStrip1, StringResources.GetString(116666835));
            statusStrip1.Name = StringResources.GetString(116666835);

            toolStripStatusLabel1.Name = StringResources.GetString(116666877);
            resources.ApplyResources(toolStripStatusLabel1, StringResources.GetString(116666877));
            toolStripStatusLabel1.Spring = true;

            resources.ApplyResources(toolStripStatusLabel2, StringResources.GetString(116666381));
            toolStripStatusLabel2.BackColor = SystemColors.Control;
            toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabel2.Name = StringResources.GetString(116666381);

            pOut0.BorderPadding = new Rectangle(0, 0, 0, 0);
            pOut0.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            pOut0.Controls.Add(pValue);
            resources.ApplyResources(pOut0, StringResources.GetString(116666396));
            pOut0.Name = StringResources.GetString(116666396);

            resources.ApplyResources(this, StringResources.GetString(116685006));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(pOut0);
            Controls.Add(statusStrip1);
            Controls.Add(BtnCancel);
            Controls.Add(BtnPreview);
            Controls.Add(pContent_);
            Controls.Add(LblText);
            Controls.Add(LblDeleteType);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResources.GetString(116656298);
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;

            pContent_.ResumeLayout(false);
            pValue.ResumeLayout(false);
            pValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(LookDynContactCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtContactName.Properties)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            pOut0.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Re-applies the current mode with lblchanged false, so the title stays while button state
        /// follows the lookup value; in mode 2 this enables the confirm button once a contact is
        /// picked.
        /// </summary>
        private void __action_Update( object sender, EventArgs e ) {
            ActionModeChanged( actionMode, false );
        }

        /// <summary>
        /// Cancel answers No, which the caller can tell apart from Escape's Cancel.
        /// </summary>
        private void __BtnCancel_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Confirm answers Yes; it is enabled only in modes 1 and 2.
        /// </summary>
        private void __BtnPreview_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.Yes;
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey( ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData ) {
            // Escape closes a modal dialog with Cancel and returning true consumes the key; a
            // non-modal form passes Escape to the base handler.
            if( (keyData == System.Windows.Forms.Keys.Escape) && Modal ) {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            } else {
                return base.ProcessCmdKey( ref msg, keyData );
            }
            return true;
        }

        public void SetItemId(int itemId) {
            SetValues(itemId);
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 when no contact is selected and EditValue is null.
        /// </summary>
        public int NewItemId {
            get {
                return Convert.ToInt32(LookDynContactCode.EditValue);
            }
        }



        private void SetValues(int ID) {
            actionMode = 0;
            try {
                // The new row only receives the looked-up values and is not added to the table.
                ExtContactTableRow dr = dataSet1.ExtContactTable.NewRow();
                if( DataTableRules.LookupData(DbConfig.DbSettings, dataSet1.ExtContactTable, ID, dr) ) {
                    // Mode stays 0 when the id is not found, so the dialog then disables both
                    // confirm and lookup.
                    actionMode = contactRules.CanDeleteData(ID) ? 1 : 2;
                    txtContactName.EditValue = Field.ToString(dr.ValContactCode) + " " + Field.ToString(dr.ValContactNameFull);
                }
                // Clearing drops the loaded row so it cannot reappear in the lookup list.
                dataSet1.ExtContactTable.Clear();
                // Filters the binding source to rows whose ContactID differs from ID.
                bindingSource1.Filter = dataSet1.ExtContactTable.ColContactID.ColumnName + "<>" + ID.ToString();
            } catch( Exception a ) {
                Logger.LogError( a );
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, a.ToString());
            } finally {
                // Runs even after an exception, so the UI always reflects actionMode, which is 0
                // unless the failure came after the deletability check.
                ActionModeChanged(actionMode, true);
            }
        }

        /// <summary>
        /// The lblchanged flag lets the periodic Update refresh skip resetting the title text.
        /// </summary>
        private void ActionModeChanged(int actionmode, bool lblchanged) {
            switch(actionmode) {
                case 1:
                    if(lblchanged) LblContentTitle.Text = LblText.Text;
                    BtnPreview.Enabled = true;
                    LookDynContactCode.Enabled = false;
                    LookDynContactCode.Properties.Appearance.BackColor = SystemColors.Control;
                    pContent_.BackColor = System.Drawing.Color.FromArgb(0xcd, 0xed, 0xd3);
                    pContent_.BackColor2 = pContent_.BackColor;
                    break;
                case 2:
                    if(lblchanged) LblContentTitle.Text = LblDeleteType.Text;
                    // Unlike the other modes this leaves the lookup's Enabled state untouched.
                    BtnPreview.Enabled = Field.HasValue(LookDynContactCode.EditValue);
                    pContent_.BackColor = SystemColors.Info;
                    pContent_.BackColor2 = pContent_.BackColor;
                    break;
                default:
                    BtnPreview.Enabled = false;
                    LookDynContactCode.Enabled = false;
                    LookDynContactCode.Properties.Appearance.BackColor = SystemColors.Control;
                    pContent_.BackColor = SystemColors.Window;
                    pContent_.BackColor2 = SystemColors.Control;
                    break;
            }
        }

        private void Event_FillLookUpTable( object sender, Caltevan.XtraEditors.FillLookUpTableEventArgs e ) {
            // Empty typed text clears earlier results; otherwise existing rows are kept when the
            // new seek runs.
            if( e.DisplayValue.ToString().Length == 0 ) {
                dataSet1.ExtContactTable.Clear();
            }
            ExtContactTableRow dr = dataSet1.ExtContactTable.NewRow();
            // The typed text becomes a pattern on the contact code, which serves as the search key
            // for the seek below.
            dr.ValContactCode = Field.LikeValue(e.DisplayValue);

            DataSetRules.SeekDataDirect( DbConfig.DbSettings, dataSet1, dr, null );
        }

        /// <summary>
        /// Routes every message to the two status strip labels instead of the base form's default
        /// target.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info) {
            base.ShowMessage(toolStripStatusLabel1, toolStripStatusLabel2, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
