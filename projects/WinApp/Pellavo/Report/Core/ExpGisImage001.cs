/*
 * Exports the photos of the user's current collection as one zip holding each stored thumbnail and
 * a PhotoEx.csv listing. The constructor builds a query over the mapped image, item and object
 * views for the current collection ID. It also hooks a MergeStart handler that rewrites each row
 * with default-language values, a colon-prefixed item number and an image URL in ValImage, then
 * drops both item number columns. CreateFile fetches each thumbnail by image ID through
 * ImageTableRules, names its entry from ValImage, and adds the remaining table as CSV.
 */
using System;
using System.Data;
using System.IO;

using Ionic.Zip;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
   public class ExpGisImage001 : DbReportBase
   {
      #region Constructors

      /// <summary>
      /// View names are "v" plus the mapped table name. The collection ID is written into the SQL
      /// text at construction, so a later change of collection does not reach this instance.
      /// </summary>
      public ExpGisImage001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
         : base(dbSettings, lookupDataSet)
      {
         // Get table mappings
         string images = SqlBuilder.GetSourceTable("Images", dbSettings.TableMapping);
         string items = SqlBuilder.GetSourceTable("CollectionItem", dbSettings.TableMapping);
         string objects = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);

         // Load current collection ID
         UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         // Create SQL query
         base.SqlQuery =
            "SELECT " +
            "[V].[ValImageID], " +
            "[V].[ValImageThumb], " +
            "[V].[ValCollMapNo], " +
            "[V].[ValCollLine], " +
            "[V].[ValCollPop], " +
            "[V].[ValCollNo], " +
            "[V].[ValCollYear], " +
            "[V].[ValItemNo] " +
            "FROM [v" + images + "] AS [V] " +
            "INNER JOIN [v" + items + "] AS [I] ON [V].[ValImageID] = [I].[ValImageID_FK] " +
            "INNER JOIN [v" + objects + "] AS [C] ON [I].[CollObjectID_FK] = [C].[CollObjectID] " +
            "WHERE [V].[ValCollID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ";

         // No header row is written, and ReportCollection takes the current collection name.
         FieldHeader = false;
         ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

         // Overwrite file
         AlwaysOverwiteFile = true;

         // Formatting of item no in column [ValItemNo] after export and before merge
         MergeStart += delegate(object sender, EventArgs args)
         {
            // Does nothing when no data was loaded. Otherwise all work is on the first table.
            if (DataSet == null)
               return;

            DataTable dataTable = DataSet.Tables[0];

            UserCredDataSet userCredDS = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            CodeDataSet codeDS = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            CollectionTableRow collData = CollectionTableRules.GetCollData(codeDS.CollectionTable, UserCredDataSetRules.CollID(userCredDS));

            #region Get column information
            DataColumn columnImageID = dataTable.Columns["ValImageID"];
            DataColumn columnImageThumb = dataTable.Columns["ValImageThumb"];
            DataColumn columnYear = dataTable.Columns["ValCollYear"];
            DataColumn columnPoP = dataTable.Columns["ValCollPop"];

            DataColumn columnItemNo = dataTable.Columns["ValItemNo"];
            DataColumn columnItemNoSrc = dataTable.Columns["ValCollNo"];

            DataColumn columnResult = dataTable.Columns["ValImage"];
            #endregion

            // Set from the collection's settings; decides whether item numbers pass through
            // Misc.ToHexavigesimal.
            bool useAlphaItemNo = CollectionTableRules.UseAlphaItemNo(collData);

            foreach (DataRow row in dataTable.Rows)
            {
               #region Edit row
               row.BeginEdit();

               // Use default language
               ReportUtility.UseDefaultLanguageValues(row);

               // Substitute ValItemNo
               if (Field.ToString(row[columnItemNoSrc]).Length > 0)
               {
                  // Only rows with a ValCollNo get a new ValItemNo. With plain numbering, a
                  // ValCollNo of 12 becomes ":12". With alpha numbering, the value goes through
                  // Convert.ToInt32 and Misc.ToHexavigesimal first.
                  if (useAlphaItemNo)
                     row[columnItemNo] = ":" + Misc.ToHexavigesimal(Convert.ToInt32(row[columnItemNoSrc]));
                  else
                     row[columnItemNo] = ":" + row[columnItemNoSrc];
               }

               // Construct URL column 
               row[columnResult] = string.Format(@"http://kx.pellavo.dk/getimage.ashx?pop={0}&line={1}&year={2}&item={3}&hash={4}",
                  Field.ToString(row[columnPoP]), Field.ToString(row[columnItemNo]), Field.ToString(row[columnYear]),
                  Field.ToString(row[columnImageID]), Field.ToString(row[columnImageThumb]));

               row.EndEdit();
               #endregion
            }

            // Removed after the loop because the loop reads both columns. From here on, the
            // formatted item number exists only inside the URL in ValImage.
            dataTable.Columns.Remove(columnItemNoSrc);
            dataTable.Columns.Remove(columnItemNo);
         };
      }

      #endregion

      #region Methods

      /// <summary>
      /// Writes nothing, and leaves any existing file alone, when DataSet is null, has no tables,
      /// or its first table is empty.
      /// </summary>
      public override void CreateFile(string fileName, bool cleanQuotes)
      {
         if (DataSet == null)
            return;

         if (DataSet.Tables.Count == 0)
            return;

         DataTable dataTable = DataSet.Tables[0];

         if (dataTable.Rows.Count == 0)
            return;
            
         #region Save thumbs to zip
         // Delete file if it already exists
         if (File.Exists(fileName))
            File.Delete(fileName);

         using (ZipFile zipFile = new ZipFile())
         {
            zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
            zipFile.BufferSize = 0x80000; // 512k work buffer

            DataColumn dataColumn_ReturnImageID = dataTable.Columns["ValImageID"];
            DataColumn dataColumn_ImageThumb = dataTable.Columns["ValImageThumb"];
            DataColumn dataColumn_ImageName = dataTable.Columns["ValImage"];
            // One ImageTableRow is reused for every lookup. Before each GetImageThumb call, its ID
            // is set from the row and its thumbnail cleared to DBNull.
            ImageTableRow imageRow = new ImageTable().NewRow();

            string name;
            object thumb;

            foreach (DataRow row in dataTable.Rows)
            {
               name = Field.ToString(row[dataColumn_ImageName]);
               #region Insert item photo in zipfile
               imageRow.ValImageID = row[dataColumn_ReturnImageID];
               imageRow.ValImageThumb = Convert.DBNull;
               thumb = ImageTableRules.GetImageThumb(DbSettings, imageRow);

               // A row whose thumbnail comes back null or DBNull gets no zip entry but is still
               // listed in the CSV.
               if (thumb != null && !Convert.IsDBNull(thumb))
               {
                  zipFile.AddEntry(name, (byte[])thumb);
                  thumb = null;
               }
               #endregion
            }
            #endregion

            #region Add CSV to zipfile
            // Dropped from the table itself before the CSV is built, so the CSV does not carry the
            // thumbnails and the table no longer has the column afterwards.
            dataTable.Columns.Remove(dataColumn_ImageThumb); // remove image from file copy

            // convert data to csv string
            string csv = ReportUtility.TableToCsvString(dataTable);
            // save csv in zip
            zipFile.AddEntry("PhotoEx.csv", csv);
            zipFile.ParallelDeflateThreshold = -1;
            zipFile.Save(fileName);
            #endregion
         }
      }
      #endregion
   }
}
