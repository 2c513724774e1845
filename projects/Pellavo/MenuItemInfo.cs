using System.Drawing;

/// <summary>
/// One navigation item of the main window, read from a MenuItem01View row: its group, id, text,
/// display and enabled flags, and the assembly and class of the screen it opens.
/// </summary>
internal sealed class MenuItemInfo
{
	public MenuItemInfo(int groupID, int itemID, string text, bool display, bool enabled, string assembly, string className, Image image)
	{
		ca = groupID;
		cb = itemID;
		cc = text;
		cd = display;
		ce = enabled;
		cf = assembly;
		cg = className;
		ch = image;
	}

	public int ca { get; private set; }		// group id

	public int cb { get; private set; }		// item id

	public string cc { get; private set; }		// text

	public bool cd { get; private set; }		// display

	public bool ce { get; private set; }		// enabled

	public string cf { get; private set; }		// assembly

	public string cg { get; private set; }		// class

	public Image ch { get; private set; }		// image
}
