/*
 * Rewrites stored images at a resolution the caller gives, on a background worker. RunTask hands
 * the query conditions to OnDoWork. OnDoWork takes a resolution and a type-conversion flag out of
 * them and adds a size condition. It then reads the matching image IDs and, one row at a time,
 * loads each image, prepares it again through ImageHandler and writes the image columns back.
 * StopTask only requests cancellation, which OnDoWork acts on every ten rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
	public class RefreshImage : SystemTaskBase, ISystemTask, IDisposable
	{
		/// <summary>
		/// The one worker that RunTask, StopTask and GetWorkerThread all use; the constructor wires
		/// OnDoWork to it, and Dispose releases it and sets it to null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshImage(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new DoWorkEventHandler(this.OnDoWork);
		}

		public void Init(string productVersion)
		{
		}

		public void RunTask(QbConditions conditions)
		{
			// A second start while the worker is running is dropped without notice, because
			// RunWorkerAsync throws on a busy worker.
			if (this.worker.IsBusy)
			{
				return;
			}
			this.worker.RunWorkerAsync(conditions
				);
		}

		public void StopTask()
		{
			if (this.worker.IsBusy)
			{
				this.worker.CancelAsync();
			}
		}

		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			ImageTableRow targetRow;
			QbConditions conditions;
			QbCondition condition;
			QbCondition sizeCondition;
			int index;
			ImageTable sourceTable;
			int pending = 0;
			int conditionIndex;
			ImageTable targetTable;
			int count;
			DataSetAccess dataAccess;
			bool convertType;
			int resolution
				;
			string fixedType;
			int batchSize
				= 10;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			int minSize;
			IDbCommand command;
			ImageTableRow sourceRow;
			string imageType;
			int? requestedResolution;
			requestedResolution = default(int?
				);
			convertType = false
				;
			conditions = (e.Argument as QbConditions);
			if (
				object
				.ReferenceEquals(conditions, null)
				)
			{
				conditions = new QbConditions();
			}
			// The loop walks the conditions from the end, so removing the current one cannot shift
			// an entry that has not been visited yet.
			for (
				conditionIndex = 
					((Collection<QbCondition>)conditions).Count - 1
				; 
				conditionIndex >= 0
				; 
				conditionIndex--
				)
			{
				condition = ((Collection<QbCondition>)conditions)[conditionIndex];
				if (condition
					.UseConditionData()
				)
				{
					// Both option conditions are taken out of the list, so only the remaining ones
					// reach the where clause built below.
					if (condition.FieldName == fn.bhn(1642953548))
					{
						requestedResolution = (int?)
							condition
							.Value;
						((Collection<QbCondition>)conditions).Remove(condition);
					}
					else if (condition.FieldName == fn.bhn(1642953539))
					{
						convertType = System.Convert.ToBoolean(condition
							.Value);
						((Collection<QbCondition>)conditions).Remove(condition);
					}
				}
			}
			// The resolution is required; without it the method throws before any data is read,
			// and the worker reports the exception as its completion error.
			if (!
				requestedResolution.HasValue
				)
			{
				throw new SystemTaskException(Resources.SYSTASK_IMAGERES
					);
			}
			resolution = requestedResolution.Value;
			// This is the threshold for the added size condition; for example, a resolution of 3
			// gives 3,000,000.
			minSize = resolution * 1000000;
			// When conversion is requested, one fixed type string is used for every image instead
			// of each row's stored type.
			fixedType = convertType
				?
				fn.bhn(1642945316
					)
				: null
				;
			sizeCondition = new QbCondition();
			sizeCondition.Id = 
				fn.bhn(1642953581
					);
			sizeCondition.IsSelected = true
				;
			sizeCondition.FieldName = 
				fn.bhn(1642953581
					);
			sizeCondition.FieldType = 
				(DataType)11
				;
			sizeCondition.Operator = 
				(OperatorType)256L
				;
			sizeCondition.Value = minSize;
			((Collection<QbCondition>)conditions).Add(sizeCondition
				);
			command = BuildSQLWhere(DbSettings, conditions, 
				null
				);
			dataAccess = new DataSetAccess(DbSettings, false
				);
			targetTable = new ImageTable();
			sourceTable = new ImageTable
				();
			foreach (DataColumn column
				in
				targetTable.Columns
				)
			{
				column.AllowDBNull = true;
			}
			// The source table selects only ImageID, so the seek fetches just the IDs; AllowDBNull
			// lets rows whose other columns are unfilled be held.
			foreach (DataColumn column
				in
				sourceTable.Columns
				)
			{
				column.AllowDBNull = true;
				SqlBuilder.SetColSelect(column
					, false
					);
			}
			SqlBuilder.SetColSelect(sourceTable.ColImageID, true
				);
			// One target row is reused for every image, and the loop resets its image columns to
			// DBNull before each load so nothing carries over from the previous image.
			targetRow = targetTable.NewRow();
			targetTable.AddRow(targetRow
				);
			{
				{
					try
					{
						DataSetRules.SeekDataDirect(DbSettings, sourceTable
							, command, null
							);
						for (
							count = sourceTable
							.Count, index = 0
							; index < count; index++
							)
						{
							sourceRow = sourceTable[index
								];
							targetRow.ValImageID = sourceRow
								.ValImageID;
							targetRow.ValImageFull = System.
								Convert.DBNull;
							targetRow.ValImageThumb = System.
								Convert.DBNull;
							targetRow.ValImageProps = System.
								Convert.DBNull;
							dataAccess.GetFieldData(targetRow, 
															new DataColumn[] {
																		targetRow.Table.ColImageFull
																		, targetRow.Table.ColImageThumb
																		, targetRow.Table.ColImageType
																		, targetRow.Table.ColImageProps
															}
							);
							imageType = ((fixedType != null)
								? fixedType
								:
								Field.ToString(targetRow.ValImageType))
								;
							ImageHandler.OpenAndPrepImageData(targetRow, (
							  byte[])targetRow.ValImageFull
								, resolution, string.Empty
								, imageType
								);
							// Each row is written back as soon as it is prepared, so batchSize
							// here only sets how often progress is reported and cancellation is
							// checked.
							dataAccess.SetFieldData(targetRow, (
							  new DataColumn[] {
																		 targetRow.Table.ColImageFull
																		 , targetRow.Table.ColImageThumb
																		 , targetRow.Table.ColImageSizePix
																		 , targetRow.Table.ColImageSizeByte
																		 , targetRow.Table.ColImageType
																		 , targetRow.Table.ColImageProps}
							)
								);
							pending++;
							if (
								pending >= batchSize || index == count
								-
								1
								)
							{
								// For example, with 25 rows, reports go out after rows 10, 20 and
								// 25 as 40, 80 and 100 percent. When there are no rows the loop
								// never runs, so count is never used as a zero divisor.
								worker.ReportProgress((int)
									(
									(index
									+
									1
									) * 100 / count)
									, 
									((index + 1) + 
									fn.bhn(1642937537) + count
									).ToString()
									);
								pending = 0;
								if (worker.
									CancellationPending
									)
								{
									e.Cancel = true;
									return;
								}
							}
						}
					}
					finally
					{
						((MarshalByValueComponent)sourceTable).Dispose();
						((MarshalByValueComponent)targetTable).Dispose();
						dataAccess.Dispose();
					}
				}
			}
		}

		public BackgroundWorker GetWorkerThread()
		{
			return this.worker;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			// The null check makes a repeated Dispose harmless.
			if (this.worker != null)
			{
				this.worker.Dispose();
				this.worker = null;
			}
		}
	}
}
