// Stand-in for Telerik RadControls (no registry serves them): the schedule appointment and the non-generic queryable Count.
using System;
using System.Linq;

namespace Telerik.Windows.Controls.ScheduleView
{
    /// <summary>A calendar entry shown by a schedule view.</summary>
    public class Appointment
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
    }
}

namespace Telerik.Windows.Data
{
    public static class QueryableExtensions
    {
        /// <summary>Number of elements of an untyped queryable.</summary>
        public static int Count(this IQueryable source)
        {
            int count = 0;
            foreach (var item in source) count++;
            return count;
        }
    }
}
