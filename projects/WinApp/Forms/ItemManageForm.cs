/*
 * Declares the instance state of ItemManageForm, a ChildForm. It opens with seven plain fields: a
 * DbReportBase, a ReportInfo, three bools, a string and a CollForm reference. Then comes a long
 * run of components: tool, menu and status strips, objects of the CollectionSeekDataSet,
 * CollectionDataSet, CodeDataSet and EventDataSet types, BindingSource instances, DevExpress grids
 * and columns, editors, repository items, actions and QbCondition objects. No field has an
 * initializer, so every reference starts null and every bool false until assigned. All fields are
 * private and marked DebuggerBrowsable(Never) except four protected ones: menuFile, menuData,
 * menuHelp and lblSubHeading.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Caltevan.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Pellavo.Data.Common;
using Pellavo.Map;
using Pellavo.Report.Core;
using QueryBuilder.Common;
using Pellavo.Report;
using DevExpress.XtraEditors.DXErrorProvider;

namespace WinApp.Forms
{
    /// <summary>
    /// 標本管理
    /// </summary>
    public partial class ItemManageForm : ChildForm
    {
        /// <summary>
        /// DebuggerBrowsable(Never), repeated on this field and on almost every field after it,
        /// hides the field from debugger variable windows such as Locals, Watch and object
        /// expansion. It has no effect at run time, so adding or removing it changes only what a
        /// debugger shows. This DbReportBase reference has no initializer and holds null until a
        /// report object is assigned, so any member that dereferences it first needs it to be set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DbReportBase report;
        /// <summary>
        /// A separate ReportInfo reference, also null until assigned. Nothing in the declarations
        /// ties it to report, so code that needs both has to set each one and keep them consistent
        /// itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReportInfo reportInfo;
        /// <summary>
        /// A bool field without an initializer takes the type default of false. Any check of it
        /// before its first assignment therefore sees false, not true, and this holds equally for
        /// dataLoaded and inSearch below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool firstLoad;
        /// <summary>
        /// Starts false like firstLoad. Because the two are independent fields, each can be true or
        /// false regardless of the other unless code assigning them keeps them in step.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool dataLoaded;
        /// <summary>
        /// Starts false. As a plain field it is read and written on whatever thread touches the
        /// form; Windows Forms controls expect the UI thread, and nothing here adds locking.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool inSearch;
        /// <summary>
        /// The string field starts null rather than empty. Calls such as Length or Trim on it throw
        /// NullReferenceException until a value has been stored, so readers need a null check or
        /// must run after the first assignment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string currentFilter;
        /// <summary>
        /// A CollForm reference, null until assigned. A form object stored here stays reachable
        /// through this field for as long as this form is alive.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollForm collForm;
        /// <summary>
        /// A System.ComponentModel.IContainer is where Windows Forms components register so that
        /// disposing the container disposes each of them in turn. The field starts null, so
        /// disposal code has to check it before calling Dispose.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A ToolStripPanel lays out the ToolStrip controls placed in it in rows (horizontally or
        /// vertically depending on its orientation). A strip takes part in that layout only after
        /// it has been added to the panel's controls.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripPanel toolStripPanel;
        /// <summary>
        /// A ToolStrip shows only the items in its Items collection. The ToolStripButton,
        /// separator, label, combo box and progress bar fields below appear only once added to the
        /// Items of some strip or menu; declaring them places nothing on screen.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStrip toolStrip;
        /// <summary>
        /// A ToolStripButton raises Click when pressed. If CheckOnClick is true, each press also
        /// flips its Checked state before Click runs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// A ToolStripSeparator draws a divider between neighbouring items and takes no input.
        /// Removing it changes only the grouping the user sees.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// A MenuStrip is a ToolStrip that lays out top-level menu items. When a form has more than
        /// one MenuStrip, Form.MainMenuStrip decides which one answers Alt-key activation and takes
        /// part in MDI menu merging.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MenuStrip menuStrip;
        /// <summary>
        /// Protected and left out of the DebuggerBrowsable attribute, unlike the private items
        /// around it. Types derived from this form can reach the menu item directly, for example to
        /// append entries, and the debugger shows it. Making it private would cut off any such
        /// derived form.
        /// </summary>
        protected ToolStripMenuItem menuFile;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Has the same protected access and debugger visibility as menuFile, so derived forms can
        /// extend this menu item as well. The items declared between these fields stay private.
        /// </summary>
        protected ToolStripMenuItem menuData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// The third protected menu item. Together with menuFile and menuData it is the only menu
        /// field reachable from a derived form.
        /// </summary>
        protected ToolStripMenuItem menuHelp;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem5;
        /// <summary>
        /// A ToolStripStatusLabel shows text or an image inside a StatusStrip. Setting Spring to
        /// true on one makes it take up whatever width the other items leave, which is how a status
        /// label can fill the bar.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// A StatusStrip docks to the bottom of its container by default. Its items are laid out
        /// from its Items collection in the same way as a ToolStrip's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private StatusStrip statusStrip;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel toolStripStatusLabel2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel toolStripStatusLabel3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel toolStripStatusLabel4;
        /// <summary>
        /// This field and collectionSeekDataSet2 share the CollectionSeekDataSet type but are
        /// separate references. Unless both are given the same object, they can hold different rows
        /// at the same time, and filling one leaves the other untouched.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollectionSeekDataSet collectionSeekDataSet;
        /// <summary>
        /// A reference of the CollectionDataSet type, separate from both CollectionSeekDataSet
        /// fields and null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollectionDataSet collectionDataSet;
        /// <summary>
        /// A reference of the CodeDataSet type, null until assigned. Anything bound to it sees no
        /// data until an instance is stored here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CodeDataSet codeDataSet;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it. It tracks the
        /// current item (Position) and applies its Filter and Sort strings. Controls bound through
        /// the same BindingSource share one current row, while controls on different BindingSources
        /// move independently, even over the same table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource1;
        /// <summary>
        /// The form declares 33 BindingSource fields, numbered bindingSource1 to bindingSource33
        /// with no gap. Each is its own currency manager, so the current row of one says nothing
        /// about the current row of another unless one is chained to the other through its
        /// DataSource and DataMember.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource2;
        /// <summary>
        /// A PanelWindow reference, null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PanelWindow panelWindow;
        /// <summary>
        /// A DevExpress GridControl displays data through its MainView. A GridView field affects
        /// what this grid shows only once it is that view or a level view of this control.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridControl gridControl;
        /// <summary>
        /// A DevExpress GridView owns columns, the focused row, filtering and sorting. Its row
        /// handles are positions in the view, not indexes in the data source. After a sort or
        /// filter, handle 0 can be any source row, so mapping between the two has to go through
        /// calls such as GetDataSourceRowIndex or GetRow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridView gridView;
        /// <summary>
        /// The 48 GridColumn fields, gridColumn1 to gridColumn48, carry no view in their names. A
        /// column belongs to whichever view's Columns collection holds it, and shows data only when
        /// its FieldName matches a field of that view's source and Visible is true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn11;
        /// <summary>
        /// Written as Caltevan.Windows.Forms.Panel because both System.Windows.Forms and
        /// Caltevan.Windows.Forms are imported and both declare a Panel type. The bare name Panel
        /// would be ambiguous and fail to compile, so every panel field keeps the full name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel1;
        /// <summary>
        /// A DevExpress TextEdit stores its value in EditValue, which can be null or a non-string
        /// object. Text is only its displayed string form, so numeric or null values are read
        /// through EditValue.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Written with its full namespace here. The bare InputEdit used for inputEdit3, inputEdit4
        /// and inputEdit5 names the same type, since Caltevan.XtraEditors is imported.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.InputEdit inputEdit1;
        /// <summary>
        /// On a Windows Forms Label, UseMnemonic is true by default. An ampersand in Text then
        /// marks an access key that moves focus to the next control in tab order, and a literal
        /// ampersand has to be written twice to show.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A HeaderPanel reference. headerPanel2 and headerPanel3 below are separate instances of
        /// the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HeaderPanel headerPanel1;
        /// <summary>
        /// Protected and left out of the DebuggerBrowsable attribute, like the three protected menu
        /// items. Derived forms can set this label's text directly, while the other labels remain
        /// private.
        /// </summary>
        protected System.Windows.Forms.Label lblSubHeading;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// A second Caltevan.Windows.Forms.Panel, fully qualified for the same reason as panel1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// A SplitButton from Caltevan.Windows.Forms, null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.SplitButton splitButton;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// A Windows Forms Button raises Click on a mouse press or, while it has focus, on Space or
        /// Enter. Assigned to Form.AcceptButton or Form.CancelButton, it is also clicked by Enter
        /// or Esc from anywhere on the form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button button1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// An ImageComboBoxEditEx editor. imageComboBoxEdit2 and imageComboBoxEdit3 below share its
        /// type but hold their own values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.ImageComboBoxEditEx imageComboBoxEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// A LookDynEdit editor. The form declares lookDynEdit1 to lookDynEdit11, each a separate
        /// control with its own value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.LookDynEdit lookDynEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.InputEdit inputEdit2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.LookDynEdit lookDynEdit2;
        /// <summary>
        /// Another independent BindingSource. Its Position and Filter do not follow bindingSource1
        /// or bindingSource2 unless it is chained to one of them as its DataSource.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource4;
        /// <summary>
        /// An ActionList reference. The Action fields below are separate objects from it until they
        /// are added to it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ActionList actionList;
        /// <summary>
        /// Written as Caltevan.Windows.Forms.Action because System is imported and System.Action is
        /// a delegate type. The bare name Action would be ambiguous between the two, so all
        /// fourteen action fields keep the qualified name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action3;
        /// <summary>
        /// The second CollectionSeekDataSet reference. It is distinct from collectionSeekDataSet,
        /// so rows loaded into one are not visible through the other unless both point at the same
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollectionSeekDataSet collectionSeekDataSet2;
        /// <summary>
        /// DXErrorProvider shows an error icon with a tooltip beside an editor after SetError is
        /// called for it. The mark stays until it is cleared for that editor or ClearErrors is
        /// called, so a validation path that sets errors also needs one that removes them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        /// <summary>
        /// A DevExpress PersistentRepository keeps repository items outside any single grid. A
        /// GridControl can use them through its ExternalRepository property, so one editor
        /// definition can serve several grids.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PersistentRepository persistentRepository;
        /// <summary>
        /// A repository item describes an in-place editor, not a control. One instance can be
        /// assigned to the ColumnEdit of several columns, and changing its properties changes the
        /// editor for every column that uses it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox1;
        /// <summary>
        /// A RepositoryItemLookDynEdit. Eight such items are declared, numbered 1 to 8, and each is
        /// an editor definition of its own.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HeaderPanel headerPanel2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// A second Windows Forms Button. The AcceptButton and CancelButton rules described for
        /// button1 apply to whichever button a form property points at.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button button2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action5;
        /// <summary>
        /// A RepositoryItemInputEdit. It is a separate editor definition from
        /// repositoryItemInputEdit2, even though the two share a type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repositoryItemInputEdit1;
        /// <summary>
        /// Columns keep only the number they were given, not a position. The column order shown is
        /// set by each column's VisibleIndex, where -1 hides it, not by the order of these fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button button3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// An AdvSearch reference, null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AdvSearch advSearch;
        /// <summary>
        /// A third ToolStripButton. It raises its own Click, separate from toolStripButton1 and
        /// toolStripButton2.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolStripButton3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// A ToolStripMenuItem shows its DropDownItems as a submenu. It raises Click only when
        /// selected itself, not when one of its sub-items is chosen.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action7;
        /// <summary>
        /// The form declares 88 QbCondition fields, qbCondition1 to qbCondition88, with no number
        /// missing. Each is a separate reference that stays null until assigned; the declarations
        /// give no grouping among them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// A ToolStripLabel shows text on a strip and takes no input unless IsLink is set, in which
        /// case it raises Click like a link.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// A ToolStripComboBox's SelectedIndex is -1 when nothing is chosen, so reading
        /// Items[SelectedIndex] needs that case handled first. With DropDownStyle set to
        /// DropDownList, the user can pick only listed items.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripComboBox toolStripComboBox1;
        /// <summary>
        /// A ToolStripProgressBar's Value has to lie between Minimum and Maximum. With the defaults
        /// of 0 and 100, setting Value to 101 throws ArgumentOutOfRangeException rather than
        /// clamping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// A RepositoryItemLookDynEdit, separate from repositoryItemLookDynEdit1 and
        /// repositoryItemLookDynEdit2. Changing it affects only columns whose ColumnEdit refers to
        /// this instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn14;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition14;
        /// <summary>
        /// A DevExpress RepositoryItemCheckEdit maps a column's cell value to the checked or
        /// unchecked state through ValueChecked and ValueUnchecked. A cell holding neither value
        /// shows as grayed only when AllowGrayed is true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn15;
        /// <summary>
        /// A RepositoryItemButtonEdit raises ButtonClick with the pressed button in its event
        /// arguments. When several buttons are defined, a handler can tell them apart by that
        /// button's index or Kind.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// A standalone DevExpress CheckEdit reports its state through Checked. When ValueChecked
        /// and ValueUnchecked are customized, EditValue holds the mapped value rather than a bool.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CheckEdit checkEdit1;
        /// <summary>
        /// An InputEdit declared with the bare type name, the same type as inputEdit1 and
        /// inputEdit2 through the Caltevan.XtraEditors import.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private InputEdit inputEdit3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label15;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition15;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HeaderPanel headerPanel3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// A MemoExEdit shows its text in one line and opens a drop-down memo for multiline
        /// editing. EditValue changes only when the popup closes with its changes accepted.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MemoExEdit memoExEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Like every GridColumn here, this one stays out of any view until added to a view's
        /// Columns collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn16;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition16;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn17;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// A LookDynEdit, independent of lookDynEdit1 and lookDynEdit2.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn18;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label19;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition17;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition18;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition19;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition20;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition21;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition22;
        /// <summary>
        /// A DevExpress ImageCollection returns images by zero-based index. With three images
        /// loaded, indexes 0 to 2 are valid, and an editor or column pointing at index 3 shows no
        /// image.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageCollection imageCollection1;
        /// <summary>
        /// Another Caltevan.Windows.Forms.Action, qualified for the same reason as action1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action8;
        /// <summary>
        /// A fourth ToolStripButton with its own Click event.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolStripButton4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition23;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition24;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition25;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition26;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition27;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition28;
        /// <summary>
        /// An EventDataSet reference. It has a type different from all the collection and code data
        /// set fields, so it holds its own tables.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private EventDataSet eventDataSet;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition29;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// A DevExpress XtraTabControl shows only pages in its TabPages collection, and
        /// SelectedTabPage tells which one is in front. A hidden page's controls are still loaded
        /// and keep their values while the page is not selected.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XtraTabControl xtraTabControl1;
        /// <summary>
        /// An XtraTabPage is a container of its own. Controls added to it move in and out of view
        /// together as the tab control switches pages.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XtraTabPage xtraTabPage1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XtraTabPage xtraTabPage2;
        /// <summary>
        /// A fourth Caltevan.Windows.Forms.Panel, qualified as panel1 is.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action10;
        /// <summary>
        /// A ContextMenuStrip opens when the user right-clicks a control whose ContextMenuStrip
        /// property points at it, or when Show is called. contextMenuStrip2 below is a separate
        /// menu with its own items.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ContextMenuStrip contextMenuStrip1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem9;
        /// <summary>
        /// A GridLookupEditEx reference declared next to its own GridView, gridLookupEdit1View.
        /// That view is a separate object from gridView, so focus, filters and columns on one do
        /// not touch the other.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridLookupEditEx gridLookupEdit1;
        /// <summary>
        /// A GridView that is a separate instance from gridView and from the views of the other two
        /// lookup editors. Its columns, focus and filter belong to it alone.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridView gridLookupEdit1View;
        /// <summary>
        /// A RepositoryItemButtonInputEdit, null until assigned. As a repository item, one instance
        /// can be shared by several columns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemButtonInputEdit repositoryItemButtonInputEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn19;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn20;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn21;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn22;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn23;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn24;
        /// <summary>
        /// A second ImageCollection. Image indexes are counted within each collection, so index 0
        /// here and index 0 in imageCollection1 can be different pictures.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageCollection imageCollection2;
        /// <summary>
        /// A third RepositoryItemImageComboBoxEx. Each of the five such items keeps its own list of
        /// entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition30;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition31;
        /// <summary>
        /// A column can display values through a repository item instead of the view's default
        /// editor once its ColumnEdit refers to one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn25;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repositoryItemInputEdit2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition32;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition33;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition34;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition35;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource13;
        /// <summary>
        /// A fifth Caltevan.Windows.Forms.Panel, qualified for the same reason as panel1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition36;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition37;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn26;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition38;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition39;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// An ImageComboBoxEditEx that holds its own selected value, separate from
        /// imageComboBoxEdit1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageComboBoxEditEx imageComboBoxEdit2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition40;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition41;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition42;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition43;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition44;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn27;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn28;
        /// <summary>
        /// A ComboBoxEditEx, null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ComboBoxEditEx comboBoxEdit1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label22;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition45;
        /// <summary>
        /// A second ContextMenuStrip. Which control shows it depends on which control's
        /// ContextMenuStrip property is set to it, not on the field's number.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ContextMenuStrip contextMenuStrip2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem11;
        /// <summary>
        /// Action fields numbered 11 and 12 are separate objects, each null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition46;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition47;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource14;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition48;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource15;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource16;
        /// <summary>
        /// The sixth RepositoryItemLookDynEdit. Changes to it reach only the columns that use this
        /// instance as their ColumnEdit.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit6;
        /// <summary>
        /// Two adjacent LookDynEdit fields, lookDynEdit6 and lookDynEdit7, each holding its own
        /// value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource17;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition49;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition50;
        /// <summary>
        /// The LookDynEdit fields 8 to 11 and their labels 23 to 26 are declared in pairs. The
        /// declarations alone do not join a label to an editor; that link exists only through
        /// layout or through the label's mnemonic and the tab order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label23;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label24;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label25;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LookDynEdit lookDynEdit11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label26;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn29;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn30;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource18;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource19;
        /// <summary>
        /// The second GridLookupEditEx, with gridLookupEdit2View as its own GridView. It has its
        /// own columns, gridColumn31 to gridColumn35 by declaration order, though membership is
        /// decided only by each view's Columns collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridLookupEditEx gridLookupEdit2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridView gridLookupEdit2View;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn31;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn32;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn33;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn34;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn35;
        /// <summary>
        /// The third GridLookupEditEx, with gridLookupEdit3View. Its view is separate from the
        /// other two lookup views and from gridView.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridLookupEditEx gridLookupEdit3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridView gridLookupEdit3View;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn36;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn37;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn38;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn39;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn40;
        /// <summary>
        /// The fourth and fifth RepositoryItemImageComboBoxEx items. Each carries its own entry
        /// list, so the same stored value can show differently in columns using different items.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition51;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn41;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn42;
        /// <summary>
        /// The last Action field, action14, qualified as Caltevan.Windows.Forms.Action like the
        /// others.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action14;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// A ToolStripMenuItem declared after toolStripSeparator6. It joins a menu only through an
        /// Items or DropDownItems collection, and its position there is set by the order items are
        /// added.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem toolStripMenuItem12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn43;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn44;
        /// <summary>
        /// The seventh and eighth RepositoryItemLookDynEdit items. They are independent editor
        /// definitions despite the shared type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn45;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn46;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition52;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition53;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition54;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition55;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition56;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition57;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition58;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition59;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition60;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition61;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition62;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition63;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition64;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition65;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition66;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition67;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition68;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition69;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition70;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition71;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition72;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition73;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition74;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition75;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition76;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition77;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition78;
        /// <summary>
        /// bindingSource20 to bindingSource22 each keep their own Position and Filter. Setting
        /// Filter on one narrows only the list it exposes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource20;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource21;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource22;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition79;
        /// <summary>
        /// bindingSource23 to bindingSource30 are eight more independent BindingSource instances.
        /// Sorting or filtering through one does not reorder or hide rows seen through another.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource23;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource24;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource25;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource26;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource27;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource28;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource29;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource30;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition80;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition81;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource31;
        /// <summary>
        /// The third ImageComboBoxEditEx, holding its own value apart from imageComboBoxEdit1 and
        /// imageComboBoxEdit2.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageComboBoxEditEx imageComboBoxEdit3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource32;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition82;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition83;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition84;
        /// <summary>
        /// inputEdit4 and inputEdit5 are separate editors of the InputEdit type, each with its own
        /// value, with label27 and label28 declared after them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private InputEdit inputEdit4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label27;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private InputEdit inputEdit5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// bindingSource33 is the last BindingSource field. Like the others, it shows nothing until
        /// its DataSource is set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BindingSource bindingSource33;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition85;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition86;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition87;
        /// <summary>
        /// gridColumn47 is declared among the final QbCondition fields. Its place in the field list
        /// has no bearing on which view it belongs to or where it appears.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn47;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QbCondition qbCondition88;
        /// <summary>
        /// gridColumn48 is the last field declared. Like every column here, it is null until
        /// assigned and added to a view's Columns collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridColumn gridColumn48;
    }
}
