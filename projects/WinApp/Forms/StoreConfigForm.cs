/*
 * Shows store configuration records as a card view bound to the shared StaticDataSet.StoreCode and
 * filtered by the CollID value computed from StaticDataSet.UserCred. The constructor builds the
 * rules object and designer controls, then wires the e-mail button and focused-row handlers.
 * OnLoad swaps in the shared data set, rebinds and applies the filter, which is recomputed
 * whenever table mappings change. RetrieveData answers one key query from the mapping type.
 */
namespace WinApp.Forms
{
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Card;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;

    public class StoreConfigForm : BaseGridForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StoreCodeDataSetRules storeCodeRules;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IContainer components;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StoreCodeDataSet storeCodeDataSet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CardView cardView;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colButtonInput;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colPassword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colEMail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colField11;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersistentRepository persistentRepository;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource bsCodeDetail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource bsStoreConfig;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemButtonInputEdit repEMail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemButtonInputEdit repButtonInput;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repPassword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repInteger;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemCheckEdit repCheck;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemMemoExEdit repMemo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colNotes;

        public StoreConfigForm()
        {
            // Created before InitializeComponent and passed to the base class in OnLoad through
            // SetDetailRules.
            this.storeCodeRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
            this.InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);
            // Handlers are attached only after InitializeComponent, because repEMail and cardView
            // are created there and are null before it.
            this.repEMail.ButtonPressed += new ButtonPressedEventHandler(this.EMailButton_ButtonPressed);
            this.cardView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.ShowSeekListInfo);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.SetDetailRules(this.storeCodeRules);
            base.OnLoad(e);
            // Replaces the instance built in InitializeComponent, but bsStoreConfig still
            // references that old instance until the rebind below.
            this.storeCodeDataSet = StaticDataSet.StoreCode;
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            DataBinding.RebindBindingSource(this.components, this.storeCodeDataSet);
            this.bsCode.ResetBindings(false);
            this.repPassword.MaxLength = 0x20;
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The filter is applied after the rebind so it acts on the shared data set's rows;
            // codeRules_TableMappingsChanged repeats this computation.
            this.bsStoreConfig.Filter = StoreCodeDataSetRules.StoreConfigFilter(this.storeCodeDataSet, collID);
            base.EnableActions = true;
        }

        private void EMailButton_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit edit = (ButtonEdit) sender;
                // Only the first editor button opens mail; any other button does nothing.
                if (e.Button.Equals(edit.Properties.Buttons[0]))
                {
                    string address = Field.ToString(edit.EditValue);
                    // An empty field value opens nothing.
                    if (address.Length > 0)
                    {
                        Utility.OpenEMail(address, null, null);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure opening mail is shown as a system error with the full exception text
                // instead of propagating.
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exception.ToString());
            }
        }

        /// <summary>
        /// Recomputes the filter before the base handler runs, since CollID-dependent mappings may
        /// differ after the change.
        /// </summary>
        protected override void codeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            this.bsStoreConfig.Filter = StoreCodeDataSetRules.StoreConfigFilter(this.storeCodeDataSet, collID);
            base.codeRules_TableMappingsChanged(sender, e);
        }

        /// <summary>
        /// Returns null for a null or unrecognised key; for the one recognised key it returns true
        /// only when GetMappingType reports 2 for the store configuration table under the current
        /// CollID.
        /// </summary>
        public override object RetrieveData(string key)
        {
            object result;
            if (key == null)
            {
                result = null;
            }
            else
            {
                if (key.Equals(LocalizedText.cm(-2069522515)))
                {
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    if (base.codeRules.GetMappingType(this.dsCode, this.storeCodeDataSet.StoreConfigTable.TableName, collID) == 2)
                    {
                        return true;
                    }
                    return false;
                }
                result = null;
            }
            return result;
        }

        /// <summary>
        /// The binding sources and persistentRepository were created with components, so they are
        /// disposed here before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the card view with thirteen columns and binds the grid to bsStoreConfig, with
        /// editors held in persistentRepository as the grid's external repository. Each BeginInit
        /// and SuspendLayout is paired with EndInit and ResumeLayout at the end, so the settings in
        /// between apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StoreConfigForm));
            SerializableAppearanceObject defaultButtonAppearance = new SerializableAppearanceObject();
            this.storeCodeDataSet = new StoreCodeDataSet();
            this.cardView = new CardView();
            this.colField1 = new GridColumn();
            this.colField2 = new GridColumn();
            this.colField3 = new GridColumn();
            this.colField4 = new GridColumn();
            this.colField5 = new GridColumn();
            this.colButtonInput = new GridColumn();
            this.repButtonInput = new RepositoryItemButtonInputEdit();
            this.colPassword = new GridColumn();
            this.repPassword = new RepositoryItemInputEdit();
            this.colFlag = new GridColumn();
            this.repCheck = new RepositoryItemCheckEdit();
            this.colEMail = new GridColumn();
            this.repEMail = new RepositoryItemButtonInputEdit();
            this.colField10 = new GridColumn();
            this.colField11 = new GridColumn();
            this.colNumber = new GridColumn();
            this.repInteger = new RepositoryItemInputEdit();
            this.colNotes = new GridColumn();
            this.repMemo = new RepositoryItemMemoExEdit();
            this.persistentRepository = new PersistentRepository(this.components);
            this.bsCodeDetail = new BindingSource(this.components);
            this.bsStoreConfig = new BindingSource(this.components);

            ((ISupportInitialize) this.dsCode).BeginInit();
            ((ISupportInitialize) this.gridControl).BeginInit();
            ((ISupportInitialize) this.gridView).BeginInit();
            ((ISupportInitialize) this.bsCode).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((ISupportInitialize) this.storeCodeDataSet).BeginInit();
            ((ISupportInitialize) this.cardView).BeginInit();
            ((ISupportInitialize) this.repButtonInput).BeginInit();
            ((ISupportInitialize) this.repPassword).BeginInit();
            ((ISupportInitialize) this.repCheck).BeginInit();
            ((ISupportInitialize) this.repEMail).BeginInit();
            ((ISupportInitialize) this.repInteger).BeginInit();
            ((ISupportInitialize) this.repMemo).BeginInit();
            ((ISupportInitialize) this.bsCodeDetail).BeginInit();
            ((ISupportInitialize) this.bsStoreConfig).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.lblSubHeading, LocalizedText.cm(-2069521874));
            this.gridControl.DataSource = this.bsStoreConfig;
            this.gridControl.ExternalRepository = this.persistentRepository;
            this.gridControl.MainView = this.cardView;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.cardView });
            this.gridView.Appearance.Empty.BackColor = (Color) resources.GetObject(LocalizedText.cm(-2069523894));
            this.gridView.Appearance.Empty.BackColor2 = (Color) resources.GetObject(LocalizedText.cm(-2069523940));
            this.gridView.Appearance.Empty.GradientMode = (LinearGradientMode) resources.GetObject(LocalizedText.cm(-2069523913));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = (Color) resources.GetObject(LocalizedText.cm(-2069523772));
            this.gridView.Appearance.GroupRow.BackColor2 = (Color) resources.GetObject(LocalizedText.cm(-2069523815));
            this.gridView.Appearance.GroupRow.GradientMode = (LinearGradientMode) resources.GetObject(LocalizedText.cm(-2069523793));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.storeCodeDataSet.DataSetName = LocalizedText.cm(-2069523650);
            this.storeCodeDataSet.EnforceConstraints = false;
            this.storeCodeDataSet.Locale = new CultureInfo(LocalizedText.cm(-2069523675));
            this.storeCodeDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.cardView.Appearance.EmptySpace.BackColor = (Color) resources.GetObject(LocalizedText.cm(-2069509826));
            this.cardView.Appearance.EmptySpace.BackColor2 = (Color) resources.GetObject(LocalizedText.cm(-2069509683));
            this.cardView.Appearance.EmptySpace.GradientMode = (LinearGradientMode) resources.GetObject(LocalizedText.cm(-2069509731));
            this.cardView.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cardView.Appearance.FieldCaption.BackColor = (Color) resources.GetObject(LocalizedText.cm(-2069509713));
            this.cardView.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cardView.BorderStyle = BorderStyles.NoBorder;
            this.cardView.CardInterval = 4;
            this.cardView.CardWidth = 450;
            this.cardView.Columns.AddRange(new GridColumn[] { this.colField1, this.colField2, this.colField3, this.colField4, this.colField5, this.colButtonInput, this.colPassword, this.colFlag, this.colEMail, this.colField10, this.colField11, this.colNumber, this.colNotes });
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridControl;
            this.cardView.Name = LocalizedText.cm(-2069508488);
            this.cardView.OptionsPrint.PrintCardCaption = false;
            this.cardView.OptionsView.ShowCardCaption = false;
            this.cardView.OptionsView.ShowCardExpandButton = false;
            this.cardView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.cardView.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            resources.ApplyResources(this.colField1, LocalizedText.cm(-2069523479));
            this.colField1.FieldName = LocalizedText.cm(-2069523558);
            this.colField1.Name = LocalizedText.cm(-2069523479);
            resources.ApplyResources(this.colField2, LocalizedText.cm(-2069508497));
            this.colField2.FieldName = LocalizedText.cm(-2069508577);
            this.colField2.Name = LocalizedText.cm(-2069508497);
            resources.ApplyResources(this.colField3, LocalizedText.cm(-2069513883));
            this.colField3.FieldName = LocalizedText.cm(-2069524080);
            this.colField3.Name = LocalizedText.cm(-2069513883);
            resources.ApplyResources(this.colField4, LocalizedText.cm(-2069508596));
            this.colField4.FieldName = LocalizedText.cm(-2069508545);
            this.colField4.Name = LocalizedText.cm(-2069508596);
            resources.ApplyResources(this.colField5, LocalizedText.cm(-2069508561));
            this.colField5.FieldName = LocalizedText.cm(-2069508394);
            this.colField5.Name = LocalizedText.cm(-2069508561);
            resources.ApplyResources(this.colButtonInput, LocalizedText.cm(-2069508414));
            this.colButtonInput.ColumnEdit = this.repButtonInput;
            this.colButtonInput.FieldName = LocalizedText.cm(-2069508367);
            this.colButtonInput.Name = LocalizedText.cm(-2069508414);
            this.repButtonInput.Name = LocalizedText.cm(-2069508379);
            resources.ApplyResources(this.colPassword, LocalizedText.cm(-2069508454));
            this.colPassword.ColumnEdit = this.repPassword;
            this.colPassword.FieldName = LocalizedText.cm(-2069508474);
            this.colPassword.Name = LocalizedText.cm(-2069508454);
            this.repPassword.Name = LocalizedText.cm(-2069508425);
            this.repPassword.PasswordChar = '●';
            resources.ApplyResources(this.colFlag, LocalizedText.cm(-2069508447));
            this.colFlag.ColumnEdit = this.repCheck;
            this.colFlag.FieldName = LocalizedText.cm(-2069508275);
            this.colFlag.Name = LocalizedText.cm(-2069508447);
            resources.ApplyResources(this.repCheck, LocalizedText.cm(-2069520893));
            this.repCheck.Name = LocalizedText.cm(-2069520893);
            resources.ApplyResources(this.colEMail, LocalizedText.cm(-2069508226));
            this.colEMail.ColumnEdit = this.repEMail;
            this.colEMail.FieldName = LocalizedText.cm(-2069508246);
            this.colEMail.Name = LocalizedText.cm(-2069508226);
            this.repEMail.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject(LocalizedText.cm(-2069508325)), resources.GetString(LocalizedText.cm(-2069508350)), (int) resources.GetObject(LocalizedText.cm(-2069508310)), (bool) resources.GetObject(LocalizedText.cm(-2069508142)), (bool) resources.GetObject(LocalizedText.cm(-2069508102)), (bool) resources.GetObject(LocalizedText.cm(-2069508126)), (ImageLocation) resources.GetObject(LocalizedText.cm(-2069508214)), (Image) ImageResources.OpenEmail(), new KeyShortcut(Keys.None), defaultButtonAppearance, resources.GetString(LocalizedText.cm(-2069508174)), null, null, (bool) resources.GetObject(LocalizedText.cm(-2069509030))) });
            this.repEMail.InputData = InputData.All;
            this.repEMail.Name = LocalizedText.cm(-2069509054);
            resources.ApplyResources(this.colField10, LocalizedText.cm(-2069509007));
            this.colField10.FieldName = LocalizedText.cm(-2069509090);
            this.colField10.Name = LocalizedText.cm(-2069509007);
            resources.ApplyResources(this.colField11, LocalizedText.cm(-2069509112));
            this.colField11.FieldName = LocalizedText.cm(-2069509062);
            this.colField11.Name = LocalizedText.cm(-2069509112);
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            resources.ApplyResources(this.colNumber, LocalizedText.cm(-2069509079));
            this.colNumber.ColumnEdit = this.repInteger;
            this.colNumber.FieldName = LocalizedText.cm(-2069508907);
            this.colNumber.Name = LocalizedText.cm(-2069509079);
            this.repInteger.InputData = InputData.Int;
            this.repInteger.Name = LocalizedText.cm(-2069508922);
            resources.ApplyResources(this.colNotes, LocalizedText.cm(-2069504298));
            this.colNotes.ColumnEdit = this.repMemo;
            this.colNotes.FieldName = LocalizedText.cm(-2069514390);
            this.colNotes.Name = LocalizedText.cm(-2069504298);
            this.repMemo.AcceptsReturn = false;
            this.repMemo.AcceptsTab = false;
            resources.ApplyResources(this.repMemo, LocalizedText.cm(-2069516091));
            this.repMemo.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject(LocalizedText.cm(-2069516043))) });
            this.repMemo.Name = LocalizedText.cm(-2069516091);
            this.repMemo.PopupFormSize = new Size(600, 200);
            this.repMemo.ShowIcon = false;
            this.persistentRepository.Items.AddRange(new RepositoryItem[] { this.repEMail, this.repButtonInput, this.repPassword, this.repInteger, this.repCheck, this.repMemo });
            this.bsCodeDetail.DataMember = LocalizedText.cm(-2069508873);
            this.bsCodeDetail.DataSource = this.dsCode;
            this.bsStoreConfig.DataMember = LocalizedText.cm(-2069524096);
            this.bsStoreConfig.DataSource = this.storeCodeDataSet;
            resources.ApplyResources(this, LocalizedText.cm(-2069522673));
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = LocalizedText.cm(-2069508896);
            base.TopMost = true;
            base.Controls.SetChildIndex(this.pnlMain, 0);
            ((ISupportInitialize) this.dsCode).EndInit();
            ((ISupportInitialize) this.gridControl).EndInit();
            ((ISupportInitialize) this.gridView).EndInit();
            ((ISupportInitialize) this.bsCode).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((ISupportInitialize) this.storeCodeDataSet).EndInit();
            ((ISupportInitialize) this.cardView).EndInit();
            ((ISupportInitialize) this.repButtonInput).EndInit();
            ((ISupportInitialize) this.repPassword).EndInit();
            ((ISupportInitialize) this.repCheck).EndInit();
            ((ISupportInitialize) this.repEMail).EndInit();
            ((ISupportInitialize) this.repInteger).EndInit();
            ((ISupportInitialize) this.repMemo).EndInit();
            ((ISupportInitialize) this.bsCodeDetail).EndInit();
            ((ISupportInitialize) this.bsStoreConfig).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
