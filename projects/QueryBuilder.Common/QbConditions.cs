using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace QueryBuilder.Common
{
    [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
    public class QbConditions : QbCollection<QbCondition>
    {
        #region Constructors

        public QbConditions()
            : base()
        {
        }

        #endregion

        #region Find Methods

        /// <summary>
        /// Find the parent condition for a group
        /// </summary>
        public QbCondition FindParent(QbCondition cond, bool isGroup)
        {
            // Walks up the IdParent chain, skipping ancestors whose IsGroup differs, until one
            // matches or no parent is found (null). IdParent links must not form a cycle, or this
            // recursion never ends.
            var condition = Find(c => c.Id == cond.IdParent);
            if (condition == null)
                return null;
            if (condition.IsGroup == isGroup)
                return condition;
            else
                return FindParent(condition, isGroup);
        }

        /// <summary>
        /// Find the children of a condition/group
        /// </summary>
        public ICollection<QbCondition> FindChildren(QbCondition cond)
        {
            // Direct children only. The result is a new list, so later changes to this collection
            // do not change it.
            return this.Where(c => c.IdParent == cond.Id).ToList();
        }

        /// <summary>
        /// Returns whether the specified condition has any children.
        /// </summary>
        /// <param name="cond">Condition</param>
        /// <returns>True if the condition has any children.</returns>
        public bool HasChilden(QbCondition cond)
        {
            // Stops at the first child found instead of building the full list as FindChildren
            // does.
            return Find(c => c.IdParent == cond.Id) != null;
        }

        #endregion

        #region Saved conditions

        /// <summary>
        /// Extract saved conditions
        /// </summary>
        public QbCollection<QbSavedCondition> ExtractSavedConditions()
        {
            // Conditions whose ExtractSavedCondition returns null are left out, so the result may
            // be shorter than this collection.
            var list = new QbCollection<QbSavedCondition>();
            foreach (var c in this)
            {
                var val = c.ExtractSavedCondition();
                if (val != null)
                    list.Add(val);
            }
            return list;
        }

        /// <summary>
        /// Assign saved conditions
        /// </summary>
        /// <param name="allowAdd">Add new conditions if condition does not exisit</param>
        public void AssignSavedConditions(QbCollection<QbSavedCondition> valueList, bool allowAdd)
        {
            // Every value is cleared first, so conditions not named in valueList end up cleared,
            // even when valueList is null.
            ClearValues();
            if (valueList == null)
                return;

            foreach (var v in valueList)
            {
                bool isNewCond = false;
                // Matched by Id. An unknown Id is skipped unless allowAdd is set; then a new
                // condition is appended and flagged as new. A repeated Id later in the list reuses
                // the condition added for the first one.
                var qbCond = Find(c => c.Id == v.Id);
                if (qbCond == null && allowAdd)
                {
                    qbCond = new QbCondition();
                    this.Add(qbCond);
                    isNewCond = true;
                }
                if (qbCond != null)
                    qbCond.AssignSavedCondition(v, isNewCond);
            }
        }
        /// <summary>
        /// Restores onto existing conditions only; saved entries with unknown Ids are ignored.
        /// </summary>
        public void AssignSavedConditions(QbCollection<QbSavedCondition> valueList)
        {
            AssignSavedConditions(valueList, false);
        }
        #endregion

        /// <summary>
        /// Clear Query Conditions (equivalent to unchecking of boxes)
        /// </summary>
        public void ClearValues()
        {
            foreach (var cond in this)
                cond.ClearValue();

        }


    }

}
