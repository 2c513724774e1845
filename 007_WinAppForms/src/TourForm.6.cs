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
using Pellavo.Common;
using Pellavo.Common.UI;
using Pellavo.Common.UI.Forms;
using Pellavo.Counting;
using Pellavo.Data;
using Pellavo.Data.Access;
using Pellavo.Data.Access.OracleClient;
using Pellavo.Data.AccessUI;
using Pellavo.Data.DPCalculation;
using Pellavo.Data.Rules;
using Pellavo.Data.Rules.Counting;
using Pellavo.Data.Rules.Document;
using Pellavo.Data.Rules.Listing;
using Pellavo.Data.Rules.MapTour;
using Pellavo.Data.Rules.Security;
using Pellavo.Data.Rules.Setups;
using Pellavo.Data.Rules.Status;
using Pellavo.Data.Rules.Tour;
using Pellavo.Data.Rules.TrafficOrder;
using Pellavo.Data.Rules.Transfer;
using Pellavo.Data.Rules.UserSetups;
using Pellavo.Data.Rules.Yield;
using Pellavo.Data.States;

namespace WinApp.Forms
{
    public partial class TourForm : BaseParentChildForm
    {
        /// <summary>
        /// Holds one attached document's row and fields; each value starts as DBNull.Value so an
        /// unset field can be written straight back to a data row as a database null.
        /// </summary>
        public class DocData
        {
            /// <summary>
            /// Stays null until a row is assigned, unlike the other fields which start as DBNull.
            /// </summary>
            public DataRow DocRow = null;
            public object DocID = DBNull.Value;
            public object DocFileName = DBNull.Value;
            public object DocType = DBNull.Value;
            public object DocContent = DBNull.Value;
        }
    }
}
