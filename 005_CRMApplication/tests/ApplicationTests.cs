/*
 * Integration tests resolve the application's services from a new dependency-injection scope taken
 * from a shared fixture. They check results through the returned Succeeded, Data and Messages
 * values, and also by querying the two SQL databases directly with Dapper. The rule tests build
 * promotion items in memory and read the counts the rule writes onto the transaction object. The
 * daily-job tests seed a promotion, run the job helper for its item, then read the header,
 * transaction and qualified rows it stored. The listener test waits until the trigger table and
 * Hangfire's recurring jobs reflect an insert and then a delete.
 */
using CRM.Application.Dto;
using CRM.Application.Example;
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Rules;
using CRM.Application.Interfaces.Services;
using CRM.Application.Requests.PromotionTrigger;
using CRM.Application.Requests.Schedule;
using CRM.Application.Services;
using CRM.Domain.Enums;
using Dapper;
using Hangfire;
using Incenti5.Core.Models;
using Incenti5.Core.Models.Enumerations;
using Incenti5.Core.Models.DTO.Provider;
using Hangfire.Storage;
using EntryDetailType = CRM.Domain.Enums.EntryDetailType;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static CRM.Application.Tests.StandInsFixture;

namespace CRM.Application.Tests;

/// <summary>
/// Tests sharing this collection name share one fixture and run one after another, so their
/// database writes and the global culture change below do not interleave with each other.
/// </summary>
[Collection("stand-ins")]
public class ApplicationTests
{
    readonly StandInsFixture _f;
    public ApplicationTests(StandInsFixture fixture) => _f = fixture;

    /// <summary>
    /// GetRequiredService throws if the type is not registered; resolving from the test's scope
    /// means scoped services such as the data context are shared within that one test.
    /// </summary>
    T Get<T>(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task PromotionTrigger_AddListAuthoriseGetDelete()
    {
        using var scope = _f.Services.CreateScope();
        var triggers = Get<IPromotionTriggerService>(scope);
        // Adding with no Id creates a trigger and returns its new id in Data; the edit below
        // passes that id so it updates the row instead of adding another.
        var added = await triggers.AddEditPromotionTriggerAsync(new AddEditPromotionTriggerRequest { PromotionId = 70, PromotionItemIds = "700", DisplayName = "Draw" });
        Assert.True(added.Succeeded);
        var edited = await triggers.AddEditPromotionTriggerAsync(new AddEditPromotionTriggerRequest { Id = added.Data, PromotionId = 70, PromotionItemIds = "701", DisplayName = "Draw" });
        Assert.Equal(added.Data, edited.Data);
        // The listing must show the edited item ids and the promotion's display name, and the
        // trigger must still be unauthorised until AuthoriseAsync runs.
        Assert.Contains((await triggers.GetAllAsync()).Data, t => t.Id == added.Data && t.PromotionItemIds == "701" && t.PromotionDisplayName == "Draw" && !t.Authorised);
        Assert.True((await triggers.AuthoriseAsync(added.Data)).Data);
        var read = (await triggers.GetByIdAsync(added.Data)).Data;
        Assert.Equal((70, true), (read.PromotionId, read.Authorised));
        Assert.True((await triggers.DeleteAsync(added.Data)).Data);
        // After the delete, a lookup by the same id succeeds with null Data rather than failing.
        Assert.Null((await triggers.GetByIdAsync(added.Data)).Data);
    }

    [Fact]
    public async Task Schedule_AddEditActivateDeactivateDelete()
    {
        using var scope = _f.Services.CreateScope();
        var schedules = Get<IScheduleService>(scope);
        var added = await schedules.AddEditAsync(new AddEditScheduleRequest { Interval = ScheduleIntervalType.Weekly, IntervalOccurance = 2 });
        Assert.Equal((ScheduleIntervalType.Weekly, 2, false), (added.Data.Interval, added.Data.IntervalOccurance, added.Data.Active));
        // The add returns the schedule, not its id, so the id is read back as the table's highest
        // Id; this holds only while no other test inserts a schedule at the same time.
        int id = await Get<IDataContext>(scope).Schedule.MaxAsync(s => s.Id);
        Assert.Equal(ScheduleIntervalType.Monthly, (await schedules.AddEditAsync(new AddEditScheduleRequest { Id = id, Interval = ScheduleIntervalType.Monthly, IntervalOccurance = 3 })).Data.Interval);
        Assert.True((await schedules.Activate(id)).Data);
        Assert.True((await schedules.Deactivate(id)).Data);
        using var crm = new SqlConnection(_f.Crm);
        // The stored Interval is read straight from the table as its integer value to confirm the
        // Monthly edit outlived the activate and deactivate calls.
        Assert.Equal((int)ScheduleIntervalType.Monthly, crm.ExecuteScalar<int>("SELECT Interval FROM CRM.Schedule WHERE Id = @id", new { id }));
        Assert.True((await schedules.DeleteAsync(id)).Data);
        Assert.Equal(0, crm.ExecuteScalar<int>("SELECT COUNT(*) FROM CRM.Schedule WHERE Id = @id", new { id }));
    }

    [Fact]
    public async Task UnknownIds_Fail()
    {
        using var scope = _f.Services.CreateScope();
        // No row has id -1, so each call takes its not-found path; Single also asserts that
        // exactly one message was returned.
        var authorise = await Get<IPromotionTriggerService>(scope).AuthoriseAsync(-1);
        Assert.Equal((false, "Failed to find promotion trigger"), (authorise.Succeeded, authorise.Messages.Single()));
        // An edit naming an unknown Id must fail instead of falling through to an insert.
        var edit = await Get<IPromotionTriggerService>(scope).AddEditPromotionTriggerAsync(new AddEditPromotionTriggerRequest { Id = -1 });
        Assert.Equal((false, "Failed to find promotion trigger"), (edit.Succeeded, edit.Messages.Single()));
        var delete = await Get<IScheduleService>(scope).DeleteAsync(-1);
        Assert.Equal((false, "Cannot find item to delete by id provided"), (delete.Succeeded, delete.Messages.Single()));
    }

    [Fact]
    public async Task ActivatingAnActiveSchedule_Fails()
    {
        using var scope = _f.Services.CreateScope();
        var schedules = Get<IScheduleService>(scope);
        // Active = true on the add creates an already active schedule, so the Activate call below
        // must refuse it.
        await schedules.AddEditAsync(new AddEditScheduleRequest { Active = true, Interval = ScheduleIntervalType.Daily, IntervalOccurance = 1 });
        var result = await schedules.Activate(await Get<IDataContext>(scope).Schedule.MaxAsync(s => s.Id));
        Assert.Equal((false, "This schedule is already active"), (result.Succeeded, result.Messages.Single()));
    }

    /// <summary>
    /// Columns are slots points, the participant limit (null means unlimited), entries already
    /// issued to G1, then the expected tickets and limit flag; with 2 entries per 100 points, 300
    /// gives 3 steps × 2 = 6.
    /// </summary>
    [Theory]
    [InlineData(300, null, 0, 6, false)]  // 2 entries per 100 slots points; the tables detail worth nothing keeps them
    [InlineData(250, null, 0, 4, false)]  // whole steps only
    [InlineData(40, null, 0, 0, false)]   // below the requirement: no qualification row
    [InlineData(300, 4, 0, 4, true)]      // the participant's limit caps the 6
    [InlineData(300, 10, 8, 2, true)]     // 8 already issued leave 2 of the limit
    [InlineData(300, 10, 12, 0, true)]    // already over the limit
    public void CriteriaRule_PointsPerTier(double slotsPts, int? limit, int issued, int tickets, bool limitApplied)
    {
        using var scope = _f.Services.CreateScope();
        // Points type 1 has a tier 1 detail needing 100 points for 2 entries; points type 2 has a
        // tier 1 detail with no requirement or entry count, which must add nothing.
        var item = new TmpPromotionItem
        {
            PromotionItemDetail = new PromotionItemDetail { UsePoints = true },
            PointsCriteriaHeaders = new List<PointsCriteriaHeader> { new() { ID = 1, PointsTypeID = 1, PointsCriteriaDetails = new() { new() { TierID = 1, PointsRequired = 100, EntryCount = 2 } } },
                new() { ID = 2, PointsTypeID = 2, PointsCriteriaDetails = new() { new() { TierID = 1 } } } },
        };
        var tx = new PromotionTriggerTxDto { Id = 5, AccountNumber = "G1", SlotsPts = slotsPts };
        var qualified = new List<PromotionTriggerQualifiedTxDto>();
        // The issued list gives G1's earlier entries, which count against the participant's limit:
        // limit 10 with 8 issued leaves 2 of the 6 earned.
        Get<ICriteriaRule>(scope).EvaluateCrtieria(item, tx, qualified, new() { new PointsType { ID = 1, Code = "SLOTS", Name = "Slots" }, new PointsType { ID = 2, Code = "TABLES", Name = "Tables" } },
            new() { new PromotionItemTransactionDto { AccountNumber = "G1", Entries = issued } },
            new PromotionItemParticipant { TierID = 1, Limited = limit.HasValue, Limit = limit }, true, false, 1, 0);
        // The rule reports by writing onto tx, not by returning a value.
        Assert.Equal((tickets, limitApplied), (tx.TotalQualifiedTickets, tx.IsLimitApplied));
        // A qualification row is added only when tickets are earned, and its amount is the capped
        // figure.
        Assert.Equal(tickets == 0 ? new int[0] : new[] { tickets }, qualified.Select(q => q.QualifiedAmount));
    }

    [Fact]
    public void CriteriaRule_TierWithoutPointsOrVisitsDetail_AddsNothing()
    {
        using var scope = _f.Services.CreateScope();
        // Points and visits would both earn tickets for tier 1, but the participant passed below
        // is tier 2, so no criteria detail matches.
        var item = new TmpPromotionItem
        {
            PromotionItemDetail = new PromotionItemDetail { UsePoints = true, UseVisits = true },
            PointsCriteriaHeaders = new List<PointsCriteriaHeader> { new() { ID = 1, PointsTypeID = 1, PointsCriteriaDetails = new() { new() { TierID = 1, PointsRequired = 100, EntryCount = 2 } } } },
            VisitCriteriaDetail = new List<VisitsCriteriaDetail> { new() { TierID = 1, VisitsRequired = 2, EntryCount = 1 } },
        };
        var tx = new PromotionTriggerTxDto { Id = 6, AccountNumber = "G2", SlotsPts = 300, TotalVisits = 4 };
        var qualified = new List<PromotionTriggerQualifiedTxDto>();
        Get<ICriteriaRule>(scope).EvaluateCrtieria(item, tx, qualified, new() { new PointsType { ID = 1, Code = "SLOTS", Name = "Slots" } },
            new(), new PromotionItemParticipant { TierID = 2 }, true, false, 2, 0);
        Assert.Equal(0, tx.TotalQualifiedTickets);
        Assert.Empty(qualified);
    }

    /// <summary>
    /// Columns are vouchers already won by G9, tickets qualified before the rule, then the expected
    /// tickets and limit flag; 8 won leaves 10 − 8 = 2.
    /// </summary>
    [Theory]
    [InlineData(8, 5, 2, true)]   // 8 won + 5 reach the voucher cap of 10: trimmed to the 2 left
    [InlineData(2, 5, 5, false)]  // under the cap
    [InlineData(12, 5, 0, true)]  // 12 won are past the cap: none left
    public void LimitsRule_VoucherCap(int won, int qualified, int tickets, bool limitApplied)
    {
        using var scope = _f.Services.CreateScope();
        // Only the voucher config limits here: the item is capped at 10, and no participant limit
        // is supplied.
        var item = new TmpPromotionItem { Type = PromotionItemType.Voucher, VoucherConfig = new VoucherConfig { Limited = true, LimitedTo = 10 } };
        var tx = new PromotionTriggerTxDto { TotalQualifiedTickets = qualified };
        Get<ILimitsRule>(scope).EvaluateLimits(item, tx, new() { new PromotionItemTransactionDto { AccountNumber = "G9", Entries = won } });
        // IsLimited is expected in every row because the config is limited, while IsLimitApplied
        // is true only when the count had to change.
        Assert.Equal((tickets, limitApplied, true), (tx.TotalQualifiedTickets, tx.IsLimitApplied, tx.IsLimited));
    }

    [Fact]
    public async Task DailyJob_QualifiesTheSegmentedGuests()
    {
        // The seed returns the item id, which keys the job run and every query below.
        int item = Seed.Promotion(_f.Incenti5, promotionId: 2, authorised: false);
        using var scope = _f.Services.CreateScope();
        // Runs the daily job for the item directly instead of waiting for its schedule.
        await Get<PromotionDependencyHelper>(scope).RunQuery(item);

        using var con = new SqlConnection(_f.Incenti5);
        var header = con.QuerySingle("SELECT Id, MinSlotsPts, PromotionState FROM PromotionTriggerHeaderTx WHERE PromotionItemId = @item", new { item });
        // The header stores the item's minimum slots points and its promotion state text.
        Assert.Equal((100, "IO,EO,Upc"), ((int)header.MinSlotsPts, (string)header.PromotionState));
        // Only Ann is GOLD with 100+ slots points: 6 tickets for her 300 points, 3 contributing bonus.
        var tx = Assert.Single((await Get<IPromotionTriggerService>(scope).GetAllTriggerHeaderDetailTxsAsync((int)header.Id)).Data);
        // Math.Round absorbs floating error in the summed points; the expected issued count is 2
        // and the injections allocated are 1.
        Assert.Equal(("G1", 300.0, 9, 2, 1), (tx.AccountNumber, Math.Round(tx.SlotsPts), tx.TotalQualifiedTickets, tx.TotalIssuedTickets, tx.TotalInjectionsAllocated));
        // Ordering by EntryType keeps the row order stable, so the points row comes before the
        // bonus row in the compared sequence.
        var rows = con.Query<(int, int)>("SELECT EntryType, QualifiedAmount FROM PromotionTriggerQualifiedTx WHERE PromotionTriggerTxId = @Id ORDER BY EntryType", new { tx.Id });
        Assert.Equal(new[] { ((int)EntryDetailType.Points, 6), ((int)EntryDetailType.ContributionBonus, 3) }, rows);

        // A later day's run records its time, so the listener does not run the job again that day.
        con.Execute("UPDATE PromotionTriggerHeaderTx SET LastExecuted = @Yesterday WHERE Id = @Id", new { Yesterday = DateTime.Now.AddDays(-1), header.Id });
        await Get<PromotionDependencyHelper>(scope).RunQuery(item);
        Assert.True(Get<PromotionDependencyHelper>(scope).TriggerHasRunToday(item));
    }

    [Fact]
    public async Task DailyJob_GroupPromotion_SkipsGuestsOfNoGroup()
    {
        int item = Seed.Promotion(_f.Incenti5, promotionId: 6, authorised: false);
        using var con = new SqlConnection(_f.Incenti5);
        // Cy is in the item's group 60; the GOLD guests are in no group.
        con.Execute("INSERT INTO Groups (ID) VALUES (60); INSERT INTO GroupMember (GroupID, AccountNumber) VALUES (60, 'G3')");
        con.Execute("INSERT INTO PromotionItemParticipant (PromotionItemID, GroupID, Limited) VALUES (@item, 60, 0)", new { item });
        // The group's points detail uses the item id as its header id and needs 100 points per
        // entry.
        con.Execute("INSERT INTO PointsCriteriaDetail (PointsCriteriaHeaderID, GroupID, PointsRequired, EntryCount) VALUES (@item, 60, 100, 1)", new { item });
        using var scope = _f.Services.CreateScope();
        await Get<PromotionDependencyHelper>(scope).RunQuery(item);

        int header = con.QuerySingle<int>("SELECT Id FROM PromotionTriggerHeaderTx WHERE PromotionItemId = @item", new { item });
        var txs = (await Get<IPromotionTriggerService>(scope).GetAllTriggerHeaderDetailTxsAsync(header)).Data;
        // Cy: 4 tickets for 400 points and the bonus of 3; Ann, in no group, none.
        Assert.Equal((7, 0), (txs.Single(t => t.AccountNumber == "G3").TotalQualifiedTickets, txs.Single(t => t.AccountNumber == "G1").TotalQualifiedTickets));
    }

    [Fact]
    public void Segmentation_SignupWindow_MinBelowMax()
    {
        using var scope = _f.Services.CreateScope();
        // A signup window from 30 to 10 days ago makes the nearer end the minimum signup age (10)
        // and the farther end the maximum (30).
        var item = new TmpPromotionItem { PromotionItemSpecialFilters = new List<PromotionItemSpecialFilter> { new() { useSignup = true, SignupStartDate = DateTime.Now.AddDays(-30), SignupEndDate = DateTime.Now.AddDays(-10) } } };
        var search = new RefreshSegmentationSearchDTO();
        Get<PromotionDependencyHelper>(scope).SetSignUpRequirements(search, item);
        Assert.Equal((10, 30), (search.minSignupAge, search.maxSignupAge));
    }

    [Fact]
    public void Segmentation_BothGendersAllowed_WritesNoGenderFilter()
    {
        using var scope = _f.Services.CreateScope();
        var item = new TmpPromotionItem { PromotionItemSpecialFilters = new List<PromotionItemSpecialFilter> { new() { UseGender = true, Male = true, Female = true } } };
        var search = new RefreshSegmentationSearchDTO();
        Get<PromotionDependencyHelper>(scope).SetGenderRequirements(search, item);
        // With both genders allowed, gender stays at its default of 0.
        Assert.Equal(0, search.gender);
    }

    [Fact]
    public void CreateTrigger_UnderAThaiCulture_StoresTodaysDate()
    {
        using var scope = _f.Services.CreateScope();
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // The th-TH culture defaults to the Thai Buddhist calendar, whose year numbers differ from
        // the Gregorian ones, so a date written through culture formatting would land far from
        // now.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
        // The finally block restores the culture even if CreateTrigger throws, so later tests run
        // under the original culture.
        try
        {
            Get<PromotionDependencyHelper>(scope).CreateTrigger(new PromotionItem { ID = 901, PromotionID = 90, PromotionItemDetails = new() { new() { Name = "Draw" } } }, new Promotion { ID = 90, Name = "Winter" });
        }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        using var crm = new SqlConnection(_f.Crm);
        var created = crm.QuerySingle<DateTime>("SELECT CreatedOn FROM CRM.PromotionTrigger WHERE PromotionItemId = 901");
        // CreatedOn must fall within five minutes of now; on failure the stored value is shown in
        // round-trip format.
        Assert.True(Math.Abs((DateTime.Now - created).TotalMinutes) < 5, created.ToString("O"));
    }

    [Fact]
    public async Task DailyJob_FailedProviderAnswer_QualifiesNothing()
    {
        int item = Seed.Promotion(_f.Incenti5, promotionId: 3, authorised: false);
        // A separate service provider points ProviderEndpoint at a free local port where nothing
        // listens, so the provider call fails; it is disposed when the test ends.
        using var services = Build(new(_f.StandIns.Settings) { ["ProviderEndpoint"] = $"http://127.0.0.1:{StandIns.FreePort()}/" });
        using var scope = services.CreateScope();
        await Get<PromotionDependencyHelper>(scope).RunQuery(item);

        using var con = new SqlConnection(_f.Incenti5);
        var header = con.QuerySingle("SELECT Id, MinSlotsPts FROM PromotionTriggerHeaderTx WHERE PromotionItemId = @item", new { item });
        // A failed provider answer still leaves a header, but with a minimum of 0 and no
        // transaction rows.
        Assert.Equal(0, (int)header.MinSlotsPts);
        Assert.Equal(0, con.ExecuteScalar<int>("SELECT COUNT(*) FROM PromotionTriggerTx WHERE PromotionTriggerHeaderTxId = @Id", new { header.Id }));
    }

    [Fact]
    public async Task Listener_InsertCreatesTriggerAndJob_DeleteRemovesThem()
    {
        // This seed does not pass authorised: false, unlike the daily-job tests, and the test then
        // waits for the listener to act on the insert.
        int item = Seed.Promotion(_f.Incenti5, promotionId: 4);
        using var crm = new SqlConnection(_f.Crm);
        using var con = new SqlConnection(_f.Incenti5);
        bool HasTrigger() => crm.ExecuteScalar<int>("SELECT COUNT(*) FROM CRM.PromotionTrigger WHERE PromotionItemId = @item", new { item }) > 0;
        // Looks in Hangfire's storage for a recurring job whose id is keyed by the item and whose
        // cron runs daily at 07:30.
        bool HasJob() { using var jobs = JobStorage.Current.GetConnection(); return jobs.GetRecurringJobs().Any(j => j.Id == $"promotion_trigger_{item}" && j.Cron == "30 7 * * *"); }
        int? MinSlots() => con.ExecuteScalar<int?>("SELECT MinSlotsPts FROM PromotionTriggerHeaderTx WHERE PromotionItemId = @item", new { item });

        // Until waits for each condition to hold, because the trigger, the job and the header
        // appear only after the listener reacts to the database change.
        await Until(() => HasTrigger() && HasJob(), "trigger and job after the insert");
        // Comparing the nullable value with > 0 is false while no header exists, so this waits for
        // a run that has written a positive minimum.
        await Until(() => MinSlots() > 0, "the listener's first run of the job");
        // Deleting the promotion row directly in SQL is the change the listener must react to.
        con.Execute("DELETE FROM Promotion WHERE ID = 4");
        await Until(() => !HasTrigger() && !HasJob(), "trigger and job gone after the delete");
        // `is null` requires the header row to be removed, not merely zeroed.
        await Until(() => MinSlots() is null, "the item's run header gone after the delete");
    }
}
