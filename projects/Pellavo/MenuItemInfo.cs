using System.Drawing;

/// <summary>
/// One navigation item of the main window, read from a MenuItem01View row: its group, id, text,
/// display and enabled flags, and the assembly and class of the screen it opens.
/// </summary>
internal sealed class MenuItemInfo
{
	public MenuItemInfo(int groupID, int itemID, string text, bool display, bool enabled, string assembly, string className, Image image)
	{
		GroupID = groupID;
		ItemID = itemID;
		Text = text;
		Display = display;
		Enabled = enabled;
		Assembly = assembly;
		ClassName = className;
		Image = image;
	}

	public int GroupID { get; private set; }

	public int ItemID { get; private set; }

	public string Text { get; private set; }

	public bool Display { get; private set; }

	public bool Enabled { get; private set; }

	public string Assembly { get; private set; }

	public string ClassName { get; private set; }

	public Image Image { get; private set; }
}
