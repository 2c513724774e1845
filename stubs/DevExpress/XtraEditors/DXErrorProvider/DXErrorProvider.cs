// Stand-in for the DevExpress error provider (DevExpress.XtraEditors.DXErrorProvider): the WinForms
// ErrorProvider, which shows the column errors of the bound rows beside the editors.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider, ISupportInitialize
    {
        public DXErrorProvider(IContainer container) : base(container) { }
    }
}
