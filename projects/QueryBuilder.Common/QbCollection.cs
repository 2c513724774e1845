using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Base of the query builder lists (conditions and saved conditions). It is a Collection, so
    /// XmlSerializer writes it as ArrayOf&lt;T&gt;, and adds the list lookups the callers use.
    /// </summary>
    public class QbCollection<T> : Collection<T>
    {
        #region Constructors

        public QbCollection()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Returns the first item that matches, or null when none does.
        /// </summary>
        public T Find(Predicate<T> match)
        {
            foreach (var item in this)
            {
                if (match(item))
                    return item;
            }
            return default(T);
        }

        /// <summary>
        /// Appends the items in their order.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
