/*
 * Holds a field name or a grid column and offers predicates, shaped like Predicate<QbCondition>,
 * that test whether a condition's FieldName equals it exactly and case-sensitively.
 */
using System;
using Caltevan.Windows.Forms;
using QueryBuilder.Common;
using DevExpress.XtraGrid.Columns;

namespace WinApp.Forms
{
    public partial class ItemManageForm : Caltevan.Windows.Forms.ChildForm
    {
        /// <summary>
        /// Both fields start null until assigned; a null name matches only conditions whose
        /// FieldName is also null.
        /// </summary>
        private sealed class CollIdFilter
        {
            // Methods
            internal Boolean MatchesExpectedField(QueryBuilder.Common.QbCondition e)
            {
                return (e.FieldName == this.ExpectedFieldName);
            }

            internal Boolean MatchesAlternateField(QueryBuilder.Common.QbCondition e)
            {
                return (e.FieldName == this.AlternateFieldName);
            }

            // Fields
            public String ExpectedFieldName;
            public String AlternateFieldName;
        }

        private sealed class ColumnConditionMatcher
        {
            // Methods
            internal Boolean MatchesColumn(QueryBuilder.Common.QbCondition e)
            {
                // Column must be assigned before this runs, or reading its FieldName throws
                // NullReferenceException.
                return (e.FieldName == this.Column.FieldName);
            }

            // Fields
            public GridColumn Column;
        }
    }
}
