// Example host of the application layer: the web application's part (configuration, DI, Hangfire, the table listener),
// on the stand-ins, then one call of each job with what it returned.
using System.Text.Json;
using CRM.Application.Example;
using CRM.Application.Extensions;
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Services;
using CRM.Application.Requests.PromotionTrigger;
using CRM.Application.Requests.Schedule;
using CRM.Domain.Enums;
using CRM.Infra.Persistence;
using Dapper;
using Hangfire;
using Hangfire.Storage;
using Incenti5.Core.Provider.PropertySlots;
using Incenti5.Core.Provider.PropertySlots.Services;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

// Disposed when the program ends, after app.StopAsync has run.
using var standIns = new StandIns();

var builder = WebApplication.CreateBuilder(args);
// Port 0 lets the operating system pick any free port.
builder.WebHost.UseUrls("http://127.0.0.1:0");
builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.EntityFrameworkCore", LogLevel.None);
builder.Configuration.AddInMemoryCollection(standIns.Settings!);
var config = builder.Configuration;
builder.Services.AddDbContext<IDataContext, DataContext>(o => o.UseSqlServer(config.GetConnectionString("DefaultConnection")));
builder.Services.AddScoped<II5DbContext, I5DbContext>();
builder.Services.AddSingleton<IPropertySlotsService, PropertySlotsService>();
builder.Services.AddCRMServices();
builder.Services.RegisterTableDependencies(config);
builder.Services.AddHangfire(c => c.UseInMemoryStorage());
// The one-second polling lets the job triggered below be picked up quickly.
builder.Services.AddHangfireServer(o => o.SchedulePollingInterval = TimeSpan.FromSeconds(1));

var app = builder.Build();
app.UseTableDependencies();
// StartAsync returns once the host is running, so the calls below run against the live services
// and the listener.
await app.StartAsync();

void Print(string call, object result) => Console.WriteLine($"{call}\n  => {JsonSerializer.Serialize(result)}");
async Task Until(string what, Func<bool> done)
{
    // The condition is checked before each 200 ms wait, so a condition already true returns at
    // once, and one still false after 60 seconds throws with the given description.
    for (var end = DateTime.Now.AddSeconds(60); !done(); await Task.Delay(200))
        if (DateTime.Now > end) throw new TimeoutException(what);
}
var incenti5 = config.GetConnectionString("Incenti5Connection");
// One scope per call, as a web request has.
async Task<T> Call<TService, T>(Func<TService, IServiceProvider, Task<T>> call)
{
    // Disposing the scope after the await also disposes the scoped DataContext, so no tracked
    // entity carries over between calls.
    using var scope = app.Services.CreateScope();
    return await call(scope.ServiceProvider.GetRequiredService<TService>(), scope.ServiceProvider);
}
Task<T> Triggers<T>(Func<IPromotionTriggerService, Task<T>> call) => Call<IPromotionTriggerService, T>((s, _) => call(s));
Task<T> Schedules<T>(Func<IScheduleService, Task<T>> call) => Call<IScheduleService, T>((s, _) => call(s));

// Promotion triggers
var added = await Triggers(s => s.AddEditPromotionTriggerAsync(new AddEditPromotionTriggerRequest { PromotionId = 7, DisplayName = "Spring draw", PromotionItemIds = "70" }));
Print("AddEditPromotionTriggerAsync(new trigger)", added);
// Passing the Id returned by the add turns the same request into an edit of that trigger.
Print($"AddEditPromotionTriggerAsync(edit of trigger {added.Data})", await Triggers(s => s.AddEditPromotionTriggerAsync(new AddEditPromotionTriggerRequest { Id = added.Data, PromotionId = 8, DisplayName = "Spring draw, week 2", PromotionItemIds = "70" })));
Print("GetAllAsync()", await Triggers(s => s.GetAllAsync()));
Print($"AuthoriseAsync({added.Data})", await Triggers(s => s.AuthoriseAsync(added.Data)));
Print($"GetByIdAsync({added.Data})", await Triggers(s => s.GetByIdAsync(added.Data)));
Print($"DeleteAsync({added.Data})", await Triggers(s => s.DeleteAsync(added.Data)));

// Schedules
Print("ScheduleService.AddEditAsync(new weekly schedule)", await Schedules(s => s.AddEditAsync(new AddEditScheduleRequest { Interval = ScheduleIntervalType.Weekly, IntervalOccurance = 1 })));
// The new schedule's id is taken as the highest Id in the table.
var scheduleId = await Call<IDataContext, int>((db, _) => db.Schedule.MaxAsync(s => s.Id));
Print($"ScheduleService.Activate({scheduleId})", await Schedules(s => s.Activate(scheduleId)));

// The listener: an authorised promotion inserted into the Incenti5 database gets its trigger and daily job.
Seed.Guests(incenti5);
int item = Seed.Promotion(incenti5, promotionId: 1);
Console.WriteLine($"Inserted authorised promotion 1 with item {item}.");
string jobId = $"promotion_trigger_{item}";
await Until("the listener's trigger and job", () => JobStorage.Current.GetConnection().GetRecurringJobs().Any(j => j.Id == jobId));
using var incenti5Con = new SqlConnection(incenti5);
// The listener also runs the job at once when it has not run today; the header's minimums are written last.
await Until("the listener's first run", () => incenti5Con.ExecuteScalar<int?>("SELECT MinSlotsPts FROM PromotionTriggerHeaderTx WHERE PromotionItemId = @item", new { item }) > 0);
// Single throws unless exactly one trigger has PromotionId 1.
var trigger = (await Triggers(s => s.GetAllAsync())).Data.Single(t => t.PromotionId == 1);
Print("GetAllAsync() after the insert: the listener's trigger", trigger);
Console.WriteLine($"Recurring job: {jobId}, cron {JobStorage.Current.GetConnection().GetRecurringJobs().Single(j => j.Id == jobId).Cron}");

// Run the daily job once through Hangfire.
var run = RecurringJob.TriggerJob(jobId);
// JobDetails may be null before the run is stored, and History's first entry is taken as the
// newest state. The loop waits until it is Succeeded or Failed.
await Until("the job run", () => JobStorage.Current.GetMonitoringApi().JobDetails(run)?.History.FirstOrDefault()?.StateName is "Succeeded" or "Failed");
Console.WriteLine($"Job {jobId} run {run}: {JobStorage.Current.GetMonitoringApi().JobDetails(run).History.First().StateName}");
var header = await Triggers(s => s.GetAllTriggerHeaderTxsAsync(trigger.Id));
Print($"GetAllTriggerHeaderTxsAsync({trigger.Id})", header);
// Dapper's dynamic rows are cast to dictionaries so the JSON shows column names as keys.
Print("PromotionTriggerQualifiedTx rows", incenti5Con.Query("SELECT q.PromotionTriggerTxId, q.EntryType, q.QualifiedAmount, q.CriteriaReference FROM PromotionTriggerQualifiedTx q").Select(r => (IDictionary<string, object>)r));

await app.StopAsync();
