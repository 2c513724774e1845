using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Samples
{
    /// <summary>
    /// Tan colours for the tool strips and menus of the main window.
    /// </summary>
    public class TanColorTable : ProfessionalColorTable
    {
        private static readonly Color Cream = Color.FromArgb(250, 248, 241);
        private static readonly Color LightTan = Color.FromArgb(239, 233, 216);
        private static readonly Color Tan = Color.FromArgb(222, 211, 183);
        private static readonly Color DarkTan = Color.FromArgb(177, 160, 121);
        private static readonly Color SelectLight = Color.FromArgb(255, 241, 204);
        private static readonly Color Select = Color.FromArgb(250, 218, 141);
        private static readonly Color SelectDark = Color.FromArgb(214, 170, 86);

        public override Color ToolStripGradientBegin { get { return Cream; } }
        public override Color ToolStripGradientMiddle { get { return LightTan; } }
        public override Color ToolStripGradientEnd { get { return Tan; } }
        public override Color ToolStripBorder { get { return DarkTan; } }
        public override Color ToolStripDropDownBackground { get { return Cream; } }
        public override Color MenuStripGradientBegin { get { return LightTan; } }
        public override Color MenuStripGradientEnd { get { return Tan; } }
        public override Color MenuBorder { get { return DarkTan; } }
        public override Color ImageMarginGradientBegin { get { return Cream; } }
        public override Color ImageMarginGradientMiddle { get { return LightTan; } }
        public override Color ImageMarginGradientEnd { get { return Tan; } }
        public override Color StatusStripGradientBegin { get { return LightTan; } }
        public override Color StatusStripGradientEnd { get { return Tan; } }
        public override Color SeparatorDark { get { return DarkTan; } }
        public override Color SeparatorLight { get { return Cream; } }
        public override Color GripDark { get { return DarkTan; } }
        public override Color GripLight { get { return Cream; } }
        public override Color MenuItemSelected { get { return SelectLight; } }
        public override Color MenuItemBorder { get { return SelectDark; } }
        public override Color MenuItemSelectedGradientBegin { get { return SelectLight; } }
        public override Color MenuItemSelectedGradientEnd { get { return Select; } }
        public override Color MenuItemPressedGradientBegin { get { return LightTan; } }
        public override Color MenuItemPressedGradientEnd { get { return Tan; } }
        public override Color ButtonSelectedGradientBegin { get { return SelectLight; } }
        public override Color ButtonSelectedGradientMiddle { get { return Select; } }
        public override Color ButtonSelectedGradientEnd { get { return Select; } }
        public override Color ButtonSelectedBorder { get { return SelectDark; } }
        public override Color ButtonPressedGradientBegin { get { return Select; } }
        public override Color ButtonPressedGradientMiddle { get { return SelectDark; } }
        public override Color ButtonPressedGradientEnd { get { return Select; } }
        public override Color ButtonCheckedGradientBegin { get { return SelectLight; } }
        public override Color ButtonCheckedGradientMiddle { get { return Select; } }
        public override Color ButtonCheckedGradientEnd { get { return SelectLight; } }
    }
}
