/*
 * Refreshes the qualifying-player segmentation for one promotion item and keeps a per-item
 * tracking header row in step with it. RunQuery loads the item through the query helper. If the
 * item is gone, it deletes the item's tracking rows and its recurring job. Otherwise it creates or
 * updates the header row, builds a RefreshSegmentationSearchDTO from participants, earn dates and
 * filters, and calls the provider. Only on a successful provider response does it hand the header
 * to the qualification helper and then persist the minimums that the Set...Requirements methods
 * copied into it. Header and trigger-tx SQL goes through the Incenti5 connection, while
 * CreateTrigger writes through the local one.
 */
using CRM.Application.Dto;
using CRM.Application.Interfaces.Services;
using CRM.Domain.Entities;
using Dapper;
using Incenti5.Core.Models;
using Incenti5.Core.Models.DTO.Provider;
using Incenti5.Core.Models.Enumerations;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace CRM.Application.Services
{
    /// <summary>
    /// Owns two SQL connections built in the constructor and released in Dispose, so each instance
    /// must be disposed by its owner. Dapper opens a closed connection for each call and closes it
    /// again, so no explicit Open is needed before the queries below.
    /// </summary>
    public class PromotionDependencyHelper : IDisposable
    {
        /// <summary>
        /// Used for every PromotionTriggerHeaderTx and PromotionTriggerTx query in this class.
        /// </summary>
        private SqlConnection incenti5Con;
        /// <summary>
        /// Used only by CreateTrigger, which writes to CRM.PromotionTrigger.
        /// </summary>
        private SqlConnection localCon;
        private Incenti5QueryHelper _queryHelper;
        private PromotionDependencyQualificationHelper _qualificationHelper;
        private IProvider _provider;
        public PromotionDependencyHelper(IConfiguration config, Incenti5QueryHelper queryHelper, IProvider provider,PromotionDependencyQualificationHelper qualificationHelper)
        {
            // Connections are only constructed here from the "DefaultConnection" and
            // "Incenti5Connection" strings; nothing is opened until the first query.
            localCon = new SqlConnection(config.GetConnectionString("DefaultConnection"));
            incenti5Con = new SqlConnection(config.GetConnectionString("Incenti5Connection"));
            _queryHelper = queryHelper;
            _provider = provider;
            _qualificationHelper = qualificationHelper;
        }

        public void Dispose()
        {
            incenti5Con.Dispose();
            localCon.Dispose();
        }

        /// <summary>
        /// The order of steps matters. The header row must exist before GetHeader can read it. The
        /// Set...Requirements methods both fill the search DTO and write minimums into headerTx.
        /// Those minimums reach the database only through UpdateHeader, after the provider
        /// succeeds.
        /// </summary>
        public async Task RunQuery(int TmpPromotionItemId)
        {
            var segmentationSearchDTO = new RefreshSegmentationSearchDTO();
            var promoItem = _queryHelper.GetPromotionItem(TmpPromotionItemId, false);

            // A missing item is treated as deleted. Its tracking rows are removed before the
            // recurring job "promotion_trigger_{id}" is dropped, so the job cannot fire again for
            // an item that no longer exists.
            if (promoItem == null)
            {
                await RemovePromotionInformation(TmpPromotionItemId);
                Hangfire.RecurringJob.RemoveIfExists($"promotion_trigger_{TmpPromotionItemId}");
                return;
            }
            
            // create promotion header. gets realtime state from start and end dates.
            var promotioHeaderTxSuccess = CreateOrUpdateHeader(promoItem, promoItem.Promotion);
            // A null id means the header read or write threw inside CreateOrUpdateHeader and was
            // swallowed there, so the run ends without segmentation or qualification.
            if (!promotioHeaderTxSuccess.HasValue)
            {
                return;
            }

            // sets value into segmentation filter.
            var headerTx = GetHeader(promotioHeaderTxSuccess.Value);
            segmentationSearchDTO.PromotionTriggerHeaderTxID = promotioHeaderTxSuccess.Value;
            var promotionItemPeriod = promoItem.PromotionItemPeriod;

            // Removing the job does not stop this run; segmentation and qualification still go
            // ahead once more after the event time has passed.
            if (DateTime.Now > promotionItemPeriod.EventDateTime)
            {
                // Remove hangfire job if promotion active period is reached.
                Hangfire.RecurringJob.RemoveIfExists($"promotion_trigger_{promoItem.ID}");
            }

            // Group ids and tier codes are set only when at least one participant has one;
            // otherwise the DTO keeps its defaults for those filters.
            if (promoItem.PromotionItemParticipants.Any(x=> x.GroupID.HasValue))
            {
                segmentationSearchDTO.GroupIds = promoItem.PromotionItemParticipants.Where(x => x.GroupID.HasValue).Select(t => t.GroupID.Value).ToArray();
            }

            if (promoItem.PromotionItemParticipants.Any(x => x.TierID.HasValue))
            {
                // Participants are filtered on TierID but the code is read through the Tier
                // navigation property.
                segmentationSearchDTO.TierCodes = promoItem.PromotionItemParticipants.Where(x => x.TierID.HasValue).Select(t => t.Tier.Code).ToArray();
            }

            // The earn window is turned into milliseconds since 1970-01-01 in the "/Date(ms)/"
            // JSON date form. For example, 1970-01-02 00:00 gives 86400000, so StartDate becomes
            // "/Date(86400000)/". DateTime subtraction ignores Kind, so the stored local times are
            // encoded as if they were UTC.
            var start = promotionItemPeriod.EarnStartDateTime - new DateTime(1970, 1, 1);
            var end = promotionItemPeriod.EarnEndDateTime - new DateTime(1970, 1, 1);
            var startDate = "/Date(" + Math.Round(start.TotalMilliseconds) + ")/";
            var endingDate = "/Date(" + Math.Round(end.TotalMilliseconds) + ")/";
            segmentationSearchDTO.StartDate = startDate;
            segmentationSearchDTO.EndDate = endingDate;

            // set special filter criteria
            if (promoItem.PromotionItemSpecialFilters.Any(x => x.UseGender))
            {
                SetGenderRequirements(segmentationSearchDTO, promoItem);
            }

            if (promoItem.PromotionItemSpecialFilters.Any(x => x.UseBirthday))
            {
                SetBirthdayRequirements(segmentationSearchDTO, promoItem);
            }

            if (promoItem.PromotionItemDetail.UseVisits)
            {
                SetVisitRequirements(segmentationSearchDTO, promoItem, headerTx);
            }

            if (promoItem.PromotionItemDetail.UsePoints)
            {
                SetPointRequirements(segmentationSearchDTO, promoItem, headerTx);
            }

            if (promoItem.PromotionItemSpecialFilters.Any(x => x.UseAge))
            {
                SetAgeRequirements(segmentationSearchDTO, promoItem);
            }

            if (promoItem.PromotionItemSpecialFilters.Any(x => x.useSignup))
            {
                SetSignUpRequirements(segmentationSearchDTO, promoItem);
            }
            
            if (promoItem.PromotionItemSpecialFilters.Any(x => x.UseAniversary))
            {
                SetAnniversaryRequirements(segmentationSearchDTO, promoItem);
            }

            // Qualification runs before UpdateHeader, so it sees headerTx with the in-memory
            // minimums while the database row still holds the values from the previous run or the
            // zeros from insert.
            var response = await _provider.RunPlayerSegmentation(segmentationSearchDTO);
            if (response.Success)
            {
                await _qualificationHelper.HandleQualification(headerTx);
                UpdateHeader(headerTx);
            }
        }

        #region Segmentation tries

        /// <summary>
        /// The lowest VisitsRequired across all visit criteria becomes the entry threshold. For
        /// example, tiers needing 5, 3 and 8 visits give minVisits 3. Min throws on an empty
        /// criteria list.
        /// </summary>
        public void SetVisitRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem, PromotionTriggerHeaderTxDto headerTx)
        {
            IEnumerable<VisitsCriteriaDetail> criteriaDetails = promoItem.VisitCriteriaDetail;
            int min = criteriaDetails.Min(o => o.VisitsRequired);
            segmentationSearchDTO.minVisits = min;
            headerTx.MinVisits = min;
        }

        public void SetAnniversaryRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem)
        {
            var anniversaryCriteria = promoItem.PromotionItemSpecialFilters.First(x => x.UseAniversary);
            var today = DateTime.Now;
            // Only one of the three anniversary fields is set, chosen by the day type; any other
            // value leaves the DTO unchanged.
            switch (anniversaryCriteria.AniversaryDayType)
            {
                case SpecialDayType.EqualsTo:
                    segmentationSearchDTO.aniversaryToday = true;
                    break;
                case SpecialDayType.WithinWeek:
                    // Week numbers count the week holding January 1 as week 1, with weeks starting
                    // on Monday. For example, if January 1 is a Monday, January 8 is week 2. The
                    // number comes from the current date, not from any promotion date.
                    var currentWeekNumber = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(today, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
                    segmentationSearchDTO.aniversaryWeek = currentWeekNumber;
                    break;
                case SpecialDayType.WithinMonth:
                    segmentationSearchDTO.aniversaryMonth = today.Month;
                    break;
                default:
                    break;
            }
        }

        public void SetSignUpRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem)
        {
            // Only the first filter row with useSignup is used even if several carry the flag.
            var signUpCriteria = promoItem.PromotionItemSpecialFilters.First(x => x.useSignup);
            var today = DateTime.Now;
            // Both ages are counted in days back from now, so the later SignupEndDate gives the
            // minimum. Example: with today 2000-01-31, a start of 2000-01-01 gives maxSignupAge 30
            // and an end of 2000-01-21 gives minSignupAge 10. .Value throws if either date is null.
            segmentationSearchDTO.minSignupAge = (today - signUpCriteria.SignupEndDate).Value.Days;
            segmentationSearchDTO.maxSignupAge = (today - signUpCriteria.SignupStartDate).Value.Days;
        }

        public void SetAgeRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem)
        {
            var ageCriteria = promoItem.PromotionItemSpecialFilters.First(x => x.UseAge);
            // A null, zero or negative bound leaves that limit unset. For example, AgeStart 21
            // with AgeEnd null sets only minAge = 21.
            if (ageCriteria.AgeStart != null && ageCriteria.AgeStart > 0)
            {
                segmentationSearchDTO.minAge = ageCriteria.AgeStart.Value;
            }

            if (ageCriteria.AgeEnd != null && ageCriteria.AgeEnd > 0)
            {
                segmentationSearchDTO.maxAge = ageCriteria.AgeEnd.Value;
            }
        }

        public void SetBirthdayRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem)
        {
            var birthdateCritria = promoItem.PromotionItemSpecialFilters.First(x => x.UseBirthday);
            var today = DateTime.Now;
            // Same selection as the anniversary filter: today's birthday, the current Monday-based
            // week number, or the current month.
            switch (birthdateCritria.BirthDayType)
            {
                case SpecialDayType.EqualsTo:
                    segmentationSearchDTO.birthdayToday = true;
                    break;
                case SpecialDayType.WithinWeek:
                    var currentWeekNumber = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(today, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
                    segmentationSearchDTO.birthdayWeek = currentWeekNumber;
                    break;
                case SpecialDayType.WithinMonth:
                    segmentationSearchDTO.birthdayMonth = today.Month;
                    break;
                default:
                    break;
            }
        }

        public void SetGenderRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem promoItem)
        {
            var gender = promoItem.PromotionItemSpecialFilters.First(x => x.UseGender);
            // The value 1 is written for male-only filters and 2 for female-only ones.
            if (gender.Male && !gender.Female)
            {
                segmentationSearchDTO.gender = 1;
            }

            // When both flags or neither are set, gender keeps its default and no gender filter
            // value is written.
            if (gender.Female && !gender.Male)
            {
                segmentationSearchDTO.gender = 2;
            }
        }

        /// <summary>
        /// For each criteria header, the points type id is mapped to its code and the lowest
        /// PointsRequired across its details is taken. Codes other than SLOTS, TABLES and TOTAL are
        /// ignored. A later header with the same code overwrites an earlier one.
        /// </summary>
        public void SetPointRequirements(RefreshSegmentationSearchDTO segmentationSearchDTO, TmpPromotionItem TmpPromotionItem, PromotionTriggerHeaderTxDto headerTx)
        {
            IEnumerable<PointsCriteriaHeader> headers = TmpPromotionItem.PointsCriteriaHeaders;
            // Point types are loaded once per call and shared by both loops.
            List<PointsType> pointTypes = _queryHelper.GetPointsTypes();
            foreach (var header in headers)
            {
                var code = pointTypes.FirstOrDefault(x => x.ID == header.PointsTypeID).Code;
                var min = header.PointsCriteriaDetails.Min(x => x.PointsRequired);
                switch (code)
                {
                    case "SLOTS":
                        segmentationSearchDTO.minSlotsPoints = min;
                        headerTx.MinSlotsPts = min;
                        break;
                    case "TABLES":
                        segmentationSearchDTO.minTablesPoints = min;
                        headerTx.MinTablePts = min;
                        break;
                    case "TOTAL":
                        segmentationSearchDTO.minPoints = min;
                        headerTx.MinTotalPts = min;
                        break;
                }
            }

            // Bonus headers can only raise the DTO minimum, never lower it, and they do not touch
            // headerTx. For example, a SLOTS criteria minimum of 100 and a SLOTS bonus minimum of
            // 150 give minSlotsPoints 150, while headerTx.MinSlotsPts stays 100. The bonus list
            // may be null and is then skipped.
            IEnumerable<PointsBonusCriteriaHeader> bonusHeaders = TmpPromotionItem.PointsBonusCriteriaHeaders;
            if (bonusHeaders != null)
            {
                foreach (var header in bonusHeaders)
                {
                    var code = pointTypes.FirstOrDefault(x => x.ID == header.PointsTypeID).Code;
                    var min = header.PointsBonusCriteriaDetails.Min(x => x.PointsRequired);
                    switch (code)
                    {
                        case "SLOTS":
                            segmentationSearchDTO.minSlotsPoints = segmentationSearchDTO.minSlotsPoints > min ? segmentationSearchDTO.minSlotsPoints : min;
                            break;
                        case "TABLES":
                            segmentationSearchDTO.minTablesPoints = segmentationSearchDTO.minTablesPoints > min ? segmentationSearchDTO.minTablesPoints : min;
                            break;
                        case "TOTAL":
                            segmentationSearchDTO.minPoints = segmentationSearchDTO.minPoints > min ? segmentationSearchDTO.minPoints : min;
                            break;
                    }
                }
            }
        }

        #endregion

        #region promotion trigger tracking

        public bool IsPromotionAuthorised(Promotion promotion)
        {
            return promotion.Authorised;
        }

        /// <summary>
        /// Inserts a row on the local connection. The item display name comes from the first
        /// PromotionItemDetails entry, and First throws if there is none. Authorised is bound from
        /// the trigger object, which leaves it at its default because the initializer does not set
        /// it. CreatedOn is added as an extra parameter holding the local current time.
        /// </summary>
        public void CreateTrigger(PromotionItem promotionItem, Promotion promotion)
        {
            var trigger = new PromotionTrigger
            {
                PromotionId = promotionItem.PromotionID,
                PromotionItemId = promotionItem.ID,
                PromotionDisplayName = promotion.Name,
                PromotionItemDisplayName = promotionItem.PromotionItemDetails.First().Name,
            };

            var sql = @"INSERT INTO CRM.PromotionTrigger (PromotionId, PromotionItemId, PromotionDisplayName, PromotionItemDisplayName, Authorised, CreatedOn)
                              VALUES (@PromotionId, @PromotionItemId, @PromotionDisplayName, @PromotionItemDisplayName, @Authorised, @CreatedOn)";
            var parameters = new DynamicParameters(trigger);
            parameters.Add("CreatedOn", DateTime.Now);
            localCon.Execute(sql, parameters);
        }

        // Create or update if already executed. For reuse of trigger.
        // Create object to be used if not created.
        public int? CreateOrUpdateHeader(TmpPromotionItem promotionItem, Promotion promotion)
        {
            // Returns the header Id for the item, or null if any query throws, since every
            // exception is caught below.
            int? newId;
            try
            {
                var sql = $@"SELECT * FROM PromotionTriggerHeaderTx WHERE PromotionItemId = {promotionItem.ID}";
                // Only the first row returned is used if several exist for the item.
                var existingTrigger = incenti5Con.Query<PromotionTriggerHeaderTxDto>(sql).FirstOrDefault();
                var stateArray = new List<string>();
                // The state is three comma-joined codes: one for the issue window, one for the
                // earn window, and one for whether the event is still ahead. Window bounds are
                // inclusive. For example, an item inside its issue window, outside its earn window
                // and before its event gives "IO,EC,Upc". Each comparison reads DateTime.Now
                // again.
                if (promotionItem.PromotionItemPeriod.StartDateTime <= DateTime.Now && promotionItem.PromotionItemPeriod.EndDateTime >= DateTime.Now)
                    stateArray.Add("IO");
                else
                    stateArray.Add("IC");
                if (promotionItem.PromotionItemPeriod.EarnStartDateTime <= DateTime.Now && promotionItem.PromotionItemPeriod.EarnEndDateTime >= DateTime.Now)
                    stateArray.Add("EO");
                else
                    stateArray.Add("EC");
                if (promotionItem.PromotionItemPeriod.EventDateTime > DateTime.Now)
                    stateArray.Add("Upc");
                else
                    stateArray.Add("Cmp");
                var state = string.Join(",", stateArray);
                // One header row per promotion item is reused across runs. An update refreshes
                // the run time, state and display names, so the minimums written at insert are
                // changed later by UpdateHeader.
                if (existingTrigger != null)
                {
                    sql = "UPDATE PromotionTriggerHeaderTx SET LastExecuted = @LastExecuted, PromotionState = @PromotionState, PromotionDisplayName = @PromotionDisplayName, PromotionItemDisplayName = @PromotionItemDisplayName WHERE Id = @Id";
                    incenti5Con.Execute(sql, new
                    {
                        LastExecuted = DateTime.Now,
                        PromotionState = state,
                        PromotionDisplayName = promotion.Name,
                        PromotionItemDisplayName = promotionItem.PromotionItemDetail.Name,
                        Id = existingTrigger.Id
                    });
                    newId = existingTrigger.Id;
                }
                else
                {
                    sql = $@"INSERT INTO PromotionTriggerHeaderTx (LastExecuted, PromotionId, PromotionItemId,  PromotionDisplayName, PromotionItemDisplayName, MinSlotsPts, MinTablePts, MinTotalPts, MinVisits, IssueStart, IssueEnd, EarnStart, EarnEnd, EventDate, PromotionState)
                              VALUES (@LastExecuted, @PromotionId, @PromotionItemId, @PromotionDisplayName, @PromotionItemDisplayName, @MinSlotsPts, @MinTablePts, @MinTotalPts, @MinVisits, @IssueStart, @IssueEnd, @EarnStart, @EarnEnd, @EventDate, @PromotionState)";
                    // The EventDate column receives the expiry time for Award items and the event
                    // time for Bonus and WelcomeBonus items; every other type stores null.
                    DateTime? expiry = null;
                    if (promotionItem.Type == PromotionItemType.Award)
                        expiry = promotionItem.PromotionItemPeriod.ExpiryDateTime;
                    if (promotionItem.Type == PromotionItemType.Bonus || promotionItem.Type == PromotionItemType.WelcomeBonus)
                        expiry = promotionItem.PromotionItemPeriod.EventDateTime;
                    var newDataObject = new
                    {
                        LastExecuted = DateTime.Now,
                        PromotionId = promotionItem.PromotionID,
                        PromotionItemId = promotionItem.ID,
                        PromotionDisplayName = promotion.Name,
                        PromotionItemDisplayName = promotionItem.PromotionItemDetail.Name,
                        MinSlotsPts = 0,
                        MinTablePts = 0,
                        MinTotalPts = 0,
                        MinVisits = 0,
                        IssueStart = promotionItem.PromotionItemPeriod.StartDateTime,
                        IssueEnd = promotionItem.PromotionItemPeriod.EndDateTime,
                        EarnStart = promotionItem.PromotionItemPeriod.EarnStartDateTime,
                        EarnEnd = promotionItem.PromotionItemPeriod.EarnEndDateTime,
                        EventDate = expiry,
                        PromotionState = state
                    };
                    incenti5Con.Execute(sql, newDataObject);
                    // The new id is found by PromotionItemId rather than returned from the insert.
                    // First throws if no row comes back, and that exception is caught below,
                    // yielding null.
                    sql = $@"select id from PromotionTriggerHeaderTx where PromotionItemId = {promotionItem.ID}";
                    newId = incenti5Con.Query<int>(sql).First();
                }
            }
            catch (Exception)
            {
                newId = null;
            }
            return newId;
        }

        /// <summary>
        /// Null minimums are written as 0, and the values are placed into the SQL as text. For
        /// example, MinSlotsPts 100 with the others null gives "MinSlotsPts = 100, MinTablePts = 0,
        /// MinTotalPts = 0, MinVisits = 0".
        /// </summary>
        public void UpdateHeader(PromotionTriggerHeaderTxDto headerTx)
        {
            var minSlots = headerTx.MinSlotsPts != null ? headerTx.MinSlotsPts.ToString() : "0";
            var minTables = headerTx.MinTablePts != null ? headerTx.MinTablePts.ToString() : "0";
            var minTotals = headerTx.MinTotalPts != null ? headerTx.MinTotalPts.ToString() : "0";
            var minVisits = headerTx.MinVisits != null ? headerTx.MinVisits.ToString() : "0";
            var sql = $@"UPDATE PromotionTriggerHeaderTx SET MinSlotsPts = {minSlots}, MinTablePts = {minTables}, MinTotalPts = {minTotals}, MinVisits = {minVisits} WHERE Id = {headerTx.Id}";
            incenti5Con.Execute(sql);
        }

        /// <summary>
        /// True when the item's header was last executed at or after local midnight today. For
        /// example, 00:05 today counts, while 23:59 yesterday does not. An item with no header row
        /// has never run.
        /// </summary>
        public bool TriggerHasRunToday(int promotionItemId)
        {
            var sql = $@"SELECT * FROM PromotionTriggerHeaderTx WHERE PromotionItemId = {promotionItemId}";
            var existingTrigger = incenti5Con.Query<PromotionTriggerHeaderTxDto>(sql).FirstOrDefault();
            if (existingTrigger == null)
            {
                return false;
            }

            var today = DateTime.Now.Date;
            return existingTrigger.LastExecuted >= today;
        }

        /// <summary>
        /// Replaces the comma-joined state codes with the single value 'Active' on every header row
        /// of the item.
        /// </summary>
        public async Task UpdateState(int promotionItemId)
        {
            var sql = $"UPDATE PromotionTriggerHeaderTx SET PromotionState = 'Active' WHERE PromotionItemId = {promotionItemId}";
            await incenti5Con.ExecuteAsync(sql);
        }

        /// <summary>
        /// Child PromotionTriggerTx rows are found through a join on their header, so they must be
        /// deleted before the headers. Once the headers are gone, nothing links the child rows to
        /// the promotion item id any more.
        /// </summary>
        public async Task RemovePromotionInformation(int promotionItemId)
        {
            var sql = $@"DELETE t FROM PromotionTriggerTx t 
inner join PromotionTriggerHeaderTx h on h.Id = t.PromotionTriggerHeaderTxId 
WHERE PromotionItemId = {promotionItemId}";
            await incenti5Con.ExecuteAsync(sql);
            sql = $@"DELETE FROM PromotionTriggerHeaderTx WHERE PromotionItemId = {promotionItemId}";
            await incenti5Con.ExecuteAsync(sql);
        }

        /// <summary>
        /// Returns null both when no row has this Id and when the query throws.
        /// </summary>
        public PromotionTriggerHeaderTxDto GetHeader(int id)
        {
            try
            {
                var sql = $@"SELECT * FROM PromotionTriggerHeaderTx WHERE Id = {id}";
                return incenti5Con.Query<PromotionTriggerHeaderTxDto>(sql).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
