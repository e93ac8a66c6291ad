/*
 * Schedule response type that declares no members, so it carries no data.
 */
using CRM.Domain.Enums;

namespace CRM.Application.Responses.Schedule
{
    public class GetAllSchedulesResponse
    {
    }
}
