/*
 * Holds one trigger run header: the promotion and item it ran for, its event and execution times,
 * optional minimum points and visit thresholds, and its per-guest detail rows.
 */
namespace CRM.Application.Dto;

public class PromotionTriggerHeaderTxDto
{
    public int Id { get; set; }
    public int PromotionId { get; set; }
    public int PromotionItemId { get; set; }
    public string PromotionDisplayName { get; set; }
    public string PromotionItemDisplayName { get; set; }
    public DateTime? EventDate { get; set; }
    public DateTime LastExecuted { get; set; }
    public int? MinSlotsPts { get; set; }
    public int? MinTablePts { get; set; }
    public int? MinTotalPts { get; set; }
    public int? MinVisits { get; set; }
    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    public IEnumerable<PromotionTriggerTxDto> Detail {get;set;} = new List<PromotionTriggerTxDto>();
}
