/*
 * Part of CollForm that opens linked records in popup forms and manages the images attached to the
 * current object. Button and grid-event handlers resolve an ID from the focused row and pass it to
 * a popup form. Each popup form is created on first use, kept in a field and reused. The image
 * handlers add rows to collectionData.ImageTable from files, web addresses or the clipboard, and
 * show, rotate, save or delete the focused row's image. ShowImageAtRow is the shared display path:
 * a negative handle clears the preview, and imports, deletes and focus changes call it that way
 * first. SaveImageRowTag, RestoreImageRowTag and GetTaggedImageRow share a four-element array kept
 * in imageListGridControl.Tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;

namespace WinApp.Forms {
  public partial class CollForm : ChildForm, ICollFormPopup {
    #region accids

    /// <summary>
    /// Only button index 1 acts. The chosen row's ID is looked up into CollObject02View before it
    /// is assigned to the editor, so the view holds that object's data when the editor value
    /// changes.
    /// </summary>
    private void OnSelectObjectButtonPressed(object sender, ButtonPressedEventArgs e) {
      try {
        if(e.Button.Index==1) {
          Cursor.Current=Cursors.WaitCursor;
          BaseEdit edit=sender as BaseEdit;
          // The selection popup is created once and then reused. It is sized 50 pixels smaller
          // than this form in each dimension, the same rule every popup in this file follows.
          if(objectSelectForm==null) {
            objectSelectForm=new CollForm();
            objectSelectForm.Size=Size-new Size(50, 50);
          }

          // The current editor value is passed in as the starting selection. The "as" cast turns a
          // cancelled popup, or any result that is not a CollObjectTableRow, into null, and then
          // nothing is assigned.
          Pellavo.Data.Common.CollObjectTableRow selectedRow=
            objectSelectForm.ShowAsPopup(
              this, edit.EditValue
              ) as Pellavo.Data.Common.CollObjectTableRow;

          if(selectedRow!=null) {
            Pellavo.Data.Common.CollObject02View CollObject02View=collectionData.CollObject02View;
            Caltevan.Data.Rules.DataTableRules.LookupData(
              Pellavo.Data.Rules.DbConfig.DbSettings, CollObject02View,
              selectedRow.ValObjectID, null
              );
            edit.EditValue=selectedRow.ValObjectID;
          }
          // The editor is posted to the vertical grid even when no row was chosen.
          parentageVerticalGrid.PostEditor();
        }
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.GETERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    /// <summary>
    /// Swaps in linkedAccNoRepositoryItem for an AccNoFull1 or AccNoFull2 cell only when that
    /// side's object ID has a value and differs from the parent ID. For example, with parent 10 and
    /// ObjectID1 12 the AccNoFull1 cell gets the linked editor; with ObjectID1 equal to 10, or
    /// empty, it keeps the default editor.
    /// </summary>
    private void SetAccNoRepositoryItem(object sender, CustomRowCellEditEventArgs e) {
      if(sender is BaseView) {
        Pellavo.Data.Common.CollObjectParentage01ViewRow parentageRow=
         (
           (sender as GridView).GetDataRow(e.RowHandle)
           as Pellavo.Data.Common.CollObjectParentage01ViewRow
         );

        // A handle with no data row, or a row of another type, leaves the editor unchanged.
        if(parentageRow==null) return;

        if(
          e.Column.FieldName.Equals(parentageRow.Table.ColAccNoFull1.ColumnName)&&
          !parentageRow.ValObjectIDParent.Equals(parentageRow.ValObjectID1)&&
          Caltevan.Data.Rules.Field.HasValue(parentageRow.ValObjectID1)
        ) {
          e.RepositoryItem=linkedAccNoRepositoryItem;
        } else if(
          e.Column.FieldName.Equals(parentageRow.Table.ColAccNoFull2.ColumnName)&&
          !parentageRow.ValObjectIDParent.Equals(parentageRow.ValObjectID2)&&
          Caltevan.Data.Rules.Field.HasValue(parentageRow.ValObjectID2)
        ) {
          e.RepositoryItem=linkedAccNoRepositoryItem;
        }
      }
    }

    /// <summary>
    /// Only button index 0 acts. The focused column decides which ID column is read: the child,
    /// first or second accession-number field maps to its matching object-ID column. Any other
    /// column does nothing.
    /// </summary>
    private void OnParentageButtonPressed(object sender, ButtonPressedEventArgs e) {
      try {
        if(e.Button.Index==0) {
          Cursor.Current=Cursors.WaitCursor;
          Pellavo.Data.Common.CollObjectParentage01ViewRow parentageRow=
            (attributeGrid.GetDataRow(attributeGrid.FocusedRowHandle)
             as Pellavo.Data.Common.CollObjectParentage01ViewRow);

          // Returning from inside the try still runs the finally block, so the wait cursor is
          // reset.
          if(parentageRow==null) return;

          DataColumn idColumn=null;
          string fieldName=attributeGrid.FocusedColumn.FieldName;
          if(fieldName.Equals(parentageRow.Table.ColAccNoFullChild.ColumnName)) {
            idColumn=parentageRow.Table.ColObjectIDChild;
          } else if(fieldName.Equals(parentageRow.Table.ColAccNoFull1.ColumnName)) {
            idColumn=parentageRow.Table.ColObjectID1;
          } else if(fieldName.Equals(parentageRow.Table.ColAccNoFull2.ColumnName)) {
            idColumn=parentageRow.Table.ColObjectID2;
          }
          if(idColumn==null) return;

          // The raw cell value is passed through unchanged and may be DBNull.
          object objectId=parentageRow[idColumn];

          // This popup is kept in its own field, separate from objectSelectForm, so the two popups
          // never share state.
          if(parentageObjectForm==null) {
            parentageObjectForm=new CollForm();
            parentageObjectForm.Size=Size-new Size(50, 50);
          }
          parentageObjectForm.ShowAsPopup(
            this, objectId, false
            );
        }
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.GETERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    /// <summary>
    /// Display-text handler for eventItemColumn only. When the row's ValItemID gives null through
    /// Field.ToValue, the cell shows an empty string instead of the grid's normal text.
    /// </summary>
    private void BlankUnlinkedItemDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
      if(e.Column!=eventItemColumn) {
        return;
      }
      Pellavo.Data.Common.CollEvent05ViewRow eventRow=
        (eventView.GetDataRow(e.RowHandle)
         as Pellavo.Data.Common.CollEvent05ViewRow);

      if(eventRow==null||Field.ToValue(eventRow.ValItemID)!=null) {
        return;
      }
      e.DisplayText=string.Empty;
    }

    /// <summary>
    /// Only button index 1 acts. The event kind picks one lazily created popup form. Each popup
    /// gets an object array of name/value pairs: the event ID, an EventKind check name, and an
    /// entry ID string. That string joins a fixed digit prefix for the kind to ValEventEntryID, so
    /// prefix "1" with entry 35 gives "135". The key names differ by branch ("Entry_ID_",
    /// "EventEntry_ID" or "Entry_ID"). Kinds not listed do nothing.
    /// </summary>
    private void OnEventButtonPressed(object sender, ButtonPressedEventArgs e) {
      if(e.Button.Index!=1) {
        return;
      }

      // The cursor is set before the try block, so both the early return and any exception reach
      // the finally block that restores it.
      Cursor.Current=Cursors.WaitCursor;
      try {
        Pellavo.Data.Common.CollEvent05ViewRow eventRow=
          (eventView.GetDataRow(eventView.FocusedRowHandle)
           as Pellavo.Data.Common.CollEvent05ViewRow);

        if(eventRow==null) {
          return;
        }

        // The stored value is unboxed to int and then cast to the enum. A DBNull kind throws here,
        // and the catch below shows the error.
        Pellavo.Data.Rules.EventKindAcc eventKind=
          (Pellavo.Data.Rules.EventKindAcc)
          (int)eventRow.ValEventKind;

        if(eventKind==Pellavo.Data.Rules.EventKindAcc.Task) {
          if(taskForm==null) {
            taskForm=new CollTaskForm();
            taskForm.Size=Size-new Size(50, 50);
          }
          taskForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"CollTask_EventEntryID_Check",
        @"Entry_ID_", "1"+eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Loan) {
          if(areaForm==null) {
            // This form is built through CreateChildForm from the two type-name strings, not with
            // new, as are the exchange and order popups.
            areaForm=CreateChildForm(
              @"Pellavo.Map, Pellavo.Map.CollAreaForm",
              @"Pellavo.Map.CollAreaForm, WinApp.Forms", null);
            areaForm.Size=Size-new Size(50, 50);
          }
          areaForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"CollArea_EventEntryID_Check",
      @"Entry_ID_", "2" + eventRow.ValEventEntryID
              }
            );

        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Exchange) {
          if(locationForm==null) {
            locationForm=CreateChildForm(
              @"Pellavo.Map, Pellavo.Map.CollLocForm",
              @"Pellavo.Map.CollLocForm, WinApp.Forms", null);
            locationForm.Size=Size-new Size(50, 50);
          }
          locationForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"CollLoc_EventEntryID_Check",
      @"Entry_ID_", "3" + eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Inspection) {
          if(inspectionForm==null) {
            inspectionForm=new CollInspForm();
            inspectionForm.Size=Size-new Size(50, 50);
          }
          inspectionForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"Insp_EventEntryID_Check",
                @"EventEntry_ID", @"4" + eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==EventKindAcc.Funding) {
          if(fundingForm==null) {
            fundingForm=new FundingForm();
            fundingForm.Size=Size-new Size(50, 50);
          }
          fundingForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"Funding_EventEntryID_Check",
                @"EventEntry_ID", @"5" + eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Tour) {
          if(tourForm==null) {
            tourForm=new TourForm();
            tourForm.Size=Size-new Size(50, 50);
          }
          tourForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"Tour_EventEntryID_Check",
                @"EventEntry_ID", @"6" + eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Order) {
          if(mapViewForm==null) {
            mapViewForm=CreateChildForm(
              @"Pellavo.GMapHelper, Pellavo.GMapHelper.GMapViewForm",
              @"Pellavo.GMapHelper.GMapViewForm, WinApp.Forms", null);
            mapViewForm.Size=Size-new Size(50, 50);
          }
          // Unlike the other branches, the order kind passes the key "ID" with the event ID
          // negated (42 becomes -42). It also uses a two-digit prefix, "99".
          mapViewForm.ShowAsPopup(
            this, new object[]
              { @"ID", ((int)eventRow.ValEventID) * -1,
                @"EventKind", @"Track_EventEntryID_Check",
      @"Entry_ID", @"99" + eventRow.ValEventEntryID
              }
            );
        } else if(eventKind==Pellavo.Data.Rules.EventKindAcc.Observation) {
          if(observationForm==null) {
            observationForm=new CollObsForm();
            observationForm.Size=Size-new Size(50, 50);
          }
          observationForm.ShowAsPopup(
            this, new object[]
              { @"CollEvent_ID", eventRow.ValEventID,
                @"EventKind", @"Obs_EventEntryID_Check",
                @"EventEntry_ID", @"7" + eventRow.ValEventEntryID
              }
            );
        }
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.GETERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    #endregion

    #region Images
    /// <summary>
    /// Opens a file dialog and adds one image row for each selected file. The file name is cleared
    /// first so the dialog does not preselect the last choice. Cancelling returns before the
    /// preview is touched.
    /// </summary>
    private void ImportImageFiles() {
      ShowMessage();

      imageOpenFileDialog.FileName=string.Empty;
      if(imageOpenFileDialog.ShowDialog(this)!=DialogResult.OK) {
        return;
      }

      try {
        // Clears the current preview before the import starts.
        ShowImageAtRow(-1);
        ShowMessage(
          PanelMessageType.Warning,
          Strings.IMAGEWAIT
          );

        Cursor.Current=Cursors.WaitCursor;

        // If an exception stops the loop, the rows already added for earlier files stay in the
        // table.
        foreach(string fileName in imageOpenFileDialog.FileNames) {
          FileInfo fileInfo=new FileInfo(fileName);
          // The file's creation time becomes the image's time string, in a sortable year-month-day
          // format.
          string creationTime=
            fileInfo.CreationTime.ToString(@"yyyy-MM-dd HH:mm:ss");
          // An empty type combo gives type 0. Otherwise EditValue must hold a boxed int, or the
          // unboxing throws.
          int imageType=(imageTypeCombo.EditValue==null)?0:(int)imageTypeCombo.EditValue;

          Pellavo.Data.Common.ImageTableRow imageRow=
            collectionData.ImageTable.NewRow();

          Pellavo.Data.Rules.ImageHandler.OpenAndPrepImageData(
            imageRow, fileName, imageType, creationTime);

          // Every imported row gets the global ImageRank as its status, the same as web and
          // clipboard imports.
          imageRow.ValStatusType=
          Pellavo.Data.Rules.AppConfig.GlobalOptions.ImageRank;

          collectionData.ImageTable.AddRow(imageRow);
        }
        ShowMessage();
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.IMAGEERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    /// <summary>
    /// Adds one image downloaded from a web address. The dialog supplies either an image-library ID
    /// or a direct URL, and the library ID wins when both are filled. The dialog's values are
    /// copied into locals because the using block disposes the dialog before the download.
    /// </summary>
    private void ImportWebImage() {
      ShowMessage();

      try {
        WebImageForm webImageForm;
        Pellavo.Data.Common.ImageTableRow imageRow;

        string imageUrl=string.Empty;
        string webUrl=string.Empty;
        string imageLibId=string.Empty;

        using(webImageForm=new WebImageForm()) {
          if(webImageForm.ShowDialog(this)!=DialogResult.OK) {
            return;
          }

          if(webImageForm.ImageLibId.Length>0) {
            imageLibId=webImageForm.ImageLibId;
            string libUrlFormat;
            int collId=
              Pellavo.Data.Rules.UserCredDataSetRules.CollID(
                Pellavo.Data.Rules.StaticDataSet.UserCred);

            // The library URL is a format string taken from the current user's collection record.
            libUrlFormat=
              Pellavo.Data.Rules.CollectionTableRules.GetImageLibURL(
                Pellavo.Data.Rules.CollectionTableRules.GetCollData(
                  codeData.CollectionTable, collId)
              );

            // The format gets the library ID as {0} and 0 as {1}. For example, "img/{0}?s={1}"
            // with ID "A7" gives "img/A7?s=0". An empty format leaves imageUrl empty, and the
            // method returns silently at the next check.
            if(libUrlFormat.Length>0) {
              imageUrl=string.Format(libUrlFormat, imageLibId, 0);
            }
          } else if(webImageForm.ImageWebUrl.Length>0) {
            webUrl=webImageForm.ImageWebUrl;
            imageUrl=webUrl;
          }
        }

        // Reached with an empty URL when the dialog supplied neither value or the library format
        // was empty.
        if(imageUrl.Length==0) {
          return;
        }

        ShowImageAtRow(-1);
        ShowMessage(
          PanelMessageType.Warning,
          Strings.IMAGEWAIT
          );

        Cursor.Current=Cursors.WaitCursor;

        HttpWebResponse response=
          Pellavo.Data.Rules.WebUtility.WebResponseGet(imageUrl);
        using(Stream stream=response.GetResponseStream()) {
          int imageType=(imageTypeCombo.EditValue==null)?0:(int)imageTypeCombo.EditValue;

          imageRow=
            collectionData.ImageTable.NewRow();
          // A null time string is passed for web images. File and clipboard imports pass a
          // formatted time.
          Pellavo.Data.Rules.ImageHandler.OpenAndPrepImageData(
            imageRow, stream, imageType, null);
          // Only the source the image came from is recorded on the row: the library ID or the
          // direct URL, never both.
          if(imageLibId.Length>0) {
            imageRow.ValImageLibId=imageLibId;
          } else if(webUrl.Length>0) {
            imageRow.ValImageURL=webUrl;
          }
          imageRow.ValStatusType=
            Pellavo.Data.Rules.AppConfig.GlobalOptions.ImageRank;
          collectionData.ImageTable.AddRow(imageRow);
        }

        response.Close();

        ShowMessage();
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.IMAGEERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }

    }

    /// <summary>
    /// Deletes the focused image row. The focused row is read before the grid takes focus.
    /// </summary>
    private void DeleteSelectedRow() {
      DataRow focusedRow=XtraGrid.GetFocusedGridRow(imageListGridControl);
      imageListGridControl.Focus();
      if(focusedRow==null) {
        return;
      }
      // A row still in the Added state has not been stored yet. It is removed without confirmation
      // and without the deleted-data message.
      bool isStored=(!(focusedRow.RowState==DataRowState.Added));
      if(isStored) {
        MsgForm msgForm=new MsgForm();
        using(msgForm) {
          msgForm.ShowIcon=MessageBoxIcon.Exclamation;
          msgForm.ShowMsg=Strings.CONFIRMDELETE;
          msgForm.ShowDesc=Strings.DELLINE;
          msgForm.ShowDescBackColor=
            SystemColors.Info;
          msgForm.ShowButtons=MessageBoxButtons.OKCancel;
          // The delete goes ahead only when the dialog returns DialogResult.Yes.
          if(msgForm.ShowDialog(this)!=DialogResult.Yes) {
            return;
          }
        }
      }
      try {
        XtraGrid.DeleteGridRow(imageListGridControl);
        // Clears the preview so it no longer shows the deleted row's image.
        ShowImageAtRow(-1);
        if(isStored) {
          ShowMessage(
            PanelMessageType.Info,
            Strings.DELDATA
            );
        }
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.SETERROR,
          ex.ToString()
          );
      }
    }

    /// <summary>
    /// Shows the full image of the card-view row at rowHandle, or only clears the preview when the
    /// handle is negative or not below RowCount. The viewer window is hidden and kept for reuse,
    /// not closed.
    /// </summary>
    private void ShowImageAtRow(int rowHandle) {
      ShowMessage();
      Cursor.Current=Cursors.WaitCursor;
      Pellavo.Data.Common.ImageTableRow imageRow;
      Image image;
      // Worked out before the preview is cleared. Image memory is freed only when an image was
      // showing and this call only clears.
      bool freeMemory=(imagePictureEdit.Image!=null&&rowHandle < 0);
      try {
        if(imagePictureEdit.Image!=null) {
          imagePictureEdit.Image=null;
          imageInfoLabel.Text=string.Empty;
        }
        if(imageViewForm!=null && !imageViewForm.IsDisposed) {
          imageViewForm.Image=null;
          imageViewForm.Hide();
        }
        // Lets the form repaint the cleared preview before a slow load starts.
        Application.DoEvents();
        try {
          imagePictureEdit.Properties.BeginUpdate();
          if((rowHandle >= 0)&&(rowHandle < imageCardView.RowCount)) {
            imageRow=(Pellavo.Data.Common.ImageTableRow)
              imageCardView.GetDataRow(rowHandle);
            // The full image is fetched from the database only when the row does not hold it yet,
            // so later views of the same row skip the fetch.
            if(imageRow.ValImageFull==DBNull.Value) {
              Pellavo.Data.Rules.ImageTableRules.GetImage(
                Pellavo.Data.Rules.DbConfig.DbSettings, imageRow);
            }
            imagePictureEdit.Image=Pellavo.Data.Rules.ImageHandler.ByteArrayToImage((byte[])imageRow.ValImageFull);
            if(imagePictureEdit.Image!=null) {
              image=imagePictureEdit.Image;
              // Megapixels are width times height divided by one million, rounded to one decimal:
              // 1920x1080 gives 2073600, shown as 2.1. Kbytes uses integer division by 1000, so
              // 2,500,999 bytes shows 2500.
              imageInfoLabel.Text=
                string.Format
                (
                  @"{0}x{1} ({2} Mpixels) ({3} Kbytes)",
                  image.Width.ToString(),
                  image.Height.ToString(),
                  Math.Round(
                    (double)
                    (image.Width*image.Height/
                    1000000.0f),
                    1
                  ).ToString(),
                  (((int)imageRow.ValImageSizeByte)/1000).ToString()
                );

            imagePictureEdit.Focus();
            } else {
              imagePictureEdit.EditValue=null;
              imageInfoLabel.Text=string.Empty;
            }
          }
        } catch {
          // The inner block only rethrows. Its finally pairs EndUpdate with BeginUpdate whether
          // the load succeeds or fails.
          throw;
        } finally {
          imagePictureEdit.Properties.EndUpdate();
        }
      } catch(Exception ex) {
        // Load errors are logged as well as shown, unlike the other handlers in this file.
        Caltevan.Common.Logger.LogError(ex);

        ShowMessage(
          PanelMessageType.Error,
          Strings.GETERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;

        if(freeMemory) {
          ImageHandler.FreeImageMemory();
        }
      }
    }

    /// <summary>
    /// Reloads the preview only when the focused column uses imageRepositoryItem.
    /// </summary>
    private void OnImageColumnEditChanged(object sender, EventArgs e) {
      if(imageCardView.FocusedColumn.ColumnEditName ==
              imageRepositoryItem.Name) {
        ShowImageAtRow(imageCardView.FocusedRowHandle);
      }
    }

    /// <summary>
    /// Rotates the image currently shown in the preview and stores the result on the focused row.
    /// The card view is refreshed and the preview redrawn from the row, so the row, not the old
    /// picture, is the source of what is shown.
    /// </summary>
    private void RotateCurrentImage(System.Drawing.RotateFlipType rotateFlipType) {
      Cursor.Current=Cursors.WaitCursor;
      try {
        Pellavo.Data.Common.ImageTableRow imageRow =
          (Pellavo.Data.Common.ImageTableRow)imageCardView.GetDataRow(
            imageCardView.FocusedRowHandle);
        Image image=imagePictureEdit.Image;

        Pellavo.Data.Rules.ImageHandler.RotateImage(imageRow, image, rotateFlipType);

        imageCardView.RefreshData();
        ShowImageAtRow(imageCardView.FocusedRowHandle);

        // SetColUpdate with true is applied to the full-image column once the rotated data is on
        // the row.
        Caltevan.Data.Rules.DataTableRules.SetColUpdate(imageRow.Table.ColImageFull, true);

      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.IMAGEERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    /// <summary>
    /// Copies the image currently in the preview, not a value read from the row.
    /// </summary>
    private void CopyImageToClipboard() {
      Clipboard.SetDataObject(imagePictureEdit.Image);
    }

    /// <summary>
    /// Adds the clipboard image as a new row, stamped with the current time in the same format used
    /// for file imports. Unlike the other imports, the preview is not cleared and no wait message
    /// is shown. The clipboard image is disposed when the using block ends, after the row has been
    /// added.
    /// </summary>
    private void PasteImageFromClipboard() {
      try {
        Cursor.Current=Cursors.WaitCursor;
        using(Image image=Utility.GetImageFromClipboard()) {
          // No image on the clipboard means nothing is added.
          if(image==null)
            return;
          string pasteTime =
            DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");
          int imageType=(imageTypeCombo.EditValue==null)?0:(int)imageTypeCombo.EditValue;

          Pellavo.Data.Common.ImageTableRow imageRow =
            collectionData.ImageTable.NewRow();

          Pellavo.Data.Rules.ImageHandler.OpenAndPrepImageData(
            imageRow, image, imageType, pasteTime);

          imageRow.ValStatusType=
          Pellavo.Data.Rules.AppConfig.GlobalOptions.ImageRank;

          collectionData.ImageTable.AddRow(imageRow);
        }
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.IMAGEERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    /// <summary>
    /// Writes the image shown in the preview to the path chosen in the save dialog. A cancelled
    /// dialog returns before anything is written.
    /// </summary>
    private void SaveImageToFile() {

      ShowMessage();

      imageSaveFileDialog.FileName=string.Empty;
      if(imageSaveFileDialog.ShowDialog(this)!=DialogResult.OK) {
        return;
      }

      try {
        Cursor.Current=Cursors.WaitCursor;
        Pellavo.Data.Rules.ImageHandler.SaveImageToFile(imagePictureEdit.Image, imageSaveFileDialog.FileName);
        ShowMessage(
          PanelMessageType.Info,
          Strings.FILESAVED
          );
      } catch(Exception ex) {
        ShowMessage(
          PanelMessageType.Error,
          Strings.FILESAVEERROR,
          ex.ToString()
          );
      } finally {
        Cursor.Current=Cursors.Default;
      }
    }

    private void OnImageViewerRequested(object sender, EventArgs e) { ShowImageViewer(); }

    /// <summary>
    /// Opens the image shown in the preview in a separate viewer. The viewer is recreated only when
    /// it was never made or has been disposed.
    /// </summary>
    private void ShowImageViewer() {
      if(imagePictureEdit.EditValue==null) {
        return;
      }
      if(imageViewForm==null||imageViewForm.IsDisposed) {
        imageViewForm=new ImageViewForm();
      }
      imageViewForm.Image=imagePictureEdit.EditValue;
      if(imageViewForm.WindowState==FormWindowState.Minimized) {
        imageViewForm.WindowState=FormWindowState.Normal;
      }

      // ShowDialog blocks until the viewer closes, so the BringToFront and Focus calls after it
      // run only then.
      imageViewForm.ShowDialog(this);
      imageViewForm.BringToFront();
      imageViewForm.Editor().Focus();
    }
    #endregion

    /// <summary>
    /// Keeps four values in imageListGridControl.Tag: the ID of the first CollObjectTable row, then
    /// the focused image's item ID, origin and provider. Tag is cleared first, so with no focused
    /// image it stays null. CollObjectTable must have at least one row, or the index throws.
    /// </summary>
    private void SaveImageRowTag() {
      imageListGridControl.Tag=null;
      Pellavo.Data.Common.ImageTableRow imageRow =
        GetFocusedImageRow();
      if(imageRow==null) {
        return;
      }
      object objectId=
        collectionData.CollObjectTable[0].ValObjectID;
      object[] tagValues=
          new object[]
          {objectId,
           imageRow.ValItemID,
           imageRow.ValOrigin,
           imageRow.ValProvider};

      imageListGridControl.Tag=tagValues;
    }

    /// <summary>
    /// A negative handle, such as a group row or no focus, gives null without reading the view.
    /// </summary>
    private Pellavo.Data.Common.ImageTableRow GetFocusedImageRow() {
      if(imageCardView.FocusedRowHandle < 0) {
        return null;
      }
      return
        imageCardView.GetDataRow(imageCardView.FocusedRowHandle)
        as Pellavo.Data.Common.ImageTableRow;
    }

    /// <summary>
    /// Copies the saved origin and provider onto the focused image. The item ID is copied only when
    /// the saved object ID has a value and equals the current object's ID, so an item ID from
    /// another object is not applied. In that case DBNull is written into the Tag array itself, and
    /// because the array is shared, it stays cleared for later calls. Tag must hold the array from
    /// SaveImageRowTag.
    /// </summary>
    private void RestoreImageRowTag() {
      Pellavo.Data.Common.ImageTableRow imageRow =
        GetFocusedImageRow();
      if(imageRow==null) {
        return;
      }
      object[] tagValues =
        (object[])imageListGridControl.Tag;
      // An array of the wrong length clears Tag, and no values are applied.
      if(tagValues.Length!=4) {
        imageListGridControl.Tag=null;
        return;
      }
      object objectId =
      collectionData.CollObjectTable[0].ValObjectID;
      if(
        Field.HasValue(tagValues[0])&&
        objectId.Equals(tagValues[0])
      ) {
        imageRow.ValItemID=tagValues[1];
      } else {
        tagValues[1]=Convert.DBNull;
      }
      imageRow.ValOrigin=tagValues[2];
      imageRow.ValProvider=tagValues[3];
    }

    /// <summary>
    /// Returns the focused image only when Tag holds a four-element array. It reads the array but
    /// does not apply it.
    /// </summary>
    private Pellavo.Data.Common.ImageTableRow GetTaggedImageRow() {
      if(imageListGridControl.Tag==null) {
        return null;
      }
      Pellavo.Data.Common.ImageTableRow imageRow =
        GetFocusedImageRow();
      if(imageRow==null) {
        return null;
      }
      if(((object[])imageListGridControl.Tag).Length!=4) {
        return null;
      }
      return imageRow;
    }

    /// <summary>
    /// A focus change only clears the preview. The new row's image is not loaded until
    /// ShowImageAtRow is called with its handle.
    /// </summary>
    private void OnFocusedImageRowChanged(object sender, FocusedRowChangedEventArgs e) {
      ShowImageAtRow(-1);
      imageGrid.Refresh();
    }

    /// <summary>
    /// Fills the provider drop-down from ImageTable's provider column, limited to images of objects
    /// in the current user's collection. The filter takes the form "&lt;ObjectID&gt; IN (SELECT
    /// &lt;ObjectID&gt; FROM &lt;object table&gt; WHERE &lt;CollID&gt; = 5)" for collection 5. The
    /// collection ID is an int, so only digits enter the text.
    /// </summary>
    private void FillProviderCombo(object sender, CancelEventArgs e) {
      ComboBoxEdit combo=
      (ComboBoxEdit)sender;

      Pellavo.Data.Common.ImageTable imageTable=
            collectionData.ImageTable;
      Pellavo.Data.Common.CollObjectTable objectTable =
            collectionData.CollObjectTable;

      System.Data.DataColumn listColumn =
        imageTable.ColProvider;

      int collId =
      Pellavo.Data.Rules.UserCredDataSetRules.CollID(
        Pellavo.Data.Rules.StaticDataSet.UserCred);

      string filter =
        imageTable.ColObjectID.ColumnName+
        @" IN (SELECT "+
        objectTable.ColObjectID.ColumnName+
        @" FROM "+
        objectTable.TableName+
        @" WHERE "+
        objectTable.ColCollID.ColumnName+
        @" = "+collId.ToString()+@")";

      // Cancels the drop-down when FillComboList returns 0.
      e.Cancel=
      Utility.FillComboList(
        Pellavo.Data.Rules.DbConfig.DbSettings,
        combo, imageTable, listColumn, filter)==0;
    }

    /// <summary>
    /// Button index 1 replaces provider values, and only for users with the Owner access level. The
    /// same collection filter as FillProviderCombo limits the replacement. FillProviderCombo is
    /// passed as the handler used to refill the list.
    /// </summary>
    private void ReplaceProviderValues(object sender, ButtonPressedEventArgs e) {
      if(e.Button.Index==1) {
        if(!Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(
          Pellavo.Data.Rules.StaticDataSet.UserCred,
          userName,
          Pellavo.Data.Rules.AccessLevel.Owner)) {
          return;
        }
        ComboBoxEdit combo=
        sender as ComboBoxEdit;

        Pellavo.Data.Common.ImageTable imageTable =
              collectionData.ImageTable;
        Pellavo.Data.Common.CollObjectTable objectTable =
              collectionData.CollObjectTable;

        System.Data.DataColumn listColumn =
          imageTable.ColProvider;

        int collId =
        Pellavo.Data.Rules.UserCredDataSetRules.CollID(
          Pellavo.Data.Rules.StaticDataSet.UserCred);

        string filter =
          imageTable.ColObjectID.ColumnName+
          @" IN (SELECT "+
          objectTable.ColObjectID.ColumnName+
          @" FROM "+
          objectTable.TableName+
          @" WHERE "+
          objectTable.ColCollID.ColumnName+
          @" = "+collId.ToString()+@")";

        Utility.ReplaceValues(
        combo, imageTable.TableName, listColumn.ColumnName, filter,
        new CancelEventHandler(FillProviderCombo), this
        );
      }
    }

    /// <summary>
    /// Same as FillProviderCombo, but lists values from the origin column. It uses the same
    /// collection filter and cancels the drop-down when FillComboList returns 0.
    /// </summary>
    private void FillOriginCombo(object sender, CancelEventArgs e) {
      ComboBoxEdit combo=
      (ComboBoxEdit)sender;

      Pellavo.Data.Common.ImageTable imageTable =
            collectionData.ImageTable;
      Pellavo.Data.Common.CollObjectTable objectTable =
            collectionData.CollObjectTable;

      System.Data.DataColumn listColumn =
        imageTable.ColOrigin;

      int collId =
      Pellavo.Data.Rules.UserCredDataSetRules.CollID(
        Pellavo.Data.Rules.StaticDataSet.UserCred);

      string filter =
        imageTable.ColObjectID.ColumnName+
        @" IN (SELECT "+
        objectTable.ColObjectID.ColumnName+
        @" FROM "+
        objectTable.TableName+
        @" WHERE "+
        objectTable.ColCollID.ColumnName+
        @" = "+collId.ToString()+@")";

      e.Cancel=
      Utility.FillComboList(
        Pellavo.Data.Rules.DbConfig.DbSettings,
        combo, imageTable, listColumn, filter)==0;
    }
  }
}
