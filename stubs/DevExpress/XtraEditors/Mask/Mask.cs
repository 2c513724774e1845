// Stand-in for DevExpress input masks (DevExpress.XtraEditors.Mask): the mask settings of a text
// editor and the text box the editor types into. The program's masks are all of type None, so the
// typed text is the value.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }

        internal event EventHandler Changed;

        public void Assign(MaskProperties source)
        {
            EditMask = source.EditMask;
            MaskType = source.MaskType;
            Changed?.Invoke(this, EventArgs.Empty);
        }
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

        /// <summary>The typed text as the editor's value.</summary>
        public object GetEditValue() { return Text; }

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
