using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Holds the actions of a form and attaches them to its menu items, tool-strip items and
	/// buttons (SetAction). While the application is idle it raises each action's Update, so the
	/// attached items always show the current state. Enabled turns all its items off together.
	///</summary>
	public class ActionList : Component
	{
		private readonly ActionCollection m_actions;
		/// <summary>Each attached item and its action.</summary>
		private readonly Dictionary<Component, Action> m_items = new Dictionary<Component, Action>();
		private bool m_enabled = true;
		private bool m_showTextOnToolBar;
		private bool m_updating;
		private ToolTip m_toolTip;

		public ActionList()
		{
			m_actions = new ActionCollection(this);
			Application.Idle += new EventHandler(Application_Idle);
		}

		public ActionList(IContainer container) : this()
		{
			container.Add(this);
		}

		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ActionCollection Actions
		{
			get { return m_actions; }
		}

		public ImageList ImageList { get; set; }

		public object Tag { get; set; }

		///<value>Whether tool-strip buttons show the text beside their image.</value>
		public bool ShowTextOnToolBar
		{
			get { return m_showTextOnToolBar; }
			set
			{
				m_showTextOnToolBar = value;
				RefreshAll();
			}
		}

		///<value>While false, every attached item is disabled and no Update is raised on idle.</value>
		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				if ( value == m_enabled ) return;
				m_enabled = value;
				RefreshAll();
			}
		}
		#endregion

		///<summary>Attach an item (ToolStripItem, Control, ...) to an action; null detaches it.</summary>
		public void SetAction(Component item, Action action)
		{
			if ( item == null ) return;

			Action old;
			if ( m_items.TryGetValue(item, out old) )
			{
				m_items.Remove(item);
				if ( !m_items.ContainsValue(old) ) old.RemoveList(this);
			}
			else if ( action != null )
			{
				Hook(item);
			}

			if ( action == null ) return;
			m_items[item] = action;
			action.AddList(this);
			Apply(item, action);
		}

		///<summary>Raise Update of every action of the list.</summary>
		public void DoUpdates()
		{
			if ( m_updating ) return;
			try
			{
				// Update handlers may pump messages (Application.DoEvents), which raises Idle again.
				m_updating = true;
				List<Action> actions = new List<Action>(m_actions);
				foreach ( Action action in m_items.Values )
					if ( !actions.Contains(action) ) actions.Add(action);
				foreach ( Action action in actions ) action.DoUpdate();
			}
			finally
			{
				m_updating = false;
			}
		}

		internal void Refresh(Action action)
		{
			foreach ( KeyValuePair<Component, Action> entry in new List<KeyValuePair<Component, Action>>(m_items) )
				if ( entry.Value == action ) Apply(entry.Key, action);
		}

		private void RefreshAll()
		{
			foreach ( KeyValuePair<Component, Action> entry in new List<KeyValuePair<Component, Action>>(m_items) )
				Apply(entry.Key, entry.Value);
		}

		private void Hook(Component item)
		{
			ToolStripItem tsi = item as ToolStripItem;
			Control c = item as Control;
			if ( tsi != null ) tsi.Click += new EventHandler(Item_Click);
			else if ( c != null ) c.Click += new EventHandler(Item_Click);
			else if ( item is NavBarItem ) ((NavBarItem) item).LinkClicked += (sender, e) => Item_Click(item, e);
		}

		///<summary>Show the action's state on the item.</summary>
		private void Apply(Component item, Action action)
		{
			bool enabled = m_enabled && action.Enabled;

			ToolStripItem tsi = item as ToolStripItem;
			if ( tsi != null )
			{
				tsi.Enabled = enabled;
				tsi.Available = action.Visible;
				if ( tsi is ToolStripSeparator ) return;

				if ( action.Image != null ) tsi.Image = action.Image;
				if ( action.Hint != null ) tsi.ToolTipText = action.Hint;

				ToolStripMenuItem menuItem = tsi as ToolStripMenuItem;
				if ( menuItem != null )
				{
					if ( action.Text.Length > 0 ) menuItem.Text = action.EllipsesInMenu ? action.Text + "..." : action.Text;
					menuItem.Checked = action.Checked;
					menuItem.ShortcutKeys = (Keys) action.Shortcut;
					return;
				}

				if ( action.Text.Length > 0 ) tsi.Text = action.Text;
				ToolStripButton button = tsi as ToolStripButton;
				if ( button != null ) button.Checked = action.Checked;
				if ( tsi.Image != null )
					tsi.DisplayStyle = m_showTextOnToolBar ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				return;
			}

			Control c = item as Control;
			if ( c != null )
			{
				c.Enabled = enabled;
				c.Visible = action.Visible;
				if ( c is IButtonControl && action.Text.Length > 0 ) c.Text = action.Text;
				ButtonBase buttonBase = c as ButtonBase;
				if ( buttonBase != null && action.Image != null ) buttonBase.Image = action.Image;
				if ( action.Hint != null )
				{
					if ( m_toolTip == null ) m_toolTip = new ToolTip();
					m_toolTip.SetToolTip(c, action.Hint);
				}
				return;
			}

			// Navigation-bar items (the main form's navigation links).
			NavBarItem navItem = item as NavBarItem;
			if ( navItem == null ) return;
			navItem.Enabled = enabled;
			navItem.Visible = action.Visible;
			if ( action.Text.Length > 0 ) navItem.Caption = action.Text;
			if ( action.Hint != null ) navItem.Hint = action.Hint;
			if ( action.Image != null ) navItem.SmallImage = action.Image;
		}

		private void Item_Click(object sender, EventArgs e)
		{
			Component item = sender as Component;
			Action action;
			if ( m_enabled && item != null && m_items.TryGetValue(item, out action) ) action.DoExecute();
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			if ( m_enabled ) DoUpdates();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				Application.Idle -= new EventHandler(Application_Idle);
				if ( m_toolTip != null ) m_toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	///<summary>The actions of an ActionList; each added action gets the list as its Parent.</summary>
	public class ActionCollection : Collection<Action>
	{
		private readonly ActionList m_owner;

		internal ActionCollection(ActionList owner)
		{
			m_owner = owner;
		}

		public void AddRange(Action[] actions)
		{
			foreach ( Action action in actions ) Add(action);
		}

		protected override void InsertItem(int index, Action item)
		{
			base.InsertItem(index, item);
			item.Parent = m_owner;
		}

		protected override void SetItem(int index, Action item)
		{
			Release(this[index]);
			base.SetItem(index, item);
			item.Parent = m_owner;
		}

		protected override void RemoveItem(int index)
		{
			Release(this[index]);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach ( Action action in this ) Release(action);
			base.ClearItems();
		}

		private void Release(Action action)
		{
			if ( action.Parent == m_owner ) action.Parent = null;
		}
	}
}
