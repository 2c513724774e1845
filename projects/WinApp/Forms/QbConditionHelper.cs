using QueryBuilder.Common;

namespace WinApp.Forms
{
    using Pellavo.Data.Rules;

    /// <summary>
    /// Base class for setting up QB parameters using DataRules.
    /// </summary>
    public class QbConditionHelper : QbConditionHelperBase
    {
        public QbConditionHelper()
        {
        }

        /// <summary>
        /// Calling this static method will load any needed assemblies.
        /// </summary>
        public static void LoadDll()
        {
            // force load System.Windows.Forms
            System.Windows.Forms.Control.DefaultBackColor.GetType();
        }

        public static void SetItemNoEditor(QbCondition condition)
        {
            // Finds the current user's collection, then picks the editor from that collection's
            // alphanumeric-item-number setting.
            var nUsKey = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if (!CollectionTableRules.UseAlphaItemNo(CollectionTableRules.GetCollData(StaticDataSet.Code.CollectionTable, nUsKey)))
            {
                // Numeric item numbers get a number editor and alphanumeric ones a text editor.
                condition.InputType = InputType.NumberEditor;
            }
            else
            {
                condition.InputType = InputType.TextEditor;
            }
            // Both values are cleared, since a value entered for one editor type may not fit the
            // other.
            condition.Value = null;
            condition.Value2 = null;
        }

        public override void SetItemNoEditorBase(QbCondition condition)
        {
            // The override delegates to the static setup, so both entry points behave the same.
            SetItemNoEditor(condition);
        }
    }
}
