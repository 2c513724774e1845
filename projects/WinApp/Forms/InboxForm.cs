/*
 * Declares the instance state of InboxForm, a partial form class derived from ChildForm. Five
 * private fields at the top hold working state and start with fixed initial values. The rest are
 * references to the form's controls and components, grouped by kind. They cover menus, toolbars, a
 * header and status bar, several DevExpress grids with their views and columns, typed data sets,
 * binding sources, action objects, and the repository items and image collections that grid cells
 * use as in-place editors. No method is declared here, so nothing in this text sets or reads these
 * fields.
 */
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	public partial class InboxForm : ChildForm
	{
		#region

		/// <summary>
		/// Boolean flag that starts false. In C#, instance field initializers run before the base
		/// ChildForm constructor, so this value and the four below are already set when that
		/// constructor runs.
		/// </summary>
		private bool _bindingCollection = false;
		/// <summary>
		/// Starts as an empty string rather than null. Comparisons or string calls on it need no
		/// null check unless null is assigned to it later.
		/// </summary>
		private string _kindCode = "";
		/// <summary>
		/// The three ChildForm references start as null, which is also the default for reference
		/// fields. Any code that uses one must handle the case where no form has been assigned yet.
		/// </summary>
		private ChildForm _formCopy = null;
		private ChildForm _formEdit = null;
		private ChildForm _formRead = null;

		#endregion

		#region Form변수

		/// <summary>
		/// In the Windows Forms designer pattern, this container collects non-visual components so
		/// they can be disposed together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// DevExpress GridControl that hosts one or more views. The GridView on the next line is
		/// the tabular view that presents its rows.
		/// </summary>
		private DevExpress.XtraGrid.GridControl flowInboxGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView viewInboxGrid;
		/// <summary>
		/// Typed data set from the Pellavo.Data.Common namespace. Four fields share this type
		/// (here, exJobDetailDataSet and exJobCollectionDataSet), each a separate instance, so data
		/// loaded into one does not appear in the others.
		/// </summary>
		private Pellavo.Data.Common.ExJobDataSet exJobDataSet;
		/// <summary>
		/// ActionList is the Caltevan component that the Action fields declared further down belong
		/// to in this form's layout.
		/// </summary>
		private Caltevan.Windows.Forms.ActionList actionListPane;
		private System.Windows.Forms.MenuStrip menuStrip;
		/// <summary>
		/// Unlike most fields, menuFile, menuData and menuHelp are protected, so forms derived from
		/// InboxForm can reach these menu items directly.
		/// </summary>
		protected System.Windows.Forms.ToolStripMenuItem menuFile;
		protected System.Windows.Forms.ToolStripMenuItem menuData;
		private System.Windows.Forms.ToolStripMenuItem menuColumn;
		/// <summary>
		/// Separators carry no behavior; they only split related menu or toolbar items into visual
		/// groups.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuStock;
		private System.Windows.Forms.ToolStripMenuItem menuMedia;
		private System.Windows.Forms.ToolStripMenuItem menuSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuClose;
		protected System.Windows.Forms.ToolStripMenuItem menuHelp;
		/// <summary>
		/// Declared as a ToolStripMenuItem despite the status prefix in its name, so it lives in a
		/// menu, not in the StatusStrip.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem statusShortKey;
		private System.Windows.Forms.ToolStripMenuItem menuInformation;
		private System.Windows.Forms.ToolStripPanel toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStripExEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbtCopy;
		private System.Windows.Forms.ToolStripButton tsbtDelete;
		private System.Windows.Forms.ToolStripButton tsbtPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbtSearch;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel1;
		/// <summary>
		/// lblSubHeading is also protected, so derived forms can change the sub-heading text while
		/// lblHeading stays private.
		/// </summary>
		protected System.Windows.Forms.Label lblSubHeading;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.Label lblClock;
		private System.Windows.Forms.StatusStrip statusStrip;
		/// <summary>
		/// The four status cells are plain ToolStripStatusLabel items. They show text only and
		/// raise no edit events of their own.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel statusCell1;
		private System.Windows.Forms.ToolStripStatusLabel statusCell2;
		private System.Windows.Forms.ToolStripStatusLabel statusCell3;
		private System.Windows.Forms.ToolStripStatusLabel statusCell4;
		private Caltevan.Windows.Forms.Panel panelKind;
		private Caltevan.XtraEditors.ComboBoxEditEx cbKind;
		private System.Windows.Forms.Button btRefresh;
		private System.Windows.Forms.Label lblKind;
		private System.Windows.Forms.Button btSearch;
		private Pellavo.Data.Common.CodeDataSet codeDataSet;
		private System.Windows.Forms.ToolStripButton tsbtShowPicture;
		/// <summary>
		/// Each Action field is a separate Caltevan action object. There are four cell actions plus
		/// print, search and delete here, and more are declared further down.
		/// </summary>
		private Caltevan.Windows.Forms.Action actionCellOne;
		private Caltevan.Windows.Forms.Action actionCellTwo;
		private Caltevan.Windows.Forms.Action actionCellThree;
		private Caltevan.Windows.Forms.Action actionCellFour;
		private Caltevan.Windows.Forms.Action actionPrint;
		private Caltevan.Windows.Forms.Action actionSearch;
		private Caltevan.Windows.Forms.Action actionDelete;
		/// <summary>
		/// DevExpress PersistentRepository that stores editor repository items. The repository item
		/// fields that follow describe in-place editors that grid columns and editors can share.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository repositoryInbox;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxNegligence;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxInspection;
		/// <summary>
		/// Caltevan panels are used as layout containers. This one and the bottom, function and
		/// summary panels further down group the main areas of the form.
		/// </summary>
		private Caltevan.Windows.Forms.Panel flowPanelMain;
		/// <summary>
		/// panelInboxState and panelInboxRow are ImageComboBoxEditEx editors, despite the panel
		/// prefix in their names.
		/// </summary>
		private Caltevan.XtraEditors.ImageComboBoxEditEx panelInboxState;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel2;
		private System.Windows.Forms.Label lblPanel1OrderNumber;
		/// <summary>
		/// BindingSource sits between a data source and the controls bound to it and tracks the
		/// current position. The form declares several, each with its own position.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceInbox;
		private System.Windows.Forms.Label lblPanel1Customer;
		private Caltevan.XtraEditors.LookDynEdit cbPanel1Customer;
		private System.Windows.Forms.Label lblPanel1OrderDate;
		private System.Windows.Forms.Label lblPanel1ArticleNumber;
		/// <summary>
		/// DevExpress ImageCollection that supplies images by index to image combo box repository
		/// items. Four such collections are declared.
		/// </summary>
		private DevExpress.Utils.ImageCollection imageSingleCollection;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryInspection;
		/// <summary>
		/// InputEdit is a Caltevan editor, like tbPanel1OrderDate further down, despite the tb
		/// prefix usually used for text boxes.
		/// </summary>
		private Caltevan.XtraEditors.InputEdit tbPanel1OrderNumber;
		private System.Windows.Forms.Label lblPanel1Warehouseman;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryMemoNote;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynCustomer;
		private System.Windows.Forms.BindingSource bindingSourceGridCustomer;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxState;
		private Caltevan.XtraEditors.ImageComboBoxEditEx panelInboxRow;
		/// <summary>
		/// PanelWindow is a type whose declaration resolves without a namespace prefix, unlike the
		/// other fields.
		/// </summary>
		private PanelWindow panelWindow;
		/// <summary>
		/// Second GridControl with its own GridView, gridJobDetail and viewJobDetail, bound
		/// separately from flowInboxGrid.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridJobDetail;
		private DevExpress.XtraGrid.Views.Grid.GridView viewJobDetail;
		/// <summary>
		/// RepositoryItemInputEdit items (dbtxtInput, dbtxtAdditionalData and the inspection and
		/// defect variants) are in-place text editors that grid columns can reference.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtInput;
		private Pellavo.Data.Common.ExJobDataSet exJobDetailDataSet;
		/// <summary>
		/// Columns colJobDetail1 through colJobDetail18 are numbered rather than named, so the
		/// number says nothing about the data field each one shows. The declarations are split
		/// around dbtxtAdditionalData.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail1;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail2;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail3;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail4;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail5;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail6;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail7;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail8;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail9;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail10;
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtAdditionalData;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail11;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail12;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail13;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail14;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail15;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail16;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail17;
		private DevExpress.XtraGrid.Columns.GridColumn colJobDetail18;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxDefectStatus;
		private DevExpress.Utils.ImageCollection imageDefectStatusCollection;
		private Caltevan.Windows.Forms.Panel flowPanelInboxBottom;
		private Caltevan.Windows.Forms.Panel flowInboxFunction;
		private Caltevan.Windows.Forms.Panel flowInboxSummary;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel3;
		private System.Windows.Forms.Label lblBasic;
		/// <summary>
		/// Third grid. gridCollection is declared with four GridView fields nearby (viewCollection,
		/// viewCollectionDetail, viewCollection2, viewCollection3). A DevExpress GridControl can
		/// hold a main view plus level views, so columns belong to whichever view they are added
		/// to.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridCollection;
		private DevExpress.XtraGrid.Views.Grid.GridView viewCollection;
		private Pellavo.Data.Common.ExJobDataSet exJobCollectionDataSet;
		/// <summary>
		/// colCollection1 through colCollection28 are numbered columns. Their declarations are
		/// interleaved with other fields, so numbering does not match declaration order.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection2;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection3;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection4;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection5;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection6;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection7;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection8;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection9;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection10;
		private DevExpress.XtraGrid.Views.Grid.GridView viewCollectionDetail;
		private DevExpress.XtraGrid.Columns.GridColumn colCollectionDetail1;
		private DevExpress.XtraGrid.Columns.GridColumn colCollectionDetail2;
		private DevExpress.XtraGrid.Views.Grid.GridView viewCollection2;
		private DevExpress.XtraGrid.Views.Grid.GridView viewCollection3;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection11;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection12;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection13;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection14;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection15;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection16;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection17;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection18;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection19;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection20;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection21;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection22;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection23;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection24;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection25;
		/// <summary>
		/// CollectionDataSet is a distinct typed data set, separate from exJobCollectionDataSet
		/// above.
		/// </summary>
		private Pellavo.Data.Common.CollectionDataSet collectionDataSet;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection26;
		/// <summary>
		/// RepositoryItemLookDynEdit items are lookup editors. Each one here is declared next to a
		/// BindingSource, bindingSourceCollection1 and bindingSourceCollection2.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynCollection1;
		private System.Windows.Forms.BindingSource bindingSourceCollection1;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynCollection2;
		private System.Windows.Forms.BindingSource bindingSourceCollection2;
		private System.Windows.Forms.Label lblPanel1Extra;
		private Caltevan.XtraEditors.InputEdit tbPanel1OrderDate;
		private System.Windows.Forms.Label lblPanel1Info;
		/// <summary>
		/// actionRefresh, actionRowSearch and actionRowShowAll are declared near btRowShowAll and
		/// btRowSearch, plain WinForms buttons.
		/// </summary>
		private Caltevan.Windows.Forms.Action actionRefresh;
		private Caltevan.Windows.Forms.Action actionRowSearch;
		private Caltevan.Windows.Forms.Action actionRowShowAll;
		private System.Windows.Forms.Button btRowShowAll;
		private System.Windows.Forms.Button btRowSearch;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection27;
		private DevExpress.XtraGrid.Columns.GridColumn colCollection28;
		private System.Windows.Forms.BindingSource bindingSourceDefectStatus;
		private System.Windows.Forms.BindingSource bindingSourceImpactMissingPart;
		private System.Windows.Forms.BindingSource bindingSourceInspection;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynInspection1;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynInspection2;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynInspection3;
		/// <summary>
		/// Declared as a DevExpress RepositoryItemImageEdit, an image editor item, not an image
		/// combo box, even though its name contains ImageComboBox.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryImageComboBoxDefectType;
		/// <summary>
		/// colInspection1 through colInspection12 are numbered columns, declared around the
		/// inspection input editor and image collection.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colInspection1;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection2;
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtInspectionInput;
		private DevExpress.Utils.ImageCollection imageInspectionCollection;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection3;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection4;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection5;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection6;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection7;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection8;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection9;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection10;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection11;
		private DevExpress.XtraGrid.Columns.GridColumn colInspection12;
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtInspectionNote;
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtInspectionValue;
		/// <summary>
		/// The field named integrationDataSet holds an InspectionDataSet, and the next field, named
		/// inspectionEventDataSet, holds an EventDataSet. Go by the declared types.
		/// </summary>
		private Pellavo.Data.Common.InspectionDataSet integrationDataSet;
		private Pellavo.Data.Common.EventDataSet inspectionEventDataSet;
		private DevExpress.XtraGrid.Views.Grid.GridView viewDefectStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView viewImpactMissingPart;
		/// <summary>
		/// gridView1 keeps a default designer-style name, so nothing in its name links it to a
		/// specific grid.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		/// <summary>
		/// colDefect1 through colDefect49 form the largest set of numbered columns, all declared
		/// together.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colDefect1;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect2;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect3;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect4;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect5;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect6;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect7;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect8;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect9;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect10;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect11;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect12;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect13;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect14;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect15;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect16;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect17;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect18;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect19;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect20;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect21;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect22;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect23;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect24;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect25;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect26;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect27;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect28;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect29;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect30;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect31;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect32;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect33;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect34;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect35;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect36;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect37;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect38;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect39;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect40;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect41;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect42;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect43;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect44;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect45;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect46;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect47;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect48;
		private DevExpress.XtraGrid.Columns.GridColumn colDefect49;
		private System.Windows.Forms.BindingSource bindingSourceDefect;
		private DevExpress.Utils.ImageCollection imageDefectCollection;
		/// <summary>
		/// Several image combo box repository items, each its own instance, so item lists set on
		/// one do not carry over to another.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxUserLevel;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxRepair;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxAreas;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxColors;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynDefect1;
		/// <summary>
		/// Four numbered lookup binding sources. Each keeps its own current position.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceLookup1;
		private System.Windows.Forms.BindingSource bindingSourceLookup2;
		private System.Windows.Forms.BindingSource bindingSourceLookup3;
		private System.Windows.Forms.BindingSource bindingSourceLookup4;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxDefectStatusSelect;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxDefectKind;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynDefect2;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynDefect3;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynDefect4;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynDefect5;
		private Caltevan.XtraEditors.RepositoryItemComboBoxEx repositoryComboBoxDefect;
		private Caltevan.XtraEditors.RepositoryItemInputEdit dbtxtDefectInput;
		private Caltevan.Windows.Forms.Panel panelDefectTop;
		private Caltevan.Windows.Forms.Panel panelDefectMain;
		private Caltevan.Windows.Forms.Panel panelDefectBottom;
		/// <summary>
		/// colEvent1 through colEvent22 are numbered columns, declared in several groups among
		/// event-related editors and binding sources.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colEvent1;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent2;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent3;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent4;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent5;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent6;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent7;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxEvent;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent8;
		/// <summary>
		/// RepositoryItemLangEdit is a Caltevan repository item type, declared once.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemLangEdit repositoryLangCustomer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		/// <summary>
		/// tsbtAdditional, actionAdditional and menuAdditional are declared together, one toolbar
		/// button, one action and one menu item.
		/// </summary>
		private System.Windows.Forms.ToolStripButton tsbtAdditional;
		private Caltevan.Windows.Forms.Action actionAdditional;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem menuAdditional;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent9;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent10;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent11;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryLookDynEvent;
		private System.Windows.Forms.BindingSource bindingSourceEvent;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent12;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent13;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent14;
		/// <summary>
		/// btChangeFont is a DevExpress SimpleButton, while the other buttons on the form are
		/// System.Windows.Forms.Button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton btChangeFont;
		/// <summary>
		/// Two more image combo box repository items, declared between the event columns.
		/// </summary>
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxEventKind;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryImageComboBoxEventState;
		/// <summary>
		/// The last eight event columns, colEvent15 through colEvent22, end the field block.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colEvent15;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent16;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent17;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent18;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent19;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent20;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent21;
		private DevExpress.XtraGrid.Columns.GridColumn colEvent22;

		#endregion
	}
}
