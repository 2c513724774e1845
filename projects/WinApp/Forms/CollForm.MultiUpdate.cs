using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.Common;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Security.Permissions;

using Caltevan.Data.Rules;
using Pellavo.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;

using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	/// <summary>
	/// Displays the entire collection record and allows inline editing from the Desktop main client.
	/// </summary>
	public partial class CollForm : ChildForm, ICollFormPopup
	{
		#region Overrides

		/// <inheritdoc/>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.F9)
			{
				storeButton.PerformClick();
			}
			else if(keyData == Keys.F8)
			{
				// F8 reloads only if the current edits can be left. Returning false lets the key
				// go on to the default handling.
				if(!CanDeactivate())
					return false;
				
				ReloadData();
				accNoEdit.Focus();				
			}
			else if(keyData == Keys.Escape && Modal)
			{
				DialogResult = DialogResult.Cancel;
			}
			else 
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Returns true so the handled keys F9, F8 and Escape in a modal form do not reach the
			// focused control.
			return true;
		}

		#endregion

		#region ISearchForm Members

		/// <inheritdoc />
		public override object RetrieveData(string key)
		{
			if(key == null)
				return null;

			if(key.Equals("CollHasReadOnlyMappings"))
			{
				int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			    return (codeRules.GetMappingType(codeData, collectionData.CollObjectTable.TableName, collid) == 2 ? true : false);
			}

			return null;
		}

		#endregion

		#region Attach

		/// <inheritdoc />
		public override void ParentToolStrip(ToolStripPanel panel, bool visible)
		{
			if(visible)
				panel.Join(toolStrip);
			else 
				panel.Controls.Remove(toolStrip);
		}

		/// <inheritdoc />
		public override void ParentMenuStrip(MenuStrip strip, bool visible)
		{
			if(visible)
				ToolStripManager.Merge(menuStrip, strip);
			else 
				ToolStripManager.RevertMerge(strip, menuStrip);

			menuStrip.Visible = false;
		}

		/// <inheritdoc />
		public override void ParentStatusStrip(StatusStrip strip, bool visible)
		{
			if(visible)
			{
				// The parent status strip is emptied first, so only this form's items show after
				// the merge.
				strip.Items.Clear();
				ToolStripManager.Merge(statusStrip, strip);
			}
			else
				ToolStripManager.RevertMerge(strip, statusStrip);

			statusStrip.Visible = false;
		}

		/// <inheritdoc />
		public override void ShowModified(string moduser, string moddate)
		{
			modifiedLabel.Text = moduser.Trim() + @"  " + moddate.Trim();
		}
		#endregion

		#region DataGrid
		
		/// <summary>
		/// Shows current position and total rows.
		/// </summary>
		void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		    DevExpress.XtraGrid.Views.Base.BaseView dataGrid = sender as DevExpress.XtraGrid.Views.Base.BaseView;
			if(dataGrid == null || dataGrid.DataRowCount == 0)
			{
				rowCountLabel.Text = String.Empty;
				return;
			}
			try
			{
				// A negative handle means no data row has focus, so only the total is shown.
				if(e.FocusedRowHandle < 0)
					rowCountLabel.Text = dataGrid.DataRowCount.ToString();
				else
					rowCountLabel.Text = string.Format("{0}  /  {1}", (e.FocusedRowHandle + 1).ToString(), dataGrid.DataRowCount.ToString());
			}
			catch
			{
				rowCountLabel.Text = string.Empty;
			}
		}
		#endregion

		/// <summary>
		/// This is not a specific message method but I have put it here since it's common.
		/// </summary>
		/// <inheritdoc/>
		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			ShowMessage(messageLabel, detailLabel, type, text, info, Strings.SYSTEMERROR);
		}

		/// <summary>
		/// Shows this form modally for selected multiple records. We use another form 
		/// instance, so we can keep this one alive. 
		/// </summary>
		public void ShowForMultiUpdate()
		{
			// Check access level. Return if no access.
			if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.Full))
				return;

			// Return if no records are selected.
			if(collectionGrid.GetSelectedRows().Length == 0)
				return;

			ShowMessage();
			
			// Create a popup form.
			if(multiUpdateForm == null)
			{
				// The popup form is created once and reused for every later multi-update.
				// titleFormat is captured before the first title change, because after that the
				// label already holds a formatted count.
				multiUpdateForm = new CollForm();
				multiUpdateForm.Size = Size - new Size(50, 50);
				titleFormat = multiUpdateForm.titleLabel.Text;
				multiUpdateForm.Text = string.Format(titleFormat, multiUpdateForm.captionLabel.Text);
			}

			// Get object ids.
			trackedObjects.Clear();
			// The selected handles can point to the same object more than once, so the ids are
			// de-duplicated here. The count in the popup title is the number of distinct objects.
			foreach(int handle in collectionGrid.GetSelectedRows())
			{
				CollObject01ViewRow row = collectionGrid.GetDataRow(handle) as CollObject01ViewRow;
				if(row == null) continue;
				if(!trackedObjects.Contains(row.ValObjectID))
					trackedObjects.Add(row.ValObjectID);
			}
			
			// Tell the popup to load the data. 
			multiUpdateForm.trackedObjects = trackedObjects;
			multiUpdateForm.titleLabel.Text = string.Format(titleFormat, trackedObjects.Count);
			// ShowDialog blocks until the popup closes, so isStored is read only after the user
			// has finished.
			multiUpdateForm.ShowAsMultiUpdatePopup(this);
			
			// Upon OK, make the grid source reload data.
			if(multiUpdateForm.isStored)
			    ReloadSelectedRows(trackedObjects);
		}

		#region Misc

		/// <summary>
		/// Initiates this form for a modal display for to update multiple objects.
		/// </summary>
		void ShowAsMultiUpdatePopup(IWin32Window owner)
		{
			// isStored is reset on each show, so a store from an earlier popup never triggers a
			// reload.
			isPopupMode = true;
			isStored = false;

			FormBorderStyle = FormBorderStyle.Sizable;
			ShowIcon = false;
			ControlBox = true;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;

			Utility.SetToolbarHeight(toolStripPanel, AppConfig.GlobalOptions.LargeToolbar);

			// If not parent to this form will appear behind the main window.
			BringToFront();

			// Clear main status strip for messages.
			ShowMessage();
			ShowDialog(owner);
		}

		void SetReadOnlyLayout()
		{
			if(!isPopupMode)
				return;

			// There is plenty of room so we remove color border.
			headerPanel.Height = 1;

			// Tool strips.
			toolStrip.Visible = false;
			editToolStrip.Visible = true;
			menuData.Visible = false;
			editMenuItem.Visible = true;

			// Panels.
			editPanel.Visible = false;
			viewPanel.Visible = true;
			toggleAction.Visible = true;

			// Hide tabs.
			docsPage.PageVisible = false;
			imageTab.PageVisible = false;
			eventTab.PageVisible = false;

			// Settings to prevent readonly controls from being painted with an empty box.
			multiEditRow.PropertiesCollection[0].ReadOnly = true;
			multiEditRow.PropertiesCollection[1].ReadOnly = true;
			
			// We don't want these rows since it's indeterminable.
			detailRow.Visible = false;
			linkRow.Visible = false;

			// Prepare the attribute panel.
			attributePanel.Enabled = false;
			attributeGrid.OptionsView.ShowColumnHeaders = false;

			// Prepare the docs panel.
			permitPanel.Enabled = false;
			extRelationGrid.OptionsView.ShowColumnHeaders = false;
		}

	    #region Store Data Method

		/// <summary>
		/// Copies the values entered on this form onto every tracked object, one object at a time.
		/// It stops at the first object whose load or store fails, so objects earlier in the list
		/// stay stored and later ones are left untouched. In that case isStored stays false.
		/// </summary>
		void StoreChanges()
		{
			if(!collectionRules.HasChanges(collectionData))
			{
				ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
				return;
			}

			ShowMessage();
			MsgForm box = new MsgForm();
			try
			{
				box.ShowIcon = MessageBoxIcon.Question;
				box.ShowMsg = Strings.CONFIRMRECUPDATE;
				box.ShowDesc = Strings.RECUPDATE;
				box.ShowButtons = MessageBoxButtons.OKCancel;

				// Only Yes counts as a confirm. Any other result, including Cancel, leaves the
				// data unstored.
				if(box.ShowDialog(this) != DialogResult.Yes)
					return;
			}
			finally
			{
				box.Dispose();
			}

			CollectionDataSet workSet = new CollectionDataSet();
			CollObjectTableRow workCollObject;
			CollObjectAttrTableRow tempAttr, workAttr;
			DetHistoryTableRow tempHist;
			CollObjectPermitTableRow tempPermit;
			CollObjectDocTableRow tempDoc;
			CollObjectPublTableRow tempPubl;
			CollObjectWebLinkTableRow tempWeblink;
			string line;
			int histIndex, attrIndex, permitIndex, docIndex;
			bool dataPassed = true;
			
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
				Cursor.Current = Cursors.WaitCursor;
				
				// End current edits.
				Utility.EndCurrentEdits(this, components, collectionData);
				
				// Call the store method for each selected record.
				for(int i = 0; i < trackedObjects.Count; i++)
				{
					// Update root record.
					workSet.Clear();
					// The work set is cleared for each object, so the rows from one object never
					// reach the next object's store call.
					workCollObject = workSet.CollObjectTable.NewRow();
					workCollObject.ValObjectID = trackedObjects[i];

					// Remember that the collectionGrid dataview includes all non-key columns in CollObject, so the get call will 
					// return all rows in all col. In the copy method we manually copy column by column via column index which 
					// will ignore what's outside of the grid control.
					collectionRules.GetData(workSet, (DataRow)workCollObject);
					// If GetData found no row for this id, the key comes back as DBNull. The loop
					// stops here instead of storing a blank record.
					if(workSet.CollObjectTable[0].ValObjectID == System.Convert.DBNull)
					{
						ShowMessage(PanelMessageType.Error, Strings.GETERROR);
						dataPassed = false;
						break;
					}
					// Only the fields the user filled in are copied, because CopyRowValues skips
					// empty source values. Each object keeps its own values for every field left
					// blank on this form.
					CopyRowValues(collectionData.CollObjectTable[0], workSet.CollObjectTable[0]);
					// This must run after the root copy, because it checks which determination
					// fields the copy changed on dest.
					UpdateDetHistory(collectionData.CollObjectTable[0], workSet.CollObjectTable[0], workSet);
					CopyRowValues(collectionData.CollObjectParentageTable[0], workSet.CollObjectParentageTable[0]);

					// Det history.
					for(histIndex = 0; histIndex < collectionData.DetHistoryTable.Count; histIndex++)
					{
						// We add here since it doesn't exist.
						tempHist = workSet.DetHistoryTable.NewRow();
						CopyRowValues(collectionData.DetHistoryTable[histIndex], tempHist);
						workSet.DetHistoryTable.AddRow(tempHist);
					}

					// Attributes. Since we grouped attributes we can't assume the columns will be in the same order. We must match columns because after the first update,
					// there will exist and unknown amount of records for each set, since we cant copy identification to next set.
					for(attrIndex = 0; attrIndex < collectionData.CollObjectAttrTable.Count; attrIndex++)
					{
						// Attributes are matched by column id, not by position. Only rows still
						// Unchanged are matched, so a row already filled in this pass is not
						// reused. For example, two entered rows with the same column id go to two
						// different rows of the object, and a new row is added when none is left.
						tempAttr = (CollObjectAttrTableRow)collectionData.CollObjectAttrTable[attrIndex];
						workAttr = null;
						foreach(CollObjectAttrTableRow row in workSet.CollObjectAttrTable)
						{
							if(row.ValColumnID.Equals(tempAttr.ValColumnID) && row.RowState == DataRowState.Unchanged)
							{
								workAttr = row;
								break;
							}
						}
						if(workAttr == null)
						{
							workAttr = workSet.CollObjectAttrTable.NewRow();
							workSet.CollObjectAttrTable.AddRow(workAttr);
						}
						CopyRowValues(tempAttr, workAttr);
					}

					// Permits.
					for(permitIndex = 0; permitIndex < collectionData.CollObjectPermitTable.Count; permitIndex++)
					{
						// We add here since it doesn't exist.
						tempPermit = workSet.CollObjectPermitTable.NewRow();
						CopyRowValues(collectionData.CollObjectPermitTable[permitIndex], tempPermit);
						workSet.CollObjectPermitTable.AddRow(tempPermit);
					}

					// Docs.
					for(docIndex = 0; docIndex < collectionData.CollObjectDocTable.Count; docIndex++)
					{
						// We add here since it doesn't exist.
						tempDoc = workSet.CollObjectDocTable.NewRow();
						CopyRowValues(collectionData.CollObjectDocTable[docIndex], tempDoc);
						workSet.CollObjectDocTable.AddRow(tempDoc);
					}

					// Publ.
					for(int j = 0; j < collectionData.CollObjectPublTable.Count; j++)
					{
						tempPubl = workSet.CollObjectPublTable.NewRow();
						CopyRowValues(collectionData.CollObjectPublTable[j], tempPubl);
						workSet.CollObjectPublTable.AddRow(tempPubl);
					}
					
					// WebLinks.
					for(int j = 0; j < collectionData.CollObjectWebLinkTable.Count; j++)
					{
						tempWeblink = workSet.CollObjectWebLinkTable.NewRow();
						CopyRowValues(collectionData.CollObjectWebLinkTable[j], tempWeblink);
						workSet.CollObjectWebLinkTable.AddRow(tempWeblink);
					}

					// Store.
					if(!collectionRules.StoreData(workSet))
					{
						line = Strings.OBJECT_NO_WITH_COLON + " " + Field.ToString(workSet.CollObjectTable[0].ValAccNoFull);
						ShowMessage(PanelMessageType.Error, Strings.DATAERROR, Misc.GetDataSetErrorText(workSet, line));
						dataPassed = false;
						break;
					}
				}

				if(dataPassed)
				{
					isStored = true;
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				}
			}
			catch(Exception ex)
			{
				Caltevan.Common.Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
			}
			finally
			{
				workSet.Dispose();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Copies values from one row to another, via values by column ordinal.
		/// </summary>
		static void CopyRowValues(DataRow source, DataRow dest)
		{
			// Values are copied by ordinal, so source and dest must have the same column layout.
			// Empty source values never overwrite dest.
			foreach(DataColumn col in source.Table.Columns)
			{
				if(Field.HasValue(source[col.Ordinal]))
					dest[col.Ordinal] = source[col.Ordinal];
			}
		}

		/// <summary>
		/// If the copy changed any of the taxon, det type, det date or det person fields, the
		/// remaining det fields are set to DBNull wherever the form left them empty. Otherwise the
		/// level, reference and comment entered are written into the first det history row, in
		/// DetHistSortOrder, whose taxon and det type match the object.
		/// </summary>
		void UpdateDetHistory(CollObjectTableRow source, CollObjectTableRow dest, CollectionDataSet workSet)
		{
			// Blank these, metal rules do not handle blank values. 
			if(Field.HasChanged(dest, dest.Table.ColTaxonID) || Field.HasChanged(dest, dest.Table.ColDetTypeID) || Field.HasChanged(dest, dest.Table.ColDetDate) || Field.HasChanged(dest, dest.Table.ColDetPerson))
			{
				if(!Field.HasValue(source.ValDetDate))
					dest.ValDetDate = DBNull.Value;
				if(!Field.HasValue(source.ValDetPerson))
					dest.ValDetPerson = DBNull.Value;
				if(!Field.HasValue(source.ValDetLevelID))
					dest.ValDetLevelID = DBNull.Value;
				if(!Field.HasValue(source.ValDetRefPubl))
					dest.ValDetRefPubl = DBNull.Value;
				if(!Field.HasValue(source.ValDetComment))
					dest.ValDetComment = DBNull.Value;
				if(!Field.HasValue(source.ValDetReceivedAs))
					dest.ValDetReceivedAs = DBNull.Value;
			}
			else if(Field.HasValue(source.ValDetLevelID) || Field.HasValue(source.ValDetRefPubl) || Field.HasValue(source.ValDetComment))
			{
				// The view is built once for each work set, on its DetHistoryTable, and reused for
				// later objects. This relies on workSet.Clear() keeping the same table instance.
				if(workSetDetHistoryView == null || workSetDetHistoryView.Table != workSet.DetHistoryTable)
				{
					workSetDetHistoryView = new DataView(workSet.DetHistoryTable);
					workSetDetHistoryView.Sort = CollObjectTableRules.DetHistSortOrder;
				}
				foreach(DataRowView dv in workSetDetHistoryView)
				{
					DetHistoryTableRow det = dv.Row as DetHistoryTableRow;
					if(dest.ValTaxonID.Equals(det.ValTaxonID) && dest.ValDetTypeID.Equals(det.ValDetTypeID))
					{
						if(Field.HasValue(source.ValDetLevelID))
							det.ValDetLevelID = source.ValDetLevelID;
						if(Field.HasValue(source.ValDetRefPubl))
							det.ValRefPubl = source.ValDetRefPubl;
						if(Field.HasValue(source.ValDetComment))
							det.ValComment = source.ValDetComment;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Reperforms the search this form uses previously, to reflect changes. The stored procedure should find the same records again. 
		/// </summary>
		void ReloadSelectedRows(List<object> ids)
		{
			try
			{
				CollObject01View data = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(collectionGrid.DataSource) as CollObject01View;
				// The selected ids are joined into a comma list in invariant culture, for example
				// 12,345,6789, and placed into the format slot of the query. This reloads those
				// records into the grid's current table.
				string query = CollObject03TableRules.Head + data.ColObjectID.ColumnName + CollObject01ViewRules.InList;
				string args = String.Empty;
				int i = 0;
				foreach(object id in ids)
				{
					if(i > 0)
						args += ",";
					// Convert.ToInt64 throws on an id that is not numeric. The empty catch below
					// then leaves the grid as it was.
					args += Convert.ToInt64(id).ToString(System.Globalization.CultureInfo.InvariantCulture);
					i++;
				}
				query = String.Format(query, args);
				DataSetRules.SeekDataDirect(DbConfig.DbSettings, data, query);
				collectionGrid.RefreshData();
			}
			catch
			{}
		}
		#endregion

		/// <summary>
		/// Enables the grid cell edit controls, we should only allow this for inserts. 
		/// </summary>
		void UpdateTeamEditors(object sender, EventArgs e)
		{
			CollObjectTableRow rootRow = CurrentRow() as CollObjectTableRow;
			if(rootRow == null)
				return;
				
			// Disable editing of the multi_ids (that should be readonly) fields depending on when row state (I4 115).
			if(Field.HasValue(rootRow.ValCollTeamID) != collTeamCombo.ReadOnly)
				collTeamCombo.ReadOnly = Field.HasValue(rootRow.ValCollTeamID);
			if(Field.HasValue(rootRow.ValDetTeamID) != detTeamCombo.ReadOnly)
				detTeamCombo.ReadOnly = Field.HasValue(rootRow.ValDetTeamID);
		}
		#endregion

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			if(disposing && multiUpdateForm != null)
				multiUpdateForm.Dispose();
			if(disposing)
			{
				if(_gmapViewForm != null) _gmapViewForm.Dispose();
				if(_localityForm != null) _localityForm.Dispose();
				if(_localityMapForm != null) _localityMapForm.Dispose();
				if(_permitForm != null) _permitForm.Dispose();
				if(_plotForm != null) _plotForm.Dispose();
				if(_publicationForm != null) _publicationForm.Dispose();
				if(contactForm != null) contactForm.Dispose();
				if(taxaForm != null) taxaForm.Dispose();
				if(fundingForm != null) fundingForm.Dispose();
				if(imageViewForm != null) imageViewForm.Dispose();
				if(inspectionForm != null) inspectionForm.Dispose();
				if(objectSelectForm != null) objectSelectForm.Dispose();
				if(observationForm != null) observationForm.Dispose();
				if(parentageObjectForm != null) parentageObjectForm.Dispose();
				if(taskForm != null) taskForm.Dispose();
				if(tourForm != null) tourForm.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Image Events

		/// <summary>
		/// Replaces values of the origin column.
		/// </summary>
		void OnReplaceValuesClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Only the button at index 1 runs the replace. Other buttons on the combo do nothing
			// here.
			if(e.Button.Index == 1)
			{
				if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.Write))
					return;

				ComboBoxEdit combo = sender as ComboBoxEdit;

				// Dynamic selection. 
				ImageTable imageData = collectionData.ImageTable;
				CollObjectTable collData = collectionData.CollObjectTable;
				
				DataColumn referenceColumn = imageData.ColOrigin;
				int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				
				string text = imageData.ColObjectID.ColumnName + " IN " + "(SELECT "+collData.ColObjectID.ColumnName+" FROM "+collData.TableName + " WHERE " + collData.ColCollID.ColumnName + "=" + collid.ToString()+")";
				Utility.ReplaceValues(combo, imageData.TableName, referenceColumn.ColumnName, text, FillOriginCombo, this);
			}
		}

		/// <summary>
		/// Open in viewer.
		/// </summary>
		void OnOpenImageClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			int handle = imageCardView.FocusedRowHandle;
			if(handle < 0)
				return;
				
			ImageTableRow dr = imageCardView.GetDataRow(handle) as ImageTableRow;
			if(dr == null)
				return;

			ShowMessage();
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// An image's own URL takes priority over its image library id.
				if(Field.HasValue(dr.ValImageURL))
				{
					Utility.OpenURL(Field.ToString(dr.ValImageURL));
				}
				
				// Image lib.
				else if(Field.HasValue(dr.ValImageLibId))
				{
					int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					string url = CollectionTableRules.GetImageLibURL(CollectionTableRules.GetCollData(codeData.CollectionTable, collid));
					
					// An empty library URL means none is set for this collection, so nothing is
					// opened. The second format argument, 0, asks for the raw image.
					if(url.Length > 0)
						Utility.OpenURL(string.Format(url, dr.ValImageLibId, 0)); // Raw image format.
				}
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		/// <summary>
		/// Gets the image data row.
		/// </summary>
		ImageTableRow GetCurrentImageRow()
		{
			BindingSource bind = imageGrid.DataSource as BindingSource;
			if(bind == null || bind.Position < 0)
				return null;

			DataRowView sourcev = bind.Current as DataRowView;
			if(sourcev == null)
				return null;
			
			return sourcev.Row as ImageTableRow;
		}

		#region Image Drag'n Drop Methods

		/// <summary>
		/// Imports images as files.
		/// </summary>
		void OnImageFilesDropped(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			// The shown image is reset before the import, passing -1 for no row.
			ShowImageAtRow(-1);

			Cursor.Current = Cursors.WaitCursor;
			foreach(string file in files)
			{
				try
				{
					FileInfo info = new FileInfo(file);
					string itime = info.CreationTime.ToString("yyyy-MM-dd HH:mm");
					// If no image type is selected, 0 is passed as the type.
					int objectid = (imageTypeCombo.EditValue == null) ? 0 : (int)imageTypeCombo.EditValue;
					
					ImageTableRow row = collectionData.ImageTable.NewRow();
					ImageHandler.OpenAndPrepImageData(row, file, objectid, itime);
					row.ValStatusType = AppConfig.GlobalOptions.ImageRank;
					
					// Add row to main image table
					collectionData.ImageTable.AddRow(row);
				}
				catch
				{}
			}
			Cursor.Current = Cursors.Default;
		}

		void OnImageDragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop, false))
				e.Effect = DragDropEffects.Copy;
		}

		#endregion

		void OnImagePasteKeyDown(object sender, KeyEventArgs e)
		{
			// Both Alt+V and Ctrl+V paste an image from the clipboard.
			if(e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control)
			{
				if(e.KeyCode == Keys.V)
				{
					e.Handled = true;
					PasteImageFromClipboard();
				}
			}
		}

		void OnGetCustomRowCellEdit(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
		{
			// With no image records, the plain text editor is used, and the current image row is
			// never looked up.
			if(imageGrid.RecordCount == 0)
			{
				e.RepositoryItem = textEditor;
				return;
			}
		
			// The button editor is shown only when the row holds a value, so there is something to
			// open.
			if(e.Row == urlRow)	// URL is set
			{
				if(!Field.HasValue(GetCurrentImageRow().ValImageURL))
					e.RepositoryItem = textEditor;
				else
					e.RepositoryItem = buttonEditor;
			}
			else if(e.Row == libIdRow)	// imagelibid is set
			{
				if(!Field.HasValue(GetCurrentImageRow().ValImageLibId))
					e.RepositoryItem = textEditor;
				else
					e.RepositoryItem = buttonEditor;
			}
		}
	}
}
