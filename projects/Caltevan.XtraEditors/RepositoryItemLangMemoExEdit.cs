namespace Caltevan.XtraEditors
{
	using System.ComponentModel;

	using System.Drawing;
	using System.Reflection;
	using DevExpress.XtraEditors.Registrator;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using Caltevan.Data.Rules;

	/// <summary>
	/// RepositoryItemLangMemoExEdit.
	/// </summary>
	[UserRepositoryItem("RegisterLangMemoExEdit")]
	public class RepositoryItemLangMemoExEdit : RepositoryItemMemoExEdit
	{     
		internal const string EditorName = "LangMemoExEdit";
		/// <summary>
		/// Shared default used both for new instances and to decide whether PopupSize is
		/// serialized.
		/// </summary>
		private static Size m_PopupSizeDefault = new Size(300, 200);
		Size m_PopupSize = m_PopupSizeDefault;

		/// <summary>
		/// Left at zero, so new instances start in the expandable memo layout.
		/// </summary>
		private static int m_PopupMemoLinesDefault;
		private int m_PopupMemoLines = m_PopupMemoLinesDefault;

		#region Constructor
		/// <summary>
		/// Initializes control
		/// </summary>
		static RepositoryItemLangMemoExEdit()
		{
			RegisterLangMemoExEdit();
		}

		/// <summary>
		/// RepositoryItemLangMemoExEdit.
		/// </summary>
		public RepositoryItemLangMemoExEdit() : base()
		{
			if (LangConfig.UseMultiLanguage)
			{
				ShowIcon = false;
			}
		}

		/// <summary>
		/// Registers editor.
		/// </summary>
		public static void RegisterLangMemoExEdit()
		{
			// The bitmap resource must be embedded under this exact name, or registration fails.
			var img = (Bitmap)Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
				"Aster.XtraEditors.LangMemoExEdit.bmp"));
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
 typeof(LangMemoExEdit), typeof(RepositoryItemLangMemoExEdit),
 typeof(LangMemoExViewInfo), new DevExpress.XtraEditors.Drawing.BlobBaseEditPainter(), true, img, typeof(DevExpress.Accessibility.PopupEditAccessible)));
		}
		#endregion


		#region Properties
		/// <summary>
		/// Returns edit type name.
		/// </summary>
		[Browsable(false)]
		public override string EditorTypeName => EditorName;

		/// <summary>
		/// Gets an object that contains properties.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]  
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public RepositoryItemLangMemoExEdit Properties => this;

		/// <summary>
		/// Specified popup size.
		/// </summary>
		[Description("Default popup size.")]
		public Size PopupSize
		{
			get { return m_PopupSize; }
			set 
			{ 
				// An empty size is ignored, so the previous popup size is kept.
				if (value != Size.Empty)
				{
					m_PopupSize = value; 
				}
			}
		}
		/// <summary>
		/// Serializes PopupSize property.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializePopupSize()
		{
			return m_PopupSize != m_PopupSizeDefault;
		}
		/// <summary>
		/// Resets PopupSize property.
		/// </summary>
		public void ResetPopupSize()
		{
			m_PopupSize = m_PopupSizeDefault;
		}


		/// <summary>
		/// Memo lines in popup list.
		/// </summary>
		[Description("Memo lines in popup list.")]
		public int PopupMemoLines
		{
			get { return m_PopupMemoLines; }
			set { m_PopupMemoLines = value; }
		}
		/// <summary>
		/// Serializes PopupMemoLines property.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializePopupMemoLines()
		{
			// Only values above the default are serialized, so a negative line count is not
			// written and reloads as zero.
			return m_PopupMemoLines > m_PopupMemoLinesDefault;
		}
		/// <summary>
		/// Resets PopupMemoLines property.
		/// </summary>
		public void ResetPopupMemoLines()
		{
			m_PopupMemoLines = m_PopupMemoLinesDefault;
		}
		#endregion


		#region Methods
		/// <summary>
		/// Assign anothers properties.
		/// </summary>
		/// <param name="item"></param>
		public override void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				base.Assign(item);
				var source = item as RepositoryItemLangMemoExEdit;
				// Sources of another repository type copy only the base settings.
				if (source == null) return;
				PopupSize = source.PopupSize;
				PopupMemoLines = source.PopupMemoLines;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Gets display text.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="editValue"></param>
		/// <returns></returns>
		public override string GetDisplayText(
			DevExpress.Utils.FormatInfo format, object editValue)
		{
			var displayValue = LangHandler.GetDisplayText(editValue);
			// Falls back to the raw value when no language-specific text is found.
			return (displayValue != null) 
				? base.GetDisplayText(format, displayValue)
				: base.GetDisplayText(format, editValue);
		}

		/// <summary>
		/// Adds the language popup button.
		/// </summary>
		protected override void OnLoaded()
		{
			// The language button is added on load, so it exists only when multi-language mode is
			// on at that time.
			if (LangConfig.UseMultiLanguage) Buttons.Add(LangHelper.CreatePopupButton());
			base.OnLoaded();
		}
		#endregion
	}
}
