/*
 * Takes the query built by the ExpHistItemBase constructor and inserts an f_extid column. That
 * column joins b.f_morefield1 to b.f_morefield20, with nulls as empty text, separated by single
 * spaces.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpPropItem001 : ExpHistItemBase
    {
        public ExpPropItem001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string morePropFandler = "isnull(b.f_morefield1,'') + ' ' + isnull(b.f_morefield2,'') + ' ' + isnull(b.f_morefield3,'') + ' ' + isnull(b.f_morefield4,'') + ' ' + isnull(b.f_morefield5,'') + ' ' + isnull(b.f_morefield6,'') + ' ' + isnull(b.f_morefield7,'') + ' ' + isnull(b.f_morefield8,'') + ' ' + isnull(b.f_morefield9,'') + ' ' + isnull(b.f_morefield10,'') + ' ' + isnull(b.f_morefield11,'') + ' ' + isnull(b.f_morefield12,'') + ' ' + isnull(b.f_morefield13,'') + ' ' + isnull(b.f_morefield14,'') + ' ' + isnull(b.f_morefield15,'') + ' ' + isnull(b.f_morefield16,'') + ' ' + isnull(b.f_morefield17,'') + ' ' + isnull(b.f_morefield18,'') + ' ' + isnull(b.f_morefield19,'') + ' ' + isnull(b.f_morefield20,'')";

            string sql = SqlQuery;

            // The new column goes in front of the exact f_deathcause fragment. If the base query
            // does not contain that text, string.Replace returns it unchanged and no f_extid
            // column is added.
            SqlQuery = sql.Replace(", Convert(varchar(500), b.f_deathcause) AS f_deathcause",
                                   ", " + morePropFandler + " AS f_extid, Convert(varchar(500), b.f_deathcause) AS f_deathcause");
        }
    }
}
