/*
 * Edits e-mail message templates in a split form. The left grid lists templates from the shared
 * code data set, filtered to the current user. The right vertical grid edits row 0 of a separate
 * working data set, dsTemplate. OnLoad points the list and account sources at the shared data set,
 * prepares dsTemplate and sets both user filters. RepeatData turns the edited row into an unsaved
 * copy. Picking a template type fills in a default subject and body, and the account button opens
 * a reused account form as a popup.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Rows;

#region ***EMailTemplateForm***
namespace WinApp.Forms
{
  /// <summary>
  /// Форма редактирования справочника "Шаблоны E-mail сообщений" для объекта "Заказ".
  /// </summary>
  public class EMailTemplateForm : BaseGridSplitForm
  {
    #region ***Конструктор***
    public EMailTemplateForm()
    {
      //
      // Required designer support
      //
      InitializeComponent();

      vertGrid.RowHeaderWidth = 50;
      Utility.ScaleEditorButton(this);
      // Called a second time with the components container because the repository editors belong
      // to that container, not to the form's controls.
      Utility.ScaleEditorButton(this, components);

      //
      // Определить события
      //

      this.RepositoryItemLookUpEdit.ButtonPressed +=
        new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItemLookUpEdit_ButtonPressed);
      // The lookup's button handler opens the account picker, and the type combo's value change
      // fills in the default texts.
      this.RepositoryItemImageComboBox.EditValueChanged +=
        new EventHandler(RepositoryItemImageComboBox_EditValueChanged);
    }
    #endregion

    #region ***События***
    protected override void OnLoad(EventArgs e)
    {
      // Detail rules and the split proportion are set before base.OnLoad runs, so the base form's
      // load already sees them.
      SetDetailRules(codeRules);
      base.SplitProportion = (float)0.5;
      base.OnLoad(e);

      // InitializeComponent bound the list and account sources to the designer's dsCode, so after
      // this swap they must be rebound or they would still show that old instance.
      dsCode = StaticDataSet.Code;

      // Перепривязать источники данных формы к справочнику кодов
      DataBinding.RebindBindingSource(components, dsCode);

      // Таблица основной сущности
      emailTemplateTableBindingSource.DataSource = dsTemplate;

      // Подготовить данные
      codeRules.PrepareData(dsTemplate, false);

      // The user value is placed inside a single-quoted filter literal, so each apostrophe is
      // doubled: ab'c becomes ab''c, giving a filter of the form column = 'ab''c'.
      string lastUser =
        UserCredDataSetRules.UserInit(StaticDataSet.UserCred).Replace("'", "''");

      // Установить фильтр на список шаблонов
      emailTemplateListBindingSource.Filter = dsCode.EMailTemplateTable.ColUserName.ColumnName +
        " = '" + lastUser + "'";

      // Установить фильтр на список учетных записей
      eMailAccountTableBindingSource.Filter = dsCode.EMailAccountTable.ColUserName.ColumnName +
        " = '" + lastUser + "'";

      // Заполняем выпадающий список с видами шаблонов
      Utility.FillEnumComboBox<EMailTemplateType>(RepositoryItemImageComboBox, true);

      // Обновить просмотр
      gridView.RefreshData();

      // Раздел действий
      ShowMaxSearch = false;
      actSeekAll.Visible = false;
      // Shows the copy action, which runs RepeatData.
      actRepeat.Visible = true;
      EnableActions = true;
    }

    /// <summary>
    /// Процедура, вызываемая при нажатии на кнопку(Копирования) панели инструментов
    /// </summary>
    protected override void RepeatData()
    {
      CurrencyManager cm = (CurrencyManager)BindingContext[emailTemplateTableBindingSource];
      try
      {
        // Pushes any pending edit from the vertical grid into row 0 before its values are
        // captured, so text the user has not yet committed is kept.
        cm.EndCurrentEdit();
        // Detaches the bound controls while dsTemplate is reset and refilled.
        cm.SuspendBinding();

        // Snapshot of every column of the current row, taken before PrepareData(…, true) resets
        // the data set.
        object[] values = dsTemplate.EMailTemplateTable[0].ItemArray;

        // Подготовить данные
        codeRules.PrepareData(dsTemplate, true);

        // Refills the prepared row from the snapshot. The next lines clear the ID, code, full name
        // and modification stamp so the copy does not carry the source's identity.
        dsTemplate.EMailTemplateTable[0].ItemArray = values;

        // Забыли об идентификаторе!
        dsTemplate.EMailTemplateTable[0].ValTemplateID = DBNull.Value;

        // Забыли о коде!
        dsTemplate.EMailTemplateTable[0].ValTemplateCode = DBNull.Value;

        // Забыли о полном наименовании!
        dsTemplate.EMailTemplateTable[0].ValTemplateFullName = DBNull.Value;

        // Забыли, кем и когда изменена запись
        dsTemplate.EMailTemplateTable[0].ValModInit = DBNull.Value;
        dsTemplate.EMailTemplateTable[0].ValModDate = DBNull.Value;

        // Выдать сообщение
        ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
      }
      catch (Exception e)
      {
        ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, e.ToString());
      }
      finally
      {
        // Runs on success and on error, so the detail grid reattaches to the current row.
        cm.ResumeBinding();
      }
    }

    private void RepositoryItemLookUpEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
      try
      {
        // Index 1 is the second button added to the lookup in InitializeComponent. Index 0 is the
        // predefined button loaded from resources.
        if (e.Button.Index == 1)
        {
          Cursor.Current = Cursors.WaitCursor;
          BaseEdit editor = sender as BaseEdit;
          // The account form is created once and reused. Its size, 50 pixels smaller than this
          // form in each direction, is set only at creation.
          if (mails == null)
          {
            mails = new EMailAccountForm();
            mails.Size = this.Size - new Size(50, 50);
          }
          // The current account value is passed to the popup. If the popup returns no account row,
          // the editor value stays unchanged.
          EMailAccountTableRow row = mails.ShowAsPopup(this, editor.EditValue) as EMailAccountTableRow;
          if (row != null)
          {
            editor.EditValue = row.ValAccountID;
          }
        }
      }
      catch (Exception exc)
      {
        // Errors while picking an account are shown to the user. The finally block still restores
        // the cursor.
        ShowMessage(PanelMessageType.Error, exc.Message, exc.ToString());
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion

    /// <summary>
    /// Метод, вызываемый при изменении выбранной пользователем картинки - вида шаблона.
    /// Для выбранного вида подставляются тема и текст шаблона.
    /// </summary>
    private void RepositoryItemImageComboBox_EditValueChanged(object sender, EventArgs e)
    {
      BaseEdit editor = sender as BaseEdit;
      if (editor == null || editor.EditValue == null)
      {
        return;
      }
      if (dsTemplate.EMailTemplateTable.Count == 0)
      {
        return;
      }
      EMailTemplateTableRow listRow = dsTemplate.EMailTemplateTable[0];
      // EditValue is compared with a boxed int. A value of any other numeric type matches neither
      // branch and leaves the texts untouched.
      if (editor.EditValue.Equals((int)EMailTemplateType.Report_mail))
      {
        // Overwrites whatever subject and body the user has already typed.
        listRow.ValMailSubject = StringTable.cq(1725654);
        listRow.ValMailMessage = StringTable.cq(1725814);
      }
      else if (editor.EditValue.Equals((int)EMailTemplateType.Task_mail))
      {
        listRow.ValMailSubject = StringTable.cq(1725798);
        // Joins four text pieces, each followed by a newline, so the body ends with a line break.
        listRow.ValMailMessage = StringTable.cq(1725743) + Environment.NewLine +
          StringTable.cq(1725702) + Environment.NewLine + StringTable.cq(1725923) + Environment.NewLine +
          StringTable.cq(1725909) + Environment.NewLine;
      }
    }

    #region ***Конец формы и хранилища***
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // The account form is not added to components, so it must be disposed here. It is set to
        // null so a later Dispose call skips it.
        if (mails != null)
        {
          mails.Dispose();
          mails = null;
        }
      }
      base.Dispose(disposing);
    }

    #region ***Конкретный код***
    /// <summary>
    /// Feeds the left grid from dsCode, filtered to the current user.
    /// </summary>
    private BindingSource emailTemplateListBindingSource;
    /// <summary>
    /// Feeds the vertical grid and editFullText from dsTemplate.
    /// </summary>
    private BindingSource emailTemplateTableBindingSource;
    /// <summary>
    /// Working data set that holds the template being edited, kept apart from the list in dsCode.
    /// </summary>
    private CodeDataSet dsTemplate;
    private IContainer components;
    private PersistentRepository persistentRepository;
    private RepositoryItemLookDynEdit RepositoryItemLookUpEdit;
    private RepositoryItemInputEdit RepositoryItemInputEdit;
    private EditorRow ValTemplateCode, ValTemplateName, ValMailAccountID, ValMailDisplayName, ValMailAddress;

    private EditorRow ValMailCopy, ValMailSubject, ValMailMessage, ValModInit, ValModDate;
    private GridColumn ValTemplateCode1, ValTemplateFullName1, ValTemplateName1, ValAccountID, ValMailDisplayName1, ValMailAddress1;
    private GridColumn ValMailCopy1, ValMailSubject1, ValMailMessage1, ValModInit1, ValModDate1;
    /// <summary>
    /// Supplies the account lookup from dsCode, filtered to the current user like the template
    /// list.
    /// </summary>
    private BindingSource eMailAccountTableBindingSource;
    private RepositoryItemMemoExEdit MemoExEdit;
    private RepositoryItemMemoEdit MemoEdit;
    /// <summary>
    /// Template-type editor shared by the grid column and the multi-editor row. Its value change
    /// fills in the default texts.
    /// </summary>
    private RepositoryItemImageComboBoxEx RepositoryItemImageComboBox;
    private MultiEditorRow multiEditorRow1;
    private MultiEditorRowProperties ValTemplateFullName2;
    private MultiEditorRowProperties ValTemplateType3;
    private EditorRow ValMailHTML;
    private GridColumn ValTemplateType1;

    /// <summary>
    /// Account picker, created lazily on the first button press and owned by this form until
    /// Dispose.
    /// </summary>
    EMailAccountForm mails;
    #endregion

    /// <summary>
    /// Создать элементы формы и привязать все к контролам
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(EMailTemplateForm));
      this.emailTemplateListBindingSource = new BindingSource(this.components);
      this.dsTemplate = new CodeDataSet();
      this.emailTemplateTableBindingSource = new BindingSource(this.components);
      this.persistentRepository = new PersistentRepository(this.components);
      this.RepositoryItemLookUpEdit = new RepositoryItemLookDynEdit();
      this.eMailAccountTableBindingSource = new BindingSource(this.components);
      this.RepositoryItemInputEdit = new RepositoryItemInputEdit();
      this.MemoExEdit = new RepositoryItemMemoExEdit();
      this.MemoEdit = new RepositoryItemMemoEdit();
      this.RepositoryItemImageComboBox = new RepositoryItemImageComboBoxEx();
      this.ValTemplateCode1 = new GridColumn();
      this.ValTemplateFullName1 = new GridColumn();
      this.ValTemplateName1 = new GridColumn();
      this.ValAccountID = new GridColumn();
      this.ValMailDisplayName1 = new GridColumn();
      this.ValMailAddress1 = new GridColumn();
      this.ValMailCopy1 = new GridColumn();
      this.ValMailSubject1 = new GridColumn();
      this.ValMailMessage1 = new GridColumn();
      this.ValModInit1 = new GridColumn();
      this.ValModDate1 = new GridColumn();
      this.ValTemplateCode = new EditorRow();
      this.ValTemplateName = new EditorRow();
      this.ValMailAccountID = new EditorRow();
      this.ValMailDisplayName = new EditorRow();
      this.ValMailAddress = new EditorRow();
      this.ValMailCopy = new EditorRow();
      this.ValMailSubject = new EditorRow();
      this.ValMailMessage = new EditorRow();
      this.ValModInit = new EditorRow();
      this.ValModDate = new EditorRow();
      this.multiEditorRow1 = new MultiEditorRow();
      this.ValTemplateFullName2 = new MultiEditorRowProperties();
      this.ValTemplateType3 = new MultiEditorRowProperties();
      this.ValMailHTML = new EditorRow();
      this.ValTemplateType1 = new GridColumn();
      ((ISupportInitialize)(this.dsCode)).BeginInit();
      ((ISupportInitialize)(this.gridControl)).BeginInit();
      ((ISupportInitialize)(this.gridView)).BeginInit();
      ((ISupportInitialize)(this.vertGrid)).BeginInit();
      this.pnlRightTop.SuspendLayout();
      ((ISupportInitialize)(this.editFullText.Properties)).BeginInit();
      this.pnlRight.SuspendLayout();
      this.pnlDetail.SuspendLayout();
      this.headerPanel1.SuspendLayout();
      this.pnlTopRightL.SuspendLayout();
      this.headerPanel2.SuspendLayout();
      this.headerPanel.SuspendLayout();
      ((ISupportInitialize)(this.editTemp.Properties)).BeginInit();
      ((ISupportInitialize)(this.emailTemplateListBindingSource)).BeginInit();
      ((ISupportInitialize)(this.dsTemplate)).BeginInit();
      ((ISupportInitialize)(this.emailTemplateTableBindingSource)).BeginInit();
      ((ISupportInitialize)(this.RepositoryItemLookUpEdit)).BeginInit();
      ((ISupportInitialize)(this.eMailAccountTableBindingSource)).BeginInit();
      ((ISupportInitialize)(this.RepositoryItemInputEdit)).BeginInit();
      ((ISupportInitialize)(this.MemoExEdit)).BeginInit();
      ((ISupportInitialize)(this.MemoEdit)).BeginInit();
      ((ISupportInitialize)(this.RepositoryItemImageComboBox)).BeginInit();
      this.SuspendLayout();
      //
      // lblSubHeading
      //
      resources.ApplyResources(this.lblSubHeading, StringTable.cq(1724862));
      //
      // lblHeading
      //
      resources.ApplyResources(this.lblHeading, StringTable.cq(1725036));
      //
      // gridControl
      //
      this.gridControl.DataSource = this.emailTemplateListBindingSource;
      this.gridControl.ExternalRepository = this.persistentRepository;
      //
      // gridView
      //
      this.gridView.Appearance.Empty.BackColor = ((Color)(resources.GetObject(StringTable.cq(1725064))));
      this.gridView.Appearance.Empty.BackColor2 = ((Color)(resources.GetObject(StringTable.cq(1725270))));
      this.gridView.Appearance.Empty.GradientMode = ((LinearGradientMode)(resources.GetObject(StringTable.cq(1725245))));
      this.gridView.Appearance.Empty.Options.UseBackColor = true;
      this.gridView.Appearance.GroupRow.BackColor = ((Color)(resources.GetObject(StringTable.cq(1725198))));
      this.gridView.Appearance.GroupRow.BackColor2 = ((Color)(resources.GetObject(StringTable.cq(1725403))));
      this.gridView.Appearance.GroupRow.GradientMode = ((LinearGradientMode)(resources.GetObject(StringTable.cq(1725349))));
      this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.gridView.Columns.AddRange(new GridColumn[] {
            this.ValTemplateCode1,
            this.ValTemplateType1,
            this.ValTemplateFullName1,
            this.ValTemplateName1,
            this.ValMailSubject1,
            this.ValAccountID,
            this.ValMailDisplayName1,
            this.ValMailAddress1,
            this.ValMailCopy1,
            this.ValMailMessage1,
            this.ValModInit1,
            this.ValModDate1});
      this.gridView.GroupCount = 1;
      resources.ApplyResources(this.gridView, StringTable.cq(1724533));
      this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsCustomization.AllowFilter = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsDetail.EnableMasterViewMode = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.OptionsMenu.EnableFooterMenu = false;
      this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView.OptionsNavigation.AutoFocusNewRow = true;
      this.gridView.OptionsNavigation.UseTabKey = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.ValTemplateType1, ColumnSortOrder.Ascending),
            new GridColumnSortInfo(this.ValTemplateFullName1, ColumnSortOrder.Ascending)});
      //
      // vertGrid
      //
      this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
      this.vertGrid.Appearance.Empty.BackColor = ((Color)(resources.GetObject(StringTable.cq(1725892))));
      this.vertGrid.Appearance.Empty.BackColor2 = ((Color)(resources.GetObject(StringTable.cq(1725842))));
      this.vertGrid.Appearance.Empty.GradientMode = ((LinearGradientMode)(resources.GetObject(StringTable.cq(1727097))));
      this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
      this.vertGrid.Appearance.FocusedRow.BackColor = ((Color)(resources.GetObject(StringTable.cq(1727050))));
      this.vertGrid.Appearance.FocusedRow.ForeColor = ((Color)(resources.GetObject(StringTable.cq(1726997))));
      this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
      this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
      this.vertGrid.Appearance.HideSelectionRow.BackColor = ((Color)(resources.GetObject(StringTable.cq(1727204))));
      this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((Color)(resources.GetObject(StringTable.cq(1727161))));
      this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((Color)(resources.GetObject(StringTable.cq(1727346))));
      this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
      this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((Color)(resources.GetObject(StringTable.cq(1727298))));
      this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
      this.vertGrid.DataSource = this.emailTemplateTableBindingSource;
      this.vertGrid.ExternalRepository = this.persistentRepository;
      this.vertGrid.OptionsView.AutoScaleBands = true;
      this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
      resources.ApplyResources(this.vertGrid, StringTable.cq(1727249));
      this.vertGrid.Rows.AddRange(new BaseRow[] {
            this.ValTemplateCode,
            this.multiEditorRow1,
            this.ValTemplateName,
            this.ValMailAccountID,
            this.ValMailDisplayName,
            this.ValMailAddress,
            this.ValMailCopy,
            this.ValMailSubject,
            this.ValMailMessage,
            this.ValModInit,
            this.ValModDate,
            this.ValMailHTML});
      //
      // editFullText
      //
      resources.ApplyResources(this.editFullText, StringTable.cq(1727232));
      this.editFullText.DataBindings.Add(new Binding(StringTable.cq(1727479), this.emailTemplateTableBindingSource, StringTable.cq(1727463), true));
      this.editFullText.Properties.Appearance.BackColor = ((Color)(resources.GetObject(StringTable.cq(1727454))));
      this.editFullText.Properties.Appearance.BorderColor = ((Color)(resources.GetObject(StringTable.cq(1727405))));
      this.editFullText.Properties.Appearance.Options.UseBackColor = true;
      this.editFullText.Properties.Appearance.Options.UseBorderColor = true;
      //
      // emailTemplateListBindingSource
      //
      this.emailTemplateListBindingSource.DataMember = StringTable.cq(1726566);
      this.emailTemplateListBindingSource.DataSource = this.dsCode;
      //
      // dsTemplate
      //
      this.dsTemplate.DataSetName = StringTable.cq(1726554);
      this.dsTemplate.EnforceConstraints = false;
      this.dsTemplate.Locale = new System.Globalization.CultureInfo(StringTable.cq(1725093));
      this.dsTemplate.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      //
      // emailTemplateTableBindingSource
      //
      this.emailTemplateTableBindingSource.DataMember = StringTable.cq(1726566);
      this.emailTemplateTableBindingSource.DataSource = this.dsTemplate;
      //
      // persistentRepository
      //
      this.persistentRepository.Items.AddRange(new RepositoryItem[] {
            this.RepositoryItemLookUpEdit,
            this.RepositoryItemInputEdit,
            this.MemoExEdit,
            this.MemoEdit,
            this.RepositoryItemImageComboBox});
      //
      // RepositoryItemLookUpEdit
      //
      this.RepositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringTable.cq(1726536))))),
            new EditorButton()});
      this.RepositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString(StringTable.cq(1726497)), resources.GetString(StringTable.cq(1726494)), ((int)(resources.GetObject(StringTable.cq(1726708)))), ((FormatType)(resources.GetObject(StringTable.cq(1726674)))), resources.GetString(StringTable.cq(1726664)), ((bool)(resources.GetObject(StringTable.cq(1726630)))), ((HorzAlignment)(resources.GetObject(StringTable.cq(1726620)))), ((ColumnSortOrder)(resources.GetObject(StringTable.cq(1726842))))),
            new LookUpColumnInfo(resources.GetString(StringTable.cq(1726800)), resources.GetString(StringTable.cq(1726798)), ((int)(resources.GetObject(StringTable.cq(1726756)))), ((FormatType)(resources.GetObject(StringTable.cq(1726723)))), resources.GetString(StringTable.cq(1726974)), ((bool)(resources.GetObject(StringTable.cq(1726933)))), ((HorzAlignment)(resources.GetObject(StringTable.cq(1726896)))))});
      this.RepositoryItemLookUpEdit.DataSource = this.eMailAccountTableBindingSource;
      this.RepositoryItemLookUpEdit.DisplayMember = StringTable.cq(1726317);
      this.RepositoryItemLookUpEdit.DropDownRows = 5;
      this.RepositoryItemLookUpEdit.Name = StringTable.cq(1726895);
      resources.ApplyResources(this.RepositoryItemLookUpEdit, StringTable.cq(1726895));
      this.RepositoryItemLookUpEdit.ShowDropDown = ShowDropDown.DoubleClick;
      this.RepositoryItemLookUpEdit.ValueMember = StringTable.cq(1724801);
      //
      // eMailAccountTableBindingSource
      //
      this.eMailAccountTableBindingSource.DataMember = StringTable.cq(1724818);
      this.eMailAccountTableBindingSource.DataSource = this.dsCode;
      //
      // RepositoryItemInputEdit
      //
      this.RepositoryItemInputEdit.InputData = InputData.EMail;
      this.RepositoryItemInputEdit.Name = StringTable.cq(1726275);
      //
      // MemoExEdit
      //
      this.MemoExEdit.AcceptsTab = false;
      resources.ApplyResources(this.MemoExEdit, StringTable.cq(1726876));
      this.MemoExEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringTable.cq(1726861)))))});
      this.MemoExEdit.Name = StringTable.cq(1726876);
      this.MemoExEdit.PopupFormMinSize = new Size(300, 100);
      this.MemoExEdit.PopupFormSize = new Size(600, 200);
      this.MemoExEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.MemoExEdit.ShowDropDown = ShowDropDown.DoubleClick;
      this.MemoExEdit.ShowIcon = false;
      //
      // MemoEdit
      //
      this.MemoEdit.Name = StringTable.cq(1728106);
      //
      // RepositoryItemImageComboBox
      //
      resources.ApplyResources(this.RepositoryItemImageComboBox, StringTable.cq(1728091));
      this.RepositoryItemImageComboBox.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringTable.cq(1728077)))))});
      this.RepositoryItemImageComboBox.Name = StringTable.cq(1728091);
      this.RepositoryItemImageComboBox.ShowDropDown = ShowDropDown.DoubleClick;
      this.RepositoryItemImageComboBox.Sorted = true;
      //
      // ValTemplateCode1
      //
      this.ValTemplateCode1.FieldName = StringTable.cq(1728047);
      this.ValTemplateCode1.Name = StringTable.cq(1728028);
      //
      // ValTemplateFullName1
      //
      resources.ApplyResources(this.ValTemplateFullName1, StringTable.cq(1728240));
      this.ValTemplateFullName1.FieldName = StringTable.cq(1728234);
      this.ValTemplateFullName1.Name = StringTable.cq(1728240);
      //
      // ValTemplateName1
      //
      this.ValTemplateName1.FieldName = StringTable.cq(1726052);
      this.ValTemplateName1.Name = StringTable.cq(1726039);
      //
      // ValAccountID
      //
      resources.ApplyResources(this.ValAccountID, StringTable.cq(1726065));
      this.ValAccountID.ColumnEdit = this.RepositoryItemLookUpEdit;
      this.ValAccountID.FieldName = StringTable.cq(1724801);
      this.ValAccountID.Name = StringTable.cq(1726065);
      //
      // ValMailDisplayName1
      //
      this.ValMailDisplayName1.FieldName = StringTable.cq(1728217);
      this.ValMailDisplayName1.Name = StringTable.cq(1728202);
      resources.ApplyResources(this.ValMailDisplayName1, StringTable.cq(1728202));
      //
      // ValMailAddress1
      //
      this.ValMailAddress1.FieldName = StringTable.cq(1728186);
      this.ValMailAddress1.Name = StringTable.cq(1728165);
      //
      // ValMailCopy1
      //
      this.ValMailCopy1.FieldName = StringTable.cq(1728155);
      this.ValMailCopy1.Name = StringTable.cq(1728139);
      //
      // ValMailSubject1
      //
      resources.ApplyResources(this.ValMailSubject1, StringTable.cq(1728382));
      this.ValMailSubject1.FieldName = StringTable.cq(1728339);
      this.ValMailSubject1.Name = StringTable.cq(1728382);
      //
      // ValMailMessage1
      //
      this.ValMailMessage1.FieldName = StringTable.cq(1728321);
      this.ValMailMessage1.Name = StringTable.cq(1728311);
      //
      // ValModInit1
      //
      this.ValModInit1.FieldName = StringTable.cq(1726231);
      this.ValModInit1.Name = StringTable.cq(1726209);
      //
      // ValModDate1
      //
      this.ValModDate1.FieldName = StringTable.cq(1726454);
      this.ValModDate1.Name = StringTable.cq(1726432);
      //
      // ValTemplateCode
      //
      resources.ApplyResources(this.ValTemplateCode, StringTable.cq(1728296));
      this.ValTemplateCode.Properties.Caption = resources.GetString(StringTable.cq(1728284));
      this.ValTemplateCode.Properties.FieldName = StringTable.cq(1728047);
      //
      // ValTemplateName
      //
      resources.ApplyResources(this.ValTemplateName, StringTable.cq(1728487));
      this.ValTemplateName.Properties.Caption = resources.GetString(StringTable.cq(1728469));
      this.ValTemplateName.Properties.FieldName = StringTable.cq(1726052);
      //
      // ValMailAccountID
      //
      resources.ApplyResources(this.ValMailAccountID, StringTable.cq(1728446));
      this.ValMailAccountID.Properties.Caption = resources.GetString(StringTable.cq(1728429));
      this.ValMailAccountID.Properties.FieldName = StringTable.cq(1724801);
      this.ValMailAccountID.Properties.RowEdit = this.RepositoryItemLookUpEdit;
      //
      // ValMailDisplayName
      //
      resources.ApplyResources(this.ValMailDisplayName, StringTable.cq(1727607));
      this.ValMailDisplayName.Properties.Caption = resources.GetString(StringTable.cq(1727591));
      this.ValMailDisplayName.Properties.FieldName = StringTable.cq(1728217);
      this.ValMailDisplayName.Properties.RowEdit = this.RepositoryItemInputEdit;
      //
      // ValMailAddress
      //
      resources.ApplyResources(this.ValMailAddress, StringTable.cq(1727562));
      this.ValMailAddress.Properties.Caption = resources.GetString(StringTable.cq(1727544));
      this.ValMailAddress.Properties.FieldName = StringTable.cq(1728186);
      this.ValMailAddress.Properties.RowEdit = this.RepositoryItemInputEdit;
      //
      // ValMailCopy
      //
      resources.ApplyResources(this.ValMailCopy, StringTable.cq(1727517));
      this.ValMailCopy.Properties.Caption = resources.GetString(StringTable.cq(1727728));
      this.ValMailCopy.Properties.FieldName = StringTable.cq(1728155);
      this.ValMailCopy.Properties.RowEdit = this.RepositoryItemInputEdit;
      //
      // ValMailSubject
      //
      resources.ApplyResources(this.ValMailSubject, StringTable.cq(1727706));
      this.ValMailSubject.Properties.Caption = resources.GetString(StringTable.cq(1727695));
      this.ValMailSubject.Properties.FieldName = StringTable.cq(1728339);
      //
      // ValMailMessage
      //
      this.ValMailMessage.Appearance.Options.UseTextOptions = true;
      this.ValMailMessage.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
      this.ValMailMessage.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      resources.ApplyResources(this.ValMailMessage, StringTable.cq(1727639));
      this.ValMailMessage.Properties.Caption = resources.GetString(StringTable.cq(1727624));
      this.ValMailMessage.Properties.FieldName = StringTable.cq(1728321);
      this.ValMailMessage.Properties.RowEdit = this.MemoEdit;
      //
      // ValModInit
      //
      resources.ApplyResources(this.ValModInit, StringTable.cq(1727824));
      this.ValModInit.Properties.Caption = resources.GetString(StringTable.cq(1727809));
      this.ValModInit.Properties.FieldName = StringTable.cq(1726231);
      //
      // ValModDate
      //
      resources.ApplyResources(this.ValModDate, StringTable.cq(1727781));
      this.ValModDate.Properties.Caption = resources.GetString(StringTable.cq(1727770));
      this.ValModDate.Properties.FieldName = StringTable.cq(1726454);
      //
      // multiEditorRow1
      //
      resources.ApplyResources(this.multiEditorRow1, StringTable.cq(1727998));
      this.multiEditorRow1.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
            this.ValTemplateFullName2,
            this.ValTemplateType3});
      //
      // ValTemplateFullName2
      //
      resources.ApplyResources(this.ValTemplateFullName2, StringTable.cq(1727976));
      this.ValTemplateFullName2.FieldName = StringTable.cq(1728234);
      //
      // ValTemplateType3
      //
      resources.ApplyResources(this.ValTemplateType3, StringTable.cq(1727944));
      this.ValTemplateType3.FieldName = StringTable.cq(1727912);
      this.ValTemplateType3.RowEdit = this.RepositoryItemImageComboBox;
      //
      // ValMailHTML
      //
      resources.ApplyResources(this.ValMailHTML, StringTable.cq(1727903));
      this.ValMailHTML.Properties.Caption = resources.GetString(StringTable.cq(1727884));
      this.ValMailHTML.Properties.FieldName = StringTable.cq(1720912);
      this.ValMailHTML.Properties.RowEdit = this.MemoExEdit;
      //
      // ValTemplateType1
      //
      resources.ApplyResources(this.ValTemplateType1, StringTable.cq(1720898));
      this.ValTemplateType1.ColumnEdit = this.RepositoryItemImageComboBox;
      this.ValTemplateType1.FieldName = StringTable.cq(1727912);
      this.ValTemplateType1.Name = StringTable.cq(1720898);
      //
      // EMailTemplateForm
      //
      resources.ApplyResources(this, StringTable.cq(1724745));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = StringTable.cq(1720884);
      ((ISupportInitialize)(this.dsCode)).EndInit();
      ((ISupportInitialize)(this.gridControl)).EndInit();
      ((ISupportInitialize)(this.gridView)).EndInit();
      ((ISupportInitialize)(this.vertGrid)).EndInit();
      this.pnlRightTop.ResumeLayout(false);
      ((ISupportInitialize)(this.editFullText.Properties)).EndInit();
      this.pnlRight.ResumeLayout(false);
      this.pnlDetail.ResumeLayout(false);
      this.headerPanel1.ResumeLayout(false);
      this.headerPanel1.PerformLayout();
      this.pnlTopRightL.ResumeLayout(false);
      this.pnlTopRightL.PerformLayout();
      this.headerPanel2.ResumeLayout(false);
      this.headerPanel2.PerformLayout();
      this.headerPanel.ResumeLayout(false);
      this.headerPanel.PerformLayout();
      ((ISupportInitialize)(this.editTemp.Properties)).EndInit();
      ((ISupportInitialize)(this.emailTemplateListBindingSource)).EndInit();
      ((ISupportInitialize)(this.dsTemplate)).EndInit();
      ((ISupportInitialize)(this.emailTemplateTableBindingSource)).EndInit();
      ((ISupportInitialize)(this.RepositoryItemLookUpEdit)).EndInit();
      ((ISupportInitialize)(this.eMailAccountTableBindingSource)).EndInit();
      ((ISupportInitialize)(this.RepositoryItemInputEdit)).EndInit();
      ((ISupportInitialize)(this.MemoExEdit)).EndInit();
      ((ISupportInitialize)(this.MemoEdit)).EndInit();
      ((ISupportInitialize)(this.RepositoryItemImageComboBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}

#endregion
