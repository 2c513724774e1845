/*
 * Builds image exports of catalogue locations for the user's collection. Each class sets SqlQuery
 * in its constructor and attaches a MergeStart handler that rewrites the rows of the first table
 * in DataSet. ExpImage001 also overrides CreateFile to write a zip archive: it holds one entry per
 * image, fetched by image ID, plus a data.tsv copy of the table. ExpImage002 inherits that zip
 * output but replaces the query and adds a second handler, so on each merge the inherited handler
 * runs before its own. ExpImage003 and ExpImage004 select only descriptive columns and keep the
 * base file output.
 */
namespace Pellavo.Report.Core
{
   #region namespaces
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Data;

   using Ionic.Zip;

   using Caltevan.Data;
   using Caltevan.Data.Access;
   using Caltevan.Data.Rules;

   using Pellavo.Data.Rules;
   using Pellavo.Data.Common;
   #endregion

   /// <summary>
   /// Image export whose result is a zip archive instead of the base report file. The query, the
   /// MergeStart handler and CreateFile are linked through the txtCaption and intImageID columns.
   /// </summary>
   public class ExpImage001: DbReportBase
   {
       public ExpImage001(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         // Table names are resolved through TableMapping, so the query text uses the configured
         // source tables rather than fixed names.
         string dtCatLcn=SqlBuilder.GetSourceTable("DtCatLcn", dbSettings.TableMapping);
         string dtImage=SqlBuilder.GetSourceTable("DtImage", dbSettings.TableMapping);
         string dtANC=SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
         string dtArea=SqlBuilder.GetSourceTable("DtArea", dbSettings.TableMapping);
         string dtCatalogue=SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);

         UserCredDataSet userCredDataSet=(UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         // The collection row is found by the user's collection ID and is used here only to build
         // the taxGroup SQL fragment.
         CollectionTableRow collRow=CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
         string taxGroup=CollectionTableRules.GetTaxGroup(DbSettings, collRow, "DtCatalogue", "splNrOrder", false);

         // The query gives one row per location and image, because the image ID keeps a location
         // with several images as separate rows. The WHERE on i.[Image] drops locations with no
         // image, so the LEFT JOIN to the image table behaves as an inner join. The INNER JOIN to
         // the ANC table keeps only locations whose participant ID equals the user's collection
         // ID. taxGroup is spliced in unchanged between the catalogue and ANC joins, so it must be
         // valid SQL at that spot or empty.
         this.SqlQuery=@"
            SELECT DISTINCT c.[intCatLcnID], "+
               "c.[dtCatalogue], " +
               "c.[txtObjectNumber], "+
               "c.[txtSpecFeature], " +
               "c.[txtFindDistr], "+
               "c.[txtFindDate], " +
               "c.[txtCoordE], "+
               "c.[txtCoordN], " +
               "c.[txtCoordZ], "+
               "c.[txtCustdyDistr], " +
               "c.[txtDrawNr], "+
               "c.[txtScaleDrNr], " +
               "ar.[txtArea], "+
               "ar.[txtColourRef], "+
               "ar.[intLength], " +
               "ar.[intWidth], "+
               "ar.[intArea], "+
               "i.[intImageID], " +
               "i.[Image], "+
               "i.[ImageFull] "+
            "FROM " + dtCatLcn + " c" +
               " LEFT JOIN " + dtImage + " i ON c.[intCatLcnID] = i.[intCatLcnID]" +
               " LEFT OUTER JOIN " + dtCatalogue + " ON c.[dtCatalogue] = [intCatalogueID]" +
               taxGroup +
               " INNER JOIN " + dtANC + " a ON c.[intCatLcnID] = a.[intCatLcnID]" +
               " LEFT OUTER JOIN " + dtArea + " ar ON c.[intCatLcnID] = ar.[intCatLcnID]" +
               " WHERE (i.[Image]) IS NOT NULL" +
               " AND a.[intAParticipantID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
               " ORDER BY c.[intCatLcnID]";

         this.FieldHeader=false;
         this.AlwaysOverwiteFile=true;
         this.CountWarning=100;

         // The handler is attached in this constructor, so a derived class that adds its own
         // MergeStart handler has this one run first.
         this.MergeStart += new EventHandler<EventArgs>(ImageMergeStart);
       }

       /// <summary>
       /// Normalises every row of the first table: find dates become ISO dates, line-break markup
       /// in txtSpecFeature becomes real line breaks, and txtCaption is built from four columns.
       /// </summary>
       private void ImageMergeStart(object sender, EventArgs e)
       {
         DataTable dt;
         DataColumn dcObjectNumber, dcSpecFeature;
         String number;

         // Without a data set there is nothing to rewrite; only Tables[0] is touched.
         if (DataSet==null) return;

         dt=DataSet.Tables[0];

         DataColumn dcCatLcnID=dt.Columns["intCatLcnID"];
         dcObjectNumber=dt.Columns["txtObjectNumber"];
         dcSpecFeature=dt.Columns["txtSpecFeature"];
         DataColumn dcFindDistr=dt.Columns["txtFindDistr"];
         DataColumn dcFindDate=dt.Columns["txtFindDate"];
         DataColumn dcCatID=dt.Columns["dtCatalogue"];
         DataColumn dcCaption=dt.Columns["txtCaption"];

         foreach (DataRow row in dt.Rows)
         {
           // BeginEdit and EndEdit group all changes to the row into one edit, so row change
           // events are raised once per row rather than once per assigned field.
           row.BeginEdit();

           ReportUtility.UseDefaultLanguageValues(row);

           number=Field.ToString(row[dcFindDate]);
           // Empty dates are left as they are, so Misc.ToISODate only receives non-empty strings
           // here.
           if (number.Length>0)
           {
             row[dcFindDate]=Misc.ToISODate(number);
           }

           // Caption format is catalogue-district-location-object. For example, 12, "N3", 845,
           // "A17" gives "12-N3-845-A17". The caption is also the zip entry name; a repeated caption
           // gets the image ID appended to keep entry names distinct.
           row[dcCaption]=string.Format("{0}-{1}-{2}-{3}", Field.ToString(row[dcCatID]), Field.ToString(row[dcFindDistr]), Field.ToString(row[dcCatLcnID]), Field.ToString(row[dcObjectNumber]));

           // HasValue skips null and DBNull values. Otherwise "<br>" becomes Environment.NewLine
           // and each vertical tab becomes a space, e.g. "flint<br>worked" becomes two lines,
           // "flint" and "worked".
           if (Field.HasValue(row[dcSpecFeature]))
           {
             row[dcSpecFeature]=Field.ToString(row[dcSpecFeature]).Replace("<br>", Environment.NewLine).Replace('\v', ' ');
           }

           row.EndEdit();
         }
       }

       /// <summary>
       /// Writes the export as a zip archive. With no data set, no table or no rows it returns
       /// before touching fileName, so an older file of that name survives. Otherwise any existing
       /// file is deleted first and a new archive is saved in its place.
       /// </summary>
       public override void CreateFile(string fileName, bool cleanQuotes)
       {
         if (DataSet==null) return;
         if (DataSet.Tables.Count==0) return;

         DataTable dataTable=DataSet.Tables[0];
         if (dataTable.Rows.Count==0) return;

         if (File.Exists(fileName)) File.Delete(fileName);

         DataColumn dcImageID, dcCaption, dcObjectNumber;

         // dcImageID holds the image ID, and that is the key passed to GetImage.
         dcImageID=dataTable.Columns["intImageID"];
         dcCaption=dataTable.Columns["txtCaption"];
         dcObjectNumber=dataTable.Columns["txtObjectNumber"];

         ImageTableRow imageRow;

         // One ImageTableRow is made from a fresh ImageTable and reused for every lookup. Its ID
         // and ValImageFull are set again before each GetImage call.
         DataTable imageTable=new ImageTable();
         imageRow=(ImageTableRow)imageTable.NewRow();

         using (ZipFile zipFile = new ZipFile())
         {
           // Zip64 extensions are written only when the archive needs them, as with very large
           // image sets. The 512 KB buffer is used while writing the archive.
           zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
           zipFile.BufferSize = 512*1024;

           foreach (DataRow row in dataTable.Rows)
           {
             string imageName = Field.ToString(row[dcCaption]);
             // For example, if a second row is captioned "12-N3-845-A17" and has image ID 302, it
             // is stored as "12-N3-845-A17-302".
             if (zipFile.ContainsEntry(imageName)) imageName += "-" + Field.ToString(row[dcImageID]);

             imageRow.ValImageID=row[dcImageID];
             imageRow.ValImageFull=DBNull.Value;
             object image = ImageTableRules.GetImage(DbSettings, imageRow);
             // A row whose lookup returns null or DBNull adds no entry to the archive but still
             // appears in data.tsv.
             if ((image !=null)&&(!Convert.IsDBNull(image)))
             {
               zipFile.AddEntry(imageName, (byte[])image);
               image=null;
             }
           }

           // The object number column is dropped after the image loop, so data.tsv is written
           // without it. The caption and image ID columns stay, so each data row can be matched to
           // its entry name.
           dataTable.Columns.Remove(dcObjectNumber);

           string tableString=Pellavo.Report.Core.ReportUtility.TableToTsvString(dataTable);
           zipFile.AddEntry("data.tsv", tableString);
           // A value of -1 turns off DotNetZip's parallel compression. It is set before Save, so
           // it applies to every entry written by that call.
           zipFile.ParallelDeflateThreshold = -1;

           zipFile.Save(fileName);
         }
       }
   }

   /// <summary>
   /// Variant of ExpImage001 that keeps the zip CreateFile but replaces the query, records the
   /// collection name and adds an item label to each caption.
   /// </summary>
   public class ExpImage002 : ExpImage001
   {

     public ExpImage002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
     {

       string dtCatLcn = SqlBuilder.GetSourceTable("DtCatLcn", dbSettings.TableMapping);
       string dtImage = SqlBuilder.GetSourceTable("DtImage", dbSettings.TableMapping);
       string dtArea = SqlBuilder.GetSourceTable("DtArea", dbSettings.TableMapping);
       string dtPeriod = SqlBuilder.GetSourceTable("DtPeriod", dbSettings.TableMapping);
       string dtANC = SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
       string dtCatalogue = SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);
       string dtSite = SqlBuilder.GetSourceTable("DtSite", dbSettings.TableMapping);
       string dtMunicipality = SqlBuilder.GetSourceTable("DtMunicipality", dbSettings.TableMapping);
       string dtProvince = SqlBuilder.GetSourceTable("DtProvince", dbSettings.TableMapping);

       UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

       // Rows are sorted by find date, find district and object number instead of location ID. The
       // period, site, municipality and province joins add no selected columns, so DISTINCT
       // collapses the repeats they produce, while intImageID still keeps several images of one
       // location apart. intOrder feeds the item label in the handler.
       this.SqlQuery = "SELECT DISTINCT c.[intCatLcnID], " +

                       "c.[txtObjectNumber], " +
                       "c.[txtSpecFeature], " +
                       "c.[txtFindDistr], " +
                       "c.[txtFindDate], " +
                         "c.[intOrder], " +
                       "c.[txtCoordE], " +
                       "c.[txtCoordN], " +
                       "c.[txtCoordZ], " +
                       "c.[txtCustdyDistr], " +
                       "c.[txtDrawNr], " +
                       "c.[txtScaleDrNr], " +

                       "ar.[txtArea], " +
                       "ar.[txtColourRef], " +
                       "ar.[intLength], " +
                       "ar.[intWidth], " +
                       "ar.[intArea], " +

                       "i.[intImageID], " +
                       "i.[Image], " +
                       "i.[intSequence] " +

                       " FROM " + dtCatLcn + " c" +
                       " LEFT JOIN " + dtImage + " i ON c.[intCatLcnID] = i.[intCatLcnID]" +
                       " INNER JOIN " + dtANC + " a ON c.[intCatLcnID] = a.[intCatLcnID]" +
                       " LEFT OUTER JOIN " + dtArea + " ar ON c.[intCatLcnID] = ar.[intCatLcnID]" +
                       " INNER JOIN " + dtCatalogue + " ON c.[dtCatalogue] = [intCatalogueID]" +
                       " LEFT OUTER JOIN " + dtPeriod + " p ON ar.[intArea] = p.[intArea]" +
                       " LEFT OUTER JOIN " + dtSite + " s ON p.[intSite] = s.[intSite]" +
                       " LEFT OUTER JOIN " + dtMunicipality + " m ON s.[intMunNr] = m.[intMunNr]" +
                       " LEFT OUTER JOIN " + dtProvince + " pr ON m.[intProvNr] = pr.[intProvNr]" +
                       " WHERE (i.[Image]) IS NOT NULL" +
                       " AND a.[intAParticipantID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
                       " ORDER BY " +
                         "c.[txtFindDate], " +
                         "c.[txtFindDistr], " +
                         "c.[txtObjectNumber]";

       this.FieldHeader = false;
       this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

       this.AlwaysOverwiteFile = true;
       this.CountWarning = 100;

       // The base constructor has already attached ExpImage001's handler, so each MergeStart runs
       // that handler first and this delegate second. The caption written here replaces the
       // earlier one.
       this.MergeStart += new EventHandler<EventArgs>(
       delegate(object sender, EventArgs e)

       {
         if (DataSet == null) return;

         DataTable dt;
         DataColumn dcObjectNumber, dcSpecFeature;
         DataColumn dcAlphaItemNo;
         string number;

         // The user credentials and collection row are read when the handler runs, and are used
         // only to decide how item numbers are shown.
         UserCredDataSet userCredDataSet2 = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
         CollectionTableRow collRow = CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable, UserCredDataSetRules.CollID(userCredDataSet2));

         dt = DataSet.Tables[0];

         DataColumn dcCatLcnID = dt.Columns["intCatLcnID"];
         dcObjectNumber = dt.Columns["txtObjectNumber"];
         dcSpecFeature = dt.Columns["txtSpecFeature"];
         DataColumn dcFindDistr = dt.Columns["txtFindDistr"];
         DataColumn dcFindDate = dt.Columns["txtFindDate"];
         DataColumn dcCatID = dt.Columns["txtCatalogue"];
         DataColumn dcOrder = dt.Columns["intOrder"];
         dcAlphaItemNo = dt.Columns["IntOrderAsAlpha"];
         DataColumn dcCaption = dt.Columns["txtCaption"];

         // This is read once before the loop because the collection setting is the same for every
         // row.
         bool useAlphaItemNo = CollectionTableRules.UseAlphaItemNo(collRow);

         foreach (DataRow row in dt.Rows)
         {
           row.BeginEdit();

           ReportUtility.UseDefaultLanguageValues(row);

           number = Field.ToString(row[dcFindDate]);
           if (number.Length > 0)
           {
             row[dcFindDate] = Misc.ToISODate(number);
           }

           // When intOrder is empty, the label column keeps whatever it already holds. Otherwise
           // the label is "Item " plus either the form returned by Misc.ToHexavigesimal or the
           // plain number, e.g. order 7 without the alpha setting gives "Item 7".
           number = Field.ToString(row[dcOrder]);
           if (number.Length > 0)
           {
             if (useAlphaItemNo)
             {
               row[dcAlphaItemNo] = "Item " + Misc.ToHexavigesimal(Convert.ToInt32(row[dcOrder]));
             }
             else
             {
               row[dcAlphaItemNo] = "Item " + row[dcOrder]?.ToString();
             }
           }

           // The caption places the item label second, after the catalogue value.
           row[dcCaption] = string.Format("{0}-{1}-{2}-{3}", Field.ToString(row[dcCatID]), Field.ToString(row[dcAlphaItemNo]), Field.ToString(row[dcFindDistr]), Field.ToString(row[dcCatLcnID]), Field.ToString(row[dcObjectNumber]));

           if (Field.HasValue(row[dcSpecFeature]))
           {
             row[dcSpecFeature] = Field.ToString(row[dcSpecFeature]).Replace("<br>", Environment.NewLine).Replace('\v', ' ');
           }

           row.EndEdit();
         }

         // Remove order columns. They are no longer needed
         dt.Columns.Remove(dcOrder);
         // Both columns are removed only after the loop, once every caption has been built from
         // them, so they do not reach the export.
         dt.Columns.Remove(dcAlphaItemNo);

       }
      );
     }
   }

   /// <summary>
   /// Tabular variant of the ExpImage001 query that has no image, ID or caption columns and no
   /// DISTINCT. It is written through the base file output with field headers.
   /// </summary>
   public class ExpImage003 : DbReportBase
   {
       public ExpImage003(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         string dtCatLcn=SqlBuilder.GetSourceTable("DtCatLcn", dbSettings.TableMapping);
         string dtImage=SqlBuilder.GetSourceTable("DtImage", dbSettings.TableMapping);
         string dtANC=SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
         string dtArea=SqlBuilder.GetSourceTable("DtArea", dbSettings.TableMapping);
         string dtCatalogue=SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);

         UserCredDataSet userCredDataSet=(UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         CollectionTableRow collRow=CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
         string taxGroup=CollectionTableRules.GetTaxGroup(DbSettings, collRow, "DtCatalogue", "splNrOrder", false);
         // Without DISTINCT, the image join remains, so a location with three images yields three
         // identical rows.
         this.SqlQuery=@"
            SELECT "+
               "c.txtObjectNumber, "+
               "c.txtSpecFeature, " +
               "c.txtFindDistr, "+
               "c.txtFindDate, "+
               "c.txtCoordE, " +
               "c.txtCoordN, "+
               "c.txtCoordZ, " +
               "c.txtCustdyDistr, "+
               "c.txtDrawNr, " +
               "c.txtScaleDrNr, "+

               "ar.txtArea, " +
               "ar.txtColourRef, "+
               "ar.intLength, " +
               "ar.intWidth, "+
               "ar.intArea " +
            "FROM " + dtCatLcn + " c" +
               " LEFT JOIN " + dtImage + " i ON c.[intCatLcnID] = i.[intCatLcnID]" +
               " LEFT OUTER JOIN " + dtCatalogue + " ON c.[dtCatalogue] = [intCatalogueID]" +
               taxGroup +
               " INNER JOIN " + dtANC + " a ON c.[intCatLcnID] = a.[intCatLcnID]" +
               " LEFT OUTER JOIN " + dtArea + " ar ON c.[intCatLcnID] = ar.[intCatLcnID]" +
               " WHERE (i.[Image]) IS NOT NULL" +
               " AND a.[intAParticipantID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
               " ORDER BY c.[intCatLcnID]";

         this.FieldHeader=true;
         this.MergeStart += new EventHandler<EventArgs>(ImageMergeStart);
       }

       /// <summary>
       /// Applies the same date and text clean-up as ExpImage001 but builds no caption.
       /// </summary>
       private void ImageMergeStart(object sender, EventArgs e)
       {
         if (DataSet==null) return;

         DataTable dt=DataSet.Tables[0];

         DataColumn dcFindDate=dt.Columns["txtFindDate"];
         DataColumn dcSpecFeature=dt.Columns["txtSpecFeature"];

         foreach (DataRow row in dt.Rows)
         {
           row.BeginEdit();

           ReportUtility.UseDefaultLanguageValues(row);

           string number=Field.ToString(row[dcFindDate]);
           if (number.Length>0)
           {
             row[dcFindDate]= Misc.ToISODate(number);
           }

           if (Field.HasValue(row[dcSpecFeature]))
           {
             row[dcSpecFeature]=Field.ToString(row[dcSpecFeature]).Replace("<br>", Environment.NewLine).Replace('\v', ' ');
           }

           row.EndEdit();
         }
       }
   }

   /// <summary>
   /// Descriptive export, ordered like ExpImage002, that also records the collection name.
   /// </summary>
   public class ExpImage004 : DbReportBase
   {
       public ExpImage004(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         string dtCatLcn=SqlBuilder.GetSourceTable("DtCatLcn", dbSettings.TableMapping);
         string dtImage=SqlBuilder.GetSourceTable("DtImage", dbSettings.TableMapping);
         string dtArea=SqlBuilder.GetSourceTable("DtArea", dbSettings.TableMapping);
         string dtPeriod=SqlBuilder.GetSourceTable("DtPeriod", dbSettings.TableMapping);
         string dtANC=SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
         string dtCatalogue=SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);
         string dtSite=SqlBuilder.GetSourceTable("DtSite", dbSettings.TableMapping);
         string dtMunicipality=SqlBuilder.GetSourceTable("DtMunicipality", dbSettings.TableMapping);
         string dtProvince=SqlBuilder.GetSourceTable("DtProvince", dbSettings.TableMapping);

         UserCredDataSet userCredDataSet=(UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         // No image or location ID is selected, so DISTINCT collapses rows repeated by several
         // images, periods or sites into one row per distinct set of values.
         this.SqlQuery=@"
            SELECT DISTINCT c.txtObjectNumber, "+
               "c.txtSpecFeature, "+
               "c.txtFindDistr, " +
               "c.txtFindDate, "+
               "c.txtCoordE, "+
               "c.txtCoordN, " +
               "c.txtCoordZ, "+
               "c.txtCustdyDistr, " +
               "c.txtDrawNr, "+
               "c.txtScaleDrNr, " +
               "ar.txtArea, "+
               "ar.txtColourRef, "+
               "ar.intLength, " +
               "ar.intWidth, "+
               "ar.intArea "+
            "FROM " + dtCatLcn + " c" +
               " LEFT JOIN " + dtImage + " i ON c.[intCatLcnID] = i.[intCatLcnID]" +
               " INNER JOIN " + dtANC + " a ON c.[intCatLcnID] = a.[intCatLcnID]" +
               " LEFT OUTER JOIN " + dtArea + " ar ON c.[intCatLcnID] = ar.[intCatLcnID]" +
               " INNER JOIN " + dtCatalogue + " ON c.[dtCatalogue] = [intCatalogueID]" +
               " LEFT OUTER JOIN " + dtPeriod + " p ON ar.[intArea] = p.[intArea]" +
               " LEFT OUTER JOIN " + dtSite + " s ON p.[intSite] = s.[intSite]" +
               " LEFT OUTER JOIN " + dtMunicipality + " m ON s.[intMunNr] = m.[intMunNr]" +
               " LEFT OUTER JOIN " + dtProvince + " pr ON m.[intProvNr] = pr.[intProvNr]" +
               " WHERE (i.[Image]) IS NOT NULL" +
               " AND a.[intAParticipantID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
               " ORDER BY " +
                 "c.[txtFindDate], " +
                 "c.[txtFindDistr], " +
                 "c.[txtObjectNumber]";

         this.FieldHeader=true;
         this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

         this.MergeStart += new EventHandler<EventArgs>(ImageMergeStart);
       }

       private void ImageMergeStart(object sender, EventArgs e)
       {
         if (DataSet==null) return;

         DataTable dt=DataSet.Tables[0];

         DataColumn dcFindDate=dt.Columns["txtFindDate"];
         DataColumn dcSpecFeature=dt.Columns["txtSpecFeature"];

         foreach (DataRow row in dt.Rows)
         {
           row.BeginEdit();

           ReportUtility.UseDefaultLanguageValues(row);

           string number=Field.ToString(row[dcFindDate]);
           if (number.Length>0)
           {
             row[dcFindDate]= Misc.ToISODate(number);
           }

           if (Field.HasValue(row[dcSpecFeature]))
           {
             row[dcSpecFeature]=Field.ToString(row[dcSpecFeature]).Replace("<br>", Environment.NewLine).Replace('\v', ' ');
           }

           row.EndEdit();
         }
       }
   }
}
