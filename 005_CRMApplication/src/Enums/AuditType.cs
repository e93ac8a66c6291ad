/*
 * Kinds of audited change, stored as a byte, with None equal to 0.
 */
namespace CRM.Application.Enums;
public enum AuditType : byte
{
    None,
    Create,
    Update,
    Delete
}
