/*
 * Exports the documents attached to taxa of the current collection as a ZIP archive. The query
 * lists each document with its taxon key, parent key and domain group, and leaves TaxonDocName
 * null. MergeStart then builds a file name for every row. CreateFile replaces the base output and
 * depends on those names: it stores each document's content under its name, drops SourceKey, and
 * adds the rest of the table as summary.txt.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;

using Ionic.Zip;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
	public class ExpTaxonFile001 : DbReportBase
	{
		#region Constructors
		public ExpTaxonFile001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			var docFile = Caltevan.Data.Access.SqlBuilder.GetSourceTable("DocFile", dbSettings.TableMapping);
			var taxonName = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxonName", dbSettings.TableMapping);
			var taxon = Caltevan.Data.Access.SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
			var collData = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
			var codeData = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
			var collTable = codeData.CollectionTable;
			var collRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(collTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData));
			// MergeStart reads a column named Domain, so the expression inserted here must yield
			// that column.
			var domainGroup = Pellavo.Data.Rules.CollectionTableRules.GetTaxGroup(DbSettings, collRow, "Taxon", "DomainGroup", false);
			base.SqlQuery =
				"SELECT " +
				docFile + ".SourceKey, " +
				docFile + ".DocID, " +
				docFile + ".Taxon, " +
				docFile + ".DocTitle, " +
				taxonName + ".TaxonKey, " +
				taxon + ".ParentKey, " +
				"Null AS TaxonDocName, " +
				domainGroup +
				" FROM (" + docFile + " INNER JOIN " + taxonName +
				" ON " + docFile + ".Taxon = " + taxonName + ".TaxonID) " +
				" INNER JOIN " + taxon + " ON " + taxonName + ".Taxon = " + taxon + ".TaxonID " +
				"WHERE (((" + taxonName + ".CollID) = " + Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData).ToString() + "));";
			base.FieldHeader = false;
			base.AlwaysOverwiteFile = true;
			base.CountWarning = 100;

			this.MergeStart += this.OnMergeStart;
		}
		#endregion

		#region Eventhandlers
		private void OnMergeStart(Object sender, EventArgs e)
		{
			if (this.DataSet == null)
				return;

			var query = this.DataSet.Tables[0];
			var docId = query.Columns["DocID"];
			var parentKey = query.Columns["ParentKey"];
			var domain = query.Columns["Domain"];
			var taxonDocName = query.Columns["TaxonDocName"];
			var taxon = query.Columns["Taxon"];
			var docTitle = query.Columns["DocTitle"];

			foreach (DataRow row in query.Rows)
			{
				// Example: Domain "D", ParentKey 12, DocID 7 and Taxon 345 give the entry name
				// "D_12_7_TaxonDoc345".
				row.BeginEdit();
				// Use default language values when language is missing.
				ReportUtility.UseDefaultLanguageValues(row);
				// Create file name.
				row[taxonDocName] = String.Format("{0}_{1}_{2}_TaxonDoc{3}",
					Field.ToString(row[domain]),
					Field.ToString(row[parentKey]),
					Field.ToString(row[docId]),
					Field.ToString(row[taxon])
					);
               
				if (Field.HasValue(row[docTitle]))
					row[docTitle] = Field.ToString(row[docTitle]).Replace("\r\n", "\r").Replace('\v', ' '); // Change \r\n to \r and change vertical-tab to space. \v is not recognized as a csv separator in Excel.
				
				row.EndEdit();
			}
		}
		#endregion

		/// <summary>
		/// Returns without writing when there is no data set, table or row, so an existing file is
		/// kept in those cases. Otherwise the old file is deleted before the archive is built.
		/// </summary>
		public override void CreateFile(string fileName, bool cleanQuotes)
		{
			if (this.DataSet == null)
				return;
			if (this.DataSet.Tables.Count == 0)
				return;
			var table = this.DataSet.Tables[0];
			if (table.Rows.Count == 0)
				return;
			if (File.Exists(fileName))
				File.Delete(fileName);

			// Get already existing table.
			// Get file names and stream content into it.
			var sourceKey = table.Columns["SourceKey"];
			var docId = table.Columns["DocID"];
			var documentFileName = table.Columns["TaxonDocName"];
			var taxonDocTable = new Pellavo.Data.Common.TaxonDocTable();
			// One TaxonDocTable row is reused as the request to GetDocument. Each iteration sets
			// the document ID and resets ValDocContent to DBNull before the call.
			var taxonDocRow = taxonDocTable.NewRow();
			using (ZipFile zipFile = new ZipFile())
			{
				// Zip64 is used only when the archive's sizes or entry count exceed the standard
				// ZIP limits. The buffer is 512 KiB (524288 = 512 × 1024).
				zipFile.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;
				zipFile.BufferSize = 524288;

				foreach (DataRow row in table.Rows)
				{
					string fileString = Field.ToString(row[documentFileName]);
					taxonDocRow.ValTaxonDocID = row[docId];
					taxonDocRow.ValDocContent = Convert.DBNull;
					object source = Pellavo.Data.Rules.TaxonDocTableRules.GetDocument(DbSettings, taxonDocRow);
					// A row whose document comes back null or DBNull gets no archive entry but is
					// still listed in summary.txt.
					if (source != null && !(Convert.IsDBNull(source)))
					{
						zipFile.AddEntry(fileString, (byte[])source);
						source = null;
					}
				}
				// SourceKey is removed after the loop and before the summary is built, so it does
				// not appear in summary.txt.
				table.Columns.Remove(sourceKey);

				// Add summary information file.
				string summaryText = ReportUtility.TableToTsvString(table);
				zipFile.AddEntry(@"summary.txt", summaryText);

				// Save the ZIP archive.
				zipFile.ParallelDeflateThreshold = -1; // disable parallel deflate.
				zipFile.Save(fileName);
			}
		}
	} //class
} //namespace
