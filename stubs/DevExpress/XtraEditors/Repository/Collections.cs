// Stand-in for DevExpress repositories (DevExpress.XtraEditors.Repository): the collections of
// repository items that forms and hosts share between columns, rows and editors.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : IEnumerable
    {
        readonly List<RepositoryItem> list = new List<RepositoryItem>();

        public int Add(RepositoryItem item) { if (!list.Contains(item)) list.Add(item); return list.IndexOf(item); }

        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class EditorsRepositoryBase : Component
    {
        public EditorsRepositoryBase() { }

        public EditorsRepositoryBase(IContainer container) : this() { container?.Add(this); }

        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    /// <summary>A form's shared store of repository items that several hosts use (ExternalRepository).</summary>
    public class PersistentRepository : EditorsRepositoryBase
    {
        public PersistentRepository(IContainer container) : base(container) { }
    }
}
