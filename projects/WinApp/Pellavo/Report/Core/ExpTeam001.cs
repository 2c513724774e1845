using System;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    /// <summary>
    /// Exports the teams of the current collection, ordered by name, with language values reduced
    /// to the default language.
    /// </summary>
    public class ExpTeam001 : DbReportBase
    {

        public ExpTeam001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string team = SqlBuilder.GetSourceTable("Team", dbSettings.TableMapping);
            var userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // The Team table is read through the table mapping, limited to the user's collection.
            this.SqlQuery = "SELECT * FROM " + team + " Where CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By TeamName";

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
