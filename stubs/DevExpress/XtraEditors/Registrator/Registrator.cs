// Stand-in for the DevExpress editor registry (DevExpress.XtraEditors.Registrator): editor names
// with their editor, repository-item and view-info classes. An editor makes its Properties from the
// entry of its EditorTypeName, and a repository item makes its editor the same way.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Image = image;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public Image Image { get; private set; }

        public BaseEdit CreateEditor() { return (BaseEdit)Activator.CreateInstance(EditorType); }

        public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }

        public BaseEditViewInfo CreateViewInfo(RepositoryItem item)
        {
            return ViewInfoType == null ? new BaseEditViewInfo(item) : (BaseEditViewInfo)Activator.CreateInstance(ViewInfoType, item);
        }
    }

    public class EditorClassInfoCollection : IEnumerable
    {
        readonly Dictionary<string, EditorClassInfo> byName = new Dictionary<string, EditorClassInfo>();

        /// <summary>The entry of the name, or null.</summary>
        public EditorClassInfo this[string name]
        {
            get { EditorClassInfo info; return name != null && byName.TryGetValue(name, out info) ? info : null; }
        }

        /// <summary>Registers the entry; a second entry of the same name replaces the first.</summary>
        public void Add(EditorClassInfo info) { byName[info.Name] = info; }

        public IEnumerator GetEnumerator() { return byName.Values.GetEnumerator(); }
    }

    public class EditorRegistrationInfo
    {
        static EditorRegistrationInfo defaultInfo;

        public static EditorRegistrationInfo Default { get { return defaultInfo ?? (defaultInfo = new EditorRegistrationInfo()); } }

        EditorRegistrationInfo()
        {
            Editors = new EditorClassInfoCollection();
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo));
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit), typeof(TextEditViewInfo));
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(ButtonEditViewInfo));
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(ComboBoxViewInfo));
            Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox), typeof(ImageComboBoxEditViewInfo));
            Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit), typeof(LookUpEditViewInfo));
            Register("GridLookUpEdit", typeof(GridLookUpEdit), typeof(RepositoryItemGridLookUpEdit), typeof(GridLookUpEditBaseViewInfo));
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit), typeof(PopupBaseEditViewInfo));
            Register("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit), typeof(PopupBaseEditViewInfo));
            Register("MemoExEdit", typeof(MemoExEdit), typeof(RepositoryItemMemoExEdit), typeof(MemoExEditViewInfo));
            Register("ImageEdit", typeof(ImageEdit), typeof(RepositoryItemImageEdit), typeof(BlobBaseEditViewInfo));
            Register("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit), typeof(PopupBaseEditViewInfo));
            Register("CheckedComboBoxEdit", typeof(CheckedComboBoxEdit), typeof(RepositoryItemCheckedComboBoxEdit), typeof(PopupBaseEditViewInfo));
            Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), typeof(BaseEditViewInfo));
            Register("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit), typeof(PictureEditViewInfo));
            Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup), typeof(BaseEditViewInfo));
            Register("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar), typeof(BaseEditViewInfo));
        }

        void Register(string name, Type editor, Type item, Type viewInfo)
        {
            Editors.Add(new EditorClassInfo(name, editor, item, viewInfo, null, true, null));
        }

        public EditorClassInfoCollection Editors { get; private set; }
    }

    /// <summary>Names the static method that registers a custom repository item with the designer.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { }
    }
}
