using CRM.Domain.Enums;

namespace CRM.Domain.Entities;

/// <summary>A promotion item the CRM follows (table CRM.PromotionTrigger); CreatedOn is set by the database.</summary>
public class PromotionTrigger
{
    public int Id { get; set; }
    public int PromotionId { get; set; }
    public int PromotionItemId { get; set; }
    public string PromotionDisplayName { get; set; }
    public string PromotionItemDisplayName { get; set; }
    public bool QueryEachPromotionItem { get; set; }
    public string PromotionItemIds { get; set; }
    public bool Authorised { get; set; }
}

/// <summary>A run schedule: every IntervalOccurance Intervals, switched on and off by Active.</summary>
public class Schedule
{
    public int Id { get; set; }
    public bool Active { get; set; }
    public ScheduleIntervalType Interval { get; set; }
    public int IntervalOccurance { get; set; }
    public virtual ICollection<ScheduleInterval> Intervals { get; set; }
}

public class ScheduleInterval
{
    public int Id { get; set; }
    public int ScheduleId { get; set; }
}
