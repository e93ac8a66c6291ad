/*
 * Request shape for adding or editing a schedule, carrying the interval type and count alongside
 * the ScheduleInterval entities themselves.
 */
using CRM.Domain.Entities;
using CRM.Domain.Enums;
using System.Collections.Generic;

namespace CRM.Application.Requests.Schedule
{
    public class AddEditScheduleRequest
    {
        public int Id { get; set; }

        public bool Active { get; set; }

        public ScheduleIntervalType Interval { get; set; }

        public int IntervalOccurance { get; set; }

        public virtual ICollection<ScheduleInterval> Intervals { get; set; }
    }
}
