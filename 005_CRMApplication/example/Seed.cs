using Dapper;
using Microsoft.Data.SqlClient;

namespace CRM.Application.Example;

/// <summary>Sample rows in the Incenti5 database: tiers, points types, three guests, and promotions of one points item each.</summary>
public static class Seed
{
    /// <summary>Ann (GOLD, 300 slots points in the last 3 days), Ben (GOLD, 50) and Cy (SILVER, 400).</summary>
    public static void Guests(string incenti5Connection)
    {
        using var con = new SqlConnection(incenti5Connection);
        con.Execute("INSERT INTO Tier (ID, Code) VALUES (1, 'GOLD'), (2, 'SILVER')");
        con.Execute("INSERT INTO PointsType (ID, Code, Name) VALUES (1, 'SLOTS', 'Slots'), (2, 'TABLES', 'Tables'), (3, 'TOTAL', 'Total')");
        con.Execute("INSERT INTO Guest (AccountNumber, FullName, CardTier, Gender) VALUES (@AccountNumber, @FullName, @CardTier, 1)", new[]
        {
            new { AccountNumber = "G1", FullName = "Ann Gold", CardTier = "GOLD" },
            new { AccountNumber = "G2", FullName = "Ben Gold", CardTier = "GOLD" },
            new { AccountNumber = "G3", FullName = "Cy Silver", CardTier = "SILVER" },
        });
        var visits = from day in Enumerable.Range(1, 3)
                     from guest in new[] { ("G1", 100.0), ("G2", 50.0 / 3), ("G3", 400.0 / 3) }
                     select new { AccountNumber = guest.Item1, ActivityDate = DateTime.Today.AddDays(-day), SlotsPts = guest.Item2 };
        con.Execute("INSERT INTO GuestActivity (AccountNumber, ActivityDate, SlotsPts) VALUES (@AccountNumber, @ActivityDate, @SlotsPts)", visits);
    }

    /// <summary>
    /// Promotion promotionId with item promotionId * 10 (an Award for GOLD): 2 entries per 100 slots points, a contributing
    /// bonus of 3, Ann already issued 2 entries and allocated 1 injection. The promotion row goes in last, so a listener
    /// sees the item with it. Returns the item id.
    /// </summary>
    public static int Promotion(string incenti5Connection, int promotionId, bool authorised = true)
    {
        int item = promotionId * 10;
        var now = DateTime.Now;
        using var con = new SqlConnection(incenti5Connection);
        var p = new { Item = item, Promotion = promotionId, Name = $"Summer draw {promotionId}", Authorised = authorised };
        con.Execute("INSERT INTO PromotionItem (ID, PromotionID, Type) VALUES (@Item, @Promotion, 2)", p);
        con.Execute("INSERT INTO PromotionItemDetail (PromotionItemID, Name, UsePoints, UseBonus) VALUES (@Item, 'Weekly award', 1, 1)", p);
        con.Execute(@"INSERT INTO PromotionItemPeriod (PromotionItemID, StartDateTime, EndDateTime, EarnStartDateTime, EarnEndDateTime, EventDateTime, ExpiryDateTime)
                      VALUES (@Item, @Start, @End, @EarnStart, @EarnEnd, @Event, @Expiry)",
            new { Item = item, Start = now.AddDays(-1), End = now.AddDays(7), EarnStart = now.AddDays(-30), EarnEnd = now.AddDays(1), Event = now.AddDays(7), Expiry = now.AddDays(14) });
        con.Execute("INSERT INTO PromotionItemParticipant (PromotionItemID, TierID, Limited) VALUES (@Item, 1, 0)", p);
        con.Execute("INSERT INTO PointsCriteriaHeader (ID, PromotionItemId, PointsTypeID) VALUES (@Item, @Item, 1)", p);
        con.Execute("INSERT INTO PointsCriteriaDetail (PointsCriteriaHeaderID, TierID, PointsRequired, EntryCount) VALUES (@Item, 1, 100, 2)", p);
        con.Execute("INSERT INTO ContributingBonusCriteriaHeader (ID, ContributeToPromotionItemID, EntryCount) VALUES (@Item, @Item, 3)", p);
        con.Execute("INSERT INTO EntryHeaderTx (ID, PromotionItemID, AccountNumber) VALUES (@Item, @Item, 'G1')", p);
        con.Execute("INSERT INTO EntryDetailTx (EntryHeaderTxID, EntryType, TierID, Entries, TierRule, PointsTypeCode) VALUES (@Item, 1, 1, 2, 1, 'SLOTS')", p);
        con.Execute("INSERT INTO EntryInjection (PromotionItemID, AccountNumber) VALUES (@Item, 'G1')", p);
        con.Execute("INSERT INTO Promotion (ID, Name, Authorised, Complete) VALUES (@Promotion, @Name, @Authorised, 0)", p);
        return item;
    }
}
