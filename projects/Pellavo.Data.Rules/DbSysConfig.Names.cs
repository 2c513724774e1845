namespace Pellavo.Data.Rules
{
  public static partial class DbSysConfig
  {
    // Section of the system summary (GetSysInfoEx).
    private const string SECTION_SYSTEM = "System";

    // Parts of an assembly's display name.
    private const string ASM_VERSION = ", Version";
    private const string ASM_CULTURE = ", Culture";
    private const string ASM_CULTURE_NEUTRAL = ", Culture=neutral";
    private const string ASM_PUBLIC_KEY = ", PublicKeyToken";

    // The stored licence date of a database whose licence period has not started yet, and the
    // format in which the licence date is kept.
    private const string LICENSE_DATE_NEW = "NEW";
    private const string LICENSE_DATE_FORMAT = "yyyy-MM-dd";
  }

  /// <summary>
  /// Separators of the stored system signatures.
  /// </summary>
  public static class DbSqlStore
  {
    /// <summary>Separates the add-on assembly signature from the system one.</summary>
    public const string ADDON_DELIMITER = ";";
  }

  /// <summary>
  /// A record of named values in sections and groups, written as text one value a line.
  /// </summary>
  public class DataRecord
  {
    private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

    /// <summary>
    /// Adds the value under section, group and key; returns false, adding nothing, for an empty
    /// value.
    /// </summary>
    public bool Add(string section, string group, string key, string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return false;
      }
      text.Append(section).Append(" / ").Append(group).Append(" / ").Append(key).Append(": ").Append(value).AppendLine();
      return true;
    }

    public override string ToString()
    {
      return text.ToString();
    }
  }
}
