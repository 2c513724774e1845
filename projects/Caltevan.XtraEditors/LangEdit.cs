/*
 * Provides a DevExpress button editor for a multi-language text value, with a popup dialog for
 * editing each language's text. LangEdit is the control, RepositoryItemLangEdit holds its settings
 * and registers it, and LangEditViewInfo refreshes the popup button's tooltip. When
 * LangConfig.UseMultiLanguage is on, the button that LangHelper creates (or Ctrl+Enter) opens
 * LangEditListForm modally. The form edits a List<LangItem> built from the edit value by
 * LangHandler and writes it back only when closed with Yes. Typing in the box is merged into the
 * existing multi-language value instead of replacing it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using DevExpress.XtraEditors.Registrator;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using Caltevan.XtraEditors.Properties;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Resources;

namespace Caltevan.XtraEditors
{
    public class LangEdit : ButtonEdit
    {
        /// <summary>
        /// Registering here ensures the editor is known to the editor registry before the first
        /// LangEdit is created.
        /// </summary>
        static LangEdit()
        {
            RepositoryItemLangEdit.RegisterLangEdit();
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemLangEdit.EditorName; }
        }

        [Category("Properties")]
        [Description("Gets an object containing this editor's settings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLangEdit Properties
        {
            get { return base.Properties as RepositoryItemLangEdit; }
        }

        /// <summary>
        /// True only while the modal language list is shown, so EditorContainsFocus can keep
        /// reporting focus during that time.
        /// </summary>
        private bool editListOpen;
        protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            // The button is matched by its tag through LangHelper; if there is none,
            // GetPopupButton returns null, the comparison fails and the base handler runs as for
            // any other button.
            if (LangConfig.UseMultiLanguage && buttonInfo.Button.Equals(LangHelper.GetPopupButton(this.Properties.Buttons)))
                ShowEditList();
            else
                base.OnPressButton(buttonInfo);
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            // Ctrl+Enter opens the list; the event is marked handled, but the base handler is
            // still called afterwards.
            if (LangConfig.UseMultiLanguage && e.KeyCode == Keys.Enter && e.Control)
            {
                ShowEditList();
                e.Handled = true;
            }
            base.OnEditorKeyDown(e);
        }
        
        private void ShowEditList()
        {
            // Set before the dialog opens and cleared after it closes, so focus checks made while
            // the dialog is active still count this editor as focused.
            editListOpen = true;
            using (LangEditListForm listForm = new LangEditListForm())
            {
                listForm.LangEditType = LangEditType.Text;
                // The grid edits a list of code/value items parsed from the current edit value,
                // not the stored string itself.
                listForm.LangItems = LangHandler.EditValueToList(EditValue);
                listForm.repTextEdit.ReadOnly = this.Properties.ReadOnly;
                listForm.AllowHtmlDraw = this.Properties.AllowHtmlDraw;
                // A read-only editor opens the list in select-only mode, which hides the Yes
                // button, so it can only be closed without saving.
                listForm.SelectOnly = this.Properties.ReadOnly;
                listForm.MaxLength = this.Properties.MaxLength;
                listForm.StartPosition = FormStartPosition.Manual;
                listForm.Size = this.Properties.PopupSize;
                // The size must be set before the position is calculated, because the placement
                // depends on the popup size.
                listForm.Location = LangHelper.CalcPopupPosition(this, listForm.Size);
                // Only a Yes result writes the edited list back; No, Escape or closing any other
                // way leave EditValue unchanged.
                if (listForm.ShowDialog(this) == DialogResult.Yes)
                    this.EditValue = LangHandler.ListToEditValue(listForm.LangItems);
            }
            editListOpen = false;
        }

        /// <summary>
        /// The box only shows the text of one language, so the typed text is merged into the full
        /// multi-language value rather than replacing it.
        /// </summary>
        protected override void OnMaskBox_ValueChanged(object sender, EventArgs e)
        {
            // The assignment is marked as an internal text change, and the finally block keeps
            // Begin and End balanced even if merging throws.
            BeginInternalTextChange();
            try
            {
                this.EditValue = LangHandler.MergeEditValues(MaskBox.GetEditValue(), this.EditValue);
            }
            finally
            {
                EndInternalTextChange();
            }
        }

        public override bool EditorContainsFocus
        {
            get
            {
                return base.EditorContainsFocus || editListOpen;
            }
        }
    }
    
    /// <summary>
    /// Holds the editor's settings and registers the LangEdit, settings, view-info and painter
    /// types under the name LangEdit.
    /// </summary>
    [UserRepositoryItem("RegisterLangEdit")]
    public class RepositoryItemLangEdit : RepositoryItemButtonEdit
    {
        internal const string EditorName = "LangEdit";

        static RepositoryItemLangEdit()
        {
            RegisterLangEdit();
        }

        /// <summary>
        /// Shared default that both the field initializer and ResetPopupSize use; it is also the
        /// baseline for ShouldSerializePopupSize.
        /// </summary>
        private static Size m_PopupSizeDefault = new Size(300, 200);
        private Size m_PopupSize = m_PopupSizeDefault;

        public static void RegisterLangEdit()
        {
            // The toolbox image is read from an embedded bitmap resource in this assembly.
            Image img = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Caltevan.XtraEditors.LangInputEdit.bmp"));
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
                typeof(LangEdit), typeof(RepositoryItemLangEdit), typeof(LangEditViewInfo),
                new ButtonEditPainter(), true, img, typeof(DevExpress.Accessibility.ButtonEditAccessible)));
        }

        [Browsable(false)]
        public override string EditorTypeName
        {
            get { return EditorName; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new RepositoryItemLangEdit Properties
        {
            // Returns itself so code written against the editor's Properties also works on the
            // repository item directly.
            get { return this; }
        }
        
        public RepositoryItemLangEdit() : base()
        {
        }

        [Description("Default popup size.")]
        public Size PopupSize
        {
            get { return m_PopupSize; }
            set
            {
                // Size.Empty is ignored, so the popup always keeps a non-empty size.
                if (value != Size.Empty)
                    m_PopupSize = value;
            }
        }

        /// <summary>
        /// Designer naming convention: PopupSize is written to designer code only when it differs
        /// from 300x200, and ResetPopupSize restores that default.
        /// </summary>
        public bool ShouldSerializePopupSize()
        {
            return m_PopupSize != m_PopupSizeDefault;
        }

        public void ResetPopupSize()
        {
            m_PopupSize = m_PopupSizeDefault;
        }
                
        public override void Assign(RepositoryItem item)
        {
            // Update batching wraps the base copy and the extra PopupSize copy so that they apply
            // as one change.
            this.BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemLangEdit source = item as RepositoryItemLangEdit;
                // A plain RepositoryItem still gets the base settings copied; only PopupSize is
                // skipped.
                if (source == null)
                    return;
                this.PopupSize = source.PopupSize;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            // LangHandler picks the text to show from the multi-language value; when it yields
            // null, the raw edit value is formatted instead.
            string text = LangHandler.GetDisplayText(editValue);
            return text == null ? base.GetDisplayText(format, editValue) : base.GetDisplayText(format, text);
        }
        
        protected override void OnLoaded()
        {
            // The language button is added at load time and only when multi-language is on, so
            // without it the editor behaves like a plain button edit.
            if (LangConfig.UseMultiLanguage)
                this.Buttons.Add(LangHelper.CreatePopupButton());
            base.OnLoaded();
        }

        /// <summary>
        /// Left empty so no standard ellipsis button is created; the buttons come from the designer
        /// or from OnLoaded.
        /// </summary>
        public override void CreateDefaultButton()
        {
        }
    }

    public class LangEditViewInfo : ButtonEditViewInfo
    {
        public LangEditViewInfo(RepositoryItem item): base(item)
        {
        }

        /// <summary>
        /// The popup button's tooltip is rebuilt from the current edit value each time button info
        /// is created, so it lists the languages now present.
        /// </summary>
        protected override EditorButtonObjectInfoArgs CreateButtonInfo(DevExpress.XtraEditors.Controls.EditorButton button, int index)
        {
            if (LangHelper.IsPopupButton(button))
                button.ToolTip = LangHelper.GetPopupToolTip(this.EditValue);
            return base.CreateButtonInfo(button, index);
        }
    }

    /// <summary>
    /// Modal dialog with a two-column grid (read-only Code, editable Value) bound to the LangItem
    /// list. The editor used for Value depends on LangEditType, and the Yes button closes the
    /// dialog with a save result.
    /// </summary>
    internal class LangEditListForm : Form
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdList;
        private System.Windows.Forms.BindingSource bsLangItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEdit;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repMemoEdit;
        internal DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repMemoExEdit;
        internal RepositoryItemComboBoxEx repComboEdit;
        internal DevExpress.XtraGrid.Views.Grid.GridView ViewList;

        public LangEditListForm()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, because the components they hook
            // must already exist.
            this.ViewList.CustomRowCellEdit += new CustomRowCellEditEventHandler(viewList_CustomRowCellEdit);
            this.ViewList.ShownEditor += new EventHandler(viewList_ShownEditor);
            bsLangItem.CurrentChanged += new EventHandler(bsLangItem_CurrentChanged);
            repComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(repComboEdit_QueryPopUp);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
            repTextEdit.EditValueChanged += new EventHandler(repEdit_EditValueChanged);
            repMemoEdit.EditValueChanged += new EventHandler(repEdit_EditValueChanged);
            repMemoExEdit.EditValueChanged += new EventHandler(repEdit_EditValueChanged);
            repComboEdit.EditValueChanged += new EventHandler(repEdit_EditValueChanged);
        }

        void viewList_ShownEditor(object sender, EventArgs e)
        {
            // Only the Value column is limited; the Code column is read-only and cannot take
            // focus.
            if (ViewList.FocusedColumn.FieldName != "Value") return;
            if (ViewList.ActiveEditor == null) return;
            RepositoryItemTextEdit editor = ViewList.ActiveEditor.Properties as RepositoryItemTextEdit;
            if (editor == null) return;

            int maxLength = CalcMaxLength();
            // A budget of zero or less makes the cell read-only. int.MaxValue maps to 0 because a
            // MaxLength of 0 means no limit for the text editor.
            if (maxLength <= 0)
                editor.ReadOnly = true;
            else if (maxLength == int.MaxValue)
                editor.MaxLength = 0;
            else
                editor.MaxLength = maxLength;
            editor.AllowHtmlDraw = this.AllowHtmlDraw;
        }

        /// <summary>
        /// Picks the in-place editor for Value cells by LangEditType; any other value falls back to
        /// the single-line text editor.
        /// </summary>
        void viewList_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == "Value")
            {
                switch (m_LangEditType)
                {
                    case LangEditType.Text: e.RepositoryItem = repTextEdit; break;
                    case LangEditType.Memo: e.RepositoryItem = repMemoEdit; break;
                    case LangEditType.MemoEx: e.RepositoryItem = repMemoExEdit; break;
                    case LangEditType.Combo: e.RepositoryItem = repComboEdit; break;
                    default: e.RepositoryItem = repTextEdit; break;
                }
                e.RepositoryItem.AllowHtmlDraw = this.AllowHtmlDraw;
            }
        }

        internal List<LangItem> LangItems
        {
            get
            {
                // Closing the active editor and committing the row ensures that text still being
                // typed is included in the returned list. The result is null if the binding source
                // does not hold a List<LangItem>.
                this.ViewList.CloseEditor();
                this.ViewList.UpdateCurrentRow();
                return bsLangItem.List as List<LangItem>;
            }
            set { bsLangItem.DataSource = value; }
        }

        public event EventHandler<EventArgs> FillComboItemList;
        private ComboBoxItemCollection m_ComboItems;
        internal ComboBoxItemCollection ComboItems
        {
            get { return m_ComboItems; }
            set { m_ComboItems = value; }
        }

        int m_MaxLength;
        internal int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }

        LangEditType m_LangEditType;
        internal LangEditType LangEditType
        {
            get { return m_LangEditType; }
            set
            {
                m_LangEditType = value;
                // Only Memo mode lets rows grow to their content and lets the user resize rows, so
                // multi-line values stay readable.
                this.ViewList.OptionsView.RowAutoHeight = m_LangEditType == LangEditType.Memo;
                this.ViewList.OptionsCustomization.AllowRowSizing = m_LangEditType == LangEditType.Memo;
            }
        }

        bool m_SelectOnly;
        internal bool SelectOnly
        {
            get { return m_SelectOnly; }
            // Select-only hides Yes, which leaves No and Escape as the only ways to close.
            set { m_SelectOnly = value; btnYes.Visible = !m_SelectOnly; }
        }

        DefaultBoolean m_AllowHtmlDraw;
        internal DefaultBoolean AllowHtmlDraw
        {
            get { return m_AllowHtmlDraw; }
            set { m_AllowHtmlDraw = value; }
        }

        /// <summary>
        /// Returns the length the focused row's text may take under the total limit, with 0 meaning
        /// no limit (int.MaxValue). The sum takes the other rows as serialized, plus the
        /// focused row's code and one property and one item separator. With MaxLength 50, a
        /// serialized length of 30, a code of 2 and one-character separators, this yields 50 - 34 =
        /// 16.
        /// </summary>
        private int CalcMaxLength()
        {
            if (MaxLength == 0)
                return int.MaxValue;
            LangItem currLangItem = bsLangItem.Current as LangItem;
            int currCodeLength = (currLangItem != null) ? currLangItem.Code.Length : 0;
            int currValueLength = (currLangItem != null) ? currLangItem.Value.Length : 0;
            List<LangItem> otherItems = new List<LangItem>((bsLangItem.List as List<LangItem>) ?? new List<LangItem>());
            otherItems.Remove(currLangItem);
            string langEditValue = LangHandler.ListToEditValue(otherItems);
            int length = (langEditValue != null) ? langEditValue.Length : 0;
            length = length + currCodeLength + LangConfig.LangPropSep.Length + LangConfig.LangItemSep.Length;
            int newMaxLength = MaxLength - length;
            // When the other rows use up the whole limit but the row already has text, its current
            // length is allowed, so that text is not cut or locked. For example, MaxLength 50 with
            // 55 used and a 6-character value yields 6 rather than -5.
            if ((newMaxLength <= 0) && (currValueLength > 0))
                newMaxLength = currValueLength;
            return newMaxLength;
        }

        private void repComboEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelled up front so every early return suppresses the dropdown; it opens only when
            // at least one entry is built.
            e.Cancel = true;
            if (m_ComboItems == null)
                return;
            ComboBoxEdit combo = sender as ComboBoxEdit;
            if (combo == null)
                return;
            LangItem currLang = bsLangItem.Current as LangItem;
            if (currLang == null)
                return;

            string code = currLang.Code;
            // The source list is filled lazily through FillComboItemList the first time it is
            // found empty.
            if (m_ComboItems.Count == 0 && FillComboItemList != null)
                FillComboItemList(this, new EventArgs());
            int count = 0;
            ComboBoxItemCollection items = combo.Properties.Items;
            items.BeginUpdate();
            items.Clear();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (ComboBoxItem item in m_ComboItems)
                {
                    // Each source item is translated into the focused row's language; empty
                    // results and duplicates are dropped, so a list of items with the same
                    // translation shows one entry.
                    string text = LangHandler.GetLanguageText(code, item.Value);
                    if (!string.IsNullOrEmpty(text) && !items.Contains(text))
                        items.Add(text);
                }
                count = items.Count;
            }
            catch { }
            finally
            {
                items.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
            e.Cancel = (count == 0);
        }

        private void repEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Only edits in the first row, Value column, affect the Yes button, so that row's text
            // is the one required for saving.
            if (ViewList.FocusedRowHandle != 0)
                return;
            if (this.ViewList.FocusedColumn.FieldName != "Value")
                return;
            try
            {
                TextEdit edit = sender as TextEdit;
                // Yes requires a non-null language value with non-blank text, and is never enabled
                // in select-only mode; any exception disables it.
                bool result = !LangHandler.LangIsNull(edit.EditValue) && (edit.Text.Trim().Length > 0);
                btnYes.Enabled = result && !m_SelectOnly;
            }
            catch
            {
                btnYes.Enabled = false;
            }

        }

        private void bsLangItem_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // Whichever row becomes current, the first item's Value decides the Yes state; an
                // empty list throws here and so disables Yes.
                LangItem lang = bsLangItem[0] as LangItem;
                btnYes.Enabled = (!string.IsNullOrEmpty(lang.Value)) && !m_SelectOnly;
            }
            catch
            {
                btnYes.Enabled = false;
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; ShowEditList saves only on Yes.
            DialogResult = DialogResult.Yes;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes as No, which discards the edits, even while a grid cell editor is
            // active.
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.No;
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the grid holds all four repository items, and the Code column
        /// is read-only and not focusable. The combo editor sorts its entries, and the form has no
        /// control box, so the buttons and Escape close it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LangEditListForm));
            this.repMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.bsLangItem = new System.Windows.Forms.BindingSource(this.components);
            this.ViewList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repComboEdit = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLangItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // repMemoExEdit
            // 
            this.repMemoExEdit.AcceptsTab = false;
            resources.ApplyResources(this.repMemoExEdit, "repMemoExEdit");
            this.repMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repMemoExEdit.Name = "repMemoExEdit";
            this.repMemoExEdit.PopupFormSize = new System.Drawing.Size(300, 200);
            this.repMemoExEdit.ShowIcon = false;
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.DataSource = this.bsLangItem;
            this.grdList.EmbeddedNavigator.Name = "";
            this.grdList.MainView = this.ViewList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTextEdit,
            this.repMemoExEdit,
            this.repMemoEdit,
            this.repComboEdit});
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewList});
            // 
            // bsLangItem
            // 
            this.bsLangItem.DataSource = typeof(Caltevan.Data.Rules.LangItem);
            // 
            // ViewList
            // 
            this.ViewList.BestFitMaxRowCount = 5;
            this.ViewList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.ViewList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colValue});
            this.ViewList.GridControl = this.grdList;
            this.ViewList.Name = "ViewList";
            // 
            // ViewList.OptionsCustomization
            // 
            this.ViewList.OptionsCustomization.AllowColumnMoving = false;
            this.ViewList.OptionsCustomization.AllowFilter = false;
            this.ViewList.OptionsCustomization.AllowGroup = false;
            this.ViewList.OptionsCustomization.AllowSort = false;
            // 
            // ViewList.OptionsDetail
            // 
            this.ViewList.OptionsDetail.AllowZoomDetail = false;
            this.ViewList.OptionsDetail.EnableMasterViewMode = false;
            this.ViewList.OptionsDetail.ShowDetailTabs = false;
            this.ViewList.OptionsDetail.SmartDetailExpand = false;
            // 
            // ViewList.OptionsFilter
            // 
            this.ViewList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.ViewList.OptionsFilter.AllowFilterEditor = false;
            this.ViewList.OptionsFilter.AllowMRUFilterList = false;
            // 
            // ViewList.OptionsMenu
            // 
            this.ViewList.OptionsMenu.EnableColumnMenu = false;
            this.ViewList.OptionsMenu.EnableFooterMenu = false;
            this.ViewList.OptionsMenu.EnableGroupPanelMenu = false;
            // 
            // ViewList.OptionsView
            // 
            this.ViewList.OptionsView.ShowDetailButtons = false;
            this.ViewList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewList.OptionsView.ShowGroupPanel = false;
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colCode.AppearanceCell.Options.UseBackColor = true;
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.OptionsColumn.AllowMove = false;
            this.colCode.OptionsColumn.ReadOnly = true;
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            // 
            // repTextEdit
            // 
            resources.ApplyResources(this.repTextEdit, "repTextEdit");
            this.repTextEdit.Name = "repTextEdit";
            // 
            // repMemoEdit
            // 
            this.repMemoEdit.LinesCount = 3;
            this.repMemoEdit.Name = "repMemoEdit";
            this.repMemoEdit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // repComboEdit
            // 
            resources.ApplyResources(this.repComboEdit, "repComboEdit");
            this.repComboEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repComboEdit.Name = "repComboEdit";
            this.repComboEdit.PopupSizeable = true;
            this.repComboEdit.Sorted = true;
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.Name = "btnNo";
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Name = "btnYes";
            // 
            // LangEditListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.grdList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LangEditListForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.repMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLangItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public sealed class LangHelper
    {
        private LangHelper()
        {
        }

        /// <summary>
        /// Takes the editor's top-left corner in screen coordinates and passes the spot just below
        /// the editor, plus that corner, to ControlUtils.CalcLocation, which picks the final
        /// location for the given popup size.
        /// </summary>
        internal static Point CalcPopupPosition(Control parent, Size popupSize)
        {         
            Point pt = parent.PointToScreen(Point.Empty);
            return DevExpress.Utils.ControlUtils.CalcLocation(new Point(pt.X, pt.Y + parent.Height), pt, popupSize);
        }

        static string smallSpace = '\u200a'.ToString();
        /// <summary>
        /// Marker stored in the button's Tag; IsPopupButton and GetPopupButton recognize the
        /// language button only by this value.
        /// </summary>
        static string buttonTag = "LangPopUp";
        internal static LangEditorButton CreatePopupButton()
        {
            return new LangEditorButton()
            {
                Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
                Image = Resources.Plus10,
                Tag = buttonTag
            };
        }

        internal static DevExpress.XtraEditors.Controls.EditorButton GetPopupButton(DevExpress.XtraEditors.Controls.EditorButtonCollection buttons)
        {
            foreach (DevExpress.XtraEditors.Controls.EditorButton btn in buttons)
                if (IsPopupButton(btn))
                    return btn;
            return null;
        }

        internal static bool IsPopupButton(DevExpress.XtraEditors.Controls.EditorButton button)
        {
            return (button.Tag != null) && (button.Tag.Equals(buttonTag));
        }

        public static string GetPopupToolTip(object editValue)
        {
            string noOtherLangsMsg = "No additional texts";
            if (!LangConfig.UseMultiLanguage)
                return string.Empty;
            if (LangHandler.LangIsNull(editValue))
                return string.Empty;
            string langValue = editValue.ToString();
            if (langValue.Length == 0)
                return string.Empty;
            // Splits the raw value into language items. For example, the value
            // en<prop>Hello<item>fr<prop>Bonjour gives two items and the text "Languages: en | fr
            // | ", trailing separator included.
            string[] langs = langValue.Split(new[] { LangConfig.LangItemSep },
                StringSplitOptions.RemoveEmptyEntries);
            // With fewer than two items, including a value that holds only separators, the tooltip
            // says there are no other texts.
            if (langs.Length < 2)
                return noOtherLangsMsg;
            string text = "Languages: ";
            foreach (string lang in langs)
            {
                string[] pair = lang.Split(new[] { LangConfig.LangPropSep },
                    StringSplitOptions.RemoveEmptyEntries);
                // An item without a code counts as the default language; items that split into
                // more than two parts are left out of the list.
                if (pair.Length == 1)
                    text += LangConfig.DefaultLanguage + " | ";
                else if (pair.Length == 2)
                    text += pair[0] + " | ";
            }
            return text;
        }
    }

    /// <summary>
    /// Button whose caption, tooltip and width live in its own fields instead of the base class's;
    /// the setters assign only when the value differs and raise no notification here.
    /// </summary>
    public class LangEditorButton : DevExpress.XtraEditors.Controls.EditorButton
    {
        public LangEditorButton()
            : this(string.Empty)
        {
        }

        string m_Caption = string.Empty;
        string m_ToolTip = string.Empty;
        /// <summary>
        /// Starts at -1 until a width is set.
        /// </summary>
        int m_Width = -1;

        public LangEditorButton(string caption)
        {
            m_Caption = caption;
        }

        public override string Caption
        {
            get
            {
                return m_Caption;
            }
            set
            {
                if (m_Caption != value)
                    m_Caption = value;
            }
        }

        public override int Width
        {
            get { return m_Width; }
            set
            {
                if (m_Width != value)
                    m_Width = value;
            }
        }

        public override string ToolTip
		{
			get
			{
				return m_ToolTip;
			}
			set
			{
				if (m_ToolTip != value)
                    m_ToolTip = value;
			}
		}
    }
}
