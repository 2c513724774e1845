/*
 * Gives chart reports one entry point that makes sure a data set exists, runs the merge step over
 * it and rejects an empty result. The data set comes from a QueryStart handler if one assigns it,
 * and otherwise from CreateDataSet with SqlQueryMod.
 */
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ChartReportBase : DbReportBase
    {


        public ChartReportBase(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
        }


        public void CreateGMapDataSet()
        {
            DataSet dataSet = this.DataSet;

            try
            {
                if (dataSet == null)
                {
                    this.RaiseQueryStartEvent();
                    dataSet = this.DataSet;
                    if (dataSet == null)
                        dataSet = DbReportBase.CreateDataSet(this.DbSettings, this.SqlQueryMod, "Table0");
                    this.DataSet = dataSet;
                }

                this.RaiseMergeStartEvent();

                int rowCount = 0;
                foreach (DataTable dataTable in dataSet.Tables)
                    rowCount += dataTable.Rows.Count;

                if (rowCount == 0)
                {
                    dataSet.Dispose();
                    this.DataSet = null;
                    throw new RptNoDataException();
                }
            }
            catch
            {
                // Any failure, including RptNoDataException, disposes the data set and clears
                // DataSet before rethrowing, even for a set assigned before the call.
                if (dataSet != null)
                {
                    dataSet.Dispose();
                    this.DataSet = null;
                }
                throw;
            }
        }


    } // class ChartReportBase


} // namespace Pellavo.Report.Core
