using System.Drawing;

/// <summary>
/// One navigation group of the main window, read from a MenuGroupTable row.
/// </summary>
internal sealed class MenuGroupInfo
{
	public MenuGroupInfo(int groupID, string text, bool expanded, Image image)
	{
		GroupID = groupID;
		Text = text;
		Expanded = expanded;
		Image = image;
	}

	public int GroupID { get; private set; }

	public string Text { get; private set; }

	public bool Expanded { get; private set; }

	public Image Image { get; private set; }
}
