/*
 * Moves stock from a source catalog number to a target catalog number in the catalog set by CatID.
 * Leaving either entry box runs its Validated handler, which looks up the row through
 * SeekCatalogItem and fills the read-only taxon and type boxes. It also records the row's ids in
 * the shared int fields. UpdateStoreButton checks those fields after every change, and StoreItem
 * passes them to catalogRules. CatID should be set before the user types, because every lookup and
 * the update filter on it.
 */
namespace WinApp.Forms
{
	using System;
	using System.Security.Permissions;
	using System.Windows.Forms;

	using Caltevan.Common;
	using Caltevan.Data.Rules;
	using Caltevan.Windows.Forms;
	using Caltevan.XtraEditors;

	using Pellavo.Data.Common;
	using Pellavo.Data.Rules;

	public partial class OutStockForm : BaseForm
	{

		private int catId;
		/// <summary>
		/// Only a valid source lookup sets this; zero means there is no usable source and keeps the
		/// store button disabled.
		/// </summary>
		private int stockId;
		private int sourceAltCatItemId;
		private int targetAltCatItemId;

		private StoreCatalogDataSetRules catalogRules = new StoreCatalogDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// One view is reused for every lookup and cleared before each search, so it only ever
		/// holds the latest result.
		/// </summary>
		private CatalogItem01View catalogView = new CatalogItem01View();

		public OutStockForm()
		{
			// Set UIs
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);

			// Set other event handler
			sourceCatNoEdit.Validated += sourceCatNoEdit_Validated;
			targetCatNoEdit.Validated += targetCatNoEdit_Validated;

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			int controlWidth = this.Width + 1;
			this.Width = controlWidth;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a modal form; Cancel returns No, while Escape returns
			// Cancel.
			DialogResult = DialogResult.No;
		}

		private void storeButton_Click(object sender, EventArgs e)
		{
			StoreItem();
		}

		private void sourceCatNoEdit_Validated(object sender, EventArgs e)
		{
			ShowMessage();
			// A new source clears the target box and its id, so a target picked for the old source
			// must be entered again.
			targetAltCatItemId = ClearAltCatNoFIELD(targetCatNoEdit, targetTaxonEdit, targetTypeEdit);
			bool isValidCat = false;
			if (Field.HasValue(sourceCatNoEdit.EditValue))
			{
				CatalogItem01ViewRow dr;
				dr = SeekCatalogItem(sourceCatNoEdit.EditValue);
				// A row counts only if it exists and its ValStatus is not 0; anything else shows a
				// warning.
				if ((dr != null) && (dr.ValStatus.Equals(0) == false))
				{
					sourceAltCatItemId = Convert.ToInt32(dr.ValAltCatItemID);
					stockId = Convert.ToInt32(dr.ValStockID);
					sourceTaxonEdit.EditValue = dr.ValTaxonName;
					sourceTypeEdit.EditValue = dr.ValTypeName;
					isValidCat = true;
				}
				else
				{
					ShowMessage(PanelMessageType.Warning, Strings.CATNOINV);
				}
			}

			// Empty or invalid input resets all source state, so UpdateStoreButton sees stockId 0
			// and disables storing.
			if (isValidCat == false)
			{
				sourceAltCatItemId = 0;
				stockId = 0;
				sourceTaxonEdit.EditValue = null;
				sourceTypeEdit.EditValue = null;
			}

			UpdateStoreButton();
		}

		private void targetCatNoEdit_Validated(object sender, EventArgs e)
		{
			ShowMessage();
			bool isValidCat = false;
			if (Field.HasValue(targetCatNoEdit.EditValue))
			{
				CatalogItem01ViewRow dr;
				dr = SeekCatalogItem(targetCatNoEdit.EditValue);
				if ((dr != null) && (dr.ValStatus.Equals(0) == false))
				{
					targetAltCatItemId = Convert.ToInt32(dr.ValAltCatItemID);
					targetTaxonEdit.EditValue = dr.ValTaxonName;
					targetTypeEdit.EditValue = dr.ValTypeName;
					isValidCat = true;
				}
				else
				{
					ShowMessage(PanelMessageType.Warning, Strings.CATNOINV);
				}
			}

			if (isValidCat == false)
			{
				targetAltCatItemId = 0;
				targetTaxonEdit.EditValue = null;
				targetTypeEdit.EditValue = null;
			}

			UpdateStoreButton();
		}

		public int CatID
		{
			get
			{
				return catId;
			}

			set
			{
				catId = value;
			}
		}

		/// <summary>
		/// Returns a row only when the search yields exactly one match; no match or several matches
		/// give null. Exceptions are logged and also give null, so callers treat a failed lookup
		/// like an unknown number.
		/// </summary>
		private CatalogItem01ViewRow SeekCatalogItem(object catNo)
		{
			try
			{
				CatalogItem01ViewRow dr = null;
				if (Field.HasValue(catNo) == false)
				{
					return null;
				}

				catalogView.Clear();

				dr = catalogView.NewRow();
				dr.ValCatID = catId;
				dr.ValCatNo = catNo;
				DataSetRules.SeekDataDirect(DbConfig.DbSettings, catalogView, dr, null);
				if (catalogView.Count == 1)
				{
					dr = catalogView[0];
				}
				else
				{
					dr = null;
				}

				return dr;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns 0 so the caller can reset the matching id in the same assignment.
		/// </summary>
		private static int ClearAltCatNoFIELD(DevExpress.XtraEditors.TextEdit catNoEdit, DevExpress.XtraEditors.TextEdit taxonEdit, DevExpress.XtraEditors.TextEdit typeEdit)
		{
			catNoEdit.EditValue = null;
			taxonEdit.EditValue = null;
			typeEdit.EditValue = null;
			return 0;
		}

		/// <summary>
		/// Example: with stockId 12, source id 5 and target id 5, the button is disabled; changing
		/// the target to 7 enables it.
		/// </summary>
		private void UpdateStoreButton()
		{
			bool visible = true;

			if (stockId == 0)
			{
				visible = false;
			}

			if (sourceAltCatItemId == targetAltCatItemId)
			{
				visible = false;
			}

			storeButton.Enabled = visible;
		}

		private void StoreItem()
		{
			try
			{
				ShowMessage(PanelMessageType.Warning, Strings.STOREWAIT);
				Cursor.Current = Cursors.WaitCursor;

				// Update Catalog
				if (catalogRules.UpdateEmptyCatalogItem(catId, stockId, sourceAltCatItemId, targetAltCatItemId))
				{
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
					// Clear catalog values
					sourceAltCatItemId = ClearAltCatNoFIELD(sourceCatNoEdit, sourceTaxonEdit, sourceTypeEdit);
					targetAltCatItemId = ClearAltCatNoFIELD(targetCatNoEdit, targetTaxonEdit, targetTypeEdit);
					stockId = 0;

					UpdateStoreButton();
				}
				else
				{
					ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
				}
			}
			catch (Exception e)
			{
				Logger.LogError(e);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, e.ToString());
			}
			finally
			{
				// Runs after success or failure, putting focus back on the source entry and
				// restoring the cursor.
				this.sourceCatNoEdit.Focus();
				Cursor.Current = Cursors.Default;
			}
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Cancel control
			if (keyData == Keys.Escape)
			{
				// Escape closes the form only when it is shown modally; otherwise the key goes on
				// to the base handling.
				if (Modal)
				{
					DialogResult = DialogResult.Cancel;
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			ShowMessage(messageStatusLabel, infoStatusLabel, type, text, info, Strings.SYSTEMERROR);
		}
	}
}
