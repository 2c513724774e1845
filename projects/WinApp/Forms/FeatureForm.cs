using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace WinApp.Forms
{
	public class FeatureForm : BaseTreeForm, ICollLocationFormPopup
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GMapViewForm  mapViewForm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ImageViewForm imageViewForm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IContainer components;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemMemoExEdit repMemo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repCoordLat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersistentRepository persistentRepository;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemButtonInputEdit repCoordLong;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repLocType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource bsLocType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colPlaceID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colRefPlaceID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colRootID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colPlaceCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colPlaceName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colLevel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colMapRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colCoordCalc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colPlaceDesc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colCoordLat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colCoordLong;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colMapCoordX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colMapCoordY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colCategory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colShow;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colDomainFeatureCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colLength;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colRootFeatureCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colArea;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colLocType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colApplyKind;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListColumn colImageThumb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemImageEdit repImage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemComboBoxEx repMapRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ImageCollection imgCategory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ImageCollection imgShow;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repCategory;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repShow;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemLangEdit repLangName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLangMemoExEdit repLangMemo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private OpenFileDialog openFileDialog;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemButtonInputEdit repDocument;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TreeListColumn colDocFileName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemButtonInputEdit repDocumentEmpty;

		#region ::Constructors::
		public FeatureForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			repCoordLong.ButtonPressed += new ButtonPressedEventHandler(repCoordLong_ButtonPressed);

			treeList.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(treeList_CustomNodeCellEdit);
			treeList.ValidatingEditor += new BaseContainerValidateEditorEventHandler(treeList_ValidatingEditor);
			treeList.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(treeList_NodeCellStyle);
			treeList.CellValueChanging += new CellValueChangedEventHandler(treeList_CellValueChanging); 
			treeList.CompareNodeValues += new CompareNodeValuesEventHandler(treeList_CompareNodeValues);

			treeList.DragEnter += new DragEventHandler(treeList_DragEnter);
			treeList.DragDrop += new DragEventHandler(treeList_DragDrop);

			repImage.ImageChanged += new EventHandler(repImage_ImageChanged);
			repImage.ButtonPressed += delegate(object sender, ButtonPressedEventArgs args)
			{
				if (args.Button.Index == 1)
				{
					DataRowView drv = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
					if (drv == null) { return; }
					CollLocationTableRow rw = drv.Row as CollLocationTableRow;
					if (rw == null) { return; }
					if (Field.HasValue(rw.ValImageThumb) && !Field.HasValue(rw.ValImageFull))
					{
						bool unchanged = rw.RowState == DataRowState.Unchanged;
						CollLocationTableRules.GetImage(DbConfig.DbSettings, rw);
						if (unchanged)
							rw.AcceptChanges();
					}
					try
					{
						if (Convert.IsDBNull(rw.ValImageFull))
						{
							return;
						}

						if (imageViewForm == null || imageViewForm.IsDisposed)
						{
							imageViewForm = new ImageViewForm();
						}
						imageViewForm.Image = ImageHandler.ByteArrayToImage((byte[])rw.ValImageFull);
						if (imageViewForm.WindowState == FormWindowState.Minimized)
						{
							imageViewForm.WindowState = FormWindowState.Normal;
						}
						imageViewForm.ShowDialog(this);
						imageViewForm.BringToFront();
						imageViewForm.Editor().Focus();
					}
					catch (Exception ere)
					{
						ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ere.ToString());
					}
				}
			};

			repMapRef.QueryPopUp += delegate(object sender, CancelEventArgs args)
			{
				ComboBoxItemCollection items = ((ComboBoxEdit)sender).Properties.Items;
				items.BeginUpdate();
				items.Clear();
				args.Cancel = true;

				try
				{
					Cursor.Current = Cursors.WaitCursor;
					CollLocationTable cl;
					DataSet ds;
					String sql;
					Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					cl = dsCode.CollLocationTable;
					sql = String.Concat(cl.ColCollID.ColumnName, "=", Convert.ToString(collId), " AND ", cl.ColMapRef.ColumnName,
						" IS NOT NULL");
					ds = DataTableRules.QueryFieldValues(DbConfig.DbSettings, cl.TableName, cl.ColMapRef.ColumnName, sql);
					if (ds != null && ds.Tables.Count > 0)
					{
						DataTable tab = ds.Tables[0];
						foreach (DataRow rw in tab.Rows)
						{
							items.Add(rw[0]);
						}
					}
					args.Cancel = (items.Count == 0);
				}
				catch
				{
				}
				finally
				{
					items.EndUpdate();
					Cursor.Current = Cursors.Default;
				}
			};

			repDocument.ButtonPressed += new ButtonPressedEventHandler(repDocument_ButtonPressed);
			repDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(repDocument_EditValueChanging);
			repDocumentEmpty.ButtonPressed += new ButtonPressedEventHandler(repDocument_ButtonPressed);
			CodeDataSetRules.TableReloaded += new CodeDataSetRules.TableReloadedEventHandler(CodeDataSetRules_TableReloaded);
		}
		#endregion

		#region ::Properties::
		#endregion

		#region ::Methods::
		#region BaseForm Members
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			DataBinding.RebindBindingSource(components, dsCode);
			bsCode.ResetBindings(false);

			DataTableRules.ClearColProps(dsCode.CollLocationTable.ColDocContent);
			DataTableRules.SetColGet(dsCode.CollLocationTable.ColDocContent, false);

			treeList.ContextMenuStrip = null;
			treeList.OptionsSelection.EnableAppearanceFocusedRow = true;
			treeList.OptionsSelection.EnableAppearanceFocusedCell = true;
			bsCode.Filter = string.Concat(dsCode.CollLocationTable.ColCategory.ColumnName, "=",
				(Int32)LocationCategory.Feature,
				" OR ", dsCode.CollLocationTable.ColCategory.ColumnName, "=",
				(Int32)LocationCategory.Location);
			bsLocType.Filter = dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + "=" + (Int32)LocationKindType.Feature;
			bsLocType.Sort = dsCode.CollLocationTypeTable.ColSortseq.ColumnName;

			Utility.FillEnumComboBox<FeaturePublishType>(repCategory, true);
			ConfigColl();

			treeList.ForceInitialize();
			treeList.CollapseAll();
			EnableActions = true;
		}

		protected void ConfigColl()
		{
			Int32 collId;
			CollMapTableRow cw;

			collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			if (CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collId)) == CollType.Preserved)
			{
				colCoordLat.VisibleIndex = -1;
				colCoordLong.VisibleIndex = -1;
			}
			else
			{
				Int32 ind = colDescription.VisibleIndex;
				colCoordLat.VisibleIndex = ind + 1;
				colCoordLong.VisibleIndex = ind + 2;
			}

			cw = CollMapTableRules.GetCollMapData(dsCode, collId);
			if (cw == null)
			{
				repCoordLat.InputFormat = String.Empty;
			}
			else
			{
				repCoordLat.InputFormat = GeoCoord.InputFormat((CoordFormatType)Convert.ToInt32(cw.ValCoordFormat));
			}
			repCoordLong.InputFormat = repCoordLat.InputFormat;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			Localizer.Active = Visible ? new EditorLocalizer() : null;
			base.OnVisibleChanged(e);
		}
		#endregion

		#region ::Event Methods::
		private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (e.Node == null || e.Node.TreeList == null) { return; }

			if (e.Node.Selected && e.Node.TreeList.Selection.Count > 1) { return; }

			Object showValue;
			Color backColor = SystemColors.Window;
			showValue = e.Node.GetValue(colShow);
			if (showValue != null && showValue.Equals(false))
			{
				backColor = Color.WhiteSmoke;
			}
			if (e.Appearance.BackColor != backColor)
			{
				e.Appearance.BackColor = backColor;
			}
			if (e.Appearance.ForeColor != SystemColors.WindowText)
			{
				e.Appearance.ForeColor = SystemColors.WindowText;
			}
		}

		private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column.FieldName == colCoordLong.FieldName)
			{
				RepositoryItemButtonEdit rie = e.RepositoryItem as RepositoryItemButtonEdit;
				if (rie == null) { return; }

				#region Button[analytic] Enabled
				Boolean enabled;
				enabled = (SysConfig.Value.Modules & SysMod.Map) == SysMod.Map;
				rie.Buttons[1].Enabled = enabled;
				#endregion

				#region Button[analytic] Visible
				Int32 collId;
				CollMapTableRow cw;
				Boolean visible;

				collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				cw = CollMapTableRules.GetCollMapData(dsCode, collId);
				visible = (cw != null && !cw.ValUseAzimDist.Equals(0));
				rie.Buttons[0].Visible = visible;

				#endregion
			}
			else if (e.Column.FieldName == dsCode.CollLocationTable.ColDocFileName.ColumnName)
			{
				Object fileName = e.Node.GetValue(colDocFileName);
				if (Field.HasValue(fileName))
				{
					e.RepositoryItem = repDocument;
				}
				else
				{
					e.RepositoryItem = repDocumentEmpty;
				}
			}
		}

		private void treeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			TreeList tree = sender as TreeList;
			if (tree == null)
			{ return; }
			TreeListColumn col = tree.FocusedColumn;
			if (col == null)
			{ return; }

			if (col.ColumnType == typeof(string) ||
				col.ColumnType == typeof(Byte[]))
			{
				return;
			}
			if (e.Value == null || Convert.IsDBNull(e.Value))
			{
				e.Value = 0;
			}
		}

        private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Column.FieldName == "ValPlaceCode"
                || e.Column.FieldName == "ValPlaceName")
            {
                try
                {
                    e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.NodeValue1, e.NodeValue2);
                }
                catch { }
            }
        }

        protected override void AfterInsert(TreeListNode node)
		{
			base.AfterInsert(node);

			DataRowView drv = treeList.GetDataRecordByNode(node) as DataRowView;
			if (drv == null)
			{
				return;
			}
			CollLocationTableRow row = drv.Row as CollLocationTableRow;
			if (row == null)
			{
				return;
			}
            row.ValCategory = (Int32)LocationCategory.Feature;
		}

		private void repCoordLong_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				treeList.PostEditor();
				DataRowView drv = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
				if (drv == null)
				{
					return;
				}

				CollLocationTableRow row = drv.Row as CollLocationTableRow;
				if (row == null)
				{
					return;
				}

				Int32 collID;
				CollMapTableRow cw;

				collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				cw = CollMapTableRules.GetCollMapData(dsCode, collID);
				if (cw == null)
				{
					return;
				}

				if (e.Button.Index == 0)
				{
					using (CalcCoordForm calcForm = new CalcCoordForm())
					{
						calcForm.CoordText = Field.ToString(row.ValCoordCalc);
						if (calcForm.ShowDialog(this) != DialogResult.Yes)
						{
							return;
						}
						Double[] ar = calcForm.LatLon;
						if (ar != null)
						{
							GeoDatumType gdt;
							CoordFormatType cft;
							String[] ss;

							gdt = (GeoDatumType)(Field.HasValue(cw.ValGeoDatum) ? Convert.ToInt32(
								cw.ValGeoDatum) : 1);
							cft = (CoordFormatType)(Field.HasValue(cw.ValCoordFormat) ? Convert.ToInt32(
								cw.ValCoordFormat) : 3);
							ss = GeoCoord.Convert2Coord(ar, gdt, cft);
							if (ss[0].Length > 0)
							{
								treeList.CloseEditor();
								row.ValCoordLatDD = ar[0];
								row.ValCoordLongDD = ar[1];

								Int32 ind = (cft == CoordFormatType.UTM
									|| cft == CoordFormatType.MGRS) ? 2 : 0;
								row.ValMapCoordX = ss[ind];
								row.ValMapCoordY = ss[ind + 1];
								row.ValCoordCalc = calcForm.CoordText;
								treeList.Refresh();
							}
						}
					}
				}
				else if (e.Button.Index == 1)
				{
					Cursor.Current = Cursors.WaitCursor;
					CollLocationTableRules.SetCoord(row, dsCode);
					if (mapViewForm == null || mapViewForm.IsDisposed)
					{
						mapViewForm = new GMapViewForm();
						mapViewForm.Size = this.Size - new Size(50, 50);
					}

					Double[] center;
					Boolean hasCoord;
					String collName;

					center = new Double[2];
					hasCoord = Field.HasValue(row.ValCoordLatDD) && Field.HasValue(row.ValCoordLongDD);
					if (hasCoord)
					{
						center[0] = Convert.ToDouble(row.ValCoordLatDD);
						center[1] = Convert.ToDouble(row.ValCoordLongDD);
					}
					else
					{
						center[0] = Convert.ToDouble(cw.ValCenterLatDD);
						center[1] = Convert.ToDouble(cw.ValCenterLongDD);
					}

					collName = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
					mapViewForm.SetSingleMarker(center[0], center[1],
						(hasCoord ? Strings.MARKERDRAG : Strings.MARKERDRAGEMPTY),
						String.Concat(collName
						, " / "
						, Field.ToString(row.ValPlaceCode)
						, " / "
						, Field.ToString(LangHandler.GetDefaultText(row.ValPlaceName))
						)
						, Convert.ToInt32(cw.ValMapType),
						MarkerType.PinRed, center[0], center[1],
						Convert.ToInt32(cw.ValDefaultZoom), true);
					DataSet ds = CodeDataSetRules.GetLocations(DbConfig.DbSettings,
						collID, row.ValPlaceID);
					if (ds != null)
					{
						mapViewForm.SetMarkers(ds.Tables[0],
							new MarkerType[] { 
                            (MarkerType)cw.ValMarkerTypeLoc,
                            (MarkerType)cw.ValMarkerTypeItem
                        });
					}

					Double[] result = mapViewForm.ShowAsPopup(this, true);
					if (result != null)
					{
						GeoDatumType gdt;
						CoordFormatType cft;
						String[] ss;

						gdt = (GeoDatumType)(Field.HasValue(cw.ValGeoDatum) ? Convert.ToInt32(cw.ValGeoDatum) : 1);
						cft = (CoordFormatType)(Field.HasValue(cw.ValCoordFormat) ? Convert.ToInt32(cw.ValCoordFormat) : 3);
						ss = GeoCoord.Convert2Coord(result, gdt, cft);
						if (ss[0].Length > 0)
						{
							treeList.CloseEditor();
							row.ValCoordLatDD = result[0];
							row.ValCoordLongDD = result[1];
							Int32 ind = (cft == CoordFormatType.UTM || cft == CoordFormatType.MGRS) ? 2 : 0;
							row.ValMapCoordX = ss[ind];
							row.ValMapCoordY = ss[ind + 1];
							treeList.Refresh();
						}
					}
				}
			}
			catch (Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void repImage_ImageChanged(object sender, EventArgs e)
		{
			ShowMessage();

			DataRowView drv = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
			if (drv == null)
			{
				return;
			}
			CollLocationTableRow row = drv.Row as CollLocationTableRow;
			if (row == null)
			{
				return;
			}

			ImageEdit edit = sender as ImageEdit;
			if (edit == null) { return; }
			if (edit.Image != null)
			{
				try
				{
                    Boolean exif = false;
					const Single MAX_SIZE = 3F;
					Single megapixels = (edit.Image.Width * edit.Image.Height) / 1000000F;
                    String ext = ImageHandler.GetImageType(edit.Image.RawFormat);
					if (megapixels > MAX_SIZE)
					{
						using (Image img = ImageHandler.ResizeImage(edit.Image, MAX_SIZE, ext))
						{
                            exif = ImageHandler.ExifRotate(img);

                            row.ValImageFull = ImageHandler.ImageToByteArray(img, ext);
                            using (Image thumb = Pellavo.Data.Rules.ImageHandler.CreateThumbnail(img))
                            {
                                row.ValImageThumb = ImageHandler.ImageToByteArray(thumb, ".jpg");
                            }
                        }
                    }
                    else
                    {
                        Image img = edit.Image;

                        exif = ImageHandler.ExifRotate(img);

                        row.ValImageFull = ImageHandler.ImageToByteArray(img, ext);
                        using (Image thumb = Pellavo.Data.Rules.ImageHandler.CreateThumbnail(img))
                        {
                            row.ValImageThumb = ImageHandler.ImageToByteArray(thumb, ".jpg");
                        }
                    }

                    if (exif)
                    {
                        ShowMessage(PanelMessageType.Info, Strings.IMAGEROTATED);
                    }
				}
				catch (Exception ex)
				{
                    Logger.LogError(ex);
                    ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
                    row.ValImageFull = DBNull.Value;
                    row.ValImageThumb = DBNull.Value;
                }
            }
            else
            {
                row.ValImageFull = DBNull.Value;
                row.ValImageThumb = DBNull.Value;
            }
        }

        private void treeList_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName == dsCode.CollLocationTable.ColImageThumb.ColumnName)
			{
				DataRowView drv = treeList.GetDataRecordByNode(e.Node) as DataRowView;
				if (drv == null)
				{
					return;
				}
				CollLocationTableRow row = drv.Row as CollLocationTableRow;
				if (e.Value == null)
				{
					row.ValImageFull = DBNull.Value;
					row.ValImageThumb = DBNull.Value;
				}
			}
		}

		#region ICollLocationFormPopup Members
		public override object RetrieveData(string key)
		{
			if (key == null)
				return null;
			if (key.Equals("KeyFinishDrag"))
			{
				Int32 collId;
				DataTable table;

				collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				table = DataBinding.CurrentDataTable(treeList.DataSource);
				if (codeRules.GetMappingType(dsCode, table.TableName, collId) == CodeDataSetRules.MappingTypeCollection)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			return null;
		}
		#endregion

        protected override void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(treeList, SysConfig.Value.SystemName, lblHeading.Text, this, true);
        }

        protected override void RefreshData()
        {
        }

		protected override void codeRules_TableMappingsChanged(object sender, EventArgs e)
		{
			ConfigColl();
			base.codeRules_TableMappingsChanged(sender, e);
		}

		private void CodeDataSetRules_TableReloaded(object sender, Pellavo.Data.Rules.TableReloadedEventArgs args)
		{
		}
		#endregion

		#region Document&ImageTab Methods
		private void repDocument_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs args)
		{
			ButtonEdit edit = (ButtonEdit)sender;
			if (edit == null)
			{
				return;
			}

			Boolean can = Field.HasValue(args.NewValue);
			edit.Properties.Buttons[1].Enabled = can;
			edit.Properties.Buttons[2].Enabled = can;
		}

        private void repDocument_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit edit = (ButtonEdit)sender;

				DataRowView drv = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
				if (drv == null)
				{
					return;
				}
				CollLocationTableRow row = drv.Row as CollLocationTableRow;
				if (row == null)
				{
					return;
				}

				if (e.Button.Equals(edit.Properties.Buttons[0])) //ImportTool
				{
					ImportDocument(row);
					edit.EditValue = Field.ToString(row.ValDocFileName);
				}
				else if (e.Button.Equals(edit.Properties.Buttons[1])) //DeleteTool
				{
					DeleteDocument(row);
					edit.EditValue = Field.ToString(row.ValDocFileName);
				}
				else if (e.Button.Equals(edit.Properties.Buttons[2])) //ZoomTool
				{
					ShowDocument(row);
				}
			}
			catch (Exception re)
			{
				ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, re.ToString());
			}
		}

		private void ImportDocument(CollLocationTableRow rw)
		{
			ShowMessage();
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			try
			{
				SetDocument(rw, openFileDialog.FileName);
			}
			catch (NotSupportedException)
			{
				ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception ere)
			{
				ShowMessage(PanelMessageType.Error, Strings.SETERROR, ere.ToString());
			}
		}

		private void SetDocument(CollLocationTableRow rw, String fileName)
		{
			if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
			{
				throw new NotSupportedException();
			}

			FileInfo fi = new FileInfo(fileName);
			Byte[] content = null;
			using (FileStream fs = fi.OpenRead())
			{
				if (fs.Length > Int32.MaxValue)
				{
					ShowMessage(PanelMessageType.Error, Strings.FILEMAXSIZEERRFormat(fi.Name));
					return;
				}

				Int32 length = (Int32)fs.Length;
				content = new Byte[length];
				fs.Read(content, 0, length);
			}

			rw.ValDocFileName = Path.GetFileName(fileName);
			rw.ValDocContent = content;
			rw.ValDocType = Path.GetExtension(fileName);
		}

        private static void SetDocument(CollLocationTableRow rw, Byte[] content, String fileName)
        {
            if (content == null) { return; }
            if (content.Length > Int32.MaxValue) { return; }
            rw.ValDocFileName = fileName;
            rw.ValDocContent = content;
            rw.ValDocType = Path.GetExtension(fileName);
        }

        private void treeList_DragEnter(object sender, DragEventArgs e)
        {
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				String[] files = e.Data.GetData(DataFormats.FileDrop) as String[];
				if (files == null || files.Length == 0)
				{
					return;
				}

				if (StringExtensions.Contains(PResource.Value.DocContentFilter, Path.GetExtension(files[0]),
					StringComparison.InvariantCultureIgnoreCase))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		private void treeList_DragDrop(object sender, DragEventArgs e)
		{
			Point point = treeList.PointToClient(new Point(e.X, e.Y));
			TreeListNode nod = treeList.CalcHitInfo(point).Node;
			if (nod == null)
			{
				return;
			}

			treeList.FocusedNode = nod;
			DropDocument(e.Data);
		}

		private void DropDocument(IDataObject idata)
		{
			DataRowView drv = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
			if (drv == null)
			{
				return;
			}
			CollLocationTableRow row = drv.Row as CollLocationTableRow;
			if (row == null)
			{
				return;
			}
			try
			{
				if (idata.GetDataPresent(DataFormats.FileDrop))
				{
					String[] str = (String[])idata.GetData(DataFormats.FileDrop);
					SetDocument(row, str[0]);
				}
				else
				{
					row.ValDocFileName = DBNull.Value;
					row.ValDocContent = DBNull.Value;
					row.ValDocType = DBNull.Value;
				}
			}
			catch (NotSupportedException)
			{
				ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception ere)
			{
				ShowMessage(PanelMessageType.Error, Strings.SETERROR, ere.ToString());
			}
		}

		private void DeleteDocument(CollLocationTableRow rw)
		{
			ShowMessage();
			using (MsgForm msg = new MsgForm())
			{
				msg.ShowIcon = MessageBoxIcon.Exclamation;
				msg.ShowMsg = Strings.CONFIRMDELDOC;
				msg.ShowDesc = Strings.DELDOC;
				msg.ShowDescBackColor = SystemColors.Info;
				msg.ShowButtons = MessageBoxButtons.OKCancel;
				if (msg.ShowDialog(this) != DialogResult.Yes)
				{
					return;
				}
			}
			rw.ValDocFileName = DBNull.Value;
			rw.ValDocContent = DBNull.Value;
			rw.ValDocType = DBNull.Value;
		}

		private void ShowDocument(CollLocationTableRow rw)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ShowDocumentBase(rw, this);
			}
			catch (NotSupportedException)
			{
				ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
			}
			catch (Exception ere)
			{
                Logger.LogError(ere);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ere.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		public static void ShowDocumentBase(CollLocationTableRow rw, Control parent)
		{
			if (!Field.HasValue(rw.ValDocFileName))
			{
				return;
			}
			FileInfo fi;
			Process process;

			Byte[] content;
			if (rw.ValDocContent == DBNull.Value)
			{
				CollLocationTableRow docRow = rw.Table.NewRow() as CollLocationTableRow;
				docRow.ValPlaceID = rw.ValPlaceID;
				CollLocationTableRules.GetDocument(DbConfig.DbSettings, docRow);
				content = (Byte[])docRow.ValDocContent;
			}
			else
			{
				content = (Byte[])rw.ValDocContent;
			}

			String tmp = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
			Directory.CreateDirectory(tmp);
			String filePath = Path.Combine(tmp, Field.ToString(rw.ValDocFileName));
            fi = new FileInfo(filePath);
			if (fi.Exists)
			{
				try
				{
					fi.Attributes = FileAttributes.Normal;
					fi.Delete();
				}
				catch
				{
				}
			}
			using (FileStream fs = fi.Open(FileMode.Create, FileAccess.Write))
			{
				fs.Write(content, 0, content.Length);
			}

			ShellFileInfo.ShellFileType fileType = ShellFileInfo.GetExeType(filePath);
            if (fileType != ShellFileInfo.ShellFileType.NonExecutable)
			{
				try
				{
					fi.Attributes = FileAttributes.Normal;
					fi.Delete();
				}
				catch
				{
				}
				throw new NotSupportedException();
			}

			fi.Attributes = FileAttributes.ReadOnly;
            process = new Process();
            try
            {
                process.StartInfo.FileName = filePath;
                process.StartInfo.ErrorDialog = true;
                process.StartInfo.ErrorDialogParentHandle = parent.Handle;
                process.SynchronizingObject = parent;
                process.EnableRaisingEvents = true;
                process.Start();
            }
            finally
            {
                if (process != null) { process.Dispose(); }
            }
        }

        public CollLocationTable GetSelectedRows()
        {
            if (treeList.Selection.Count == 0)
            {
                return null;
            }
            CollLocationTable tab = new CollLocationTable();
            foreach (TreeListNode nod in treeList.Selection)
            {
                DataRowView drv = treeList.GetDataRecordByNode(nod) as DataRowView;
                if (drv != null && drv.Row != null)
                {
                    tab.ImportRow(drv.Row);
                }
            }
            return tab;
        }
		#endregion

		#region Nested Class
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				CodeDataSetRules.TableReloaded -= new CodeDataSetRules.TableReloadedEventHandler(CodeDataSetRules_TableReloaded);
			}
			if (disposing)
			{
				if (imageViewForm != null) imageViewForm.Dispose();
				if (mapViewForm != null) mapViewForm.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#endregion

		#region ::InternalConts::
		#endregion

		#region ::Classes::
		#endregion

		#region ::Pinvoke::
		#endregion

		#region ::Imports::
		#endregion

		#region BaseForm VSDesigner
		[System.CodeDom.Compiler.GeneratedCode("Microsoft.VSDesigner", "8.0.0.0")]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
			this.colShow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repShow = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.imgShow = new DevExpress.Utils.ImageCollection(this.components);
			this.repLocType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsLocType = new System.Windows.Forms.BindingSource(this.components);
			this.repMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repCoordLat = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repCoordLong = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
			this.repMapRef = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.repCategory = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.imgCategory = new DevExpress.Utils.ImageCollection(this.components);
			this.repLangMemo = new Caltevan.XtraEditors.RepositoryItemLangMemoExEdit();
			this.repLangName = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.repDocument = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.repDocumentEmpty = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.colPlaceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRefPlaceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRootID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPlaceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPlaceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colMapRef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCoordCalc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPlaceDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCoordLat = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCoordLong = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colMapCoordX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colMapCoordY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDomainFeatureCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRootFeatureCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colArea = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLocType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colApplyKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colImageThumb = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.colDocFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.headerPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repLocType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLocType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCoordLat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCoordLong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repMapRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repLangMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repLangName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDocument)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDocumentEmpty)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			// 
			// treeList
			// 
			this.treeList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Empty.BackColor")));
			this.treeList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList.Empty.BackColor2")));
			this.treeList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("treeList.Empty.GradientMode")));
			this.treeList.Appearance.Empty.Options.UseBackColor = true;
			this.treeList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.HorzLine.BackColor")));
			this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
			this.treeList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.VertLine.BackColor")));
			this.treeList.Appearance.VertLine.Options.UseBackColor = true;
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPlaceID,
            this.colRefPlaceID,
            this.colRootID,
            this.colPlaceCode,
            this.colPlaceName,
            this.colLevel,
            this.colLocType,
            this.colMapRef,
            this.colCoordCalc,
            this.colDescription,
            this.colCoordLat,
            this.colCoordLong,
            this.colMapCoordX,
            this.colMapCoordY,
            this.colImageThumb,
            this.colDocFileName,
            this.colPlaceDesc,
            this.colCategory,
            this.colShow,
            this.colApplyKind,
            this.colDomainFeatureCode,
            this.colLength,
            this.colRootFeatureCode,
            this.colArea});
			this.treeList.DataSource = this.bsCode;
			this.treeList.ExternalRepository = this.persistentRepository;
			this.treeList.KeyFieldName = "ValPlaceID";
			this.treeList.OptionsBehavior.AutoNodeHeight = false;
			this.treeList.OptionsBehavior.DragNodes = true;
			this.treeList.OptionsBehavior.PopulateServiceColumns = true;
			this.treeList.OptionsBehavior.UseTabKey = true;
			this.treeList.OptionsMenu.EnableColumnMenu = false;
			this.treeList.OptionsMenu.EnableFooterMenu = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.treeList.OptionsSelection.MultiSelect = true;
			this.treeList.ParentFieldName = "ValRefPlaceID";
			resources.ApplyResources(this.treeList, "treeList");
			// 
			// bsCode
			// 
			this.bsCode.DataMember = "CollLocation";
			this.bsCode.DataSource = this.dsCode;
			// 
			// headerPanel1
			// 
			resources.ApplyResources(this.headerPanel1, "headerPanel1");
			// 
			// colShow
			// 
			resources.ApplyResources(this.colShow, "arc");
			this.colShow.ColumnEdit = this.repShow;
			this.colShow.FieldName = "ValShow";
			this.colShow.Name = "arc";
			// 
			// repShow
			// 
			resources.ApplyResources(this.repShow, "arq");
			this.repShow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arq.Buttons"))))});
			this.repShow.ImmediatePopup = true;
			this.repShow.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("arq.Items"), resources.GetObject("arq.Items1"), ((int)(resources.GetObject("arq.ImageOptions.ImageIndex")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("arq.Items2"), resources.GetObject("arq.Items3"), ((int)(resources.GetObject("arq.ImageOptions.ImageIndex1"))))});
			this.repShow.Name = "arq";
			this.repShow.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repShow.SmallImages = this.imgShow;
			// 
			// imgShow
			// 
			resources.ApplyResources(this.imgShow, "aro");
			this.imgShow.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("aro.ImageStream")));
			// 
			// repLocType
			// 
			resources.ApplyResources(this.repLocType, "aqm");
			this.repLocType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aqm.Buttons"))))});
			this.repLocType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("aqm.Columns"), resources.GetString("aqm.Columns1"), ((int)(resources.GetObject("aqm.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("aqm.Columns3"))), resources.GetString("aqm.Columns4"), ((bool)(resources.GetObject("aqm.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("aqm.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("aqm.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("aqm.Columns8"), resources.GetString("aqm.Columns9"))});
			this.repLocType.DataSource = this.bsLocType;
			this.repLocType.DisplayMember = "ValLocType";
			this.repLocType.DropDownRows = 10;
			this.repLocType.Name = "aqm";
			this.repLocType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repLocType.ValueMember = "ValLocTypeID";
			// 
			// bsLocType
			// 
			this.bsLocType.DataMember = "CollLocationType";
			this.bsLocType.DataSource = this.dsCode;
			// 
			// repMemo
			// 
			this.repMemo.AcceptsTab = false;
			this.repMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aqi.Buttons"))))});
			this.repMemo.Name = "aqi";
			this.repMemo.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repMemo.ShowIcon = false;
			// 
			// repCoordLat
			// 
			this.repCoordLat.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.repCoordLat.InputData = Caltevan.XtraEditors.InputData.Real;
			this.repCoordLat.Name = "aqj";
			// 
			// repCoordLong
			// 
			resources.ApplyResources(this.repCoordLong, "aql");
			this.repCoordLong.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aql.Buttons"))), resources.GetString("aql.Buttons1"), ((int)(resources.GetObject("aql.Buttons2"))), ((bool)(resources.GetObject("aql.Buttons3"))), ((bool)(resources.GetObject("aql.Buttons4"))), ((bool)(resources.GetObject("aql.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("aql.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("aql.Buttons7"), null, null, ((bool)(resources.GetObject("aql.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aql.Buttons9"))), resources.GetString("aql.Buttons10"), ((int)(resources.GetObject("aql.Buttons11"))), ((bool)(resources.GetObject("aql.Buttons12"))), ((bool)(resources.GetObject("aql.Buttons13"))), ((bool)(resources.GetObject("aql.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("aql.Buttons15"))), global::ImageResources.GetMapImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("aql.Buttons16"), null, null, ((bool)(resources.GetObject("aql.Buttons17"))))});
			this.repCoordLong.InputData = Caltevan.XtraEditors.InputData.Real;
			this.repCoordLong.Name = "aql";
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMemo,
            this.repCoordLat,
            this.repCoordLong,
            this.repLocType,
            this.repImage,
            this.repMapRef,
            this.repShow,
            this.repCategory,
            this.repLangMemo,
            this.repLangName,
            this.repDocument,
            this.repDocumentEmpty});
			// 
			// repImage
			// 
			resources.ApplyResources(this.repImage, "arl");
			this.repImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arl.Buttons"))), resources.GetString("arl.Buttons1"), ((int)(resources.GetObject("arl.Buttons2"))), ((bool)(resources.GetObject("arl.Buttons3"))), ((bool)(resources.GetObject("arl.Buttons4"))), ((bool)(resources.GetObject("arl.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("arl.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("arl.Buttons7"), null, null, ((bool)(resources.GetObject("arl.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arl.Buttons9"))), resources.GetString("arl.Buttons10"), ((int)(resources.GetObject("arl.Buttons11"))), ((bool)(resources.GetObject("arl.Buttons12"))), ((bool)(resources.GetObject("arl.Buttons13"))), ((bool)(resources.GetObject("arl.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("arl.Buttons15"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("arl.Buttons16"), null, null, ((bool)(resources.GetObject("arl.Buttons17"))))});
			this.repImage.Name = "arl";
			this.repImage.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
			this.repImage.PopupFormSize = new System.Drawing.Size(300, 300);
			this.repImage.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			// 
			// repMapRef
			// 
			resources.ApplyResources(this.repMapRef, "arm");
			this.repMapRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arm.Buttons"))))});
			this.repMapRef.DropDownRows = 20;
			this.repMapRef.ImmediatePopup = true;
			this.repMapRef.Name = "arm";
			this.repMapRef.PopupFormSize = new System.Drawing.Size(200, 0);
			this.repMapRef.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// repCategory
			// 
			resources.ApplyResources(this.repCategory, "arp");
			this.repCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arp.Buttons"))))});
			this.repCategory.ImmediatePopup = true;
			this.repCategory.Name = "arp";
			this.repCategory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repCategory.SmallImages = this.imgCategory;
			// 
			// imgCategory
			// 
			resources.ApplyResources(this.imgCategory, "arn");
			this.imgCategory.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("arn.ImageStream")));
			// 
			// repLangMemo
			// 
			this.repLangMemo.AcceptsTab = false;
			this.repLangMemo.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			resources.ApplyResources(this.repLangMemo, "ars");
			this.repLangMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ars.Buttons"))))});
			this.repLangMemo.Name = "ars";
			this.repLangMemo.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repLangMemo.PopupMemoLines = 3;
			this.repLangMemo.PopupSize = new System.Drawing.Size(400, 250);
			this.repLangMemo.ShowIcon = false;
			// 
			// repLangName
			// 
			resources.ApplyResources(this.repLangName, "arr");
			this.repLangName.Name = "arr";
			// 
			// repDocument
			// 
			resources.ApplyResources(this.repDocument, "aru");
			this.repDocument.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aru.Buttons"))), resources.GetString("aru.Buttons1"), ((int)(resources.GetObject("aru.Buttons2"))), ((bool)(resources.GetObject("aru.Buttons3"))), ((bool)(resources.GetObject("aru.Buttons4"))), ((bool)(resources.GetObject("aru.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("aru.Buttons6"))), global::ImageResources.GetImportImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("aru.Buttons7"), null, null, ((bool)(resources.GetObject("aru.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aru.Buttons9"))), resources.GetString("aru.Buttons10"), ((int)(resources.GetObject("aru.Buttons11"))), ((bool)(resources.GetObject("aru.Buttons12"))), ((bool)(resources.GetObject("aru.Buttons13"))), ((bool)(resources.GetObject("aru.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("aru.Buttons15"))), global::ImageResources.GetDeleteImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("aru.Buttons16"), null, null, ((bool)(resources.GetObject("aru.Buttons17")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aru.Buttons18"))), resources.GetString("aru.Buttons19"), ((int)(resources.GetObject("aru.Buttons20"))), ((bool)(resources.GetObject("aru.Buttons21"))), ((bool)(resources.GetObject("aru.Buttons22"))), ((bool)(resources.GetObject("aru.Buttons23"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("aru.Buttons24"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString("aru.Buttons25"), null, null, ((bool)(resources.GetObject("aru.Buttons26"))))});
			this.repDocument.Name = "aru";
			this.repDocument.ReadOnly = true;
			// 
			// repDocumentEmpty
			// 
			resources.ApplyResources(this.repDocumentEmpty, "arw");
			this.repDocumentEmpty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arw.Buttons"))), resources.GetString("arw.Buttons1"), ((int)(resources.GetObject("arw.Buttons2"))), ((bool)(resources.GetObject("arw.Buttons3"))), ((bool)(resources.GetObject("arw.Buttons4"))), ((bool)(resources.GetObject("arw.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("arw.Buttons6"))), global::ImageResources.GetImportImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString("arw.Buttons7"), null, null, ((bool)(resources.GetObject("arw.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arw.Buttons9"))), resources.GetString("arw.Buttons10"), ((int)(resources.GetObject("arw.Buttons11"))), ((bool)(resources.GetObject("arw.Buttons12"))), ((bool)(resources.GetObject("arw.Buttons13"))), ((bool)(resources.GetObject("arw.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("arw.Buttons15"))), global::ImageResources.GetDeleteImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, resources.GetString("arw.Buttons16"), null, null, ((bool)(resources.GetObject("arw.Buttons17")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("arw.Buttons18"))), resources.GetString("arw.Buttons19"), ((int)(resources.GetObject("arw.Buttons20"))), ((bool)(resources.GetObject("arw.Buttons21"))), ((bool)(resources.GetObject("arw.Buttons22"))), ((bool)(resources.GetObject("arw.Buttons23"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("arw.Buttons24"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, resources.GetString("arw.Buttons25"), null, null, ((bool)(resources.GetObject("arw.Buttons26"))))});
			this.repDocumentEmpty.Name = "arw";
			this.repDocumentEmpty.ReadOnly = true;
			// 
			// colPlaceID
			// 
			resources.ApplyResources(this.colPlaceID, "aqo");
			this.colPlaceID.FieldName = "ValPlaceID";
			this.colPlaceID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPlaceID.Name = "aqo";
			// 
			// colRefPlaceID
			// 
			resources.ApplyResources(this.colRefPlaceID, "aqp");
			this.colRefPlaceID.FieldName = "ValRefPlaceID";
			this.colRefPlaceID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRefPlaceID.Name = "aqp";
			// 
			// colRootID
			// 
			resources.ApplyResources(this.colRootID, "aqq");
			this.colRootID.FieldName = "ValRootID";
			this.colRootID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRootID.Name = "aqq";
			// 
			// colPlaceCode
			// 
			resources.ApplyResources(this.colPlaceCode, "aqr");
			this.colPlaceCode.FieldName = "ValPlaceCode";
			this.colPlaceCode.Name = "aqr";
			// 
			// colPlaceName
			// 
			resources.ApplyResources(this.colPlaceName, "aqs");
			this.colPlaceName.ColumnEdit = this.repLangName;
			this.colPlaceName.FieldName = "ValPlaceName";
			this.colPlaceName.Name = "aqs";
			// 
			// colLevel
			// 
			this.colLevel.FieldName = "ValLevel";
			resources.ApplyResources(this.colLevel, "aqt");
			this.colLevel.Name = "aqt";
			this.colLevel.OptionsColumn.ReadOnly = true;
			// 
			// colMapRef
			// 
			resources.ApplyResources(this.colMapRef, "aqu");
			this.colMapRef.ColumnEdit = this.repMapRef;
			this.colMapRef.FieldName = "ValMapRef";
			this.colMapRef.Name = "aqu";
			// 
			// colCoordCalc
			// 
			resources.ApplyResources(this.colCoordCalc, "aqv");
			this.colCoordCalc.FieldName = "ValCoordCalc";
			this.colCoordCalc.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCoordCalc.Name = "aqv";
			// 
			// colPlaceDesc
			// 
			resources.ApplyResources(this.colPlaceDesc, "aqw");
			this.colPlaceDesc.ColumnEdit = this.repMemo;
			this.colPlaceDesc.FieldName = "ValPlaceDesc";
			this.colPlaceDesc.Name = "aqw";
			// 
			// colCoordLat
			// 
			resources.ApplyResources(this.colCoordLat, "aqx");
			this.colCoordLat.ColumnEdit = this.repCoordLat;
			this.colCoordLat.FieldName = "ValCoordLatDD";
			this.colCoordLat.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCoordLat.Name = "aqx";
			// 
			// colCoordLong
			// 
			resources.ApplyResources(this.colCoordLong, "aqy");
			this.colCoordLong.ColumnEdit = this.repCoordLong;
			this.colCoordLong.FieldName = "ValCoordLongDD";
			this.colCoordLong.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCoordLong.Name = "aqy";
			// 
			// colMapCoordX
			// 
			resources.ApplyResources(this.colMapCoordX, "aqz");
			this.colMapCoordX.FieldName = "ValMapCoordX";
			this.colMapCoordX.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMapCoordX.Name = "aqz";
			// 
			// colMapCoordY
			// 
			resources.ApplyResources(this.colMapCoordY, "ara");
			this.colMapCoordY.FieldName = "ValMapCoordY";
			this.colMapCoordY.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMapCoordY.Name = "ara";
			// 
			// colCategory
			// 
			resources.ApplyResources(this.colCategory, "arb");
			this.colCategory.ColumnEdit = this.repCategory;
			this.colCategory.FieldName = "ValCategory";
			this.colCategory.Name = "arb";
			// 
			// colDomainFeatureCode
			// 
			resources.ApplyResources(this.colDomainFeatureCode, "ard");
			this.colDomainFeatureCode.FieldName = "ValDomainFeatureCode";
			this.colDomainFeatureCode.Name = "ard";
			// 
			// colLength
			// 
			resources.ApplyResources(this.colLength, "are");
			this.colLength.FieldName = "ValLength";
			this.colLength.Format.FormatString = "###,##0.00";
			this.colLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLength.Name = "are";
			// 
			// colRootFeatureCode
			// 
			resources.ApplyResources(this.colRootFeatureCode, "arf");
			this.colRootFeatureCode.FieldName = "ValRootFeatureCode";
			this.colRootFeatureCode.Name = "arf";
			// 
			// colArea
			// 
			resources.ApplyResources(this.colArea, "arg");
			this.colArea.FieldName = "ValArea";
			this.colArea.Format.FormatString = "###,##0.00";
			this.colArea.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colArea.Name = "arg";
			// 
			// colLocType
			// 
			this.colLocType.ColumnEdit = this.repLocType;
			this.colLocType.FieldName = "ValLocTypeID";
			resources.ApplyResources(this.colLocType, "arh");
			this.colLocType.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLocType.Name = "arh";
			this.colLocType.Tag = "$$";
			// 
			// colApplyKind
			// 
			resources.ApplyResources(this.colApplyKind, "ari");
			this.colApplyKind.FieldName = "ValApplyKind";
			this.colApplyKind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colApplyKind.Name = "ari";
			// 
			// colDescription
			// 
			resources.ApplyResources(this.colDescription, "arj");
			this.colDescription.ColumnEdit = this.repLangMemo;
			this.colDescription.FieldName = "ValDescription";
			this.colDescription.Name = "arj";
			// 
			// colImageThumb
			// 
			resources.ApplyResources(this.colImageThumb, "ark");
			this.colImageThumb.ColumnEdit = this.repImage;
			this.colImageThumb.FieldName = "ValImageThumb";
			this.colImageThumb.Name = "ark";
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "art");
			this.openFileDialog.RestoreDirectory = true;
			// 
			// colDocFileName
			// 
			resources.ApplyResources(this.colDocFileName, "arv");
			this.colDocFileName.ColumnEdit = this.repDocument;
			this.colDocFileName.FieldName = "ValDocFileName";
			this.colDocFileName.Name = "arv";
			//
			// FeatureForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FeatureForm";
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.headerPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repShow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgShow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repLocType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLocType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCoordLat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCoordLong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repMapRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repLangMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repLangName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDocument)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDocumentEmpty)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
