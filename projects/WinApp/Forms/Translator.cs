namespace WinApp.Forms
{
	/// <summary>Keys of texts that are looked up through the Translator.</summary>
	public static class TransKey
	{
		public const string SEPERATOR = "SEPERATOR";
	}

	/// <summary>Looks a key up in the screens' string resources; an unknown key is returned as it is.</summary>
	public static class Translator
	{
		public static string Translate(string key)
		{
			return Strings.ResourceManager.GetString(key, Strings.Culture) ?? key;
		}
	}
}
