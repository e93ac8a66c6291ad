/*
 * Records one qualification result for a trigger detail row: the qualified and issued amounts, the
 * entry and points type, group and tier outcomes, and limit flags.
 */
using CRM.Domain.Enums;

namespace CRM.Application.Dto;

public class PromotionTriggerQualifiedTxDto
{
    public int Id { get; set; }
    public int PromotionTriggerTxId { get; set; }
    public int QualifiedAmount { get; set; }
    /// <summary>
    /// This EntryDetailType is the CRM.Domain.Enums type, not the Incenti5 enumeration used by
    /// PromotionItemTransactionDto.
    /// </summary>
    public EntryDetailType EntryType { get; set; }
    public int PointsTypeId { get; set; }
    public string CriteriaReference { get; set; }
    public bool GroupQualified { get; set; }
    public bool TierQualified { get; set; }
    public int TotalIssuedTickets { get; set; }
    public bool IsOverallLimited { get; set; }
    public bool IsGroupLimited { get; set; }
    public bool IsTierLimited { get; set; }
    public int IssuedAmount { get; set; }
    public bool IsLimited { get; set; }
    public bool IsLimitApplied { get; set; }

    /// <summary>
    /// This is the only constructor, so every instance is created with the id of the trigger detail
    /// row it belongs to.
    /// </summary>
    public PromotionTriggerQualifiedTxDto(int promotionTriggerTxId) { 
        PromotionTriggerTxId = promotionTriggerTxId;
    }
}
