using System;

namespace Pellavo.Data.Rules
{
  public partial class DataColumnTableRules
  {
    // Prefix of the field name of an attribute column with no attribute type.
    private const string Workgroup = DataElemName.WKG_GENERAL;
    // Removed from a column name when its field name is made.
    private const string Dot = ".";
    // The stored yes and no values, and the other ways they may be typed.
    private const string YesValue = "1";
    private const string YesText = "yes";
    private const string TrueText = "true";
    private const string NoValue = "0";
    private const string NoText = "no";
    private const string FalseText = "false";
    // Blank removed from a multiple code value before it is split on ValSep.
    private const string Blank = " ";
    private const string ValSep = ",";
    // A colour is shown as its name followed by the HTML colour in brackets.
    private const string HtmlColourOpen = "(";
    private const string HtmlColourClose = ")";
    // No key read yet, so the first row always starts a new pivot row.
    private const string NoKey = null;
    // Name of the unique key constraint of a pivot table.
    private const string Workgroup_UK = "Workgroup_UK";
  }

  /// <summary>
  /// Formats of attribute columns.
  /// </summary>
  public static class DataColumnFormat
  {
    /// <summary>Format of a decimal column with no format of its own.</summary>
    public const string DefaultDecimal = "0.00";
  }

  /// <summary>
  /// Parts of the generated field names of attribute columns.
  /// </summary>
  public static class DataElemName
  {
    public const string WKG_GENERAL = "Wkg";
    public const string WKG_LOCATION = "WkgLoc";
    public const string WKG_SAMPLING = "WkgSmp";
    public const string WKG_RELATIONSHIP = "WkgRel";
    public const string DBNAME_DELIMITER = "_";
  }
}
