namespace Caltevan.XtraEditors
{
	using DevExpress.Data.Filtering;
	using DevExpress.XtraEditors.ListControls;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.Utils;
	using Caltevan.Data.Rules;
	using System.Text.RegularExpressions;

	/// <summary>
	/// LookDynListDataAdapter.
	/// </summary>
	public class LookDynListDataAdapter : LookUpListDataAdapter
	{
		/// <summary>
		/// LookDynListDataAdapter.
		/// </summary>
		/// <param name="item"></param>
		public LookDynListDataAdapter(RepositoryItemLookDynEdit item) : base(item)
		{
		}
	
		/// <summary>
		/// Replacement for original method.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="recordIndex"></param>
		/// <returns></returns>
		public override string GetCellString(LookUpColumnInfo column, int recordIndex) 
		{
			string displayValue = base.GetCellString(column, recordIndex);
			// Converting to display strings must be handled 
			// for text field types only.
			if (column.FormatType == FormatType.None)
			{
				RepositoryItemLookDynEdit lookUp = Item as RepositoryItemLookDynEdit;
				// Use db display value which may have several languages
				// but return that one used by UI culture.
				if (lookUp != null
					&& LangConfig.UseMultiLanguage
					&& lookUp.HandleLanguages)
				{
					string uiDisplayValue = Caltevan.Data.Rules.LangHandler.GetDisplayText(displayValue);
					if (uiDisplayValue != null)
					{
						return uiDisplayValue;
					}
				}
			}
			return displayValue;
		}

		/// <summary>
		/// Replacement for original method.
		/// </summary>
		/// <returns></returns>
		protected override string CreateFilterExpression() 
		{
			// An empty prefix means no filter, so the full list is shown.
			if (string.IsNullOrEmpty(FilterPrefix)) 
			{
				return string.Empty;
			}
			RepositoryItemLookDynEdit lookUp = Item as RepositoryItemLookDynEdit;
			// Assumes the item is always a RepositoryItemLookDynEdit, which is what the
			// constructor requires.
			if (lookUp.FilterModeEx == FilterModeEx.TaxonName)
			{
				string namePattern = ToTaxonNameSearch(FilterPrefix);
				return new BinaryOperator(FilterField, namePattern + "%", 
				BinaryOperatorType.Like).ToString();
			}
			else if(lookUp.FilterModeEx == FilterModeEx.MultiLike)
			{
				// Each space becomes a wildcard before the word, so "ros ca." gives "ros% ca%",
				// which matches any prefixes in order.
				string namePattern = FilterPrefix.TrimEnd('.').Replace(" ", "% ");
				return new BinaryOperator(FilterField, namePattern + "%", 
				BinaryOperatorType.Like).ToString();
			}
			else
			{
				return base.CreateFilterExpression();
			}
		}

		/// <summary>
		/// Creates db taxon name search string from user's input.
		/// </summary>
		/// <param name="taxonName"></param>
		/// <returns></returns>
		private static string ToTaxonNameSearch(string taxonName)
		{
			bool isStartWithX = Caltevan.Data.Rules.Field.ToString(taxonName)
				.StartsWith("X", System.StringComparison.CurrentCulture);

			// Chekc whether taxon name might be a hybrid name.
			string searchName = TranslateHybridName(taxonName);
			if (searchName.Length > 0)
			{
				// Convert trailing '.' and replaces spaces with wildcard.
				searchName = searchName.TrimEnd('.').Replace(" ", "% ");
				// Check case when x belongs to exact species name.
				if (isStartWithX) 
				{
					// A leading capital X the user typed is restored after hybrid translation, so
					// a name that truly begins with X still matches.
					searchName = 'X' + searchName.Substring(1);
				}
			}
			return searchName;
		}

		/// <summary>
		/// Translate hybrid name if any.
		/// </summary>
		/// <param name="taxonName"></param>
		/// <returns></returns>
		static string TranslateHybridName(string taxonName)
		{
			taxonName = taxonName.Trim();
			if (taxonName.StartsWith("x ", System.StringComparison.OrdinalIgnoreCase)) 
			{
				// A leading "x " is a hybrid mark: "x Abc" becomes "× Abc".
				taxonName = taxonName.Remove(0, 2).Insert(0, "× ");
			}
			else if (taxonName.EndsWith(" x", System.StringComparison.OrdinalIgnoreCase))
			{
				taxonName = taxonName.Substring(0, taxonName.Length - 2) + " ×";
			}
			else if (taxonName.Equals("x", System.StringComparison.OrdinalIgnoreCase))
			{
				taxonName = "×";
			}
			// An inner standalone " x " is also treated as a hybrid mark, in any case.
			return Regex.Replace(taxonName, " x ", " × ", 
				RegexOptions.IgnoreCase);
		}
	}
}
