/*
 * Edits collection records in one grid control that switches between a card view and a table view,
 * both bound to bsCode and sharing the editors held in repositoryItemPersist. The constructor
 * wires the editor buttons. Most of them open a popup form for the current row's collection ID,
 * created on first use and kept in a field, then write the popup's result back into the cell or
 * reload related lookup data. OnLoad sets field visibility from the SysConfig modules and
 * CollLimit, derives RowLimit, filters and sorts the binding sources, fills the enum combos and
 * selects the card view. Dispose releases the cached popup forms.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.Data;

namespace WinApp.Forms
{
	public class CollectionForm : BaseGridForm
	{
		public CollectionForm() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Scaling runs after InitializeComponent because the controls and the components
			// container it is given only exist once that call has run.
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			// End of Scale
			// Add any initialization after the InitializeForm call

			repositoryItemButtonEdit_EMail.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit2_ButtonPressed);
			repositoryItemButtonEdit_Url.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonPressed);
			repositoryMaxLookUpEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit3_ButtonPressed);
			repositoryItemButtonInputEdit_ItemType.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit5_ButtonPressed);
			repositoryItemButtonInputEdit_Param.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit7_ButtonPressed);
			repositoryItemLookUpEdit_Expl.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit4_ButtonPressed);

			// Tax-group editor: button 0 passes the cell's current text to the popup, reads the
			// chosen groups back after ShowAsPopup returns, and then posts the editor so the new
			// value reaches the bound row before focus leaves the cell.
			repositoryItemLook2_MaxLook.ButtonPressed += delegate(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
			{
				try
				{
					DevExpress.XtraEditors.BaseEdit _sender = sender as DevExpress.XtraEditors.BaseEdit;
					if (e.Button.Index == 0)
					{
						ShowMessage();
						Cursor.Current = Cursors.WaitCursor;
						if (_collTaxGroupForm == null)
						{
							_collTaxGroupForm = new CollTaxGroupForm();
						}
						CollectionTableRow row = CurrentRow() as CollectionTableRow;
						// The popup needs the row's stored collection ID, so a row without one
						// only gets the STOREREQ warning. The early return still runs the finally
						// block and restores the cursor.
						if (!Field.HasValue(row.ValCollID))
						{
							ShowMessage(PanelMessageType.Warning, Strings.STOREREQ);
							return;
						}
						_collTaxGroupForm.InheritParentAuth(thisClass);
						_collTaxGroupForm.SetTaxGroups(Field.ToString(_sender.EditValue));
						_collTaxGroupForm.ShowAsPopup(this, row.ValCollID, false);
						_sender.EditValue = _collTaxGroupForm.GetTaxGroups();
						gridControl.MainView.PostEditor();
					}
				}
				catch (Exception ex)
				{
					this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}

			};
			// Renders the stored tax-group value as names, using the same cached CollTaxGroupForm
			// as the button handler.
			repositoryItemLook2_MaxLook.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(repositoryItemLook2_MaxLook_CustomDisplayText);
			
			// Only the card view reports focus changes to ShowSeekListInfo. Both views report cell
			// edits.
			cardView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.ShowSeekListInfo);
			cardView.CellValueChanged += new CellValueChangedEventHandler(MyGridView_CellValueChanged);
			gridView.CellValueChanged += new CellValueChangedEventHandler(MyGridView_CellValueChanged);
			comboBox.SelectedValueChanged += new EventHandler(comboBox_SelectedValueChanged);
		}

		#region Overriden Methods

		protected override void OnLoad(EventArgs e)
		{			
			base.OnLoad(e);

			DataBinding.RebindBindingSource(components, dsCode);
			// Passing false refreshes the bound values without rereading the schema, after the
			// binding sources were rebound to dsCode.
			bsCode.ResetBindings(false);

			// Without the Living module, the map field (card17 in the card view, col14 in the grid)
			// is hidden in both views.
			if ((SysConfig.Value.Modules & SysMod.Living) != SysMod.Living)
			{
				card17.Visible = false;
				col14.Visible = false;
			}

			// A CollLimit of exactly 1 hides the tax-group field in both views: card11 and col19
			// use the tax-group editor.
			card11.Visible = SysConfig.Value.CollLimit != 1;
			col19.Visible = SysConfig.Value.CollLimit != 1;

			// A positive limit gains one slot when a row with CollID 0 exists. For example,
			// CollLimit 3 with that row present gives RowLimit 4. A limit of 0 or below is passed
			// through unchanged.
			int limit = SysConfig.Value.CollLimit;
			int addum = dsCode.CollectionTable.FindByCollID(0) == null ? 0 : 1;
			if (limit > 0) limit += addum;
			RowLimit = limit;

			// The user's collection ID narrows the tax-type code list used by the tax lookup.
			// bsCode gets a filter built from the CollID column name and resource strings.
			int usercollid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			bsCode.Filter = dsCode.CollectionTable.ColCollID.ColumnName + StringResources.GetString(116665770) + dsCode.CollectionTable.ColCollID.ColumnName + StringResources.GetString(116685048);
			collTaxGroupBindingSource.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.TaxType, usercollid);
			collTaxGroupBindingSource.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName + StringResources.GetString(116665183) + dsCode.CodeListTable.ColCodeName.ColumnName;

			// repositoryItemImageComboBox1
			Utility.FillEnumComboBox<CollType>(repositoryItemImageComboBox1, true);
			// Removal must follow FillEnumComboBox, since ToItem can only find items that already
			// exist. Without the Preserved or Living module, that collection type cannot be
			// chosen.
			if ((SysConfig.Value.Modules & SysMod.Preserved) != SysMod.Preserved)
				repositoryItemImageComboBox1.Items.Remove(ToItem(CollType.Preserved));
			if ((SysConfig.Value.Modules & SysMod.Living) != SysMod.Living)
				repositoryItemImageComboBox1.Items.Remove(ToItem(CollType.Living));

			Utility.FillEnumComboBox<AccNoType>(repositoryItemImageComboBox2, true);
			Utility.FillEnumComboBox<MeasureUnitType>(repositoryItemImageComboBox4, true);
			Utility.FillEnumComboBox<NameLinkSource>(repositoryItemImageComboBox5, true);

			// Places the view-selector panel just left of btnExpand in the header.
			this.pnlExpand.Left = this.btnExpand.Left - this.pnlExpand.Width;

			// hide the second grid
			this.comboBox.SelectedIndex = 0;

			// Actions are enabled only after the filters, limits and editors above are in place.
			EnableActions = true;
		}

		/// <summary>
		/// Index 0 shows the card view and any other index shows the table view.
		/// </summary>
		void comboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBox.SelectedIndex == 0)
				gridControl.MainView = this.cardView;
			else
			{
				gridControl.MainView = this.gridView;
				// The table view has ColumnAutoWidth off, so columns are sized to their content
				// each time it is shown.
				gridView.BestFitColumns();
			}
		}

		/// <summary>
		/// Looks the item up by the enum's integer value, so it finds an item only if the combo's
		/// items hold int values.
		/// </summary>
		private DevExpress.XtraEditors.Controls.ImageComboBoxItem ToItem(CollType value)
		{
			return repositoryItemImageComboBox1.Items.GetItem((int)value);
		}

		/// <summary>
		/// Any cell edit in either view calls ShowMessage with no arguments.
		/// </summary>
		void MyGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			ShowMessage();
		}

		/// <summary>
		/// Only the first button of the URL editor acts, and an empty value opens nothing.
		/// </summary>
		private void repositoryItemButtonEdit1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit editor = (ButtonEdit)sender;
				if (e.Button.Equals(editor.Properties.Buttons[0]))
				{
					string url = Field.ToString(editor.EditValue);
					if (url.Length > 0) Utility.OpenURL(url);
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
		}

		/// <summary>
		/// Same pattern as the URL editor: the first button opens a mail to the cell's address,
		/// with no further arguments, if the text is not empty.
		/// </summary>
		private void repositoryItemButtonEdit2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonEdit editor = (ButtonEdit)sender;
				if (e.Button.Equals(editor.Properties.Buttons[0]))
				{
					string email = Field.ToString(editor.EditValue);
					if (email.Length > 0) Utility.OpenEMail(email, null, null);
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
		}

		/// <summary>
		/// Map lookup: button 1 is the extra plain button; button 0 is the normal lookup button.
		/// </summary>
		private void repositoryItemButtonEdit3_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				LookUpEdit editor = sender as LookUpEdit;

				if (e.Button.Index == 1)
				{
					Cursor.Current = Cursors.WaitCursor;
					if (_collMapForm == null)
					{
						// The size is set only when the form is first created: 50 pixels smaller
						// than this form in each direction. Later openings keep whatever size the
						// popup has then.
						_collMapForm = new CollMapForm();
						_collMapForm.Size = this.Size - new Size(50, 50);
					}
					CollectionTableRow row = CurrentRow() as CollectionTableRow;
					_collMapForm.InheritParentAuth(thisClass);
					// The view type goes in and comes back out through _collMapViewType, so the
					// popup reopens in the view the user last left it in.
					_collMapForm.ViewType = _collMapViewType;
					CollMapTableRow mapRow = _collMapForm.ShowAsPopup(this, row.ValCollMapID) as CollMapTableRow;
					// A null result leaves the cell unchanged, so closing the popup without
					// choosing keeps the current map.
					if (mapRow != null)
					{
						editor.EditValue = mapRow.ValCollMapID;
					} 
					_collMapViewType = _collMapForm.ViewType;
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void repositoryItemButtonEdit4_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				// Button 1 is the plain second button of the explanation editor. That editor never
				// drops down, so this popup is its only way to change values.
				if (e.Button.Index == 1)
				{
					ShowMessage();
					Cursor.Current = Cursors.WaitCursor;
					if (_collExplForm == null)
					{
						_collExplForm = new CollExplForm();
					}
					CollectionTableRow row = CurrentRow() as CollectionTableRow;
					if (!Field.HasValue(row.ValCollID))
					{
						ShowMessage(PanelMessageType.Warning, Strings.STOREREQ);
						return;
					}
					_collExplForm.InheritParentAuth(thisClass);
					_collExplForm.ShowAsPopup(this, row.ValCollID, false);
					// After the popup closes, CollExplTable is reloaded for this collection, so
					// the lookup shows explanations that were added or changed in the popup.
					DataTableRules.RefreshData(DbConfig.DbSettings, dsCode.CollExplTable, row.ValCollID);
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void repositoryItemButtonEdit5_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonInputEdit _sender = sender as ButtonInputEdit;
				if (e.Button.Index == 0)
				{
					ShowMessage();
					Cursor.Current = Cursors.WaitCursor;
					if (_collItemTypeForm == null)
					{
						_collItemTypeForm = new CollItemTypeForm();
					}
					CollectionTableRow row = CurrentRow() as CollectionTableRow;
					if (!Field.HasValue(row.ValCollID))
					{
						ShowMessage(PanelMessageType.Warning, Strings.STOREREQ);
						return;
					}
					_collItemTypeForm.InheritParentAuth(thisClass);
					_collItemTypeForm.ShowAsPopup(this, row.ValCollID, false);
					string names = _collItemTypeForm.GetNames();
					// The names are written only when they differ, so an unchanged result does not
					// assign EditValue again.
					if (!object.Equals(_sender.EditValue, names))
					{
						_sender.EditValue = names;
					}

					// update
					int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					// The view is cleared and then filled again, so the fill starts from an empty
					// table. ConfigureCollItemType then applies the user's collection ID. The
					// reload event is raised last, after the data is complete.
					dsCode.CollItemType01View.Clear();
					DataSetRules.FillDataDirect(DbConfig.DbSettings, dsCode, dsCode.CollItemType01View, null);
					codeRules.ConfigureCollItemType(dsCode, collid);
					CodeDataSetRules.RaiseTableReloaded(dsCode.CollItemType01View);
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		void repositoryItemLook2_MaxLook_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if (Field.HasValue(e.Value))
			{
				// The tax-group form may be created here just to render text, before any button
				// press. Empty values keep their default display text.
				if (_collTaxGroupForm == null)
				{
					_collTaxGroupForm = new CollTaxGroupForm();
				}
				e.DisplayText = _collTaxGroupForm.GetTaxGroupNames(Field.ToString(e.Value));
			}
		}

		/// <summary>
		/// Same flow as the item-type handler: button 0, a stored collection ID, popup, then names
		/// written back only when they differ. No lookup table is reloaded here.
		/// </summary>
		private void repositoryItemButtonEdit7_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				ButtonInputEdit _sender = sender as ButtonInputEdit;
				if (e.Button.Index == 0)
				{
					ShowMessage();
					Cursor.Current = Cursors.WaitCursor;
					if (_collParamForm == null)
					{
						_collParamForm = new DwCParamForm();
					}
					CollectionTableRow row = CurrentRow() as CollectionTableRow;
					if (!Field.HasValue(row.ValCollID))
					{
						ShowMessage(PanelMessageType.Warning, Strings.STOREREQ);
						return;
					}
					_collParamForm.InheritParentAuth(thisClass);
					_collParamForm.ShowAsPopup(this, row.ValCollID, false);
					string names = _collParamForm.GetNames();
					if (!object.Equals(_sender.EditValue, names))
					{
						_sender.EditValue = names;
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		// end of event

		protected override void Dispose(bool disposing)
		{
			// The popup forms are not in components, so each one that was created is disposed here
			// explicitly, and only when disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				if (_collMapForm != null) _collMapForm.Dispose();
				if (_collExplForm != null) _collExplForm.Dispose();
				if (_collItemTypeForm != null) _collItemTypeForm.Dispose();
				if (_collTaxGroupForm != null) _collTaxGroupForm.Dispose();
				if (_collParamForm != null) _collParamForm.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
			this.card01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryMax8LookUpEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.sRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.card03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit_LangText = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.card05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonInputEdit_ItemType = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.card07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox2 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox3 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox6 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLook2_MaxLook = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.card12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox4 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColorEdit_BackColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			this.card14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit2 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.langTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.card15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit_EMail = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.card16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit_Url = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.card17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryMaxLookUpEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.collMapBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.card18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit_Expl = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.collExplBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.card19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox5 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.card20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit_TaxType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.collTaxGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.card24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonInputEdit_Param = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.card25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.card26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.card27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPersist = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.col01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlExpand = new Caltevan.Windows.Forms.Panel();
			this.comboBox = new Caltevan.XtraEditors.ImageComboBoxEditEx();
			this.lblView = new System.Windows.Forms.Label();
			this.col26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.col29 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryMax8LookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sRegionBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_LangText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit_ItemType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLook2_MaxLook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit_BackColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.langTableBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_EMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Url)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryMaxLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.collMapBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Expl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.collExplBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_TaxType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.collTaxGroupBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit_Param)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
			this.pnlExpand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.repositoryItemPersist;
			this.gridControl.MainView = this.cardView;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView});
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685065))));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685091))));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685195))));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685246))));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col01,
            this.col02,
            this.col03,
            this.col04,
            this.col05,
            this.col17,
            this.col18,
            this.col06,
            this.col07,
            this.col08,
            this.col09,
            this.col16,
            this.col21,
            this.col19,
            this.col20,
            this.col13,
            this.col10,
            this.col11,
            this.col12,
            this.col14,
            this.col25,
            this.col23,
            this.col22,
            this.col24,
            this.col29,
            this.col26,
            this.col28,
            this.col27,
            this.col15});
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
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			// 
			// bsCode
			// 
			this.bsCode.DataMember = StringResources.GetString(116686281);
			this.bsCode.DataSource = this.dsCode;
			// 
			// headerPanel1
			// 
			this.headerPanel1.Controls.Add(this.pnlExpand);
			this.headerPanel1.Controls.SetChildIndex(this.pnlExpand, 0);
			this.headerPanel1.Controls.SetChildIndex(this.btnExpand, 0);
			this.headerPanel1.Controls.SetChildIndex(this.btnCollapse, 0);
			// 
			// cardView
			// 
			this.cardView.Appearance.EmptySpace.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686821))));
			this.cardView.Appearance.EmptySpace.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686362))));
			this.cardView.Appearance.EmptySpace.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116686410))));
			this.cardView.Appearance.EmptySpace.Options.UseBackColor = true;
			this.cardView.Appearance.FieldCaption.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686452))));
			this.cardView.Appearance.FieldCaption.Options.UseBackColor = true;
			this.cardView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.cardView.CardInterval = 4;
			this.cardView.CardWidth = 450;
			this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.card01,
            this.card02,
            this.card03,
            this.card04,
            this.card05,
            this.card06,
            this.card07,
            this.card08,
            this.card09,
            this.card10,
            this.card11,
            this.card12,
            this.card13,
            this.card14,
            this.card15,
            this.card16,
            this.card17,
            this.card18,
            this.card19,
            this.card20,
            this.card21,
            this.card22,
            this.card23,
            this.card24,
            this.card25,
            this.card26,
            this.card27});
			this.cardView.FocusedCardTopFieldIndex = 0;
			this.cardView.GridControl = this.gridControl;
			this.cardView.Name = StringResources.GetString(116686503);
			this.cardView.OptionsPrint.PrintCardCaption = false;
			this.cardView.OptionsView.ShowCardCaption = false;
			this.cardView.OptionsView.ShowCardExpandButton = false;
			this.cardView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.cardView.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
			// 
			// card01
			// 
			this.card01.AppearanceCell.Options.UseTextOptions = true;
			this.card01.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.card01, StringResources.GetString(116686622));
			this.card01.FieldName = StringResources.GetString(116686266);
			this.card01.Name = StringResources.GetString(116686622);
			this.card01.OptionsColumn.AllowEdit = false;
			this.card01.OptionsColumn.AllowFocus = false;
			this.card01.OptionsColumn.ReadOnly = true;
			// 
			// card02
			// 
			resources.ApplyResources(this.card02, StringResources.GetString(116665787));
			this.card02.ColumnEdit = this.repositoryMax8LookUpEdit;
			this.card02.FieldName = StringResources.GetString(116665803);
			this.card02.Name = StringResources.GetString(116665787);
			// 
			// repositoryMax8LookUpEdit
			// 
			resources.ApplyResources(this.repositoryMax8LookUpEdit, StringResources.GetString(116665822));
			this.repositoryMax8LookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116665829)))))});
			this.repositoryMax8LookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116665352)), resources.GetString(StringResources.GetString(116665391)), ((int)(resources.GetObject(StringResources.GetString(116665421)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116665427)))), resources.GetString(StringResources.GetString(116665457)), ((bool)(resources.GetObject(StringResources.GetString(116665495)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116665525)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116665563))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116665593)), resources.GetString(StringResources.GetString(116666143)), ((int)(resources.GetObject(StringResources.GetString(116666173)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116666178)))), resources.GetString(StringResources.GetString(116666211)), ((bool)(resources.GetObject(StringResources.GetString(116666240)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116666273)))))});
			this.repositoryMax8LookUpEdit.DataSource = this.sRegionBindingSource;
			this.repositoryMax8LookUpEdit.DisplayMember = StringResources.GetString(116666310);
			this.repositoryMax8LookUpEdit.Name = StringResources.GetString(116665822);
			this.repositoryMax8LookUpEdit.PopupWidth = 200;
			this.repositoryMax8LookUpEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryMax8LookUpEdit.ValueMember = StringResources.GetString(116665803);
			// 
			// sRegionBindingSource
			// 
			this.sRegionBindingSource.DataMember = StringResources.GetString(116666327);
			this.sRegionBindingSource.DataSource = this.dsCode;
			// 
			// card03
			// 
			resources.ApplyResources(this.card03, StringResources.GetString(116666337));
			this.card03.FieldName = StringResources.GetString(116666355);
			this.card03.Name = StringResources.GetString(116666337);
			// 
			// card04
			// 
			resources.ApplyResources(this.card04, StringResources.GetString(116665856));
			this.card04.ColumnEdit = this.repositoryItemMemoEdit_LangText;
			this.card04.FieldName = StringResources.GetString(116686245);
			this.card04.Name = StringResources.GetString(116665856);
			// 
			// repositoryItemMemoEdit_LangText
			// 
			resources.ApplyResources(this.repositoryItemMemoEdit_LangText, StringResources.GetString(116665874));
			this.repositoryItemMemoEdit_LangText.Name = StringResources.GetString(116665874);
			// 
			// card05
			// 
			resources.ApplyResources(this.card05, StringResources.GetString(116665916));
			this.card05.ColumnEdit = this.repositoryItemImageComboBox1;
			this.card05.FieldName = StringResources.GetString(116665934);
			this.card05.Name = StringResources.GetString(116665916);
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, StringResources.GetString(116665951));
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116665961)))))});
			this.repositoryItemImageComboBox1.ImmediatePopup = true;
			this.repositoryItemImageComboBox1.Name = StringResources.GetString(116665951);
			this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card06
			// 
			resources.ApplyResources(this.card06, StringResources.GetString(116665971));
			this.card06.ColumnEdit = this.repositoryItemButtonInputEdit_ItemType;
			this.card06.FieldName = StringResources.GetString(116666012);
			this.card06.Name = StringResources.GetString(116665971);
			// 
			// repositoryItemButtonInputEdit_ItemType
			// 
			this.repositoryItemButtonInputEdit_ItemType.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116666028))));
			this.repositoryItemButtonInputEdit_ItemType.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.repositoryItemButtonInputEdit_ItemType, StringResources.GetString(116666052));
			this.repositoryItemButtonInputEdit_ItemType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonInputEdit_ItemType.Name = StringResources.GetString(116666052);
			this.repositoryItemButtonInputEdit_ItemType.ReadOnly = true;
			// 
			// card07
			// 
			resources.ApplyResources(this.card07, StringResources.GetString(116666065));
			this.card07.ColumnEdit = this.repositoryItemImageComboBox2;
			this.card07.FieldName = StringResources.GetString(116666082);
			this.card07.Name = StringResources.GetString(116666065);
			// 
			// repositoryItemImageComboBox2
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox2, StringResources.GetString(116666098));
			this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116662559)))))});
			this.repositoryItemImageComboBox2.ImmediatePopup = true;
			this.repositoryItemImageComboBox2.Name = StringResources.GetString(116666098);
			this.repositoryItemImageComboBox2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card08
			// 
			resources.ApplyResources(this.card08, StringResources.GetString(116662560));
			this.card08.FieldName = StringResources.GetString(116662607);
			this.card08.Name = StringResources.GetString(116662560);
			// 
			// card09
			// 
			resources.ApplyResources(this.card09, StringResources.GetString(116662617));
			this.card09.ColumnEdit = this.repositoryItemImageComboBox3;
			this.card09.FieldName = StringResources.GetString(116662631);
			this.card09.Name = StringResources.GetString(116662617);
			// 
			// repositoryItemImageComboBox3
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox3, StringResources.GetString(116662640));
			this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116662685)))))});
			this.repositoryItemImageComboBox3.ImmediatePopup = true;
			this.repositoryItemImageComboBox3.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116662694)), resources.GetObject(StringResources.GetString(116662729)), ((int)(resources.GetObject(StringResources.GetString(116662739))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116662773)), resources.GetObject(StringResources.GetString(116662303)), ((int)(resources.GetObject(StringResources.GetString(116662305))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116662347)), resources.GetObject(StringResources.GetString(116662381)), ((int)(resources.GetObject(StringResources.GetString(116662391)))))});
			this.repositoryItemImageComboBox3.Name = StringResources.GetString(116662640);
			this.repositoryItemImageComboBox3.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card10
			// 
			resources.ApplyResources(this.card10, StringResources.GetString(116662425));
			this.card10.ColumnEdit = this.repositoryItemImageComboBox6;
			this.card10.FieldName = StringResources.GetString(116662432);
			this.card10.Name = StringResources.GetString(116662425);
			// 
			// repositoryItemImageComboBox6
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox6, StringResources.GetString(116662478));
			this.repositoryItemImageComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116662495)))))});
			this.repositoryItemImageComboBox6.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116662500)), resources.GetObject(StringResources.GetString(116662515)), ((int)(resources.GetObject(StringResources.GetString(116663065))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116663079)), resources.GetObject(StringResources.GetString(116663117)), ((int)(resources.GetObject(StringResources.GetString(116663131)))))});
			this.repositoryItemImageComboBox6.Name = StringResources.GetString(116662478);
			this.repositoryItemImageComboBox6.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card11
			// 
			resources.ApplyResources(this.card11, StringResources.GetString(116663137));
			this.card11.ColumnEdit = this.repositoryItemLook2_MaxLook;
			this.card11.FieldName = StringResources.GetString(116663154);
			this.card11.Name = StringResources.GetString(116663137);
			this.card11.OptionsColumn.ReadOnly = true;
			// 
			// repositoryItemLook2_MaxLook
			// 
			this.repositoryItemLook2_MaxLook.ActionButtonIndex = 1;
			this.repositoryItemLook2_MaxLook.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116663170))));
			this.repositoryItemLook2_MaxLook.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.repositoryItemLook2_MaxLook, StringResources.GetString(116663226));
			this.repositoryItemLook2_MaxLook.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663239)))), resources.GetString(StringResources.GetString(116663272)), ((int)(resources.GetObject(StringResources.GetString(116662796)))), ((bool)(resources.GetObject(StringResources.GetString(116662800)))), ((bool)(resources.GetObject(StringResources.GetString(116662836)))), ((bool)(resources.GetObject(StringResources.GetString(116662872)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116662908)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringResources.GetString(116662912)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116662948)))))});
			this.repositoryItemLook2_MaxLook.DropDownRows = 1;
			this.repositoryItemLook2_MaxLook.Name = StringResources.GetString(116663226);
			this.repositoryItemLook2_MaxLook.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.repositoryItemLook2_MaxLook.ShowFooter = false;
			this.repositoryItemLook2_MaxLook.ShowHeader = false;
			// 
			// card12
			// 
			resources.ApplyResources(this.card12, StringResources.GetString(116662984));
			this.card12.ColumnEdit = this.repositoryItemImageComboBox4;
			this.card12.FieldName = StringResources.GetString(116662999);
			this.card12.Name = StringResources.GetString(116662984);
			// 
			// repositoryItemImageComboBox4
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox4, StringResources.GetString(116663009));
			this.repositoryItemImageComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663564)))))});
			this.repositoryItemImageComboBox4.Name = StringResources.GetString(116663009);
			this.repositoryItemImageComboBox4.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card13
			// 
			resources.ApplyResources(this.card13, StringResources.GetString(116663571));
			this.card13.ColumnEdit = this.repositoryItemColorEdit_BackColor;
			this.card13.FieldName = StringResources.GetString(116663612);
			this.card13.Name = StringResources.GetString(116663571);
			// 
			// repositoryItemColorEdit_BackColor
			// 
			resources.ApplyResources(this.repositoryItemColorEdit_BackColor, StringResources.GetString(116663628));
			this.repositoryItemColorEdit_BackColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663641)))))});
			this.repositoryItemColorEdit_BackColor.Name = StringResources.GetString(116663628);
			this.repositoryItemColorEdit_BackColor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemColorEdit_BackColor.StoreColorAsInteger = true;
			// 
			// card14
			// 
			resources.ApplyResources(this.card14, StringResources.GetString(116663650));
			this.card14.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.card14.FieldName = StringResources.GetString(116663685);
			this.card14.Name = StringResources.GetString(116663650);
			// 
			// repositoryItemLookUpEdit2
			// 
			resources.ApplyResources(this.repositoryItemLookUpEdit2, StringResources.GetString(116663699));
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663740)))))});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116663745)), resources.GetString(StringResources.GetString(116663786)), ((int)(resources.GetObject(StringResources.GetString(116663310)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116663314)))), resources.GetString(StringResources.GetString(116663350)), ((bool)(resources.GetObject(StringResources.GetString(116663386)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116663422)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116663426))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116663462)), resources.GetString(StringResources.GetString(116663498)), ((int)(resources.GetObject(StringResources.GetString(116663534)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116664077)))), resources.GetString(StringResources.GetString(116664080)), ((bool)(resources.GetObject(StringResources.GetString(116664119)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116664154)))))});
			this.repositoryItemLookUpEdit2.DataSource = this.langTableBindingSource;
			this.repositoryItemLookUpEdit2.DisplayMember = StringResources.GetString(116674966);
			this.repositoryItemLookUpEdit2.Name = StringResources.GetString(116663699);
			this.repositoryItemLookUpEdit2.PopupWidth = 350;
			this.repositoryItemLookUpEdit2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookUpEdit2.ValueMember = StringResources.GetString(116674983);
			// 
			// langTableBindingSource
			// 
			this.langTableBindingSource.DataMember = StringResources.GetString(116674996);
			this.langTableBindingSource.DataSource = this.dsCode;
			// 
			// card15
			// 
			resources.ApplyResources(this.card15, StringResources.GetString(116664185));
			this.card15.ColumnEdit = this.repositoryItemButtonEdit_EMail;
			this.card15.FieldName = StringResources.GetString(116664206);
			this.card15.Name = StringResources.GetString(116664185);
			// 
			// repositoryItemButtonEdit_EMail
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit_EMail, StringResources.GetString(116664194));
			this.repositoryItemButtonEdit_EMail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116664211)))), resources.GetString(StringResources.GetString(116664248)), ((int)(resources.GetObject(StringResources.GetString(116664256)))), ((bool)(resources.GetObject(StringResources.GetString(116664296)))), ((bool)(resources.GetObject(StringResources.GetString(116664304)))), ((bool)(resources.GetObject(StringResources.GetString(116663832)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116663840)))), ((System.Drawing.Image)(ImageResources.be())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116663880)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116663888)))))});
			this.repositoryItemButtonEdit_EMail.InputData = Caltevan.XtraEditors.InputData.All;
			this.repositoryItemButtonEdit_EMail.Name = StringResources.GetString(116664194);
			// 
			// card16
			// 
			resources.ApplyResources(this.card16, StringResources.GetString(116663928));
			this.card16.ColumnEdit = this.repositoryItemButtonEdit_Url;
			this.card16.FieldName = StringResources.GetString(116663940);
			this.card16.Name = StringResources.GetString(116663928);
			// 
			// repositoryItemButtonEdit_Url
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit_Url, StringResources.GetString(116686553));
			this.repositoryItemButtonEdit_Url.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116663959)))), resources.GetString(StringResources.GetString(116663970)), ((int)(resources.GetObject(StringResources.GetString(116664008)))), ((bool)(resources.GetObject(StringResources.GetString(116664022)))), ((bool)(resources.GetObject(StringResources.GetString(116664060)))), ((bool)(resources.GetObject(StringResources.GetString(116660490)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116660496)))), ((System.Drawing.Image)(ImageResources.OpenUrl())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString(StringResources.GetString(116660542)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116660548)))))});
			this.repositoryItemButtonEdit_Url.Name = StringResources.GetString(116686553);
			// 
			// card17
			// 
			resources.ApplyResources(this.card17, StringResources.GetString(116660562));
			this.card17.ColumnEdit = this.repositoryMaxLookUpEdit;
			this.card17.FieldName = StringResources.GetString(116678754);
			this.card17.Name = StringResources.GetString(116660562);
			// 
			// repositoryMaxLookUpEdit
			// 
			resources.ApplyResources(this.repositoryMaxLookUpEdit, StringResources.GetString(116660578));
			this.repositoryMaxLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116660621))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryMaxLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116660628)), resources.GetString(StringResources.GetString(116660671)), ((int)(resources.GetObject(StringResources.GetString(116660673)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116660715)))), resources.GetString(StringResources.GetString(116660237)), ((bool)(resources.GetObject(StringResources.GetString(116660247)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116660281)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116660291)))))});
			this.repositoryMaxLookUpEdit.DataSource = this.collMapBindingSource;
			this.repositoryMaxLookUpEdit.DisplayMember = StringResources.GetString(116678812);
			this.repositoryMaxLookUpEdit.Name = StringResources.GetString(116660578);
			this.repositoryMaxLookUpEdit.PopupWidth = 250;
			this.repositoryMaxLookUpEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryMaxLookUpEdit.ShowHeader = false;
			this.repositoryMaxLookUpEdit.ValueMember = StringResources.GetString(116678754);
			// 
			// collMapBindingSource
			// 
			this.collMapBindingSource.DataMember = StringResources.GetString(116682315);
			this.collMapBindingSource.DataSource = this.dsCode;
			// 
			// card18
			// 
			resources.ApplyResources(this.card18, StringResources.GetString(116660325));
			this.card18.ColumnEdit = this.repositoryItemLookUpEdit_Expl;
			this.card18.FieldName = StringResources.GetString(116686266);
			this.card18.Name = StringResources.GetString(116660325);
			// 
			// repositoryItemLookUpEdit_Expl
			// 
			this.repositoryItemLookUpEdit_Expl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116660340))));
			this.repositoryItemLookUpEdit_Expl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.repositoryItemLookUpEdit_Expl, StringResources.GetString(116660370));
			this.repositoryItemLookUpEdit_Expl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116660413)))), resources.GetString(StringResources.GetString(116660420)), ((int)(resources.GetObject(StringResources.GetString(116660462)))), ((bool)(resources.GetObject(StringResources.GetString(116660464)))), ((bool)(resources.GetObject(StringResources.GetString(116661018)))), ((bool)(resources.GetObject(StringResources.GetString(116661052)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116661062)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString(StringResources.GetString(116661096)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116661106))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemLookUpEdit_Expl.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
			this.repositoryItemLookUpEdit_Expl.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116661140)), resources.GetString(StringResources.GetString(116661183)), ((int)(resources.GetObject(StringResources.GetString(116661185)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116661227)))), resources.GetString(StringResources.GetString(116660749)), ((bool)(resources.GetObject(StringResources.GetString(116660759)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116660793)))))});
			this.repositoryItemLookUpEdit_Expl.DataSource = this.collExplBindingSource;
			this.repositoryItemLookUpEdit_Expl.DisplayMember = StringResources.GetString(116682954);
			this.repositoryItemLookUpEdit_Expl.DropDownRows = 1;
			this.repositoryItemLookUpEdit_Expl.Name = StringResources.GetString(116660370);
			this.repositoryItemLookUpEdit_Expl.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.repositoryItemLookUpEdit_Expl.ShowHeader = false;
			this.repositoryItemLookUpEdit_Expl.ValueMember = StringResources.GetString(116686266);
			// 
			// collExplBindingSource
			// 
			this.collExplBindingSource.DataMember = StringResources.GetString(116686756);
			this.collExplBindingSource.DataSource = this.dsCode;
			// 
			// card19
			// 
			resources.ApplyResources(this.card19, StringResources.GetString(116660803));
			this.card19.ColumnEdit = this.repositoryItemImageComboBox5;
			this.card19.FieldName = StringResources.GetString(116660843);
			this.card19.Name = StringResources.GetString(116660803);
			// 
			// repositoryItemImageComboBox5
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox5, StringResources.GetString(116660854));
			this.repositoryItemImageComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116660894)))))});
			this.repositoryItemImageComboBox5.ImmediatePopup = true;
			this.repositoryItemImageComboBox5.Name = StringResources.GetString(116660854);
			this.repositoryItemImageComboBox5.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// card20
			// 
			resources.ApplyResources(this.card20, StringResources.GetString(116660926));
			this.card20.FieldName = StringResources.GetString(116660929);
			this.card20.Name = StringResources.GetString(116660926);
			// 
			// card21
			// 
			resources.ApplyResources(this.card21, StringResources.GetString(116660975));
			this.card21.FieldName = StringResources.GetString(116660987);
			this.card21.Name = StringResources.GetString(116660975);
			// 
			// card22
			// 
			resources.ApplyResources(this.card22, StringResources.GetString(116661514));
			this.card22.FieldName = StringResources.GetString(116661521);
			this.card22.Name = StringResources.GetString(116661514);
			// 
			// card23
			// 
			resources.ApplyResources(this.card23, StringResources.GetString(116661539));
			this.card23.ColumnEdit = this.repositoryItemLookUpEdit_TaxType;
			this.card23.FieldName = StringResources.GetString(116661577);
			this.card23.Name = StringResources.GetString(116661539);
			// 
			// repositoryItemLookUpEdit_TaxType
			// 
			resources.ApplyResources(this.repositoryItemLookUpEdit_TaxType, StringResources.GetString(116661588));
			this.repositoryItemLookUpEdit_TaxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116661607)))))});
			this.repositoryItemLookUpEdit_TaxType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116661646)), resources.GetString(StringResources.GetString(116661649)), ((int)(resources.GetObject(StringResources.GetString(116661691)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116661725)))), resources.GetString(StringResources.GetString(116661735)), ((bool)(resources.GetObject(StringResources.GetString(116661257)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116661267))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116661301)), resources.GetString(StringResources.GetString(116661343)), ((int)(resources.GetObject(StringResources.GetString(116661345)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116661387)))), resources.GetString(StringResources.GetString(116661420)), ((bool)(resources.GetObject(StringResources.GetString(116661425)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116661466)))))});
			this.repositoryItemLookUpEdit_TaxType.DataSource = this.collTaxGroupBindingSource;
			this.repositoryItemLookUpEdit_TaxType.DisplayMember = StringResources.GetString(116685934);
			this.repositoryItemLookUpEdit_TaxType.Name = StringResources.GetString(116661588);
			this.repositoryItemLookUpEdit_TaxType.PopupWidth = 300;
			this.repositoryItemLookUpEdit_TaxType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookUpEdit_TaxType.ValueMember = StringResources.GetString(116675685);
			// 
			// collTaxGroupBindingSource
			// 
			this.collTaxGroupBindingSource.DataMember = StringResources.GetString(116685610);
			this.collTaxGroupBindingSource.DataSource = this.dsCode;
			// 
			// card24
			// 
			resources.ApplyResources(this.card24, StringResources.GetString(116661503));
			this.card24.ColumnEdit = this.repositoryItemButtonInputEdit_Param;
			this.card24.FieldName = StringResources.GetString(116662024);
			this.card24.Name = StringResources.GetString(116661503);
			// 
			// repositoryItemButtonInputEdit_Param
			// 
			this.repositoryItemButtonInputEdit_Param.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116662040))));
			this.repositoryItemButtonInputEdit_Param.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.repositoryItemButtonInputEdit_Param, StringResources.GetString(116662064));
			this.repositoryItemButtonInputEdit_Param.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonInputEdit_Param.Name = StringResources.GetString(116662064);
			this.repositoryItemButtonInputEdit_Param.ReadOnly = true;
			// 
			// card25
			// 
			resources.ApplyResources(this.card25, StringResources.GetString(116662109));
			this.card25.ColumnEdit = this.repositoryItemImageComboBox6;
			this.card25.FieldName = StringResources.GetString(116662118);
			this.card25.Name = StringResources.GetString(116662109);
			// 
			// card26
			// 
			resources.ApplyResources(this.card26, StringResources.GetString(116669428));
			this.card26.ColumnEdit = this.repositoryItemMemoExEdit1;
			this.card26.FieldName = StringResources.GetString(116668787);
			this.card26.Name = StringResources.GetString(116669428);
			// 
			// repositoryItemMemoExEdit1
			// 
			this.repositoryItemMemoExEdit1.AcceptsReturn = false;
			this.repositoryItemMemoExEdit1.AcceptsTab = false;
			resources.ApplyResources(this.repositoryItemMemoExEdit1, StringResources.GetString(116680747));
			this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
			this.repositoryItemMemoExEdit1.Name = StringResources.GetString(116680747);
			this.repositoryItemMemoExEdit1.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repositoryItemMemoExEdit1.ShowIcon = false;
			// 
			// card27
			// 
			resources.ApplyResources(this.card27, StringResources.GetString(116684969));
			this.card27.ColumnEdit = this.repositoryItemMemoExEdit1;
			this.card27.FieldName = StringResources.GetString(116684984);
			this.card27.Name = StringResources.GetString(116684969);
			// 
			// repositoryItemPersist
			// 
			this.repositoryItemPersist.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryMax8LookUpEdit,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemImageComboBox2,
            this.repositoryItemButtonEdit_EMail,
            this.repositoryItemButtonEdit_Url,
            this.repositoryItemColorEdit_BackColor,
            this.repositoryMaxLookUpEdit,
            this.repositoryItemMemoExEdit1,
            this.repositoryItemLookUpEdit_Expl,
            this.repositoryItemImageComboBox1,
            this.repositoryItemButtonInputEdit_ItemType,
            this.repositoryItemImageComboBox6,
            this.repositoryItemLook2_MaxLook,
            this.repositoryItemImageComboBox4,
            this.repositoryItemImageComboBox3,
            this.repositoryItemMemoEdit_LangText,
            this.repositoryItemButtonInputEdit_Param,
            this.repositoryItemLookUpEdit_TaxType,
            this.repositoryItemImageComboBox5});
			// 
			// col01
			// 
			resources.ApplyResources(this.col01, StringResources.GetString(116669234));
			this.col01.FieldName = StringResources.GetString(116686266);
			this.col01.Name = StringResources.GetString(116669234);
			this.col01.OptionsColumn.AllowEdit = false;
			this.col01.OptionsColumn.ReadOnly = true;
			// 
			// col02
			// 
			resources.ApplyResources(this.col02, StringResources.GetString(116662158));
			this.col02.ColumnEdit = this.repositoryMax8LookUpEdit;
			this.col02.FieldName = StringResources.GetString(116665803);
			this.col02.Name = StringResources.GetString(116662158);
			// 
			// col03
			// 
			this.col03.FieldName = StringResources.GetString(116662169);
			this.col03.Name = StringResources.GetString(116662190);
			// 
			// col04
			// 
			resources.ApplyResources(this.col04, StringResources.GetString(116662200));
			this.col04.FieldName = StringResources.GetString(116666355);
			this.col04.Name = StringResources.GetString(116662200);
			// 
			// col05
			// 
			resources.ApplyResources(this.col05, StringResources.GetString(116662213));
			this.col05.FieldName = StringResources.GetString(116686245);
			this.col05.Name = StringResources.GetString(116662213);
			// 
			// col06
			// 
			resources.ApplyResources(this.col06, StringResources.GetString(116662230));
			this.col06.ColumnEdit = this.repositoryItemImageComboBox2;
			this.col06.FieldName = StringResources.GetString(116666082);
			this.col06.Name = StringResources.GetString(116662230);
			// 
			// col07
			// 
			resources.ApplyResources(this.col07, StringResources.GetString(116662242));
			this.col07.FieldName = StringResources.GetString(116662607);
			this.col07.Name = StringResources.GetString(116662242);
			// 
			// col08
			// 
			this.col08.FieldName = StringResources.GetString(116661768);
			this.col08.Name = StringResources.GetString(116661783);
			// 
			// col09
			// 
			this.col09.FieldName = StringResources.GetString(116661823);
			this.col09.Name = StringResources.GetString(116661832);
			// 
			// col10
			// 
			resources.ApplyResources(this.col10, StringResources.GetString(116661846));
			this.col10.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.col10.FieldName = StringResources.GetString(116663685);
			this.col10.Name = StringResources.GetString(116661846);
			// 
			// col11
			// 
			resources.ApplyResources(this.col11, StringResources.GetString(116661880));
			this.col11.ColumnEdit = this.repositoryItemButtonEdit_EMail;
			this.col11.FieldName = StringResources.GetString(116664206);
			this.col11.Name = StringResources.GetString(116661880);
			// 
			// col12
			// 
			resources.ApplyResources(this.col12, StringResources.GetString(116661896));
			this.col12.ColumnEdit = this.repositoryItemButtonEdit_Url;
			this.col12.FieldName = StringResources.GetString(116663940);
			this.col12.Name = StringResources.GetString(116661896);
			// 
			// col13
			// 
			resources.ApplyResources(this.col13, StringResources.GetString(116661911));
			this.col13.ColumnEdit = this.repositoryItemColorEdit_BackColor;
			this.col13.FieldName = StringResources.GetString(116663612);
			this.col13.Name = StringResources.GetString(116661911);
			// 
			// col14
			// 
			resources.ApplyResources(this.col14, StringResources.GetString(116661923));
			this.col14.ColumnEdit = this.repositoryMaxLookUpEdit;
			this.col14.FieldName = StringResources.GetString(116678754);
			this.col14.Name = StringResources.GetString(116661923);
			// 
			// col15
			// 
			resources.ApplyResources(this.col15, StringResources.GetString(116661938));
			this.col15.ColumnEdit = this.repositoryItemMemoExEdit1;
			this.col15.FieldName = StringResources.GetString(116684984);
			this.col15.Name = StringResources.GetString(116661938);
			// 
			// col16
			// 
			resources.ApplyResources(this.col16, StringResources.GetString(116661980));
			this.col16.ColumnEdit = this.repositoryItemImageComboBox3;
			this.col16.FieldName = StringResources.GetString(116662631);
			this.col16.Name = StringResources.GetString(116661980);
			// 
			// col17
			// 
			resources.ApplyResources(this.col17, StringResources.GetString(116661989));
			this.col17.ColumnEdit = this.repositoryItemImageComboBox1;
			this.col17.FieldName = StringResources.GetString(116665934);
			this.col17.Name = StringResources.GetString(116661989);
			// 
			// col18
			// 
			resources.ApplyResources(this.col18, StringResources.GetString(116662006));
			this.col18.ColumnEdit = this.repositoryItemButtonInputEdit_ItemType;
			this.col18.FieldName = StringResources.GetString(116666012);
			this.col18.Name = StringResources.GetString(116662006);
			// 
			// col19
			// 
			resources.ApplyResources(this.col19, StringResources.GetString(116658434));
			this.col19.ColumnEdit = this.repositoryItemLook2_MaxLook;
			this.col19.FieldName = StringResources.GetString(116663154);
			this.col19.MaxWidth = 200;
			this.col19.Name = StringResources.GetString(116658434);
			// 
			// col20
			// 
			resources.ApplyResources(this.col20, StringResources.GetString(116658478));
			this.col20.ColumnEdit = this.repositoryItemImageComboBox4;
			this.col20.FieldName = StringResources.GetString(116662999);
			this.col20.Name = StringResources.GetString(116658478);
			// 
			// col21
			// 
			resources.ApplyResources(this.col21, StringResources.GetString(116658484));
			this.col21.ColumnEdit = this.repositoryItemImageComboBox6;
			this.col21.FieldName = StringResources.GetString(116662432);
			this.col21.Name = StringResources.GetString(116658484);
			// 
			// col22
			// 
			resources.ApplyResources(this.col22, StringResources.GetString(116658526));
			this.col22.FieldName = StringResources.GetString(116660987);
			this.col22.Name = StringResources.GetString(116658526);
			// 
			// col23
			// 
			resources.ApplyResources(this.col23, StringResources.GetString(116658533));
			this.col23.FieldName = StringResources.GetString(116660929);
			this.col23.Name = StringResources.GetString(116658533);
			// 
			// col24
			// 
			resources.ApplyResources(this.col24, StringResources.GetString(116658575));
			this.col24.FieldName = StringResources.GetString(116661521);
			this.col24.Name = StringResources.GetString(116658575);
			// 
			// col25
			// 
			resources.ApplyResources(this.col25, StringResources.GetString(116658581));
			this.col25.ColumnEdit = this.repositoryItemLookUpEdit_Expl;
			this.col25.FieldName = StringResources.GetString(116686266);
			this.col25.Name = StringResources.GetString(116658581);
			// 
			// pnlExpand
			// 
			this.pnlExpand.BackColor = System.Drawing.Color.Transparent;
			this.pnlExpand.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlExpand.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlExpand.Controls.Add(this.comboBox);
			this.pnlExpand.Controls.Add(this.lblView);
			resources.ApplyResources(this.pnlExpand, StringResources.GetString(116679345));
			this.pnlExpand.Name = StringResources.GetString(116679345);
			// 
			// comboBox
			// 
			resources.ApplyResources(this.comboBox, StringResources.GetString(116679363));
			this.comboBox.Name = StringResources.GetString(116679363);
			this.comboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116679405)))))});
			this.comboBox.Properties.DropDownRows = 2;
			this.comboBox.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116679944)), resources.GetObject(StringResources.GetString(116679973)), ((int)(resources.GetObject(StringResources.GetString(116680001))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116680061)), resources.GetObject(StringResources.GetString(116680089)), ((int)(resources.GetObject(StringResources.GetString(116680117)))))});
			// 
			// lblView
			// 
			resources.ApplyResources(this.lblView, StringResources.GetString(116680145));
			this.lblView.Name = StringResources.GetString(116680145);
			// 
			// col26
			// 
			resources.ApplyResources(this.col26, StringResources.GetString(116658599));
			this.col26.ColumnEdit = this.repositoryItemButtonInputEdit_Param;
			this.col26.FieldName = StringResources.GetString(116662024);
			this.col26.Name = StringResources.GetString(116658599);
			// 
			// col27
			// 
			resources.ApplyResources(this.col27, StringResources.GetString(116669841));
			this.col27.ColumnEdit = this.repositoryItemMemoExEdit1;
			this.col27.FieldName = StringResources.GetString(116668787);
			this.col27.Name = StringResources.GetString(116669841);
			// 
			// col28
			// 
			resources.ApplyResources(this.col28, StringResources.GetString(116658611));
			this.col28.ColumnEdit = this.repositoryItemImageComboBox6;
			this.col28.FieldName = StringResources.GetString(116662118);
			this.col28.Name = StringResources.GetString(116658611);
			// 
			// col29
			// 
			resources.ApplyResources(this.col29, StringResources.GetString(116658647));
			this.col29.ColumnEdit = this.repositoryItemLookUpEdit_TaxType;
			this.col29.FieldName = StringResources.GetString(116661577);
			this.col29.Name = StringResources.GetString(116658647);
			// 
			// CollectionForm
			// 
			resources.ApplyResources(this, StringResources.GetString(116685006));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116658684), this.bsCode, StringResources.GetString(116682677), true));
			this.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116682714), this.bsCode, StringResources.GetString(116682714), true));
			this.Name = StringResources.GetString(116658674);
			this.Controls.SetChildIndex(this.pnlMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryMax8LookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sRegionBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_LangText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit_ItemType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLook2_MaxLook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit_BackColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.langTableBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_EMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Url)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryMaxLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.collMapBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Expl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.collExplBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_TaxType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.collTaxGroupBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit_Param)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
			this.pnlExpand.ResumeLayout(false);
			this.pnlExpand.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Member Variables
		/// <summary>
		/// Popup forms below start as null, are created on the first button press and are then
		/// reused for every row until Dispose.
		/// </summary>
		private CollMapForm _collMapForm;
		/// <summary>
		/// Remembers the map popup's view type between openings. It starts at 0.
		/// </summary>
		private int _collMapViewType;
		private CollExplForm _collExplForm;
		CollItemTypeForm _collItemTypeForm;
		/// <summary>
		/// Shared by the tax-group button handler and by CustomDisplayText, which also creates it
		/// when empty.
		/// </summary>
		CollTaxGroupForm _collTaxGroupForm;
		DwCParamForm _collParamForm; 
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Main view at startup. comboBox index 0 selects it again.
		/// </summary>
		private DevExpress.XtraGrid.Views.Card.CardView cardView;
		private DevExpress.XtraGrid.Columns.GridColumn card02;
		private DevExpress.XtraGrid.Columns.GridColumn card03;
		private DevExpress.XtraGrid.Columns.GridColumn card04;
		private DevExpress.XtraGrid.Columns.GridColumn card07;
		private DevExpress.XtraGrid.Columns.GridColumn card08;
		private DevExpress.XtraGrid.Columns.GridColumn card14;
		private DevExpress.XtraGrid.Columns.GridColumn card15;
		private DevExpress.XtraGrid.Columns.GridColumn card16;
		/// <summary>
		/// External repository of gridControl, so both views use the same editor instances and the
		/// same button handlers.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository repositoryItemPersist;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryMax8LookUpEdit;
		private System.Windows.Forms.BindingSource sRegionBindingSource;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEdit2;
		private System.Windows.Forms.BindingSource langTableBindingSource;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox2;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonEdit_EMail;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Url;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit_BackColor;
		private DevExpress.XtraGrid.Columns.GridColumn card13;
		/// <summary>
		/// Map field in the card view. OnLoad hides it without the Living module.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn card17;
		private System.Windows.Forms.BindingSource collMapBindingSource;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryMaxLookUpEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn card27;
		private DevExpress.XtraGrid.Columns.GridColumn card18;
		/// <summary>
		/// Its two buttons are the styled button 0 and the plain button 1. Only button 1 is
		/// handled.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEdit_Expl;
		private System.Windows.Forms.BindingSource collExplBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn card09;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn card05;
		private DevExpress.XtraGrid.Columns.GridColumn card06;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit_ItemType;
		/// <summary>
		/// Tax-group field in the card view. It is read-only and hidden when CollLimit is 1.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn card11;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox6;
		/// <summary>
		/// Its dropdown is set to Never and its ActionButtonIndex is 1. The constructor's handler
		/// reacts to button 0.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLook2_MaxLook;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox4;
		private DevExpress.XtraGrid.Columns.GridColumn card12;
		private DevExpress.XtraGrid.Columns.GridColumn card10;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox3;
		private DevExpress.XtraGrid.Columns.GridColumn card21;
		private DevExpress.XtraGrid.Columns.GridColumn card20;
		private DevExpress.XtraGrid.Columns.GridColumn card01;
		private DevExpress.XtraGrid.Columns.GridColumn card22;
		private DevExpress.XtraGrid.Columns.GridColumn col01;
		private DevExpress.XtraGrid.Columns.GridColumn col02;
		private DevExpress.XtraGrid.Columns.GridColumn col03;
		private DevExpress.XtraGrid.Columns.GridColumn col04;
		private DevExpress.XtraGrid.Columns.GridColumn col05;
		private DevExpress.XtraGrid.Columns.GridColumn col06;
		private DevExpress.XtraGrid.Columns.GridColumn col07;
		private DevExpress.XtraGrid.Columns.GridColumn col08;
		private DevExpress.XtraGrid.Columns.GridColumn col09;
		private DevExpress.XtraGrid.Columns.GridColumn col10;
		private DevExpress.XtraGrid.Columns.GridColumn col11;
		private DevExpress.XtraGrid.Columns.GridColumn col12;
		private DevExpress.XtraGrid.Columns.GridColumn col13;
		/// <summary>
		/// Map field in the table view, hidden together with card17.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn col14;
		private DevExpress.XtraGrid.Columns.GridColumn col15;
		private DevExpress.XtraGrid.Columns.GridColumn col16;
		private DevExpress.XtraGrid.Columns.GridColumn col17;
		private DevExpress.XtraGrid.Columns.GridColumn col18;
		/// <summary>
		/// Tax-group field in the table view, capped at 200 pixels wide and hidden together with
		/// card11.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn col19;
		private DevExpress.XtraGrid.Columns.GridColumn col20;
		private DevExpress.XtraGrid.Columns.GridColumn col21;
		private DevExpress.XtraGrid.Columns.GridColumn col22;
		private DevExpress.XtraGrid.Columns.GridColumn col23;
		private DevExpress.XtraGrid.Columns.GridColumn col24;
		private DevExpress.XtraGrid.Columns.GridColumn col25;
		private Caltevan.Windows.Forms.Panel pnlExpand;
		private System.Windows.Forms.Label lblView;
		/// <summary>
		/// It holds two items. The selected index picks gridControl.MainView.
		/// </summary>
		private Caltevan.XtraEditors.ImageComboBoxEditEx comboBox;
		private DevExpress.XtraGrid.Columns.GridColumn card24;
		private DevExpress.XtraGrid.Columns.GridColumn col26;
		private DevExpress.XtraGrid.Columns.GridColumn card26;
		private DevExpress.XtraGrid.Columns.GridColumn col27;
		private DevExpress.XtraGrid.Columns.GridColumn col28;
		private Caltevan.XtraEditors.RepositoryItemLangEdit repositoryItemMemoEdit_LangText;
		private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit_Param;
		private DevExpress.XtraGrid.Columns.GridColumn card25;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookUpEdit_TaxType;
		/// <summary>
		/// OnLoad filters it to tax-type codes for the user's collection and sorts it by sort
		/// sequence and then code name.
		/// </summary>
		private System.Windows.Forms.BindingSource collTaxGroupBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn card23;
		private DevExpress.XtraGrid.Columns.GridColumn col29;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBox5;
		private DevExpress.XtraGrid.Columns.GridColumn card19;
		#endregion Member Variables
	}
}
