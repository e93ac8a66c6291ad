// Stand-in for the segmentation provider: selects the guests that match the posted search and writes their PromotionTriggerTx rows.
// Usage: SegmentationProvider --port N --connection "<Incenti5 connection string>"
using System.Globalization;
using System.Text.Json;
using Dapper;
using Incenti5.Core.Models.DTO.Provider;
using Microsoft.Data.SqlClient;

string Arg(string name) => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault() ?? throw new ArgumentException($"missing {name}");
var port = int.Parse(Arg("--port"));
var connectionString = Arg("--connection");

var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();
var pascalCase = new JsonSerializerOptions();

app.MapPost("/RefreshSegmentationResult", (RefreshSegmentationSearchDTO search) =>
{
    try
    {
        var written = Segmentation.Refresh(connectionString, search);
        return Results.Json(new { Success = written >= 0, Errors = written >= 0 ? new string[0] : new[] { $"Unknown PromotionTriggerHeaderTxID {search.PromotionTriggerHeaderTxID}" } }, pascalCase);
    }
    catch (Exception ex)
    {
        return Results.Json(new { Success = false, Errors = new[] { ex.Message } }, pascalCase, statusCode: 500);
    }
});

await app.StartAsync();
Console.WriteLine($"listening on 127.0.0.1:{port}");
await app.WaitForShutdownAsync();

static class Segmentation
{
    class Guest { public string AccountNumber { get; set; } public string FullName { get; set; } public string CardTier { get; set; } public int Gender { get; set; } public DateTime? BirthDate { get; set; } public DateTime? SignupDate { get; set; } }
    class Activity { public string AccountNumber { get; set; } public double SlotsPts { get; set; } public double TablePts { get; set; } }

    /// <summary>Replaces the header's guest rows with the guests matching the search; returns their count, or -1 for an unknown header.</summary>
    public static int Refresh(string connectionString, RefreshSegmentationSearchDTO s)
    {
        using var con = new SqlConnection(connectionString);
        con.Open();
        var header = new { Header = s.PromotionTriggerHeaderTxID };
        if (con.ExecuteScalar<int>("SELECT COUNT(*) FROM PromotionTriggerHeaderTx WHERE Id = @Header", header) == 0)
            return -1;

        var today = DateTime.Today;
        var activity = con.Query<Activity>("SELECT AccountNumber, SlotsPts, TablePts FROM GuestActivity WHERE ActivityDate >= @Start AND ActivityDate <= @End",
            new { Start = ParseDate(s.StartDate), End = ParseDate(s.EndDate) }).ToLookup(a => a.AccountNumber);
        var groupMembers = s.GroupIds is { Length: > 0 }
            ? con.Query<string>("SELECT AccountNumber FROM GroupMember WHERE GroupID IN @Ids", new { Ids = s.GroupIds }).ToHashSet()
            : new HashSet<string>();

        var rows = new List<object>();
        foreach (var g in con.Query<Guest>("SELECT AccountNumber, FullName, CardTier, Gender, BirthDate, SignupDate FROM Guest"))
        {
            bool byTier = s.TierCodes is { Length: > 0 }, byGroup = s.GroupIds is { Length: > 0 };
            if ((byTier || byGroup)
                && !(byTier && s.TierCodes.Contains(g.CardTier, StringComparer.OrdinalIgnoreCase))
                && !(byGroup && groupMembers.Contains(g.AccountNumber)))
                continue;
            if (s.gender != 0 && g.Gender != s.gender) continue;
            if (!DayMatches(g.BirthDate, s.birthdayToday, s.birthdayWeek, s.birthdayMonth, today)) continue;
            if (!DayMatches(g.SignupDate, s.aniversaryToday, s.aniversaryWeek, s.aniversaryMonth, today)) continue;
            if (s.minAge > 0 || s.maxAge > 0)
            {
                if (g.BirthDate is null) continue;
                int age = today.Year - g.BirthDate.Value.Year - (g.BirthDate.Value.Date > today.AddYears(-(today.Year - g.BirthDate.Value.Year)) ? 1 : 0);
                if (age < s.minAge || (s.maxAge > 0 && age > s.maxAge)) continue;
            }
            if (s.minSignupAge != 0 || s.maxSignupAge != 0)
            {
                if (g.SignupDate is null) continue;
                int days = (today - g.SignupDate.Value.Date).Days;
                if (days < Math.Min(s.minSignupAge, s.maxSignupAge) || days > Math.Max(s.minSignupAge, s.maxSignupAge)) continue;
            }

            var visits = activity[g.AccountNumber].ToList();
            double slots = visits.Sum(a => a.SlotsPts), tables = visits.Sum(a => a.TablePts);
            if (visits.Count < s.minVisits || slots < s.minSlotsPoints || tables < s.minTablesPoints || slots + tables < s.minPoints) continue;

            rows.Add(new { Header = s.PromotionTriggerHeaderTxID, g.FullName, g.AccountNumber, g.CardTier, Slots = slots, Tables = tables, Total = slots + tables, Visits = visits.Count });
        }

        using var tx = con.BeginTransaction();
        con.Execute("DELETE FROM PromotionTriggerQualifiedTx WHERE PromotionTriggerTxId IN (SELECT Id FROM PromotionTriggerTx WHERE PromotionTriggerHeaderTxId = @Header)", header, tx);
        con.Execute("DELETE FROM PromotionTriggerTx WHERE PromotionTriggerHeaderTxId = @Header", header, tx);
        con.Execute(@"INSERT INTO PromotionTriggerTx (PromotionTriggerHeaderTxId, GuestFullName, AccountNumber, CardTier, SlotsPts, TablePts, TotalPts, TotalVisits)
                      VALUES (@Header, @FullName, @AccountNumber, @CardTier, @Slots, @Tables, @Total, @Visits)", rows, tx);
        tx.Commit();
        return rows.Count;
    }

    /// <summary>"/Date(ms)/" counted from 1970-01-01, as the caller writes it (no time zone).</summary>
    static DateTime ParseDate(string value) =>
        new DateTime(1970, 1, 1).AddMilliseconds(double.Parse(value.Replace("/Date(", "").Replace(")/", ""), CultureInfo.InvariantCulture));

    /// <summary>Whether a yearly date (birthday, sign-up anniversary) falls today, in the given week number or month; unset filters pass.</summary>
    static bool DayMatches(DateTime? date, bool onToday, int week, int month, DateTime today)
    {
        if (!onToday && week == 0 && month == 0) return true;
        if (date is null) return false;
        var thisYear = new DateTime(today.Year, date.Value.Month, Math.Min(date.Value.Day, DateTime.DaysInMonth(today.Year, date.Value.Month)));
        return (!onToday || thisYear == today)
            && (week == 0 || CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(thisYear, CalendarWeekRule.FirstDay, DayOfWeek.Monday) == week)
            && (month == 0 || date.Value.Month == month);
    }
}
