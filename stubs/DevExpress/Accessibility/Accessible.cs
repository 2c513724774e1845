// Stand-in for DevExpress accessibility classes (DevExpress.Accessibility). Editors register one
// of these types with their class info; the WinForms accessibility of the hosting controls is used.
namespace DevExpress.Accessibility
{
    public class BaseAccessible
    {
    }

    public class BaseEditAccessible : BaseAccessible
    {
    }

    public class TextEditAccessible : BaseEditAccessible
    {
    }

    public class ButtonEditAccessible : TextEditAccessible
    {
    }

    public class PopupEditAccessible : ButtonEditAccessible
    {
    }
}
