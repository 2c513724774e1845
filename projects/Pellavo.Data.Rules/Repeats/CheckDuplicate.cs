/*
 * Reports likely duplicate rows in several tables as plain text and changes no data. RunTask
 * starts the worker. On the worker thread, backgroundWorker_DoWork opens one connection, runs six
 * grouped count queries in a fixed order through ExecuteAndTransform, and joins the formatted
 * tables they return. It sends the combined text, or a no-entries message when every query came
 * back empty, through ReportProgress with -1 as the progress value. Each instance runs one job at
 * a time, and Dispose releases the worker.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class CheckDuplicate : SystemTaskBase, ISystemTask, IDisposable
	{
		/// <summary>
		/// One worker serves every run. It is created with the instance and set to null by Dispose,
		/// so no method should be called after disposal.
		/// </summary>
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public CheckDuplicate(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
		/// A call made while a run is in progress is ignored, not queued. Otherwise conditions
		/// reaches DoWork as e.Argument.
		/// </summary>
		public void RunTask(QbConditions conditions)
		{
			if (backgroundWorker.IsBusy)
				return;

			backgroundWorker.RunWorkerAsync(conditions);
		}

		/// <summary>
		/// CancelAsync only raises the worker's CancellationPending flag and does not interrupt a
		/// query that is running.
		/// </summary>
		public void StopTask()
		{
			if (backgroundWorker.IsBusy)
				backgroundWorker.CancelAsync();
		}

		void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			backgroundWorker.ReportProgress(0, string.Empty);
			backgroundWorker.ReportProgress(-1, "Checking possible duplicate information:" + Environment.NewLine);

			QbConditions conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();

			using (DataSetAccess dataSetAccess = new DataSetAccess(base.DbSettings))
			{
				IDbConnection conn = dataSetAccess.DbConnection;
				IDbCommand cmd = SqlBuilder.DbCommand(dataSetAccess.DbProviderType);
				cmd.CommandType = CommandType.Text;
				// All six statements share this one command, and each gets twice the configured
				// timeout.
				cmd.CommandTimeout = base.DbSettings.CommandTimeout * 2;
				cmd.Connection = conn;
				try
				{
					DataSetAccess.OpenConnection(conn);

					string outputText = string.Empty;

					// Each call replaces cmd.CommandText and returns an empty string when its
					// query finds no rows, so outputText stays empty only if all six queries found
					// nothing.
					outputText += this.ExecuteAndTransform(cmd, 
					@"select count(*) as NumberOfDuplicateCollCat, CatTitle from CollCat where CatTitle in 
					(select temp.CatTitle from (select distinct CatTitle, count(*) as count from CollCat group by CatTitle) as temp where count > 1) group by CatTitle;");

					outputText += this.ExecuteAndTransform(cmd, 
					@"select count(*) as NumberOfDuplicateCollObject, CollID, ValFindnr, ValNr from CollObject
					where CollID in (select distinct CollID from CollObject)
					group by CollObject.CollID, CollObject.ValFindnr, CollObject.ValNr having count(*) > 1;");

					outputText += this.ExecuteAndTransform(cmd, 
					@"select count(*) as NumberOfSamePicturePatNo, PicturePatNo from CollObject group by PicturePatNo having count(*) > 1;");

					outputText += this.ExecuteAndTransform(cmd, 
					@"select count(*) as NumberOfDuplicateContact, LastName, FirstName from Contact group by LastName, FirstName having count(*) > 1;");

					outputText += this.ExecuteAndTransform(cmd, 
					@"select count(*) as NumberOfDuplicateCollRights, CollectName from CollRights group by CollectName having count(*) > 1;");

					outputText += this.ExecuteAndTransform(cmd, 
					@"select CollSite.CollectorID, Contact.LastName, Contact.FirstName, count(*) as NumberOfDuplicateCollSite from CollSite inner join Contact on Contact.ID=CollSite.CollectorID group by CollectorID, LastName, FirstName having count(*) > 1;");

					// Output.
					if (outputText.Length > 0)
					{
						backgroundWorker.ReportProgress(-1, "INFORMATION: ");
						backgroundWorker.ReportProgress(-1, "Make sure that the result set belows reflects existing data." + Environment.NewLine);
						backgroundWorker.ReportProgress(-1,  outputText);
					}
					else
					{
						backgroundWorker.ReportProgress(-1, "No table entries found." + Environment.NewLine);
					}
				}
				catch { throw; }
				finally
				{
					// This runs whether the queries succeed or throw, so the command is disposed
					// and the connection closed before any exception leaves DoWork.
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
		}

		/// <summary>
		/// Runs sql on the open cmd and renders the result as a text table: a header line of column
		/// names, one line per row, each cell followed by " | ", then a blank line. Each cell is
		/// padded to the longer of its column name and 18 characters. For example, values under
		/// NumberOfDuplicateContact (24 characters) pad to 24, and values under LastName pad to 18.
		/// Longer values are not cut, and an empty result gives an empty string.
		/// </summary>
		string ExecuteAndTransform(IDbCommand cmd, string sql)
		{
			String result = string.Empty;

			int padWidth = 18; // Width of output column using padding.
			DataTable returnedDataTable = new DataTable();
			cmd.CommandText = sql;
			returnedDataTable.Load(cmd.ExecuteReader());

			if (returnedDataTable.Rows.Count > 0)
			{
				foreach (DataColumn col in returnedDataTable.Columns)
				{
					string colName = col.ColumnName;
					if (colName.Length < padWidth)
						colName = colName.PadRight(padWidth, ' ');

					result += colName + " | ";
				}
				result += Environment.NewLine;
				foreach (DataRow row in returnedDataTable.Rows)
				{
					string content;
					int columnWidth;
					int kind;
					foreach (DataColumn col in returnedDataTable.Columns)
					{
						content = row[col].ToString();
						// In a column named CataloguingStatus, an integer value is shown as its
						// EventKind name. If no enum member has that value, the number is kept,
						// and a non-numeric value is left unchanged.
						if (col.ColumnName == "CataloguingStatus" && int.TryParse(content, out kind))
							content = Enum.GetName(typeof(EventKind), kind) ?? content;

						columnWidth = col.ColumnName.Length;
						if (columnWidth < padWidth)
							columnWidth = padWidth;

						if (content.Length < columnWidth)
							content = content.PadRight(columnWidth, ' ');

						result += content + " | ";
					}
					result += Environment.NewLine;
				}
				result += Environment.NewLine;
			}
			return result;
		}

		void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		public BackgroundWorker GetWorkerThread()
		{
			return backgroundWorker;
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose(true) releases the worker, and setting the field to null makes a second call do
		/// nothing.
		/// </summary>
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
