/*
 * Holds one grid column's bound field name, display caption, visible position and allow flag, all
 * settable after construction.
 */
namespace WinApp.Forms
{
    public class CCGridColumn
    {
        public CCGridColumn(string name, string caption, int visibleindex, bool allow)
        {
            // A null or empty caption falls back to the field name.
            Caption = string.IsNullOrEmpty(caption) ? name : caption;
            FieldName = name;
            VisibleIndex = visibleindex;
            Allow = allow;
        }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public int VisibleIndex { get; set; }

        public bool Allow { get; set; }
    }
}
