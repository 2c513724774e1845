/*
 * Reports the current user's collection together with its contact person. In the MergeStart
 * handler it pivots taxon and collection object attributes into extra columns when the matching id
 * column exists and FieldList allows that pivot. It then copies pivot values into each row, stores
 * the identification date both as an ISO value and as a display value, and finally drops the
 * object id column.
 */
#region Using directives

using System.Collections.Generic;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

#endregion

namespace Pellavo.Report.Core
{

    /// <summary>
    /// Report generator class <see cref="ExpCat002"/>.
    /// </summary>
    public class ExpCat002 : DbReportBase
	{

        #region Constructors and destructor (and finalizer)		
        /// <summary>
        /// Creates an object that can be used to output the collection
        /// information with pivoted attributes.
        /// </summary>
        /// <param name="dbSettings"><see cref="Aster.Data.Access.DbSettings"/> 
        /// holding the necessary values to access the database.</param>
        /// <param name="lookupDataSet"><see cref="ILookupDataSet"/> containing
        /// the collection and download definition information.</param>
        public ExpCat002(DbSettings dbSettings, ILookupDataSet lookupDataSet):
		base(dbSettings, lookupDataSet)
		{
			#region SqlQuery definition

			string collTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.CollectionDataSet.Tables.CollectionInfo,
                dbSettings.TableMapping);

			string userTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.CollectionDataSet.Tables.UserInfo,
                dbSettings.TableMapping);

			string userCredTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Common.UserCredTable.BaseTableName,
                dbSettings.TableMapping);

            // CollID from the user credentials limits the query to one collection, and CollName
            // becomes ReportCollection.
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(
                Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);

            base.SqlQuery =
                "select g.*, ui.* from " + collTable + " g " +
                "left join " + userTable + " ui on g.ContactPersonID=ui.UserInfoID " +
                "left join " + userCredTable + " uc on ui.UserInfoID=uc.UserInfoID " +
                "where g.CollectionID=" + Pellavo.Data.Rules.UserCredDataSetRules.CollID(userCredDataSet).ToString() + " " +
                "order by g.CollectionName";

			#endregion

			FieldHeader = true;
            ReportCollection = Pellavo.Data.Rules.UserCredDataSetRules.CollName(userCredDataSet);

			MergeStart += delegate 
			{
				if(DataSet == null)
				{
					return;
				}

				// Get the first table
				DataTable dataTable = DataSet.Tables[0];

				// Pivot information. A column that the query does not give (it gives none of the
				// taxon, object and date columns) leaves its step out.
				string onIdString;
				string anyText;

				DataColumn taxIdColumn = dataTable.Columns[EntityDefine.collpro.taxon.under.TaxonNameId];
                DataColumn colDateForIso = dataTable.Columns[EntityDefine.collpro.taxfull.under.IdentDate];

				DataTable pivotTaxonAttr = null;
  				DataTable pivotCollObjAttr = null;

                DataColumn colNewDbColDate = dataTable.Columns[EntityDefine.outdata.under.ExpDateStr];
                DataColumn collObjIdColumn = dataTable.Columns[EntityDefine.collpro.collobj.under.ObjectId];

                onIdString = FieldList;
                // An empty FieldList enables the taxon pivot; otherwise FieldList must contain the
                // taxon attribute marker. When KeysToString returns null, no attribute table is
                // fetched and pivotTaxonAttr stays null.
                if (taxIdColumn != null && (onIdString.Length == 0 || onIdString.Contains(LiteralName.PivotHeadTaxonAttr)))
				{
					onIdString = ReportUtility.KeysToString(dataTable, taxIdColumn, LiteralXml.Tag);
					pivotTaxonAttr = onIdString == null ? null :
						Pellavo.Data.Rules.TaxonDataSetRules.TaxonAttr(DbSettings, onIdString);
                }
                List<string> pivotTaxonList = ReportUtility.AddPivotColumns(pivotTaxonAttr, dataTable);

                // FieldList is read again because onIdString was overwritten by the taxon keys.
                onIdString = FieldList;
                if (collObjIdColumn != null && (onIdString.Length == 0 || onIdString.Contains(LiteralName.PivotHeadCollObjAttr)))
                {
                    onIdString = ReportUtility.KeysToString(dataTable, collObjIdColumn, LiteralXml.Tag);
                    pivotCollObjAttr = onIdString == null ? null :
                        Pellavo.Data.Rules.CollectionDataSetRules.CollObjectAttr(DbSettings, onIdString);
                }
                List<string> pivotCollObjList = ReportUtility.AddPivotColumns(pivotCollObjAttr, dataTable);

                // Insert any attribute data
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    dataRow.BeginEdit();

                    // Each row's own id selects its values from the pivot table; a missing id
                    // column passes null as the key.
                    ReportUtility.CopyPivotValues(
                        pivotTaxonAttr,
                        dataRow,
                        taxIdColumn == null ? null : dataRow[taxIdColumn],
                        pivotTaxonList);

                    ReportUtility.CopyPivotValues(
                        pivotCollObjAttr,
                        dataRow,
                        collObjIdColumn == null ? null : dataRow[collObjIdColumn],
                        pivotCollObjList);

                    // Use default values for language columns
                    ReportUtility.UseDefaultLanguageValues(dataRow, Pellavo.Language.LanguageNameSystemNameEnglish);

                    // Store the date as ISO date and as display date
                    anyText = colDateForIso == null ? string.Empty : Field.ToString(dataRow[colDateForIso]);
                    // Both dates are derived from the text read before the column is overwritten,
                    // so the display date is built from the original value, not from the ISO
                    // value.
                    if (anyText.Length > 0)
                    {
                        dataRow[colDateForIso] = Pellavo.Data.Rules.Misc.ToISODate(anyText);
                        dataRow[colNewDbColDate] = Pellavo.Data.Rules.Misc.ToDisplayDate(anyText);
                    }

                    dataRow.EndEdit();
                }

                // The object id is only needed for the pivot
                if (collObjIdColumn != null)
                {
                    // Removed only after the row loop, because CopyPivotValues reads this column
                    // for every row.
                    dataTable.Columns.Remove(collObjIdColumn);
                }
  		    };
		}

		#endregion

	}
}
