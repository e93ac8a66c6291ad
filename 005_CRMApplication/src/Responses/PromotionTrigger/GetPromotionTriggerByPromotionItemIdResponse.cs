/*
 * Response type with no members, mapped both ways with PromotionTrigger in
 * PromotionTriggerProfile.
 */
using CRM.Domain.Entities;

namespace CRM.Application.Responses.PromotionTrigger
{
    public class GetPromotionTriggerByPromotionItemIdResponse
    {
    }
}
