/*
 * Holds one guest's row in a trigger run: identity and card tier, slot, table and total points as
 * doubles, visit and ticket counts, and limit flags. The injection counts stay null when they are
 * not set.
 */
namespace CRM.Application.Dto;

public class PromotionTriggerTxDto
{
    public int Id { get; set; }
    public int PromotionTriggerHeaderTxId { get; set; }
    public string GuestFullName { get; set; }
    public string AccountNumber { get; set; }
    public string CardTier { get; set; }

    public double SlotsPts { get; set; }
    public double TablePts { get; set; }
    public double TotalPts { get; set; }

    public bool IsLimited { get; set; }
    public bool IsLimitApplied { get; set; }

    public int TotalVisits { get; set; }
    public int TotalIssuedTickets { get; set; }
    public int TotalQualifiedTickets { get; set; }
    public int? TotalInjectionsAllocated { get; set; }
    public int? TotalInjectionsIssued { get; set; }
}
