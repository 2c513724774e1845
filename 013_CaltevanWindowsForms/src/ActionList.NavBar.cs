using System.ComponentModel;
using DevExpress.XtraNavBar;

namespace Caltevan.Windows.Forms
{
	///<summary>Navigation-bar items (the main form's navigation links) attached to actions.</summary>
	public partial class ActionList
	{
		partial void HookOther(Component item)
		{
			NavBarItem navItem = item as NavBarItem;
			if ( navItem != null ) navItem.LinkClicked += (sender, e) => Item_Click(navItem, e);
		}

		partial void ApplyOther(Component item, Action action, bool enabled)
		{
			NavBarItem navItem = item as NavBarItem;
			if ( navItem == null ) return;

			navItem.Enabled = enabled;
			navItem.Visible = action.Visible;
			if ( action.Text.Length > 0 ) navItem.Caption = action.Text;
			if ( action.Hint != null ) navItem.Hint = action.Hint;
			if ( action.Image != null ) navItem.SmallImage = action.Image;
		}
	}
}
