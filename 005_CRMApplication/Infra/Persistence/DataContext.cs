using CRM.Application.Interfaces;
using CRM.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace CRM.Infra.Persistence;

/// <summary>EF Core context of the CRM database (DefaultConnection); its tables are in schema CRM.</summary>
public class DataContext : DbContext, IDataContext
{
    public DataContext(DbContextOptions<DataContext> options) : base(options) { }

    public DbSet<PromotionTrigger> PromotionTrigger { get; set; }
    public DbSet<Schedule> Schedule { get; set; }
    public DbSet<ScheduleInterval> ScheduleInterval { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.HasDefaultSchema("CRM");
}
