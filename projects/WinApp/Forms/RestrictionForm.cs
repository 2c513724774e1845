using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using Pellavo.Data;
using Pellavo.Data.Rules;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraEditors;


namespace WinApp.Forms
{
	/// <summary>
	/// Description of RestrictionForm.
	/// </summary>
	public partial class RestrictionForm : BaseGridForm
	{

		public RestrictionForm()
		{			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// scale all buttons in this form
			Utility.ScaleEditorButton(this);			
			// The second call also scales buttons on the repository items held in the components
			// container, which the first call over the control tree would not reach.
			Utility.ScaleEditorButton(this, components);
		}
		
		protected override void OnLoad(EventArgs e) 
		{
			base.OnLoad(e);

			// rebind complete data set
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
			// Refreshes the grid after the data set is rebound.
			bsCode.ResetBindings(false);
			
			// add contents to Enum Combo Boxes
			Utility.FillEnumComboBox<RestrictType>(ricbRestrictType, true);
			// The picklists are filled here, after the base load, so their items carry the icons
			// from the image collections.
			Utility.FillEnumComboBox<BlockType>(ricbBlockType, true);

			EnableActions = true;
		}
		
	}
}
