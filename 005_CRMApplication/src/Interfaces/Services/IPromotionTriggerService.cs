/*
 * Contract for managing promotion triggers: add or edit, list, look up by id or by promotion item
 * id, authorise and delete, each returning a wrapped result. Run history is read in two steps: the
 * header by trigger id, then its detail rows by header id.
 */
using CRM.Application.Dto;
using CRM.Application.Requests.PromotionTrigger;
using CRM.Application.Responses.PromotionTrigger;
using Shared.Wrapper;

namespace CRM.Application.Interfaces.Services;
public interface IPromotionTriggerService
{
    Task<IResult<int>> AddEditPromotionTriggerAsync(AddEditPromotionTriggerRequest request);

    Task<IResult<List<GetAllPromotionTriggerResponse>>> GetAllAsync();
    Task<IResult<PromotionTriggerHeaderTxDto>> GetAllTriggerHeaderTxsAsync(int promotionTriggerId);
    Task<IResult<List<PromotionTriggerTxDto>>> GetAllTriggerHeaderDetailTxsAsync(int promotionTriggerHeaderTxId);

    Task<IResult<GetPromotionTriggerByIdResponse>> GetByIdAsync(int id);
    Task<IResult<GetPromotionTriggerByPromotionItemIdResponse>> FindByPromotionItemId(int promotionItemId);


    Task<IResult<bool>> AuthoriseAsync(int id);
    Task<IResult<bool>> DeleteAsync(int id);
}
