// Stand-in for DevExpress tree list format conditions (DevExpress.XtraTreeList.StyleFormatConditions):
// a condition on a column's value (equal or not equal to Value1) whose Appearance is painted over
// the column's cells, or over the whole row when ApplyToRow is set.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { Appearance = new AppearanceObjectEx(); }

        public AppearanceObjectEx Appearance { get; private set; }
        public TreeListColumn Column { get; set; }
        public XtraGrid.FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public bool ApplyToRow { get; set; }

        /// <summary>Whether the condition holds for the value of its column.</summary>
        internal bool Matches(object value) { return XtraGrid.StyleFormatCondition.Check(Condition, value, Value1); }
    }

    public class StyleFormatConditionCollection : IEnumerable
    {
        readonly List<StyleFormatCondition> list = new List<StyleFormatCondition>();

        internal event System.EventHandler Changed;

        public void AddRange(StyleFormatCondition[] conditions)
        {
            list.AddRange(conditions);
            Changed?.Invoke(this, System.EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
