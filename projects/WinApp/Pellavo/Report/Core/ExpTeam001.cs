using System;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    /// <summary>
    /// Exports every team, ordered by name, with language values reduced to the default language.
    /// </summary>
    public class ExpTeam001 : DbReportBase
    {

        public ExpTeam001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // This query reads the Team table directly rather than through the table mapping and
            // has no collection filter, so it returns teams of all collections.
            this.SqlQuery = "SELECT * FROM Team Order By TeamName";

            this.FieldHeader = true;
            this.MergeStart += new EventHandler<EventArgs>(ExpTeam001_MergeStart);
        }

        void ExpTeam001_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            foreach (System.Data.DataRow row in this.DataSet.Tables[0].Rows)
            {
                row.BeginEdit();

                // Applied to each row so multi-language values show in the default language.
                ReportUtility.UseDefaultLanguageValues(row);

                row.EndEdit();
            }
        }
    }

}
