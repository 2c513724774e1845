namespace Caltevan.XtraEditors
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;

	/// <summary>
	/// FillLookUpTableEventArgs.
	/// </summary>
	public class FillLookUpTableEventArgs : ProcessNewValueEventArgs
	{
		/// <summary>
		/// Tells handlers to clear the filter only, as opposed to filling the list for display
		/// text.
		/// </summary>
		bool clear;   
		/// <summary>
		/// FillLookUpTableEventArgs.
		/// </summary>
		/// <param name="displayValue">Text to filter.</param>
		public FillLookUpTableEventArgs(object displayValue) 
			: base (displayValue)
		{
		}
		/// <summary>
		/// FillLookUpTableEventArgs.
		/// </summary>
		/// <param name="displayValue">Text to filter.</param>
		/// <param name="clear">Whether show popup list or only clear filtered values.</param>
		public FillLookUpTableEventArgs(object displayValue, bool clear)
			: base (displayValue)
		{
			this.clear = clear;
		}
		/// <summary>
		/// Show whole list or only clear filter in dataset.
		/// </summary>
		public bool Clear
		{
			get {return clear;}
			set {clear = value;}
		}
	}
}
