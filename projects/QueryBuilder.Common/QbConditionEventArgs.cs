/*
 * Event data that carries one QbCondition to handlers; the constructor sets it, and the property
 * setter can replace it later.
 */
using System;
using System.Diagnostics;

namespace QueryBuilder.Common
{
    public class QbConditionEventArgs : EventArgs
    {
        #region Constructors

        public QbConditionEventArgs(QbCondition condition)
        {
            Condition = condition;
        }

        #endregion

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QbCondition condition;
        public QbCondition Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        #endregion
    }
}
