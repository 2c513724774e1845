/*
 * Exports the distinct LSID numbers of collection entries whose taxon type lies between 47 and 56,
 * excluding 52. The output is a tab-separated file with a header and no field encloser. The query
 * has no collection filter, so it spans all collections visible through the mapped tables. The
 * MergeStart handler strips carriage returns and line feeds from each value.
 */
using System;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpBGCI001 : DbReportBase
    {
        #region Public Constructors (1) 

        public ExpBGCI001 (DbSettings dbSettings,ILookupDataSet lookupDataSet)
            : base (dbSettings,lookupDataSet)
        {        
            string tWESMe       = SqlBuilder.GetSourceTable (Translations.NSMe,dbSettings.TableMapping);
            string tWESEvent    = SqlBuilder.GetSourceTable (Translations.NSEvent,dbSettings.TableMapping);
            string tWESEPresent = SqlBuilder.GetSourceTable (Translations.NSEPresent,dbSettings.TableMapping);
            string tWESCollMap  = SqlBuilder.GetSourceTable (Translations.NSCollMap,dbSettings.TableMapping);
            string tWESCollBase = SqlBuilder.GetSourceTable (Translations.NSCollBase,dbSettings.TableMapping);
            string tWESTaxonMap = SqlBuilder.GetSourceTable (Translations.NSTaxonMap,dbSettings.TableMapping);
            string tWESTaxonBase= SqlBuilder.GetSourceTable (Translations.NSTaxonBase,dbSettings.TableMapping);
            // This table is looked up by the literal name "cocolsident" instead of a Translations
            // constant.
            string cocoLsIdent  = SqlBuilder.GetSourceTable ("cocolsident",dbSettings.TableMapping);

            // Each identity table is joined twice. cid2 matches both country and institution,
            // while cid matches country with institution 0, and the CASE picks cid2 only when
            // ValCountryID is 5. With LEFT OUTER joins, an entry with no matching row yields NULL,
            // and DISTINCT collapses all such NULLs into one row.
            base.SqlQuery = "SELECT DISTINCT CAST(CASE WHEN c.ValCountryID = 5 THEN cid2.ValLSIDNo ELSE cid.ValLSIDNo END as Integer) AS ValLSIDNo " +
                "FROM " + tWESMe + " m INNER JOIN " + tWESEvent + " e ON m.valMeID = e.valMeID " +
                    "INNER JOIN " + tWESEPresent + " p ON e.ValCollEventID = p.ValCollEventID " +
                    "INNER JOIN " + tWESCollMap + " c ON p.ValCollMapID = c.ValCollMapID " +
                    "INNER JOIN " + tWESCollBase + " b ON c.ValCollBaseID = b.ValCollBaseID " +
                    "INNER JOIN " + tWESTaxonMap + " t ON c.ValTaxonMapID = t.ValTaxonMapID " +
                    "INNER JOIN " + tWESTaxonBase + " a ON t.ValTaxonBaseID = a.ValTaxonBaseID " +
                    "LEFT OUTER JOIN " + cocoLsIdent + " cid2 ON c.ValCountryID = cid2.ValCountryID AND b.ValInstitutionID = cid2.ValInstitutionID " +
                    "LEFT OUTER JOIN " + cocoLsIdent + " cid ON c.ValCountryID = cid.ValCountryID AND cid.ValInstitutionID = 0 " +
                "WHERE a.ValTaxonType BETWEEN 47 AND 56 AND a.ValTaxonType <> 52 ";

            FieldHeader = true;            
            // An empty encloser together with a tab separator writes values bare, one column per
            // line.
            FieldEncloser = string.Empty;
            FieldSeparator = "\t";
            AlwaysOverwiteFile = true;
            MergeStart += new EventHandler<System.EventArgs>(HandleMergeStart);
        }

        #endregion Public Constructors 

        #region Private Methods (1) 

        void HandleMergeStart(object sender, System.EventArgs e)
        {
            if (DataSet == null) { return; }
            
            DataTable aDataTable = DataSet.Tables[0];
            
            DataColumn tColValLSIDNo = aDataTable.Columns["ValLSIDNo"];

            foreach (DataRow aRow in aDataTable.Rows) {
                aRow.BeginEdit ();
                // Each value is converted to text, carriage returns and line feeds are removed,
                // and the result is written back into the same column.
                aRow[tColValLSIDNo] = Field.ToString (aRow[tColValLSIDNo]).Replace ("\r","").Replace ("\n","");
                aRow.EndEdit ();
            }
        }

        #endregion Private Methods 
    }
}
