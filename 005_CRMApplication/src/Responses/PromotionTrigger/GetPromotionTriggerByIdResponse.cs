/*
 * Slimmer trigger response holding only identifiers, the promotion display name and the Authorised
 * flag.
 */
namespace CRM.Application.Responses.PromotionTrigger
{
    public class GetPromotionTriggerByIdResponse
    {
        public int Id { get; set; }

        public int PromotionId { get; set; }

        public string PromotionDisplayName { get; set; }

        public bool Authorised { get; set; }
    }
}
