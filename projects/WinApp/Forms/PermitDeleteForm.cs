/*
 * A modal dialog that asks whether to delete one permit and, when the permit can't be deleted,
 * asks for a replacement permit. The caller calls SetItemId, which loads every permit into the
 * form's data set. It then looks up the chosen row, asks the rules object whether that permit can
 * be deleted, shows the permit's name and filters the lookup to the other permits. The result of
 * that check is kept in _deletionState, and SetDisplay turns it into button, lookup and header
 * colour settings. The answer comes back through DialogResult and NewItemId.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Caltevan.Data.Rules;

#endregion
namespace WinApp.Forms {

	#region public class PermitDeleteForm : BaseForm

	/// <summary>
	/// Delete confirmation form for Permit.
	/// </summary>
	public class PermitDeleteForm : Caltevan.Windows.Forms.BaseForm
	{
		#region Private Variables

		/// <summary>
		/// States of the deletion check.
		/// </summary>
		private static class DeletionState
		{
			/// <summary>
			/// Undefined is the starting value and is also kept when the lookup finds no row or
			/// throws. SetDisplay's default branch then disables both the Delete button and the
			/// replacement lookup.
			/// </summary>
			public const int Undefined = 0;
			public const int CanDelete = 1;
			public const int CanNotDelete = 2;
		}

		/// <summary>See <see cref="DeletionState"/>.</summary>
		private int _deletionState = DeletionState.Undefined;

		private Caltevan.Windows.Forms.HeaderPanel panHeader;
		private System.Windows.Forms.Label lHeader;
		private Caltevan.Windows.Forms.Panel panInput;
		private System.Windows.Forms.Label lValueHeader;
		private System.Windows.Forms.Label lValueLabel;
		private System.Windows.Forms.Button bDelete;
		private System.Windows.Forms.Button bCancel;
		private DevExpress.XtraEditors.MemoEdit meValueInfo;
		private System.Windows.Forms.Label lInputHeader;
		private System.Windows.Forms.Label lInputLabel;
		private Caltevan.XtraEditors.LookDynEdit lueInput;
		private Caltevan.Windows.Forms.ActionList amMain;
		private Caltevan.Windows.Forms.Action aNothing;
        private System.Windows.Forms.BindingSource pERMITBindingSource;
        private System.Windows.Forms.StatusStrip sMain;
		private System.Windows.Forms.ToolStripStatusLabel mtlText;
		private System.Windows.Forms.ToolStripStatusLabel mtlSpacer;
		private Caltevan.Windows.Forms.Panel panLower;
		private Pellavo.Data.Common.PermitDataSet permitDataSet;

		/// <summary>
		/// Built once per form and used only in Search to decide whether the looked-up permit can
		/// be deleted.
		/// </summary>
		private Pellavo.Data.Rules.PermitDataSetRules _rules =
			new Pellavo.Data.Rules.PermitDataSetRules(
				Pellavo.Data.Rules.DbConfig.DbSettings,
				Pellavo.Data.Rules.StaticDataSet.LookupData);
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructs

		/// <summary>
		/// Form initialiser.
		/// </summary>
		public PermitDeleteForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);

			// SetDisplay later copies these two label texts into lHeader, so the wording set here
			// is what the header shows.
			lInputLabel.Text =
				lInputLabel.Text.Replace(Strings.P_SINGULAR, Strings.P_PLURAL);
			lInputHeader.Text =
				lInputHeader.Text.Replace(Strings.P_SINGULAR, Strings.P_PLURAL);
			
        }

		#endregion

        #region Protected Methods

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region InitializeComponent etc

		/// <summary>
		/// Initialise components.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermitDeleteForm));
			this.panHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.lHeader = new System.Windows.Forms.Label();
			this.bDelete = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.panInput = new Caltevan.Windows.Forms.Panel();
			this.lueInput = new Caltevan.XtraEditors.LookDynEdit();
			this.pERMITBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.permitDataSet = new Pellavo.Data.Common.PermitDataSet();
			this.lValueHeader = new System.Windows.Forms.Label();
			this.meValueInfo = new DevExpress.XtraEditors.MemoEdit();
			this.lValueLabel = new System.Windows.Forms.Label();
			this.lInputHeader = new System.Windows.Forms.Label();
			this.lInputLabel = new System.Windows.Forms.Label();
			this.amMain = new Caltevan.Windows.Forms.ActionList(this.components);
			this.aNothing = new Caltevan.Windows.Forms.Action(this.components);
			this.sMain = new System.Windows.Forms.StatusStrip();
			this.mtlText = new System.Windows.Forms.ToolStripStatusLabel();
			this.mtlSpacer = new System.Windows.Forms.ToolStripStatusLabel();
			this.panLower = new Caltevan.Windows.Forms.Panel();
			this.panHeader.SuspendLayout();
			this.panInput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueInput.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pERMITBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.permitDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meValueInfo.Properties)).BeginInit();
			this.sMain.SuspendLayout();
			this.panLower.SuspendLayout();
			this.SuspendLayout();
			// 
			// panHeader
			// 
			this.panHeader.BackColor = System.Drawing.SystemColors.Window;
			this.panHeader.BackColor2 = System.Drawing.SystemColors.Window;
			this.panHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panHeader.Controls.Add(this.lHeader);
			resources.ApplyResources(this.panHeader, "panHeader");
			this.panHeader.Name = "panHeader";
			// 
			// lHeader
			// 
			resources.ApplyResources(this.lHeader, "lHeader");
			this.lHeader.BackColor = System.Drawing.Color.Transparent;
			this.lHeader.Name = "lHeader";
			// 
			// bCancel
			// 
			resources.ApplyResources(this.bCancel, "bCancel");
			this.bCancel.Name = "bCancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bDelete
			// 
			resources.ApplyResources(this.bDelete, "bDelete");
			this.bDelete.Name = "bDelete";
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// panInput
			// 
			this.panInput.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panInput.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panInput.Controls.Add(this.lueInput);
			this.panInput.Controls.Add(this.lValueHeader);
			this.panInput.Controls.Add(this.meValueInfo);
			this.panInput.Controls.Add(this.lValueLabel);
			resources.ApplyResources(this.panInput, "panInput");
			this.panInput.Name = "panInput";
			// 
			// lueInput
			// 
			resources.ApplyResources(this.lueInput, "lueInput");
			this.lueInput.Name = "lueInput";
			this.lueInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueInput.Properties.Buttons"))))});
			this.lueInput.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueInput.Properties.Columns"), resources.GetString("lueInput.Properties.Columns1"), ((int)(resources.GetObject("lueInput.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueInput.Properties.Columns3"))), resources.GetString("lueInput.Properties.Columns4"), ((bool)(resources.GetObject("lueInput.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueInput.Properties.Columns6"))))});
			this.lueInput.Properties.DataSource = this.pERMITBindingSource;
			this.lueInput.Properties.DisplayMember = "ValPermitFullName";
			this.lueInput.Properties.DropDownRows = 16;
			this.lueInput.Properties.NullText = resources.GetString("lueInput.Properties.NullText");
			this.lueInput.Properties.PopupWidth = 600;
			this.lueInput.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lueInput.Properties.ValueMember = "PermitID";
			// 
			// pERMITBindingSource
			// 
			this.pERMITBindingSource.DataMember = "Permit";
			this.pERMITBindingSource.DataSource = this.permitDataSet;
			// 
			// permitDataSet
			// 
			this.permitDataSet.DataSetName = "PermitDataSet";
			this.permitDataSet.EnforceConstraints = false;
			this.permitDataSet.Locale = new System.Globalization.CultureInfo("nb-NO");
			this.permitDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lValueHeader
			// 
			resources.ApplyResources(this.lValueHeader, "lValueHeader");
			this.lValueHeader.Name = "lValueHeader";
			// 
			// meValueInfo
			// 
			resources.ApplyResources(this.meValueInfo, "meValueInfo");
			this.meValueInfo.Name = "meValueInfo";
			this.meValueInfo.Properties.AllowFocused = false;
			this.meValueInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("meValueInfo.Properties.Appearance.BackColor")));
			this.meValueInfo.Properties.Appearance.Options.UseBackColor = true;
			this.meValueInfo.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("meValueInfo.Properties.AppearanceDisabled.BackColor")));
			this.meValueInfo.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.meValueInfo.Properties.ReadOnly = true;
			this.meValueInfo.TabStop = false;
			// 
			// lValueLabel
			// 
			resources.ApplyResources(this.lValueLabel, "lValueLabel");
			this.lValueLabel.Name = "lValueLabel";
			// 
			// lInputHeader
			// 
			resources.ApplyResources(this.lInputHeader, "lInputHeader");
			this.lInputHeader.Name = "lInputHeader";
			// 
			// lInputLabel
			// 
			resources.ApplyResources(this.lInputLabel, "lInputLabel");
			this.lInputLabel.Name = "lInputLabel";
			// 
			// amMain
			// 
			this.amMain.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.aNothing});
			this.amMain.ImageList = null;
			this.amMain.ShowTextOnToolBar = false;
			this.amMain.Tag = null;
			// 
			// aNothing
			// 
			this.aNothing.Checked = false;
			this.aNothing.Enabled = true;
			this.aNothing.Hint = null;
			this.aNothing.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.aNothing, "aNothing");
			this.aNothing.Visible = true;
			this.aNothing.Update += new System.EventHandler(this.aNothing_Update);
			// 
			// sMain
			// 
			this.sMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mtlText,
            this.mtlSpacer});
			resources.ApplyResources(this.sMain, "sMain");
			this.sMain.Name = "sMain";
			// 
			// mtlText
			// 
			this.mtlText.Name = "mtlText";
			resources.ApplyResources(this.mtlText, "mtlText");
			this.mtlText.Spring = true;
			// 
			// mtlSpacer
			// 
			resources.ApplyResources(this.mtlSpacer, "mtlSpacer");
			this.mtlSpacer.BackColor = System.Drawing.SystemColors.Control;
			this.mtlSpacer.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.mtlSpacer.Name = "mtlSpacer";
			// 
			// panLower
			// 
			this.panLower.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panLower.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panLower.Controls.Add(this.panInput);
			resources.ApplyResources(this.panLower, "panLower");
			this.panLower.Name = "panLower";
			// 
			// PermitDeleteForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panLower);
			this.Controls.Add(this.sMain);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.panHeader);
			this.Controls.Add(this.lInputHeader);
			this.Controls.Add(this.lInputLabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PermitDeleteForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.panHeader.ResumeLayout(false);
			this.panInput.ResumeLayout(false);
			this.panInput.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueInput.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pERMITBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.permitDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meValueInfo.Properties)).EndInit();
			this.sMain.ResumeLayout(false);
			this.sMain.PerformLayout();
			this.panLower.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Event Handlers

		private void bDelete_Click(object sender, System.EventArgs e) {
			// Setting DialogResult closes a modal form: Delete returns Yes and the Cancel button
			// returns No, which differs from the Cancel result that Escape gives.
			DialogResult = DialogResult.Yes;
		}

		private void bCancel_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.No;
		}
		/// <summary>
		/// Handler that closes the dialog when Escape is pressed.
		/// </summary>
		/// <param name="msg">
		/// The WinMsg to process.
		/// </param>
		/// <param name="keyData">
		/// One of the Flags values that represents the key to process.
		/// </param>
		/// <returns>
		/// True if the character was processed by the control; otherwise, false.
		/// </returns>
		[System.Security.Permissions.SecurityPermission(
			System.Security.Permissions.SecurityAction.LinkDemand, 
			Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(
			ref Message msg, Keys keyData) {
			// Escape closes the dialog only when it is shown modally. Otherwise the key goes to
			// the base handling, and returning true marks Escape as handled.
			if ((keyData == Keys.Escape) && Modal) {
				DialogResult = DialogResult.Cancel;
				}
			else {
				return base.ProcessCmdKey(ref msg, keyData);
				}
			return true;
			}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets value to delete.
		/// </summary>
		/// <param name="itemId">
		/// Value ID.
		/// </param>
		public void SetItemId(int itemId) {
			// The order matters: Search looks the row up in, and filters, the table that
			// FillLookUp has just loaded.
			FillLookUp();
			Search(itemId);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the selected 'NewPermitID'.
		/// </summary>
		public int NewItemId {
			get {
				// A null EditValue converts to 0, so with no replacement chosen this returns 0.
				return Convert.ToInt32(lueInput.EditValue);
				}
			}

		#endregion

		#region Private Methods

        private void FillLookUp() {
            Pellavo.Data.Common.PermitTable binding = permitDataSet.PermitTable;
            // Clearing first drops rows from an earlier SetItemId call, so repeated calls don't
            // duplicate permits.
            binding.Clear();
            DataSetRules.FillDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings,
                binding.DataSet, binding, binding.ColPermitFullName.ColumnName);
        }

        private void Search(int refID) {
			// The reset comes first, so a failed or empty lookup leaves the state Undefined and
			// the finally block shows the disabled layout.
			_deletionState = DeletionState.Undefined;
			try
			{
				Pellavo.Data.Common.PermitTableRow row = permitDataSet.PermitTable.NewRow();
				// When no row matches refID, the state stays Undefined and the info memo keeps its
				// previous text.
				if (DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, permitDataSet.PermitTable, refID, row))
				{
					_deletionState = 
						_rules.CanDeleteData(refID)
						? DeletionState.CanDelete : DeletionState.CanNotDelete;
					meValueInfo.EditValue = GetRedable(row);
				}
				// The filter narrows the replacement list to the rows whose PermitID differs from
				// refID, for example "PermitID <> 42". It is set only when no exception is thrown
				// before it.
				pERMITBindingSource.Filter = 
					permitDataSet.PermitTable.ColPermitID.ColumnName + " <> " + refID.ToString();
			}
			catch (Exception ex)
			{
				Caltevan.Common.Logger.LogError(ex);
				ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error,
					Strings.GETERROR,
					ex.ToString());
			}
			finally
			{
				// This runs on both success and failure, so the display always matches the state.
				// Passing true also sets the header text.
				SetDisplay(_deletionState, true);
			}
			
		}

		/// <summary>
		/// Gets a useful a string that identifies the <see cref="Pellavo.Data.Common.PermitTableRow"/>.
		/// </summary>
		private static string GetRedable(Pellavo.Data.Common.PermitTableRow row) {
			return Field.ToString(row.ValPermitFullName );
		}

		/// <summary>
		/// Passes false so the header text set by Search is kept while enabled states are
		/// refreshed. In the CanNotDelete state this is what turns Delete on once a replacement is
		/// picked.
		/// </summary>
		private void aNothing_Update(object sender, System.EventArgs e) {
			SetDisplay(_deletionState, false);
		}

		/// <summary>
		/// CanDelete gives a green header, Delete enabled and the lookup locked. CanNotDelete gives
		/// an info-coloured header, the lookup enabled and Delete only when it has a value. Any
		/// other state disables both.
		/// </summary>
		private void SetDisplay(int state, bool resetText) {
			switch (state) {
				case DeletionState.CanDelete:
					if (resetText) {
						lHeader.Text = lInputHeader.Text;
						}
					bDelete.Enabled = true;
					lueInput.Enabled = false;
					this.lueInput.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
					
					panHeader.BackColor = System.Drawing.Color.FromArgb(205, 237, 211);
					panHeader.BackColor2 = panHeader.BackColor;
					break;
				case DeletionState.CanNotDelete:
					if (resetText) {
						lHeader.Text = lInputLabel.Text;
						}
					// Delete stays disabled until Field.HasValue reports a value in the
					// replacement lookup.
					bDelete.Enabled = Field.HasValue(lueInput.EditValue);
					lueInput.Enabled = true;
					this.lueInput.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
					panHeader.BackColor = System.Drawing.SystemColors.Info;
					panHeader.BackColor2 = panHeader.BackColor;
					break;
				default:
					bDelete.Enabled = false;
					lueInput.Enabled = false;
					this.lueInput.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
					
					panHeader.BackColor = System.Drawing.SystemColors.Window;
					panHeader.BackColor2 = System.Drawing.SystemColors.Control;
					break;
				}
			}
		#endregion

		#region public override void ShowMessage(PanelMessageType type, string text, string info)

		public override void ShowMessage(
			Caltevan.Windows.Forms.PanelMessageType type, string text, string info) {

			// Routes messages to the status-strip labels, with Strings.SYSTEMERROR passed as the
			// extra text argument.
			ShowMessage(mtlText, mtlSpacer, type, text, info, Strings.SYSTEMERROR);

		}
		#endregion
	}
	#endregion
}
