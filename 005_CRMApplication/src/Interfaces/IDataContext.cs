/*
 * Exposes the promotion trigger, schedule and schedule interval tables as EF Core sets, and
 * SaveChangesAsync commits pending changes to them.
 */
using CRM.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace CRM.Application.Interfaces;
public interface IDataContext
{
    DbSet<PromotionTrigger> PromotionTrigger { get; set; }
    DbSet<Schedule> Schedule { get; set; }
    DbSet<ScheduleInterval> ScheduleInterval { get; set; }
    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}
