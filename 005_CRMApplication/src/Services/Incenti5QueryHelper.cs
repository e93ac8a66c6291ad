/*
 * Reads promotion, tier, group and points-type rows from the database named by the
 * "Incenti5Connection" connection string through Dapper and maps them onto Incenti5 model types.
 * The SQL text comes from the Incenti5Queries and PromotionQueries builders or from inline
 * strings. Most methods share one SqlConnection created in the constructor, while HasTrigger and
 * DeleteTrigger each open their own short-lived connection to "DefaultConnection".
 * GetPromotionItem builds a full promotion item graph: it loads the item row first, then uses that
 * row's PromotionID and the detail's flags and type to choose the later queries, so the order of
 * its steps matters.
 */
using CRM.Application.Consts;
using CRM.Application.Dto;
using CRM.Application.Queries.Incenti5;
using Dapper;
using Incenti5.Core.Models;
using Incenti5.Core.Models.Enumerations;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;

namespace CRM.Application.Services
{
    public class Incenti5QueryHelper
    {
        /// <summary>
        /// Shared by every method except HasTrigger and DeleteTrigger. It is never opened
        /// explicitly, because Dapper opens a closed connection for each Query call and closes it
        /// again afterwards.
        /// </summary>
        private SqlConnection con;
        private IConfiguration _config;

        public Incenti5QueryHelper(IConfiguration config)
        {
            _config = config;
            // The connection object is only created here and is not opened, so constructing the
            // helper makes no database round trip.
            con = new SqlConnection(config.GetConnectionString("Incenti5Connection"));
        }

        public IEnumerable<Tier> GetTiers()
        {
            string sqlQuery = Incenti5Queries.GetTiers;
            return con.Query<Tier>(sqlQuery);
        }

        public IEnumerable<Incenti5.Core.Models.Group> GetGroup(List<int> groupIds)
        {
            string sqlQuery = Incenti5Queries.GetGroups(groupIds);
            // ToList materialises the groups so the loop can index them and set GroupMembers on
            // the same objects that are returned.
            var groups = con.Query<Incenti5.Core.Models.Group>(sqlQuery).ToList();

            // Runs one member query per group, so 3 groups cost 4 round trips in total.
            for(int i=0; i < groups.Count(); i++)
            {
                var group = groups[i];
                sqlQuery = Incenti5Queries.GetGroupMembers(group.ID);
                group.GroupMembers = con.Query<GroupMember>(sqlQuery).ToList();
            }

            return groups;
        }

        public List<PointsType> GetPointsTypes()
        {
            string sqlQuery = Incenti5Queries.GetPointsTypes;
            return con.Query<PointsType>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns null if any step throws, including each First() that finds no row for the item,
        /// promotion, detail, period, voucher config or draw config. bIncludeEntries is not read.
        /// </summary>
        internal TmpPromotionItem? GetPromotionItem(int promotionItemId, bool bIncludeEntries)
        {
            try
            {
                var sqlQuery = PromotionQueries.GetPromotionItem(promotionItemId);
                // First throws when no item row exists. The catch below turns that into a null
                // result.
                var promoItem = con.Query<TmpPromotionItem>(sqlQuery).First();

                // Get Promotion
                sqlQuery = PromotionQueries.GetPromotion(promoItem.PromotionID);
                // Depends on PromotionID from the item row, so this query must run after the item
                // is loaded.
                promoItem.Promotion = con.Query<Incenti5.Core.Models.Promotion>(sqlQuery).First();

                // Get Promotion Item Details
                sqlQuery = PromotionQueries.GetPromotionItemDetail(promotionItemId);
                promoItem.PromotionItemDetail = con.Query<PromotionItemDetail>(sqlQuery).First();

                // Get PromotionItemParticipants
                sqlQuery = PromotionQueries.GetPromotionItemParticipant(promotionItemId);
                promoItem.PromotionItemParticipants = con.Query<PromotionItemParticipant>(sqlQuery).ToList();

                // Get PromotionItemPeriod
                sqlQuery = PromotionQueries.GetPromotionItemPeriod(promotionItemId);
                promoItem.PromotionItemPeriod = con.Query<PromotionItemPeriod>(sqlQuery).First();

                // Get PromotionItemSpecialFilters
                sqlQuery = PromotionQueries.GetPromotionItemSpecialFilters(promotionItemId);
                promoItem.PromotionItemSpecialFilters = con.Query<PromotionItemSpecialFilter>(sqlQuery).ToList();

                //find tier for each participant if any
                foreach (var participant in promoItem.PromotionItemParticipants)
                {
                    // Participants without a TierID keep Tier unset. FirstOrDefault leaves Tier
                    // null when the tier row is missing instead of failing the whole load.
                    if (participant.TierID is not null)
                    {
                        sqlQuery = Incenti5Queries.GetTier((int)participant.TierID);
                        participant.Tier = con.Query<Tier>(sqlQuery).FirstOrDefault();
                    }
                }

                //Get promo item details
                var promoItemDetail = promoItem.PromotionItemDetail;

                // Each Use flag on the detail gates its own criteria queries. When a flag is
                // false, the matching properties are left as they were on the freshly mapped item.
                if (promoItemDetail.UseVisits)
                {                    
                    sqlQuery = PromotionQueries.GetVisitsCriteria(promotionItemId);
                    promoItem.VisitCriteriaDetail = con.Query<VisitsCriteriaDetail>(sqlQuery).ToList();
                }

                if (promoItemDetail.UseFree)
                {
                    sqlQuery = PromotionQueries.GetFreeCriteria(promotionItemId);
                    promoItem.FreeCriteriaDetail = con.Query<FreeCriteriaDetail>(sqlQuery);
                }

                if (promoItemDetail.UsePoints)
                {
                    sqlQuery = PromotionQueries.GetPointsHeaders(promotionItemId);
                    promoItem.PointsCriteriaHeaders = con.Query<PointsCriteriaHeader>(sqlQuery);

                    // Dapper's default buffered Query returns a materialised list, so the details
                    // assigned here stay on the header objects held by promoItem.
                    foreach (var header in promoItem.PointsCriteriaHeaders)
                    {
                        sqlQuery = PromotionQueries.GetPointsCriteria(header.ID);
                        header.PointsCriteriaDetails = con.Query<PointsCriteriaDetail>(sqlQuery).ToList();
                    }
                }

                if (promoItemDetail.UseBonus)
                {
                    //Points
                    sqlQuery = PromotionQueries.GetPointsBonusHeaders(promotionItemId);
                    promoItem.PointsBonusCriteriaHeaders = con.Query<PointsBonusCriteriaHeader>(sqlQuery);

                    foreach (var header in promoItem.PointsBonusCriteriaHeaders)
                    {
                        sqlQuery = PromotionQueries.GetPointsBonusCriteria(header.ID);
                        header.PointsBonusCriteriaDetails = con.Query<PointsBonusCriteriaDetail>(sqlQuery).ToList();
                    }

                    //Contributing
                    sqlQuery = PromotionQueries.GetContributingBonusHeaders(promotionItemId);
                    promoItem.ContributingBonusCriteriaHeaders = con.Query<ContributingBonusCriteriaHeader>(sqlQuery);

                    sqlQuery = PromotionQueries.GetScheduledBonusHeaders(promotionItemId);
                    promoItem.ScheduledBonusCriteriaHeaders = con.Query<ScheduledBonusCriteriaHeader>(sqlQuery);

                    foreach (var header in promoItem.ScheduledBonusCriteriaHeaders)
                    {
                        sqlQuery = PromotionQueries.GetScheduledBonusCriteria(header.ID);
                        header.ScheduledBonusCriteriaDetails = con.Query<ScheduledBonusCriteriaDetail>(sqlQuery).ToList();
                    }

                    // Special-day headers are looked up once per points bonus header and flattened
                    // into one list. For example, two points bonus headers with 1 and 2
                    // special-day headers give a list of 3.
                    promoItem.SpecialDayBonusCriteriaHeaders = promoItem.PointsBonusCriteriaHeaders
                        .SelectMany(header => con.Query<SpecialDayBonusCriteriaHeader>(PromotionQueries.GetSpecialDayBonusHeaders(header.ID))).ToList();
                    // GetSpecialDays is only called with a non-empty ID list. With no special-day
                    // headers, SpecialDays stays unset.
                    if (promoItem.SpecialDayBonusCriteriaHeaders is not null && promoItem.SpecialDayBonusCriteriaHeaders.Count() > 0)
                    {
                        sqlQuery = PromotionQueries.GetSpecialDays(promoItem.SpecialDayBonusCriteriaHeaders.Select(t => t.SpecialDayID).ToList());
                        promoItem.SpecialDays = con.Query<SpecialDay>(sqlQuery);
                    }

                }

                //Get items
                switch (promoItem.Type)
                {
                    case PromotionItemType.Voucher:
                        sqlQuery = PromotionQueries.GetVoucherConfig(promotionItemId);
                        promoItem.VoucherConfig = con.Query<VoucherConfig>(sqlQuery).First();
                        break;
                    case PromotionItemType.ElectronicDraw:
                        sqlQuery = PromotionQueries.GetElectronicDrawConfig(promotionItemId);
                        promoItem.ElectronicDrawConfig = con.Query<ElectronicDrawConfig>(sqlQuery).First();
                        break;
                }

                return promoItem;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<Dto.PromotionItemTransactionDto> GetPromotionItemTransactions(int promotionItemId)
        {
            string sqlQuery = PromotionQueries.GetPromotionItemTransactions(promotionItemId);
            return con.Query<PromotionItemTransactionDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// PromotionDependency uses this to load every item of a promotion, each with its detail
        /// and period rows attached as lists.
        /// </summary>
        public List<Incenti5.Core.Models.PromotionItem> GetPromotionItemsByPromotionId(int promotionId)
        {
            string sqlQuery;
            sqlQuery = $"SELECT * FROM PromotionItem Where PromotionID = {promotionId}";
            // The buffered result is enumerated twice, by the foreach and by ToList, and both see
            // the same objects, so the returned items carry the populated lists.
            var promotionItems = con.Query<Incenti5.Core.Models.PromotionItem>(sqlQuery);

            foreach(var promoItem in promotionItems)
            {
                sqlQuery = PromotionQueries.GetPromotionItemDetail(promoItem.ID);
                promoItem.PromotionItemDetails = con.Query<PromotionItemDetail>(sqlQuery).ToList();

                sqlQuery = PromotionQueries.GetPromotionItemPeriod(promoItem.ID);
                promoItem.PromotionItemPeriods = con.Query<PromotionItemPeriod>(sqlQuery).ToList();
            }

            return promotionItems.ToList();
        }

        public List<EntryInjection> GetEntryInjections(int promotionItemId)
        {
            string sqlQuery;
            sqlQuery = PromotionQueries.GetPromotionItemEntryInjections(promotionItemId);
            return con.Query<EntryInjection>(sqlQuery).ToList();
        }

        /// <summary>
        /// Queries CRM.PromotionTrigger in the DefaultConnection database rather than through the
        /// shared connection. Returns true when at least one row matches the item.
        /// </summary>
        public bool HasTrigger(int promotionItemId)
        {
            string sqlQuery = $"SELECT TOP 1 * FROM CRM.PromotionTrigger WHERE PromotionItemId = {promotionItemId}";

            using (SqlConnection connection = new SqlConnection(_config.GetConnectionString("DefaultConnection")))
            {
                return connection.Query(sqlQuery).Any();
            }
        }

        /// <summary>
        /// Uses the DefaultConnection database like HasTrigger. The delete runs synchronously
        /// inside this method.
        /// </summary>
        public async Task DeleteTrigger(int promotionItemId)
        {
            // Removes every trigger row for the item, not only the first one.
            string sqlQuery = $"DELETE FROM CRM.PromotionTrigger WHERE PromotionItemId = {promotionItemId}";

            using (SqlConnection connection = new SqlConnection(_config.GetConnectionString("DefaultConnection")))
            {
                // Query is used here only to execute the DELETE, and its empty result is
                // discarded.
                connection.Query(sqlQuery);
            }
        }

        /// <summary>
        /// Unlike HasTrigger, this runs on the shared Incenti5 connection. It returns true when the
        /// query yields any row.
        /// </summary>
        public bool TriggerHasPreviousRun(int promotionItemId)
        {
            string sqlQuery = Incenti5Queries.TriggerHasPreviousRun(promotionItemId);
            return con.Query(sqlQuery).Any();
        }
    }
}
