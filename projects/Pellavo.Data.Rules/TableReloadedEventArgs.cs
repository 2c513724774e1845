using System;
using System.Data;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public class TableReloadedEventArgs : EventArgs
	{
		#region construction and destruction

		/// <summary>
		/// Initializes a new instance of the TableReloadedEventArgs class
		/// </summary>
		public TableReloadedEventArgs(DataTable dataTable)
		{
			// The table is fixed at construction; the property has no public setter.
			this.DataTable_Set(dataTable);
		}

		#endregion

		#region properties

		private DataTable dataTable;

		/// <summary>
		/// 
		/// </summary>
		public DataTable DataTable
		{
			get { return this.dataTable; }
		}

		private void DataTable_Set(DataTable value)
		{
			this.dataTable = value;
		}

		#endregion
	}
}
