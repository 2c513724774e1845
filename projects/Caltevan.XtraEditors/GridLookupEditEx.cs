/*
 * Extends the DevExpress grid lookup editor with four features: Ctrl+Delete clearing, text copy on
 * Ctrl+C, a bullet substitution for '*' in Bullet filter mode, and optional translation of display
 * text. The repository item holds FilterModeEx and HandleLanguages and copies both in Assign. The
 * editor reads FilterModeEx on each key event, and GetDisplayText reads HandleLanguages for each
 * display. Translation goes through Caltevan.Data.Rules and applies only when multi-language
 * support is switched on there.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace Caltevan.XtraEditors
{
	/// <summary>
	/// GridLookupEditEx
	/// </summary>
	public class GridLookupEditEx : DevExpress.XtraEditors.GridLookUpEdit
	{
		/// <summary>
		/// GridLookupEditEx constructor
		/// </summary>
		static GridLookupEditEx()
		{
			RepositoryItemGridLookupEditEx.RegisterGridLookupEditEx();
		}
		/// <summary>
		/// Override type name
		/// </summary>
		public override string EditorTypeName
		{
			get { return "GridLookupEditEx"; }
		}
		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[ System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemGridLookupEditEx Properties
		{
			get
			{
				return (RepositoryItemGridLookupEditEx)base.Properties;
			}
		}


	#region EditorKeyDown
		protected override void OnEditorKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Delete)
			{
				// The popup is closed before the value is cleared. The mask box is refreshed
				// afterwards so it does not keep showing the previous text.
				base.ClosePopup();
			    this.EditValue = null;
			    this.UpdateMaskBoxDisplayText();
				e.Handled = true;
			}
			else
			if (e.Control)
			{
				if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) // copy
				{
					// The displayed text is copied only in the Standard text edit style. An empty
					// Text leaves the key unhandled, so the base handler gets a plain copy key.
					if (Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
					{
						if (!string.IsNullOrEmpty(this.Text))
						{
							Clipboard.SetText(this.Text);
							e.Handled = true;
						}
					}
				}
			}
			base.OnEditorKeyDown(e);
		}

		protected override void OnEditorKeyPress(KeyPressEventArgs e)
		{
			if (Properties.FilterModeEx == FilterModeEx.Bullet && e.KeyChar == '*')
			{
				// In Bullet mode a typed '*' becomes '•' before the base handler sees it.
				// ProcessAutoSearchChar and ProcessChar make the same swap, so each of the three
				// key paths applies it.
				e.KeyChar = '•';
			}
			base.OnEditorKeyPress (e);
		}

		protected override void ProcessAutoSearchChar(KeyPressEventArgs e)
		{
			if (Properties.FilterModeEx == FilterModeEx.Bullet && e.KeyChar == '*')
			{
				e.KeyChar = '•';
			}
			base.ProcessAutoSearchChar (e);
		}

		protected override void ProcessChar(KeyPressEventArgs e)
		{
			if (Properties.FilterModeEx == FilterModeEx.Bullet && e.KeyChar == '*')
			{
				e.KeyChar = '•';
			}
			base.ProcessChar (e);
		}

	#endregion

		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit fProperties;
		private DevExpress.XtraGrid.Views.Grid.GridView fPropertiesView;
		private void InitializeComponent()
		{
			this.fProperties = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.fPropertiesView = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.fProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fPropertiesView)).BeginInit();
			this.SuspendLayout();
			// 
			// fProperties
			// 
			this.fProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.fProperties.Name = "fProperties";
			this.fProperties.View = this.fPropertiesView;
			// 
			// fPropertiesView
			// 
			this.fPropertiesView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.fPropertiesView.Name = "fPropertiesView";
			this.fPropertiesView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.fPropertiesView.OptionsView.ShowGroupPanel = false;
			((System.ComponentModel.ISupportInitialize)(this.fProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fPropertiesView)).EndInit();
			this.ResumeLayout(false);

		}
	}
	/// <summary>
	/// RepositoryItemGridLookupEditEx is a class representing properties to customize the GridLookupEditEx control.
	/// </summary>
	[DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterGridLookupEditEx")]
	public class RepositoryItemGridLookupEditEx : DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit
	{
		internal const string EditorName = "GridLookupEditEx";
		private bool handleLanguages = true;
		private FilterModeEx m_filterModeEx = FilterModeEx.None;

		/// <summary>
		/// RepositoryItemGridLookupEditEx constructor
		/// </summary>
		static RepositoryItemGridLookupEditEx()
		{
			RepositoryItemGridLookupEditEx.RegisterGridLookupEditEx();
		}
		/// <summary>
		/// RepositoryItemGridLookupEditEx default constructor
		/// </summary>
		public RepositoryItemGridLookupEditEx()
		{
		}

		/// <summary>
		/// Registrate RepositoryItemGridLookupEditEx
		/// </summary>
		public static void RegisterGridLookupEditEx()
		{
			System.Drawing.Image img = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.XtraEditors.GridLookupEditEx.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(GridLookupEditEx), typeof(RepositoryItemGridLookupEditEx),
				typeof(DevExpress.XtraEditors.ViewInfo.GridLookUpEditBaseViewInfo), new ButtonEditPainter(), true, img));
		}

		/// <summary>
		/// EditorTypeName
		/// </summary>
		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		/// <summary>
		/// GetDisplayText
		/// </summary>
		public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
		{
			// The base text is computed first and is the result whenever translation is off or the
			// handler returns null.
			string displayValue = base.GetDisplayText(format, editValue);
			if (Caltevan.Data.Rules.LangConfig.UseMultiLanguage && this.handleLanguages)
			{
				// LangHandler is asked to map the base display text, and only a non-null answer
				// replaces it.
				string langValue = Caltevan.Data.Rules.LangHandler.GetDisplayText(displayValue);
				if (langValue != null)
				{
					return langValue;
				}
			}
			return displayValue;
		}

		/// <summary>
		/// Assign
		/// </summary>
		/// <param name="item">RepositoryItem</param>
		public override void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemGridLookupEditEx pItem = item as	RepositoryItemGridLookupEditEx;
				if (pItem == null) return;
				// Both extra settings are copied after base.Assign. A source of another type keeps
				// only what the base copied, and finally still calls EndUpdate.
				this.HandleLanguages = pItem.HandleLanguages;
                this.FilterModeEx = pItem.FilterModeEx;
			}
			finally
			{
				EndUpdate();
			}
		}
		
		/// <summary>
		/// Gets or sets if languages should be handled automativaly
		/// </summary>
		[
			System.ComponentModel.Description("Display default language only.")
		]
		public bool HandleLanguages 
		{
			get { return this.handleLanguages; }
			set { this.handleLanguages = value; }
		}
		/// <summary>
		/// ShouldSerializeHandleLanguages
		/// </summary>
		public bool ShouldSerializeHandleLanguages()
		{
			// HandleLanguages defaults to true, so it is serialized only when switched off.
			return this.handleLanguages != true;
		}

		/// <summary>
		/// ResetHandleLanguages
		/// </summary>
		public void ResetHandleLanguages()
		{
			this.HandleLanguages = true;
		}

		#region ExtendedFilterMode
		[
		System.ComponentModel.Description("Extended filter mode."),
		System.ComponentModel.TypeConverter(typeof(System.ComponentModel.EnumConverter))
		]
		public FilterModeEx FilterModeEx
		{
			get
			{
				return this.m_filterModeEx;
			}
			set
			{
				// Setting the current mode again returns early and raises no properties-changed
				// notification.
				if (value == this.m_filterModeEx)
				{
					return;
				}
				this.m_filterModeEx = value;
				// Notifies the base item that a property changed; the editor reads FilterModeEx
				// again on each key event.
				base.OnPropertiesChanged();
			}
		}
		public bool ShouldSerializeFilterModeEx()
		{
			// None is the default, so only the other modes are serialized.
			return this.m_filterModeEx != FilterModeEx.None;
		}
		public void ResetFilterModeEx()
		{
			this.FilterModeEx = FilterModeEx.None;
		}
		#endregion
	}
}
