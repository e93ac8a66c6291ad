/*
 * Promotion trigger response that adds item and promotion display names and an Authorised flag to
 * the fields the add/edit request carries.
 */
namespace CRM.Application.Responses.PromotionTrigger
{
    public class GetAllPromotionTriggerResponse
    {
        public int Id { get; set; }

        public int PromotionId { get; set; }

        public bool QueryEachPromotionItem { get; set; }

        public string PromotionItemIds { get; set; }

        public string PromotionItemDisplayName { get; set; }

        public string PromotionDisplayName { get; set; }

        public bool Authorised { get; set; }
    }
}
