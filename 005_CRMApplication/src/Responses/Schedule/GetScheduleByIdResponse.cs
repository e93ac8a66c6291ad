/*
 * Schedule response type with no members, so an instance carries no schedule data.
 */
using CRM.Domain.Enums;

namespace CRM.Application.Responses.Schedule
{
    public class GetScheduleByIdResponse
    {
    }
}
