/*
 * Lets the user fill an event's entry list with accessions, items, taxa, locations and features,
 * attach pictures to the event and its entries, and show the event on a map. The Lookup methods
 * wrap the rule-layer lookups and blank the entry again when the found ID is already used by
 * another row. AddSelectedEntries opens a multi-select popup chosen by the focused row's entry
 * kind and writes one row per picked record, skipping duplicates through IsValueUnique. The
 * picture handlers scale large images, run ExifRotate, and store a full image and a thumbnail as
 * byte arrays on the event row or the focused entry row. Popup, map and image forms are created on
 * first use and kept in fields for later calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using Pellavo.Data;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;


namespace WinApp.Forms
{
	public partial class TourForm : BaseParentChildForm
	{
		#region Event handlers

		/// <summary>
		/// Returns the result of the lookup. When the lookup succeeds (0) but finds an object
		/// already in another entry of the trip, the entry's values are cleared and 1 is returned,
		/// so no duplicate is kept.
		/// </summary>
		private int LookupAccessionEntry(CollEventEntryTableRow row, Object value)
		{
			int result = CollEventEntryTableRules.LookupAccession(DbConfig.DbSettings, row, value, UserCredDataSetRules.CollID(StaticDataSet.UserCred), dsCode.CollectionTable);

			// Passing row as self matters: once the lookup has written the ID into an attached
			// row, Select finds that row too, and only it may match. For example, if another entry
			// already holds object ID 17 and this row now gets 17, Select returns two rows and the
			// entry is reset.
			if (result == 0 && !IsValueUnique(row.Table, row.Table.ColObjectID, row.ValObjectID, row))
			{
				// The seven DBNull arguments blank the same slots that AddSelectedEntries fills
				// with the object, item, taxon and place IDs, the display texts and the place
				// tree, so no part of the rejected lookup stays on the row.
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Same pattern as LookupAccessionEntry, but uniqueness is judged on the item ID column.
		/// </summary>
		private int LookupItemEntry(CollEventEntryTableRow row, Object value)
		{
			int result = CollEventEntryTableRules.LookupItem(DbConfig.DbSettings, row, value, UserCredDataSetRules.CollID(StaticDataSet.UserCred), dsCode.CollectionTable);

			if (result == 0 && !IsValueUnique(row.Table, row.Table.ColItemID, row.ValItemID, row))
			{
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Same pattern, with uniqueness judged on the taxon ID column.
		/// </summary>
		private int LookupTaxonEntry(CollEventEntryTableRow row, Object value)
		{
			int result = CollEventEntryTableRules.LookupTaxon(DbConfig.DbSettings, row, value, UserCredDataSetRules.CollID(StaticDataSet.UserCred), dsCode.CollectionTable);

			if (result == 0 && !IsValueUnique(row.Table, row.Table.ColTaxonID, row.ValTaxonID, row))
			{
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// The location lookup takes no collection table, and uniqueness is judged on the place ID
		/// column.
		/// </summary>
		private int LookupLocationEntry (CollEventEntryTableRow row, Object value)
		{
			int result = CollEventEntryTableRules.LookupLocation(DbConfig.DbSettings, row, value, UserCredDataSetRules.CollID(StaticDataSet.UserCred));

			if (result == 0 && !IsValueUnique(row.Table, row.Table.ColPlaceID, row.ValPlaceID, row))
			{
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
				result = 1;
			}
			return result;
		}
		/// <summary>
		/// Features share the place ID column with locations, so a place already entered as a
		/// location is rejected as a feature, and the reverse also holds.
		/// </summary>
		private int LookupFeatureEntry(CollEventEntryTableRow row, Object value)
		{
			int result = CollEventEntryTableRules.LookupFeature(DbConfig.DbSettings, row, value, UserCredDataSetRules.CollID(StaticDataSet.UserCred));

			if (result == 0 && !IsValueUnique(row.Table, row.Table.ColPlaceID, row.ValPlaceID, row))
			{
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Button handler that adds many entries at once. The focused row's entry kind picks the
		/// popup. The first accepted pick goes into the focused row, and each further pick goes
		/// into a fresh row. Picks whose ID is already in the table are counted and skipped.
		/// </summary>
		private void AddSelectedEntries(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ShowMessage();
			Cursor.Current = Cursors.WaitCursor;
			// Commits the value still held in the grid editor, so that ValEntryKind read below
			// holds what the user just picked.
			gvChild.PostEditor();
			CollEventEntryTableRow newRow;
			Int32 duplCount = 0;
			Int32 focusedItem = gvChild.FocusedRowHandle;

			// If no data row is focused, a detached new row takes the place of the focused one,
			// and it is only added to the table once a pick is written into it.
			newRow = gvChild.GetDataRow(focusedItem) as CollEventEntryTableRow;
			if (newRow == null)
			{
				newRow = EventData.CollEventEntryTable.NewRow();
			}

			// Without an entry kind no popup can be chosen, so the column is flagged and nothing
			// is added.
			if (Field.ToValue(newRow.ValEntryKind) == null)
			{
				newRow.SetColumnError(newRow.Table.ColEntryKind, DataTableRules.ValueMissingText());
				return;
			}
			try

			{
				// The stored integer is cast to the enum. A value that matches no branch below
				// adds nothing.
				EventEntryKind entryKind = (EventEntryKind)Convert.ToInt32(newRow.ValEntryKind);

				if (entryKind == EventEntryKind.Accession)
				{
					// Accessions and items share FirstChildForm. It is built once, 50 pixels
					// smaller than this form in each dimension, and reused afterwards.
					if (FirstChildForm == null)
					{
						FirstChildForm = ChildForm.CreateChildForm(StringResources.GetString(116680562), StringResources.GetString(116680598), null);
						FirstChildForm.Size = this.Size - new Size(50, 50);
					}
					ICollFormPopup formPopup = FirstChildForm as ICollFormPopup;
					// The accession and item branches differ in PopupSelectItems, set to false
					// here and to true in the item branch.
					formPopup.PopupMultiSelect = true;
					formPopup.PopupSelectItems = false;
					FirstChildForm.ShowAsPopup(this, newRow.ValObjectID, true);
					// The selection is read from the popup right after ShowAsPopup returns. A null
					// result adds nothing.
					CollObject01View rows = formPopup.GetSelectedRows();

					if (rows != null)
					{
						ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
						Cursor.Current = Cursors.WaitCursor;

						foreach (CollObject01ViewRow row in rows)
						{
							// No self row is passed here, so the focused row's own value counts.
							// Re-picking the object it already holds is counted as a duplicate.
							// For example, picking three objects of which one is already listed
							// adds two rows, sets duplCount to 1 and shows DUPLIGNORED.
							if (!IsValueUnique(newRow.Table, newRow.Table.ColObjectID, row.ValObjectID))
							{
								duplCount++;
								continue;
							}

							newRow.ValEntryKind = EventEntryKind.Accession;
							CollEventEntryTableRules.SetEntryValues(newRow, row.ValObjectID, DBNull.Value, DBNull.Value, DBNull.Value, row.ValAccNoFull, row.ValTaxonName, DBNull.Value);
							
							// Only a detached row needs adding. The focused row reused on the
							// first pass is already in the table.
							if (newRow.RowState == DataRowState.Detached)
							{
								EventData.CollEventEntryTable.AddRow(newRow);
							}
							CollEventEntryTableRules.ValidateEntryKind(newRow);

							// A fresh detached row is prepared for the next pick. The one made
							// after the last pick is never added, so no blank entry appears.
							newRow = EventData.CollEventEntryTable.NewRow();
						}
						// Refreshes the focused row, which may have received the first pick, and
						// restores the focus that was held before the popup opened.
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = focusedItem;
						if (duplCount > 0)
						{
							ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						}
						else
						{
							ShowMessage();
						}
					}
				}

				else if (entryKind == EventEntryKind.Item)
				{
					if (FirstChildForm == null)
					{
						FirstChildForm = ChildForm.CreateChildForm(StringResources.GetString(116680562), StringResources.GetString(116680598), null);
						FirstChildForm.Size = this.Size - new Size(50, 50);
					}
					ICollFormPopup formPopup = FirstChildForm as ICollFormPopup;
					formPopup.PopupMultiSelect = true;
					formPopup.PopupSelectItems = true;
					FirstChildForm.ShowAsPopup(this, newRow.ValObjectID, true);
					CollObject01View rows = formPopup.GetSelectedRows();

					if (rows != null)
					{
						ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
						Cursor.Current = Cursors.WaitCursor;

						foreach (CollObject01ViewRow row in rows)
						{
							if (!IsValueUnique(newRow.Table, newRow.Table.ColItemID, row.ValItemID))
							{
								duplCount++;
								continue;
							}

							newRow.ValEntryKind = EventEntryKind.Item;
							// Unlike accessions, item entries also carry the item ID, the item's
							// accession number and the place code tree.
							CollEventEntryTableRules.SetEntryValues(newRow, row.ValObjectID, row.ValItemID, DBNull.Value, DBNull.Value, row.ValItemAccNoFull, row.ValTaxonName, row.ValPlaceCodeTree);

							if (newRow.RowState == DataRowState.Detached)
							{
								EventData.CollEventEntryTable.AddRow(newRow);
							}
							CollEventEntryTableRules.ValidateEntryKind(newRow);

							newRow = EventData.CollEventEntryTable.NewRow();
						}
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = focusedItem;
						if (duplCount > 0)
						{
							ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						}
						else
						{
							ShowMessage();
						}
					}
				}

				else if (entryKind == EventEntryKind.Taxon)
				{
					// Taxa use their own lazily built SecondChildForm, which is reached through
					// ITaxaFormPopup.
					if (SecondChildForm == null)
					{
						SecondChildForm = ChildForm.CreateChildForm(StringResources.GetString(116673958), StringResources.GetString(116673999), null);
						SecondChildForm.Size = this.Size - new Size(50, 50);
					}
					ITaxaFormPopup taxaFormPopup = SecondChildForm as ITaxaFormPopup;
					taxaFormPopup.PopupMultiSelect = true;
					SecondChildForm.ShowAsPopup(this, newRow.ValTaxonID, true);
					Taxon01View rows = taxaFormPopup.GetSelectedRows();

					if (rows != null)
					{
						ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
						Cursor.Current = Cursors.WaitCursor;

						foreach (Taxon01ViewRow row in rows)
						{
							if (!IsValueUnique(newRow.Table, newRow.Table.ColTaxonID, row.ValTaxonID))
							{
								duplCount++;
								continue;
							}

							newRow.ValEntryKind = EventEntryKind.Taxon;

							// The newer taxon name is stored when it has a value. Otherwise the
							// plain taxon name is used, so a taxon with ValTaxonNameNew empty
							// still gets a label.
							object nameLocal = Field.ToValue(row.ValTaxonNameNew) == null ? row.ValTaxonName : row.ValTaxonNameNew;
							CollEventEntryTableRules.SetEntryValues(newRow, DBNull.Value, DBNull.Value, row.ValTaxonID, DBNull.Value, nameLocal, DBNull.Value, DBNull.Value);
							
							if (newRow.RowState == DataRowState.Detached)
							{
								EventData.CollEventEntryTable.AddRow(newRow);
							}
							CollEventEntryTableRules.ValidateEntryKind(newRow);

							newRow = EventData.CollEventEntryTable.NewRow();
						}
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = focusedItem;
						if (duplCount > 0)
						{
							ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						}
						else
						{
							ShowMessage();
						}
					}
				}

				else if (entryKind == EventEntryKind.Location)
				{
					// Locations use a CollLocationForm and features a FeatureForm. Both are read
					// through ICollLocationFormPopup and return a CollLocationTable, so the two
					// branches fill rows the same way.
					if (CollLocationChildForm == null)
					{
						CollLocationChildForm = new CollLocationForm();
						CollLocationChildForm.Size = this.Size - new Size(50, 50);
					}
					ICollLocationFormPopup locFormPopup = CollLocationChildForm;
					CollLocationChildForm.ShowAsPopup(this, newRow.ValPlaceID, true);
					CollLocationTable rows = locFormPopup.GetSelectedRows();

					if (rows != null)
					{
						ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
						Cursor.Current = Cursors.WaitCursor;

						foreach (CollLocationTableRow row in rows)
						{
							if (!IsValueUnique(newRow.Table, newRow.Table.ColPlaceID, row.ValPlaceID))
							{
								duplCount++;
								continue;
							}

							newRow.ValEntryKind = EventEntryKind.Location;
							CollEventEntryTableRules.SetEntryValues(newRow, DBNull.Value, DBNull.Value, DBNull.Value, row.ValPlaceID, row.ValPlaceCodeTree, LangHandler.GetDefaultText(row.ValPlaceName), DBNull.Value);

							if (newRow.RowState == DataRowState.Detached)
							{
								EventData.CollEventEntryTable.AddRow(newRow);
							}
							CollEventEntryTableRules.ValidateEntryKind(newRow);

							newRow = EventData.CollEventEntryTable.NewRow();
						}
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = focusedItem;
						if (duplCount > 0)
						{
							ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						}
						else
						{
							ShowMessage();
						}
					}
				}

				else if (entryKind == EventEntryKind.Feature)
				{
					if (FeatureChildForm == null)
					{
						FeatureChildForm = new FeatureForm();
						FeatureChildForm.Size = this.Size - new Size(50, 50);
					}
					ICollLocationFormPopup feaPopup = FeatureChildForm;
					FeatureChildForm.ShowAsPopup(this, newRow.ValPlaceID, true);
					CollLocationTable rows = feaPopup.GetSelectedRows();

					if (rows != null)
					{
						ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
						Cursor.Current = Cursors.WaitCursor;

						foreach (CollLocationTableRow row in rows)
						{
							if (!IsValueUnique(newRow.Table, newRow.Table.ColPlaceID, row.ValPlaceID))
							{
								duplCount++;
								continue;
							}

							newRow.ValEntryKind = EventEntryKind.Feature;
							CollEventEntryTableRules.SetEntryValues(newRow, DBNull.Value, DBNull.Value, DBNull.Value, row.ValPlaceID, row.ValPlaceCodeTree, LangHandler.GetDefaultText(row.ValPlaceName), DBNull.Value);

							if (newRow.RowState == DataRowState.Detached)
							{
								EventData.CollEventEntryTable.AddRow(newRow);
							}
							CollEventEntryTableRules.ValidateEntryKind(newRow);

							newRow = EventData.CollEventEntryTable.NewRow();
						}
						gvChild.RefreshRow(gvChild.FocusedRowHandle);
						gvChild.FocusedRowHandle = focusedItem;
						if (duplCount > 0)
						{
							ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
						}
						else
						{
							ShowMessage();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure during selection or row filling is shown in the error panel with the
				// full exception text. The finally block restores the cursor.
				ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Empty or null values count as unique, so entries without an ID are never reported as
		/// duplicates. The filter is built from the column name and the value's text and run with
		/// DataTable.Select; any row already in the table, the focused one included, makes the
		/// value a duplicate, except the entry row given as self, which holds the value itself.
		/// </summary>
		private static Boolean IsValueUnique(CollEventEntryTable currTable, DataColumn column, object data, DataRow self = null)
		{
			if (data == null || Convert.IsDBNull(data))
			{
				return true;
			}
			// The filter is the column name, a resource string and the value's ToString text
			// joined together. The value is inserted as is, without quoting or escaping.
			string fselection = column.ColumnName + StringResources.GetString(116685037) + data.ToString();

			DataRow[] found = currTable.Select(fselection, null);
			// Example: if Select returns exactly one row and that row is self, the value is
			// unique. If it returns one other row, or two or more rows, it is not.
			return found.Length == 0 || (found.Length == 1 && found[0] == self);
		}

		public override object RetrieveData(string key)
		{
			if (key == null)
			{
				return null;
			}

			// Only this one resource key is answered. Its result depends on the table currently
			// bound to the parent grid and on the user's collection.
			if (key.Equals(StringResources.GetString(116683867)))
			{
				Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				DataTable data = DataBinding.CurrentDataTable(grdParent.DataSource);
				// The answer is true only when the collection's mapping type for the parent table
				// is the collection's own table, and false otherwise. Any other key gives null.
				int mappingType = codeRules.GetMappingType(dsCode, data.TableName, collId);
				if (mappingType == CodeDataSetRules.MappingTypeCollection)
				{
					return true;
				}
				return false;
			}
			return null;
		}

		/// <summary>
		/// Runs when the entry kind editor changes. If the row already had a different kind, all
		/// entry values are blanked so IDs that belong to the old kind do not stay on the row. A
		/// kind set for the first time keeps the existing values.
		/// </summary>
		private void OnEntryKindChanged(object sender, EventArgs e)
		{
			BaseEdit edit = sender as BaseEdit;
			CollEventEntryTableRow row = gvChild.GetDataRow(gvChild.FocusedRowHandle) as CollEventEntryTableRow;
			if (edit == null || edit.EditValue == null || row == null)
			{
				return;
			}
			if (Field.HasValue(row.ValEntryKind) && !(edit.EditValue).Equals(row.ValEntryKind))
			{
				CollEventEntryTableRules.SetEntryValues(row, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
			}
			// After any change that passes the null checks above, the grid focus moves to
			// Column05.
			gvChild.FocusedColumn = Column05;
		}

		/// <summary>
		/// Opens the map for the current event. The marker rows are read through
		/// DbConfig.DbSettings, not from the in-memory table.
		/// </summary>
		private void ShowCollMap()
		{
			// Unsaved entry edits would not be in the rows read through DbConfig.DbSettings, so
			// the map is refused until they are saved.
			if (DataSetRules.HasChanges(EventData.CollEventEntryTable, true))
			{
				ShowMessage(PanelMessageType.Info, Strings.MAPSAVEDATA);
				return;
			}
			
			ShowMessage();
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				CollMapTableRow mapData = CollMapTableRules.GetCollMapData(dsCode, collId);
				// A collection without map settings, or an event that has no ID yet, returns
				// quietly with no message.
				if (mapData == null)
				{
					return;
				}

				CollEventTableRow data = CurrentRow() as CollEventTableRow;
				if (data == null || !Field.HasValue(data.ValEventID))
				{
					return;
				}

				DataSet eventData = CodeDataSetRules.GetLocationEventEntry(DbConfig.DbSettings, collId, data.ValEventID);

				// Only the first table of the returned set is used. If it has no rows, MAPNODATA
				// is shown instead of an empty map.
				if (eventData == null || eventData.Tables[0].Rows.Count == 0)
				{
					ShowMessage(PanelMessageType.Info, Strings.MAPNODATA);
					return;
				}

				// The map form is reused until it has been disposed, for example after the user
				// closes it.
				if (MapViewForm == null || MapViewForm.IsDisposed)
				{
					MapViewForm = new GMapViewForm();
					MapViewForm.Size = this.Size - new Size(50, 50);
				}

				String collName = UserCredDataSetRules.CollName(Pellavo.Data.Rules.StaticDataSet.UserCred);
				// The title is the collection name, a resource string and the full event name
				// joined together. The marker types for locations and items, the centre point and
				// the zoom all come from the collection's map settings.
				MapViewForm.SetMarkers(eventData.Tables[0],
					collName + StringResources.GetString(116683819) + Field.ToString(data.ValEventNameFull),
					Convert.ToInt32(mapData.ValMapType),
					new MarkerType[]{(MarkerType)mapData.ValMarkerTypeLoc, (MarkerType)mapData.ValMarkerTypeItem},
					Convert.ToDouble(mapData.ValCenterLatDD), Convert.ToDouble(mapData.ValCenterLongDD),
					Convert.ToInt32(mapData.ValDefaultZoom));

				// A route is requested only when ValUseRoute equals 1.
				MapViewForm.SetRoute(data.ValUseRoute.Equals(1));
				MapViewForm.Zoom();

				eventData.Dispose();
				eventData = null;
				MapViewForm.ShowAsPopup(this, false);
			}
			catch
			{
				return;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#region Picture handling

		#region Event handling

		/// <summary>
		/// Turns a picture dropped or loaded into the event's image editor into stored full-image
		/// and thumbnail bytes on the current event row.
		/// </summary>
		private void OnImageEditChanged(object sender, EventArgs e)
		{
			ShowMessage();
			
			ImageEdit dest = sender as ImageEdit;
			if (dest == null)
			{
				return;
			}

			// Writing EditValue near the end raises this event again. The Tag value 1 set below
			// makes that nested call return at once.
			if (dest.Tag != null && dest.Tag.Equals(1))
			{
				return;
			}

			CollEventTableRow data = CurrentRow() as CollEventTableRow;
			if (data == null)
			{
				return;
			}

			dest.Tag = 1; // to prevent recursivity

			if (dest.Image != null)
			{
				try
				{
					const float maxSize = 3.0f;
					bool orientationChanged = false;
					String imageType;
					Image newImage;
					// The value is in megapixels, not bytes. For example, 2400 × 1600 gives 3.84
					// and is passed to ResizeImage, while 2000 × 1500 gives exactly 3.0 and is
					// stored unchanged.
					float fileSize = dest.Image.Width * dest.Image.Height / (1000.0f * 1000.0f);

					imageType = ImageHandler.GetImageType(dest.Image.RawFormat);
					if (fileSize > maxSize)
					{
						using (newImage = ImageHandler.ResizeImage(dest.Image, maxSize, imageType))
						{
							// ExifRotate runs before encoding, so both the full image and the
							// thumbnail are made from the image after it has acted. It returns
							// whether the orientation changed, which is used to show IMAGEROTATED.
							orientationChanged = ImageHandler.ExifRotate(newImage);
							data.ValImageFull = ImageHandler.ImageToByteArray(newImage, imageType);
							using (Image thumb = ImageHandler.CreateThumbnail(newImage))
							{
								// The full image keeps the format read from RawFormat, while the
								// thumbnail is always encoded in the one format named by this
								// resource string.
								data.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
							}
						}
					}
					else
					{										
						// The editor's own image is used directly and is not disposed here, since
						// it still belongs to the editor.
						Image orgImage = dest.Image;
						orientationChanged = ImageHandler.ExifRotate(orgImage);
						data.ValImageFull = ImageHandler.ImageToByteArray(orgImage, imageType);
						using (Image thumb = ImageHandler.CreateThumbnail(orgImage))
						{
							data.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
						}
					}

					if (orientationChanged)
					{
						ShowMessage(PanelMessageType.Info, Strings.IMAGEROTATED);
					}
				}
				catch (Exception ex)
				{
					// Both columns are cleared together, so a failure between the two writes
					// cannot leave a full image without its thumbnail.
					Logger.LogError(ex);
					ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
					data.ValImageFull = Convert.DBNull;
					data.ValImageThumb = Convert.DBNull;
				}
			}
			else
			{
				data.ValImageFull = Convert.DBNull;
				data.ValImageThumb = Convert.DBNull;
			}
            
			// The editor is set to the thumbnail bytes, not the full image. Resetting Tag to an
			// empty string means it no longer equals 1, so the next user change is processed.
			dest.EditValue = data.ValImageThumb;
            dest.Tag = String.Empty;
		}

		/// <summary>
		/// Clearing the thumbnail cell in the vertical grid also clears the full image, so the two
		/// columns stay paired.
		/// </summary>
		private void OnCellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			if (e.Row.Properties.FieldName == EventData.CollEventTable.ColImageThumb.ColumnName)
			{
				CollEventTableRow data = CurrentRow() as CollEventTableRow;
				if (e.Value == null)
				{
					data.ValImageFull = Convert.DBNull;
					data.ValImageThumb = Convert.DBNull;
				}
				
			}
		}

		/// <summary>
		/// Button index 1 shows the focused entry's full image in a viewer.
		/// </summary>
		private void OnImageButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1) // popup Full image
			{
				Int32 row = gvChild.FocusedRowHandle;
				CollEventEntryTableRow newRow = gvChild.GetDataRow(row) as CollEventEntryTableRow;
				if (newRow == null)
				{
					return;
				}

				// A row loaded with only its thumbnail fetches the full image on demand. If the
				// row was unchanged before the fetch, AcceptChanges undoes the modified state the
				// fetch caused, so viewing a picture does not count as an unsaved edit, which
				// would block ShowCollMap.
				if (Field.HasValue(newRow.ValImageThumb) && !Field.HasValue(newRow.ValImageFull))
				{
					bool unchanged = newRow.RowState == DataRowState.Unchanged;
					CollEventEntryTableRules.GetImage(DbConfig.DbSettings, newRow);
					if (unchanged)
						newRow.AcceptChanges();
				}

				try
				{
					if (Convert.IsDBNull(newRow.ValImageFull))
					{
						return;
					}

					// The viewer form is reused until disposed and is shown modally. BringToFront
					// and focusing its editor happen only after the dialog returns.
					if (ImageChildForm == null || ImageChildForm.IsDisposed)
					{
						ImageChildForm = new ImageViewForm();
					}

					ImageChildForm.Image = ImageHandler.ByteArrayToImage((Byte[])newRow.ValImageFull);

					if (ImageChildForm.WindowState == FormWindowState.Minimized)
					{
						ImageChildForm.WindowState = FormWindowState.Normal;
					}
					ImageChildForm.ShowDialog(this);

					ImageChildForm.BringToFront();
					ImageChildForm.Editor().Focus();
				}
				catch (Exception ex)
				{
					ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
				}
			}
		}

		/// <summary>
		/// Does for the focused entry row what OnImageEditChanged does for the event row. Because
		/// it never writes the editor's EditValue, it needs no Tag guard and refreshes the grid
		/// editor instead.
		/// </summary>
		private void SaveGridImage(object sender, EventArgs e)
		{
			ShowMessage();
			
			CollEventEntryTableRow newRow;
			ImageEdit dest = sender as ImageEdit;
			if (dest == null)
			{
				return;
			}
			Int32 focusedItem = gvChild.FocusedRowHandle;
			newRow = gvChild.GetDataRow(focusedItem) as CollEventEntryTableRow;
			if (newRow == null)
			{
				return;
			}

			if (dest.Image != null)
			{
				try
				{
					const float maxSize = 3.0f;
					bool orientationChanged = false;
					Image newImage;
					// The same megapixel measure and 3.0 limit as in OnImageEditChanged. For
					// example, 1920 × 1080 gives about 2.07 and is stored unchanged.
					float fileSize = dest.Image.Width * dest.Image.Height / (1000.0f * 1000.0f);
					String imageType;

					imageType = ImageHandler.GetImageType(dest.Image.RawFormat);
					if (fileSize > maxSize)
					{
						using (newImage = ImageHandler.ResizeImage(dest.Image, maxSize, imageType))
						{
							orientationChanged = ImageHandler.ExifRotate(newImage);
							newRow.ValImageFull = ImageHandler.ImageToByteArray(newImage, imageType);
							using (Image thumb = ImageHandler.CreateThumbnail(newImage))
							{
								newRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
							}
						}
					}
					else
					{
						Image orgImage = dest.Image;
						orientationChanged = ImageHandler.ExifRotate(orgImage);
						newRow.ValImageFull = ImageHandler.ImageToByteArray(orgImage, imageType);
						using (Image thumb = ImageHandler.CreateThumbnail(orgImage))
						{
							newRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
						}
					}
					if (orientationChanged)
					{
						ShowMessage(PanelMessageType.Info, Strings.IMAGEROTATED);
					}
				}
				catch (Exception ex)
				{
					Logger.LogError(ex);
					ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
					// On failure both columns are blanked, so the entry never keeps a full image
					// without its matching thumbnail.
					newRow.ValImageFull = Convert.DBNull;
					newRow.ValImageThumb = Convert.DBNull;
				}
			}
			else
			{
				newRow.ValImageFull = Convert.DBNull;
				newRow.ValImageThumb = Convert.DBNull;
			}
			// Redraws the grid editor so the focused row shows the new or cleared image bytes.
			gvChild.RefreshEditor(true);
		}

		#endregion
		#endregion
		#endregion
	}
}
