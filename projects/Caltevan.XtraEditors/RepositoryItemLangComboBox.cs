/*
 * Settings and registration for LangComboBoxEdit, together with the view info, sorted item
 * collection and item type it uses. RegisterLangComboBox adds the editor, this settings class, the
 * view info and a button painter to the DevExpress editor registry, with an image read from an
 * embedded resource. The settings hold PopupSize, EditorScroll and SelectOnly, which the editor
 * reads when building its language list form. SelectOnly also decides whether the text box is
 * hidden. Display text prefers LangHandler's text for a value, and items sort by description with
 * an alphanumeric comparer.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Caltevan.Data.Rules;


namespace Caltevan.XtraEditors
{
    /// <summary>
    /// Names the static method that registers this settings class.
    /// </summary>
    [UserRepositoryItem("RegisterLangComboBox")]
    public class RepositoryItemLangComboBox : RepositoryItemImageComboBox
    {

        internal const string EditorName = "LangComboBoxEdit";

        /// <summary>
        /// Default of 300 by 200, used by the field initializer, ShouldSerializePopupSize and
        /// ResetPopupSize.
        /// </summary>
        static Size popupSizeDefault = new Size(300, 200);


        static RepositoryItemLangComboBox()
        {
            RegisterLangComboBox();
        }

        public static void RegisterLangComboBox()
        {
            // Read from the executing assembly's manifest resources by its full resource name.
            Image img = (System.Drawing.Bitmap)Image.FromStream(
                   Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.XtraEditors.LangComboBoxEditEx.bmp"));
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(LangComboBoxEdit),
              typeof(RepositoryItemLangComboBox), typeof(LangComboBoxViewInfo),
              new ButtonEditPainter()
              , true, img, typeof(DevExpress.Accessibility.PopupEditAccessible)));
				 
        }



        Size popupSize = popupSizeDefault;
        bool editorScroll;
        bool selectOnly;

        public RepositoryItemLangComboBox() : base()
        {
			// Starts as Standard. After construction only SelectOnly changes fTextEditStyle,
			// because the TextEditStyle setter discards assignments.
			this.fTextEditStyle = TextEditStyles.Standard;
		}

        public override string EditorTypeName
        {
            get { return EditorName; }
        }

		/// <summary>
		/// The setter ignores any value, so setting the property directly or through Assign leaves
		/// the style unchanged.
		/// </summary>
		public override TextEditStyles TextEditStyle {
			get { return base.TextEditStyle;}
			set { }
		}

        [Description("Default popup size.")]
        public Size PopupSize 
        {
            get { return popupSize; } 

            // An empty size is ignored, so the list form never gets Size.Empty from this property.
            set {
                if (value != Size.Empty) {
                    popupSize = value;
                }
            }
        }

        /// <summary>
        /// Following the .NET designer convention, a property is written to designer code only when
        /// it differs from its default: 300x200 here, and false for the two flags below.
        /// </summary>
        public bool ShouldSerializePopupSize()
        {
            return popupSize != popupSizeDefault;
        }

        public void ResetPopupSize()
        {
            popupSize = popupSizeDefault;
        }

        [Description("Is scrolling allowed in editor.")]
        public bool EditorScroll
        {
            get { return editorScroll; }
            set { editorScroll = value; }
        }

        public bool ShouldSerializeEditorScroll()
        {
            return editorScroll;
        }

        public void ResetEditorScroll()
        {
            EditorScroll = false;
        }


        [Description("Is editor select only.")]
        public bool SelectOnly
        {
            get { return selectOnly; }
            set
            {
                selectOnly = value;
                // Select-only hides the text box so that values come only from the list; turning
                // it off restores the standard style.
                fTextEditStyle = selectOnly ? TextEditStyles.HideTextEditor : TextEditStyles.Standard;
            }
        }

        public bool ShouldSerializeSelectOnly()
        {
            return selectOnly;
        }

        public void ResetSelectOnly()
        {
            SelectOnly = false;
        }


        protected override ComboBoxItemCollection CreateItemCollection()
        {
            return new LangComboBoxItemCollection(this);
        }

        /// <summary>
        /// Copies the base settings, then copies the three custom ones only when the source is also
        /// a RepositoryItemLangComboBox. BeginUpdate/EndUpdate group the changes, and finally ends
        /// the update on the early return too.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try {
                base.Assign(item);
                var comboBox = item as RepositoryItemLangComboBox;
                if (comboBox == null) return;
                PopupSize = comboBox.PopupSize;
                EditorScroll = comboBox.EditorScroll;
                SelectOnly = comboBox.SelectOnly;
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Formats LangHandler's text for the value when it returns one, otherwise the raw value.
        /// </summary>
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
			string txt = LangHandler.GetDisplayText(editValue);
            if (txt != null) return base.GetDisplayText(format, txt);
            else return base.GetDisplayText(format, editValue);
        }
        
		/// <summary>
		/// Adds the language popup button when multi-language is on, before the base loading runs.
		/// </summary>
		protected override void OnLoaded() {
			if(LangConfig.UseMultiLanguage)
				Buttons.Add(LangHelper.CreatePopupButton());
			base.OnLoaded ();
		}
		
        /// <summary>
        /// Raises QueryPopUp with a fresh, uncancelled argument so its handlers can fill Items;
        /// LangComboBoxEdit calls this when its list form asks for items.
        /// </summary>
        public void RetrieveItems() {
            base.RaiseQueryPopUp(new CancelEventArgs());
        }
		
    }

    public class LangComboBoxViewInfo : ButtonEditViewInfo
    {
        public LangComboBoxViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>
        /// Refreshes the language button's tooltip from the current EditValue each time button info
        /// is built.
        /// </summary>
        protected override EditorButtonObjectInfoArgs CreateButtonInfo(DevExpress.XtraEditors.Controls.EditorButton button, int index) {
			
			if(LangHelper.IsPopupButton(button))
				button.ToolTip = LangHelper.GetPopupToolTip(EditValue);
			
            return base.CreateButtonInfo(button, index);
        }
    }

    public class LangComboBoxItemCollection : ImageComboBoxItemCollection
    {
        public LangComboBoxItemCollection(RepositoryItemLangComboBox properties) : base(properties) { }
        
        protected RepositoryItemLangComboBox Properties { get { return base.Properties as RepositoryItemLangComboBox; } }
        
        protected override IComparer CreateComparer() { return new ItemListComparer(); }

		class ItemListComparer : IComparer 
		{
			IComparer comparer = new AlphanumComparatorFast();			
			
			/// <summary>
			/// Values that are not ImageComboBoxItem sort first and compare equal to each other;
			/// all others are ordered by Description with AlphanumComparatorFast.
			/// </summary>
			int IComparer.Compare(object a, object b) {
				ImageComboBoxItem item1 = a as ImageComboBoxItem;
				ImageComboBoxItem item2 = b as ImageComboBoxItem;
				if(item1 == null) {
					if(item2 != null) return -1;
					return 0;
				}
				if(item2 == null) return 1;
				return comparer.Compare(item1.Description, item2.Description);
			}
		}
    }

    public class LangComboBoxItem : ImageComboBoxItem
    {

        public LangComboBoxItem(): base() { }

        /// <summary>
        /// Description comes from LangHandler's display text for the value, or from val.ToString()
        /// when LangHandler returns null.
        /// </summary>
        public LangComboBoxItem(object val) {
            this.Value = val;

			string txt = LangHandler.GetDisplayText(this.Value, true); 
			this.Description = (txt != null) ? txt : val.ToString();
        }
        
    }

}
