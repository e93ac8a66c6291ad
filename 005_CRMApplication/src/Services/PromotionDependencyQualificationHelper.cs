/*
 * Qualifies each detail transaction of one promotion trigger header against its promotion item.
 * The code first works out whether the item's participants are defined by group or by tier. It
 * then resolves each transaction to a participant and stamps per-account ticket and injection
 * totals onto it. Each transaction goes, with a shared qualification list, to the criteria rule
 * and then to the limits rule. Nothing is written until every transaction has been processed.
 */
using Hangfire.Logging;
using CRM.Application.Dto;
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Rules;
using CRM.Application.Interfaces.Services;
using Incenti5.Core.Models;
using Incenti5.Core.Models.Enumerations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CRM.Application.Services
{
    public class PromotionDependencyQualificationHelper
    {
        private Incenti5QueryHelper _queryHelper;
        private IPromotionTriggerService _service;
        private ICriteriaRule _criteria;
        private ILimitsRule _limitsRule;
        private IConfiguration _config;
        private II5DbContext _i5Context;
        private IServiceProvider _serviceProvider;

        public PromotionDependencyQualificationHelper(
            IPromotionTriggerService service,
            Incenti5QueryHelper queryHelper,
            IConfiguration config,
            ILimitsRule limitsRule,
            ICriteriaRule criteria,
            IServiceProvider serviceProvider
        )
        {
            _service = service;
            _config = config;
            _queryHelper = queryHelper;
            _limitsRule = limitsRule;
            _criteria = criteria;
            _serviceProvider = serviceProvider;
            // The data context is resolved from a scope created here and is kept for the helper's
            // lifetime.
            var scope = serviceProvider.CreateScope();
            _i5Context = scope.ServiceProvider.GetService<II5DbContext>();
        }

        public async Task HandleQualification(PromotionTriggerHeaderTxDto trigger)
        {
            var tiers = _queryHelper.GetTiers();
            var pointsTypes = _queryHelper.GetPointsTypes();

            // trigger.Id is passed as the header transaction id, and the detail rows returned are
            // the transactions processed below.
            var triggerTxes = await _service.GetAllTriggerHeaderDetailTxsAsync(trigger.Id);

            var promotionItem = _queryHelper.GetPromotionItem(trigger.PromotionItemId, bIncludeEntries: true);
            // Without the promotion item there is nothing to qualify against, so the method
            // returns before anything is written.
            if (promotionItem == null)
                return;

            var transactions = _queryHelper.GetPromotionItemTransactions(trigger.PromotionItemId);
            var injections = _queryHelper.GetEntryInjections(trigger.PromotionItemId);

            bool participantsAreGroups = false;
            bool participantsAreTiers = false;

            List<Group> groups = new List<Group>();
            List<GroupMember> groupMembers = new List<GroupMember>();
            List<int> ids = new List<int>();

            // Ordering by GroupID puts participants without a group first, so tier participants
            // are seen before any group one sets participantsAreGroups. An item with both kinds
            // ends with both flags true, and the group branch below then takes precedence.
            foreach (var participant in promotionItem.PromotionItemParticipants.OrderBy(o => o.GroupID))
            {
                if (participant.GroupID != null)
                {
                    participantsAreGroups = true;
                    ids.Add(participant.GroupID.Value);
                }
                if (!participantsAreGroups)
                {
                    if (participant.TierID != null)
                    {
                        participantsAreTiers = true;
                    }
                }
            }

            var qualificationTxes = new List<PromotionTriggerQualifiedTxDto>();


            if (participantsAreGroups)
            {
                if (ids.Count() > 0)
                {
                    groups = _queryHelper.GetGroup(ids).ToList();
                    // Members of all participating groups, flattened so GetGroupID can map an
                    // account number to its group.
                    groupMembers = groups.SelectMany(t => t.GroupMembers).ToList();
                }
            }

            
            foreach (var tx in triggerTxes.Data)
            {
                // When neither flag is set, the transaction keeps this empty participant, with
                // tierId and groupId left at 0.
                var participant = new PromotionItemParticipant();
                int tierId = 0;
                int groupId = 0;

                if (participantsAreGroups)
                {
                    // An account with no group member gets group 0 and, like a transaction whose
                    // tier code matches no tier, is skipped entirely.
                    groupId = GetGroupID(tx.AccountNumber, groupMembers);
                    if (groupId == 0)
                        continue;
                    participant = promotionItem.PromotionItemParticipants.Find(x => x.GroupID == groupId);
                }
                else if (participantsAreTiers)
                {
                    // Tier codes match case-insensitively because both sides are upper-cased, so a
                    // card tier of "gold" matches the code "GOLD".
                    var tierDetail = tiers.Where(x => x.Code.ToUpper() == tx.CardTier.ToUpper()).FirstOrDefault();
                    if (tierDetail == null)
                        continue;

                    tierId = tierDetail.ID;

                    // Find returns null when no participant carries this tier, and that null is
                    // what the rules receive.
                    participant = promotionItem.PromotionItemParticipants.Find(x => x.TierID == tierId);
                }

                // Totals cover all of this account's transactions for the promotion item. Rows
                // with Entries 3 and 2, one of them a PromotionInjection, give 5 issued tickets
                // and 1 injection issued.
                tx.TotalIssuedTickets = transactions.Where(x => x.AccountNumber == tx.AccountNumber).Sum(x => x.Entries);
                tx.TotalInjectionsIssued = transactions.Where(x => x.AccountNumber == tx.AccountNumber && x.EntryType == EntryDetailType.PromotionInjection).Count();
                tx.TotalInjectionsAllocated = injections.Where(x => x.AccountNumber == tx.AccountNumber).Count();

                // The totals must be set before this call because tx is handed to both rules.
                // qualificationTxes is shared across all transactions and is only persisted after
                // the loop.
                _criteria.EvaluateCrtieria(promotionItem, tx, qualificationTxes, pointsTypes, transactions, participant, participantsAreTiers, participantsAreGroups, tierId, groupId);

                _limitsRule.EvaluateLimits(promotionItem, tx, transactions);
            }

            await _i5Context.BulkInsertQualifications(qualificationTxes);
            // The qualifications are inserted first. The transactions, carrying the totals set
            // above, are then updated in a single bulk call.
            await _i5Context.BulkUpdateTransactions(triggerTxes.Data);
        }

        private int GetGroupID(string accountNumber, List<GroupMember> groupMembers)
        {
            // Returns the GroupID of the first member whose account number matches exactly, or 0
            // when none does, which the caller treats as no group.
            return groupMembers.Find(x => x.AccountNumber == accountNumber)?.GroupID ?? 0;
        }


    }
}
