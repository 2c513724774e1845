/*
 * Resolves the DataTable behind a grid or editor data source, and declares the shared enums,
 * interface and delegate that the editors in this namespace work with. Common.CurrentDataTable is
 * the only code with behaviour here. It accepts a table, a view or a BindingSource whose source is
 * a table, view or DataSet, and returns null for anything else. The remaining types are contracts
 * only: input kinds, filter modes, language edit kinds, a formatter interface and the event
 * signature for filling lookup tables.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Caltevan.XtraEditors
{
	//---------------------------------------------------------------------------
	// Common Class
	//---------------------------------------------------------------------------
	internal sealed class Common
	{
		//-----------------------------------------------------------------------

		internal static System.Data.DataTable CurrentDataTable(object datasource)
		{
			// A null data source matches none of the type checks and falls through to the final
			// null.
			if (datasource is System.Data.DataTable) 
			{
				return (System.Data.DataTable)datasource;
			}
			else if (datasource is System.Data.DataView) 
			{
				// A DataView yields its underlying Table, so callers get every row, not just the
				// view's filtered or sorted subset.
				return ((System.Data.DataView)datasource).Table;
			}
			else if (datasource is System.Windows.Forms.BindingSource) 
			{
			    // A BindingSource is unwrapped one level only; a BindingSource nested inside
			    // another matches none of the inner checks and returns null.
			    System.Windows.Forms.BindingSource src = (System.Windows.Forms.BindingSource)datasource;
				
				datasource = src.DataSource;

				if (datasource is System.Data.DataTable) 
				{
					return (System.Data.DataTable)datasource;
				}
				else if (datasource is System.Data.DataView) 
				{
					return ((System.Data.DataView)datasource).Table;
				}
				else if (datasource is System.Data.DataSet) 
				{
					// For a DataSet the BindingSource's DataMember names the table; a name with no
					// matching table makes the Tables indexer return null.
					return ((System.Data.DataSet)datasource).Tables[src.DataMember];
				}

				return null;
			}
			
			return null;
		}
		
		//-----------------------------------------------------------------------
	}
	//---------------------------------------------------------------------------

	#region --- LookUp Edit / Control ---

	#region --- FillLookUpTableEventHandler ---

	public delegate void FillLookUpTableEventHandler(object sender, FillLookUpTableEventArgs e);

	#endregion

	//---------------------------------------------------------------------------
	#endregion

	#region --- IInputEditFormatter ---

	#region --- InputData ---

	//---------------------------------------------------------------------------
	//  InputData
	//---------------------------------------------------------------------------
	public enum InputData
	{
		/// <summary>
		/// Values are explicit and grouped in tens, leaving gaps. Casting an int from a gap, such
		/// as 6, gives an undefined member, and renumbering would change what any stored or cast
		/// value means.
		/// </summary>
		All            = 0,
		Number         = 1,
		Int            = 2,
		Real           = 3,
		Money          = 4,
		AlphaNumber    = 5,
		Date           = 10,
		Time           = 11,
		DateTime       = 12,
		TimeRange      = 13,
		Year           = 14,
		DatePartial    = 15,
		Phone          = 20,
		EMail          = 21,
		Latitude       = 22, // +60.3942,  60 12 24
		Longitude      = 23, // +7.3942,  7 12 24
		Mod10          = 30,
		Mod11          = 31, // 1234567873
		BankAccount    = 32, // 1234.56.78903
		OrgNum         = 33,
		Fnr            = 34,
		KID            = 35,
		UserDefined    = 99
	}
	//---------------------------------------------------------------------------
	#endregion

	#region --- InputEditFormatter ---

	//---------------------------------------------------------------------------
	//  InputEditFormatter
	//---------------------------------------------------------------------------
	public interface IInputEditFormatter
	{
		/// <summary>
		/// FormatOutput turns a value into display text, while FormatInput parses typed text back
		/// into a value.
		/// </summary>
		string FormatOutput(object o);
		object FormatInput (string s);
		bool   IsCharValid (char c);
		// ------------------
		string FilterChars { get; set; }
		string FilterCharsDefault { get; set; }
		string FormatExpr { get; set; }
		string FormatExprDefault { get; set; }
		int    FixLength { get; set; }
		Regex  RegExpr { get; }
		// ------------------
	}
	//---------------------------------------------------------------------------
	#endregion

	#region --- FilterModeEx ---

	//---------------------------------------------------------------------------
	//  FilterModeEx
	//---------------------------------------------------------------------------
	public enum FilterModeEx
	{
		/// <summary>
		/// Values 0 to 3 are explicit, so a stored or cast int keeps its meaning only while these
		/// numbers stay unchanged.
		/// </summary>
		None = 0,
		TaxonName = 1,
		MultiLike = 2,
		Bullet = 3,
	}
	//---------------------------------------------------------------------------
	#endregion

	//---------------------------------------------------------------------------
	#endregion

	#region --- LangEditType ---

	public enum LangEditType 
	{
		Text = 0,
		Memo = 1,
		MemoEx = 2,
		Combo = 3, 
		// The combo box editor's list: items only, or items and free text; both edit in the combo.
		IdOnly = Combo,
		IdText = Combo,
	}

	#endregion
}
