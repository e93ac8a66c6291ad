/*
 * Contract for checking one guest's trigger row against an item's criteria, given the item's
 * transactions, points types, participant, tier and group settings, and the shared qualification
 * list.
 */
using CRM.Application.Dto;
using CRM.Application.Services;

namespace CRM.Application.Interfaces.Rules;

public interface ICriteriaRule
{
    void EvaluateCrtieria(TmpPromotionItem promoItem, PromotionTriggerTxDto tx, List<PromotionTriggerQualifiedTxDto> qualificationTxes, List<Incenti5.Core.Models.PointsType> pointsTypes, List<PromotionItemTransactionDto> transactions, Incenti5.Core.Models.PromotionItemParticipant participant, bool useTier, bool useGroup, int tierId, int groupId);
}
