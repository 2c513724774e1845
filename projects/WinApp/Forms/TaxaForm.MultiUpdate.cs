/*
 * Part of the taxon form that handles keyboard shortcuts, reference-count rows, toolbar and menu
 * merging, status labels, document attachments and multi-update of several taxa. For a
 * multi-update, ShowForMultiUpdate collects the distinct IDs of the selected list rows and hands
 * that list to a second, reused TaxaForm. It opens that form modally through ShowEditDialog, which
 * sets IsDirty and clears IsSearching. In that dialog, SaveChanges loads each taxon in turn, lays
 * the dialog's non-empty edited values over it and stores it. It sets IsSearching only when every
 * taxon succeeds, and the first form then reloads those rows with SeekSelectedTaxa.
 */
namespace WinApp.Forms
{
	#region Using directives

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;
	
	using Caltevan.Windows.Forms;

	using DevExpress.Data;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraVerticalGrid;
	using DevExpress.XtraVerticalGrid.Events;
	using DevExpress.XtraVerticalGrid.Rows;

	using Caltevan.Common;
	using Caltevan.Data.Rules;

	using Pellavo.Data.Common;
	using Pellavo.Data.Access;
	using Pellavo.Data.Rules;

	#endregion

	/// <summary>
	/// Details for Taxon.
	/// </summary>
	public partial class TaxaForm : ChildForm, ITaxaFormPopup
	{        
        /// <summary>
        /// Alt+V or Ctrl+V pastes an image, and only with that single modifier; Modifiers is
        /// compared for equality, so Ctrl+Shift+V does not match. Setting Handled keeps the key
        /// from reaching the focused control.
        /// </summary>
        private void HandlePasteShortcut(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.V)
                {
                    e.Handled = true;
                    PasteImageFromClipboard();
                }
            }
        }

        /// <summary>
        /// Chooses the editor for each summary-grid cell. With no records, every row gets the plain
        /// input item. The two reference rows get the button editor only when the current image row
        /// has a URL (location row) or a library ID (date row). Other rows keep whatever editor the
        /// event already carries.
        /// </summary>
        private void ChooseCellRepositoryItem(object sender, GetCustomRowCellEditEventArgs e)
        {
            if (((VGridControlBase)SummaryGrid).RecordCount == 0)
            {
                e.RepositoryItem = EventInputItem;
                return;
            }
            
            if (e.Row == EventRefLocationRow)
            {
                if (!Field.HasValue(GetCurrentImageRow().ValImageURL))
                {
                    e.RepositoryItem = EventInputItem;
                    return;
                }

                e.RepositoryItem = EventRefButtonItem;
            }
            else if (e.Row == EventRefDateRow)
            {
                if (!Field.HasValue(GetCurrentImageRow().ValImageLibId))
                {
                    e.RepositoryItem = EventInputItem;
                    return;
                }

                e.RepositoryItem = EventRefButtonItem;
            }
        }

		/// <summary>
		/// Rebuilds the two count rows, with IDs 1 and 2, which HandleRefCountButton checks. Each
		/// row holds a table name, a key format and a caption string, with the count left as DBNull
		/// so RefreshRefCounts queries it later. The array order must match the table's column
		/// order.
		/// </summary>
		private void ReloadRefCountRows()
		{
      RefCounts.Clear();
      
      // The IsDirty (multi-update) form leaves the count table empty after the Clear above.
      if (IsDirty)
      {
          return;
      }
        
       	RefCountTableRow row = RefCounts.NewRow() as RefCountTableRow;
          
			row.ItemArray = new object[]
				{
					1,
					Strings.REFERENCESREFCOUNTTABLENAME,
					Strings.REFERENCESREFCOUNTTABLEKEY,
					Strings.REFERENCESREFCOUNT,
					Convert.DBNull
				};

			RefCounts.AddRow(row);

			row = RefCounts.NewRow() as RefCountTableRow;

			row.ItemArray = new object[]
				{
					2,
					Strings.ARTICLESREFCOUNTTABLENAME,
					Strings.ARTICLESREFCOUNTTABLEKEY,
					Strings.ARTICLESREFCOUNT,
					Convert.DBNull
				};

			RefCounts.AddRow(row);
		}

		/// <summary>
		/// Setting every count back to DBNull makes the next RefreshRefCounts query all rows again.
		/// </summary>
		private void ResetRefCounts()
		{
			foreach (RefCountTableRow row in RefCounts)
			{
				row.ValCountRef = Convert.DBNull;
			}
		}

		/// <summary>
		/// Counts act as a lazy cache: only rows whose count is still empty are queried. ValTabKey
		/// is used as a composite format string, with {0} taking the user's collection ID and {1}
		/// the taxon ID. For example, collection 3 and taxon 42 fill the placeholders with "3" and
		/// "42" before the row count is requested.
		/// </summary>
		private void RefreshRefCounts()
		{
			TaxonTableRow taxonRow = TaxonData.TaxonTable[0];

			// Without a taxon ID there is nothing to count against, so the counts stay empty.
			if (!Field.HasValue(taxonRow.ValTaxonID))
			{
				return;
			}

			foreach (RefCountTableRow row in RefCounts)
			{
				if (!Field.HasValue(row.ValCountRef))
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
					
					row.ValCountRef = 
						UtilityAccess.GetRowCount(DbConfig.DbSettings, 
							Field.ToString(row.ValTabName),
							string.Format(
								Field.ToString(row.ValTabKey), 
								collId,
								Field.ToString(taxonRow.ValTaxonID)));
				}
			}

			// Refreshes the grid so that counts written straight into the rows become visible.
			ExtrasGridView.RefreshData();
		}
        
		/// <summary>
		/// Button 0 recounts the focused row even if it already has a count. Button 1 opens the
		/// cross-reference popup, only for rows 1 and 2, and row 2 opens it with item selection
		/// turned on. The popup form is created once from the named assembly, sized 50 pixels
		/// smaller than this form each way, and reused afterwards. The finally block restores the
		/// cursor on every exit, including the early returns.
		/// </summary>
		private void HandleRefCountButton(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				TaxonTableRow taxonRow = TaxonData.TaxonTable[0];

				if (!Field.HasValue(taxonRow.ValTaxonID))
				{
					return;
				}

				RefCountTableRow trackingRow = CurrentRefCountRow();

				if (trackingRow == null)
				{
					return;
				}

				if (e.Button.Index == 0)
				{
					trackingRow.ValCountRef = 
						UtilityAccess.GetRowCount(DbConfig.DbSettings, 
							Field.ToString(trackingRow.ValTabName),
							string.Format(
								Field.ToString(trackingRow.ValTabKey),
								UserCredDataSetRules.CollID(StaticDataSet.UserCred),
								Field.ToString(taxonRow.ValTaxonID)));

					ExtrasGridView.RefreshData();
					return;
				}
				
				if (e.Button.Index == 1)
				{
					Cursor.Current = Cursors.WaitCursor;

					int refId = Convert.ToInt32(trackingRow.ValRefCountID);

					if (refId == 1 || refId == 2)
					{
						if (ActiveChildForm == null)
						{
							ActiveChildForm = 
								ChildForm.CreateChildForm(
									"pellavo.crossreferenceslookup.dll", 
									"Pellavo.CrossReferences.Windows.CrossRefForm, Pellavo.CrossReferences.Windows", null);

							ActiveChildForm.Size = Size - new Size(50, 50);
						}

						(ActiveChildForm as ICollFormPopup).PopupSelectItems = (refId == 2);
						ActiveChildForm.ShowAsPopup(this, new object[] { UserCredDataSetRules.FUNCTION_CROSSREF_PUBLICCUSTOMERS, taxonRow.ValTaxonID }, false);
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Current refercence/article count row.
		/// </summary>
		protected RefCountTableRow CurrentRefCountRow()
		{
			int rowHandle = ExtrasGridView.FocusedRowHandle;

			// Negative handles are group rows or no focused data row, so there is no count row to
			// return.
			if (rowHandle < 0)
			{
					return null;
			}

			return ExtrasGridView.GetDataRow(rowHandle) as RefCountTableRow;
		}


        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F9 acts as the close button. Escape cancels only when the form was shown modally, as
            // the multi-update dialog is, and setting DialogResult closes that dialog. Returning
            // true marks the key as consumed; every other key goes to the base handler.
            if (keyData == Keys.F9)
            {
                CloseButton.PerformClick();
            }
            else if (keyData == Keys.Escape && this.Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        /// <summary>
        /// <see cref="ChildForm.RetrieveData(string)"/>
        /// </summary>
        public override object RetrieveData(string key)
        {
            // Only the key "IsCollTypedCateg" is answered. It gives true when the mapping type of
            // the taxon table in the user's collection is 2, and false otherwise. A null or
            // unknown key yields null.
            if (key == null)
            {
                return null;
            }

            if (key.Equals("IsCollTypedCateg"))
            {
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                if (codeRules.GetMappingType(CodeData, TaxonData.TaxonTable.TableName, collId) == 2)
                {
                    return true;
                }

                return false;
            }

            return null;
        }


        /// <summary>
        /// <see cref="ChildForm.ParentToolStrip"/>
        /// </summary>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
            {
                panel.Join(MainToolStrip);
            }
            else
            {
                panel.Controls.Remove(MainToolStrip);
            }
        }

        /// <summary>
        /// <see cref="ChildForm.ParentMenuStrip"/>
        /// </summary>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            // The form's own menu is hidden in both cases, because its items show through the
            // parent's strip while merged.
            if (visible)
            {
                ToolStripManager.Merge(MainMenu, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, MainMenu);
            }

            MainMenu.Visible = false;
        }

        /// <summary>
        /// <see cref="ChildForm.ParentStatusStrip"/>
        /// </summary>
        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // The parent's status items are cleared first, so after the merge only this form's
                // labels show.
                strip.Items.Clear();
                ToolStripManager.Merge(StatusBar, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, StatusBar);
            }

            StatusBar.Visible = false;
        }


        /// <summary>
        /// <see cref="ChildForm.ShowModified"/>
        /// </summary>
        public override void ShowModified(string moduser, string moddate)
        {
            // Each part is trimmed and the two are joined with a single space.
            StatusLabelFour.Text = moduser.Trim() + " " + moddate.Trim();
        }

        /// <summary>
        /// Current row has been changed.
        /// </summary>
        private void UpdateRowCountLabel(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Shows the focused position as 1-based against the total: handle 0 in 12 rows passes
            // "1" and "12" to FOUNDANDCURRENT. A negative handle shows only the total. A missing
            // view or an empty view clears the label, and so does any formatting error.
            BaseView targetGridView = sender as BaseView;

            if (targetGridView == null || targetGridView.DataRowCount == 0)
            {
                StatusLabelThree.Text = string.Empty;
                return;
            }

            try
            {
                if (e.FocusedRowHandle < 0)
                {
                    StatusLabelThree.Text = targetGridView.DataRowCount.ToString();
                }
                else
                {
                    StatusLabelThree.Text = string.Format(Strings.FOUNDANDCURRENT, (e.FocusedRowHandle + 1).ToString(), targetGridView.DataRowCount.ToString());
                }
            }
            catch
            {
                StatusLabelThree.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// <see cref="ChildForm.ShowMessage"/>
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes the message to the first two status labels, with SYSTEMERROR as the base
            // caption.
            base.ShowMessage(StatusLabelOne, StatusLabelTwo, type, text, info, Strings.SYSTEMERROR);
        }

		#region Multi Update

		/// <summary>
		/// Show for multi update.
		/// </summary>
		public void ShowForMultiUpdate()
		{
		    // The user needs one of the owner, create, update or delete access levels for this
		    // form's caption; otherwise the method returns without a message.
		    if(!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, 
		        Caption, AccessLevel.Instance_Owner
		        | AccessLevel.Instance_Create
		        | AccessLevel.Instance_Update
		        | AccessLevel.Instance_Delete))
			{				
				return;
			}

			if (AttributeListView.GetSelectedRows().Length == 0)
			{
				return;
			}

			ShowMessage();

			// The dialog form is created once and reused. SearchKey takes the dialog's detail
			// caption as a format string, which builds the window title from EventCaption here and
			// the caption with the taxon count further down.
			if (NextTaxaForm == null)
			{
				NextTaxaForm = new TaxaForm();
				NextTaxaForm.Size = Size - new Size(50, 50);
				SearchKey = NextTaxaForm.EventDetailCaption.Text;
				NextTaxaForm.Text = string.Format(SearchKey, NextTaxaForm.EventCaption.Text);
			}
			
            // Clearing the list also empties the dialog's list from the last run, because the
            // dialog holds this same List instance.
            trackedObjects.Clear();

			// Rows that are not Taxon01ViewRow are skipped, and repeated IDs are kept only once,
			// so selecting the same taxon twice counts it once.
			foreach (int rowHandle in AttributeListView.GetSelectedRows())
			{
    			Taxon01ViewRow row = AttributeListView.GetDataRow(rowHandle) as Taxon01ViewRow;
    			if (row == null) continue;

                if (!trackedObjects.Contains(row.ValTaxonID))
                {
                    trackedObjects.Add(row.ValTaxonID);
                }
			}

            NextTaxaForm.trackedObjects = trackedObjects;
            NextTaxaForm.EventDetailCaption.Text = string.Format(SearchKey, trackedObjects.Count);

            NextTaxaForm.ShowEditDialog(this);

			// IsSearching is true only after the dialog's SaveChanges stored every taxon, and then
			// the edited rows are reloaded into the list.
			if (NextTaxaForm.IsSearching)
			{
                SeekSelectedTaxa(trackedObjects);
			}
		}


		/// <summary>
		/// IsDirty marks this instance as the multi-update dialog, which ApplyReadOnlyLayout and
		/// ReloadRefCountRows check. IsSearching is reset so that only this dialog's save can set
		/// it. ShowDialog blocks until the dialog closes.
		/// </summary>
		private void ShowEditDialog(IWin32Window win)
		{			
			IsDirty = true;
			IsSearching = false;
			FormBorderStyle = FormBorderStyle.Sizable;
			ShowIcon = false;
			ControlBox = true;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;			
			
            Utility.SetToolbarHeight(ToolStripDock, 
                AppConfig.GlobalOptions.LargeToolbar);

			BringToFront();
			ShowMessage();
			ShowDialog(win);
		}

		private void ApplyReadOnlyLayout()
		{
			// Only the multi-update instance changes its layout; a normal form keeps its full
			// layout.
			if (!IsDirty)
			{
				return;
			}
      
			#region Hide for multi update form

			TopHeaderPanel.Height = 1;

			MainToolStrip.Visible = false;
			EventToolStrip.Visible = true;

			menuData.Visible = false;
			EventMenuOpen.Visible = true;

			ContentPanel.Visible = false;
			EventSidePanel.Visible = true;

			ActionMoveRight.Visible = true;

			ImagesTab.PageVisible = false;

			DetailPanel.Enabled = false;
			EventNoteRow.Enabled = false;

			MultiStatusRow.Visible = false;
			MultiOwnerRow.Visible = false;
			EventRefMultiRow.Visible = false;
			EventEndRow.Visible = false;
			MultiDateRow.Visible = false;
			// The lower target editor row stays visible only under Botanical nomenclature.
			LowerTargetEditorRow.Visible = SysConfig.Value.NomenclType == NomenclType.Botanical;
			EventRefCategoryRow.Visible = false;
			EventRefNoteRow.Visible = false;
			AttributeValueRow.Visible = false;
			AttributeStatusRow.Visible = false;
			AttributeCodeRow.Visible = false;
			EventRow.Visible = false;
			EventDateRow.Visible = false;
			AttributeRemarksRow.Visible = false;
			MultiRemarksRow.Visible = false;
			MultiNameRow.Visible = false;
			LowerMultiRow.Visible = false;
			MultiHistoryNoteRow.Visible = false;

			BottomPanel.Enabled = false;
			ImageGridView.OptionsView.ShowColumnHeaders = false;
      
			FilterLowerPanel.Enabled = false;
			HistoryGridView.OptionsView.ShowColumnHeaders = false;

			ExtrasSidePanel.Enabled = false;
			ExtrasGridView.OptionsView.ShowColumnHeaders = false;

			#endregion
		}
		
		/// <summary>
		/// Runs in the multi-update dialog. It saves nothing when nothing changed, and any dialog
		/// result other than Yes cancels. EndCurrentEdits first pushes pending editor values into
		/// TaxonData, so the edits being copied are complete. Each tracked taxon is loaded fresh,
		/// overlaid and stored on its own. The first load or store failure stops the loop, and taxa
		/// stored in earlier iterations stay stored.
		/// </summary>
		private void SaveChanges()
		{
            if (!taxonRules.HasChanges(TaxonData))
            {
                ShowMessage(PanelMessageType.Info, Strings.DATAUNCHANGED);
                return;
            }

			ShowMessage();

			using (MsgForm msgForm = new MsgForm())
			{
				msgForm.ShowIcon = MessageBoxIcon.Question;
				msgForm.ShowMsg = Strings.CONFIRMRECUPDATE;
				msgForm.ShowDesc = Strings.RECUPDATE;
				msgForm.ShowButtons = MessageBoxButtons.OKCancel;

				if (msgForm.ShowDialog(this) != DialogResult.Yes)
				{
					return;
				}
			}

			TaxonDataSet tmpDataSet = new TaxonDataSet();

			try
			{
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
				Cursor.Current = Cursors.WaitCursor;

				Utility.EndCurrentEdits(this, Components, TaxonData);
        
				bool success = true;

				foreach (object taxonId in trackedObjects)
				{
					// The scratch data set is cleared each pass so that no rows from the previous
					// taxon get stored with the next.
					tmpDataSet.Clear();

                    // The search row is never added to a table; it only carries the ID that
                    // GetData looks up.
                    TaxonTableRow findRow = (TaxonTableRow) tmpDataSet.TaxonTable.NewRow();
					findRow.ValTaxonID = taxonId;
					taxonRules.GetData(tmpDataSet, findRow);

					// A DBNull ID after loading means the taxon was not found.
					if (tmpDataSet.TaxonTable[0].ValTaxonID == Convert.DBNull)
					{
						ShowMessage(PanelMessageType.Error, Strings.GETERROR);
						success = false;
						break;
					}
        
                    // Only non-empty edited values overwrite, so fields left blank in the dialog
                    // keep each taxon's own values.
                    CopyMatchingColumns(TaxonData.TaxonTable[0], tmpDataSet.TaxonTable[0]);
                    CopyMatchingColumns(TaxonData.TaxonParentageTable[0], tmpDataSet.TaxonParentageTable[0]);
                    CopyTaxonNames(TaxonData.TaxonNameTable, tmpDataSet.TaxonNameTable);

                    // Transfer common names
					for (int i = 0; i < TaxonData.TaxonCommonNameTable.Count; i++)
					{
                        // Common names are appended as new rows, and the taxon's existing names
                        // are left as they are.
                        TaxonCommonNameTableRow tmpRow = tmpDataSet.TaxonCommonNameTable.NewRow();
                        CopyMatchingColumns(TaxonData.TaxonCommonNameTable[i], tmpRow);
                        tmpDataSet.TaxonCommonNameTable.AddRow(tmpRow);
					}

                    // Transfer attributes
					for (int i = 0; i < TaxonData.TaxonAttrTable.Count; i++)
					{
						TaxonAttrTableRow attrRow = TaxonData.TaxonAttrTable[i];
						TaxonAttrTableRow findAttrRow = null;

						// Attribute rows are matched by column ID against rows still Unchanged
						// from the load, and a match is updated in place. A row already updated
						// this pass is Modified, so with two edited rows for the same column the
						// first updates the loaded row and the second is added as a new row.
						foreach (TaxonAttrTableRow row in tmpDataSet.TaxonAttrTable)
						{
							if (row.ValColumnID.Equals(attrRow.ValColumnID) && row.RowState == DataRowState.Unchanged)
							{
								findAttrRow = row;								
								break;
							}
						}

						if (findAttrRow == null)
						{
							findAttrRow = tmpDataSet.TaxonAttrTable.NewRow();
                            tmpDataSet.TaxonAttrTable.AddRow(findAttrRow);
						}

                        CopyMatchingColumns(attrRow, findAttrRow);
					}

                    // Transfer themes
					for (int i = 0; i < TaxonData.TaxonThemeTable.Count; i++)
					{
                        // Themes, publishing, web links and documents are appended the same way as
                        // common names.
                        TaxonThemeTableRow tmpRow = tmpDataSet.TaxonThemeTable.NewRow();
                        CopyMatchingColumns(TaxonData.TaxonThemeTable[i], tmpRow);
                        tmpDataSet.TaxonThemeTable.AddRow(tmpRow);
					}
                    
                    // Transfer publishing
					for (int i = 0; i < TaxonData.TaxonPublTable.Count; i++)
					{
                        TaxonPublTableRow tmpRow = tmpDataSet.TaxonPublTable.NewRow();
                        CopyMatchingColumns(TaxonData.TaxonPublTable[i], tmpRow);
                        tmpDataSet.TaxonPublTable.AddRow(tmpRow);
					}

                    // Transfer web links
					for (int i = 0; i < TaxonData.TaxonWebLinkTable.Count; i++)
					{
                        TaxonWebLinkTableRow tmpRow = tmpDataSet.TaxonWebLinkTable.NewRow();
                        CopyMatchingColumns(TaxonData.TaxonWebLinkTable[i], tmpRow);
                        tmpDataSet.TaxonWebLinkTable.AddRow(tmpRow);
					}

                    // Transfer documents
					for (int i = 0; i < TaxonData.TaxonDocTable.Count; i++)
					{
                        TaxonDocTableRow tmpRow = tmpDataSet.TaxonDocTable.NewRow();
                        CopyMatchingColumns(TaxonData.TaxonDocTable[i], tmpRow);
                        tmpDataSet.TaxonDocTable.AddRow(tmpRow);
					}

					if (!taxonRules.StoreData(tmpDataSet))
					{
                        // The error names the taxon by its accepted name, or NONAME when it has
                        // none.
                        TaxonNameTableRow nameRow = FindCurrentNameRow(tmpDataSet.TaxonNameTable);
                        string nameTitle = Strings.TAXONNAMEFormat + (nameRow != null ? nameRow.ValTaxonName : Strings.NONAME);
                        
                       	ShowMessage(PanelMessageType.Error, 
							Strings.DATAERROR,
							Misc.GetDataSetErrorText(tmpDataSet, nameTitle));									
							  
						success = false;
						break;
					}
				}

				if (success)
				{
					IsSearching = true;
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
			}
			finally
			{
				tmpDataSet.Dispose();
				Cursor.Current = Cursors.Default;
			}
		}

        /// <summary>
        /// Columns are copied by ordinal, so both rows need the same column layout. Values that
        /// Field.HasValue reports empty are skipped, so this path can set values but cannot clear
        /// them.
        /// </summary>
        private static void CopyMatchingColumns(DataRow srcRow, DataRow tarRow)
        {        
            foreach (DataColumn column in srcRow.Table.Columns)
            {
                if (Field.HasValue(srcRow[column.Ordinal]))
                {
                    tarRow[column.Ordinal] = srcRow[column.Ordinal];
                }
            }
        }

        private static void CopyTaxonNames(TaxonNameTable srcTable, TaxonNameTable tarTable)
        {
            // Only the first source name row carries the edits.
            if (srcTable.Count == 0)
            {
                return;
            }

            TaxonNameTableRow srcNameRow = srcTable[0];
            // May return null when the stored taxon has no row with status Accepted. Such a taxon
            // has no current name to take the edits; its names go to the store unchanged, and the
            // store's own check of the accepted name reports it.
            TaxonNameTableRow tarNameRow = FindCurrentNameRow(tarTable);
            if (tarNameRow == null)
            {
                return;
            }
            NomenclType type = SysConfig.Value.NomenclType;

            // When the group differs, the current name is demoted to Synonym and a fresh current name
            // row is built from it. The species and infraspecific parts are kept, and authors are
            // kept only under Botanical. The edited values are then laid over the new row.
            // Otherwise the edits go straight into the existing current name row.
            if (Field.HasValue(srcNameRow.ValGroupID) && Field.HasChanged(srcNameRow.ValGroupID, tarNameRow.ValGroupID))
            {
                tarNameRow.ValNameStatus = NameStatusType.Synonym;

                TaxonNameTableRow newNameRow = tarTable.NewRow() as TaxonNameTableRow;
                newNameRow.ValNameStatus = NameStatusType.Accepted;
                newNameRow.ValSpecies = tarNameRow.ValSpecies;

                if (type == NomenclType.Botanical)
                {
                    newNameRow.ValSpeciesAuthor = tarNameRow.ValSpeciesAuthor;
                }

                newNameRow.ValInfraType1 = tarNameRow.ValInfraType1;
                newNameRow.ValInfraName1 = tarNameRow.ValInfraName1;
                if (type == NomenclType.Botanical)
                {
                    newNameRow.ValInfraAuthor1 = tarNameRow.ValInfraAuthor1;
                }
                newNameRow.ValInfraType2 = tarNameRow.ValInfraType2;
                newNameRow.ValInfraName2 = tarNameRow.ValInfraName2;
                if (type == NomenclType.Botanical)
                {
                    newNameRow.ValInfraAuthor2 = tarNameRow.ValInfraAuthor2;
                }
                newNameRow.ValInfraType3 = tarNameRow.ValInfraType3;
                newNameRow.ValInfraName3 = tarNameRow.ValInfraName3;
                if (type == NomenclType.Botanical)
                {
                    newNameRow.ValInfraAuthor3 = tarNameRow.ValInfraAuthor3;
                }
                newNameRow.ValCultivar = tarNameRow.ValCultivar;
                newNameRow.ValCultivarGroup = tarNameRow.ValCultivarGroup;
                newNameRow.ValNameID1 = tarNameRow.ValNameID1;
                newNameRow.ValNameID2 = tarNameRow.ValNameID2;
                newNameRow.ValTradeName = tarNameRow.ValTradeName;
                newNameRow.ValUseTradeName = tarNameRow.ValUseTradeName;
                newNameRow.ValNameSource = tarNameRow.ValNameSource;

                tarTable.AddRow(newNameRow);

                // The target's taxon ID is written into the source first, so the overlay keeps the
                // new row on the stored taxon and not on the dialog's own.
                srcNameRow.ValTaxonID = tarNameRow.ValTaxonID;
                CopyMatchingColumns(srcNameRow, newNameRow);
            }
            else
            {
                // The target's own keys are put into the source so the overlay leaves them in
                // place. This changes the dialog's name row, and each pass overwrites those keys
                // again for the next taxon.
                srcNameRow.ValNameID = tarNameRow.ValNameID;
                srcNameRow.ValNameIDRef = tarNameRow.ValNameIDRef;
                srcNameRow.ValTaxonID = tarNameRow.ValTaxonID;
                CopyMatchingColumns(srcNameRow, tarNameRow);
            }
        }

        /// <summary>
        /// Returns the first Accepted row in table order, or null when no row is Accepted.
        /// </summary>
        private static TaxonNameTableRow FindCurrentNameRow(TaxonNameTable table)
        {
            foreach (TaxonNameTableRow row in table)
            {
                if ((NameStatusType)row.ValNameStatus == NameStatusType.Accepted)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a filter of the form "&lt;ID column&gt; IN (5,9)" from the IDs' ToString values.
        /// It then reloads the matching rows into the list's bound table and refreshes the grid.
        /// Any exception leaves the list as it was.
        /// </summary>
        private void SeekSelectedTaxa(List<object> taxaIds)
        {
            try
            {
                Taxon01View searchTable =
                    Caltevan.Windows.Forms.DataBinding.CurrentDataTable(AttributeListView.DataSource) as Taxon01View;

                string selectedRowsMacroString =
                    searchTable.ColTaxonID.ColumnName + " IN ({0})";

                string selectedRowsCsvLine = string.Empty;
                int i = 0;

                foreach (object taxonId in taxaIds)
                {
                    if (i > 0)
                    {
                        selectedRowsCsvLine += ",";
                    }

                    selectedRowsCsvLine += taxonId.ToString();

                    i++;
                }

                selectedRowsMacroString = string.Format(selectedRowsMacroString, selectedRowsCsvLine);

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, searchTable,
                    selectedRowsMacroString);

                AttributeListView.RefreshData();
            }
            catch
            {
            }
        }

		#endregion

        #region Editor Events

        /// <summary>
        /// Button 1, the open button in HandleDocButton, is enabled only while the editor's new
        /// value is non-empty.
        /// </summary>
        private void UpdateButtonState(object sender, ChangingEventArgs e)
        {
            ButtonEdit editor = (ButtonEdit)sender;

            if (editor == null)
            {
                return;
            }

            bool hasValue = Field.HasValue(e.NewValue);
            editor.Properties.Buttons[1].Enabled = hasValue;
        }


        /// <summary>
        /// Button 0 browses for a file, then writes the row's file name back into the editor so the
        /// new name shows. Button 1 opens the stored document. Any error is shown as a system
        /// error.
        /// </summary>
        private void HandleDocButton(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                TaxonDocTableRow currentRow = LowerTargetGridView.GetDataRow(LowerTargetGridView.FocusedRowHandle) as TaxonDocTableRow;

                if (currentRow == null)
                {
                    return;
                }

                ButtonEdit currentEdit = (ButtonEdit)sender;

                if (e.Button.Equals(currentEdit.Properties.Buttons[0]))
                {
                    if (currentRow != null)
                    {
                        BrowseDocumentFile(currentRow);
                        currentEdit.EditValue = Field.ToString(currentRow.ValDocFilename);
                    }
                }
                else if (e.Button.Equals(currentEdit.Properties.Buttons[1]))
                {
                    if (currentRow != null)
                    {
                        OpenDocument(currentRow);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }


		private void BrowseDocumentFile(TaxonDocTableRow currentRow)
        {
			ShowMessage();
			
			// Clearing FileName stops the dialog from preselecting the previously chosen file.
			LowerImportDialog.FileName = string.Empty;

			if (LowerImportDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

            try
            {
                LoadDocumentFile(currentRow, LowerImportDialog.FileName);
            }
            catch (NotSupportedException)
            {
                ShowMessage(PanelMessageType.Error, 
                    Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, 
					Strings.SETERROR,
					ex.ToString());
            }
		}


		private void LoadDocumentFile(TaxonDocTableRow currentRow, string filename)
		{
            // Any file that ShellFileInfo does not classify as non-executable is rejected.
            if (ShellFileInfo.GetExeType(filename) !=
                        ShellFileInfo.ShellFileType.NonExecutable)
            {
                throw new NotSupportedException();
            }

            FileInfo fileinfo = new FileInfo(filename);
            byte[] docContent = null;

            using (FileStream fstream = fileinfo.OpenRead())
            {
                // Content is held in a single byte array, so files longer than Int32.MaxValue are
                // reported and the row is left unchanged.
                if (fstream.Length > Int32.MaxValue)
	            {
		          ShowMessage(PanelMessageType.Error,
                    Strings.FILEMAXSIZEERRFormat(fileinfo.Name));
                  return;
	            }

                int len = (int)fstream.Length;
                docContent = new byte[len];
                fstream.Read(docContent, 0, len);
            }

            // For report.pdf in any folder, the row gets the name "report.pdf" and the type
            // ".pdf", with the leading dot that Path.GetExtension returns.
            currentRow.ValDocFilename = Path.GetFileName(filename);
            currentRow.ValDocContent = docContent;
            currentRow.ValDocType = Path.GetExtension(filename);
		}

		/// <summary>
		/// Null content leaves the row unchanged. The file name is stored as given and the type is
		/// taken from its extension.
		/// </summary>
		private static void AssignDocumentContent(TaxonDocTableRow currentRow, byte[] bytes, string filename)
		{
            if (bytes == null)
            {
                return;
            }
            
			if (bytes.Length > Int32.MaxValue)
            {
                return;
            }
			
			currentRow.ValDocFilename = filename;
			currentRow.ValDocContent = bytes;
			currentRow.ValDocType = Path.GetExtension(filename);
		}

        /// <summary>
        /// Alt+V or Ctrl+V on the document grid pastes a document, following the same modifier rule
        /// as the image shortcut.
        /// </summary>
        private void HandleDocPasteKey(object sender, KeyEventArgs e)
        {
			if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control)
			{
				if (e.KeyCode == Keys.V)
				{
					e.Handled = true;
                    PasteFromClipboard();
				}
			}
        }

		private void PasteFromClipboard()
		{
			// The grid's active cell editor is closed before the clipboard data is pasted as a
			// document.
			LowerTargetGridView.CloseEditor();
            PasteDocument(Clipboard.GetDataObject());
		}

		private void AllowDropCopy(object sender, DragEventArgs e)
		{
			// Any drag carrying at least one data format is accepted as a copy; HandleDrop passes
			// the data to the same routine as clipboard paste.
			if (e.Data.GetFormats().Length > 0)
			{
                e.Effect = DragDropEffects.Copy;
			}
		}

		private void HandleDrop(object sender, DragEventArgs e)
		{
			PasteDocument(e.Data);
		}
        #endregion
    }
}
