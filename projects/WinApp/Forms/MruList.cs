using System;
using System.Collections.Generic;

namespace WinApp.Forms
{
	/// <summary>
	/// Most-recently-used list: the newest entry first, each entry once, at most the given number
	/// of entries. ListChanged is raised after every change.
	/// </summary>
	public class MruList<T>
	{
		private readonly int maxCount;
		private List<T> list = new List<T>();

		public event EventHandler<EventArgs> ListChanged;

		public MruList(int maxCount)
		{
			this.maxCount = maxCount;
		}

		/// <summary>The entries, newest first. Setting it replaces them (a null list empties it).</summary>
		public List<T> List
		{
			get { return list; }
			set
			{
				list = value ?? new List<T>();
				Trim();
				RaiseListChanged();
			}
		}

		public int Count
		{
			get { return list.Count; }
		}

		/// <summary>Puts the item first; an equal entry already in the list is moved, not repeated. Null is ignored.</summary>
		public void Add(T item)
		{
			if (item == null) return;
			list.Remove(item);
			list.Insert(0, item);
			Trim();
			RaiseListChanged();
		}

		public void Remove(T item)
		{
			if (item != null && list.Remove(item)) RaiseListChanged();
		}

		public void RaiseListChanged()
		{
			EventHandler<EventArgs> handler = ListChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		private void Trim()
		{
			if (list.Count > maxCount) list.RemoveRange(maxCount, list.Count - maxCount);
		}
	}
}
