// Stand-in for DevExpress tree list format conditions (DevExpress.XtraTreeList.StyleFormatConditions):
// a condition on a column's value (equal or not equal to Value1) whose Appearance is painted over
// the column's cells, or over the whole row when ApplyToRow is set.
using System;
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
        /// <summary>The comparison: a DevExpress.XtraGrid.FormatConditionEnum value (Equal or NotEqual are evaluated).</summary>
        public object Condition { get; set; }
        public object Value1 { get; set; }
        public bool ApplyToRow { get; set; }

        /// <summary>Whether the condition holds for the value of its column.</summary>
        internal bool Matches(object value)
        {
            bool equal = value != null && Value1 != null && ValueEquals(value, Value1);
            switch (Convert.ToString(Condition))
            {
                case "Equal": return equal;
                case "NotEqual": return !equal;
                default: return false;
            }
        }

        static bool ValueEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            try { return Equals(System.Convert.ChangeType(b, a.GetType()), a); }
            catch (System.Exception) { return false; }
        }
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
