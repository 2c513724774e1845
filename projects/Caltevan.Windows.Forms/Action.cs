using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// A command of a form. The menu items, tool-strip buttons and buttons that an ActionList
	/// attaches to it (ActionList.SetAction) follow its Text, Hint, Image, Shortcut, Enabled,
	/// Visible and Checked, and clicking one of them raises Execute. Update is raised by the
	/// ActionList on idle, so its handler can set the state from the form's data.
	///</summary>
	[ToolboxItem(false)]
	public class Action : Component
	{
		private string m_text = string.Empty;
		private string m_hint;
		private Image m_image;
		private Shortcut m_shortcut = Shortcut.None;
		private bool m_enabled = true;
		private bool m_visible = true;
		private bool m_checked;
		private bool m_ellipsesInMenu;
		private ActionList m_parent;
		/// <summary>The lists through which items are attached to this action.</summary>
		private readonly List<ActionList> m_lists = new List<ActionList>();

		///<summary>Raised when an attached item is clicked while the action is enabled.</summary>
		public event EventHandler Execute;

		///<summary>Raised by the ActionList (on idle, or by DoUpdates) to refresh the state.</summary>
		public event EventHandler Update;

		public Action()
		{
		}

		public Action(IContainer container) : this()
		{
			container.Add(this);
		}

		#region Properties
		///<value>Text of the attached items; empty leaves the items' own text.</value>
		[Localizable(true)]
		public string Text
		{
			get { return m_text; }
			set
			{
				if ( value == null ) value = string.Empty;
				if ( value == m_text ) return;
				m_text = value;
				Refresh();
			}
		}

		///<value>Tool tip of the attached items; null leaves the items' own tool tip.</value>
		[Localizable(true)]
		public string Hint
		{
			get { return m_hint; }
			set
			{
				if ( value == m_hint ) return;
				m_hint = value;
				Refresh();
			}
		}

		public Image Image
		{
			get { return m_image; }
			set
			{
				if ( value == m_image ) return;
				m_image = value;
				Refresh();
			}
		}

		///<value>Shortcut of the attached menu items.</value>
		public Shortcut Shortcut
		{
			get { return m_shortcut; }
			set
			{
				if ( value == m_shortcut ) return;
				m_shortcut = value;
				Refresh();
			}
		}

		///<value>Whether menu items show "..." after the text (the command opens a dialog).</value>
		public bool EllipsesInMenu
		{
			get { return m_ellipsesInMenu; }
			set
			{
				if ( value == m_ellipsesInMenu ) return;
				m_ellipsesInMenu = value;
				Refresh();
			}
		}

		///<value>The action's own state; the items are enabled only while its ActionList is too.</value>
		public bool Enabled
		{
			get { return m_enabled; }
			set { UpdateEx(value, m_visible, m_checked); }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { UpdateEx(m_enabled, value, m_checked); }
		}

		public bool Checked
		{
			get { return m_checked; }
			set { UpdateEx(m_enabled, m_visible, value); }
		}

		public object Tag { get; set; }

		///<value>The ActionList whose Actions hold this action.</value>
		[Browsable(false)]
		public ActionList Parent
		{
			get { return m_parent; }
			internal set { m_parent = value; }
		}
		#endregion

		///<summary>Set Enabled, Visible and Checked at once; the items are refreshed once.</summary>
		public void UpdateEx(bool enabled, bool visible, bool check)
		{
			if ( enabled == m_enabled && visible == m_visible && check == m_checked ) return;
			m_enabled = enabled;
			m_visible = visible;
			m_checked = check;
			Refresh();
		}

		internal void AddList(ActionList list)
		{
			if ( !m_lists.Contains(list) ) m_lists.Add(list);
		}

		internal void RemoveList(ActionList list)
		{
			m_lists.Remove(list);
		}

		internal void DoUpdate()
		{
			if ( Update != null ) Update(this, EventArgs.Empty);
		}

		internal void DoExecute()
		{
			if ( m_enabled && Execute != null ) Execute(this, EventArgs.Empty);
		}

		private void Refresh()
		{
			foreach ( ActionList list in m_lists.ToArray() ) list.Refresh(this);
		}
	}
}
