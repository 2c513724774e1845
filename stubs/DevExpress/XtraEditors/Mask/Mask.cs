// Stand-in for DevExpress input masks (DevExpress.XtraEditors.Mask): the mask settings of a text
// editor and the text box the editor types into. Numeric and date masks turn the typed text into
// a number or a date; other masks keep the text.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;

        internal event EventHandler Changed;

        public void Assign(MaskProperties source)
        {
            EditMask = source.EditMask;
            MaskType = source.MaskType;
            UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            IgnoreMaskBlank = source.IgnoreMaskBlank;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal bool IsDateTime { get { return MaskType == MaskType.DateTime || MaskType == MaskType.DateTimeAdvancingCaret; } }

        /// <summary>The typed text as the mask's value: a decimal, a DateTime, null for blank, or the text.</summary>
        internal object Parse(string text)
        {
            if (MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                decimal d;
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : text;
            }
            if (IsDateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                DateTime t;
                if (DateTime.TryParseExact(text, EditMaskPattern, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
                return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out t) ? (object)t : text;
            }
            return text;
        }

        /// <summary>The value as text under the mask, or null when the mask does not format it.</summary>
        internal string Format(object value)
        {
            var f = value as IFormattable;
            if (f == null || string.IsNullOrEmpty(EditMask)) return null;
            if (MaskType == MaskType.Numeric && !(value is DateTime) || IsDateTime && value is DateTime)
            {
                try { return f.ToString(EditMaskPattern, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return null;
        }

        string EditMaskPattern { get { return EditMask; } }
    }

    /// <summary>The text box inside a text editor; it hands keys, mouse and text changes to its editor.</summary>
    public class MaskBox : TextBox
    {
        readonly TextEdit owner;

        public MaskBox(TextEdit owner)
        {
            this.owner = owner;
            BorderStyle = BorderStyle.None;
        }

        public string MaskBoxText { get { return Text; } set { Text = value; } }

        /// <summary>The typed text as the editor's value under its mask.</summary>
        public object GetEditValue()
        {
            var item = owner.Properties as Repository.RepositoryItemTextEdit;
            return item == null ? Text : item.Mask.Parse(Text);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            owner.ProcessMaskBoxKeyDown(e);
            if (e.Handled) { e.SuppressKeyPress = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            owner.ProcessMaskBoxKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            owner.ProcessMaskBoxKeyUp(e);
            base.OnKeyUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            owner.ProcessMaskBoxMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return owner.IsMaskBoxInputKey(keyData) || base.IsInputKey(keyData);
        }
    }
}
