using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace WinApp.Forms
{
  public partial class TaxaForm : Caltevan.Windows.Forms.ChildForm, ITaxaFormPopup
  {
    #region volatile instance vars
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Pellavo.Data.Rules.TaxonDataSetRules taxonRules = new Pellavo.Data.Rules.TaxonDataSetRules(
      Pellavo.Data.Rules.DbConfig.DbSettings,
      Pellavo.Data.Rules.StaticDataSet.LookupData
    );

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Pellavo.Data.Rules.CodeDataSetRules codeRules = new Pellavo.Data.Rules.CodeDataSetRules(
      Pellavo.Data.Rules.DbConfig.DbSettings,
      Pellavo.Data.Rules.StaticDataSet.LookupData
    );

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.Dictionary<string, System.Data.DataView> dataViews =
      new System.Collections.Generic.Dictionary<string, System.Data.DataView>();

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.Dictionary<string, System.Windows.Forms.BindingSource> bindingSources =
      new System.Collections.Generic.Dictionary<string, System.Windows.Forms.BindingSource>();

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MruList<MruItem> recentItems = new MruList<MruItem>(10);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Pellavo.Data.Common.CollectionSeekDataSet collectionSeekData = new Pellavo.Data.Common.CollectionSeekDataSet();

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private float splitRatioMain = 0.4f;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private float splitRatioSecondary = 0.3f;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private float splitRatioTertiary = 0.5f;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private float splitRatioQuaternary = 0.35f;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string currentFilter = string.Empty;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string currentSort = string.Empty;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.Dictionary<string, RepositoryItemCheckedComboBoxEdit> checkedComboEditItems =
      new System.Collections.Generic.Dictionary<string, RepositoryItemCheckedComboBoxEdit>();

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> trackedObjects = new System.Collections.Generic.List<object>();
    #endregion

    public TaxaForm()
    {
      // This call is required by the Windows Form Designer.
      this.InitializeComponent();

      Pellavo.External.GlobalNames gn = new Pellavo.External.GlobalNames();

      // form id:
      this.Caption = GetType().FullName;

      #region DynamicDataView
      int iGridRowHeight = Utility.CalcGridRowHeight();
      Utility.SetGridRowHeightAll(this, iGridRowHeight);

      this.RemarksMemoEdit.Properties.AutoHeight = false;
      this.RemarksMemoEdit.Height = iGridRowHeight * 2;
      this.AttributeGrid.Top = this.RemarksMemoEdit.Top + this.RemarksMemoEdit.Height + 1;

      this.HistoryPanel.Height = Utility.GetVGridRowCount(this.FilterGrid.Rows) * (this.FilterGrid.Rows[0].Height + 2) + this.FilterHeader.Height;
      this.SummaryGrid.Height = Utility.GetVGridRowCount(this.SummaryGrid.Rows) * (this.SummaryGrid.Rows[0].Height + 1) + 3;

      this.ToolFilterCombo.Items.Add(Strings.NOMAXLIMIT);

      // increase width of row handles on VGrids:
      this.DetailsGrid.RowHeaderWidth = 50;
      #endregion

      Utility.ScaleEditorButton(this);
      Utility.ScaleEditorButton(this, this.Components);

      // base form event handlers
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(AltHomeKeyDown);

      AttributeListGrid.DoubleClick += new System.EventHandler(OnFocusedRowChanged);
      AttributeListGrid.ProcessGridKey += (s, e) =>
      {
        if (e.KeyCode == System.Windows.Forms.Keys.Space)
        {
          OnFocusedRowChanged(s, null);
          e.Handled = true;
        }
        else if (e.KeyData == System.Windows.Forms.Keys.Left || e.KeyData == System.Windows.Forms.Keys.Subtract)
        { // Subtract is Numpad-Minus
          int iRowHandle = AttributeListView.GetParentRowHandle(AttributeListView.FocusedRowHandle);
          if (iRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
          {
            AttributeListView.CollapseGroupRow(iRowHandle);
            AttributeListView.ClearSelection();
            AttributeListView.SelectRow(iRowHandle);
            AttributeListView.FocusedRowHandle = iRowHandle;
            e.Handled = true;
          }
        }
      };

      // FocusedRowChanged event handler:
      AttributeListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(UpdateRowCountLabel);
      // RowStyle event handler for coloring modified rows:
      AttributeListView.RowStyle += (sender, e) =>
      {
        if (e.RowHandle < 0) { return; }
        if ((e.State & DevExpress.XtraGrid.Views.Base.GridRowCellState.Focused) == DevExpress.XtraGrid.Views.Base.GridRowCellState.Focused) { return; } // show focus

        object olHasChanges = AttributeListView.GetRowCellValue(e.RowHandle, PhotoRankColumn);
        if (olHasChanges != null && !olHasChanges.Equals(0))
        {
          System.Drawing.Color clrHasChanges = System.Drawing.Color.WhiteSmoke;
          if (e.Appearance.BackColor != clrHasChanges) { e.Appearance.BackColor = clrHasChanges; }
        }
      };

      // ====================================================================================
      // editor max length
      // ------------------------------------------------------------------------------------
      this.DetailsGrid.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
      this.AttributeGrid.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
      this.ViewGridView.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
      this.LowerGridView.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
      this.EventGridView.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);

      // ====================================================================================
      // card grid
      // ------------------------------------------------------------------------------------
      this.CardGrid.DragEnter += new System.Windows.Forms.DragEventHandler(AllowFileDragEnter);
      this.CardGrid.DragDrop += new System.Windows.Forms.DragEventHandler(AddDroppedFiles);
      this.CardGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(HandlePasteShortcut);
      this.CardGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(Caltevan.XtraEditors.XtraGrid.HandleTabs);
      this.CardGridView.ShownEditor += new System.EventHandler(RefreshPreviewOnEdit);
      this.CardGridView.FocusedRowChanged += (sender, e) =>
      {
        ShowImagePreview(-1);
        SummaryGrid.Refresh();
      };

      this.SummaryGrid.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
      this.SummaryGrid.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(ChooseCellRepositoryItem);

      // ====================================================================================
      // tree
      // ------------------------------------------------------------------------------------
      this.TaxaTree.GetSelectImage += (sender, e) =>
      {
        e.NodeImageIndex = -1;

        System.Data.DataRowView dr = (System.Data.DataRowView)this.TaxaTree.GetDataRecordByNode(e.Node);
        if (dr == null) { return; }

        Pellavo.Data.Common.TaxonNameTableRow row = (Pellavo.Data.Common.TaxonNameTableRow)dr.Row;
        if (System.Convert.IsDBNull(row.ValNameStatus)) { return; }

        int iImageIndex = (int)row.ValNameStatus;
        e.NodeImageIndex = iImageIndex;
      };
      this.TaxaTree.AfterDragNode += (sender, e) =>
      {
        if (e.Node.Level > 0)
        {
          Pellavo.Data.Common.TaxonNameTableRow rowParent, rowChild;
          DevExpress.XtraTreeList.Nodes.TreeListNode nodeParent = e.Node.RootNode;
          rowParent = (Pellavo.Data.Common.TaxonNameTableRow)((System.Data.DataRowView)this.TaxaTree.GetDataRecordByNode(nodeParent)).Row;
          rowChild = (Pellavo.Data.Common.TaxonNameTableRow)((System.Data.DataRowView)this.TaxaTree.GetDataRecordByNode(e.Node)).Row;

          if (rowChild.ValNameStatus.Equals(2) || rowChild.ValNameStatus.Equals(3))
          {
            rowChild.ValNameStatus = Pellavo.Data.Rules.NameStatusType.Synonym_Homotypic;
          }

          if (e.Node.Level > 1)
          {
            // save new parent
            rowChild.ValNameIDRef = rowParent.ValNameID;
          }

          // check children for incorrect parent assignments and fix if needed:
          foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in e.Node.Nodes)
          {
            if (item.Level > 1)
            {
              rowChild = (Pellavo.Data.Common.TaxonNameTableRow)((System.Data.DataRowView)this.TaxaTree.GetDataRecordByNode(item)).Row;

              // change parent as required:
              rowChild.ValNameIDRef = rowParent.ValNameID;
            }
          }
        }
        else
        {
          Pellavo.Data.Common.TaxonNameTableRow row = (Pellavo.Data.Common.TaxonNameTableRow)((System.Data.DataRowView)this.TaxaTree.GetDataRecordByNode(e.Node)).Row;
          if (row.ValNameStatus.Equals((int)Pellavo.Data.Rules.NameStatusType.Synonym_Homotypic))
          {
            row.ValNameStatus = Pellavo.Data.Rules.NameStatusType.Accepted;
          }

          // save new parent
          row.ValNameIDRef = row.ValNameID;
        }

        TaxaTree.RefreshDataSource();
        AttributeGrid.Refresh();
      };
      this.TaxaTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(OnFocusedNodeChanged);

      // ====================================================================================
      // lower target editors
      // ------------------------------------------------------------------------------------
      this.LowerTargetButtonItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(HandleDocButton);
      this.LowerTargetButtonItem.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(UpdateButtonState);
      this.LowerTargetButtonItem.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleDocPasteKey);
      this.LowerTargetGrid.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropCopy);
      this.LowerTargetGrid.DragDrop += new System.Windows.Forms.DragEventHandler(HandleDrop);

      // ====================================================================================
      // VGrid editors
      // ------------------------------------------------------------------------------------
      this.GridLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnGroupButtonPressed);
      this.GridLookupItem.Leave += (sender, e) =>
      {
        this.AttributeGrid.CloseEditor();
        Pellavo.Data.Common.TaxonNameTableRow row = GetCurrentNameRow();

        UpdateGroupFilter(row);

        this.AttributeGrid.Refresh();
      };
      this.GridLookupItem.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(OnLookupEditChanging);
      this.GridLookupItem.Popup += new System.EventHandler(OnLookupEditUpdated);
      this.LanguageComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(OnDistributionDropDown);
      this.LanguageComboItem.ButtonPressed += (sender, e) =>
      {
        if (e.Button.Index == 1)
        { // DropDowns, sender = ComboBoxEdit
          if (!Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(
                Pellavo.Data.Rules.StaticDataSet.UserCred,
                Caption,
                Pellavo.Data.Rules.AccessLevel.ReadWriteSave))
          { // no edit access
            return;
          }

          DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
          Pellavo.Data.Common.TaxonTable rcs = this.TaxonData.TaxonTable;
          System.Data.DataColumn col = rcs.ColDistribution;
          Utility.ReplaceValues(comboBox, rcs.TableName, col.ColumnName, OnDistributionDropDown, this);
        }
      };
      this.SecondLanguageComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(OnHabitatDropDown);
      this.SecondLanguageComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnHabitatButtonPressed);
      this.TypeComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(OnKeyWordDropDown);
      this.TypeComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnKeyWordButtonPressed);
      this.EventLanguageComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(OnUsageTypeDropDown);
      this.EventLanguageComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnUsageTypeButtonPressed);
      this.LowerTargetInputButton.ButtonClick += (sender, e) =>
      {
        try
        {
          DevExpress.XtraEditors.ButtonEdit obj = (DevExpress.XtraEditors.ButtonEdit)sender;
          if (e.Button.Equals(obj.Properties.Buttons[0]))
          {
            LookupExternalNames(obj);
          }
          else if (e.Button.Equals(obj.Properties.Buttons[1]))
          {
            Pellavo.Data.Common.TaxonNameTableRow row = GetCurrentNameRow();
            if (row == null || !Caltevan.Data.Rules.Field.HasValue(row.ValNameLink)) { return; }

            string sURL = Caltevan.Data.Rules.Field.ToString(row.ValNameLink);
            if (!sURL.StartsWith(StringLookup.ai(1132335974))) { return; }

            Utility.OpenURL(Caltevan.Data.Rules.Field.ToString(row.ValNameLink));
          }
        }
        catch (System.MissingFieldException ex)
        {
          base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Warning, ex.Message);
        }
        catch (System.Exception ex)
        {
          ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error,
            Strings.SYSTEMERROR, ex.ToString());
        }
      };

      // ====================================================================================
      // event reference editors
      // -----------------------------------------------------------------------------------
      this.EventRefStatusLookupItem.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(FillTaxonName02Lookup);
      this.EventRefStatusLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(SelectTaxonPopup);
      this.EventRefSourceLookupItem.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(FillTaxonName02Lookup);
      this.EventRefSourceLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(SelectTaxonPopup);
      this.IconComboItem.Leave += new System.EventHandler(RefreshAfterEditorClose);
      this.EventRefTypeComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillNomStatusCombo);
      this.EventRefTypeComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceNomStatusValues);
      this.EventRefComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillNameSourceCombo);
      this.EventRefComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler((sender, e) =>
      {
        if (e.Button.Index == 1)
        { // DropDowns, sender = PopUp
          if (!Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(
                Pellavo.Data.Rules.StaticDataSet.UserCred,
                Caption,
                Pellavo.Data.Rules.AccessLevel.ReadWriteSave))
          { // no edit access
            return;
          }

          DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
          Pellavo.Data.Common.TaxonNameTable taxName = TaxonData.TaxonNameTable;
          System.Data.DataColumn col = taxName.ColNameSource;
          Utility.ReplaceValues(comboBox, taxName.TableName, col.ColumnName, FillNameSourceCombo, this);
        }
      });

      // ====================================================================================
      // splitters
      // ------------------------------------------------------------------------------------
      this.LeftSplitter.SplitterMoving += (sender, e) =>
      {
        float per = (Width - (float)e.SplitX) / Width;
        splitRatioMain = per;
      };
      this.FooterSplitter.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(OnSplitXMoved);
      this.DetailSplitter.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(OnSplitYMoved);

      // respond to tab changes:
      this.MainTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(TabPageChanged);
      this.SynonymGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.ImageGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.DetailsGrid.GotFocus += new System.EventHandler(RefreshOnChange);
      this.AttributeGrid.GotFocus += new System.EventHandler(RefreshOnChange);
      this.ResultsGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.ExtrasGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.ViewGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.EventRefGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.LowerGridView.GotFocus += new System.EventHandler(RefreshOnChange);
      this.EventGridView.GotFocus += new System.EventHandler(RefreshOnChange);

      this.LowerTargetGridView.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
      this.LowerTargetGridView.GotFocus += new System.EventHandler(RefreshOnChange);

      TaxonData.TaxonTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(HandleColumnChanged);
      TaxonData.TaxonNameTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(HandleColumnChanged);

      // ====================================================================================
      // reference and link editors
      // ------------------------------------------------------------------------------------
      this.RefButtonItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(HandleRefCountButton);
      this.RefBrowseItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnTaxonTypeButtonPressed);
      this.LowerMemoItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler((sender, e) =>
      {
        if (e.Button.Index == 1)
        {
          if (!Caltevan.Data.Rules.Field.HasValue((sender as DevExpress.XtraEditors.BaseEdit).EditValue)) { return; }

          Pellavo.Data.Common.TaxonTableRow row = CurrentRow() as Pellavo.Data.Common.TaxonTableRow;
          if (row == null) { return; }

          int iCollID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
          string sURL = Pellavo.Data.Rules.TaxonTableRules.GetFullQRCodeURL(row, this.CodeData.CollExplTable, iCollID);
          if (sURL == string.Empty) { return; }

          Utility.OpenURL(sURL);
        }
      });
      this.EventRefLowerComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnUrlDescrButtonPressed);
      this.EventRefLowerComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(OnUrlDescrDropDown);
      this.LowerTargetMemoItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OpenSelectedWebLink);
      this.ViewGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(OnCustomRowCellEdit);
      this.PhotoLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnPublicationButtonPressed);
      this.EventRefTypeLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnOpenDocumentPressed);
      this.EventRefSourceItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnPublicationButtonPressed);

      // ====================================================================================
      // filter editors
      // ------------------------------------------------------------------------------------
      this.NoteInputEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(EnterKeyDown);
      this.FilterEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(EnterKeyDown);
      this.FilterEdit.EditValueChanged += (sender, e) =>
      {
        DevExpress.XtraEditors.TextEdit txtEdit = sender as DevExpress.XtraEditors.TextEdit;
        System.Data.DataRowView oDataRecord = this.TaxaBindingSource.Current as System.Data.DataRowView;
        if (oDataRecord == null) { return; }

        Pellavo.Data.Common.TaxonNameTableRow row = oDataRecord.Row as Pellavo.Data.Common.TaxonNameTableRow;
        if (row == null || !Caltevan.Data.Rules.Field.HasValue(row.ValGroupID)) { return; }

        string sHigherTaxon = taxonRules.GetHigherTaxonName(row.ValGroupID);

        if (!Caltevan.Data.Rules.Field.ToString(txtEdit.Text).Equals(sHigherTaxon))
        {
          txtEdit.Text = sHigherTaxon;
        }
      };

      this.EventRefImageEdit.SelectedValueChanged += (sender, e) =>
      {
        this.EventRefImageEdit.ToolTip = this.EventRefImageEdit.Text;
      };

      // ====================================================================================
      // attribute value editors
      // ------------------------------------------------------------------------------------
      SynonymGridView.CustomRowCellEdit += (sender, e) =>
      {
        DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

        if (this.FilterText == null)
        {
          this.FilterText = this.TaxonData.TaxonAttrTable.ColColumnValue.ColumnName;
        }

        // get editor from column:
        if (e.Column.FieldName == this.FilterText)
        {
          Pellavo.Data.Common.TaxonAttrTableRow taxonRow = gridView.GetDataRow(e.RowHandle) as Pellavo.Data.Common.TaxonAttrTableRow;
          if (taxonRow == null || System.Convert.IsDBNull(taxonRow.ValColumnID)) { return; }

          Pellavo.Data.Common.DataColumnTable columnTable = this.CodeData.DataColumnTable;
          Pellavo.Data.Common.DataColumnTableRow row = columnTable.NewRow();

          Caltevan.Data.Rules.DataTableRules.LookupData(
            Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, taxonRow.ValColumnID, row);

          Pellavo.Data.Rules.DataColumnType dtColumnType = (Pellavo.Data.Rules.DataColumnType)System.Convert.ToInt32(row.ValColumnType);

          switch (dtColumnType)
          {
            case Pellavo.Data.Rules.DataColumnType.YesNo: e.RepositoryItem = FilterCheckItem; break;
            case Pellavo.Data.Rules.DataColumnType.Decimal:
              e.RepositoryItem = FilterInputItem;
              FilterInputItem.InputFormat = Caltevan.Data.Rules.Field.ToString(row.ValColumnFormat);
              break;
            case Pellavo.Data.Rules.DataColumnType.Integer:
              e.RepositoryItem = FilterNoteInputItem;
              FilterNoteInputItem.InputFormat = Caltevan.Data.Rules.Field.ToString(row.ValColumnFormat);
              break;
            case Pellavo.Data.Rules.DataColumnType.Date:
              e.RepositoryItem = FilterValueItem; break;
            case Pellavo.Data.Rules.DataColumnType.Colour: e.RepositoryItem = FilterColorItem; break;
            case Pellavo.Data.Rules.DataColumnType.Text:
              if (System.Convert.ToInt32(row.ValColumnFormat) <= 50)
              {
                e.RepositoryItem = FilterTextItem;
              }
              else
              {
                e.RepositoryItem = FilterMemoItem;
              }
              break;
            case Pellavo.Data.Rules.DataColumnType.Code: e.RepositoryItem = this.FilterGridLookupItem; break;
            case Pellavo.Data.Rules.DataColumnType.CodeMulti:
              e.RepositoryItem = GetOrCreateCodeListEditor(Caltevan.Data.Rules.Field.ToString(row.ValCodeListTypeID), this.checkedComboEditItems);
              break;
            case Pellavo.Data.Rules.DataColumnType.List: e.RepositoryItem = this.EventComboItem; break;
            default: e.RepositoryItem = FilterTextItem; break;
          }
        }
      };

      SynonymGridView.ShownEditor += (sender, e) =>
      {
        if (sender is DevExpress.XtraGrid.Views.Base.BaseView)
        {
          DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

          // only handle DataColumn editors:
          if (this.FilterText == null)
          {
            this.FilterText = this.TaxonData.TaxonAttrTable.ColColumnValue.ColumnName;
          }

          if (gridView.FocusedColumn.FieldName != this.FilterText) { return; }

          if (gridView.ActiveEditor == null) { return; }

          DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tTextBox =
            gridView.ActiveEditor.Properties as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
          Caltevan.XtraEditors.RepositoryItemGridLookupEditEx tGridLookupEdit =
            gridView.ActiveEditor.Properties as Caltevan.XtraEditors.RepositoryItemGridLookupEditEx;
          if (tTextBox == null && tGridLookupEdit == null) { return; }

          Pellavo.Data.Common.TaxonAttrTableRow taxonRow = gridView.GetDataRow(gridView.FocusedRowHandle) as Pellavo.Data.Common.TaxonAttrTableRow;
          if (taxonRow == null || System.Convert.IsDBNull(taxonRow.ValColumnID)) { return; }

          Pellavo.Data.Common.DataColumnTable columnTable = this.CodeData.DataColumnTable;
          Pellavo.Data.Common.DataColumnTableRow row = columnTable.NewRow();

          Caltevan.Data.Rules.DataTableRules.LookupData(
            Pellavo.Data.Rules.DbConfig.DbSettings, columnTable, taxonRow.ValColumnID, row);

          Pellavo.Data.Rules.DataColumnType dtColumnType = (Pellavo.Data.Rules.DataColumnType)System.Convert.ToInt32(row.ValColumnType);
          if (tTextBox != null && dtColumnType == Pellavo.Data.Rules.DataColumnType.Text)
          {
            tTextBox.MaxLength = System.Convert.ToInt32(row.ValColumnFormat);
          }
          else if (tGridLookupEdit != null && dtColumnType == Pellavo.Data.Rules.DataColumnType.Code)
          {
            int iCollID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
            tGridLookupEdit.DataSource = Utility.CodeListAttrBindingSource(
              Caltevan.Data.Rules.Field.ToString(row.ValCodeListTypeID), this.bindingSources, this.CodeData, iCollID);
          }
        }
      };

      this.EventComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillAttrComboList);
      this.EventComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceAttrValues);

      // ====================================================================================
      // grid column editors
      // ------------------------------------------------------------------------------------
      this.HistoryEditorItem.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(FillTaxonName01Lookup);
      this.HistoryEditorItem.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ValidateTaxonIdChange);
      this.HistoryEditorItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(PickTaxonFromPopup);
      this.HistoryTargetLookupItem.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(FillTaxonName01Lookup);
      this.HistoryTargetLookupItem.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ValidateTaxonIdChange);
      this.HistoryTargetLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(PickTaxonFromPopup);
      this.StatusComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillBreederNameList);
      this.StatusComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceBreederNames);
      this.RegisterComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillRegisterNameList);
      this.RegisterComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceRegisterNames);
      this.PhotoEditor.DoubleClick += new System.EventHandler(OnPreviewClick);
      this.ViewComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillProviderList);
      this.ViewComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceProviders);
      this.EventLookupItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OpenObjectForm);
      this.EventLookupItem.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(DisplayAccessionNumber);
      this.SortComboItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(FillOriginList);
      this.SortComboItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(ReplaceOrigins);
      this.EventRefButtonItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OpenImageLink);

      // ====================================================================================
      // web link menus
      // ------------------------------------------------------------------------------------
      this.MenuViewSort.DropDown = new System.Windows.Forms.ToolStripDropDownMenu();
      this.MenuViewSort.DropDown.Opening += new System.ComponentModel.CancelEventHandler(PopulateWebLinkMenu);
      this.ToolViewDropDown.DropDown = new System.Windows.Forms.ToolStripDropDownMenu();
      this.ToolViewDropDown.DropDown.Opening += new System.ComponentModel.CancelEventHandler(PopulateWebLinkMenu);

      this.HistoryGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(SetTaxonNameCellEditor);
      this.LowerButtonItem.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OpenFocusedTaxon);

      // ====================================================================================
      // query builder conditions
      // ------------------------------------------------------------------------------------
      this.EventCondition.IsSelectedChanged += new System.EventHandler<QueryBuilder.Common.QbConditionEventArgs>((sender, e) =>
      {
        if (e.Condition.IsSelected)
        {
          int iCollID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
          Pellavo.Data.Common.CollEventTable collEvent = this.EventData.CollEventTable;
          collEvent.Clear();
          Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, collEvent,
            StringLookup.ai(1132354031) + collEvent.ColCollID.ColumnName + StringLookup.ai(1132335889) + iCollID.ToString()
            + StringLookup.ai(1132338321) + collEvent.ColEventEntryKind.ColumnName + StringLookup.ai(1132338377) + 0.ToString());
          e.Condition.Value = null;
        }
      });
      this.OwnerCondition.ValueChanged += new System.EventHandler<QueryBuilder.Common.QbConditionEventArgs>(FillTaxRankGroupFromCondition);

      // ====================================================================================
      // grouping
      // ------------------------------------------------------------------------------------
      this.PhotoDeleteButton.Click += new System.EventHandler(ExpandAllGroupsHandler);
      this.PhotoAddButton.Click += new System.EventHandler(CollapseAllGroupsHandler);
      this.PhotoComboEdit.SelectedIndexChanged += (sender, e) =>
      {
        int iIndex = this.PhotoComboEdit.SelectedIndex;
        if (iIndex < 0) { return; }

        if (iIndex == 0)
        {
          ValueSourceColumn.GroupIndex = -1;
          ValueColumn.GroupIndex = -1;
        }
        else if (iIndex == 1)
        {
          ValueSourceColumn.GroupIndex = -1;
          ValueColumn.GroupIndex = 0;
        }
        else if (iIndex == 2)
        {
          ValueSourceColumn.GroupIndex = 0;
          ValueColumn.GroupIndex = -1;
        }
        else if (iIndex == 3)
        {
          ValueSourceColumn.GroupIndex = 0;
          ValueColumn.GroupIndex = 1;
        }
      };

      // ====================================================================================
      // recently used searches
      // ------------------------------------------------------------------------------------
      this.recentItems.ListChanged += new System.EventHandler<System.EventArgs>(PopulateRecentMenu);
      MenuPhotoItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMruItemClicked);

      Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged += OnTableMappingsChanged;
      this.Disposed += (sender, e) =>
      {
        Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= OnTableMappingsChanged;
      };
    }

    private void OnTableMappingsChanged(object sender, System.EventArgs e)
    {
      ResetDataViews();
      TaxonSeekData.Clear();

      this.recentItems.RaiseListChanged();

      ConfigColl();
    }
  }
}
