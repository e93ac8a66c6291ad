/*
 * Manages schedule records through the injected IDataContext: creating, editing, deleting, reading
 * and switching their Active flag. AutoMapper converts requests and entities to responses, and
 * outcomes are wrapped in Result.
 */
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Services;
using CRM.Application.Requests.Schedule;
using CRM.Application.Responses.Schedule;
using CRM.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Shared.Wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;

namespace CRM.Application.Services
{
    public class ScheduleService : IScheduleService
    {
        private IDataContext _context;
        private IMapper _mapper;

        public ScheduleService(IDataContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }

        public async Task<IResult<bool>> Activate(int id)
        {
            var schedule = await _context.Schedule.FindAsync(id);
            // Activating an already active schedule is refused with a failure, so the caller can
            // tell nothing changed. Deactivate mirrors this for inactive schedules.
            if (schedule.Active == true)
                return await Result<bool>.FailAsync("This schedule is already active");

            schedule.Active = true;
            _context.Schedule.Update(schedule);
            await _context.SaveChangesAsync();
            return await Result<bool>.SuccessAsync(true);
        }

        public async Task<IResult<AddEditScheduleResponse>> AddEditAsync(AddEditScheduleRequest request)
        {
            // An Id of 0 inserts the whole mapped request, while any other Id edits the existing
            // row.
            if (request.Id == 0)
            {
                var mappedItem = _mapper.Map<Schedule>(request);
                _context.Schedule.Add(mappedItem);
                await _context.SaveChangesAsync();
                // The response is mapped after saving, so for an insert it carries the generated
                // Id.
                return await Result<AddEditScheduleResponse>.SuccessAsync(_mapper.Map<AddEditScheduleResponse>(mappedItem));
            }
            else
            {
                var data = await _context.Schedule.FindAsync(request.Id);
                // Only Interval and IntervalOccurance are copied on edit, and all other request
                // fields are ignored.
                data.Interval = request.Interval;
                data.IntervalOccurance = request.IntervalOccurance;
                _context.Schedule.Update(data);
                await _context.SaveChangesAsync();
                return await Result<AddEditScheduleResponse>.SuccessAsync(_mapper.Map<AddEditScheduleResponse>(data));
            }
        }

        public async Task<IResult<bool>> Deactivate(int id)
        {
            var schedule = await _context.Schedule.FindAsync(id);
            if (schedule.Active == false)
                return await Result<bool>.FailAsync("This schedule is already inactive");

            schedule.Active = false;
            _context.Schedule.Update(schedule);
            await _context.SaveChangesAsync();
            return await Result<bool>.SuccessAsync(true);
        }

        public async Task<IResult<bool>> DeleteAsync(int id)
        {
            var schedule = await _context.Schedule.FindAsync(id);
            // A missing id is reported as a failure here rather than attempting the remove.
            if (schedule == null)
                return await Result<bool>.FailAsync("Cannot find item to delete by id provided");

            _context.Schedule.Remove(schedule);
            await _context.SaveChangesAsync();
            return await Result<bool>.SuccessAsync(true);
        }

        public async Task<IResult<List<GetAllSchedulesResponse>>> GetAllAsync()
        {
            // Returns every schedule, active or not.
            var schedules = await _context.Schedule.ToListAsync();
            return await Result<List<GetAllSchedulesResponse>>.SuccessAsync(_mapper.Map<List<GetAllSchedulesResponse>>(schedules));
        }

        public async Task<IResult<GetScheduleByIdResponse>> GetByIdAsync(int id)
        {
            var result = await _context.Schedule.FindAsync(id);
            // Succeeds even when no schedule has this id.
            return await Result<GetScheduleByIdResponse>.SuccessAsync(_mapper.Map<GetScheduleByIdResponse>(result));
        }
    }
}
