/*
 * Manages promotion trigger records and reads their transaction rows. Trigger create, update,
 * delete, authorise and lookup go through an IDataContext resolved from a scope the constructor
 * creates, with AutoMapper converting between requests, entities and responses. Header and detail
 * transaction rows are read straight from the Incenti5Connection database with Dapper, using SQL
 * text built by Incenti5Queries. Outcomes are wrapped in Result.
 */
using CRM.Application.Dto;
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Services;
using CRM.Application.Requests.PromotionTrigger;
using CRM.Application.Responses.PromotionTrigger;
using CRM.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Shared.Wrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Dapper;
using CRM.Application.Consts;
using System.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;

namespace CRM.Application.Services
{
    internal class PromotionTriggerService : IPromotionTriggerService
    {
        private readonly IDataContext _db;
        private readonly IMapper _mapper;
        private readonly IConfiguration _config;
        private IServiceProvider _serviceProvider;

        public PromotionTriggerService(IMapper mapper, IConfiguration config, IServiceProvider serviceProvider)
        {
            _mapper = mapper;
            _config = config;
            _serviceProvider = serviceProvider;

            // The context comes from a scope created here and is kept for the service's lifetime.
            var scope = serviceProvider.CreateScope();
            _db = scope.ServiceProvider.GetService<IDataContext>();
        
        }

        public async Task<IResult<int>> AddEditPromotionTriggerAsync(AddEditPromotionTriggerRequest request)
        {
            try
            {
                // An Id of 0 inserts; any other Id updates that trigger with the request's fields.
                var existing = request.Id == 0 ? null : await _db.PromotionTrigger.FindAsync(request.Id);
                // A non-zero Id that matches no row is reported as a failure rather than treated
                // as an insert.
                if (request.Id != 0 && existing == null)
                    return await Result<int>.FailAsync("Failed to find promotion trigger");
                // Mapping onto the found entity changes it in place, so SaveChanges writes the
                // update without an Add. A new entity is mapped only for inserts.
                var mappedRequest = existing == null ? _mapper.Map<PromotionTrigger>(request) : _mapper.Map(request, existing);
                if (existing == null)
                    await _db.PromotionTrigger.AddAsync(mappedRequest);
                await _db.SaveChangesAsync();
                // For an insert, SaveChangesAsync fills in the generated key, so the returned Id
                // is the new row's.
                return await Result<int>.SuccessAsync(mappedRequest.Id);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed save, comes back as a failed result carrying
                // its message.
                return await Result<int>.FailAsync(ex.Message);
            }
        }
             
        public async Task<IResult<bool>> DeleteAsync(int id)
        {
            var request = await _db.PromotionTrigger.FindAsync(id);

            // There is no try block here, so exceptions from removing or saving reach the caller.
            _db.PromotionTrigger.Remove(request);
            await _db.SaveChangesAsync();
            return await Result<bool>.SuccessAsync(true);
        }

        public async Task<IResult<GetPromotionTriggerByPromotionItemIdResponse>> FindByPromotionItemId(int promotionItemId)
        {
            // With no ordering, which trigger comes back when several share the promotion item is
            // left to the database. No match still yields success.
            var itemDetail = await _db.PromotionTrigger.FirstOrDefaultAsync(x => x.PromotionItemId == promotionItemId);
            var mappedTriggerRequest = _mapper.Map<GetPromotionTriggerByPromotionItemIdResponse>(itemDetail);
            return await Result<GetPromotionTriggerByPromotionItemIdResponse>.SuccessAsync(mappedTriggerRequest);
        }

        public async Task<IResult<List<GetAllPromotionTriggerResponse>>> GetAllAsync()
        {
            var results = await _db.PromotionTrigger.ToListAsync();
            var mappedRequest = _mapper.Map<List<GetAllPromotionTriggerResponse>>(results);
            return await Result<List<GetAllPromotionTriggerResponse>>.SuccessAsync(mappedRequest);
        }

        public async Task<IResult<PromotionTriggerHeaderTxDto>> GetAllTriggerHeaderTxsAsync(int promotionTriggerId)
        {
            // The trigger is read only to get its PromotionItemId, which selects the header row.
            var trigger = await _db.PromotionTrigger.FirstOrDefaultAsync(x => x.Id == promotionTriggerId);
            string sql = Incenti5Queries.GetPromotionTriggerHeader(trigger.PromotionItemId);

            using (var con = new SqlConnection(_config.GetConnectionString("Incenti5Connection")))
            {
                // Only the first header row is used. With no header, the detail query is never
                // run.
                var data = con.Query<PromotionTriggerHeaderTxDto>(sql).FirstOrDefault();
                if (data == null)
                    return await Result<PromotionTriggerHeaderTxDto>.FailAsync("Failed to find promotion trigger header transaction");

                // Detail rows are keyed by the header row's Id, not the trigger's, and are read
                // over the same connection.
                string detailSql = Incenti5Queries.GetPromotionTriggerDetail(data.Id);
                var detail = con.Query<PromotionTriggerTxDto>(detailSql);
                data.Detail = detail;

                return await Result<PromotionTriggerHeaderTxDto>.SuccessAsync(data);
            }

        }

        public async Task<IResult<List<PromotionTriggerTxDto>>> GetAllTriggerHeaderDetailTxsAsync(int promotionTriggerHeaderTxId)
        {
            using (var con = new SqlConnection(_config.GetConnectionString("Incenti5Connection")))
            {
                // The argument is a header transaction Id. When no rows are found, the result is a
                // successful empty list.
                string detailSql = Incenti5Queries.GetPromotionTriggerDetail(promotionTriggerHeaderTxId);
                return await Result<List<PromotionTriggerTxDto>>.SuccessAsync(con.Query<PromotionTriggerTxDto>(detailSql).ToList());
            }

        }

        public async Task<IResult<GetPromotionTriggerByIdResponse>> GetByIdAsync(int id)
        {
            var result = await _db.PromotionTrigger.FindAsync(id);
            // Succeeds even when no trigger has this id.
            return await Result<GetPromotionTriggerByIdResponse>.SuccessAsync(_mapper.Map<GetPromotionTriggerByIdResponse>(result));
        }

        public async Task<IResult<bool>> AuthoriseAsync(int id)
        {
            try
            {
                var queueItem = await _db.PromotionTrigger.FindAsync(id);
                if (queueItem == null)
                    return await Result<bool>.FailAsync("Failed to find promotion trigger");

                // Authorising only sets this flag, and the trigger's other fields are saved as
                // they were loaded.
                queueItem.Authorised = true;
                _db.PromotionTrigger.Update(queueItem);
                await _db.SaveChangesAsync();
                return await Result<bool>.SuccessAsync(true);
            }
            catch (Exception ex)
            {
                return await Result<bool>.FailAsync(ex.Message);
            }
        }
    }
}
