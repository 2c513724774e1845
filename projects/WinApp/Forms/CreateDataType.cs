namespace WinApp.Forms
{
	/// <summary>
	/// The data a label report creates: labels, labels with a header, the header only, and the
	/// checklist, pick, envelope and return lists. LabelForm filters one view per kind.
	/// </summary>
	public enum CreateDataType
	{
		Label,
		LabelWithHeader,
		LabelWithHeaderOnly,
		CheckList,
		Pick,
		Envelope,
		Return
	}
}
