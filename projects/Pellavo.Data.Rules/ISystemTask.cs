/*
 * Contract for a task that is initialized with a product version, run with query conditions, and
 * stopped.
 */
using System.Runtime.CompilerServices;
using global::System.Collections;
using global::System.ComponentModel;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
	public interface ISystemTask
	{
		void Dispose();

		BackgroundWorker GetWorkerThread();

		void Init(string productVersion);

		void RunTask(QbConditions condtions);

		void StopTask();
	}
}
