/*
 * Contract for managing schedules: add or edit, list, get by id, delete, and switch a schedule on
 * or off with Activate and Deactivate, all returning wrapped results.
 */
using CRM.Application.Requests.Schedule;
using CRM.Application.Responses.Schedule;
using Shared.Wrapper;

namespace CRM.Application.Interfaces.Services;
public interface IScheduleService
{
    Task<IResult<AddEditScheduleResponse>> AddEditAsync(AddEditScheduleRequest request);

    Task<IResult<List<GetAllSchedulesResponse>>> GetAllAsync();

    Task<IResult<GetScheduleByIdResponse>> GetByIdAsync(int id);

    Task<IResult<bool>> DeleteAsync(int id);
    Task<IResult<bool>> Activate(int id);
    Task<IResult<bool>> Deactivate(int id);
}
