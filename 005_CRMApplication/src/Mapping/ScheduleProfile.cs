using AutoMapper;
using CRM.Application.Requests.Schedule;
using CRM.Application.Responses.Schedule;
using CRM.Domain.Entities;

namespace CRM.Application.Mapping
{
    /// <summary>Maps that ScheduleService's calls need: request to entity, entity to each response.</summary>
    public class ScheduleProfile : Profile
    {
        public ScheduleProfile()
        {
            CreateMap<AddEditScheduleRequest, Schedule>();
            CreateMap<Schedule, AddEditScheduleResponse>();
            CreateMap<Schedule, GetAllSchedulesResponse>();
            CreateMap<Schedule, GetScheduleByIdResponse>();
        }
    }
}
