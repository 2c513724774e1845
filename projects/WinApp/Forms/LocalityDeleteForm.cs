/*
 * Shows a Yes/No dialog for deleting one locality record. If the record cannot simply be deleted,
 * the user can pick another locality from a searchable lookup. A caller passes the record's ID to
 * SetItemId, which loads the row and asks LocalityDataSetRules whether it can be deleted. The
 * answer is kept as a state code in mDeleteResult: 0 for not loaded, 1 for deletable, 2 for not
 * deletable. SetButtonState turns that code into the title, header colour and enabled controls,
 * and the refresh action reruns it so Yes follows the lookup choice. Lookup rows are fetched on
 * demand from the loaded record's country, ocean and division, and the caller reads the chosen ID
 * through NewItemId.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public class LocalityDeleteForm : BaseForm
	{
		/// <summary>
		/// State code shared by GetLocalityData, SetButtonState and mRefresh_Update: 0 means no
		/// record was loaded or the load failed, 1 means the record can be deleted, 2 means it
		/// cannot. Any other value falls into the disabled default branch.
		/// </summary>
		private int						mDeleteResult				= 0;
		/// <summary>
		/// Created by the field initializer, which runs before the constructor body, so
		/// DbConfig.DbSettings and StaticDataSet.LookupData must already be usable when the form is
		/// constructed.
		/// </summary>
		private LocalityDataSetRules	mLocalityDataSetRules		= new LocalityDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// DBNull.Value means "no filter". When the lookup text is empty, edtLookUp_FillLookUpTable
		/// copies a non-null value here into the search row.
		/// </summary>
		private object					mCountryCode				= DBNull.Value;
		private object					mOceanID					= DBNull.Value;
		/// <summary>
		/// Text the lookup searches with when the user has typed nothing. It is built in
		/// GetLocalityData from the loaded record's country, ocean and division.
		/// </summary>
		private string					mLookUpDialogStartValue		= string.Empty;

		private Caltevan.Windows.Forms.HeaderPanel					pnButtonFrame;
		private System.Windows.Forms.Label						lbTitle;
		private Caltevan.Windows.Forms.Panel						pnCenter;
		private System.Windows.Forms.Label						lbLookUp;
		private System.Windows.Forms.Label						lbFeedback;
		private System.Windows.Forms.Button						btNo;
		private System.Windows.Forms.Button						btYes;
		private DevExpress.XtraEditors.MemoEdit					edtFeedback;
		private System.Windows.Forms.Label						lbBody;
		private System.Windows.Forms.Label						lbQuestion;
		private Caltevan.XtraEditors.LookDynEdit					edtLookUp;
		private Caltevan.Windows.Forms.ActionList					mActionList;
		private Caltevan.Windows.Forms.Action						mRefresh;
		private Pellavo.Data.Common.LocalityDataSet				localityDataSet;
		private System.Windows.Forms.BindingSource				bindingSource;
		private System.Windows.Forms.StatusStrip				mStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel		mMessageStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel		mCurrentStateStatusLabel;
		private Caltevan.Windows.Forms.Panel						pnMiddle;
		private System.ComponentModel.IContainer				mComponents;

		#region Windows Form Designer generated code

		public LocalityDeleteForm()
		{
			//
			// Required for Window Designer
			//

			DesignerInitialization();

			Utility.ScaleEditorButton(this);
			// Reworks the designer-supplied texts of both labels. SetButtonState later copies one
			// of them into the title, depending on the delete state.
			lbQuestion.Text = lbQuestion.Text.Replace("Delete", "Confirmation");
			lbBody.Text = lbBody.Text.Replace("Delete", "Confirmation");
			// Rows for the lookup are not preloaded. They are fetched through this event each time
			// the editor needs to fill its list.
			edtLookUp.Properties.FillLookUpTable += new FillLookUpTableEventHandler(edtLookUp_FillLookUpTable);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components registered in mComponents are disposed here. Child controls are
			// released through base.Dispose.
			if (disposing && (mComponents != null))
			{
				mComponents.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This code is required for Window Designer support.
		/// </summary>
		private void DesignerInitialization()
		{
			mComponents = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalityDeleteForm));
			this.pnButtonFrame = new Caltevan.Windows.Forms.HeaderPanel();
			this.lbTitle = new System.Windows.Forms.Label();
			this.btNo = new System.Windows.Forms.Button();
			this.btYes = new System.Windows.Forms.Button();
			this.pnCenter = new Caltevan.Windows.Forms.Panel();
			this.edtLookUp = new Caltevan.XtraEditors.LookDynEdit();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.mComponents);
			this.localityDataSet = new Pellavo.Data.Common.LocalityDataSet();
			this.lbLookUp = new System.Windows.Forms.Label();
			this.edtFeedback = new DevExpress.XtraEditors.MemoEdit();
			this.lbFeedback = new System.Windows.Forms.Label();
			this.lbBody = new System.Windows.Forms.Label();
			this.lbQuestion = new System.Windows.Forms.Label();
			this.mActionList = new Caltevan.Windows.Forms.ActionList(this.mComponents);
			this.mRefresh = new Caltevan.Windows.Forms.Action(this.mComponents);
			this.mStatusStrip = new System.Windows.Forms.StatusStrip();
			this.mMessageStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mCurrentStateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.pnMiddle = new Caltevan.Windows.Forms.Panel();
			this.pnButtonFrame.SuspendLayout();
			this.pnCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtLookUp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.localityDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtFeedback.Properties)).BeginInit();
			this.mStatusStrip.SuspendLayout();
			this.pnMiddle.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnButtonFrame
			// 
			this.pnButtonFrame.BackColor = System.Drawing.SystemColors.Window;
			this.pnButtonFrame.BackColor2 = System.Drawing.SystemColors.Window;
			this.pnButtonFrame.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnButtonFrame.Controls.Add(this.lbTitle);
			resources.ApplyResources(this.pnButtonFrame, "pnButtonFrame");
			this.pnButtonFrame.Name = "pnButtonFrame";
			// 
			// lbTitle
			// 
			resources.ApplyResources(this.lbTitle, "lbTitle");
			this.lbTitle.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle.Name = "lbTitle";
			// 
			// btNo
			// 
			resources.ApplyResources(this.btNo, "btNo");
			this.btNo.Name = "btNo";
			this.btNo.Click += new System.EventHandler(this.btNo_Click);
			// 
			// btYes
			// 
			resources.ApplyResources(this.btYes, "btYes");
			this.btYes.Name = "btYes";
			this.btYes.Click += new System.EventHandler(this.btYes_Click);
			// 
			// pnCenter
			// 
			this.pnCenter.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnCenter.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnCenter.Controls.Add(this.edtLookUp);
			this.pnCenter.Controls.Add(this.lbLookUp);
			this.pnCenter.Controls.Add(this.edtFeedback);
			this.pnCenter.Controls.Add(this.lbFeedback);
			resources.ApplyResources(this.pnCenter, "pnCenter");
			this.pnCenter.Name = "pnCenter";
			// 
			// edtLookUp
			// 
			resources.ApplyResources(this.edtLookUp, "edtLookUp");
			this.edtLookUp.Name = "edtLookUp";
			this.edtLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtLookUp.Properties.Buttons"))))});
			this.edtLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("edtLookUp.Properties.Columns"))), ((string)(resources.GetObject("edtLookUp.Properties.Columns1"))), ((int)(resources.GetObject("edtLookUp.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("edtLookUp.Properties.Columns3"))), ((string)(resources.GetObject("edtLookUp.Properties.Columns4"))), ((bool)(resources.GetObject("edtLookUp.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("edtLookUp.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("edtLookUp.Properties.Columns7"))))});
			// The editor shows rows from bindingSource, which is bound to
			// localityDataSet.LocalityTable. Filling that table in edtLookUp_FillLookUpTable is
			// therefore what fills the drop-down.
			this.edtLookUp.Properties.DataSource = this.bindingSource;
			this.edtLookUp.Properties.DisplayMember = "ValLocalityFull";
			this.edtLookUp.Properties.DropDownRows = 18;
			this.edtLookUp.Properties.ImmediatePopup = true;
			this.edtLookUp.Properties.NullText = resources.GetString("edtLookUp.Properties.NullText");
			this.edtLookUp.Properties.PopupWidth = 700;
			this.edtLookUp.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.edtLookUp.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.edtLookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			// With ValLocID as the value member, EditValue holds the ID of the chosen locality
			// rather than its display text, and NewItemId relies on this.
			this.edtLookUp.Properties.ValueMember = "ValLocID";
			// 
			// bindingSource
			// 
			this.bindingSource.DataMember = "LocalityTable";
			this.bindingSource.DataSource = this.localityDataSet;
			// 
			// localityDataSet
			// 
			this.localityDataSet.DataSetName = "LocalityDataSet";
			// Constraints are off, so rows loaded by the search helpers into LocalityTable are not
			// checked against the dataset's keys or relations.
			this.localityDataSet.EnforceConstraints = false;
			this.localityDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.localityDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lbLookUp
			// 
			resources.ApplyResources(this.lbLookUp, "lbLookUp");
			this.lbLookUp.Name = "lbLookUp";
			// 
			// edtFeedback
			// 
			resources.ApplyResources(this.edtFeedback, "edtFeedback");
			this.edtFeedback.Name = "edtFeedback";
			this.edtFeedback.Properties.AllowFocused = false;
			this.edtFeedback.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtFeedback.Properties.Appearance.BackColor")));
			this.edtFeedback.Properties.Appearance.Options.UseBackColor = true;
			this.edtFeedback.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("edtFeedback.Properties.AppearanceDisabled.BackColor")));
			this.edtFeedback.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.edtFeedback.Properties.ReadOnly = true;
			this.edtFeedback.TabStop = false;
			// 
			// lbFeedback
			// 
			resources.ApplyResources(this.lbFeedback, "lbFeedback");
			this.lbFeedback.Name = "lbFeedback";
			// 
			// lbBody
			// 
			resources.ApplyResources(this.lbBody, "lbBody");
			this.lbBody.Name = "lbBody";
			// 
			// lbQuestion
			// 
			resources.ApplyResources(this.lbQuestion, "lbQuestion");
			this.lbQuestion.Name = "lbQuestion";
			// 
			// mActionList
			// 
			this.mActionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.mRefresh});
			this.mActionList.ImageList = null;
			this.mActionList.ShowTextOnToolBar = false;
			this.mActionList.Tag = null;
			// 
			// mRefresh
			// 
			this.mRefresh.Checked = false;
			this.mRefresh.Enabled = true;
			this.mRefresh.Hint = null;
			this.mRefresh.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.mRefresh, "mRefresh");
			this.mRefresh.Visible = true;
			// The refresh action's Update event is the hook that re-evaluates the button state
			// without rewriting the title.
			this.mRefresh.Update += new System.EventHandler(this.mRefresh_Update);
			// 
			// mStatusStrip
			// 
			this.mStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMessageStatusLabel,
            this.mCurrentStateStatusLabel});
			resources.ApplyResources(this.mStatusStrip, "mStatusStrip");
			this.mStatusStrip.Name = "mStatusStrip";
			// 
			// mMessageStatusLabel
			// 
			this.mMessageStatusLabel.Name = "mMessageStatusLabel";
			resources.ApplyResources(this.mMessageStatusLabel, "mMessageStatusLabel");
			this.mMessageStatusLabel.Spring = true;
			// 
			// mCurrentStateStatusLabel
			// 
			resources.ApplyResources(this.mCurrentStateStatusLabel, "mCurrentStateStatusLabel");
			this.mCurrentStateStatusLabel.BackColor = System.Drawing.SystemColors.Control;
			this.mCurrentStateStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.mCurrentStateStatusLabel.Name = "mCurrentStateStatusLabel";
			// 
			// pnMiddle
			// 
			this.pnMiddle.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnMiddle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnMiddle.Controls.Add(this.pnCenter);
			resources.ApplyResources(this.pnMiddle, "pnMiddle");
			this.pnMiddle.Name = "pnMiddle";
			// 
			// LocalityDeleteForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// With no control box, the form can only be closed through btYes or btNo, which set
			// DialogResult.
			this.ControlBox = false;
			this.Controls.Add(this.pnMiddle);
			this.Controls.Add(this.mStatusStrip);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.Controls.Add(this.pnButtonFrame);
			this.Controls.Add(this.lbBody);
			this.Controls.Add(this.lbQuestion);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocalityDeleteForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.pnButtonFrame.ResumeLayout(false);
			this.pnCenter.ResumeLayout(false);
			this.pnCenter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtLookUp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.localityDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtFeedback.Properties)).EndInit();
			this.mStatusStrip.ResumeLayout(false);
			this.mStatusStrip.PerformLayout();
			this.pnMiddle.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code

		#region Event Handlers

		private void btYes_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and returns this value to the caller
			// of ShowDialog.
			DialogResult = DialogResult.Yes;
		}

		private void btNo_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
		}

		#endregion Event Handlers

		#region Public Methods

		/// <summary>
		/// Must be called before the dialog is shown. It loads the record, sets the delete state
		/// and the lookup defaults, and applies the initial button state.
		/// </summary>
		public void SetItemId(int itemId)
		{
			GetLocalityData(itemId);
		}

		public int NewItemId
		{
			get
			{
				// EditValue holds the ValLocID of the selected row. When nothing is selected and
				// EditValue is null, Convert.ToInt32 yields 0.
				return Convert.ToInt32(edtLookUp.EditValue);
			}
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Resets the state and filters before loading, so a failed or empty lookup leaves
		/// mDeleteResult at 0 and the finally block disables Yes and the lookup. A row with itemId
		/// is loaded into a detached holder row. If found, its full name is shown as feedback and
		/// its country, ocean and division seed mLookUpDialogStartValue.
		/// </summary>
		private void GetLocalityData(int itemId)
		{
			mDeleteResult = 0;

			mCountryCode = DBNull.Value;
			mOceanID = DBNull.Value;

			try
			{
				// NewRow only creates a row with the table's schema; the row serves here as a
				// holder for the looked-up values.
				LocalityTableRow locality = localityDataSet.LocalityTable.NewRow();

				if (DataTableRules.LookupData(DbConfig.DbSettings, localityDataSet.LocalityTable, itemId, locality))
				{
					// For example, if CanDeleteData returns false, the code is 2. SetButtonState
					// then shows the question text and keeps Yes off until a locality is chosen in
					// the lookup.
					mDeleteResult = mLocalityDataSetRules.CanDeleteData(itemId) ? 1 : 2;

					edtFeedback.EditValue = locality.ValLocalityFull;

					// Default LookUp:

					if (Field.HasValue(locality.ValCountryCode))
					{
						mCountryCode = locality.ValCountryCode;
						// For example, a country code of FR makes the start value "FR, " at this
						// point.
						mLookUpDialogStartValue = Field.ToString(locality.ValCountryCode) + ", ";
					}

					if (Field.HasValue(locality.ValOceanID))
					{
						OceanTable oceanTable = StaticDataSet.Code.OceanTable;
						OceanTableRow ocean = oceanTable.NewRow();

						// The ocean text is used only when the ocean ID is found in the shared
						// ocean table; otherwise mOceanID stays DBNull.
						if (DataTableRules.LookupData(DbConfig.DbSettings, oceanTable, locality.ValOceanID, ocean))
						{
							mOceanID = locality.ValOceanID;
							// This assignment replaces whatever the country step wrote, so a found
							// ocean name takes the place of the country text in the start value.
							mLookUpDialogStartValue = ", " + Field.ToString(ocean.ValOceanName) + ", ";
						}
					}

					if (Field.HasValue(locality.ValDiv1Name))
					{
						// Appends the division name to whatever the earlier steps produced. With
						// only a country FR and a division Brittany, the result is "FR, ,
						// Brittany".
						mLookUpDialogStartValue += ", " + Field.ToString(locality.ValDiv1Name);
					}
				}

				// Empties the table so the lookup starts without rows until
				// edtLookUp_FillLookUpTable runs a search.
				localityDataSet.LocalityTable.Clear();
				// Builds a filter such as "<column><>42" for itemId 42. The record being deleted
				// is then never offered as a choice in the lookup, whatever a later search
				// returns.
				bindingSource.Filter = localityDataSet.LocalityTable.ColLocID.ColumnName + "<>" + itemId.ToString();
			}
			catch (Exception exc)
			{
				Logger.LogError(exc);
				ShowMessage(PanelMessageType.Error, Strings.GETERROR, exc.ToString());
			}
			finally
			{
				// Runs even after an exception, with originalText true so the title is set for the
				// final state. If the error came after mDeleteResult was set, the dialog keeps
				// state 1 or 2.
				SetButtonState(mDeleteResult, true);
			}
		}

		private void mRefresh_Update(object sender, EventArgs e)
		{
			// Passes false so the title chosen by GetLocalityData is kept. Only the enabled states
			// and colours are refreshed, which lets Yes follow the lookup selection in state 2.
			SetButtonState(mDeleteResult, false);
		}

		/// <summary>
		/// Maps the delete state onto the dialog. When originalText is true, the title is copied
		/// from lbBody for state 1 or from lbQuestion for state 2. The header colour and the Yes
		/// button and lookup editor are set per state.
		/// </summary>
		private void SetButtonState(int deleteResult, bool originalText)
		{
			switch (deleteResult)
			{
				// Deletable: Yes is enabled at once and the lookup is disabled and greyed, since
				// no other locality is needed.
				case 1:
					if (originalText)
					{
						lbTitle.Text = lbBody.Text;
					}
					btYes.Enabled = true;
					edtLookUp.Enabled = false;
					edtLookUp.Properties.Appearance.BackColor = SystemColors.Control;
					pnButtonFrame.BackColor = Color.FromArgb(205, 237, 211);
					pnButtonFrame.BackColor2 = pnButtonFrame.BackColor;
					break;
				// Not deletable: Yes becomes available only once the lookup holds a value. The
				// lookup's enabled state and background are left as they are.
				case 2:
					if (originalText)
					{
						lbTitle.Text = lbQuestion.Text;
					}
					btYes.Enabled = Field.HasValue(edtLookUp.EditValue);
					pnButtonFrame.BackColor = SystemColors.Info;
					pnButtonFrame.BackColor2 = pnButtonFrame.BackColor;
					break;
				// Covers state 0 and any unexpected code: both Yes and the lookup are disabled, so
				// the user can only answer No.
				default:
					btYes.Enabled = false;
					edtLookUp.Enabled = false;
					edtLookUp.Properties.Appearance.BackColor = SystemColors.Control;
					pnButtonFrame.BackColor = SystemColors.Window;
					pnButtonFrame.BackColor2 = SystemColors.Control;
					break;
			}
		}

		/// <summary>
		/// Runs a database search for the lookup. An empty typed text falls back to
		/// mLookUpDialogStartValue. The search row carries the name pattern from Field.LikeValue.
		/// Only when that pattern has no value are the stored country and ocean used as criteria.
		/// Results land in LocalityTable, where bindingSource's filter hides the record being
		/// deleted.
		/// </summary>
		private void edtLookUp_FillLookUpTable(object sender, FillLookUpTableEventArgs e)
		{
			string localityName = Field.ToString(e.DisplayValue);

			if (localityName.Length == 0)
			{
				localityName = mLookUpDialogStartValue;
			}

			// Clears previous results so each search shows only its own rows.
			localityDataSet.LocalityTable.Clear();
			LocalityTableRow row = localityDataSet.LocalityTable.NewRow();
			// The row is never added to the table; it only carries the search criteria passed to
			// SeekDataDirect.
			row.ValLocalityFull = Field.LikeValue(localityName);

			if (!Field.HasValue(row.ValLocalityFull))
			{
				if (Field.HasValue(mCountryCode))
				{
					row.ValCountryCode = mCountryCode;
				}

				if (Field.HasValue(mOceanID))
				{
					row.ValOceanID = mOceanID;
				}
			}

			// Searches with the criteria row and passes the full-name column name, filling
			// localityDataSet.LocalityTable with the results.
			DataSetRules.SeekDataDirect(DbConfig.DbSettings, localityDataSet, row, localityDataSet.LocalityTable.ColLocalityFull.ColumnName);
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Routes messages to the status strip labels, with Strings.SYSTEMERROR passed as the
			// last argument of the base overload.
			ShowMessage(mMessageStatusLabel, mCurrentStateStatusLabel, type, text, info, Strings.SYSTEMERROR);
		}

		#endregion Private Methods

	}
}
