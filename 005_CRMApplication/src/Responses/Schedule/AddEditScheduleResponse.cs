/*
 * Schedule response holding a schedule's active flag, interval type and occurrence count, but no
 * id.
 */
using CRM.Domain.Enums;

namespace CRM.Application.Responses.Schedule
{
    public class AddEditScheduleResponse
    {
        public bool Active { get; set; }
        public ScheduleIntervalType Interval { get; set; }
        public int IntervalOccurance { get; set; }
    }
}
