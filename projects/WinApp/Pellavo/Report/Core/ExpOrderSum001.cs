/*
 * Exports data orders of the current collection joined to the owning user's credential row. Before
 * the query runs, QueryStart qualifies certain field names with USERCRED. and fills the {2}
 * placeholder of both SqlQuery and SqlQueryMod.CommandText with the resulting list. It also
 * appends CALLFORMIFIEDBYNAME$ to FieldList. MergeStart then applies default language values to
 * each row. The fields map is state shared by every QueryStart call.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    public class ExpOrderSum001 : DbReportBase {
        #region Fields - Private

        /// <summary>
        /// Maps a field name to the prefix QueryStart puts in front of it; it starts empty and is
        /// filled on the first QueryStart.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, string> fields = new Dictionary<string, string>();

        #endregion Fields - Private

        #region Constructors - Public

        public ExpOrderSum001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            // Only the orders of the current collection. The {2} placeholder is filled from the
            // field list when the query starts.
            this.SqlQuery =
                "SELECT * FROM DATAORDER LEFT OUTER JOIN USERCRED ON USERCRED.USERCREDID = DATAORDER.USER$OWNR WHERE DATAORDER.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY DATAORDER.DATAORDERNID{2};";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            QueryStart += new EventHandler<EventArgs>(this.ExpOrderSum001_QueryStart);
            MergeStart += new EventHandler<EventArgs>(this.ExpOrderSum001_MergeStart);
        }

        #endregion Constructors - Public

        #region Methods - Private

        private void ExpOrderSum001_QueryStart(object sender, EventArgs e) {
            // The Count check fills the map only once; a second fill would call Dictionary.Add
            // with existing keys, which throws ArgumentException.
            if (this.fields.Count == 0) {
                this.fields.Add("DATAORDER_DUEDATE$", "USERCRED.");
                this.fields.Add("DATAORDER_STATUSDATE$", "USERCRED.");
                this.fields.Add("DATAORDER_TYPE1$", "USERCRED.");
                this.fields.Add("DATAORDER_STATUS1$", "USERCRED.");
            }

            // A trailing comma lets a plain Replace match the last field as well. Example:
            // "A,DATAORDER_TYPE1$" becomes "A,USERCRED.DATAORDER_TYPE1$" in the qualified list.
            string _fieldList = this.FieldList + ",";
            string fieldListEx = _fieldList;

            foreach (string fieldName in this.fields.Keys) {
                _fieldList = _fieldList.Replace(fieldName + ",", this.fields[fieldName] + fieldName + ",");
                fieldListEx = fieldListEx.Replace(fieldName + ",", this.fields[fieldName] + fieldName + ",");
            }

            _fieldList = _fieldList.TrimEnd(new char[] { ',' });
            fieldListEx = fieldListEx.TrimEnd(new char[] { ',' });

            // Worked example: FieldList "X,DATAORDER_TYPE1$" gives _fieldList
            // "X,USERCRED.DATAORDER_TYPE1$", separator "," and fieldListExtra ",
            // X,USERCRED.DATAORDER_TYPE1$". An empty FieldList gives empty values for all three,
            // so {2} disappears from the query.
            string separator = (_fieldList.Length > 0) ? "," : string.Empty;
            string fieldListExtra = (fieldListEx.Length > 0) ? string.Format(", {0}", fieldListEx) : string.Empty;

            // The constructor's query contains only {2}, so it gets fieldListExtra after its ORDER
            // BY key; {0} and {1} are filled only where a template holds them. After this call
            // SqlQuery no longer contains the placeholder.
            this.SqlQuery = string.Format(this.SqlQuery, new object[] { _fieldList, separator, fieldListExtra });
            this.SqlQueryMod.CommandText = string.Format(this.SqlQueryMod.CommandText, new object[] { _fieldList, separator, fieldListExtra });

            // The extra field is appended after formatting, so it is never qualified. With an
            // empty FieldList the result is just CALLFORMIFIEDBYNAME$.
            this.FieldList = this.FieldList + separator + "CALLFORMIFIEDBYNAME$";
        }

        private void ExpOrderSum001_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }

            // Works on Tables[0] in place; no columns are added or removed here.
            foreach (DataRow dataRow in this.DataSet.Tables[0].Rows) {
                dataRow.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(dataRow);

                dataRow.EndEdit();
            }

        }
        #endregion Methods - Private
    }
}
