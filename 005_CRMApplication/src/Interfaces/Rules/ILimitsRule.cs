/*
 * Contract for applying an item's limits to a trigger row, given the item's entries.
 */
using CRM.Application.Dto;
using CRM.Application.Services;

namespace CRM.Application.Interfaces.Rules;

public interface ILimitsRule
{
    void EvaluateLimits(TmpPromotionItem promoItem, PromotionTriggerTxDto promotionTrigger, List<PromotionItemTransactionDto> entries);
}
