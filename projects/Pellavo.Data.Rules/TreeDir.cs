namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Direction in which a group tree text is built.
	/// </summary>
	public enum TreeDir
	{
		Root2Node = 0,
		Node2Root = 1
	}
}
