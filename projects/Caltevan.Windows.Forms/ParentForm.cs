using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace Caltevan.Windows.Forms
{
	/// <summary>
	/// Summary description for ParentForm.
	/// </summary>
	public class ParentForm : BaseForm
	{
		public Caltevan.Windows.Forms.Panel mClientArea;
		/// <summary>
		/// One cached form per class, keyed by the formClass passed in; an entry is removed only
		/// when showing its form fails.
		/// </summary>
		private Hashtable mChildForms = new Hashtable();
		private string mActiveFormClass = string.Empty;

		public ParentForm()
		{
			ClientArea = new Caltevan.Windows.Forms.Panel();
		}

		#region Properties
		///<value>The client area of the form.</value>
		protected Panel ClientArea
		{
			set
			{
				// Only the first assignment, made in the constructor, takes effect; later ones are
				// ignored.
				if ( mClientArea != null ) return;

				mClientArea = value;
				mClientArea.Parent = this;
				mClientArea.Dock = DockStyle.Fill;
				mClientArea.BorderSide = Border3DSide.All;
				mClientArea.BorderStyle = Border3DStyle.Flat;
				mClientArea.Padding = new Padding(1);
				mClientArea.BackColor = SystemColors.AppWorkspace;
				mClientArea.Resize += new EventHandler(mClientArea_Resize);
			}
			get
			{
				return mClientArea;
			}
		}
		#endregion

		private void mClientArea_Resize(object sender, System.EventArgs e)
		{
			mClientArea.Invalidate(true);
		}

		protected override void OnLoad(EventArgs e)
		{
			// The front of the z-order docks last, so the Fill client area takes only the space
			// left by other docked controls.
			mClientArea.BringToFront();
			base.OnLoad (e);
		}

		///<summary>Activate the child form of the given assembly, class name and title.</summary>
		///<param name="formAssembly">Name of the executable, e.g. sastwindow.dll.</param>
		///<param name="formClass">Class name of the form.</param>
		///<param name="formText">Text (Title) of the form.</param>
		public ChildForm ActivateChildForm(string formAssembly, string formClass, string formText)
		{
			ChildForm childForm = mChildForms[formClass] as ChildForm;
			ChildForm oldChildForm = mChildForms[mActiveFormClass] as ChildForm;

			if ( oldChildForm != null )
			{
				// Requesting the active form again, or a veto from CanDeactivate, leaves
				// everything unchanged.
				if ( oldChildForm.Equals(childForm) || !oldChildForm.CanDeactivate() ) return oldChildForm;
				oldChildForm.Deactivated();
			}
			
			try
			{
				if ( childForm == null ) childForm = CreateChildForm(formAssembly, formClass, formText);
				childForm.BringToFront();

				BeforeShowChildForm(childForm, oldChildForm);
				childForm.Enabled = true;
				// The new form is shown before the old one is hidden, so the client area is never
				// left empty.
				childForm.Visible = true;
				AfterShowChildForm(childForm, oldChildForm);

				if ( oldChildForm != null )
				{
					oldChildForm.Visible = false;
					oldChildForm.Enabled = false;
				}

				Application.DoEvents();

				// This is the full type name. formClass must be that same name, as CreateInstance
				// requires, for the cache key to match.
				mActiveFormClass = childForm.GetType().ToString();
				return childForm;
			}
			catch
			{
				// On failure no form stays active, the old one is hidden, and the exception
				// propagates.
				if ( childForm != null ) childForm.Close();
				mChildForms.Remove(formClass);

				AfterShowChildForm(null, oldChildForm);

				if ( oldChildForm != null )
				{
					oldChildForm.Visible = false;
					oldChildForm.Enabled = false;
				}

				mActiveFormClass = string.Empty;
				throw;
			}
		}
		
		///<summary>Called when the child form is shown.</summary>
		public virtual void BeforeShowChildForm(ChildForm newform, ChildForm oldform)
		{
		}
		
		///<summary>Called when the child form is shown.</summary>
		public virtual void AfterShowChildForm(ChildForm newform, ChildForm oldform)
		{
		}

		///<summary>Create a child form of the given class.</summary>
		///<param name="formAssembly">Name of the executable, e.g. safloginobj.dll.</param>
		///<param name="formClass">Class name of the form.</param>
		///<param name="formText">Text (Title) of the form.</param>
		public virtual ChildForm CreateChildForm(string formAssembly, string formClass, string formText)
		{
			string binPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Resolved against this library's folder, not the current directory.
			ChildForm form = (ChildForm) (Assembly.LoadFrom(binPath + Path.DirectorySeparatorChar + formAssembly)).CreateInstance(formClass);
			if ( !string.IsNullOrEmpty(formText) ) form.Text = formText;
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(1, 1);
			form.Dock = DockStyle.Fill;
			// A form must stop being top-level before it can be parented to a control.
			form.TopLevel = false;
			form.Parent = this.mClientArea;
			form.SendToBack();
			
			// Showing the form once while disabled forces its window and child controls to be
			// created before first activation; it is then hidden again.
			form.Enabled = false;
			form.Visible = true;
			form.CreateControl();
			form.Visible = false;
			mChildForms[formClass] = form;
			
			return form;
		}
		
		public ChildForm ActiveChildForm()
		{
			return mChildForms[mActiveFormClass] as ChildForm;
		}
		
		public ChildForm GetChildForm(string formClass)
		{
			return mChildForms[formClass] as ChildForm;
		}

		public virtual void DisplayData(string key, string val) {}

		public virtual void DisplayData(string key, object val) {}

		public virtual object RetrieveData(string key) { return null; }
	}
}
