namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Texts used by the accession and IPEN number rules of collection objects.
	/// </summary>
	public static class ApplData
	{
		// Special configurations (DbSysConfig.UseSpecialConfig): assign IPEN numbers from the
		// accession number, and write the plain accession number into the IPEN number.
		public const string TextAssignYearless = Constants.CONFIGEX_IPEN;
		public const string TextDontUpdateIpen = Constants.CONFIGEX_IPEN_NO;

		// Restriction part of a new IPEN number (not restricted).
		public const string IPEN_01_PREFIX = "N";

		// A lone dash stands for no IPEN number.
		public const string TextOneDash = "-";
		// Line breaks are removed from project ids.
		public const string TextCR = "\r";

		// Parts of the origin text built from locality, contact and sample numbers.
		public const string TextProtect = "***";
		public const string TextSentenceDelimiter = ", ";
		public const string TextSampleInter = "Ind. ";
		public const string TextPopulationNo = "Pop. ";
		public const string TextSpecimen = "/";
		public const string TextOriginInter = ", ";
		public const string TextSwedenSeCode = "SE";

		// Parts of the regular expressions that split accession and item numbers: the collection
		// code, the codes of the number formats, and the item number group.
		public const string TextAccNoCollSample = "{0}";
		public const string TextConstractCharYear = "%y";
		public const string TextConstractCharAccTypeProv = "%P";
		public const string TextFlagYearless = "?";
		public const string TextDotBackslash1Question = ".\\1?";
		public const string TextGroupItemNo = "itemno";
		public const string TextItemNoY = "(?<itemno>[a-z]+)";
		public const string TextItemNoN = "(?<itemno>\\d+)";
	}
}
