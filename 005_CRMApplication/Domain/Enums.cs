namespace CRM.Domain.Enums
{
    public enum ScheduleIntervalType { Daily, Weekly, Monthly }

    /// <summary>Kind of a persisted qualification row.</summary>
    public enum EntryDetailType { FreeTicket, Points, VisitsTxCount, PointsBonus, ContributionBonus }
}

// Namespaces that the application's files import but take no type from.
namespace CRM.Domain.Interfaces { }
namespace CRM.Infra.Persistence.Repositories { }
namespace CRM.Application.Queries.Incenti5 { }
namespace CRM.Application.Queries.Admin { }
namespace CRM.Application.Interfaces.Services.Bonus { }
namespace CRM.Application.Services.Bonus { }
