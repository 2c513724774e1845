/*
 * Prepares the staging rows built from one import row (history, image, parentage, attributes,
 * permit and object-permit links) before they are saved. Each Prep method takes a pending row held
 * in a field of the class and searches for an existing record with FindRow, which is given the
 * staging table, its counterpart table and two filter expressions. On a match the existing row is
 * marked Update through UpdateValue when rowAction contains "U". Otherwise the pending row is
 * marked Add and given a temporary negative ID derived from the row number. Problems are appended
 * to parseError and set rowError, and with "X" in rowAction a failed image or document load is
 * only logged to parseInfo and the pending row is dropped. PrepPermit writes the resolved permit
 * ID into the pending object-permit row, which PrepCollObjectPermit then marks Add.
 */
using System;
using System.Linq;
using System.Data;
using LumenWorks.Framework.IO.Csv;
using System.IO;
using Caltevan.Data;
using Caltevan.Data.Rules;
using System.Drawing;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Net;
using ClosedXML.Excel;

namespace Pellavo.Data.Import.Core
{
	public partial class FileParser : IDisposable
	{
		#region methods

		/// <summary>
		/// Links the pending history row to a collection object in the current user's collection by
		/// accession number, plus year when one is given. If the accession number is empty, nothing
		/// is matched and the row is left without an ID or update kind.
		/// </summary>
		private void PrepDetHistory(int rowno)
		{
			if (rwExDetHistory == null) return;
			ExDetHistoryTable tblSource = rwExDetHistory.Table;

			//Match object
			ExDetHistoryTableRow rwPrepared = null;
			if (Field.HasValue(rwExDetHistory.ValAccNo))
			{
				string strAccYear = EmptyField.ToString(rwExDetHistory.ValAccYear);
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

				ExCollObjectTableRow rwCOTmatch = null;
				ExCollObjectTable tblEXCO = ((ExJobDataSet)tblSource.DataSet).ExCollObjectTable;
				// Both expressions filter on accession number, year and collection ID. prep2
				// differs only in passing dpType to ValueOrNull for the year term, and FindRow
				// receives both together with tblCollObject.
				string prep1 = SearchExpr(tblEXCO.ColAccNo, rwExDetHistory.ValAccNo);
				if (Field.HasValue(strAccYear)) prep1 += "AND " + ValueOrNull(tblEXCO.ColAccYear, strAccYear);
				prep1 += "AND " + SearchExpr(tblEXCO.ColCollID, collId);
				string prep2 = SearchExpr(tblEXCO.ColAccNo, rwExDetHistory.ValAccNo);
				if (Field.HasValue(strAccYear)) prep2 += "AND " + ValueOrNull(tblEXCO.ColAccYear, strAccYear, dpType);
				prep2 += "AND " + SearchExpr(tblEXCO.ColCollID, collId);
				// When useAccYear is set, a missing year is a row error and the pending history
				// row is dropped before any search is made.
				if (!Field.HasValue(strAccYear) && useAccYear)
				{
					this.rowError = true;
					this.parseError.Append("Row " + rowno + " : Missing Acc.year" + Environment.NewLine);
					this.rwExDetHistory = null;
				}
				else
				{
					rwCOTmatch = FindRow(tblEXCO, tblCollObject, prep1, prep2) as ExCollObjectTableRow;
					if (rwCOTmatch != null)
					{
						// The source row is stamped only if it is still unset, so the first import
						// row that references this object keeps the stamp.
						if (!Field.HasValue(rwCOTmatch.ValExSourceRow)) rwCOTmatch.ValExSourceRow = rowno;
						rwExDetHistory.ValObjectID = rwCOTmatch.ValObjectID;
						// The object's own year replaces the input year, which may have been empty
						// when useAccYear is off.
						rwExDetHistory.ValAccYear = rwCOTmatch.ValAccYear;
						rwPrepared = rwExDetHistory;
					}
					else
					{
						// A missing accession logs a message and drops the pending row, but leaves
						// rowError unchanged.
						this.parseError.Append("Row " + rowno + " : Accession not found" + Environment.NewLine);
						this.rwExDetHistory = null;
					}
				}
			}

			//Create EXDH if any information
			if (rwPrepared != null)
			{
				//COT unique test data
				int objectId = rowno * -1;
				// Row 12, for example, gets DetID -12, so each import row yields a different
				// temporary ID.
				rwPrepared.ValDetID = objectId;
				rwPrepared.ValExUpdKind = ExUpdKindType.Add;
				rwPrepared.ValExSourceRow = rowno;
			}
		}

		/// <summary>
		/// Matches by ImageID when one is given, otherwise by image library ID and taxon together
		/// with the object and item IDs. A matched image is updated in place and the pending row is
		/// cleared. An unmatched one becomes an Add with ImageID -rowno. Image data is then loaded
		/// for whichever row is marked Add or Update.
		/// </summary>
		private void PrepImage(int rowno)
		{
			if (rwExImage == null) return;
			ExImageTable tblSource = rwExImage.Table;

			//Match image
			ExImageTableRow rwEXIM = null;
			if (Field.HasValue(rwExImage.ValImageID))
			{
				string prep = SearchExpr(tblSource.ColImageID, rwExImage.ValImageID);
				// The same expression is passed as both filters because only IDs are compared.
				rwEXIM = FindRow(tblSource, tblImage, prep, prep) as ExImageTableRow;
			}
			else if (Field.HasValue(EmptyField.ToString(rwExImage.ValImageLibId)) && Field.HasValue(rwExImage.ValTaxonID))
			{
				// The object and item terms go through ValueOrNull rather than SearchExpr, so
				// these two may be empty in the input.
				string prep = SearchExpr(tblSource.ColImageLibId, rwExImage.ValImageLibId) +
					"AND " + SearchExpr(tblSource.ColTaxonID, rwExImage.ValTaxonID) +
					"AND " + ValueOrNull(tblSource.ColObjectID, rwExImage.ValObjectID) +
					"AND " + ValueOrNull(tblSource.ColItemID, rwExImage.ValItemID);
				rwEXIM = FindRow(tblSource, tblImage, prep, prep) as ExImageTableRow;
			}

			if (rwEXIM != null)
			{
				string message = null;
				//Update status (if any) of existing image
				if (rowAction.Contains("U"))
				{
					// Having a library ID marks the existing image Update even when UpdateValue
					// finds nothing to change, so the image data below is fetched again.
					if (Field.HasValue(rwExImage.ValImageLibId))
						rwEXIM.ValExUpdKind = ExUpdKindType.Update;
					if (UpdateValue(this.rwExImage, rwEXIM, out message))
						rwEXIM.ValExUpdKind = ExUpdKindType.Update;
				}

				// message can only be set inside the "U" branch, so without "U" no error is raised
				// here.
				if (message != null)
				{
					rowError = true;
					this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
				}
				if (!Field.HasValue(rwEXIM.ValExSourceRow)) rwEXIM.ValExSourceRow = rowno;
				this.rwExImage = null;
			}
			else
			{
				// A new image with no status gets ImageRank as its default status.
				if (!Field.HasValue(rwExImage.ValStatusType))
					rwExImage.ValStatusType = ImageRank;

				//COT unique test data
				int rowID = rowno * -1;
				// Row 7, for example, creates a new image with ImageID -7.
				rwExImage.ValImageID = rowID;
				rwExImage.ValExUpdKind = ExUpdKindType.Add;
				rwExImage.ValExSourceRow = rowno;
				rwEXIM = rwExImage;
			}

			// Rows whose update kind is unset or None skip loading entirely, such as a matched
			// image when the action lacks "U".
			if (Field.HasValue(rwEXIM.ValExUpdKind) && !rwEXIM.ValExUpdKind.Equals(ExUpdKindType.None))
			{
				try
				{
					string dateField = Field.ToString(rwEXIM.ValImageDate);
					int maxRes = MaxImageRes.Value;

					string imageUrl = string.Empty;
					// The source is chosen in a fixed order: library ID first, then URL. A file is
					// used only when neither yields a URL.
					if (Field.HasValue(EmptyField.ToString(rwEXIM.ValImageLibId)))
					{
						//Image loaded from library
						int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
						string imageLibURL = CollectionTableRules.GetImageLibURL(this.dsCode.CollectionTable, collID);
						// The library URL is a format string whose argument {0} receives the
						// library ID and {1} receives 0. An empty template is a row error and
						// leaves imageUrl empty.
						if (imageLibURL.Length > 0)
							imageUrl = string.Format(imageLibURL, rwEXIM.ValImageLibId, 0);
						else
						{
							rowError = true;
							this.parseError.Append("Row " + rowno + " : Missing Image lib. URL" + Environment.NewLine);
						}
					}
					else if (Field.HasValue(EmptyField.ToString(rwEXIM.ValImageURL)))
					{
						//Image loaded from URL
						imageUrl = Field.ToString(rwEXIM.ValImageURL);
					}

					// The HTTP response stream is handed to OpenAndPrepImageData with the
					// resolution cap and the date read before loading. The date is then written
					// back, so a date given in the input wins over whatever the load sets.
					if (imageUrl.Length > 0)
					{
						HttpWebResponse rsp = Pellavo.Data.Rules.WebUtility.WebResponseGet(imageUrl);
						using (Stream data = rsp.GetResponseStream())
						{
							ExImageTableRules.OpenAndPrepImageData(rwEXIM, data, maxRes, dateField);
							if (Field.HasValue(dateField)) rwEXIM.ValImageDate = dateField;
						}
						// The response is closed only after the using block has disposed its
						// stream. An exception in between leaves it to the catch below.
						rsp.Close();
					}
					else if (Field.HasValue(EmptyField.ToString(rwEXIM.ValImageFile)))
					{
						//Image loaded from file
						string fileName = Field.ToString(rwEXIM.ValImageFile);
						ExImageTableRules.OpenAndPrepImageData(rwEXIM, fileName, maxRes, dateField);
						if (Field.HasValue(dateField)) rwEXIM.ValImageDate = dateField;
					}

					// When no original file name is set, it falls back to the name part of
					// ImageFile, without its directory.
					if (!Field.HasValue(rwEXIM.ValOrigFilename))
					{
						rwEXIM.ValOrigFilename = Path.GetFileName(Field.ToString(rwEXIM.ValImageFile));
					}
				}
				catch (Exception ex)
				{
					// The message names the exception type, for example "Row 4 : Image -
					// WebException: ...". It goes to parseInfo under "X" and to parseError
					// otherwise.
					string parseError = "Row " + rowno + " : Image - " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
					if (this.rowAction.Contains("X"))
					{
						this.rwExImage = null;
						this.parseInfo.Append(parseError);
					}
					else
					{
						this.rowError = true;
						this.parseError.Append(parseError);
					}
				}
			}
		}

		/// <summary>
		/// Matches parentage only by ObjectID. A matched row is updated under "U" and the pending
		/// row is cleared. An unmatched one is marked Add and keeps its ObjectID, since no
		/// temporary ID is assigned here.
		/// </summary>
		private void PrepCollObjectParentage(int rowno)
		{
			if (rwExObjParentage == null) return;
			ExCollObjectParentageTable tblSource = rwExObjParentage.Table;

			//Match parentage
			ExCollObjectParentageTableRow rwEXOP = null;
			if (Field.HasValue(rwExObjParentage.ValObjectID))
			{
				string prep = SearchExpr(tblSource.ColObjectID, rwExObjParentage.ValObjectID);
				rwEXOP = FindRow(tblSource, tblCollObjectParentage, prep, prep) as ExCollObjectParentageTableRow;
			}



			if (rwEXOP != null)
			{
				string message = null;
				//Update status (if any) of existing parentage
				if (rowAction.Contains("U"))
				{
					// Any message returned by UpdateValue is reported below as a row error.
					if (UpdateValue(this.rwExObjParentage, rwEXOP, out message))
						rwEXOP.ValExUpdKind = ExUpdKindType.Update;
				}

				if (message != null)
				{
					rowError = true;
					this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
				}
				if (!Field.HasValue(rwEXOP.ValExSourceRow)) rwEXOP.ValExSourceRow = rowno;
				this.rwExObjParentage = null;
			}
			else
			{
				rwExObjParentage.ValExUpdKind = ExUpdKindType.Add;
				rwExObjParentage.ValExSourceRow = rowno;
				rwEXOP = rwExObjParentage;
			}
		}

		/// <summary>
		/// Processes every pending object-attribute row of this import row. Each field name is
		/// resolved to a ColumnID, the "new|old" value is split, and the old value is searched for
		/// on the same object and column. A match is updated and copied back. Anything else becomes
		/// an Add.
		/// </summary>
		private void PrepCollObjectAttr(int rowno)
		{
			if (this.rwExObjAttr.Count <= 0) return;

			foreach (int key in rwExObjAttr.Keys)
			{
				ExCollObjectAttrTableRow rwExCOA = rwExObjAttr[key] as ExCollObjectAttrTableRow;
				ExCollObjectAttrTable tblSource = rwExCOA.Table;

				ExCollObjectAttrTableRow rwPrepared = null;

				//Locate column (prep)
				if (Field.HasValue(rwExCOA.ValFieldName))
				{
					DataColumnTable tblDC = dsCode.DataColumnTable;
					// The attribute is named by field name in the input. An unknown name is a row
					// error, but the row is still processed with whatever ColumnID it already had.
					DataColumnTableRow rwDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName, Field.ToString(rwExCOA.ValFieldName)) as DataColumnTableRow;
					if (rwDC != null)
					{
						rwExCOA.ValColumnID = rwDC.ValColumnID;
					}
					else
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + string.Format("Invalid attr. name '{0}'", Field.ToString(rwExCOA.ValFieldName)) + Environment.NewLine);
					}
				}

				//Match
				string columnRefVal = null;
				if (Field.HasValue(rwExCOA.ValColumnValue))
				{
					// The value may be "new|old". The part after the bar is the existing value
					// used for matching. Without a bar, nothing is matched and the row is new. If
					// the field holds only bars, the value becomes empty.
					string[] arr = Field.ToString(rwExCOA.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
					// For example, "red|blue" sets the value to "red" and searches for "blue".
					// "|blue" drops the empty entry, so the value becomes "blue" and no search is
					// made.
					if (arr.Length > 1)
						columnRefVal = arr[1].Trim();
					rwExCOA.ValColumnValue = arr.Length > 0 ? arr[0].Trim() : string.Empty;
				}

				// Searching needs an object, a resolved column and a reference value. Missing any
				// one of them makes the attribute an Add.
				if (Field.HasValue(rwExCOA.ValObjectID) && Field.HasValue(rwExCOA.ValColumnID) && columnRefVal != null)
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

					// A scratch row carries only the column and the reference value, so
					// ConvertColumnValue can bring that value into the form used by the search. It
					// is never added to the table.
					ExCollObjectAttrTableRow rwPartial = tblSource.NewRow();
					rwPartial.ValColumnID = rwExCOA.ValColumnID;
					rwPartial.ValColumnValue = columnRefVal;

					ExCollObjectAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rwPartial, dsCode, collId);

					string prep1 = SearchExpr(tblSource.ColObjectID, rwExCOA.ValObjectID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExCOA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue);
					string prep2 = SearchExpr(tblSource.ColObjectID, rwExCOA.ValObjectID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExCOA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue, dpType);
					// prep2 differs from prep1 only in passing dpType for the value term.
					rwPrepared = FindRow(tblSource, tblCollObjectAttr, prep1, prep2) as ExCollObjectAttrTableRow;
				}

				if (rwPrepared != null)
				{
					//Make replacement
					string message = null;
					// The && means UpdateValue runs only under "U", so message stays null
					// otherwise.
					if (rowAction.Contains("U") && UpdateValue(rwExCOA, rwPrepared, out message))
						rwPrepared.ValExUpdKind = ExUpdKindType.Update;
					if (message != null)
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
					}
					if (!Field.HasValue(rwPrepared.ValExSourceRow)) rwPrepared.ValExSourceRow = rowno;
					// The pending row takes every value of the matched row, including its ID,
					// update kind and source row, so it mirrors the existing attribute.
					rwExCOA.ItemArray = rwPrepared.ItemArray;
				}
				else
				{
					//COT unique test data
					rwExCOA.ValAttrID = rowno * -10000 - key;
					// The temporary ID is rowno * -10000 - key. Row 3 with key 2, for example,
					// gives -30002, which keeps IDs distinct across rows as long as keys stay
					// below 10000.
					rwExCOA.ValExUpdKind = ExUpdKindType.Add;
					rwExCOA.ValExSourceRow = rowno;
				}
			}
		}

		/// <summary>
		/// Same flow as the object attributes, keyed by ItemID. A match also stamps the source row
		/// on the parent item staging row.
		/// </summary>
		private void PrepCollItemAttr(int rowno)
		{
			if (this.rwExItemAttr.Count <= 0) return;

			foreach (int key in rwExItemAttr.Keys)
			{
				ExCollItemAttrTableRow rwExCIA = rwExItemAttr[key] as ExCollItemAttrTableRow;
				ExCollItemAttrTable tblSource = rwExCIA.Table;

				ExCollItemAttrTableRow rwPrepared = null;

				//Locate column (prep)
				if (Field.HasValue(rwExCIA.ValFieldName))
				{
					DataColumnTable tblDC = dsCode.DataColumnTable;
					DataColumnTableRow rwDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName, Field.ToString(rwExCIA.ValFieldName)) as DataColumnTableRow;
					if (rwDC != null)
					{
						rwExCIA.ValColumnID = rwDC.ValColumnID;
					}
					else
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + string.Format("Invalid attr. name '{0}'", Field.ToString(rwExCIA.ValFieldName)) + Environment.NewLine);
					}
				}

				//Match
				string columnRefVal = null;
				if (Field.HasValue(rwExCIA.ValColumnValue))
				{
					// Same "new|old" split as for object attributes: the part after the bar is
					// only used for matching.
					string[] arr = Field.ToString(rwExCIA.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
					if (arr.Length > 1)
						columnRefVal = arr[1].Trim();
					rwExCIA.ValColumnValue = arr.Length > 0 ? arr[0].Trim() : string.Empty;
				}

				if (Field.HasValue(rwExCIA.ValItemID) && Field.HasValue(rwExCIA.ValColumnID) && columnRefVal != null)
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);


					ExCollItemAttrTableRow rwPartial = tblSource.NewRow();
					rwPartial.ValColumnID = rwExCIA.ValColumnID;
					rwPartial.ValColumnValue = columnRefVal;

					ExCollItemAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rwPartial, dsCode, collId);

					string prep1 = SearchExpr(tblSource.ColItemID, rwExCIA.ValItemID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExCIA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue);
					string prep2 = SearchExpr(tblSource.ColItemID, rwExCIA.ValItemID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExCIA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue, dpType);
					// FindRow is given the item-attribute staging table and tblCollItemAttr.
					rwPrepared = FindRow(tblSource, tblCollItemAttr, prep1, prep2) as ExCollItemAttrTableRow;
				}

				if (rwPrepared != null)
				{
					if (Field.HasValue(rwPrepared.ValItemID))
					{
						// Finds the staging row of the item that owns the matched attribute and
						// stamps this import row on it if its source row is still unset.
						ExCollItemTable tblEXCI = ((ExJobDataSet)tblSource.DataSet).ExCollItemTable;
						string prep1 = SearchExpr(tblEXCI.ColItemID, rwPrepared.ValItemID);
						ExCollItemTableRow rwEXCI = FindRow(tblEXCI, tblCollItem, prep1, prep1) as ExCollItemTableRow;
						if (rwEXCI != null && !Field.HasValue(rwEXCI.ValExSourceRow))
							rwEXCI.ValExSourceRow = rowno;
					}

					//Make replacement
					string message = null;
					if (rowAction.Contains("U") && UpdateValue(rwExCIA, rwPrepared, out message))
						rwPrepared.ValExUpdKind = ExUpdKindType.Update;
					if (message != null)
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
					}
					if (!Field.HasValue(rwPrepared.ValExSourceRow)) rwPrepared.ValExSourceRow = rowno;
					// The pending row takes every value of the matched row, as in the
					// object-attribute case.
					rwExCIA.ItemArray = rwPrepared.ItemArray;
				}
				else
				{
					//COT unique test data
					rwExCIA.ValAttrID = rowno * -10000 - key;
					rwExCIA.ValExUpdKind = ExUpdKindType.Add;
					rwExCIA.ValExSourceRow = rowno;
				}
			}
		}

		/// <summary>
		/// Same flow as the object attributes, keyed by TaxonID and matched against tblTaxonAttr.
		/// </summary>
		private void PrepTaxonAttr(int rowno)
		{
			if (this.rwExTaxonAttr.Count <= 0) return;

			foreach (int key in rwExTaxonAttr.Keys)
			{
				ExTaxonAttrTableRow rwExTA = rwExTaxonAttr[key] as ExTaxonAttrTableRow;
				ExTaxonAttrTable tblSource = rwExTA.Table;

				ExTaxonAttrTableRow rwPrepared = null;

				//Locate column (prep)
				if (Field.HasValue(rwExTA.ValFieldName))
				{
					DataColumnTable tblDC = dsCode.DataColumnTable;
					DataColumnTableRow rwDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName, Field.ToString(rwExTA.ValFieldName)) as DataColumnTableRow;
					if (rwDC != null)
					{
						rwExTA.ValColumnID = rwDC.ValColumnID;
					}
					else
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + string.Format("Invalid attr. name '{0}'", Field.ToString(rwExTA.ValFieldName)) + Environment.NewLine);
					}
				}

				//Match
				string columnRefVal = null;
				if (Field.HasValue(rwExTA.ValColumnValue))
				{
					string[] arr = Field.ToString(rwExTA.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
					if (arr.Length > 1)
						columnRefVal = arr[1].Trim();
					rwExTA.ValColumnValue = arr.Length > 0 ? arr[0].Trim() : string.Empty;
				}
				// A taxon, a resolved column and a reference value are all needed before a search
				// is made.
				if (Field.HasValue(rwExTA.ValTaxonID) && Field.HasValue(rwExTA.ValColumnID) && columnRefVal != null)
				{
					int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

					ExTaxonAttrTableRow rwPartial = tblSource.NewRow();
					rwPartial.ValColumnID = rwExTA.ValColumnID;
					rwPartial.ValColumnValue = columnRefVal;
					ExTaxonAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rwPartial, dsCode, collId);
					string prep1 = SearchExpr(tblSource.ColTaxonID, rwExTA.ValTaxonID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExTA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue);
					string prep2 = SearchExpr(tblSource.ColTaxonID, rwExTA.ValTaxonID) +
						"AND " + SearchExpr(tblSource.ColColumnID, rwExTA.ValColumnID) +
						"AND " + SearchExpr(tblSource.ColColumnValue, rwPartial.ValColumnValue, dpType);
					rwPrepared = FindRow(tblSource, tblTaxonAttr, prep1, prep2) as ExTaxonAttrTableRow;
				}

				if (rwPrepared != null)
				{
					//Make replacement
					string message = null;
					if (rowAction.Contains("U") && UpdateValue(rwExTA, rwPrepared, out message))
						rwPrepared.ValExUpdKind = ExUpdKindType.Update;
					if (message != null)
					{
						rowError = true;
						this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
					}
					if (!Field.HasValue(rwPrepared.ValExSourceRow)) rwPrepared.ValExSourceRow = rowno;
					rwExTA.ItemArray = rwPrepared.ItemArray;
				}
				else
				{
					//COT unique test data
					rwExTA.ValAttrID = rowno * -10000 - key;
					rwExTA.ValExUpdKind = ExUpdKindType.Add;
					rwExTA.ValExSourceRow = rowno;
				}
			}
		}

		/// <summary>
		/// Loads an attached document file into the pending permit, then matches the permit by ID
		/// or by issuer, number, country and date. A match is updated under "U". An unmatched
		/// permit becomes an Add with PermitID -rowno. The resulting permit ID is then copied to
		/// any pending object-permit row.
		/// </summary>
		private void PrepPermit(int rowno)
		{
			if (rwExPermit == null) return;

			if (Field.HasValue(EmptyField.ToString(rwExPermit.ValDocFilename)))
			{
				try
				{
					FileInfo fi = new FileInfo(Field.ToString(rwExPermit.ValDocFilename));
					byte[] data = null;
					using (FileStream stIn = fi.OpenRead())
					{
						// The buffer is indexed by int, so a file longer than Int32.MaxValue bytes
						// is rejected. The exception is handled like any other load failure.
						if (stIn.Length > Int32.MaxValue) throw new FileLoadException(string.Format("File {0} is too large", fi.Name));
						int size = (int)stIn.Length;
						data = new byte[size];
						stIn.Read(data, 0, size);
					}
					// Only the bare file name is kept, with its directory stripped. The type is
					// the extension as FileInfo returns it, including the leading dot, such as
					// ".pdf".
					rwExPermit.ValDocFilename = fi.Name;
					rwExPermit.ValDocContent = data;
					rwExPermit.ValDocType = fi.Extension;
				}
				catch (Exception ex)
				{
					// A failed load clears the content and type but keeps the file name as given.
					rwExPermit.ValDocContent = DBNull.Value;
					rwExPermit.ValDocType = DBNull.Value;
					string permitError = "Row " + rowno + " : File - " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
					if (this.rowAction.Contains("X"))
					{
						this.rwExPermit = null;
						this.parseInfo.Append(permitError);
						// Under "X" the permit is dropped and the method returns early, so no
						// permit ID is copied to the object-permit row.
						return;
					}
					else
					{
						this.rowError = true;
						this.parseError.Append(permitError);
					}
				}
			}
			else if (EmptyField.HasMark(rwExPermit.ValDocFilename))
			{
				rwExPermit.ValDocContent = Convert.DBNull;
				rwExPermit.ValDocType = Convert.DBNull;
			}

			ExPermitTable tblSource = rwExPermit.Table;

			ExPermitTableRow rwPrepared = null;
			if (Field.HasValue(rwExPermit.ValPermitID))
			{
				string prep = SearchExpr(tblSource.ColPermitID, rwExPermit.ValPermitID);
				rwPrepared = FindRow(tblSource, tblPermit, prep, prep) as ExPermitTableRow;
			}
			else
			{
				CountryTable tblCountry;
				CountryTableRow rwCountry;
				// The country field may hold either a name or a code. It is looked up by name
				// first, then by code, and a hit sets both fields to the canonical values.
				if (Field.HasValue(rwExPermit.ValCountryName))
				{
					tblCountry = dsCode.CountryTable;
					rwCountry = DataTableRules.FindRowByField(tblCountry, tblCountry.ColCountryName, Field.ToString(rwExPermit.ValCountryName)) as CountryTableRow;
					if (rwCountry == null)
						rwCountry = DataTableRules.FindRowByField(tblCountry, tblCountry.ColCountryCode, Field.ToString(rwExPermit.ValCountryName)) as CountryTableRow;
					if (rwCountry != null)
					{
						rwExPermit.ValCountryCode = rwCountry.ValCountryCode;
						rwExPermit.ValCountryName = rwCountry.ValCountryName;
					}
				}

				// prep1 compares the country by name. prep2 compares it by code and passes dpType
				// to every term. Number, country and date may be empty through ValueOrNull, while
				// the issuer uses SearchExpr.
				string prep1 = SearchExpr(tblSource.ColPermitIssuer, rwExPermit.ValPermitIssuer) +
					"AND " + ValueOrNull(tblSource.ColPermitNumber, rwExPermit.ValPermitNumber) +
					"AND " + ValueOrNull(tblSource.ColCountryName, rwExPermit.ValCountryName) +
					"AND " + ValueOrNull(tblSource.ColPermitDate, rwExPermit.ValPermitDate);
				string prep2 = SearchExpr(tblSource.ColPermitIssuer, rwExPermit.ValPermitIssuer, dpType) +
					"AND " + ValueOrNull(tblSource.ColPermitNumber, rwExPermit.ValPermitNumber, dpType) +
					"AND " + ValueOrNull(tblSource.ColCountryCode, rwExPermit.ValCountryCode, dpType) +
					"AND " + ValueOrNull(tblSource.ColPermitDate, rwExPermit.ValPermitDate, dpType);
				rwPrepared = FindRow(tblSource, tblPermit, prep1, prep2) as ExPermitTableRow;
			}

			if (rwPrepared != null)
			{
				// An existing permit that has a country code but no name gets the name from the
				// country table.
				if (Field.HasValue(rwPrepared.ValCountryCode) && !Field.HasValue(rwPrepared.ValCountryName))
				{
					CountryTable tblCountry = dsCode.CountryTable;
					CountryTableRow rwCountry = DataTableRules.FindRowByField(tblCountry, new DataColumn[] { tblCountry.ColCountryCode }, new string[] { Field.ToString(rwPrepared.ValCountryCode) }) as CountryTableRow;
					if (rwCountry != null)
					{
						rwPrepared.ValCountryName = rwCountry.ValCountryName;
					}
				}

				//Make replacement
				string message = null;
				if (rowAction.Contains("U") && UpdateValue(rwExPermit, rwPrepared, out message))
					rwPrepared.ValExUpdKind = ExUpdKindType.Update;
				if (message != null)
				{
					rowError = true;
					this.parseError.Append("Row " + rowno + " : " + message + Environment.NewLine);
				}
				if (!Field.HasValue(rwPrepared.ValExSourceRow)) rwPrepared.ValExSourceRow = rowno;
				// After a match the pending permit row is discarded. rwPrepared is the existing
				// row, so its ID is the one linked below.
				this.rwExPermit = null;
			}
			else
			{
				//COT unique test data
				int rowID = rowno * -1;
				// Row 9, for example, creates permit -9, and the object-permit row below refers to
				// that same temporary ID.
				rwExPermit.ValPermitID = rowID;
				rwExPermit.ValExUpdKind = ExUpdKindType.Add;
				rwExPermit.ValExSourceRow = rowno;
				rwPrepared = rwExPermit;
			}

			if (this.rwExObjPermit != null)
			{
				// Links the object-permit row to whichever permit was matched or created.
				rwExObjPermit.ValPermitID = rwPrepared.ValPermitID;
			}
		}

		/// <summary>
		/// Prepare EXOP
		/// </summary>
		private void PrepCollObjectPermit(int rowno)
		{
			// No search is made: the object-permit link is always added, with ID -rowno, the same
			// temporary form as a new permit from that row.
			if (this.rwExObjPermit == null) return;

			//COT unique test data
			int rowID = rowno * -1;
			rwExObjPermit.ValCollObjectPermitID = rowID;
			rwExObjPermit.ValExUpdKind = ExUpdKindType.Add;
			rwExObjPermit.ValExSourceRow = rowno;
		}

		#endregion methods
	}
}
