using System;
using System.Data;

using Pellavo.Data;

namespace Pellavo.Data.Common {
/// <summary>
/// Represents strongly named DataRow class.
///</summary>	
public class StockCountry2Div01ViewRow : DataRow {
	#region Constructors.
	/// <summary>
	/// Rows are built only by the owning table through a DataRowBuilder, so callers get instances
	/// from the table's NewRow rather than by constructing them.
	/// </summary>
	internal StockCountry2Div01ViewRow(DataRowBuilder rb) : base(rb) {
	}
	#endregion
	
	/// <summary>
	/// Strongly defined return of new StockCountry2Div01View Table.
	///</summary>
	public StockCountry2Div01View Table {
		// The cast throws InvalidCastException if the row belongs to a table of another type.
		get { return ((StockCountry2Div01View)base.Table); }
	}
	/// <summary>
	/// Strongly defined return of new CountryCode property.
	///</summary>
	public System.Object ValCountryCode {
		// Values come back as object, so a missing value reads as DBNull.Value rather than null
		// and callers must test for it before casting.
		get { return this[Table.ColCountryCode]; }
		set { this[Table.ColCountryCode] = value; }
	}
	/// <summary>
	/// Strongly defined return of new Div1ID property.
	///</summary>
	public System.Object ValDiv1ID {
		get { return this[Table.ColDiv1ID]; }
		set { this[Table.ColDiv1ID] = value; }
	}
	/// <summary>
	/// Strongly defined return of new Div2ID property.
	///</summary>
	public System.Object ValDiv2ID {
		get { return this[Table.ColDiv2ID]; }
		set { this[Table.ColDiv2ID] = value; }
	}
	/// <summary>
	/// Strongly defined return of new Div1Name property.
	///</summary>
	public System.Object ValDiv1Name {
		get { return this[Table.ColDiv1Name]; }
		set { this[Table.ColDiv1Name] = value; }
	}
	/// <summary>
	/// Strongly defined return of new Div2Name property.
	///</summary>
	public System.Object ValDiv2Name {
		get { return this[Table.ColDiv2Name]; }
		set { this[Table.ColDiv2Name] = value; }
	}
	/// <summary>
	/// Strongly defined return of new Official property.
	///</summary>
	public System.Object ValOfficial {
		get { return this[Table.ColOfficial]; }
		set { this[Table.ColOfficial] = value; }
	}
}
}
