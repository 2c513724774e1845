/*
 * Sets ValDonorType to 1 on the CollObject rows picked by the caller's conditions, using one
 * UPDATE on the worker thread. RunTask hands the conditions to backgroundWorker_DoWork, which
 * turns the DonorNumber and WithDonorType conditions into a WHERE clause. It then runs the
 * statement and reports the number of affected rows through ReportProgress with -1. Conditions
 * with other field names, or whose UseConditionData is false, add nothing.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class CopyDonorType : SystemTaskBase, ISystemTask, IDisposable
	{
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public CopyDonorType(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
		}

		public void Init(string productVersion)
		{ }

		/// <summary>
		/// A second call while an update is running is ignored.
		/// </summary>
		public void RunTask(QbConditions conditions)
		{
			if (backgroundWorker.IsBusy)
				return;

			backgroundWorker.RunWorkerAsync(conditions);
		}

		public void StopTask()
		{
			if (backgroundWorker.IsBusy)
				backgroundWorker.CancelAsync();
		}

		void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			backgroundWorker.ReportProgress(0, string.Empty);
			backgroundWorker.ReportProgress(-1, "Copy Donor Type from Donor Number...");

			QbConditions conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();

			string sql = string.Empty;

			// Clauses are joined with AND in condition order. For example, DonorNumber 42 followed
			// by WithDonorType false gives "WHERE ValDonorNr = 42 AND ValDonorType = 0 AND
			// ValDonorType <> 1".
			for (int idx = 0; idx < conditions.Count; idx++)
			{
				QbCondition condition = conditions[idx];
				if (condition.UseConditionData())
				{
					// Where statement should be read: FieldName = Value
					if (condition.FieldName == "DonorNumber")
					{
						if (sql.Length > 0)
							sql += " AND ";

						// The value is parsed as a 64-bit integer and written with the invariant
						// culture, so only a number reaches the SQL text. A non-numeric value
						// throws here, and BackgroundWorker hands that exception to
						// RunWorkerCompleted in e.Error.
						sql += "ValDonorNr = " + Convert.ToInt64(condition.Value.ToString()).ToString(CultureInfo.InvariantCulture);
						sql += " AND ValDonorType = 0";
					}
					else
					if (condition.FieldName == "WithDonorType")
					{
						if (sql.Length > 0)
							sql += " AND ";

						// True selects rows whose type is already 1, and false selects rows with
						// any other value.
						bool value = (bool)Convert.ToBoolean(condition.Value);
						sql += value ? "ValDonorType = 1" : "ValDonorType <> 1";  
					}
				}
			}
			// With no usable condition no row is picked, so nothing is updated.
			if (sql.Length > 0)
				sql = "WHERE " + sql;
			else
				return;
			
			//Create the command
			using (DataSetAccess dataSetAccess = new DataSetAccess(base.DbSettings))
			{
				IDbConnection conn = dataSetAccess.DbConnection;
				IDbCommand cmd = SqlBuilder.DbCommand(dataSetAccess.DbProviderType);
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = base.DbSettings.CommandTimeout;
				cmd.Connection = conn;
				
				try
				{
					DataSetAccess.OpenConnection(conn);

					cmd.CommandText = "UPDATE CollObject SET ValDonorType = 1 " + sql;
					int numbAffectedRows = cmd.ExecuteNonQuery();

					backgroundWorker.ReportProgress(-1, numbAffectedRows.ToString() + " row/s was set donor type based on donor number.");
					backgroundWorker.ReportProgress(-1, "Done.");

				}
				catch { throw; }
				finally
				{
					// This runs after success or failure, so the connection is closed before any
					// exception leaves DoWork.
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);				
				}
			}
		}
		void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		public BackgroundWorker GetWorkerThread()
		{
			return backgroundWorker;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		void Dispose(bool disposing)
		{
			if (!disposing)
				return;

			if (backgroundWorker != null)
			{
				backgroundWorker.Dispose();
				backgroundWorker = null;
			}
		}
		#endregion
	}
}
