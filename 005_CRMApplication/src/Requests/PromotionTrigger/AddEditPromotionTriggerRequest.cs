namespace CRM.Application.Requests.PromotionTrigger
{
    /// <summary>
    /// Input for creating or editing a promotion trigger.
    /// </summary>
    public class AddEditPromotionTriggerRequest
    {
        public int Id { get; set; }

        public int PromotionId { get; set; }

        public bool QueryEachPromotionItem { get; set; }

        public string PromotionItemIds { get; set; }

        /// <summary>
        /// Named unlike the entity's PromotionDisplayName; PromotionTriggerProfile maps it there.
        /// </summary>
        public string DisplayName { get; set; }
    }
}
