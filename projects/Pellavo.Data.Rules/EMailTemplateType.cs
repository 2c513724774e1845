/*
 * E-mail template kinds: task mail is 0 and report mail is 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum EMailTemplateType
    {
        Task_mail = 0,
        Report_mail = 1,
    }
}
