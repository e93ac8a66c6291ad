/*
 * Bulk write contract: one call inserts qualification rows and another updates trigger detail
 * rows.
 */
using CRM.Application.Dto;

namespace CRM.Application.Interfaces
{
    public interface II5DbContext
    {
        Task BulkInsertQualifications(List<PromotionTriggerQualifiedTxDto> qualificationTxes);
        Task BulkUpdateTransactions(List<PromotionTriggerTxDto> txes);
    }
}
