/*
 * Exports event localities of the current collection. The constructor builds a query over the
 * locality table, left-joined to picture, project, coordinate basis, reference system, a taxon
 * group source, name code and field init tables, and attaches a MergeStart handler. The handler
 * marks image presence with "Y", names the coordinate format and datum codes, flags entered-by
 * values and cleans two text columns. It then removes the raw image, format, entered-by and datum
 * columns.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpLocality001 : DbReportBase {
        #region Constructors - Public

        public ExpLocality001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {

            // Physical table names come from the table mapping; the aliases used in the joins stay
            // fixed.
            string sourceTableEventLocality = SqlBuilder.GetSourceTable("EVENTLOCALITY", dbSettings.TableMapping);
            string sourceTableProject = SqlBuilder.GetSourceTable("PROJECT", dbSettings.TableMapping);
            string sourceTableCoordinateBasis = SqlBuilder.GetSourceTable("COORDINATEBASIS", dbSettings.TableMapping);
            string sourceTableRefsystem = SqlBuilder.GetSourceTable("REFSYSTEM", dbSettings.TableMapping);
            string sourceTableNameCode = SqlBuilder.GetSourceTable("NAMECODE", dbSettings.TableMapping);
            string sourceTablePicture = SqlBuilder.GetSourceTable("PICTURE", dbSettings.TableMapping);
            string sourceTableFieldInit = SqlBuilder.GetSourceTable("FIELDINIT", dbSettings.TableMapping);

            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            Pellavo.Data.Common.CodeDataSet nameCodeDataSet = (Pellavo.Data.Common.CodeDataSet)LookupDataSet.GetDataSet("CodeDataSet");

            // The collection row for the user's collection id feeds GetTaxGroup. Its returned
            // string is spliced directly into a LEFT OUTER JOIN as the source aliased TAXGROUP, so
            // it must be usable as a FROM item with EVENTLOCALITYNID and NAMECODENID columns.
            CollectionTableRow row = CollectionTableRules.GetCollData(nameCodeDataSet.CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
            string taxGroup = CollectionTableRules.GetTaxGroup(DbSettings, row, "EVENTLOCALITY", "UserWindowCords", false);


            // The select list uses TABLE_COLUMN style names rather than alias.column, and those
            // names must resolve against the joined sources. All joins are left outer, so a
            // locality without picture, project or taxon group still appears. A taxon group source
            // with several rows for one locality repeats that locality.
            base.SqlQuery =
              " SELECT " +
            " EVENTLOCALITY_EVENTLOCALITYNID" +
            ",EVENTLOCALITY_PICTNID$TPT" +
            ",PICTURE_THUMBNAILIMAGE" +
            ",PICTURE_ORIGINALIMAGE" +
            ",PROJECT_ITEMNAME$ICP" +
            ",PROJECT_ITEMNAME" + 
            ",EVENTLOCALITY_DNID" +
            ",EVENTLOCALITY_RLTP" +
            ",EVENTLOCALITY_RATT" +
            ",EVENTLOCALITY_CNFR" +
            ",EVENTLOCALITY_MISC7$" +
            ",EVENTLOCALITY_COUNTRY" +
            ",EVENTLOCALITY_COORDINATESFORMAT$CRFT" +
            ",EVENTLOCALITY_COORDINATESNORTH$CO5X" +
            ",EVENTLOCALITY_COORDINATESEAST$CO5X" +
            ",EVENTLOCALITY_COORDINATESMETH$GETM " +
            ",EVENTLOCALITY_COORDINATEACCURACY$EXNR" +
            ",EVENTLOCALITY_COORDINATEACCWEST$" +
            ",EVENTLOCALITY_COORDINATEACCEAST$" +
            ",EVENTLOCALITY_COORDINATEACCNORTH$" +
            ",EVENTLOCALITY_COORDINATEACCSOUTH$" +
            ",EVENTLOCALITY_COORDINATEALT$" +
            ",EVENTLOCALITY_COORDINATEACCALT$" +
            ",EVENTLOCALITY_COORDINATEDEPTH$" +
            ",EVENTLOCALITY_COORDINATEACCDEPTH$" +
            ",EVENTLOCALITY_COORDINATEDATUM$EXDU" +
            ",REFSYSTEM_ITEMNAME" +
            ",EVENTLOCALITY_ENTERED$BY" +
            ",EVENTLOCALITY_PUBLISH$" +
            ",EVENTLOCALITY_LOCALITYDIRECTIONS$" +
            ",EVENTLOCALITY_DIRECTIONS$" +
            ",EVENTLOCALITY_LOCALITYSUGGESTION$" +
            ",EVENTLOCALITY_BIOREF$" +
            " FROM " + sourceTableEventLocality + " EVENTLOCALITY" +
            " LEFT OUTER JOIN " + sourceTablePicture + " PICTURE ON PICTURE.PICTURENID = EVENTLOCALITY.PICTURENID" +
            " LEFT OUTER JOIN " + sourceTableProject + " PROJECT ON PROJECT.PROJECTNID = EVENTLOCALITY.PROJECTNID" +
            " LEFT OUTER JOIN " + sourceTableCoordinateBasis + " COORDINATEBASIS ON COORDINATEBASIS.COORDINATEBASISNID = EVENTLOCALITY.COORDINATEBASISNID" +
            " LEFT OUTER JOIN " + sourceTableRefsystem + " REFSYSTEM ON REFSYSTEM.REFSYSTEMNID = EVENTLOCALITY.EXTU$REFSYSTEMNID" +
            " LEFT OUTER JOIN " + taxGroup + " TAXGROUP ON TAXGROUP.EVENTLOCALITYNID = EVENTLOCALITY.EVENTLOCALITYNID" +
            " LEFT OUTER JOIN " + sourceTableNameCode + " NAMECODE ON NAMECODE.NAMECODENID = TAXGROUP.NAMECODENID" +
            " LEFT OUTER JOIN " + sourceTableFieldInit + " FIELDINIT ON FIELDINIT.FIELDINITNID = EVENTLOCALITY.FIELDINITNID" +
            " WHERE EVENTLOCALITY.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
            " ORDER BY EVENTLOCALITY.EVENTLOCALITYNID";

            this.FieldHeader = true;
            // Registers the handler that post-processes the loaded rows; the constructor itself
            // touches no data.
            MergeStart += new EventHandler<EventArgs>(this.ExpLocality001_MergeStart);
        }
        #endregion Constructors - Public

        #region Methods - Private

        /// <summary>
        /// Returns when nothing was loaded; otherwise it works on Tables[0]. Every column looked up
        /// here is indexed or removed without a null check, so each name, including the $MERGED
        /// ones, must be present.
        /// </summary>
        private void ExpLocality001_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }

            DataTable dataTable = this.DataSet.Tables[0];

            DataColumn dataColumnImageFile1 = dataTable.Columns["PICTURE_THUMBNAILIMAGE"];
            DataColumn dataColumnThumbnail = dataTable.Columns["PICTURE_THUMBNAILIMAGE$MERGED"];
            DataColumn dataColumnImageFile2 = dataTable.Columns["PICTURE_ORIGINALIMAGE"];
            DataColumn dataColumnOriginal = dataTable.Columns["PICTURE_ORIGINALIMAGE$MERGED"];
            DataColumn dataColumnTPT = dataTable.Columns["EVENTLOCALITY_PICTNID$TPT"];
            DataColumn dataColumnFormat = dataTable.Columns["EVENTLOCALITY_COORDINATESFORMAT$CRFT"];
            DataColumn dataColumnFormatName = dataTable.Columns["EVENTLOCALITY_COORDINATESFORMAT$CRFT$MERGED"];
            DataColumn dataColumnEntered = dataTable.Columns["EVENTLOCALITY_ENTERED$BY"];
            DataColumn dataColumnEnteredFlag = dataTable.Columns["EVENTLOCALITY_ENTERED$BY$MERGED"];
            DataColumn dataColumnDatum = dataTable.Columns["EVENTLOCALITY_COORDINATEDATUM$EXDU"];
            DataColumn dataColumnDatumName = dataTable.Columns["EVENTLOCALITY_COORDINATEDATUM$EXDU$MERGED"];
            DataColumn dataColumnDNID = dataTable.Columns["EVENTLOCALITY_DNID"];

            foreach (DataRow dataRow in dataTable.Rows) {
                dataRow.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(dataRow);

                // Only the presence of each image is exported: a value sets "Y" in the $MERGED
                // column, otherwise that column stays as loaded. The image columns themselves are
                // removed after the loop.
                if (Field.HasValue(dataRow[dataColumnImageFile1])) {
                     dataRow[dataColumnThumbnail] = "Y";
                }
                if (Field.HasValue(dataRow[dataColumnImageFile2])) {
                    dataRow[dataColumnOriginal] = "Y";
                }
                
                
                // Removes " * " markers and vertical tabs in place; for example "A * B" becomes "A
                // B".
                if (Field.HasValue(dataRow[dataColumnTPT])) {
                    dataRow[dataColumnTPT] = Field.ToString(dataRow[dataColumnTPT]).Replace(" * ", " ").Replace((char)11, ' ');
                }
               
                // The format code is named via Enum.GetName, which needs a value of
                // CoordFormatType's underlying type and returns null for an unknown code.
                if (Field.HasValue(dataRow[dataColumnFormat])) {
                    dataRow[dataColumnFormatName] = Enum.GetName(typeof(CoordFormatType), dataRow[dataColumnFormat]);
                }
                // Entered-by is reduced to a flag: any nonzero number gives "Y". HasValue is
                // tested first because Convert.ToInt32 throws on DBNull.
                if (Field.HasValue(dataRow[dataColumnEntered]) && Convert.ToInt32(dataRow[dataColumnEntered]) != 0) {
                    dataRow[dataColumnEnteredFlag] = "Y";
                }
                if (Field.HasValue(dataRow[dataColumnDatum])) {
                    dataRow[dataColumnDatumName] = Enum.GetName(typeof(GeoDatumType), dataRow[dataColumnDatum]);
                }
                // Same cleaning as the picture text, applied to DNID in place.
                if (Field.HasValue(dataRow[dataColumnDNID])) {
                    dataRow[dataColumnDNID] = Field.ToString(dataRow[dataColumnDNID]).Replace(" * ", " ").Replace((char)11, ' ');
                }

                dataRow.EndEdit();
            }

            // Removal comes after the loop because the loop reads these columns; TPT and DNID stay
            // in their cleaned form.
            dataTable.Columns.Remove(dataColumnDatum);
            dataTable.Columns.Remove(dataColumnEntered);
            dataTable.Columns.Remove(dataColumnFormat);
            dataTable.Columns.Remove(dataColumnImageFile2);
            dataTable.Columns.Remove(dataColumnImageFile1);
        }

        #endregion Methods - Private
    }
}
