/*
 * Declares the private fields of a form derived from BaseParentChildForm: child forms, typed data
 * sets, binding sources, grid columns, vertical-grid rows and their properties, repository
 * editors, image collections, actions, buttons, an error provider and a file dialog. Only
 * declarations appear here, with no initializers, so every reference-type field starts as null.
 * Any code that reads one of these fields must run after something in the class has assigned it.
 */
#region using

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Rows;
using Caltevan.Common;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using Pellavo.Map;
#endregion using

namespace WinApp.Forms
{
	/// <summary>行程单处理管理窗口类</summary>
	public partial class TourForm : BaseParentChildForm
	{
        #region 字段

        /// <summary>
        /// Two fields of the plain ChildForm type sit beside four child forms of more specific
        /// types. All six are private, so only code inside TourForm can reach them.
        /// </summary>
        private ChildForm FirstChildForm;
        private ChildForm SecondChildForm;
        private CollLocationForm CollLocationChildForm;
        private FeatureForm FeatureChildForm;
        private GMapViewForm MapViewForm;
        private ImageViewForm ImageChildForm;
        /// <summary>
        /// Components added to a System.ComponentModel.IContainer are disposed when the container
        /// itself is disposed.
        /// </summary>
        private System.ComponentModel.IContainer Components;
        /// <summary>
        /// Four typed data sets are declared in all: EventData, EventSeekData, CollectionSeekData
        /// and TaxonSeekData.
        /// </summary>
        private EventDataSet EventData;
        private EventSeekDataSet EventSeekData;
        /// <summary>
        /// This is one of three BindingSource fields, with GridBindingSource and
        /// DetailBindingSource. A BindingSource passes the current position and edits between its
        /// data source and the controls bound to it.
        /// </summary>
        private BindingSource EventBindingSource;
        /// <summary>
        /// An EditorRow holds one editor per vertical-grid row. The seven MultiEditorRow fields
        /// further down each hold several editors, each one described by a MultiEditorRowProperties
        /// entry.
        /// </summary>
        private EditorRow FirstEditorRow;
        private EditorRow SecondEditorRow;
        /// <summary>
        /// Grid columns run from Column01 to Column69, but declaration order does not follow the
        /// numbers. Column28 onward are interleaved with editor and action fields, so find a column
        /// by its number rather than by its position.
        /// </summary>
        private GridColumn Column01;
        private GridColumn Column02;
        private GridColumn Column03;
        private GridColumn Column04;
        private GridColumn Column05;
        private GridColumn Column06;
        private GridColumn Column07;
        private GridColumn Column08;
        private GridColumn Column09;
        private GridColumn Column10;
        private GridColumn Column11;
        private GridColumn Column12;
        private GridColumn Column13;
        private GridColumn Column14;
        private GridColumn Column15;
        private GridColumn Column16;
        private GridColumn Column17;
        private GridColumn Column18;
        private GridColumn Column19;
        private GridColumn Column20;
        private GridColumn Column21;
        private GridColumn Column22;
        private GridColumn Column23;
        private GridColumn Column24;
        private GridColumn Column25;
        private GridColumn Column26;
        private GridColumn Column27;
        private MultiEditorRow MultiRow01;
        private MultiEditorRow MultiRow02;
        private MultiEditorRow MultiRow03;
        private MultiEditorRow MultiRow04;
        private MultiEditorRow MultiRow05;
        /// <summary>
        /// PersistentRepository stores repository items that grid and vertical-grid controls can
        /// share as in-place editors. The RepositoryItem fields that follow are all of the kind
        /// such a repository holds.
        /// </summary>
        private PersistentRepository PersistentRepo;
        private RepositoryItemImageComboBoxEx ImageComboBox01;
        /// <summary>
        /// ImageList01 to ImageList05 are five separate DevExpress ImageCollection fields. Indexes
        /// into one collection do not carry over to another.
        /// </summary>
        private DevExpress.Utils.ImageCollection ImageList01;
        private RepositoryItemImageComboBoxEx ImageComboBox02;
        private RepositoryItemImageComboBoxEx ImageComboBox03;
        private RepositoryItemImageComboBoxEx ImageComboBox04;
        private RepositoryItemMemoExEdit MemoEdit01;
        private RepositoryItemInputEdit InputEdit01;
        private DevExpress.Utils.ImageCollection ImageList02;
        private RepositoryItemInputEdit InputEdit02;
        private RepositoryItemInputEdit InputEdit03;
        private BindingSource GridBindingSource;
        private RepositoryItemLookDynEdit LookDynEdit;
        private RepositoryItemMemoExEdit MemoEdit02;
        private CollectionSeekDataSet CollectionSeekData;
        private RepositoryItemButtonInputEdit ButtonEdit01;
        private TaxonSeekDataSet TaxonSeekData;
        private DevExpress.Utils.ImageCollection ImageList03;
        private GridColumn Column28;
        private RepositoryItemInputEdit InputEdit04;
        private GridColumn Column29;
        private GridColumn Column30;
        private GridColumn Column31;
        private GridColumn Column32;
        private GridColumn Column33;
        private GridColumn Column34;
        private GridColumn Column35;
        private GridColumn Column36;
        private GridColumn Column37;
        private GridColumn Column38;
        private GridColumn Column39;
        private GridColumn Column40;
        private GridColumn Column41;
        private GridColumn Column42;
        private GridColumn Column43;
        private GridColumn Column44;
        private GridColumn Column45;
        private GridColumn Column46;
        private GridColumn Column47;
        private GridColumn Column48;
        private GridColumn Column49;
        private GridColumn Column50;
        private GridColumn Column51;
        private GridColumn Column52;
        private GridColumn Column53;
        private GridColumn Column54;
        private GridColumn Column55;
        private GridColumn Column56;
        private GridColumn Column57;
        private GridColumn Column58;
        private GridColumn Column59;
        private GridColumn Column60;
        private GridColumn Column61;
        private GridColumn Column62;
        private GridColumn Column63;
        private BindingSource DetailBindingSource;
        private GridColumn Column64;
        private GridColumn Column65;
        private GridColumn Column66;
        private Caltevan.Windows.Forms.Action Action01;
        private RepositoryItemMemoExEdit MemoEdit03;
        /// <summary>
        /// DXErrorProvider shows an error icon beside each editor whose bound value it reports as
        /// invalid.
        /// </summary>
        private DXErrorProvider ErrorProvider;
        private ToggleButton ModeToggle;
        private DevExpress.Utils.ImageCollection ImageList04;
        private SimpleButton Button01;
        /// <summary>
        /// An ActionList is declared with five Caltevan Action fields, Action01 to Action05, and
        /// four SimpleButton fields, Button01 to Button04, around it.
        /// </summary>
        private ActionList ActionGroup;
        private Caltevan.Windows.Forms.Action Action02;
        private RepositoryItemImageEdit ImageEdit01;
        private SimpleButton Button02;
        private SimpleButton Button03;
        private Caltevan.Windows.Forms.Action Action03;
        private Caltevan.Windows.Forms.Action Action04;
        private RepositoryItemLangEdit LanguageEdit;
        private GridColumn Column67;
        private DevExpress.Utils.ImageCollection ImageList05;
        private RepositoryItemImageComboBoxEx ImageComboBox05;
        private MultiEditorRow MultiRow06;
        private RepositoryItemImageEdit ImageEdit02;
        /// <summary>
        /// Fifteen MultiEditorRowProperties fields, Properties01 to Properties15, are declared for
        /// the seven MultiEditorRow fields. Their numbering does not say which row owns which
        /// entry.
        /// </summary>
        private MultiEditorRowProperties Properties01;
        private MultiEditorRowProperties Properties02;
        private MultiEditorRowProperties Properties03;
        private MultiEditorRowProperties Properties04;
        private MultiEditorRowProperties Properties05;
        private MultiEditorRowProperties Properties06;
        private MultiEditorRowProperties Properties07;
        private MultiEditorRowProperties Properties08;
        private MultiEditorRowProperties Properties09;
        private MultiEditorRowProperties Properties10;
        private MultiEditorRowProperties Properties11;
        private MultiEditorRowProperties Properties12;
        private MultiEditorRowProperties Properties13;
        private Caltevan.Windows.Forms.Action Action05;
        private SimpleButton Button04;
        private GridColumn Column68;
        private RepositoryItemLangMemoExEdit LanguageMemoEdit;
        private RepositoryItemButtonInputEdit ButtonEdit02;
        private RepositoryItemButtonInputEdit ButtonEdit03;
        private GridColumn Column69;
        private MultiEditorRow MultiRow07;
        private MultiEditorRowProperties Properties14;
        private MultiEditorRowProperties Properties15;
        /// <summary>
        /// OpenFileDialog.ShowDialog returns DialogResult.OK only when the user confirms a choice.
        /// FileName should be read only after that result.
        /// </summary>
        private OpenFileDialog FileOpenDialog;

        #endregion
    }
}
