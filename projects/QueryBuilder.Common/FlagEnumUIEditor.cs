using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Property grid editor for flag enums: a drop-down list with one check box per flag.
    /// </summary>
    public class FlagEnumUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null || value == null)
                return value;

            var enumType = value.GetType();
            long current = Convert.ToInt64(value);
            using (var list = new CheckedListBox())
            {
                list.CheckOnClick = true;
                list.BorderStyle = BorderStyle.None;
                // Zero (None) is no flag: it is what remains when every box is cleared.
                foreach (var flag in Enum.GetValues(enumType))
                {
                    long bits = Convert.ToInt64(flag);
                    if (bits != 0)
                        list.Items.Add(flag, (current & bits) == bits);
                }
                service.DropDownControl(list);

                long result = 0;
                foreach (var flag in list.CheckedItems)
                    result |= Convert.ToInt64(flag);
                return Enum.ToObject(enumType, result);
            }
        }
    }
}
