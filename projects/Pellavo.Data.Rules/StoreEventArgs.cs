using System;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Specifies an event argument specific to a store operation.
	/// </summary>
	public class StoreEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are set once here; their setters are private, so they cannot change later.
		/// </summary>
		public StoreEventArgs(int count, int percent)
		{
			this.Count = count;
			this.Percent = percent;
		}

		#region Properties

		private int countValue;
		/// <summary>
		/// Current count of an organization or a data container.
		/// </summary>
		public int Count
		{
			get { return this.countValue; }
			private set { this.countValue = value; }
		}

		private int percentValue;
		/// <summary>
		/// Current processed percent of a data container.
		/// </summary>
		public int Percent
		{
			get { return this.percentValue; }
			private set { this.percentValue = value; }
		}

		#endregion
	}
}
