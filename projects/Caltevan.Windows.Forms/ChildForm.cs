using System;
using System.Windows.Forms;
using System.Reflection;
using System.Data;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Summary description for ChildForm.
	///</summary>
	public class ChildForm : BaseForm
	{
		public event EventHandler ModUserChanged;

		public event EventHandler ModDateChanged; 

		#region Attributes
		private string m_modUser = string.Empty;
		private string m_modDate = string.Empty;
		#endregion

		public ChildForm()
		{
		}

		#region Methods
		///<summary>Called when the main form is created.</summary>
		public virtual void ParentToolStrip(ToolStripPanel panel, bool visible) {}

		///<summary>Called when the main form is created.</summary>
		public virtual void ParentMenuStrip(MenuStrip strip, bool visible) {}

		///<summary>Called when the main form is created.</summary>
		public virtual void ParentStatusStrip(System.Windows.Forms.StatusStrip strip, bool visible) {}

		///<summary>Called before transferring the form to another ParentForm.</summary>
		public virtual bool CanDeactivate()
		{
			// Returning false keeps this form active, and ParentForm.ActivateChildForm then
			// returns it without switching.
			return true;
		}

		///<summary>Called when the form is deactivated.</summary>
		public virtual void Deactivated()
		{
		}

		///<summary>Retrieve data from the form.</summary>
		public virtual object RetrieveData(string key)
		{
			return null;
		}

		///<summary>Show the modified information of the form.</summary>
		public virtual void ShowModified(string moduser, string moddate)
		{
		}

		///<summary>Show the form as pop up.</summary>
		///<param name="owner">The top level window that owns the form.</param>
		///<param name="datakey">The pricipal key of the data to be shown.</param>
		public virtual DataRow ShowAsPopup(IWin32Window owner, object datakey)
		{
			return null;
		}

		///<summary>Show the form as pop up.</summary>
		///<param name="owner">The top level window that owns the form.</param>
		///<param name="datakey">The pricipal key of the data to be shown.</param>
		///<param name="returndata">Indicates whether to return data.</param>
		public virtual DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			return null;
		}

		///<summary>Show the form as pop up.</summary>
		///<param name="owner">The top level window that owns the form.</param>
		///<param name="datakeys">The pricipal keys of the data to be shown.</param>
		public virtual DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
		{
			return null;
		}

		///<summary>Show the form as pop up.</summary>
		///<param name="owner">The top level window that owns the form.</param>
		///<param name="datakeys">The pricipal keys of the data to be shown.</param>
		///<param name="returndata">Indicates whether to return data.</param>
		public virtual DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
		{
			return null;
		}

		///<summary>Create the form using the according to the parameters supplied,
		///  and use the parameter as Text of the form.</summary>
		public static ChildForm CreateChildForm(string formAssembly, string formClass, string formText)
		{
			// formAssembly is used as given, so a relative path resolves against the current
			// directory. CreateInstance yields null for an unknown class, which is returned as is;
			// a class that is not a ChildForm throws InvalidCastException.
			ChildForm form = (ChildForm) Assembly.LoadFrom(formAssembly).CreateInstance(formClass);
			if ( form != null && !string.IsNullOrEmpty(formText) ) form.Text = formText;
			
			return form;
		}
		#endregion
		
		#region Properties
		public string ModUser
		{
			set
			{
				string str = string.Empty;
				// Null is stored as an empty string.
				if ( value != null ) str = value;

				bool dirty = str != m_modUser;
				m_modUser = str;

				// With a subscriber, the event and ShowModified run on every set, even when the
				// value is unchanged; without one, ShowModified runs only on a change.
				if ( ModUserChanged != null )
				{
					this.ModUserChanged(this, new EventArgs());
					ShowModified(m_modUser, m_modDate);
				}
				else if ( dirty ) ShowModified(m_modUser, m_modDate);
			}
			get
			{
				return m_modUser;
			}
		}

		public object ModDate
		{
			set
			{
				string str = string.Empty;
				try
				{
					// Stored as text via ToString; null and DBNull both clear it.
					if ( value != null && value != DBNull.Value ) str = value.ToString();
				}
				catch {}
				
				bool dirty = str != m_modDate;
				m_modDate = str;

				if ( ModDateChanged != null )
				{
					this.ModDateChanged(this, new EventArgs());
					ShowModified(m_modUser, m_modDate);
				}
				else if ( dirty ) ShowModified(m_modUser, m_modDate);
			}
			get
			{
				object obj = (object)m_modDate;
				
				try
				{
					// Returns a DateTime when the stored text parses, otherwise the text itself,
					// possibly empty. A DateTime set here comes back without fractional seconds,
					// since the default ToString keeps whole seconds only.
					if ( !string.IsNullOrEmpty(m_modDate) ) obj = DateTime.Parse(m_modDate);
				}
				catch {}
				
				return obj;
			}
		}		
		#endregion
		
		///<summary>Show the modified information of the form.</summary>
		public void ShowModified()
		{
			ShowModified(m_modUser, m_modDate);
		}
	}
}
