/*
 * A personnel screen built on BaseGridSplitForm: a read-only list grid reads PersonnelTable of the
 * inherited dsCode through bindingInstitution, and the vertical detail grid edits PersonnelTable
 * of a separate dataset, dsCoreData, through bindingPersonnel. The constructor wires editor
 * buttons and combo popups and subscribes to the static TableMappingsChanged event. OnLoad sets
 * the detail rules, rebinds the binding sources, prepares dsCoreData and then enables the
 * role-dependent combos. Both combo editors fill their drop-down lists from a dsCode column when
 * they pop up. For users with update access, each combo's second button replaces values in that
 * column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using ButtonEdit = DevExpress.XtraEditors.ButtonEdit;
using Field = Caltevan.Data.Rules.Field;
using DbConfig = Pellavo.Data.Rules.DbConfig;
using DataBinding = Caltevan.Windows.Forms.DataBinding;

namespace WinApp.Forms
{
	public class PersonnelForm : BaseGridSplitForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn columnPersonId;
		private DevExpress.XtraGrid.Columns.GridColumn columnFacultyText;
		private DevExpress.XtraGrid.Columns.GridColumn columnPositionText;
		private DevExpress.XtraGrid.Columns.GridColumn columnDescription;
		private DevExpress.XtraGrid.Columns.GridColumn columnInstitution;
		private DevExpress.XtraGrid.Columns.GridColumn columnPosition;
		private DevExpress.XtraGrid.Columns.GridColumn columnFaculty;
		private DevExpress.XtraGrid.Columns.GridColumn columnSex;
		private DevExpress.XtraGrid.Columns.GridColumn columnTitle;
		private DevExpress.XtraGrid.Columns.GridColumn columnAddress;
		private DevExpress.XtraGrid.Columns.GridColumn columnOfficeTel;
		private DevExpress.XtraGrid.Columns.GridColumn columnMobileTel;
		private DevExpress.XtraGrid.Columns.GridColumn columnHomeTel;
		private DevExpress.XtraGrid.Columns.GridColumn columnFax;
		private DevExpress.XtraGrid.Columns.GridColumn columnEmail;
		private DevExpress.XtraGrid.Columns.GridColumn columnUrl;
		private DevExpress.XtraGrid.Columns.GridColumn columnAge;
		private DevExpress.XtraGrid.Columns.GridColumn columnBirthDate;
		private DevExpress.XtraGrid.Columns.GridColumn columnKeyId;
		private DevExpress.XtraGrid.Columns.GridColumn columnId;
		private DevExpress.XtraGrid.Columns.GridColumn columnName;
		private DevExpress.XtraGrid.Columns.GridColumn columnNamePali;
		private Caltevan.Windows.Forms.Panel pnlInfo;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailInstitution;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailPosit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailPositDesc;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailFaculty;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailNamePali;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailName;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailEmail;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailAddress;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailOfficeTel;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailFax;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailUrl;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDetailComments;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowDate;
		/// <summary>
		/// One repository shared by gridControl and vertGrid, so a row or column can use any of its
		/// editors by reference.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepo;
		private RepositoryItemInputEdit editId;
		private RepositoryItemCheckEdit editUsed;
		private RepositoryItemMemoExEdit editComments;
		private RepositoryItemInputEdit editTypeText;
		private RepositoryItemButtonInputEdit editMemberId;
		private RepositoryItemButtonEdit editInstitutionUrl;
		private RepositoryItemLookDynEdit editProfession;
		private BindingSource bindingProfession;
		private BindingSource bindingPersonnel;
		private BindingSource bindingInstitution;
		/// <summary>
		/// Separate from the inherited dsCode: the detail grid edits rows from this dataset, while
		/// the list grid and both combo lists read dsCode.
		/// </summary>
		private CodeDataSet dsCoreData;
		private Caltevan.XtraEditors.RepositoryItemInputEdit editNamePali;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow category2;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow category1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowBirthCategory1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowInfoAge;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowInfoBlood;
		private RepositoryItemInputEdit editName;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowIdentNumber;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiPositInst;
		private Caltevan.XtraEditors.RepositoryItemComboBoxEx editCbInstitute;
		private Caltevan.XtraEditors.RepositoryItemComboBoxEx editCbPosit;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowBirthCategory;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiBirth;
		private DevExpress.XtraGrid.Columns.GridColumn columnMemberId;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowInsWorkPlce;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowInsWork;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowInsWorkPlcs;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowInsWorkPlces;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowPsInsWorKPlc;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties rowPsInsWorkPlc;
		
		public PersonnelForm()
		{
			InitializeComponent();
			// Set after InitializeComponent, so any header width applied from resources during
			// designer setup is overridden.
			vertGrid.RowHeaderWidth = 75;
			// Runs once over the form and once over the components container, which holds
			// persistentRepo and its repository items; those items are not child controls.
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			editCbInstitute.QueryPopUp += CbInstitution_QueryPopUp;
			// Index 1 is the second button the designer adds to editCbInstitute. It only acts for
			// users with UPDATE access for thisClass, and it does nothing when PersonnelTable has
			// no rows.
			editCbInstitute.ButtonPressed += delegate(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
				{
					if (e.Button.Index == 1  && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.UPDATE))
					{
						DevExpress.XtraEditors.ComboBoxEdit combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
						PersonnelTable table = dsCode.PersonnelTable;
						if (table.Count == 0)
							return;
						Utility.ReplaceValues(combo, table.TableName, table.ColInstitution.ColumnName,
							CbInstitution_QueryPopUp, this);
					}
				};

			editCbPosit.QueryPopUp += CbPosition_QueryPopUp;
			editCbPosit.ButtonPressed += EditCbRole_ButtonPressed;
			editMemberId.ButtonPressed += EditMemberEmail_ButtonPressed;
			this.editInstitutionUrl.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editInstitutionUrl_ButtonPressed);

			// A static event holds a reference to this form until Dispose removes the handler.
			CodeDataSetRules.TableMappingsChanged += CodeDataSetRules_TableMappingsChanged;
		}

		protected override void OnLoad(EventArgs e)
		{
			// Both are assigned before base.OnLoad, so they are already in place when the base
			// class's load handling runs.
			base.SetDetailRules(codeRules);
			base.SplitProportion = 0.5f;

			base.OnLoad (e);
			DataBinding.RebindBindingSource(components, dsCode);	// binding
			// Reassigned after the rebind pass over every binding source in components. This keeps
			// the detail source on dsCoreData instead of leaving it to whatever that pass set.
			bindingPersonnel.DataSource = dsCoreData;
			codeRules.PrepareData(dsCoreData, false);
			ShowMaxSearch = false;
			ConfigColl();
			
			// Actions are switched on only after data preparation and combo configuration have
			// finished.
			EnableActions = true;
		}

		/// <summary>
		/// Shared by OnLoad and the table-mappings handler, so the role-dependent editor state is
		/// applied the same way in both places.
		/// </summary>
		protected void ConfigColl()
		{
			EnableControlData();
		}

		/// <summary>
		/// When the table mappings change, the loaded data is cleared first, then the combo state
		/// is rebuilt.
		/// </summary>
		private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
		{
			ClearData();
			ConfigColl();
		}

		private void EnableControlData()
		{
			// This is the same UPDATE-level check that gates the replace buttons in both
			// ButtonPressed handlers, so a combo's enabled replace feature and its handler agree.
			bool hasRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.UPDATE);
			Utility.EnableReplaceCombo(editCbInstitute, hasRole);
			Utility.EnableReplaceCombo(editCbPosit, hasRole);
		}

		/// <summary>
		/// Attached to editMemberId, which the designer uses for the OfficeTel and NamePali detail
		/// rows. Only that editor's first button acts; an empty or null value opens nothing.
		/// Exceptions are shown in the message panel as full exception text instead of propagating
		/// to the caller.
		/// </summary>
		private void EditMemberEmail_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit btnEdit = (ButtonEdit) sender;
				if (ReferenceEquals(e.Button, btnEdit.Properties.Buttons[0]))
				{
					string strUrl = Field.ToString(btnEdit.EditValue);
					if (strUrl.Length > 0)
						Utility.OpenEMail(strUrl, null, null);
				}
			}
			catch (System.Exception exc)
			{
				ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
 			}
		}

		/// <summary>
		/// Attached to editInstitutionUrl, which edits the MobileTel detail row. Only the first
		/// button acts, and an empty value is ignored. Errors are reported through the message
		/// panel, the same way as in the email handler.
		/// </summary>
		private void editInstitutionUrl_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit btnEdit = (ButtonEdit)sender;
				if (ReferenceEquals(e.Button, btnEdit.Properties.Buttons[0]))
				{
					string strUrl = Field.ToString(btnEdit.EditValue);
					if (strUrl.Length > 0)
						Utility.OpenURL(strUrl);
				}
			}
			catch (System.Exception exc)
			{
				ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
			}
		}

		/// <summary>
		/// FillComboList returns a count, and a count of 0 cancels the popup. For example, 0
		/// entries for ColInstitution set e.Cancel to true and no empty list opens; 5 entries leave
		/// it false and the list shows. The handler is also passed to ReplaceValues from the
		/// institution replace button.
		/// </summary>
		private void CbInstitution_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit combo = (DevExpress.XtraEditors.ComboBoxEdit)sender;
			PersonnelTable table = dsCode.PersonnelTable;
			DataColumn column = table.ColInstitution;
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, combo, table, column) == 0;
		}

		/// <summary>
		/// This is the same pattern as the institution popup, reading ColPosition instead.
		/// editCbPosit is the editor of the detail row bound to Sex.
		/// </summary>
		private void CbPosition_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit combo = (DevExpress.XtraEditors.ComboBoxEdit) sender;
			PersonnelTable table = dsCode.PersonnelTable;
			DataColumn column = table.ColPosition;
			e.Cancel = Utility.FillComboList(DbConfig.DbSettings, combo, table, column) == 0;
		}

		/// <summary>
		/// This is the position counterpart of the anonymous institution handler. It acts on button
		/// index 1, requires UPDATE access and returns early when PersonnelTable is empty. It
		/// passes CbPosition_QueryPopUp along with the table and column names.
		/// </summary>
		private void EditCbRole_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1  && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.UPDATE))
			{
				DevExpress.XtraEditors.ComboBoxEdit combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
				PersonnelTable table = dsCode.PersonnelTable;
				if (table.Count == 0)
					return;
				Utility.ReplaceValues(combo, table.TableName, table.ColPosition.ColumnName,
					CbPosition_QueryPopUp, this);
			}
		}

		/// <summary>
		/// Only the two category rows are passed; the top-level rows outside them are not included.
		/// </summary>
		protected override void IndicateRowData()
		{
			BaseGridSplitForm.IndicateVGridRowData(category2);
			BaseGridSplitForm.IndicateVGridRowData(category1);
		}

		/// <summary>
		/// The static event handler is removed before components are disposed; without that
		/// removal, CodeDataSetRules would keep referencing and calling the disposed form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.rowPsInsWorKPlc = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.rowPsInsWorkPlc = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.editNamePali = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.rowInsWorkPlcs = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.editName = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.rowInsWorkPlces = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.rowInsWorkPlce = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.editId = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.rowInsWork = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.columnPersonId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnFacultyText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnPositionText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnPosition = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnFaculty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnSex = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnTitle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnAddress = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnOfficeTel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnMobileTel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnHomeTel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnFax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnUrl = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnAge = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnBirthDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnKeyId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnNamePali = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlInfo = new Caltevan.Windows.Forms.Panel();
			this.persistentRepo = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.editUsed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.editComments = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.editTypeText = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.editMemberId = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.editInstitutionUrl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.editProfession = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingProfession = new System.Windows.Forms.BindingSource(this.components);
			this.editCbInstitute = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.editCbPosit = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.rowDetailInstitution = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailPosit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailPositDesc = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailFaculty = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailNamePali = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailEmail = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailAddress = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailOfficeTel = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailFax = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailUrl = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDetailComments = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDate = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.bindingPersonnel = new System.Windows.Forms.BindingSource(this.components);
			this.dsCoreData = new Pellavo.Data.Common.CodeDataSet();
			this.bindingInstitution = new System.Windows.Forms.BindingSource(this.components);
			this.category2 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowBirthCategory = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowInfoAge = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowInfoBlood = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowIdentNumber = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.category1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowBirthCategory1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiPositInst = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiBirth = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.columnMemberId = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
			this.pnlRightTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
			this.pnlRight.SuspendLayout();
			this.pnlDetail.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlTopRightL.SuspendLayout();
			this.headerPanel2.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editNamePali)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editUsed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editTypeText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editMemberId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editInstitutionUrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editProfession)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingProfession)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editCbInstitute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editCbPosit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingPersonnel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCoreData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingInstitution)).BeginInit();
			this.SuspendLayout();
			// 
			// actSeekAll
			// 
			this.actSeekAll.Enabled = false;
			this.actSeekAll.Visible = false;
			// 
			// actRepeat
			// 
			this.actRepeat.Visible = false;
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bindingInstitution;
			this.gridControl.ExternalRepository = this.persistentRepo;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor21")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnKeyId,
            this.columnMemberId,
            this.columnId,
            this.columnName,
            this.columnNamePali});
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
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
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.columnKeyId, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// vertGrid
			// 
			this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
			this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor22")));
			this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode2")));
			this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor3")));
			this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
			this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor4")));
			this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor21")));
			this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor22")));
			this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor5")));
			this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.vertGrid.DataSource = this.bindingPersonnel;
			this.vertGrid.ExternalRepository = this.persistentRepo;
			this.vertGrid.OptionsView.AutoScaleBands = true;
			this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
			resources.ApplyResources(this.vertGrid, "vertGrid");
			this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiBirth,
            this.rowDetailInstitution,
            this.rowDetailPosit,
            this.rowDetailPositDesc,
            this.rowBirthCategory1,
            this.category2,
            this.category1,
            this.multiPositInst,
            this.rowDetailComments,
            this.rowDate});
			// 
			// editFullText
			// 
			this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingPersonnel, "Description", true));
			this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor7")));
			this.editFullText.Properties.Appearance.Options.UseBackColor = true;
			// 
			// rowPsInsWorKPlc
			// 
			resources.ApplyResources(this.rowPsInsWorKPlc, "rowPsInsWorKPlc");
			this.rowPsInsWorKPlc.FieldName = "Email";
			// 
			// rowPsInsWorkPlc
			// 
			resources.ApplyResources(this.rowPsInsWorkPlc, "rowPsInsWorkPlc");
			this.rowPsInsWorkPlc.FieldName = "NamePali";
			this.rowPsInsWorkPlc.RowEdit = this.editNamePali;
			// 
			// editNamePali
			// 
			resources.ApplyResources(this.editNamePali, "editNamePali");
			this.editNamePali.InputData = Caltevan.XtraEditors.InputData.All;
			this.editNamePali.Name = "editNamePali";
			// 
			// rowInsWorkPlcs
			// 
			resources.ApplyResources(this.rowInsWorkPlcs, "rowInsWorkPlcs");
			this.rowInsWorkPlcs.FieldName = "MemberId";
			this.rowInsWorkPlcs.RowEdit = this.editName;
			// 
			// editName
			// 
			resources.ApplyResources(this.editName, "editName");
			this.editName.InputData = Caltevan.XtraEditors.InputData.All;
			this.editName.Name = "editName";
			// 
			// rowInsWorkPlces
			// 
			resources.ApplyResources(this.rowInsWorkPlces, "rowInsWorkPlces");
			this.rowInsWorkPlces.FieldName = "Address";
			this.rowInsWorkPlces.RowEdit = this.editName;
			// 
			// rowInsWorkPlce
			// 
			resources.ApplyResources(this.rowInsWorkPlce, "rowInsWorkPlce");
			this.rowInsWorkPlce.FieldName = "Id";
			this.rowInsWorkPlce.RowEdit = this.editId;
			// 
			// editId
			// 
			resources.ApplyResources(this.editId, "editId");
			this.editId.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.editId.Name = "editId";
			// 
			// rowInsWork
			// 
			resources.ApplyResources(this.rowInsWork, "rowInsWork");
			this.rowInsWork.FieldName = "Url";
			// 
			// columnPersonId
			// 
			resources.ApplyResources(this.columnPersonId, "columnPersonId");
			this.columnPersonId.FieldName = "Id";
			this.columnPersonId.Name = "columnPersonId";
			// 
			// columnFacultyText
			// 
			resources.ApplyResources(this.columnFacultyText, "columnFacultyText");
			this.columnFacultyText.FieldName = "FacultyText";
			this.columnFacultyText.Name = "columnFacultyText";
			// 
			// columnPositionText
			// 
			resources.ApplyResources(this.columnPositionText, "columnPositionText");
			this.columnPositionText.FieldName = "PositionText";
			this.columnPositionText.Name = "columnPositionText";
			// 
			// columnDescription
			// 
			resources.ApplyResources(this.columnDescription, "columnDescription");
			this.columnDescription.FieldName = "Description";
			this.columnDescription.Name = "columnDescription";
			// 
			// columnInstitution
			// 
			resources.ApplyResources(this.columnInstitution, "columnInstitution");
			this.columnInstitution.FieldName = "Institution";
			this.columnInstitution.Name = "columnInstitution";
			// 
			// columnPosition
			// 
			resources.ApplyResources(this.columnPosition, "columnPosition");
			this.columnPosition.FieldName = "Title";
			this.columnPosition.Name = "columnPosition";
			// 
			// columnFaculty
			// 
			resources.ApplyResources(this.columnFaculty, "columnFaculty");
			this.columnFaculty.FieldName = "Name";
			this.columnFaculty.Name = "columnFaculty";
			// 
			// columnSex
			// 
			resources.ApplyResources(this.columnSex, "columnSex");
			this.columnSex.FieldName = "PersonnelTable";
			this.columnSex.Name = "columnSex";
			// 
			// columnTitle
			// 
			resources.ApplyResources(this.columnTitle, "columnTitle");
			this.columnTitle.FieldName = "FullText";
			this.columnTitle.Name = "columnTitle";
			// 
			// columnAddress
			// 
			resources.ApplyResources(this.columnAddress, "columnAddress");
			this.columnAddress.FieldName = "Address";
			this.columnAddress.Name = "columnAddress";
			// 
			// columnOfficeTel
			// 
			resources.ApplyResources(this.columnOfficeTel, "columnOfficeTel");
			this.columnOfficeTel.FieldName = "OfficeTel";
			this.columnOfficeTel.Name = "columnOfficeTel";
			// 
			// columnMobileTel
			// 
			resources.ApplyResources(this.columnMobileTel, "columnMobileTel");
			this.columnMobileTel.FieldName = "MobileTel";
			this.columnMobileTel.Name = "columnMobileTel";
			// 
			// columnHomeTel
			// 
			resources.ApplyResources(this.columnHomeTel, "columnHomeTel");
			this.columnHomeTel.FieldName = "HomeTel";
			this.columnHomeTel.Name = "columnHomeTel";
			// 
			// columnFax
			// 
			resources.ApplyResources(this.columnFax, "columnFax");
			this.columnFax.FieldName = "Fax";
			this.columnFax.Name = "columnFax";
			// 
			// columnEmail
			// 
			resources.ApplyResources(this.columnEmail, "columnEmail");
			this.columnEmail.FieldName = "Email";
			this.columnEmail.Name = "columnEmail";
			// 
			// columnUrl
			// 
			resources.ApplyResources(this.columnUrl, "columnUrl");
			this.columnUrl.FieldName = "NamePali";
			this.columnUrl.Name = "columnUrl";
			// 
			// columnAge
			// 
			resources.ApplyResources(this.columnAge, "columnAge");
			this.columnAge.FieldName = "Age";
			this.columnAge.Name = "columnAge";
			// 
			// columnBirthDate
			// 
			resources.ApplyResources(this.columnBirthDate, "columnBirthDate");
			this.columnBirthDate.FieldName = "BirthDate";
			this.columnBirthDate.Name = "columnBirthDate";
			// 
			// columnKeyId
			// 
			resources.ApplyResources(this.columnKeyId, "columnKeyId");
			this.columnKeyId.ColumnEdit = this.editId;
			this.columnKeyId.FieldName = "Id";
			this.columnKeyId.Name = "columnKeyId";
			this.columnKeyId.OptionsColumn.AllowEdit = false;
			this.columnKeyId.OptionsColumn.ReadOnly = true;
			// 
			// columnId
			// 
			resources.ApplyResources(this.columnId, "columnId");
			this.columnId.FieldName = "Description";
			this.columnId.Name = "columnId";
			this.columnId.OptionsColumn.AllowEdit = false;
			this.columnId.OptionsColumn.ReadOnly = true;
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			this.columnName.FieldName = "Institution";
			this.columnName.Name = "columnName";
			this.columnName.OptionsColumn.AllowEdit = false;
			this.columnName.OptionsColumn.ReadOnly = true;
			// 
			// columnNamePali
			// 
			resources.ApplyResources(this.columnNamePali, "columnNamePali");
			this.columnNamePali.ColumnEdit = this.editName;
			this.columnNamePali.FieldName = "Address";
			this.columnNamePali.Name = "columnNamePali";
			this.columnNamePali.OptionsColumn.AllowEdit = false;
			this.columnNamePali.OptionsColumn.AllowFocus = false;
			this.columnNamePali.OptionsColumn.ReadOnly = true;
			// 
			// pnlInfo
			// 
			this.pnlInfo.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlInfo.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right;
			resources.ApplyResources(this.pnlInfo, "pnlInfo");
			this.pnlInfo.Name = "pnlInfo";
			// 
			// persistentRepo
			// 
			this.persistentRepo.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editId,
            this.editUsed,
            this.editComments,
            this.editTypeText,
            this.editMemberId,
            this.editInstitutionUrl,
            this.editProfession,
            this.editNamePali,
            this.editName,
            this.editCbInstitute,
            this.editCbPosit});
			// 
			// editUsed
			// 
			resources.ApplyResources(this.editUsed, "editUsed");
			this.editUsed.Name = "editUsed";
			// 
			// editComments
			// 
			this.editComments.AcceptsTab = false;
			resources.ApplyResources(this.editComments, "editComments");
			this.editComments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editComments.Buttons"))))});
			this.editComments.Name = "editComments";
			this.editComments.PopupFormSize = new System.Drawing.Size(600, 200);
			this.editComments.ShowIcon = false;
			// 
			// editTypeText
			// 
			resources.ApplyResources(this.editTypeText, "editTypeText");
			this.editTypeText.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.editTypeText.Name = "editTypeText";
			// 
			// editMemberId
			// 
			resources.ApplyResources(this.editMemberId, "editMemberId");
			this.editMemberId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editMemberId.Buttons"))), resources.GetString("editMemberId.Buttons1"), ((int)(resources.GetObject("editMemberId.Buttons2"))), ((bool)(resources.GetObject("editMemberId.Buttons3"))), ((bool)(resources.GetObject("editMemberId.Buttons4"))), ((bool)(resources.GetObject("editMemberId.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("editMemberId.Buttons6"))), global::ImageResources.Email(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("editMemberId.Buttons7"), null, null, ((bool)(resources.GetObject("editMemberId.Buttons8"))))});
			this.editMemberId.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.editMemberId.Name = "editMemberId";
			// 
			// editInstitutionUrl
			// 
			resources.ApplyResources(this.editInstitutionUrl, "editInstitutionUrl");
			this.editInstitutionUrl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editInstitutionUrl.Buttons"))), resources.GetString("editInstitutionUrl.Buttons1"), ((int)(resources.GetObject("editInstitutionUrl.Buttons2"))), ((bool)(resources.GetObject("editInstitutionUrl.Buttons3"))), ((bool)(resources.GetObject("editInstitutionUrl.Buttons4"))), ((bool)(resources.GetObject("editInstitutionUrl.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("editInstitutionUrl.Buttons6"))), global::ImageResources.Url(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("editInstitutionUrl.Buttons7"), null, null, ((bool)(resources.GetObject("editInstitutionUrl.Buttons8"))))});
			this.editInstitutionUrl.Name = "editInstitutionUrl";
			// 
			// editProfession
			// 
			resources.ApplyResources(this.editProfession, "editProfession");
			this.editProfession.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editProfession.Buttons"))))});
			this.editProfession.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editProfession.Columns"), resources.GetString("editProfession.Columns1"), ((int)(resources.GetObject("editProfession.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editProfession.Columns3"))), resources.GetString("editProfession.Columns4"), ((bool)(resources.GetObject("editProfession.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editProfession.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editProfession.Columns7"))))});
			this.editProfession.DataSource = this.bindingProfession;
			this.editProfession.DisplayMember = "Title";
			this.editProfession.DropDownRows = 18;
			this.editProfession.Name = "editProfession";
			this.editProfession.PopupWidth = 200;
			this.editProfession.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.editProfession.ValueMember = "Id";
			// 
			// bindingProfession
			// 
			this.bindingProfession.DataMember = "PersonnelTable";
			this.bindingProfession.DataSource = this.dsCode;
			// 
			// editCbInstitute
			// 
			resources.ApplyResources(this.editCbInstitute, "editCbInstitute");
			this.editCbInstitute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editCbInstitute.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editCbInstitute.Buttons1"))), resources.GetString("editCbInstitute.Buttons2"), ((int)(resources.GetObject("editCbInstitute.Buttons3"))), ((bool)(resources.GetObject("editCbInstitute.Buttons4"))), ((bool)(resources.GetObject("editCbInstitute.Buttons5"))), ((bool)(resources.GetObject("editCbInstitute.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("editCbInstitute.Buttons7"))), global::ImageResources.GreenDropDown(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("editCbInstitute.Buttons8"), null, null, ((bool)(resources.GetObject("editCbInstitute.Buttons9"))))});
			this.editCbInstitute.ImmediatePopup = true;
			this.editCbInstitute.Name = "editCbInstitute";
			this.editCbInstitute.PopupSizeable = true;
			this.editCbInstitute.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// editCbPosit
			// 
			resources.ApplyResources(this.editCbPosit, "editCbPosit");
			this.editCbPosit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editCbPosit.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editCbPosit.Buttons1"))), resources.GetString("editCbPosit.Buttons2"), ((int)(resources.GetObject("editCbPosit.Buttons3"))), ((bool)(resources.GetObject("editCbPosit.Buttons4"))), ((bool)(resources.GetObject("editCbPosit.Buttons5"))), ((bool)(resources.GetObject("editCbPosit.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("editCbPosit.Buttons7"))), global::ImageResources.GreenDropDown(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("editCbPosit.Buttons8"), null, null, ((bool)(resources.GetObject("editCbPosit.Buttons9"))))});
			this.editCbPosit.DropDownRows = 10;
			this.editCbPosit.ImmediatePopup = true;
			this.editCbPosit.Name = "editCbPosit";
			this.editCbPosit.PopupSizeable = true;
			this.editCbPosit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// rowDetailInstitution
			// 
			resources.ApplyResources(this.rowDetailInstitution, "rowDetailInstitution");
			this.rowDetailInstitution.Properties.Caption = resources.GetString("resource.Caption1");
			this.rowDetailInstitution.Properties.FieldName = "FacultyText";
			// 
			// rowDetailPosit
			// 
			resources.ApplyResources(this.rowDetailPosit, "rowDetailPosit");
			this.rowDetailPosit.Properties.Caption = resources.GetString("resource.Caption21");
			this.rowDetailPosit.Properties.FieldName = "PositionText";
			// 
			// rowDetailPositDesc
			// 
			resources.ApplyResources(this.rowDetailPositDesc, "rowDetailPositDesc");
			this.rowDetailPositDesc.Properties.Caption = resources.GetString("resource.Caption2");
			this.rowDetailPositDesc.Properties.FieldName = "Description";
			// 
			// rowDetailFaculty
			// 
			resources.ApplyResources(this.rowDetailFaculty, "rowDetailFaculty");
			this.rowDetailFaculty.Properties.Caption = resources.GetString("resource.Caption3");
			this.rowDetailFaculty.Properties.FieldName = "Institution";
			this.rowDetailFaculty.Properties.RowEdit = this.editCbInstitute;
			// 
			// rowDetailNamePali
			// 
			resources.ApplyResources(this.rowDetailNamePali, "rowDetailNamePali");
			this.rowDetailNamePali.Properties.Caption = resources.GetString("resource.Caption4");
			this.rowDetailNamePali.Properties.FieldName = "Title";
			// 
			// rowDetailName
			// 
			resources.ApplyResources(this.rowDetailName, "rowDetailName");
			this.rowDetailName.Properties.Caption = resources.GetString("resource.Caption5");
			this.rowDetailName.Properties.FieldName = "Name";
			// 
			// rowDetailEmail
			// 
			resources.ApplyResources(this.rowDetailEmail, "rowDetailEmail");
			this.rowDetailEmail.Properties.Caption = resources.GetString("resource.Caption6");
			this.rowDetailEmail.Properties.FieldName = "Id";
			this.rowDetailEmail.Properties.RowEdit = this.editProfession;
			// 
			// rowDetailAddress
			// 
			resources.ApplyResources(this.rowDetailAddress, "rowDetailAddress");
			this.rowDetailAddress.Properties.Caption = resources.GetString("resource.Caption7");
			this.rowDetailAddress.Properties.FieldName = "FullText";
			this.rowDetailAddress.Properties.RowEdit = this.editTypeText;
			// 
			// rowDetailOfficeTel
			// 
			resources.ApplyResources(this.rowDetailOfficeTel, "rowDetailOfficeTel");
			this.rowDetailOfficeTel.Properties.Caption = resources.GetString("resource.Caption8");
			this.rowDetailOfficeTel.Properties.FieldName = "Title";
			this.rowDetailOfficeTel.Properties.RowEdit = this.editTypeText;
			// 
			// rowDetailFax
			// 
			resources.ApplyResources(this.rowDetailFax, "rowDetailFax");
			this.rowDetailFax.Properties.Caption = resources.GetString("resource.Caption9");
			this.rowDetailFax.Properties.FieldName = "OfficeTel";
			this.rowDetailFax.Properties.RowEdit = this.editMemberId;
			// 
			// rowDetailUrl
			// 
			resources.ApplyResources(this.rowDetailUrl, "rowDetailUrl");
			this.rowDetailUrl.Properties.Caption = resources.GetString("resource.Caption10");
			this.rowDetailUrl.Properties.FieldName = "MobileTel";
			this.rowDetailUrl.Properties.RowEdit = this.editInstitutionUrl;
			// 
			// rowDetailComments
			// 
			resources.ApplyResources(this.rowDetailComments, "rowDetailComments");
			this.rowDetailComments.Properties.Caption = resources.GetString("resource.Caption11");
			this.rowDetailComments.Properties.FieldName = "Fax";
			this.rowDetailComments.Properties.RowEdit = this.editComments;
			// 
			// rowDate
			// 
			this.rowDate.OptionsRow.AllowFocus = false;
			this.rowDate.OptionsRow.AllowMove = false;
			resources.ApplyResources(this.rowDate, "rowDate");
			this.rowDate.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.rowPsInsWorKPlc,
            this.rowPsInsWorkPlc});
			// 
			// bindingPersonnel
			// 
			this.bindingPersonnel.DataMember = "PersonnelTable";
			this.bindingPersonnel.DataSource = this.dsCoreData;
			// 
			// dsCoreData
			// 
			this.dsCoreData.DataSetName = "CodeDataSet";
			this.dsCoreData.EnforceConstraints = false;
			this.dsCoreData.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCoreData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bindingInstitution
			// 
			this.bindingInstitution.DataMember = "PersonnelTable";
			this.bindingInstitution.DataSource = this.dsCode;
			// 
			// category2
			// 
			this.category2.Appearance.Options.HighPriority = true;
			this.category2.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowBirthCategory,
            this.rowDetailFaculty,
            this.rowInfoAge,
            this.rowInfoBlood,
            this.rowDetailOfficeTel,
            this.rowIdentNumber});
			resources.ApplyResources(this.category2, "category2");
			this.category2.OptionsRow.AllowMove = false;
			this.category2.Properties.Caption = resources.GetString("resource.Caption19");
			// 
			// rowBirthCategory
			// 
			resources.ApplyResources(this.rowBirthCategory, "rowBirthCategory");
			this.rowBirthCategory.Properties.Caption = resources.GetString("resource.Caption20");
			this.rowBirthCategory.Properties.FieldName = "Sex";
			this.rowBirthCategory.Properties.RowEdit = this.editCbPosit;
			// 
			// rowInfoAge
			// 
			resources.ApplyResources(this.rowInfoAge, "rowInfoAge");
			this.rowInfoAge.Properties.Caption = resources.GetString("resource.Caption16");
			this.rowInfoAge.Properties.FieldName = "FirstName";
			// 
			// rowInfoBlood
			// 
			resources.ApplyResources(this.rowInfoBlood, "rowInfoBlood");
			this.rowInfoBlood.Properties.Caption = resources.GetString("resource.Caption17");
			this.rowInfoBlood.Properties.FieldName = "Name";
			this.rowInfoBlood.Properties.RowEdit = this.editTypeText;
			// 
			// rowIdentNumber
			// 
			resources.ApplyResources(this.rowIdentNumber, "rowIdentNumber");
			this.rowIdentNumber.Properties.Caption = resources.GetString("resource.Caption18");
			this.rowIdentNumber.Properties.FieldName = "NamePali";
			this.rowIdentNumber.Properties.RowEdit = this.editMemberId;
			// 
			// category1
			// 
			this.category1.Appearance.Options.HighPriority = true;
			this.category1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowDetailNamePali,
            this.rowDetailName,
            this.rowDetailEmail,
            this.rowDetailAddress,
            this.rowDetailFax,
            this.rowDetailUrl});
			resources.ApplyResources(this.category1, "category1");
			this.category1.OptionsRow.AllowMove = false;
			this.category1.Properties.Caption = resources.GetString("resource.Caption15");
			// 
			// rowBirthCategory1
			// 
			resources.ApplyResources(this.rowBirthCategory1, "rowBirthCategory1");
			this.rowBirthCategory1.Properties.Caption = resources.GetString("resource.Caption14");
			this.rowBirthCategory1.Properties.FieldName = "Title";
			// 
			// multiPositInst
			// 
			resources.ApplyResources(this.multiPositInst, "multiPositInst");
			this.multiPositInst.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.rowInsWorkPlcs,
            this.rowInsWorkPlces});
			// 
			// multiBirth
			// 
			resources.ApplyResources(this.multiBirth, "multiBirth");
			this.multiBirth.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.rowInsWorkPlce,
            this.rowInsWork});
			// 
			// columnMemberId
			// 
			resources.ApplyResources(this.columnMemberId, "columnMemberId");
			this.columnMemberId.FieldName = "Url";
			this.columnMemberId.Name = "columnMemberId";
			this.columnMemberId.OptionsColumn.AllowEdit = false;
			this.columnMemberId.OptionsColumn.ReadOnly = true;
			// 
			// PersonnelForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Pellavo.PersonnelForm...";
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
			this.pnlRightTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editNamePali)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editUsed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editTypeText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editMemberId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editInstitutionUrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editProfession)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingProfession)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editCbInstitute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editCbPosit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingPersonnel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCoreData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingInstitution)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
