/*
 * Builds raw SQL text for trigger run history, groups, tiers and points types, and writes the
 * integer ids straight into the string. A run header found by promotion item id supplies the
 * header id used to fetch its detail rows. Group ids feed the group and member lookups.
 */
namespace CRM.Application.Consts;
internal static class Incenti5Queries
{
    public static string GetPromotionTriggerHeader(int promotionItemId)
    {
        return $"select * from PromotionTriggerHeaderTx where PromotionItemId = {promotionItemId}";
    }

    public static string GetPromotionTriggerDetail(int headerTxId)
    {
        return $"select * from PromotionTriggerTx where PromotionTriggerHeaderTxId = {headerTxId}";
    }

    public static string GetGroups(List<int> groupIds) {
        // The ids are joined with commas, so [3, 7] gives "... WHERE ID IN (3,7)", and an empty
        // list gives "IN ()" with nothing inside.
        return "select * from Groups WHERE ID IN ("+ string.Join(',', groupIds.Select(t => t.ToString()))  +")";
    }

    public static string GetTier(int tierId)
    {
        return $"select * from Tier WHERE ID  = {tierId}";
    }

    public static string GetGroupMembers(int groupId)
    {
        return $"select * from GroupMember where GroupID = {groupId}";
    }

    public static string GetTiers = "select * from Tier";
    public static string GetPointsTypes = "SELECT * FROM PointsType";

    public static string TriggerHasPreviousRun(int promotionItemId) {
        return $"SELECT TOP 1 * FROM PromotionTriggerHeaderTx WHERE PromotionItemId = {promotionItemId}";
    }
}
