// Stand-in for DevExpress skins (DevExpress.LookAndFeel). The controls here draw in the plain
// WinForms style; the settings are kept so the program can read them back.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Flat;
        public bool UseWindowsXPTheme { get; set; }
    }

    /// <summary>Component on a form that sets the application-wide look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
