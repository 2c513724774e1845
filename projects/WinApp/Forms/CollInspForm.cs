/*
 * Declares the private fields of the CollInspForm partial class, a BaseParentChildForm, and holds
 * no methods, so no code runs in this file. The fields cover a status flag and several form
 * references. They also hold data sets and BindingSource objects as data sources, and DevExpress
 * vertical-grid rows, grid columns and repository editors as the display layer. Images, actions,
 * buttons and panels are held too. Every field has DebuggerBrowsable(Never), which hides it from
 * the debugger's variable windows and has no effect at run time. Because the class is partial,
 * members written in any other part of CollInspForm can read and write these fields.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using QueryBuilder.Common;


namespace WinApp.Forms
{
    public partial class CollInspForm : BaseParentChildForm
    {
        /// <summary>
        /// As a bool field this starts false and stays false until some member of the class sets
        /// it. Being private, it can be changed only from inside CollInspForm, in any part of the
        /// partial class. The DebuggerBrowsable(Never) attribute repeated on every field only keeps
        /// the member out of Locals, Autos and Watch expansions of the form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isUpdating;

        /// <summary>
        /// BaseRow is the DevExpress base type of EditorRow, MultiEditorRow and CategoryRow. A
        /// field of this type can therefore refer to a row of any of those kinds. Code that needs
        /// the kind-specific members has to cast or test the type first. It is null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.BaseRow baseRow;

        /// <summary>
        /// Like every reference-type field here, this starts null. Code that reaches the form
        /// through it has to handle the null case until an instance has been stored.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.ChildForm childForm;

        /// <summary>
        /// Holds a ContactForm instance once one is stored. Until then the field is null, and any
        /// call through it needs a null check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ContactForm contactForm;

        /// <summary>
        /// Typed as GMapViewForm and null until assigned. Each form held in these fields is a
        /// separate object whose lifetime is independent of this field unless other code links
        /// them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GMapViewForm mapForm;

        /// <summary>
        /// Holds an ImageViewForm reference, which is null until set. Replacing the reference does
        /// not close or dispose any form it pointed to before.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageViewForm imageForm;

        /// <summary>
        /// An IContainer disposes every component that was added to it when the container itself is
        /// disposed. This field is null until a container is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Declared as an InspectionDataSet. Any BindingSource that should show its rows must have
        /// it, or one of its tables, set as its DataSource.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private InspectionDataSet inspectionData;

        /// <summary>
        /// An EditorRow shows one data field in a single value cell, with its FieldName and editor
        /// set through its Properties. A row appears only after it has been added to a
        /// VGridControl's Rows collection or to another row's ChildRows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow5;

        /// <summary>
        /// A PersistentRepository keeps repository items outside any single control. Several
        /// editors and grids can then refer to the same item through their ExternalRepository
        /// instead of each holding its own copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;

        /// <summary>
        /// A GridColumn binds to a data field through FieldName. It is shown only once it sits in a
        /// GridView's Columns collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        /// <summary>
        /// Declared as an InspectionSeekDataSet, separate from the inspection data set above.
        /// Binding to one does not show the other's rows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private InspectionSeekDataSet inspectionSeekData;

        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it. It keeps a
        /// current position, and bound controls follow that position as the current record changes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource inspectionBindingSource;

        /// <summary>
        /// Declared with the RepositoryItemGridLookupEditEx type. As a repository item, the one
        /// instance can serve as the editor settings for many cells.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemGridLookupEditEx gridLookupEditor;

        /// <summary>
        /// A GridView lays records out as rows with one GridColumn per field. Columns must be added
        /// to its Columns collection to show, and it displays data only when attached to a grid
        /// control.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;

        /// <summary>
        /// A BindingSource kept apart from the inspection one. Records moved through here keep
        /// their own current position, independent of the other sources.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource seekBindingSource;

        /// <summary>
        /// Declared as a RepositoryItemLookDynEdit. A repository item describes editor behaviour
        /// but is not a control itself; it takes effect only when assigned to a row's or column's
        /// editor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor1;

        /// <summary>
        /// A further BindingSource. Its position and filter are independent of the other
        /// BindingSource fields even when they share the same underlying data.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource lookBindingSource;

        /// <summary>
        /// Declared as RepositoryItemImageComboBoxEx. A repository item like this is applied to a
        /// cell by setting it as that row's or column's editor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox2;

        /// <summary>
        /// Declared as RepositoryItemInputEdit. One instance can be set as the editor of several
        /// rows or columns, so changing its settings affects all of them at once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit1;

        /// <summary>
        /// RepositoryItemMemoExEdit edits multi-line text in a drop-down memo area. The cell itself
        /// shows only a single line of the value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memoEditor1;

        /// <summary>
        /// A MultiEditorRow shows several value cells side by side in one row. Each cell is
        /// described by one MultiEditorRowProperties entry in the row's PropertiesCollection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1;

        /// <summary>
        /// An ImageCollection holds images addressed by index. An index that points past the
        /// collection's count gives no image rather than one from another collection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.Utils.ImageCollection imageCollection1;

        /// <summary>
        /// Declared as RepositoryItemButtonInputEdit. Applying it to a row or column takes the same
        /// editor assignment as the other repository items here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemButtonInputEdit buttonInputEdit;

        /// <summary>
        /// Another GridColumn. Its caption, FieldName and visibility are set independently of the
        /// other columns even when they sit in the same view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

        /// <summary>
        /// Another RepositoryItemInputEdit instance. Settings changed on it do not carry over to
        /// the other input editors declared here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit2;

        /// <summary>
        /// Another MultiEditorRow. The number of cells it shows equals the number of
        /// MultiEditorRowProperties entries added to it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit3;

        /// <summary>
        /// A second ImageCollection. An editor reads image indexes against whichever collection it
        /// is given, so the same index can show different images in different editors.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.Utils.ImageCollection imageCollection2;

        /// <summary>
        /// RepositoryItemImageComboBox pairs each item's value with a description and an image
        /// index. A cell value that matches no item's Value has no item to show.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imageComboBox3;

        /// <summary>
        /// Declared with the Caltevan Action type. It starts null like the other reference fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action1;

        /// <summary>
        /// Declared as a CollectionSeekDataSet, separate from the inspection and seek data sets
        /// above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollectionSeekDataSet collectionSeekData;

        /// <summary>
        /// A WinForms Splitter resizes the control docked just before it in docking order. It lets
        /// the user move the border between the docked panes at run time.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Splitter splitter;

        /// <summary>
        /// Declared as a Caltevan Panel. Child controls placed in a panel move and hide with it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel1;

        /// <summary>
        /// Declared as a Caltevan HeaderPanel. It starts null until a control is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.HeaderPanel headerPanel;

        /// <summary>
        /// A VGridControl shows the fields of a record as rows, with records as columns. The
        /// EditorRow, MultiEditorRow and CategoryRow fields belong to it only once added to its
        /// Rows or to a category's ChildRows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.VGridControl verticalGrid;

        /// <summary>
        /// A standard WinForms Label. It shows text but takes no input focus.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label;

        /// <summary>
        /// A numbered BindingSource. Like the others, it holds its own current position and its own
        /// sort and filter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Another EditorRow holding a single value cell. It shows data only when its FieldName
        /// matches a field of the grid's data source.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow6;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow8;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow9;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow10;

        /// <summary>
        /// A MultiEditorRow whose cells are described by its own MultiEditorRowProperties entries,
        /// separate from those of other rows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow5;

        /// <summary>
        /// Declared as RepositoryItemInputEdit. It has no effect until assigned as some row's or
        /// column's editor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox4;

        /// <summary>
        /// Another RepositoryItemLookDynEdit instance. Each instance keeps its own settings, even
        /// when several use the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource2;

        /// <summary>
        /// A third ImageCollection. Images are matched by position, so reordering its images
        /// changes what every index that refers to it shows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.Utils.ImageCollection imageCollection3;

        /// <summary>
        /// A GridColumn. Columns showing the same field in different views are separate objects
        /// with separate settings.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit5;

        /// <summary>
        /// A CategoryRow holds no value. It groups the rows in its ChildRows under one header that
        /// the user can expand or collapse.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow6;

        /// <summary>
        /// A second RepositoryItemMemoExEdit, configured independently of the first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memoEditor2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox6;

        /// <summary>
        /// Another CategoryRow. Rows nested under it are hidden while it is collapsed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow8;

        /// <summary>
        /// BindingSource fields numbered 3 to 6 follow. Each can point at a different data source
        /// or at a different member of the same one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource6;

        /// <summary>
        /// Further RepositoryItemLookDynEdit instances, one per field. Each is an independent
        /// settings object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor6;

        /// <summary>
        /// A CategoryRow. Its ChildRows may hold MultiEditorRow and EditorRow objects alike.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow9;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow10;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow11;

        /// <summary>
        /// Another CategoryRow. The MultiEditorRow fields that follow can only be placed under it
        /// through its ChildRows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow12;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow13;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow14;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow15;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow16;

        /// <summary>
        /// A GridColumn. Its VisibleIndex decides where it sits among the view's visible columns,
        /// and a negative value hides it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow17;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;

        /// <summary>
        /// Declared as RepositoryItemLookDynEdit. It starts null until an instance is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor7;

        /// <summary>
        /// RepositoryItemTextEdit is the plain single-line text editor. It can be set as the editor
        /// of any row or column here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit;

        /// <summary>
        /// RepositoryItemPopupContainerEdit shows the PopupContainerControl assigned to its
        /// PopupControl property as its drop-down. With none assigned, there is nothing to drop
        /// down.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupContainerEdit;

        /// <summary>
        /// Declared as CollInspWorkPopup. It is null until an instance is stored.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollInspWorkPopup workPopup;

        /// <summary>
        /// A BindingSource numbered 7. Like the others, it is independent of the rest unless
        /// chained through its DataSource.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource7;

        /// <summary>
        /// Declared as RepositoryItemImageComboBoxEx. Used as an editor, it is assigned to a row or
        /// column like the other image combo boxes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;

        /// <summary>
        /// Declared with the ToggleButton type. It starts null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToggleButton toggleButton;

        /// <summary>
        /// A fourth ImageCollection, indexed from zero like the others.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.Utils.ImageCollection imageCollection4;

        /// <summary>
        /// Two more Caltevan Panel fields. Each is its own control and starts null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel panel3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;

        /// <summary>
        /// Declared as a Caltevan ActionList. The Action fields here are separate objects, and
        /// being declared next to the list does not add them to it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.ActionList actionList;

        /// <summary>
        /// A Caltevan Action. It starts null like every reference field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action2;

        /// <summary>
        /// A DevExpress SimpleButton. It raises Click only while it is enabled and visible.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton simpleButton3;

        /// <summary>
        /// RepositoryItemImageEdit shows an image value in its cell and opens a popup editor for
        /// that image.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit imageEdit;

        /// <summary>
        /// A MultiEditorRowProperties object describes one cell of a MultiEditorRow, such as its
        /// FieldName, caption and editor. It appears only after being added to a row's
        /// PropertiesCollection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties6;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties8;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties9;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties10;

        /// <summary>
        /// More MultiEditorRowProperties entries. Their order inside a row's PropertiesCollection
        /// decides the left-to-right order of that row's cells.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties11;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties12;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties13;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties14;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties15;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties16;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties17;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties18;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties19;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties20;

        /// <summary>
        /// Further per-cell properties. A cell whose FieldName matches no field of the data source
        /// shows no value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties21;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties22;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties23;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties24;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties25;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties26;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties27;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties28;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties29;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties30;

        /// <summary>
        /// Further MultiEditorRowProperties. Each entry belongs to one row's collection at a time.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties31;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties32;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties33;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties34;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties35;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties36;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties37;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties38;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties39;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties40;

        /// <summary>
        /// Another Caltevan Action. It starts null until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action action5;

        /// <summary>
        /// A fourth SimpleButton, independent of the other buttons.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton simpleButton4;

        /// <summary>
        /// A RepositoryItemInputEdit numbered 6. It takes effect only when set as an editor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit6;

        /// <summary>
        /// A per-cell properties object for a multi-editor row. The cell's editor comes from its
        /// RowEdit, which can be one of the repository items declared here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties41;

        /// <summary>
        /// A CategoryRow numbered 5. It groups whatever rows are placed in its ChildRows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow5;

        /// <summary>
        /// A MultiEditorRow. The MultiEditorRowProperties objects declared near it do not join it
        /// until they are added to its PropertiesCollection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow18;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties42;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties43;

        /// <summary>
        /// A MultiEditorRow. The widths of its cells come from its properties entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow19;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties44;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties45;

        /// <summary>
        /// A MultiEditorRow numbered 20. It starts null like the other rows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow20;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties46;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties47;

        /// <summary>
        /// Two RepositoryItemImageComboBoxEx instances. Each keeps its own item list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox8;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemImageComboBoxEx imageComboBox9;

        /// <summary>
        /// A BindingSource numbered 8. It is null until an instance is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource8;

        /// <summary>
        /// A RepositoryItemLookDynEdit numbered 8, independent of the other instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit lookDynEditor8;

        /// <summary>
        /// Two more MultiEditorRow fields, each paired here with two properties objects. The
        /// pairing is only a naming pattern and means nothing until they are added to a row's
        /// PropertiesCollection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow21;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties48;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties49;

        /// <summary>
        /// Declared as RepositoryItemInputEdit. It starts null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow22;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties50;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties51;

        /// <summary>
        /// The last RepositoryItemInputEdit. One repository item can drive the editors of any
        /// number of cells, so a change to it shows in every cell that uses it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit inputEdit8;
    }
}
