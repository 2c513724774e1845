using System;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

namespace Caltevan.XtraEditors
{
	/// <summary>
	/// InputEdit
	/// </summary>
	public class InputEdit : DevExpress.XtraEditors.TextEdit
	{
    
		/// <summary>
		/// InputEdit constructor
		/// </summary>
		static InputEdit()
		{
			// Registers the ButtonInputEdit repository settings, which this editor reuses through
			// Properties.
			RepositoryItemInputEdit.RegisterInputEdit();
		}

		/// <summary>
		/// EditorTypeName
		/// </summary>
		public override string EditorTypeName
		{
			get { return "InputEdit"; }
		}

		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[
		System.ComponentModel.Description("Gets an object containing this editor's settings."),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Properties")
		]
		new public RepositoryItemInputEdit Properties
		{
			get
			{
				// The cast needs a RepositoryItemInputEdit, whose class is defined outside this
				// file.
				return (RepositoryItemInputEdit)base.Properties;
			}
		}

		/// <summary>
		/// OnKeyPress
		/// </summary>
		/// <param name="e">KeyPressEventArgs</param>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Ignore control keys - allow them
			if (Char.IsControl(e.KeyChar))
			{
				base.OnKeyPress(e);
				return;
			}
			e.Handled = !this.Properties.IsCharValid(e.KeyChar);
			base.OnKeyPress(e);
		}

		/// <summary>
		/// ParseEditorValue
		/// </summary>
		protected override void ParseEditorValue()
		{
			// Only text the user changed is run through FormatInput, and only before the base
			// parse sees it.
			if (IsModified && EditValue != null)
			{
				EditValue = Properties.FormatInput(this.EditValue.ToString());
			}
			base.ParseEditorValue ();
		}

	}
}
