/*
 * Declares the fields of a child form that holds its controls, components and a few state values,
 * and adds no methods or logic of its own. The controls include a menu bar, a toolbar and a status
 * bar, tree lists and a tabbed area, and a vertical property grid with single, multi-editor and
 * category rows. There are also grid views with their columns, a preview area, binding sources,
 * two typed datasets and a set of actions. Fields marked protected can be reached by forms derived
 * from this class, while private ones are visible only inside it.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace WinApp.Forms {
    public partial class GroupForm : Caltevan.Windows.Forms.ChildForm {
        /// <summary>
        /// Plain state fields that are separate from the controls. As class fields, the strings
        /// start out null and the flag starts out false until code assigns them.
        /// </summary>
        private string lastGroupCode;
        private object dataTag;
        private string rankSet;
        private string filterText;
        private bool isLoaded;
        /// <summary>
        /// Holds a reference to another form and stays null until something assigns it.
        /// </summary>
        private PublicationForm publicationForm;
        /// <summary>
        /// Components placed in an IContainer are disposed together when the container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the tool strips so they can be docked and arranged side by side in one area.
        /// </summary>
        private System.Windows.Forms.ToolStripPanel toolStripPanel;
        private System.Windows.Forms.MenuStrip mainMenu;
        /// <summary>
        /// This menu item is protected, together with menuData and helpToolStripMenuItem, so a
        /// derived form can add to or change these top-level menus, while the other entries stay
        /// private.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuDataImport;
        private System.Windows.Forms.ToolStripMenuItem menuDataExport;
        private System.Windows.Forms.ToolStripMenuItem menuDataRefresh;
        /// <summary>
        /// Separators only divide the menu entries visually and take no part in any command.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuDataPrint;
        private System.Windows.Forms.ToolStripMenuItem menuDataArchive;
        private System.Windows.Forms.ToolStripMenuItem menuDataDelete;
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuHelpContents;
        private System.Windows.Forms.ToolStripMenuItem menuHelpIndex;
        /// <summary>
        /// Header area with a protected sub-heading label that derived forms can change, and a
        /// private footnote label that they cannot.
        /// </summary>
        private Caltevan.Windows.Forms.HeaderPanel headerPanel;
        protected System.Windows.Forms.Label lblSubHeading;
        private System.Windows.Forms.Label lblFootnote;
        /// <summary>
        /// The status bar has four separate labels, so each can be updated on its own without
        /// rewriting the others.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel messageLabel;
        private System.Windows.Forms.ToolStripStatusLabel detailLabel;
        private System.Windows.Forms.ToolStripStatusLabel countLabel;
        private System.Windows.Forms.ToolStripStatusLabel modifiedLabel;
        /// <summary>
        /// Toolbar buttons that match several of the menu entries; the menus and the toolbar are
        /// separate controls.
        /// </summary>
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton btnToolNew;
        private System.Windows.Forms.ToolStripSeparator toolSeparator1;
        private System.Windows.Forms.ToolStripButton btnToolSave;
        private System.Windows.Forms.ToolStripButton btnToolDelete;
        private System.Windows.Forms.ToolStripButton btnToolRefresh;
        private System.Windows.Forms.ToolStripSeparator toolSeparator2;
        private System.Windows.Forms.ToolStripButton btnToolPrint;
        /// <summary>
        /// Holds the Caltevan actions below. Actions from actClear to actStore are protected so
        /// derived forms can reach them, and most of the later actions are private.
        /// </summary>
        private Caltevan.Windows.Forms.ActionList actionList;
        private System.Windows.Forms.Button btnApply;
        protected System.Windows.Forms.Label lblHeading;
        /// <summary>
        /// Typed dataset that is protected, unlike dsTaxGroup, so derived forms can reach the code
        /// data directly.
        /// </summary>
        protected Pellavo.Data.Common.CodeDataSet dsCode;
        protected Caltevan.Windows.Forms.Action actClear;
        protected Caltevan.Windows.Forms.Action actSeekAll;
        protected Caltevan.Windows.Forms.Action actSeekActive;
        protected Caltevan.Windows.Forms.Action actSeekPassive;
        protected Caltevan.Windows.Forms.Action actUndo;
        protected Caltevan.Windows.Forms.Action actRepeat;
        protected Caltevan.Windows.Forms.Action actPrintList;
        protected Caltevan.Windows.Forms.Action actStore;
        private System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        private System.Windows.Forms.ToolStripSeparator menuEditSeparator;
        private System.Windows.Forms.ToolStripButton btnToolCopy;
        private System.Windows.Forms.ToolStripButton btnToolPaste;
        private Caltevan.Windows.Forms.Action actRefreshAll;
        private Caltevan.Windows.Forms.Action actExport;
        /// <summary>
        /// Panels that divide the window. The left panel holds codeInput and btnSearch, and
        /// panelTop, panelBottom and panelRight lay out the other regions.
        /// </summary>
        private Caltevan.Windows.Forms.Panel panelLeft;
        private Caltevan.XtraEditors.InputEdit codeInput;
        private System.Windows.Forms.Button btnSearch;
        private Caltevan.Windows.Forms.Panel panelRight;
        protected System.Windows.Forms.Label lblFullText;
        protected Caltevan.Windows.Forms.Action actDelete;
        /// <summary>
        /// A BindingSource tracks a current position, so all controls bound to the same source
        /// follow the same current row. Each source here gives a separate position.
        /// </summary>
        private System.Windows.Forms.BindingSource bsGroups;
        private System.Windows.Forms.BindingSource bsItems;
        private System.Windows.Forms.BindingSource bsMembers;
        /// <summary>
        /// Tab control with a tree page and a detail page. Each page has its own TreeList and
        /// HeaderPanel.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabPageTree;
        private DevExpress.XtraTreeList.TreeList groupTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGroupName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colGroupCode;
        private Caltevan.Windows.Forms.HeaderPanel headerTree;
        private DevExpress.XtraTab.XtraTabPage tabPageDetail;
        private DevExpress.XtraTreeList.TreeList rankTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDetailName;
        private Caltevan.Windows.Forms.HeaderPanel headerDetail;
        /// <summary>
        /// Lookup editor with its caption label. A second lookup, lookEditOwner, is paired with
        /// lblOwner in the same way further down.
        /// </summary>
        private Caltevan.XtraEditors.LookDynEdit lookEditCategory;
        private System.Windows.Forms.Label lblCategory;
        /// <summary>
        /// Binding source and typed dataset for the tax group data, declared next to each other.
        /// </summary>
        private System.Windows.Forms.BindingSource bsTaxGroups;
        private Pellavo.Data.Common.TaxGroupDataSet dsTaxGroup;
        /// <summary>
        /// Each EditorRow shows a single field as one labelled row in the vertical grid
        /// (detailGrid).
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCode;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDescription;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowActive;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStartDate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowEndDate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowParent;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSortOrder;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowNotes;
        /// <summary>
        /// A PersistentRepository keeps repository items in one place so that more than one
        /// DevExpress control can use the same editor settings.
        /// </summary>
        private DevExpress.XtraEditors.Repository.PersistentRepository repositoryShared;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookCategory;
        private Caltevan.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Splitter splitterTree;
        /// <summary>
        /// Vertical grid that shows the editor rows declared in this class, laid out as label and
        /// value pairs.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl detailGrid;
        private Caltevan.Windows.Forms.Panel panelBottom;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
        /// <summary>
        /// A MultiEditorRow places several editors side by side in one row. Their cell settings are
        /// the MultiEditorRowProperties fields declared near the end of this class.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowMultiNotes;
        private System.Windows.Forms.BindingSource bsLinks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLinkName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLinkCode;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowMultiTags;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repoMemo;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repoInput;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowExtra;
        private System.Windows.Forms.ToolStripSeparator menuSeparator3;
        /// <summary>
        /// Extra tree columns beside the name and code columns in the same tree.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSortKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatus;
        private Caltevan.XtraEditors.LookDynEdit lookEditOwner;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookOwner;
        private System.Windows.Forms.Label lblOwner;
        private Caltevan.Windows.Forms.Action actEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOwner;
        /// <summary>
        /// Repository item for a grid-style lookup editor, declared next to the main grid view and
        /// its columns.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx repoGridLookup;
        /// <summary>
        /// Grid view with six columns: code, name, type, date, amount and status. The GridControl
        /// that hosts views sits in gridControlMain further down.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridMain;
        private DevExpress.XtraGrid.Columns.GridColumn colGridCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGridName;
        private DevExpress.XtraGrid.Columns.GridColumn colGridType;
        private DevExpress.XtraGrid.Columns.GridColumn colGridDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGridAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colGridStatus;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookType;
        private System.Windows.Forms.BindingSource bsGrid;
        private Caltevan.Windows.Forms.Action actSearch;
        private System.Windows.Forms.ToolStripMenuItem menuViewRefresh;
        private System.Windows.Forms.ToolStripSeparator menuViewSeparator;
        private Caltevan.Windows.Forms.HeaderPanel headerGrid;
        /// <summary>
        /// Protected, so derived forms can set its text as well.
        /// </summary>
        protected System.Windows.Forms.Label label3;
        /// <summary>
        /// A CategoryRow groups the vertical grid rows under one collapsible heading.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow;
        /// <summary>
        /// Save and cancel buttons, paired with the actSave action declared beside them.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private Caltevan.Windows.Forms.Action actSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Check and order columns for a tree list.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTreeCheck;
        /// <summary>
        /// Protected collapse and expand buttons, each paired with a private action of the same
        /// role.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnCollapse;
        protected DevExpress.XtraEditors.SimpleButton btnExpand;
        private Caltevan.Windows.Forms.Action actCollapse;
        private Caltevan.Windows.Forms.Action actExpand;
        private Caltevan.Windows.Forms.Action actMove;
        private DevExpress.XtraEditors.SimpleButton btnMove;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTreeOrder;
        private Caltevan.Windows.Forms.Action actSort;
        /// <summary>
        /// Tools menu entry with its separator, followed by filter, reload and copy actions and
        /// their toolbar buttons.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuToolsOptions;
        private System.Windows.Forms.ToolStripSeparator menuToolsSeparator;
        private Caltevan.Windows.Forms.Action actFilter;
        private Caltevan.Windows.Forms.Action actReload;
        private Caltevan.Windows.Forms.Action actCopy;
        private System.Windows.Forms.ToolStripButton btnToolFilter;
        private System.Windows.Forms.ToolStripButton btnToolReload;
        private System.Windows.Forms.ToolStripButton btnToolExport;
        private System.Windows.Forms.ToolStripSeparator toolSeparator3;
        /// <summary>
        /// Context menu entries. contextMenuTree and contextMenuGrid are separate ContextMenuStrip
        /// controls, so the tree and the grid can show different shortcut menus.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuContextOpen;
        private System.Windows.Forms.ToolStripMenuItem menuContextEdit;
        private System.Windows.Forms.ToolStripMenuItem menuContextDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem menuContextCopy;
        private System.Windows.Forms.ToolStripMenuItem menuContextPaste;
        private System.Windows.Forms.ToolStripSeparator contextSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuContextRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuContextExpand;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem menuGridExport;
        /// <summary>
        /// Image collections, one normal and one small, kept apart so icons can be drawn at two
        /// sizes.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageList;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repoImageCombo;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowMultiLinks;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repoMemoNotes;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowLinkCount;
        private DevExpress.Utils.ImageCollection imageListSmall;
        /// <summary>
        /// A popup container editor opens a drop-down that holds other controls. rowPopupGroups and
        /// rowPopupOwner are vertical grid rows declared beside it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repoPopupGroups;
        private GroupListPopup groupListPopup;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowPopupGroups;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowPopupOwner;
        /// <summary>
        /// A WinForms Splitter lets the user resize the docked control placed before it. This class
        /// has three splitters: one for the tree, one for the detail area and one for the right
        /// side.
        /// </summary>
        private System.Windows.Forms.Splitter splitterDetail;
        private Caltevan.Windows.Forms.Panel panelGridHost;
        private DevExpress.XtraGrid.GridControl gridControlMain;
        /// <summary>
        /// Popup columns match the six main grid columns: code, name, status, date, amount and
        /// type.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPopupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPopupName;
        private DevExpress.XtraGrid.Columns.GridColumn colPopupStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPopupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPopupAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPopupType;
        /// <summary>
        /// Popup header with OK and Cancel buttons and a hint label.
        /// </summary>
        private Caltevan.Windows.Forms.HeaderPanel headerPopup;
        private DevExpress.XtraEditors.SimpleButton btnPopupOk;
        private DevExpress.XtraEditors.SimpleButton btnPopupCancel;
        private System.Windows.Forms.Label lblPopupHint;
        private System.Windows.Forms.Splitter splitterRight;
        /// <summary>
        /// Preview area with its own panel, grid control, view, six columns, header, close and
        /// print buttons, and title label.
        /// </summary>
        private Caltevan.Windows.Forms.Panel panelPreview;
        private DevExpress.XtraGrid.GridControl gridControlPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridPreview;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewName;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviewType;
        private Caltevan.Windows.Forms.HeaderPanel headerPreview;
        private DevExpress.XtraEditors.SimpleButton btnPreviewClose;
        private DevExpress.XtraEditors.SimpleButton btnPreviewPrint;
        private System.Windows.Forms.Label lblPreviewTitle;
        /// <summary>
        /// Three separate binding sources for the preview, so its current rows move on their own,
        /// apart from bsGroups, bsItems and the other main sources.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPreview;
        private System.Windows.Forms.BindingSource bsPreviewItems;
        private System.Windows.Forms.BindingSource bsPreviewLinks;
        /// <summary>
        /// Lookup repository items for preview, status and link values, and a button-input
        /// repository item.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookPreview;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookStatus;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repoLookLinks;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repoButtonInput;
        /// <summary>
        /// Another grid view with its own layout, declared apart from gridMain and gridPreview.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView detailView;
        /// <summary>
        /// Actions for print, preview, approve and reject.
        /// </summary>
        private Caltevan.Windows.Forms.Action actPrint;
        private Caltevan.Windows.Forms.Action actPreview;
        private Caltevan.Windows.Forms.Action actApprove;
        private Caltevan.Windows.Forms.Action actReject;
        private DevExpress.XtraGrid.Columns.GridColumn colSecondaryCode;
        /// <summary>
        /// More tree columns for notes and date, next to a secondary code grid column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTreeNotes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTreeDate;
        /// <summary>
        /// Amount and status editors, each paired with a vertical grid row of the same purpose.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemInputEdit repoInputAmount;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAmount;
        private Caltevan.XtraEditors.RepositoryItemComboBoxEx repoComboStatus;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatus;
        /// <summary>
        /// Language editor with two grid columns for a language and its code.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemLangEdit repoLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repoImageStatus;
        /// <summary>
        /// Each MultiEditorRowProperties describes one cell of a MultiEditorRow: notes, links,
        /// tags, owner, groups and amount.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiNotes;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiLinks;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiTags;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiOwner;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiGroups;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propsMultiAmount;
        /// <summary>
        /// Add and remove item actions, with a separator that divides their menu entries.
        /// </summary>
        private Caltevan.Windows.Forms.Action actAddItem;
        private Caltevan.Windows.Forms.Action actRemoveItem;
        private System.Windows.Forms.ToolStripSeparator menuAddSeparator;
        /// <summary>
        /// A ToolStripDropDownButton opens a list of further items when clicked. It sits next to
        /// actMoreOptions and its menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton btnToolDropdown;
        private Caltevan.Windows.Forms.Action actMoreOptions;
        private System.Windows.Forms.ToolStripSeparator menuMoreSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuMoreItem;
        /// <summary>
        /// A second button-input repository item, separate from repoButtonInput, so the two editors
        /// can be set up on their own.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repoButtonSecondary;
    }
}
