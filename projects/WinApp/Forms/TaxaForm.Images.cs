/*
 * Handlers behind the taxon form's linked-taxon fields, its name combo lists and its image card,
 * all working on TaxonData tables. Related taxa and collection objects open in popup forms that
 * are created on first use and then reused. Images come from files, the web, the clipboard or drag
 * and drop. Each source builds a new ImageTable row through ImageHandler.OpenAndPrepImageData.
 * PhotoEditor shows the focused image, and ShowImagePreview both loads it and, with a negative
 * index, clears it. CardGrid.Tag carries a saved origin and provider pair between SaveRowState,
 * HasSavedRowState and RestoreRowState.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Base;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public partial class TaxaForm: ITaxaFormPopup
	{
		// Date and time of web images in their labels.
		private const string WebDateFormat = "yyyy-MM-dd HH:mm";

		/// <summary>
		/// Only button index 1 acts. It opens a TaxaForm as a picker seeded with the editor's
		/// current value. When a taxon is chosen, its row is sought into TaxonName01View by
		/// ValTaxonID before the editor's value is set to that id as an int.
		/// </summary>
		private void PickTaxonFromPopup(object sender,ButtonPressedEventArgs e)
		{
			try
			{
				if(e.Button.Index==1)
				{
					Cursor.Current=Cursors.WaitCursor;
					BaseEdit editControl=sender as BaseEdit;
					if(SiblingTaxaForm==null)
					{
						// The picker is kept in SiblingTaxaForm and reused. It is sized 50 pixels
						// smaller each way than this form, so an 800x600 form gives a 750x550
						// popup.
						SiblingTaxaForm=new TaxaForm();
						SiblingTaxaForm.Size=this.Size-new Size(50,50);
					}
					TaxonTableRow row=SiblingTaxaForm.ShowAsPopup(this,editControl.EditValue)
						as TaxonTableRow;
					if(row!=null)
					{
						var view=TaxonData.TaxonName01View;
						var newRow=view.NewRow();
						newRow.ValTaxonID=row.ValTaxonID;
						DataSetRules.SeekDataDirect(DbConfig.DbSettings,view,newRow,null);
						editControl.EditValue=Convert.ToInt32(row.ValTaxonID);
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown in the message panel with the full exception text. The
				// finally block then restores the cursor.
				ShowMessage(PanelMessageType.Error,Strings.SETERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Fills the breeder name combo from TaxonParentageTable.ColBreederName. When
		/// Utility.FillComboList returns 0, the event is cancelled, so an empty list is not shown.
		/// </summary>
		private void FillBreederNameList(object sender,CancelEventArgs e)
		{
			ComboBoxEdit comboBox=(ComboBoxEdit)sender;
			TaxonParentageTable table=TaxonData.TaxonParentageTable;
			DataColumn col=table.ColBreederName;
			e.Cancel=(Utility.FillComboList(DbConfig.DbSettings,comboBox,table,col)==0);
		}

		private void ReplaceBreederNames(object sender,ButtonPressedEventArgs e)
		{
			// Only button 1 acts, and only for users in the Admin role for this form's Caption.
			// ReplaceValues gets the table and column names plus FillBreederNameList as the
			// callback that refills the list.
			if(e.Button.Index==1)
			{
				if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					Caption,Pellavo.Data.Rules.AccessLevel.Admin)) return;
				ComboBoxEdit comboBox=sender as ComboBoxEdit;
				TaxonParentageTable table=TaxonData.TaxonParentageTable;
				DataColumn col=table.ColBreederName;
				Utility.ReplaceValues(comboBox,table.TableName,col.ColumnName,
					FillBreederNameList,this);
			}
		}
		

		/// <summary>
		/// Same pattern as the breeder list, but reads ColRegisterName.
		/// </summary>
		private void FillRegisterNameList(object sender,CancelEventArgs e)
		{
			ComboBoxEdit comboBox=(ComboBoxEdit)sender;
			TaxonParentageTable table=TaxonData.TaxonParentageTable;
			DataColumn col=table.ColRegisterName;
			e.Cancel=(Utility.FillComboList(DbConfig.DbSettings,comboBox,table,col)==0);
		}

		private void ReplaceRegisterNames(object sender,ButtonPressedEventArgs e)
		{
			// Admin-only replacement for register names, refilled through FillRegisterNameList.
			if(e.Button.Index==1)
			{
				if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					Caption,Pellavo.Data.Rules.AccessLevel.Admin)) return;
				ComboBoxEdit comboBox=sender as ComboBoxEdit;
				TaxonParentageTable table=TaxonData.TaxonParentageTable;
				DataColumn col=table.ColRegisterName;
				Utility.ReplaceValues(comboBox,table.TableName,col.ColumnName,
					FillRegisterNameList,this);
			}
		}
		/// <summary>
		/// For a history grid cell in TaxonName1 or TaxonName2, swaps in LowerButtonItem when that
		/// parent's id has a value and differs from ValTaxonIDParent. For example, with parent id
		/// 12, a ValTaxonID1 of 12 keeps the default editor, while 15 gets the button.
		/// </summary>
		private void SetTaxonNameCellEditor(object sender,DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			if(sender is DevExpress.XtraGrid.Views.Grid.GridView)
			{
				TaxonParentage01ViewRow row=((DevExpress.XtraGrid.Views.Grid.GridView)sender)
					.GetDataRow(e.RowHandle) as TaxonParentage01ViewRow;
				if(row==null) return;

			   if(e.Column.FieldName.Equals(row.Table.ColTaxonName1.ColumnName) && 
			   	!row.ValTaxonIDParent.Equals(row.ValTaxonID1) &&
			   	Field.HasValue(row.ValTaxonID1))
			   {
			   		e.RepositoryItem=LowerButtonItem;
			   }
			   else if(e.Column.FieldName.Equals(row.Table.ColTaxonName2.ColumnName) && 
			   	!row.ValTaxonIDParent.Equals(row.ValTaxonID2) &&
			   	Field.HasValue(row.ValTaxonID2))
			   {
			   		e.RepositoryItem=LowerButtonItem;
			   }
			}
		}

		private void OpenFocusedTaxon(object sender,ButtonPressedEventArgs e)
		{
			try
			{
				// Only button 0 acts. The focused column's name field picks the id column to open:
				// the child, parent 1 or parent 2. Any other column does nothing.
				if(e.Button.Index==0)
				{
					Cursor.Current=Cursors.WaitCursor;
		
					TaxonParentage01ViewRow row=HistoryGridView.GetDataRow(HistoryGridView.FocusedRowHandle) as TaxonParentage01ViewRow;

					// A return inside the try still runs the finally block, so the cursor is
					// reset.
					if(row==null) return;

					DataColumn col=null;
					string fieldName=HistoryGridView.FocusedColumn.FieldName;
					if(fieldName.Equals(row.Table.ColTaxonNameChild.ColumnName))
						col=row.Table.ColTaxonIDChild;
					else if(fieldName.Equals(row.Table.ColTaxonName1.ColumnName))
						col=row.Table.ColTaxonID1;
					else if(fieldName.Equals(row.Table.ColTaxonName2.ColumnName))
						col=row.Table.ColTaxonID2;

					if(col==null) return;
					
					object taxonId=row[col];
					
					// Opens the taxon in SynonymTaxaForm, a separate reused popup, so this form's
					// sibling picker is left alone.
					if(SynonymTaxaForm==null)
					{
						SynonymTaxaForm=new TaxaForm();
						SynonymTaxaForm.Size=this.Size-new Size(50,50);
					}
					SynonymTaxaForm.ShowAsPopup(this,taxonId,false);
				}
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.GETERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		//pictures

		///<summary>add new image row</summary>
		private void AddImagesFromFiles()
		{
			// Clears the message panel before the file dialog opens.
			ShowMessage();
			ImportFileDialog.FileName=string.Empty;
			if(ImportFileDialog.ShowDialog(this)!=DialogResult.OK) return;
			try
			{
				// A negative index empties the preview and frees image memory before the files are
				// read.
				this.ShowImagePreview(-1);

				ShowMessage(PanelMessageType.Warning,Strings.IMAGEWAIT);
				Cursor.Current=Cursors.WaitCursor;
				ImageTableRow row;

				// Each file becomes one row. Its label is the file's creation time in
				// WebDateFormat, its object id is the combo value or 0 when empty, and its status
				// is the global ImageRank. An exception leaves the loop, so rows added before the
				// failing file stay in the table.
				foreach(string fileName in ImportFileDialog.FileNames)
				{
					FileInfo fileInfo=new FileInfo(fileName);
					string imageLabel=fileInfo.CreationTime.ToString(WebDateFormat);
					int objectId=(ImageComboEdit.EditValue==null) ? 0 : (int)ImageComboEdit.EditValue;
					row=TaxonData.ImageTable.NewRow();
					ImageHandler.OpenAndPrepImageData(row,fileName,objectId,imageLabel);
					row.ValStatusType=AppConfig.GlobalOptions.ImageRank;
					TaxonData.ImageTable.AddRow(row);
				}
				ShowMessage();
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.IMAGEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}
		///<summary>add image from web</summary>
		private void AddImageFromWeb()
		{
			// The dialog supplies either an image library id, which wins, or a plain web URL. A
			// library id becomes a URL through the current collection's template, with {0} set to
			// the id and {1} set to 0.
			ShowMessage();
			try
			{
				string imgUrl=string.Empty, imgWebUrl=string.Empty, imgLibId=string.Empty;
				using(WebImageForm img=new WebImageForm())
				{
					if(img.ShowDialog(this)!=DialogResult.OK) return;
					if(img.ImageLibId.Length>0)
					{
						imgLibId=img.ImageLibId;
						string template;
						int collID=UserCredDataSetRules.CollID(StaticDataSet.UserCred);
						template=CollectionTableRules.GetImageLibURL(
							CollectionTableRules.GetCollData(CodeData.CollectionTable,collID));
						if(template.Length>0)
							imgUrl=string.Format(template,imgLibId,0);
					}
					else if(img.ImageWebUrl.Length>0)
					{
						imgWebUrl=img.ImageWebUrl;
						imgUrl=imgWebUrl;
					}
				}
				// With no usable address, for example an empty template, the method returns before
				// the preview or table is touched.
				if(imgUrl.Length==0) return;

				this.ShowImagePreview(-1);

				ShowMessage(PanelMessageType.Warning,Strings.IMAGEWAIT);
				Cursor.Current=Cursors.WaitCursor;

				// The download stream feeds the new row directly. Its label is null, unlike file
				// imports.
				HttpWebResponse webResp=Pellavo.Data.Rules.WebUtility.WebResponseGet(imgUrl);
				using(Stream respStream=webResp.GetResponseStream())
				{
					int objectId=(ImageComboEdit.EditValue==null) ? 0 : (int)ImageComboEdit.EditValue;
					ImageTableRow row=TaxonData.ImageTable.NewRow();
					ImageHandler.OpenAndPrepImageData(row,respStream,objectId,null);
					// The row keeps the library id or the entered URL, not the URL built from the
					// template.
					if(imgLibId.Length>0)
						row.ValImageLibId=imgLibId;
					else if(imgWebUrl.Length>0)
						row.ValImageURL=imgWebUrl;
					row.ValStatusType=AppConfig.GlobalOptions.ImageRank;
					TaxonData.ImageTable.AddRow(row);
				}
				webResp.Close();
				ShowMessage();
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.IMAGEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}
		private void DeleteFocusedRow()
		{
			DataRow row=XtraGrid.GetFocusedGridRow(CardGrid);
			CardGrid.Focus();
			if(row==null) return;

			// Rows added since the last load (RowState Added) are deleted without confirmation or
			// an info message. Other rows need the dialog to return Yes.
			bool showMessage=(row.RowState!=DataRowState.Added);

			if(showMessage)
			{
				using (MsgForm msgbox = new MsgForm())
                {
                    msgbox.ShowIcon = MessageBoxIcon.Exclamation;
                    msgbox.ShowMsg = Strings.CONFIRMDELETE;
                    msgbox.ShowDesc = Strings.DELLINE;
                    msgbox.ShowDescBackColor=SystemColors.Info;
                    msgbox.ShowButtons = MessageBoxButtons.OKCancel;
                    if (msgbox.ShowDialog(this) != DialogResult.Yes) return;
                }
			}

			try
			{
				XtraGrid.DeleteGridRow(CardGrid);
				// The preview is cleared because the deleted row may have been the one shown.
				ShowImagePreview(-1);
				if(showMessage)
					ShowMessage(PanelMessageType.Info,Strings.DELDATA);
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.SETERROR,ex.ToString());
			}
		}

		///<summary>refresh current image</summary>
		///<param name="index">row index</param>
		private void ShowImagePreview(int index)
		{
			// Index is a grid row handle. A negative or out-of-range index only clears the editor,
			// the caption and the viewer. memClear is true only when an image was showing and the
			// index is negative, which triggers FreeImageMemory after the cursor reset.
			ShowMessage();
			Cursor.Current=Cursors.WaitCursor;
			
			bool memClear=(PhotoEditor.Image!=null && index<0);
			try
			{
				
				if(PhotoEditor.Image!=null)
				{
					PhotoEditor.Image=null;
					PhotoCaption.Text=string.Empty;
				}
				if(ImageViewer!=null && !ImageViewer.IsDisposed)
				{
					ImageViewer.Image=null;
					ImageViewer.Hide();
				}
				// Lets the cleared controls repaint before a possibly slow load.
				Application.DoEvents();
				try
				{
					PhotoEditor.Properties.BeginUpdate();
					if(index>=0 && index<CardGridView.RowCount)
					{
						ImageTableRow row=(ImageTableRow)CardGridView.GetDataRow(index);
						
						// Full image bytes are fetched from the database only when the row does
						// not hold them yet.
						if(row.ValImageFull==DBNull.Value)
							ImageTableRules.GetImage(DbConfig.DbSettings,row);

						PhotoEditor.Image=ImageHandler.ByteArrayToImage((byte[])row.ValImageFull);
						if(PhotoEditor.Image!=null)
						{
							Image img=PhotoEditor.Image;
							// The caption holds width, height, megapixels to one decimal and size
							// in kB by integer division. For example, 4000x3000 gives 12.0, and
							// 2,345,678 bytes gives 2345.
							string imageSize=string.Format(Strings.IMAGESIZE,
								img.Width.ToString(),
								img.Height.ToString(),
								Math.Round(((float)(img.Width*img.Height)/1000000),1).ToString(),
								((int)row.ValImageSizeByte/1000).ToString());
							PhotoCaption.Text=imageSize;
							PhotoEditor.Focus();
						}
						else
						{
							// If the bytes give no image, the editor value and caption are
							// blanked.
							PhotoEditor.EditValue=null;
							PhotoCaption.Text=string.Empty;
						}
					}
				}
				finally
				{
					// EndUpdate runs in a finally block so that it always pairs with BeginUpdate,
					// even when loading throws.
					PhotoEditor.Properties.EndUpdate();
				}
			}
			catch(Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error,Strings.GETERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
				if(memClear) ImageHandler.FreeImageMemory();
			}

		}

		private void RefreshPreviewOnEdit(object sender,EventArgs e)
		{
			// Reloads the preview only when the focused column uses the photo repository editor.
			if(CardGridView.FocusedColumn.ColumnEditName==PhotoRepositoryItem.Name)
			{
				ShowImagePreview(CardGridView.FocusedRowHandle);
			}
		}

		///<summary>rotate currently displayed image in memory</summary>
		///<param name="imageRotateType">rotate flip type</param>
		private void RotateImage(RotateFlipType imageRotateType)
		{
			Cursor.Current=Cursors.WaitCursor;
			try
			{
				// ImageHandler gets both the focused row and the displayed image. The grid is then
				// refreshed and the preview reloaded from the row.
				ImageTableRow row=(ImageTableRow)CardGridView.GetDataRow(CardGridView.FocusedRowHandle);
				Image img=PhotoEditor.Image;
				ImageHandler.RotateImage(row,img,imageRotateType);
				CardGridView.RefreshData();
				ShowImagePreview(CardGridView.FocusedRowHandle);

				// Flags the full image column for update after the rotated data is in place.
				DataTableRules.SetColUpdate(row.Table.ColImageFull,true);
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.IMAGEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}

		}

		///<summary>copy current image to Windows Clipboard</summary>
		private void CopyImageToClipboard()
		{
			// Copies the displayed image, not the row's stored bytes.
			Clipboard.SetDataObject(PhotoEditor.Image);
		}

		///<summary>get image from Windows Clipboard</summary>
		private void PasteImageFromClipboard()
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				// A null result means the clipboard held no image; the finally block still resets
				// the cursor. The label is the current time, and the using block disposes the
				// clipboard image after the row is prepared. Unlike the file and web paths, the
				// preview is not cleared first.
				using(Image img=Utility.GetImageFromClipboard())
				{
					if(img==null) return;
					string creationTime=DateTime.Now.ToString(WebDateFormat);
					int objectId=(ImageComboEdit.EditValue==null) ? 0 : (int)ImageComboEdit.EditValue;
					ImageTableRow row=TaxonData.ImageTable.NewRow();
					
					ImageHandler.OpenAndPrepImageData(row,img,objectId,creationTime);

					row.ValStatusType=AppConfig.GlobalOptions.ImageRank;
					TaxonData.ImageTable.AddRow(row);
				}
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.IMAGEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		///<summary>save current image to a file</summary>
		private void SaveImageAs()
		{
			ShowMessage();
			ExportFileDialog.FileName=string.Empty;
			if(ExportFileDialog.ShowDialog(this)!=DialogResult.OK) return;
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				// Writes the image shown in PhotoEditor to the chosen file name.
				ImageHandler.SaveImageToFile(PhotoEditor.Image,ExportFileDialog.FileName);
				ShowMessage(PanelMessageType.Info,Strings.FILESAVED);
			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.FILESAVEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		private void OnPreviewClick(object sender,EventArgs e)
		{
			OpenImageViewer();
		}

		///<summary>show current image in the image viewer</summary>
		private void OpenImageViewer()
		{
			// Does nothing without an editor value. The viewer form is reused unless it was
			// disposed, and a minimized viewer is restored before it is shown.
			if(PhotoEditor.EditValue==null) return;

			if(ImageViewer==null || ImageViewer.IsDisposed)
			{
				ImageViewer=new ImageViewForm();
			}
			ImageViewer.Image=PhotoEditor.EditValue;

			if(ImageViewer.WindowState==FormWindowState.Minimized)
				ImageViewer.WindowState=FormWindowState.Normal;

			// ShowDialog is modal, so BringToFront and focusing the editor run only after the
			// viewer closes.
			ImageViewer.ShowDialog(this);
			ImageViewer.BringToFront();
			ImageViewer.Editor().Focus();
		}

		///<summary>save focused record row information</summary>
		private void SaveRowState()
		{
			// Tag is reset first, so no stale pair remains when no row is focused. The stored
			// array always has exactly two items, origin then provider, which is the length the
			// readers check.
			CardGrid.Tag=null;
			ImageTableRow row=GetFocusedImageRow();
			if(row==null) return;

			object[] values=new object[] {row.ValOrigin,row.ValProvider};
			CardGrid.Tag=values;
		}
		private ImageTableRow GetFocusedImageRow()
		{
			// Negative handles, such as group or new-item rows, yield null.
			if(CardGridView.FocusedRowHandle<0) return null;
			return CardGridView.GetDataRow(CardGridView.FocusedRowHandle) as ImageTableRow;
		}

		///<summary>restore currently focused record to its previous state</summary>
		private void RestoreRowState()
		{
			ImageTableRow row=GetFocusedImageRow();
			if(row==null) return;

			// Any array not of length 2 clears Tag and changes nothing. A successful restore
			// leaves Tag set, so it can be applied again.
			object[] values=(object[])CardGrid.Tag;

			if(values.Length!=2)
			{
				CardGrid.Tag=null;
				return;
			}

			row.ValOrigin=values[0];
			row.ValProvider=values[1];
		}

		///<summary>evaluate if selected row state's needs to be restored</summary>
		private ImageTableRow HasSavedRowState()
		{
			// Returns the focused row only when a two-item saved state exists, and null otherwise.
			if(CardGrid.Tag==null) return null;
			ImageTableRow row=GetFocusedImageRow();
			if(row==null) return null;
			object[] values=(object[])CardGrid.Tag;

			if(values.Length!=2)
			{
				return null;
			}

			return row;
		}

		/// <summary>
		/// Provider combo list from ImageTable.ColProvider; cancelled when no items are filled.
		/// </summary>
		private void FillProviderList(object sender,CancelEventArgs e)
		{
			ComboBoxEdit comboBox=(ComboBoxEdit)sender;
			ImageTable table=TaxonData.ImageTable;
			DataColumn col=table.ColProvider;
			e.Cancel=(Utility.FillComboList(DbConfig.DbSettings,comboBox,table,col)==0);
		}

		private void ReplaceProviders(object sender,ButtonPressedEventArgs e)
		{
			// Admin-only replacement of provider values, refilled through FillProviderList.
			if(e.Button.Index==1)
			{
				if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					Caption,Pellavo.Data.Rules.AccessLevel.Admin)) return;
				ComboBoxEdit comboBox=sender as ComboBoxEdit;
				ImageTable table=TaxonData.ImageTable;
				DataColumn col=table.ColProvider;
				Utility.ReplaceValues(comboBox,table.TableName,col.ColumnName,
					FillProviderList,this);
			}
		}

		private void OpenObjectForm(object sender,ButtonPressedEventArgs e)
		{
			// Only button 1 acts. The image row comes from SummaryGrid's binding source, not
			// CardGridView, and must have an object id.
			if(e.Button.Index==1)
			{
				ImageTableRow row=GetCurrentImageRow();
				if(row==null || !Field.HasValue(row.ValObjectID)) return;
				Cursor.Current=Cursors.WaitCursor;
				if(ActiveChildForm==null)
				{
					// The collection object form is created once through ChildForm.CreateChildForm
					// and then reused, 50 pixels smaller each way than this form.
					ActiveChildForm=ChildForm.CreateChildForm(ClassName.CollObjectForm,Strings.COLLECTIONOBJECTS,null);
					ActiveChildForm.Size=this.Size-new Size(50,50);
				}
				ActiveChildForm.ShowAsPopup(this,row.ValObjectID,false);
			}
		}
		private void DisplayAccessionNumber(object sender,CustomDisplayTextEventArgs e)
		{
			// The text stays blank when there is no current row, no object id or no match.
			e.DisplayText=string.Empty;

			ImageTableRow row=GetCurrentImageRow();
			if(row==null || !Field.HasValue(row.ValObjectID)) return;

			Pellavo.Data.Common.CollObject03View objectView=collectionSeekData.CollObject03View;
			DataTableRules.OptimizeTableSearch(objectView,true,false,
				new DataColumn[] { objectView.ColObjectID,objectView.ColItemID,objectView.ColAccNoFull,objectView.ColItemAccNoFull });
			// The shared CollObject03View is cleared so that the seek leaves only rows for this
			// collection, object and item.
			objectView.Clear();

			CollObject03ViewRow newObjectRow=objectView.NewRow();
			newObjectRow.ValCollID=UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			newObjectRow.ValObjectID=row.ValObjectID;
			newObjectRow.ValItemID=row.ValItemID;
			DataSetRules.SeekDataDirect(DbConfig.DbSettings,objectView,newObjectRow,null);

			if(objectView.Count>0)
			{
				CollObject03ViewRow objectRow=objectView[0];
				// With an item id, the item's full accession number is shown; otherwise the
				// object's full accession number is shown.
				e.DisplayText=Field.HasValue(row.ValItemID) ? 
					Field.ToString(objectRow.ValItemAccNoFull) : Field.ToString(objectRow.ValAccNoFull);
			}
		}

		/// <summary>
		/// Origin combo list from ImageTable.ColOrigin; cancelled when empty.
		/// </summary>
		private void FillOriginList(object sender,CancelEventArgs e)
		{
			ComboBoxEdit comboBox=(ComboBoxEdit)sender;
			ImageTable table=TaxonData.ImageTable;
			DataColumn col=table.ColOrigin;
			e.Cancel=(Utility.FillComboList(DbConfig.DbSettings,comboBox,table,col)==0);
		}

		private void ReplaceOrigins(object sender,ButtonPressedEventArgs e)
		{
			// Admin-only replacement of origin values, refilled through FillOriginList.
			if(e.Button.Index==1)
			{
				if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					Caption,Pellavo.Data.Rules.AccessLevel.Admin)) return;
				ComboBoxEdit comboBox=sender as ComboBoxEdit;
				ImageTable table=TaxonData.ImageTable;
				DataColumn col=table.ColOrigin;
				Utility.ReplaceValues(comboBox,table.TableName,col.ColumnName,
					FillOriginList,this);
			}
		}

		private void OpenImageLink(object sender,ButtonPressedEventArgs e)
		{
			int rowHandle=CardGridView.FocusedRowHandle;
			if(rowHandle<0) return;
			ImageTableRow row=CardGridView.GetDataRow(rowHandle) as ImageTableRow;
			if(row==null) return;

			ShowMessage();
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				// A stored URL takes precedence. A library id is turned into a URL with the
				// collection template, as on web import, and nothing opens when the template is
				// empty.
				if(Field.HasValue(row.ValImageURL))
				{
					Utility.OpenURL(Field.ToString(row.ValImageURL));
				}
				else if(Field.HasValue(row.ValImageLibId))
				{
					int collID=UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					string template=CollectionTableRules.GetImageLibURL(
						CollectionTableRules.GetCollData(CodeData.CollectionTable,collID));
					if(template.Length>0)
						Utility.OpenURL(string.Format(template,row.ValImageLibId,0));
				}

			}
			catch(Exception ex)
			{
				ShowMessage(PanelMessageType.Error,Strings.IMAGEERROR,ex.ToString());
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}



		}

		private ImageTableRow GetCurrentImageRow()
		{
			// Returns null when the data source is not a BindingSource, the position is negative
			// (no rows), or the current item is not an image row.
			BindingSource source=SummaryGrid.DataSource as BindingSource;
			if(source==null || source.Position<0) return null;
			DataRowView rowView=source.Current as DataRowView;
			if(rowView==null) return null;
			return rowView.Row as ImageTableRow;
		}

		private void AddDroppedFiles(object sender,DragEventArgs e)
		{
			// The preview is cleared once, before any dropped file is read.
			string[] fileNames=(string[])e.Data.GetData(DataFormats.FileDrop);
			ShowImagePreview(-1);
			Cursor.Current=Cursors.WaitCursor;
			ImageTableRow row;
			foreach(string fileName in fileNames)
			{
				// Each file has its own try block, so a file that fails is skipped silently and
				// the rest are still added with the same label, object id and rank rules as the
				// file dialog import.
				try
				{
					FileInfo fileInfo=new FileInfo(fileName);
					string imageLabel=fileInfo.CreationTime.ToString(WebDateFormat);
					int objectId=(ImageComboEdit.EditValue==null) ? 0 : (int)ImageComboEdit.EditValue;
					row=TaxonData.ImageTable.NewRow();
					ImageHandler.OpenAndPrepImageData(row,fileName,objectId,imageLabel);
					row.ValStatusType=AppConfig.GlobalOptions.ImageRank;
					TaxonData.ImageTable.AddRow(row);
				}
				catch
				{
				}
			}
			Cursor.Current=Cursors.Default;
		}

		private void AllowFileDragEnter(object sender,DragEventArgs e)
		{
			// Only file drops get the Copy effect. autoConvert is false, so other data formats
			// keep the default effect.
			if(e.Data.GetDataPresent(DataFormats.FileDrop,false))
			{
				e.Effect=DragDropEffects.Copy;
			}
		}

	}
}
