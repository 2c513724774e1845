/*
 * Runs a search for collection objects and shows the results in the collection grid. The query
 * comes from one of two places. If the advanced search panel is visible, its query builder
 * supplies the WHERE text. Otherwise a query-by-example row in seekData.CollObject01View is filled
 * from the accession, taxon and group edits and from the first rows of the record being edited in
 * collectionData. GetGridColumns chooses which view columns are primed for the search, quick or
 * default. When the mode differs from the one recorded in the grid's Tag, it first applies that
 * mode's stored grid layout, or saves the current one. The result count then decides whether one
 * object is loaded into the form, a result list is shown, or a not-found message appears.
 */
namespace WinApp.Forms
{
	public partial class CollForm : Caltevan.Windows.Forms.ChildForm, ICollFormPopup
	{
		#region >>>>>>>>>>>>>  Seek handling  <<<<<<<<<<<<<<<<

		/// <summary>
		/// inSourceName is passed only to HasEnteredItemData, whose answer picks the quick or
		/// default column set. Any exception is logged and shown as an error message, and the
		/// finally block always restores the default cursor.
		/// </summary>
		private void RunSearch(string inSourceName) {
			try {
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Warning, Strings.SEEKWAIT);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Clears the yellow back colour that a previous search set when it reached the row
                // limit, so the warning does not carry over to this search.
                maxRowsCombo.BackColor = System.Drawing.SystemColors.Window;
		
			    // The three edit values are only tested by Length below; the taxon and group names
			    // are used only when no accession number and no taxon id narrow the search.
			    string collNumValue = Caltevan.Data.Rules.Field.ToString(accNoEdit.Text);
			    string taxonNameValue = Pellavo.Data.Rules.Misc.ToTaxonNameSearch(taxonNameEdit.Text);
			    string groupNameValue = Caltevan.Data.Rules.Field.ToString(groupNameEdit.Text);

                // Commits pending edits so that values typed into bound controls have reached the
                // collectionData rows read in the query-by-example branch.
                Utility.EndCurrentEdits(this, components, collectionData);

                Pellavo.Data.Common.CollObject01View dataTableView = seekData.CollObject01View;

                bool isQuick = HasEnteredItemData(inSourceName);

                System.Data.DataColumn[] primeColumnSources = GetGridColumns(isQuick);

				// Primes the view for the search with the columns chosen for the current mode;
				// these are the same columns GetGridColumns lays out in the grid.
				Caltevan.Data.Rules.DataTableRules.OptimizeTableSearch(dataTableView, true, false, primeColumnSources);

				// -1 means no limit, and the result check below relies on it. A non-numeric combo
				// text makes Convert.ToInt32 throw, which ends in the error message from the catch
				// block.
				int noOfMaxRows = -1;
				if (!maxRowsCombo.Text.Equals(Strings.NOMAXLIMIT)) {
					noOfMaxRows = System.Convert.ToInt32(maxRowsCombo.Text);
					Caltevan.Data.Rules.DataTableRules.SetSelectMaxRows(dataTableView, noOfMaxRows);
				}

				// Results are ordered by accession year and then accession number, in both search
				// branches.
				string sortOrder =	dataTableView.ColAccYear.ColumnName + ", " +
                                        dataTableView.ColAccNo.ColumnName;

                // Empties the view first so rows from the previous search cannot mix with the new
                // ones.
                dataTableView.Clear();

                if (advancedSearch.Visible) {
					advancedSearch.QbPanel.EndEdit();

					// The collection condition always gets the logged-in user's collection id
					// before the query text is built.
					collIdCondition.Value = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);

					// The {0} placeholder receives the text from BuildSQLWhere. When the
					// collection condition is selected and set to true, only the COLL_OBJECT_ID
					// column, qualified by its source table, is selected; otherwise the builder's
					// text follows SELECT DISTINCT directly.
					string extraSelectText = "SELECT DISTINCT {0}";
					if (collectionCondition.IsSelected && collectionCondition.Value != null && collectionCondition.Value.Equals(true)) {
						string sourceTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable("COLL_OBJECT_ID", Pellavo.Data.Rules.DbConfig.DbSettings.TableMapping);
						extraSelectText = "SELECT DISTINCT " + sourceTable + "." + "COLL_OBJECT_ID {0}";
					}
					// The collection condition is switched to Excluded only while the WHERE
					// text is built and set back to VisibleEnabled right after. Moving BuildSQLWhere
					// outside this pair builds the query with the wrong condition mode.
					collectionCondition.Status = QueryBuilder.Common.ConditionStatus.Excluded;

					System.Data.IDbCommand cmd = advancedSearch.BuildSQLWhere(null);
					// Wraps the builder's text into the final statement in place, so the command
					// passed on holds the full SELECT.
					cmd.CommandText = string.Format(extraSelectText, cmd.CommandText);

					collectionCondition.Status = QueryBuilder.Common.ConditionStatus.VisibleEnabled;

					Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, dataTableView, cmd, sortOrder);
				}
				else {
					// Query-by-example branch. Each field set on this new row becomes a search
					// condition when SeekDataDirect or PrepWhereCmd builds the query.
					Pellavo.Data.Common.CollObject01ViewRow viewRow = seekData.CollObject01View.NewRow();

					// Requires at least one object row; an empty table makes the indexer throw,
					// and the catch block reports it as a search error.
					Pellavo.Data.Common.CollObjectTableRow mainRow = collectionData.CollObjectTable[0];
                    // Each optional child table contributes only its first row, or null when it is
                    // empty.
                    Pellavo.Data.Common.CollItemTableRow itemRow = collectionData.CollItemTable.Count > 0 ? collectionData.CollItemTable[0] : null;
					Pellavo.Data.Common.DetHistoryTableRow detHistoryRow = collectionData.DetHistoryTable.Count > 0 ? collectionData.DetHistoryTable[0] : null;
					// Locality is used only when there is exactly one row; with zero or several
					// rows the locality coordinates are not searched.
					Pellavo.Data.Common.LocalityTableRow localRow = collectionData.LocalityTable.Count == 1 ? collectionData.LocalityTable[0] : null;
					Pellavo.Data.Common.CollObjectPublTableRow publRow = collectionData.CollObjectPublTable.Count > 0 ? collectionData.CollObjectPublTable[0] : null;
					Pellavo.Data.Common.CollObjectPermitTableRow permitRow = collectionData.CollObjectPermitTable.Count > 0 ? collectionData.CollObjectPermitTable[0] : null;
					Pellavo.Data.Common.CollObjectDocTableRow docRow = collectionData.CollObjectDocTable.Count > 0 ? collectionData.CollObjectDocTable[0] : null;
					Pellavo.Data.Common.CollObjectExtRelationTableRow extRow = collectionData.CollObjectExtRelationTable.Count > 0 ? collectionData.CollObjectExtRelationTable[0] : null;

					// The user's collection id is always set on the example row, so this branch
					// searches only that collection.
					viewRow.ValCollID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);

					Pellavo.Data.Common.CollectionTableRow collectionRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, viewRow.ValCollID);

					// Parsing may fill the accession fields of the example row. The guards below
					// test those fields, so an accession search suppresses the taxon and group
					// name searches and the copy of the other record fields.
					if (collNumValue.Length > 0)
						Pellavo.Data.Rules.CollObjectTableRules.ParseAccNoObject(collNumValue, viewRow, collectionRow);

					if (taxonNameValue.Length > 0 && !Caltevan.Data.Rules.Field.HasValue(viewRow.ValAccNo) && !Caltevan.Data.Rules.Field.HasValue(mainRow.ValTaxonID)) { // Only if nothing else in search
						string sourceTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable("DISPLAY_NAME", Pellavo.Data.Rules.DbConfig.DbSettings.TableMapping);

						// Spaces become % wildcards before LikeValue is applied, so "abc def" is
						// searched as "abc%def". Each single quote is then doubled, so "o'x"
						// becomes "o''x" inside the SQL literal. The result is an IN subquery on
						// taxon ids.
						string extraWhereText = " IN (SELECT " + sourceTable + "." + "TAXON_ID FROM " + sourceTable + " WHERE " + sourceTable + "." + "NAME_SEARCH" +  " LIKE '" + System.Convert.ToString(Caltevan.Data.Rules.Field.LikeValue(taxonNameValue.Replace(" ", "%"))).Replace("'", "''") + "')";
						// The subquery is attached to the view's taxon id column as a relational
						// expression rather than set as a row value.
						Caltevan.Data.Rules.DataTableRules.SetColRelExpr(viewRow.Table.ColTaxonID, extraWhereText);
					}

					if (groupNameValue.Length > 0 && !Caltevan.Data.Rules.Field.HasValue(viewRow.ValAccNo) && !Caltevan.Data.Rules.Field.HasValue(mainRow.ValTaxonID)) { // Only if nothing else in search
						// The group name is wrapped by LikeValue for a pattern match on the
						// group-name-excluding-parent field.
						viewRow.ValGroupNameExParent = Caltevan.Data.Rules.Field.LikeValue(groupNameValue);;
					}

					// Runs only when parsing left both accession year and accession number empty.
					// Id fields are copied unchanged, while free-text and date fields are wrapped
					// by LikeValue, and dates pass through ToSearchDate first.
					if (!Caltevan.Data.Rules.Field.HasValue(viewRow.ValAccYear) && !Caltevan.Data.Rules.Field.HasValue(viewRow.ValAccNo)) {
						viewRow.ValObjectID = mainRow.ValObjectID;
						viewRow.ValAccYear = mainRow.ValAccYear;
						viewRow.ValAccNo = mainRow.ValAccNo;
						viewRow.ValAccNoCons = mainRow.ValAccNoCons;
						viewRow.ValAccTypeID = mainRow.ValAccTypeID;
						viewRow.ValCollTeamID = mainRow.ValCollTeamID;
						// A collector name is used only when no collector team id was entered. The
						// contact and origin name, and the determination team and person, follow
						// the same rule.
						if (!Caltevan.Data.Rules.Field.HasValue(viewRow.ValCollTeamID))
							viewRow.ValCollector = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValCollector);
						viewRow.ValCollNo = mainRow.ValCollNo;
						viewRow.ValCollDate = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(mainRow.ValCollDate)));
						viewRow.ValCollDateEnd = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(mainRow.ValCollDateEnd)));
						viewRow.ValCollMethodID = mainRow.ValCollMethodID;
						viewRow.ValIncomingNo = mainRow.ValIncomingNo;
						viewRow.ValIndividualId = mainRow.ValIndividualId;
						viewRow.ValContactID = mainRow.ValContactID;
						if (!Caltevan.Data.Rules.Field.HasValue(viewRow.ValContactID)) 
							viewRow.ValOriginName = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValOriginName);
						viewRow.ValDonorTypeID = mainRow.ValDonorTypeID;
						viewRow.ValLocID = mainRow.ValLocID;
						viewRow.ValPlotID = mainRow.ValPlotID;
						viewRow.ValPopNo = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValPopNo);
						viewRow.ValPopSpecNo = mainRow.ValPopSpecNo;
						viewRow.ValProjectID = mainRow.ValProjectID;
						viewRow.ValTaxonID = mainRow.ValTaxonID;
						viewRow.ValDetTypeID = mainRow.ValDetTypeID;
						viewRow.ValDetTeamID = mainRow.ValDetTeamID;
						if (!Caltevan.Data.Rules.Field.HasValue(viewRow.ValDetTeamID))
							viewRow.ValDetPerson = Caltevan.Data.Rules.Field.LikeValueEx(mainRow.ValDetPerson);
						viewRow.ValDetDate = mainRow.ValDetDate;
						viewRow.ValDetLevelID = mainRow.ValDetLevelID;
						viewRow.ValDetReceivedAs = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValDetReceivedAs);
						viewRow.ValDetComment = Caltevan.Data.Rules.Field.LikeValueEx(mainRow.ValDetComment);
						viewRow.ValProvenanceID = mainRow.ValProvenanceID;
						viewRow.ValPropHistID = mainRow.ValPropHistID;
						viewRow.ValMatTypeID = mainRow.ValMatTypeID;
						// The object's restriction id goes to the accession restriction column;
						// the item's restriction id goes to a separate item restriction column
						// below.
						viewRow.ValAccRestrictID = mainRow.ValRestrictID;
						viewRow.ValIpenNumber = mainRow.ValIpenNumber;
						viewRow.ValReceivedDate = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(mainRow.ValReceivedDate)));
						viewRow.ValRefPersInit = mainRow.ValRefPersInit;
						viewRow.ValReceivedRef = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValReceivedRef);
						viewRow.ValPurpose = Caltevan.Data.Rules.Field.LikeValue(mainRow.ValPurpose);
                        viewRow.ValLifeStageID = mainRow.ValLifeStageID;
                        viewRow.ValAgeID = mainRow.ValAgeID;
                        viewRow.ValSexTypeID = mainRow.ValSexTypeID;
                        viewRow.ValObjectIDRef = mainRow.ValObjectIDRef;
						// Line-break markers in the comment become % wildcards, so a multi-line
						// comment matches across its breaks. The empty check avoids calling
						// ToString on a missing value.
						if (Caltevan.Data.Rules.Field.HasValue(mainRow.ValComment))
							viewRow.ValComment = Caltevan.Data.Rules.Field.LikeValueEx(mainRow.ValComment).ToString().Replace(Strings.SAVEON_LINE_BREAK, "%");

						// When PopupActiveItems is set, the search is limited to status type 0.
						if (PopupActiveItems)
							viewRow.ValStatusType = 0;

						// Item fields are copied only when the record has an item row, using the
						// same id-versus-LikeValue rule as the object fields.
						if (itemRow != null) {
							viewRow.ValItemTypeID = itemRow.ValItemTypeID;
							viewRow.ValItemNo = itemRow.ValItemNo;
							viewRow.ValPlaceID = itemRow.ValPlaceID;
							viewRow.ValPlaceRef = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValPlaceRef);
							viewRow.ValPlaceSubRef = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValPlaceSubRef);
							viewRow.ValPlaceComment = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValPlaceComment);
							viewRow.ValItemCoordLatDD = itemRow.ValCoordLatDD;
							viewRow.ValItemCoordLongDD = itemRow.ValCoordLongDD;
							viewRow.ValStatusID = itemRow.ValStatusID;
							viewRow.ValStatusDate = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(itemRow.ValStatusDate)));
							viewRow.ValStatusPerson = itemRow.ValStatusPerson;
							viewRow.ValStatusComment = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValStatusComment);
							viewRow.ValCondition = itemRow.ValCondition;
							viewRow.ValItemRestrictID = itemRow.ValRestrictID;
							viewRow.ValPropNeedDate = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(itemRow.ValPropNeedDate)));
							viewRow.ValPrepTypeID = itemRow.ValPrepTypeID;
							viewRow.ValPrepTreatmentID = itemRow.ValPrepTreatmentID;
							viewRow.ValStoreContainerID = itemRow.ValStoreContainerID;
							viewRow.ValStoreMediumID = itemRow.ValStoreMediumID;
							viewRow.ValStorageNo = itemRow.ValStorageNo;
							viewRow.ValCreatedDate = Caltevan.Data.Rules.Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Caltevan.Data.Rules.Field.ToString(itemRow.ValCreatedDate)));
							viewRow.ValCreatedPerson = itemRow.ValCreatedPerson;
							viewRow.ValTypeSpecID = itemRow.ValTypeSpecID;
							viewRow.ValLabelTypeID = itemRow.ValLabelTypeID;
							viewRow.ValLabelStatusID = itemRow.ValLabelStatusID;
							viewRow.ValLabelTypeID2 = itemRow.ValLabelTypeID2;
							viewRow.ValLabelStatusID2 = itemRow.ValLabelStatusID2;
							viewRow.ValItemConsNo = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValItemConsNo);
							viewRow.ValItemConsNo2 = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValItemConsNo2);
							viewRow.ValExternalRef = Caltevan.Data.Rules.Field.LikeValue(itemRow.ValExternalRef);
                            viewRow.ValItemSexTypeID = itemRow.ValSexTypeID;
							if (Caltevan.Data.Rules.Field.HasValue(itemRow.ValComment))
								viewRow.ValItemComment = Caltevan.Data.Rules.Field.LikeValueEx(itemRow.ValComment).ToString().Replace(Strings.SAVEON_LINE_BREAK, "%");
						}
						if (localRow != null) {
							viewRow.ValLocCoordLatDD = localRow.ValCoordLatDD;
							viewRow.ValLocCoordLongDD = localRow.ValCoordLongDD;
							// A row added only to carry the coordinates (as ShowAsPopup adds one) is
							// removed once they are copied, so it is never stored. A locality row
							// loaded for the user's entry stays.
							if (localRow.RowState == System.Data.DataRowState.Added)
								localRow.Table.RemoveRow(localRow);
						}
						if (publRow != null) {
							viewRow.ValPublID = publRow.ValPublID;
						}
						if (permitRow != null) {
							viewRow.ValPermitID = permitRow.ValPermitID;
							viewRow.ValPermitStatus = permitRow.ValPermitStatus;
						}
						if (extRow != null) {
							viewRow.ValExtRelContactID = extRow.ValContactID;
							viewRow.ValCatalogNumber = Caltevan.Data.Rules.Field.LikeValue(extRow.ValCatalogNumber);
							viewRow.ValRelationType = extRow.ValRelationType;
						}
					}

					// A project value switches the search to a hand-built command; without one,
					// SeekDataDirect builds the query from the example row itself.
					if (Caltevan.Data.Rules.Field.HasValue(viewRow.ValProjectID)) {
						string projects = Pellavo.Data.Rules.Misc.CommandInStringValues(
												 Pellavo.Data.Rules.DbConfig.DbSettings.ConnType, viewRow.Table.ColProjectID.ColumnName, Caltevan.Data.Rules.Field.ToString(viewRow.ValProjectID));

						// The project value can hold several ids, which one equality test cannot
						// express. It is cleared from the row so PrepWhereCmd leaves it out, and
						// the project condition built above is appended to the WHERE text by hand
						// instead.
						viewRow.ValProjectID = System.Convert.DBNull; // Project is in whereText that is corrected below
						// The command is created for the configured connection type, so
						// PrepWhereCmd produces WHERE text in that database's syntax.
						System.Data.IDbCommand command = Caltevan.Data.Access.SqlBuilder.DbCommand(Pellavo.Data.Rules.DbConfig.DbSettings.ConnType);
						Caltevan.Data.Access.SqlBuilder.PrepWhereCmd(Pellavo.Data.Rules.DbConfig.DbSettings.ConnType, command, viewRow, string.Empty);
						// The project IN-condition built above is joined with AND to the
						// conditions derived from the row.
						command.CommandText += " AND " + projects;
						Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, viewRow.Table, command, sortOrder);

					}
					else
						Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, seekData, viewRow, sortOrder);
				}

                // A single hit is selected, focused and loaded straight into the form through
                // LoadSelectedObject. The result list and the advanced search panel are then
                // hidden.
                if (collectionGrid.DataRowCount == 1) {
                    hasResults = true;
                    System.Data.DataRow dataRow = collectionGrid.GetDataRow(0);
                    collectionGrid.ClearSelection();
                    collectionGrid.SelectRow(0);
                    collectionGrid.FocusedRowHandle = 0;
                    collectionGrid.RefreshData();
                    collectionGrid.BestFitColumns();
                    LoadSelectedObject(dataRow);
                    loadingPanel.Visible = false;
                    advancedSearch.Visible = false;
                }
                else if (collectionGrid.DataRowCount > 1) {
                    // Several hits are shown in the loading panel. DoEvents processes pending
                    // window messages so that the panel is displayed before it takes focus.
                    collectionGrid.BestFitColumns();
                    collectionGrid.RefreshData();
                    loadingPanel.Visible = true;
                    advancedSearch.Visible = false;
                    System.Windows.Forms.Application.DoEvents();
                    loadingPanel.Focus();
                    hasResults = true;
					// Reaching the limit means more rows may exist. With a limit of 100, 99 rows
					// clear the message, but 100 rows show the max-rows warning and colour the
					// combo yellow.
					if (noOfMaxRows < 0 || collectionGrid.DataRowCount < noOfMaxRows) 
                    	base.ShowMessage();
					else {
						base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Warning, Strings.SEEKMAXROWS);               
						maxRowsCombo.BackColor = System.Drawing.Color.Yellow;
					}
                }
                else {
                    // With no rows, hasResults is left unchanged and only the not-found warning is
                    // shown.
                    loadingPanel.Visible = false;
                    ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Warning, Strings.SEEKNOTFOUND);
                }
			}
			catch (System.Exception exc) {
				Caltevan.Common.Logger.LogError(exc);
				// The full exception text is passed along with the error message, in addition to
				// being logged.
				ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SEEKERROR, exc.ToString());
			}
            finally {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Returns the columns to prime for the search. Layout work is done only when the grid's
        /// Tag names a different mode from the one requested, so repeated searches in the same mode
        /// reuse the applied layout.
        /// </summary>
        private System.Data.DataColumn[] GetGridColumns(bool isQuick) {
            if (Caltevan.Data.Rules.Field.ToString(collectionGrid.Tag) != (isQuick ? "QUICK_RESULT_VIEW_COLUMNS" : "DEFAULT_RESULT_VIEW_COLUMNS"))
            {
                try {
                    string layoutKey = null;
                    int collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
                    // The layout key combines the form type name, the grid name, the user's
                    // collection id and the mode name. Each mode and collection therefore keeps
                    // its own stored layout.
                    if ((isQuick ? "QUICK_RESULT_VIEW_COLUMNS" : "DEFAULT_RESULT_VIEW_COLUMNS") == "DEFAULT_RESULT_VIEW_COLUMNS")
                        layoutKey = Utility.CreateLayoutKey(this.GetType().Name, collectionGrid.Name, collID, "DEFAULT_RESULT_VIEW_COLUMNS", null);
                    else if ((isQuick ? "QUICK_RESULT_VIEW_COLUMNS" : "DEFAULT_RESULT_VIEW_COLUMNS") == "QUICK_RESULT_VIEW_COLUMNS")
                        layoutKey = Utility.CreateLayoutKey(this.GetType().Name, collectionGrid.Name, collID, "QUICK_RESULT_VIEW_COLUMNS", null);

                    if (layoutKey != null) {
                        // Column visibility for the mode is set before the layout is saved or
                        // restored, so a first-time save records that visibility.
                        SetColumnVisibility(isQuick);

                        byte[] layout = codeRules.GetGridLayout(codeData, layoutKey);
                        // With no stored layout for the key, the current grid layout is saved as
                        // that key's layout. Otherwise the stored bytes are restored into the
                        // grid.
                        if (layout == null) {
                            using (System.IO.MemoryStream stream = new System.IO.MemoryStream()) {
                                collectionGrid.SaveLayoutToStream(stream);
                                codeRules.SaveGridLayout(codeData, layoutKey, stream.ToArray());
                            }
                        }
                        else {
                            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(layout)) {
                                collectionGrid.RestoreLayoutFromStream(stream);
                            }
                        }
                    }
                    // The Tag is updated only after the layout step succeeds. After an exception
                    // it keeps the old mode, so the next call tries again.
                    collectionGrid.Tag = isQuick ? "QUICK_RESULT_VIEW_COLUMNS" : "DEFAULT_RESULT_VIEW_COLUMNS";
                }
				catch (System.Exception exc) {
					// Layout errors are only logged, so the column list is still returned and the
					// search can run.
					Caltevan.Common.Logger.LogError(exc);
				}
            }

            Pellavo.Data.Common.CollObject01View view = seekData.CollObject01View;

            System.Data.DataColumn[] primeColumnSources = null;
            // The default set has 33 object-level columns. The quick set repeats them and adds 16
            // item-level columns, such as place, status and preparation.
            if (!isQuick) {
                primeColumnSources = new System.Data.DataColumn[] {

                            view.ColObjectID,
                            view.ColTaxonID,
                            view.ColAccNoFull,
                            view.ColAccYear,
                            view.ColAccNo,
                            view.ColAccNoCons,
                            view.ColAccTypeID,
                            view.ColTaxonName,
                            view.ColDetReceivedAs,
                            view.ColLifeStageID,
                            view.ColAgeID,
                            view.ColSexTypeID,
                            view.ColGroupName,
                            view.ColGroupNameExParent,
                            view.ColDetTypeID,
                            view.ColDetLevelID,
                            view.ColCountryCode,
                            view.ColOceanCode,
                            view.ColLocality,
                            view.ColCollector,
                            view.ColCollDate,
                            view.ColCollDateEnd,
                            view.ColCollNo,
                            view.ColPopNo,
                            view.ColPopSpecNo,
                            view.ColProjectID,
                            view.ColIndividualId,
                            view.ColIncomingNo,
                            view.ColProvenanceID,
                            view.ColMatTypeID,
                            view.ColReceivedRef,
                            view.ColTaxRestrictID,
                            view.ColAccRestrictID };
            }
            else {
                primeColumnSources = new System.Data.DataColumn[] {
                            view.ColObjectID,
                            view.ColTaxonID,
                            view.ColAccNoFull,
                            view.ColAccYear,
                            view.ColAccNo,
                            view.ColAccNoCons,
                            view.ColAccTypeID,
                            view.ColTaxonName,
                            view.ColDetReceivedAs,
                            view.ColLifeStageID,
                            view.ColAgeID,
                            view.ColSexTypeID,
                            view.ColGroupName,
                            view.ColGroupNameExParent,
                            view.ColDetTypeID,
                            view.ColDetLevelID,
                            view.ColCountryCode,
                            view.ColOceanCode,
                            view.ColLocality,
                            view.ColCollector,
                            view.ColCollDate,
                            view.ColCollDateEnd,
                            view.ColCollNo,
                            view.ColPopNo,
                            view.ColPopSpecNo,
                            view.ColProjectID,
                            view.ColIndividualId,
                            view.ColIncomingNo,
                            view.ColProvenanceID,
                            view.ColMatTypeID,
                            view.ColReceivedRef,
                            view.ColTaxRestrictID,
                            view.ColAccRestrictID,
                            view.ColItemID,
                            view.ColItemTypeID,
                            view.ColItemAccNoFull,
                            view.ColItemNo,
                            view.ColItemConsNo,
                            view.ColPlaceID,
                            view.ColPlaceCode,
                            view.ColPlaceCodeTree,
                            view.ColPlaceRef,
                            view.ColItemSpecCount,
                            view.ColStatusID,
                            view.ColStatusType,
                            view.ColStatusDate,
                            view.ColPrepTypeID,
                            view.ColItemSexTypeID,
                            view.ColItemRestrictID };
            }
            // The result is never null: one of the two arrays is always assigned.
            return primeColumnSources;
        }
		#endregion
	}
}
