using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

/// <summary>
/// The program options: a property grid over the options section (ProgramOptions), whose
/// browsable properties are its rows. A row is named "prop" and the property's name; HideRow
/// takes a row out of the grid. The dialog closes with Yes on OK; the caller saves.
/// </summary>
internal sealed class frmOptions : BaseForm
{
	private PropertyGrid propertyGrid;
	private Button okButton;
	private Button cancelButton;

	private object options;
	private List<string> hiddenRows = new List<string>();

	public frmOptions()
	{
		InitializeComponent();
	}

	public void SetProperties(object options)
	{
		this.options = options;
		this.propertyGrid.SelectedObject = new OptionsDescriptor(this);
	}

	public void HideRow(string rowName)
	{
		this.hiddenRows.Add(rowName);
		this.propertyGrid.Refresh();
	}

	private void InitializeComponent()
	{
		this.propertyGrid = new PropertyGrid();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.SuspendLayout();

		this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.propertyGrid.Location = new Point(8, 8);
		this.propertyGrid.Size = new Size(384, 320);
		this.propertyGrid.ToolbarVisible = false;

		this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.okButton.DialogResult = DialogResult.Yes;
		this.okButton.Location = new Point(236, 336);
		this.okButton.Size = new Size(75, 23);
		this.okButton.Text = "OK";

		this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(317, 336);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.Text = "Cancel";

		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(400, 367);
		this.Controls.Add(this.propertyGrid);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Options";
		this.ResumeLayout(false);
	}

	// Shows the options' properties to the grid without the hidden rows.
	private sealed class OptionsDescriptor : CustomTypeDescriptor
	{
		private frmOptions form;

		public OptionsDescriptor(frmOptions form)
			: base(TypeDescriptor.GetProvider(form.options).GetTypeDescriptor(form.options))
		{
			this.form = form;
		}

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> rows = new List<PropertyDescriptor>();

			foreach (PropertyDescriptor property in base.GetProperties(attributes))
			{
				if (! form.hiddenRows.Contains("prop" + property.Name))
				{
					rows.Add(property);
				}
			}
			return new PropertyDescriptorCollection(rows.ToArray());
		}

		public override PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public override object GetPropertyOwner(PropertyDescriptor pd)
		{
			return form.options;
		}
	}
}
