// Stand-in for the DevExpress localizer base (DevExpress.Utils.Localization): a table of the
// controls' own texts by id, which an application replaces through a subclass.
using System.Collections.Generic;

namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer<T> where T : struct
    {
        readonly Dictionary<T, string> strings = new Dictionary<T, string>();

        protected XtraLocalizer() { PopulateStringTable(); }

        protected abstract void PopulateStringTable();

        protected void AddString(T id, string text) { strings[id] = text; }

        public virtual string GetLocalizedString(T id)
        {
            string s;
            return strings.TryGetValue(id, out s) ? s : id.ToString();
        }
    }
}
