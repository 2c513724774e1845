// Stand-in for DevExpress vertical grid settings (DevExpress.XtraVerticalGrid): appearances, view
// and behaviour options and hit information.
using System;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridAppearanceCollection
    {
        public VGridAppearanceCollection()
        {
            Empty = Add();
            FocusedRow = Add();
            HideSelectionRow = Add();
            ReadOnlyRow = Add();
            RowHeaderPanel = Add();
            BandBorder = Add();
            Category = Add();
            RecordValue = Add();
        }

        AppearanceObject Add()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            return a;
        }

        internal event EventHandler Changed;

        public AppearanceObject Empty { get; private set; }

        /// <summary>The header of the focused row while the grid has the focus.</summary>
        public AppearanceObject FocusedRow { get; private set; }

        /// <summary>The header of the focused row while the grid does not have the focus.</summary>
        public AppearanceObject HideSelectionRow { get; private set; }

        public AppearanceObject ReadOnlyRow { get; private set; }
        public AppearanceObject RowHeaderPanel { get; private set; }

        /// <summary>The lines between rows and records.</summary>
        public AppearanceObject BandBorder { get; private set; }

        internal AppearanceObject Category { get; private set; }
        internal AppearanceObject RecordValue { get; private set; }
    }

    public class VGridOptionsView
    {
        /// <summary>True keeps the row header width when the records are stretched to the grid's width.</summary>
        public bool FixRowHeaderPanelWidth { get; set; }

        /// <summary>True stretches the header and the records to fill the grid's width.</summary>
        public bool AutoScaleBands { get; set; } = true;
    }

    public class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public enum HitInfoTypeEnum { None, Empty, HeaderCell, ValueCell, ExpandButton }

    /// <summary>What lies under a point of the grid.</summary>
    public class VGridHitInfo
    {
        internal VGridHitInfo(HitInfoTypeEnum type, BaseRow row, int recordIndex, int cellIndex)
        {
            HitInfoType = type;
            Row = row;
            RecordIndex = recordIndex;
            CellIndex = cellIndex;
        }

        public HitInfoTypeEnum HitInfoType { get; private set; }
        public BaseRow Row { get; private set; }

        /// <summary>The record under the point; -1 outside the records.</summary>
        public int RecordIndex { get; private set; }
        public int CellIndex { get; private set; }
    }
}
