using System.Drawing;

/// <summary>
/// One navigation group of the main window, read from a MenuGroupTable row.
/// </summary>
internal sealed class MenuGroupInfo
{
	public MenuGroupInfo(int groupID, string text, bool expanded, Image image)
	{
		dx = groupID;
		dy = text;
		dz = expanded;
		ea = image;
	}

	public int dx { get; private set; }		// group id

	public string dy { get; private set; }		// text

	public bool dz { get; private set; }		// expanded

	public Image ea { get; private set; }		// image
}
