/*
 * Nested TourForm.DocData holds one document's DataRow together with its ID, file name, type and
 * content, each stored as an untyped object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Pellavo;
using Pellavo.Data;
using Pellavo.Data.Access;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class TourForm : BaseParentChildForm
    {
        public class DocData
        {
            public DataRow DocRow = null;
            /// <summary>
            /// The value fields start as DBNull.Value, the ADO.NET database null, not a C# null.
            /// </summary>
            public object DocID = DBNull.Value;
            public object DocFileName = DBNull.Value;
            public object DocType = DBNull.Value;
            public object DocContent = DBNull.Value;
        }
    }
}
