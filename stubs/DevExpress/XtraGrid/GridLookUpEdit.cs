// Part of the DevExpress stand-in: the grid side of RepositoryItemGridLookUpEdit
// (DevExpress.XtraEditors.Repository): the grid view whose visible columns the look-up's
// drop-down lists.
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemGridLookUpEdit
    {
        GridView view;

        /// <summary>The view of the drop-down (a new grid view when none is set).</summary>
        public GridView View
        {
            get { return view ?? (view = new GridView()); }
            set { view = value; OnPropertiesChanged(); }
        }

        partial void AddViewColumns(List<LookUpColumnInfo> columns)
        {
            if (view == null) return;
            foreach (GridColumn c in view.GetVisibleColumnList())
                columns.Add(new LookUpColumnInfo(c.FieldName, c.GetCaption(), c.Width));
        }

        partial void AssignView(RepositoryItemGridLookUpEdit source)
        {
            view = source.view;
        }
    }
}
