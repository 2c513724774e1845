/*
 * Tells whether an attachment is a document or a permit.
 */
namespace Pellavo.Data.Rules
{
    public enum AttachmentType
    {
        Document,
        Permit
    }
}
