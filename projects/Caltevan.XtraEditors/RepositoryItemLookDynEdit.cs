namespace Caltevan.XtraEditors
{
	using DevExpress.XtraEditors.Registrator;
	using System.Drawing;
	using System.Reflection;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraEditors.ListControls;
	using System.ComponentModel;
	using DevExpress.Accessibility;

	/// <summary>
	/// RepositoryItemLookDynEdit.
	/// </summary>
	[UserRepositoryItem("RegisterLookDynEdit")]
	public class RepositoryItemLookDynEdit : RepositoryItemLookUpEdit
	{   
		internal const string EditorName = "LookDynEdit";

		#region Properties
		/// <summary>
		/// Resturns edit type name.
		/// </summary>
		public override string EditorTypeName => EditorName;

		/// <summary>
		/// Defaults to false, so the arrow keys and the mouse wheel cannot change the value unless
		/// this is enabled.
		/// </summary>
		bool editorScroll = false;
		/// <summary>
		/// Whether scrolling is allowed on edit.
		/// </summary>
		[Description("Is scrolling allowed in editor.")]
		public bool EditorScroll
		{
			get {return editorScroll;}
			set { editorScroll = value;}
		}
		/// <summary>
		/// Serialization.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeEditorScroll()
		{
			// Written only when true, because false is the default.
			return editorScroll;
		}
		/// <summary>
		/// Resset to default.
		/// </summary>
		public void ResetEditorScroll()
		{
			EditorScroll = false;
		}
		#endregion


		#region UI Language
		/// <summary>
		/// Defaults to true; only false is serialized.
		/// </summary>
		bool handleLanguages = true;
		/// <summary>
		/// Whether only user interface languae displayed.
		/// </summary>
		[Description("Display default language only.")]
		public bool HandleLanguages
		{
			get {return handleLanguages;}
			set
			{
				handleLanguages = value;
			}
		}
		/// <summary>
		/// Serialization.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeHandleLanguages()
		{
			return !handleLanguages;
		}
		/// <summary>
		/// Resset to default.
		/// </summary>
		public void ResetHandleLanguages()
		{
			HandleLanguages = true;
		}
		#endregion


		#region Filtering
		private FilterModeEx m_filterModeEx = FilterModeEx.None;
		/// <summary>
		/// Gets or sets value for checking whether extended filtering is active.
		/// </summary>
		[Description("Extended filter mode."), TypeConverter(typeof(EnumConverter))]
		public FilterModeEx FilterModeEx
		{
			get {return m_filterModeEx;}
			set 
			{
				if (value == m_filterModeEx) return;
				m_filterModeEx = value;
				// Changes are raised only on a real value change, which avoids needless repaints.
				OnPropertiesChanged();
			}
		}
		/// <summary>
		/// Serialization.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeFilterModeEx()
		{
			return m_filterModeEx != FilterModeEx.None;
		}
		/// <summary>
		/// Resset to default.
		/// </summary>
		public void ResetFilterModeEx()
		{
			FilterModeEx = FilterModeEx.None;
		}
		#endregion


		#region Methods & events
		/// <summary>
		/// Initializes editor.
		/// </summary>
		static RepositoryItemLookDynEdit()
		{
			RegisterLookDynEdit();
		}
		/// <summary>
		/// RepositoryItemLookDynEdit.
		/// </summary>
		public RepositoryItemLookDynEdit() : base()
		{
			// Clears any handlers, so a new item starts with no fill callback.
			FillLookUpTable = null;
		}


		/// <summary>
		/// Registers editors.
		/// </summary>
		public static void RegisterLookDynEdit()
		{
			Image img = (Bitmap)Bitmap.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
				"Aster.XtraEditors.LookDynEdit.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, 
				typeof(LookDynEdit), typeof(RepositoryItemLookDynEdit), 
				typeof(LookUpEditViewInfo), 
				new ButtonEditPainter(), true, img, typeof(PopupEditAccessible)));
		}

		/// <summary>
		/// Replacement for original method.
		/// </summary>
		/// <returns></returns>
		protected override LookUpListDataAdapter CreateDataAdapter()
		{
			// The custom adapter provides per-language cell text and the taxon-name and multi-word
			// filters.
			return new LookDynListDataAdapter(this);
		}

		/// <summary>
		/// Gets edit value's display text.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="editValue"></param>
		/// <returns></returns>
		public override string GetDisplayText(
			DevExpress.Utils.FormatInfo format, object editValue)
		{
			string displayValue = base.GetDisplayText(format, editValue);
			// Get database element contains all languages or 
			// element for UI culture if available, 
			// return the original display text otherwise.
			if (Caltevan.Data.Rules.LangConfig.UseMultiLanguage && handleLanguages)
			{
				// A null result means no language-specific text, so the base display text is used.
				string uiDisplayValue = Caltevan.Data.Rules.LangHandler.GetDisplayText(displayValue);
				if (uiDisplayValue != null)
				{
					return uiDisplayValue;
				}
			}
			return displayValue; 
		}

		/// <summary>
		/// Properties.Assign assigns this class' properites from another.
		/// </summary>
		/// <param name="item"></param>
		public override void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemLookDynEdit source = item as RepositoryItemLookDynEdit;
				if (source == null) return;
				// The event delegate itself is copied, so both items share the same handlers.
				FillLookUpTable = source.FillLookUpTable;
				EditorScroll = source.EditorScroll;
				HandleLanguages = source.HandleLanguages;
				FilterModeEx = source.FilterModeEx;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Ask for filtering call back.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		internal bool RaiseFillLookUpTableEvent(object sender, 
			FillLookUpTableEventArgs args)
		{
			if (FillLookUpTable != null) 
			{
				FillLookUpTable(sender, args);
				// Returns whether a handler marked the request as handled; with no handlers it is
				// false.
				return args.Handled;
			}
			return false;
		}

		/// <summary>
		/// Whether event FillLookUpTable has been assigned.
		/// </summary>
		public bool HandlesFillLookUpTable()
		{
			return FillLookUpTable != null;
		}

		/// <summary>
		/// Occurs when any event filter text is typed.
		/// </summary>
		public event FillLookUpTableEventHandler FillLookUpTable;
		#endregion
	}
}
