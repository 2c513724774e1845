/*
 * Builds a taxon-name export for the user's collection. The constructor resolves the mapped table
 * names, finds the collection's taxon group and composes one SQL query. The MergeStart handler
 * then cleans each fetched row before the merge. It returns at once when no DataSet is present,
 * since it can only work on query results.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class ExpTaxonFile002 : DbReportBase
    {
        public ExpTaxonFile002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            UserCredDataSet userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            string taxonomicName = SqlBuilder.GetSourceTable("TaxonomicName", dbSettings.TableMapping);
            string authority = SqlBuilder.GetSourceTable("Authority", dbSettings.TableMapping);
            string reference = SqlBuilder.GetSourceTable("Reference", dbSettings.TableMapping);
            string taxonEvent = SqlBuilder.GetSourceTable("TaxonEvent", dbSettings.TableMapping);
            string taxon = SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);

            // The collection ID from the user credentials selects a row of the code data set's
            // CollectionTable. GetTaxGroup then turns that row into the group value spliced into
            // the Taxon join.
            CollectionTableRow collectionTableRow = CollectionTableRules.GetCollData(((CodeDataSet)this.LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable, UserCredDataSetRules.CollID(userCred));

            string taxonGroup = CollectionTableRules.GetTaxGroup(this.DbSettings, collectionTableRow, "Taxon", DbReportBase.DefaultTaxonGroupParameterName, false);

            // Only the Taxon join is inner, so a name appears only if it has a Taxon row in that
            // group and collection. A missing authority, reference or event leaves those columns
            // null instead of dropping the name.
            this.SqlQuery = " Select tx.TaxonID, tn.ScientificName, au.Authority, r.RefText FROM " + taxonomicName + " tn Left Outer Join " + authority + " au On tn.TaxonAuthID=au.AuthID Inner Join " + taxon + " inm On tn.LUID=inm.LUID and inm.TaxGroup=" + taxonGroup + " Left Outer Join " + reference + " r On tn.RefID=r.RefID Left Outer Join " + taxonEvent + " tx On tn.LUID=tx.LUID WHERE inm.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " ORDER BY tn.ScientificName, tx.TaxonID";

            this.FieldHeader = true;
            this.MergeStart += new EventHandler<EventArgs>(ExpTaxonFile002_MergeStart);
        }

        void ExpTaxonFile002_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            DataTable tblExport = this.DataSet.Tables[0];
            DataColumn  colRefText	= tblExport.Columns["RefText"];

            foreach (DataRow row in tblExport.Rows)
            {
                row.BeginEdit();

                ReportUtility.UseDefaultLanguageValues(row);

                if (Field.HasValue(row[colRefText]))
                {
                    // Line-break markup in reference text becomes the literal words "(new line)"
                    // and vertical tabs become spaces, so "A<br/>B" exports as "A(new line)B".
                    row[colRefText] = Field.ToString(row[colRefText]).Replace("<br/>", "(new line)").Replace('\x0B', ' ');
                }

                row.EndEdit();
            }
        }
    }

}
