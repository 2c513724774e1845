using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace WinApp.Forms
{
    /// <summary>
    /// Keeps track of navigation between form objects by maintaining the list of 
    /// objects viewed and the current position in the list.  Navigation in both 
    /// directions is possible.
    /// </summary>
    /// <typeparam name="T">The type of contained list objects.</typeparam>
    public class NavigationList<T> where T : class
    {
        /// <summary>
        /// Keeps track of all navigation items.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IList<T> m_list = new List<T>();
        /// <summary>
        /// Current position in the navigation list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int m_pos = -1;

        /// <summary>
        /// Create new instance.
        /// </summary>
        public NavigationList()
        {
        }

        /// <summary>
        /// Add new navigation item.  If the same item is already added and
        /// is the current item, nothing will be added.
        /// </summary>
        /// <param name="item">Navigation item.</param>
        public void Add(T item)
        {
            // don't add if it is already added
            if (m_pos >= 0 && m_pos < m_list.Count &&
                m_list[m_pos].Equals(item)) return;

            // clear anything after current
            for (var i = m_list.Count - 1; i > m_pos && i >= 0; i--)
                m_list.RemoveAt(i);

            // Forward entries were dropped above, so the new item becomes both the last entry and
            // the current one, just as a browser forgets forward history after a new visit.
            m_list.Add(item);
            m_pos = m_list.Count - 1;
        }

        /// <summary>
        /// Previous navigation item or null.  It doesn't remove the item.
        /// </summary>
        /// <returns>Previous navigation item or null.</returns>
        public T Previous()
        {
            // Position 0, or -1 on an empty list, has no earlier item; returning null leaves the
            // position unchanged.
            if (m_pos <= 0) return null;
            return m_list[--m_pos];
        }

        /// <summary>
        /// Next navigation item or null.  It doesn't remove the item.
        /// </summary>
        /// <returns>Next navigation item or null.</returns>
        public T Next()
        {
            // On an empty list both m_pos and Count - 1 are -1, so this returns null without
            // indexing.
            if (m_pos >= m_list.Count - 1) return null;
            return m_list[++m_pos];
        }

        /// <summary>
        /// Returns true if there is a previous navigation item.
        /// </summary>
        /// <returns>True if there is a previous navigation item.</returns>
        public bool EnablePrevious()
        {
            return m_list.Count > 0 && m_pos > 0;
        }

        /// <summary>
        /// Returns true if there is a next navigation item.
        /// </summary>
        /// <returns>True if there is a next navigation item.</returns>
        public bool EnableNext()
        {
            return m_list.Count > 0 && m_pos < m_list.Count - 1;
        }

        /// <summary>
        /// Remove all items.
        /// </summary>
        public void Clear()
        {
            m_list.Clear();
            // -1 marks an empty list; Add relies on it so nothing is truncated and the first item
            // lands at index 0.
            m_pos = -1;
        }
    }
}
