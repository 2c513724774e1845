/*
 * Shows the rows of the table bound to bsCode as cards, with an editor chosen for each field, two
 * lookup editors fed by their own binding sources over dsCode, and two button editors. The first
 * button of each button editor passes the field text to Utility.OpenURL or Utility.OpenEMail. The
 * constructor builds the layout, wires the button handlers and links card focus changes to the
 * base class's ShowSeekListInfo. OnLoad rebinds the binding sources to dsCode before enabling the
 * base actions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aster;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace WinApp.Forms
{
	public class InstitutionForm : WinApp.Forms.BaseGridForm
	{
		private IContainer components = null;

		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;

		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEdit1;

		private System.Windows.Forms.BindingSource bindingSource1;

		private System.Windows.Forms.BindingSource bindingSource2;

		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEdit2;

		private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

		private DevExpress.XtraGrid.Views.Card.CardView cardView1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit1;

		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

		private Caltevan.XtraEditors.RepositoryItemLangEdit repositoryItemLangEdit1;

		public InstitutionForm()
		{
			this.InitializeComponent();
			Utility.ScaleEditorButton(this);
			// This overload also receives the container that persistentRepository1 and both lookup
			// binding sources are registered on.
			Utility.ScaleEditorButton(this, this.components);
			this.repositoryItemButtonInputEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonInputEdit1_ButtonPressed);
			this.repositoryItemButtonEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonPressed);
			this.cardView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(base.ShowSeekListInfo);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after base.OnLoad, so the rebind sees dsCode as the base class leaves it.
			// ResetBindings(false) then refreshes bsCode's consumers for changed values only, not
			// a changed schema.
			DataBinding.RebindBindingSource(this.components, this.dsCode);
			this.bsCode.ResetBindings(false);
			base.EnableActions = true;
		}

		private void repositoryItemButtonEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.ButtonEdit buttonEdit = (DevExpress.XtraEditors.ButtonEdit) sender;
				// Only the first button acts, so any other button on the editor does nothing here.
				if (e.Button.Equals(buttonEdit.Properties.Buttons[0]))
				{
					string value = Field.ToString(buttonEdit.EditValue);
					// An empty field text opens nothing.
					if (value.Length > 0)
					{
						Utility.OpenURL(value);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including an unexpected sender type in the cast, is shown as a
				// warning with the full exception text instead of propagating.
				base.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, ex.ToString());
			}
		}

		private void repositoryItemButtonInputEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.ButtonEdit buttonEdit = (DevExpress.XtraEditors.ButtonEdit) sender;
				if (e.Button.Equals(buttonEdit.Properties.Buttons[0]))
				{
					string address = Field.ToString(buttonEdit.EditValue);
					if (address.Length > 0)
					{
						Utility.OpenEMail(address, null, null);
					}
				}
			}
			catch (Exception ex)
			{
				base.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, ex.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container also owns both lookup binding sources and the repository, so they are
			// disposed here as well.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs hold back initialization and
		/// layout until every property is set. cardView1, not gridView, becomes the grid's main
		/// view, and its columns take their editors from persistentRepository1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InstitutionForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repositoryItemLookUpEdit1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.repositoryItemLookUpEdit2 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repositoryItemButtonInputEdit1 = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repositoryItemLangEdit1 = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize)this.dsCode).BeginInit();
			((ISupportInitialize)this.gridControl).BeginInit();
			((ISupportInitialize)this.gridView).BeginInit();
			((ISupportInitialize)this.bsCode).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((ISupportInitialize)this.repositoryItemInputEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemLookUpEdit1).BeginInit();
			((ISupportInitialize)this.bindingSource1).BeginInit();
			((ISupportInitialize)this.repositoryItemLookUpEdit2).BeginInit();
			((ISupportInitialize)this.bindingSource2).BeginInit();
			((ISupportInitialize)this.repositoryItemButtonInputEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemButtonEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemMemoExEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemLangEdit1).BeginInit();
			((ISupportInitialize)this.cardView1).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.persistentRepository1;
			this.gridControl.MainView = this.cardView1;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.cardView1
			});
			this.gridView.Appearance.Empty.BackColor = (Color)resources.GetObject(StringResources.GetString(116685065));
			this.gridView.Appearance.Empty.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116685091));
			this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116685140));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = (Color)resources.GetObject(StringResources.GetString(116685195));
			this.gridView.Appearance.GroupRow.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116685246));
			this.gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116685292));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			resources.ApplyResources(this.gridView, StringResources.GetString(116685589));
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.bsCode.DataMember = StringResources.GetString(116666327);
			this.bsCode.DataSource = this.dsCode;
			resources.ApplyResources(this.gridColumn1, StringResources.GetString(116686622));
			this.gridColumn1.FieldName = StringResources.GetString(116686266);
			this.gridColumn1.Name = StringResources.GetString(116686622);
			resources.ApplyResources(this.gridColumn2, StringResources.GetString(116665787));
			this.gridColumn2.FieldName = StringResources.GetString(116665803);
			this.gridColumn2.Name = StringResources.GetString(116665787);
			resources.ApplyResources(this.gridColumn3, StringResources.GetString(116666337));
			this.gridColumn3.FieldName = StringResources.GetString(116666355);
			this.gridColumn3.Name = StringResources.GetString(116666337);
			resources.ApplyResources(this.gridColumn4, StringResources.GetString(116665856));
			this.gridColumn4.FieldName = StringResources.GetString(116686245);
			this.gridColumn4.Name = StringResources.GetString(116665856);
			resources.ApplyResources(this.gridColumn5, StringResources.GetString(116666065));
			this.gridColumn5.FieldName = StringResources.GetString(116666082);
			this.gridColumn5.Name = StringResources.GetString(116666065);
			resources.ApplyResources(this.gridColumn6, StringResources.GetString(116662560));
			this.gridColumn6.FieldName = StringResources.GetString(116662607);
			this.gridColumn6.Name = StringResources.GetString(116662560);
			resources.ApplyResources(this.gridColumn7, StringResources.GetString(116682666));
			this.gridColumn7.FieldName = StringResources.GetString(116682677);
			this.gridColumn7.Name = StringResources.GetString(116682666);
			resources.ApplyResources(this.gridColumn8, StringResources.GetString(116682699));
			this.gridColumn8.FieldName = StringResources.GetString(116682714);
			this.gridColumn8.Name = StringResources.GetString(116682699);
			resources.ApplyResources(this.repositoryItemInputEdit1, StringResources.GetString(116719495));
			this.repositoryItemInputEdit1.Name = StringResources.GetString(116719495);
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines) resources.GetObject(StringResources.GetString(116670513)))
			});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(resources.GetString(StringResources.GetString(116657216)), resources.GetString(StringResources.GetString(116657259)), (int)resources.GetObject(StringResources.GetString(116657293)), (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116657303)), resources.GetString(StringResources.GetString(116657337)), (bool)resources.GetObject(StringResources.GetString(116657347)), (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116657381)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116657935)))
			});
			this.repositoryItemLookUpEdit1.DataSource = this.bindingSource1;
			this.repositoryItemLookUpEdit1.DisplayMember = StringResources.GetString(116670552);
			this.repositoryItemLookUpEdit1.DropDownRows = 18;
			this.repositoryItemLookUpEdit1.Name = StringResources.GetString(116670570);
			resources.ApplyResources(this.repositoryItemLookUpEdit1, StringResources.GetString(116670570));
			this.repositoryItemLookUpEdit1.PopupWidth = 200;
			this.repositoryItemLookUpEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookUpEdit1.ValueMember = StringResources.GetString(116670581);
			this.bindingSource1.DataMember = StringResources.GetString(116670599);
			this.bindingSource1.DataSource = this.dsCode;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines) resources.GetObject(StringResources.GetString(116678613)))
			});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(resources.GetString(StringResources.GetString(116678654)), resources.GetString(StringResources.GetString(116678147)), (int)resources.GetObject(StringResources.GetString(116678183)), (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116678219)), resources.GetString(StringResources.GetString(116678255)), (bool)resources.GetObject(StringResources.GetString(116678259)), (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116678295)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116678331))),
				new LookUpColumnInfo(resources.GetString(StringResources.GetString(116678367)), resources.GetString(StringResources.GetString(116678371)), (int)resources.GetObject(StringResources.GetString(116674823)), (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116674858)), resources.GetString(StringResources.GetString(116674889)), (bool)resources.GetObject(StringResources.GetString(116674924)), (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116674931)))
			});
			this.repositoryItemLookUpEdit2.DataSource = this.bindingSource2;
			this.repositoryItemLookUpEdit2.DisplayMember = StringResources.GetString(116674966);
			this.repositoryItemLookUpEdit2.Name = StringResources.GetString(116678600);
			resources.ApplyResources(this.repositoryItemLookUpEdit2, StringResources.GetString(116678600));
			this.repositoryItemLookUpEdit2.PopupWidth = 350;
			this.repositoryItemLookUpEdit2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookUpEdit2.ValueMember = StringResources.GetString(116674983);
			this.bindingSource2.DataMember = StringResources.GetString(116674996);
			this.bindingSource2.DataSource = this.dsCode;
			this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemLookUpEdit1,
				this.repositoryItemLookUpEdit2,
				this.repositoryItemInputEdit1,
				this.repositoryItemButtonInputEdit1,
				this.repositoryItemButtonEdit1,
				this.repositoryItemMemoExEdit1,
				this.repositoryItemLangEdit1
			});
			resources.ApplyResources(this.repositoryItemButtonInputEdit1, StringResources.GetString(116664194));
			this.repositoryItemButtonInputEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines) resources.GetObject(StringResources.GetString(116664211)), resources.GetString(StringResources.GetString(116664248)), (int)resources.GetObject(StringResources.GetString(116664256)), (bool)resources.GetObject(StringResources.GetString(116664296)), (bool)resources.GetObject(StringResources.GetString(116664304)), (bool)resources.GetObject(StringResources.GetString(116663832)), (DevExpress.XtraEditors.ImageLocation)resources.GetObject(StringResources.GetString(116663840)), ImageResources.be(), new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject, resources.GetString(StringResources.GetString(116663880)), null, null, (bool)resources.GetObject(StringResources.GetString(116663888)))
			});
			this.repositoryItemButtonInputEdit1.InputData = Caltevan.XtraEditors.InputData.EMail;
			this.repositoryItemButtonInputEdit1.Name = StringResources.GetString(116664194);
			resources.ApplyResources(this.repositoryItemButtonEdit1, StringResources.GetString(116686553));
			this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines) resources.GetObject(StringResources.GetString(116663959)), resources.GetString(StringResources.GetString(116663970)), (int)resources.GetObject(StringResources.GetString(116664008)), (bool)resources.GetObject(StringResources.GetString(116664022)), (bool)resources.GetObject(StringResources.GetString(116664060)), (bool)resources.GetObject(StringResources.GetString(116660490)), (DevExpress.XtraEditors.ImageLocation)resources.GetObject(StringResources.GetString(116660496)), ImageResources.OpenUrl(), new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116660542)), null, null, (bool)resources.GetObject(StringResources.GetString(116660548)))
			});
			this.repositoryItemButtonEdit1.Name = StringResources.GetString(116686553);
			this.repositoryItemMemoExEdit1.AcceptsReturn = false;
			this.repositoryItemMemoExEdit1.AcceptsTab = false;
			resources.ApplyResources(this.repositoryItemMemoExEdit1, StringResources.GetString(116680747));
			this.repositoryItemMemoExEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines) resources.GetObject(StringResources.GetString(116680707)))
			});
			this.repositoryItemMemoExEdit1.Name = StringResources.GetString(116680747);
			this.repositoryItemMemoExEdit1.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repositoryItemMemoExEdit1.ShowIcon = false;
			resources.ApplyResources(this.repositoryItemLangEdit1, StringResources.GetString(116665874));
			this.repositoryItemLangEdit1.Name = StringResources.GetString(116665874);
			this.repositoryItemLangEdit1.PopupSize = new System.Drawing.Size(400, 200);
			this.cardView1.Appearance.EmptySpace.BackColor = (Color)resources.GetObject(StringResources.GetString(116686821));
			this.cardView1.Appearance.EmptySpace.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116686362));
			this.cardView1.Appearance.EmptySpace.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116686410));
			this.cardView1.Appearance.EmptySpace.Options.UseBackColor = true;
			this.cardView1.Appearance.FieldCaption.BackColor = (Color)resources.GetObject(StringResources.GetString(116686452));
			this.cardView1.Appearance.FieldCaption.Options.UseBackColor = true;
			this.cardView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.cardView1.CardInterval = 4;
			this.cardView1.CardWidth = 450;
			this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.gridColumn13,
				this.gridColumn14,
				this.gridColumn15,
				this.gridColumn16,
				this.gridColumn17,
				this.gridColumn18,
				this.gridColumn19,
				this.gridColumn20,
				this.gridColumn21
			});
			this.cardView1.FocusedCardTopFieldIndex = 0;
			this.cardView1.GridControl = this.gridControl;
			this.cardView1.Name = StringResources.GetString(116686503);
			this.cardView1.OptionsPrint.PrintCardCaption = false;
			this.cardView1.OptionsView.ShowCardCaption = false;
			this.cardView1.OptionsView.ShowCardExpandButton = false;
			this.cardView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.cardView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
			resources.ApplyResources(this.gridColumn13, StringResources.GetString(116709575));
			this.gridColumn13.ColumnEdit = this.repositoryItemInputEdit1;
			this.gridColumn13.FieldName = StringResources.GetString(116666310);
			this.gridColumn13.Name = StringResources.GetString(116709575);
			resources.ApplyResources(this.gridColumn14, StringResources.GetString(116709585));
			this.gridColumn14.ColumnEdit = this.repositoryItemLangEdit1;
			this.gridColumn14.FieldName = StringResources.GetString(116709603);
			this.gridColumn14.Name = StringResources.GetString(116709585);
			resources.ApplyResources(this.gridColumn15, StringResources.GetString(116709616));
			this.gridColumn15.ColumnEdit = this.repositoryItemInputEdit1;
			this.gridColumn15.FieldName = StringResources.GetString(116655900);
			this.gridColumn15.Name = StringResources.GetString(116709616);
			resources.ApplyResources(this.gridColumn16, StringResources.GetString(116671337));
			this.gridColumn16.ColumnEdit = this.repositoryItemInputEdit1;
			this.gridColumn16.FieldName = StringResources.GetString(116671349);
			this.gridColumn16.Name = StringResources.GetString(116671337);
			resources.ApplyResources(this.gridColumn17, StringResources.GetString(116710147));
			this.gridColumn17.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gridColumn17.FieldName = StringResources.GetString(116670581);
			this.gridColumn17.Name = StringResources.GetString(116710147);
			resources.ApplyResources(this.gridColumn18, StringResources.GetString(116663650));
			this.gridColumn18.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.gridColumn18.FieldName = StringResources.GetString(116663685);
			this.gridColumn18.Name = StringResources.GetString(116663650);
			resources.ApplyResources(this.gridColumn19, StringResources.GetString(116664185));
			this.gridColumn19.ColumnEdit = this.repositoryItemButtonInputEdit1;
			this.gridColumn19.FieldName = StringResources.GetString(116664206);
			this.gridColumn19.Name = StringResources.GetString(116664185);
			resources.ApplyResources(this.gridColumn20, StringResources.GetString(116663928));
			this.gridColumn20.ColumnEdit = this.repositoryItemButtonEdit1;
			this.gridColumn20.FieldName = StringResources.GetString(116663940);
			this.gridColumn20.Name = StringResources.GetString(116663928);
			resources.ApplyResources(this.gridColumn21, StringResources.GetString(116684969));
			this.gridColumn21.ColumnEdit = this.repositoryItemMemoExEdit1;
			this.gridColumn21.FieldName = StringResources.GetString(116684984);
			this.gridColumn21.Name = StringResources.GetString(116684969);
			resources.ApplyResources(this, StringResources.GetString(116685006));
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116658684), this.dsCode.InstitutionTable, StringResources.GetString(116682677), true));
			base.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116682714), this.dsCode.InstitutionTable, StringResources.GetString(116682714), true));
			base.Name = StringResources.GetString(116710162);
			base.Controls.SetChildIndex(this.pnlMain, 0);
			((ISupportInitialize)this.dsCode).EndInit();
			((ISupportInitialize)this.gridControl).EndInit();
			((ISupportInitialize)this.gridView).EndInit();
			((ISupportInitialize)this.bsCode).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((ISupportInitialize)this.repositoryItemInputEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemLookUpEdit1).EndInit();
			((ISupportInitialize)this.bindingSource1).EndInit();
			((ISupportInitialize)this.repositoryItemLookUpEdit2).EndInit();
			((ISupportInitialize)this.bindingSource2).EndInit();
			((ISupportInitialize)this.repositoryItemButtonInputEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemButtonEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemMemoExEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemLangEdit1).EndInit();
			((ISupportInitialize)this.cardView1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
