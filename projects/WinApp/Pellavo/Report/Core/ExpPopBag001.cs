/*
 * Exports bag rows for the current collection, joined with their map, pop, location and pop
 * history data, and collapses them into one row per assembly. The MergeStart handler walks the
 * rows in query order and groups adjacent rows that share f_onensembleid. For each group it writes
 * a summary row into a temporary clone table: the group's first row, with the bag count in
 * f_onsitecoll and a range or list of bag ids in f_takenoutprinted. The summaries then replace the
 * original rows, sorted by pop number, and helper columns are dropped.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpPopBag001 : DbReportBase
    {
        public ExpPopBag001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string bagSourceTable            = SqlBuilder.GetSourceTable("T_BAG", dbSettings.TableMapping);
            string mapSourceTable            = SqlBuilder.GetSourceTable("T_MAP", dbSettings.TableMapping);
            string popSourceTable            = SqlBuilder.GetSourceTable("T_POP", dbSettings.TableMapping);
            string locationSourceTable       = SqlBuilder.GetSourceTable("T_LOCATION", dbSettings.TableMapping);
            string mapDefinitionSourceTable  = SqlBuilder.GetSourceTable("T_MAPDEF", dbSettings.TableMapping);
            string popDefinitionSourceTable  = SqlBuilder.GetSourceTable("T_POPDEF", dbSettings.TableMapping);
            string datasetDefinitionRowTable = SqlBuilder.GetSourceTable("T_DATASETDEFROW", dbSettings.TableMapping);
            string popHistItemTable          = SqlBuilder.GetSourceTable("T_POPHISTITEM", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet  = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // The handler merges only adjacent rows. This ordering by map number, pop number and
            // start date therefore decides which rows form one group and the order in which their
            // pop numbers are compared.
            SqlQuery = "SELECT b.f_id, mdefs.f_num as f_mapnbr, pdefs.f_num as f_popnbr, l.f_locationname, b.f_startdatedisplaystyle As f_bagstartformat,b.f_startdate As f_bagstart,b.f_startdate_60 As f_bagstart_60, b.f_enddatedisplaystyle As f_bagendformat, b.f_enddate As f_bagend, b.f_enddate_60 As f_bagend_60, b.f_takenoutprinted, pops.f_onsitecoll, pops.f_onensembleid FROM " + bagSourceTable + " b, " + mapSourceTable + " map, " + mapDefinitionSourceTable + " mdefs, " + popSourceTable + " pop, " + popDefinitionSourceTable + " pdefs, " + locationSourceTable + " l, " + datasetDefinitionRowTable + " ds, " + popHistItemTable + " pops WHERE map.f_mapdef = mdefs.f_id AND map.f_collid = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " AND pdefs.f_mapdef = mdefs.f_id AND b.f_mapid = map.f_id AND pop.f_mapid = map.f_id AND pop.f_popdef = pdefs.f_id And ds.f_id = l.f_locationid AND ds.f_collid = 1 AND b.f_location = l.f_id And pops.f_collid = pop.f_collid And pops.f_mapnbr = mdefs.f_num And pops.f_popnbr = pdefs.f_num And pops.f_bagnbr = b.f_bagnbr ORDER BY mdefs.f_num, pdefs.f_num, f_startdate ASC";
            FieldHeader = true;
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table    = DataSet.Tables[0];
                // Clone copies the schema but no rows. The clone stays in DataSet only while the
                // summaries are built and is removed at the end.
                DataTable newTable = table.Clone();
                newTable.TableName = "Table1";
                DataSet.Tables.Add(newTable);

                DataColumn popNumberColumn         = table.Columns["f_popnbr"];
                DataColumn newPopNumberColumn      = newTable.Columns["f_popnbr"];
                DataColumn popHistItemIDColumn     = table.Columns["f_onensembleid"];
                DataColumn newOnSiteCollColumn     = newTable.Columns["f_onsitecoll"];
                DataColumn newBagStartColumn       = newTable.Columns["f_bagstart"];
                DataColumn takenOutPrintedColumn   = table.Columns["f_takenoutprinted"];
                DataColumn newTakenOutPrintedColum = newTable.Columns["f_takenoutprinted"];
                DataColumn bag60                   = table.Columns["f_bagend_60"];

                // Per-group state: bagCount counts the group's rows; firstPopNumber and bagIDs
                // come from its first row; takenOutBags comes from its latest row;
                // bagsAreConsecutive turns false on any pop-number gap.
                string  currentAssemblyID  = PublicStrings.NoAssemblyID;
                DataRow newRow             = null;
                int     bagCount           = 0;
                int     currentPopNumber   = -1;
                string  currentReadyText   = string.Empty;
                string  bagIDs             = string.Empty;
                string  takenOutBags       = string.Empty;
                int     firstPopNumber     = 0;
                bool    bagsAreConsecutive = true;

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();

                    string posHistVal = Field.ToString(row[popHistItemIDColumn]);
                    // A row whose f_onensembleid text differs from currentAssemblyID closes the
                    // previous group and opens a new one; adjacent rows with the same value fall
                    // into one group.
                    if (posHistVal != currentAssemblyID)
                    {
                        if (newRow != null)
                        {
                            newRow[newOnSiteCollColumn] = bagCount;
                            if (bagIDs.Length > 0)
                            {
                                // Example: pop numbers 3, 4, 5 with f_takenoutprinted A, B, C give
                                // "A" + PublicStrings.Dash + "C". Pop numbers 3 and 5 with A and C
                                // are not consecutive and give PublicStrings.Comma + "A" +
                                // PublicStrings.Comma + "C". If the last value equals the first,
                                // nothing is appended.
                                if (bagsAreConsecutive)
                                    currentReadyText = bagIDs;
                                else
                                    currentReadyText = PublicStrings.Comma + bagIDs;

                                newRow[newPopNumberColumn] = firstPopNumber;
                                if (takenOutBags.Length > 0 && takenOutBags != bagIDs)
                                {
                                    if (bagsAreConsecutive)
                                        currentReadyText += PublicStrings.Dash + takenOutBags;
                                    else
                                        currentReadyText += PublicStrings.Comma + takenOutBags;
                                }
                                newRow[newTakenOutPrintedColum] = currentReadyText;
                            }
                        }

                        // The summary row starts as a copy of the group's first row, so every
                        // column not set when the group closes keeps that row's values.
                        newRow = newTable.NewRow();
                        newRow.ItemArray  = row.ItemArray;
                        newTable.Rows.Add(newRow);

                        if (posHistVal.Length == 0)
                            currentAssemblyID = PublicStrings.NoAssemblyID;
                        else
                            currentAssemblyID = posHistVal;

                        bagCount = 0;
                        currentPopNumber = -1;
                        currentReadyText = string.Empty;
                        // If the first row's f_takenoutprinted is empty, bagIDs stays empty, and
                        // closing the group then sets only the bag count.
                        bagIDs = Field.ToString(newRow[newTakenOutPrintedColum]);
                        firstPopNumber = Convert.ToInt32(newRow[newPopNumberColumn]);
                        takenOutBags = string.Empty;
                        bagsAreConsecutive = true;

                        string bagStart = Field.ToString(newRow[newBagStartColumn]);
                        // Only the summary row's start date is converted to ISO; the group's other
                        // rows are never copied out.
                        if (bagStart.Length > 0)
                            newRow[newBagStartColumn] = Misc.ToISODate(bagStart);
                    }

                    int popNumber = Convert.ToInt32(row[popNumberColumn]);
                    // A gap is any jump of more than one from the previous pop number. A group's
                    // first row, where currentPopNumber is -1, is never checked.
                    if (currentPopNumber != -1 && popNumber > currentPopNumber + 1)
                        bagsAreConsecutive = false;

                    takenOutBags = Field.ToString(row[takenOutPrintedColumn]);
                    currentPopNumber = popNumber;
                    bagCount++;

                    row.EndEdit();
                }

                // The last group has no following row to close it, so the same closing steps run
                // once more here. This block and the one inside the loop must stay identical so
                // the last group is summarised like the others.
                if (newRow != null)
                {
                    newRow[newOnSiteCollColumn] = bagCount;
                    if (bagIDs.Length > 0)
                    {
                        if (bagsAreConsecutive)
                            currentReadyText = bagIDs;
                        else
                            currentReadyText = PublicStrings.Comma + bagIDs;

                        newRow[newPopNumberColumn] = firstPopNumber;
                        if (takenOutBags.Length > 0 && takenOutBags != bagIDs)
                        {
                            if (bagsAreConsecutive)
                                currentReadyText += PublicStrings.Dash + takenOutBags;
                            else
                                currentReadyText += PublicStrings.Comma + takenOutBags;
                        }
                        newRow[newTakenOutPrintedColum] = currentReadyText;
                    }
                }

                // The original table is cleared and refilled from the summaries in f_popnbr order,
                // so it keeps its name and position in DataSet.
                table.Clear();

                newTable.DefaultView.Sort = newPopNumberColumn.ColumnName;
                foreach (DataRowView rowView in newTable.DefaultView)
                    table.Rows.Add(rowView.Row.ItemArray);

                DataSet.Tables.Remove(newTable);
                // f_popnbr is dropped only after the sort that needs it; f_bagend_60 is left out
                // of the export.
                table.Columns.Remove(bag60);
                table.Columns.Remove(popNumberColumn);
            };
        }
    }
}
