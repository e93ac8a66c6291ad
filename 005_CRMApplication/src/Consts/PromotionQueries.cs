/*
 * Builds raw SQL text for reading a promotion, its items, and their criteria, bonus, voucher, draw
 * and entry data, with integer ids written directly into each string. Most queries filter by
 * promotion item id. Detail queries take a header id instead, so the caller runs the matching
 * header query first and passes each returned header's id on.
 */
namespace CRM.Application.Consts;
internal static class PromotionQueries
{
    public static string GetPromotion(int promotionId)
    {
        return $"select * from Promotion where Id = {promotionId}";

    }
    public static string GetPromotionItem(int promotionItemId) {
        return $"select * from PromotionItem where Id = {promotionItemId}";
    }
    public static string GetPromotionItemDetail(int promotionItemId) {
        return $"select * from PromotionItemDetail where PromotionItemID = {promotionItemId}";
    }
    public static string GetPromotionItemPeriod(int promotionItemId) {
        return $"select * from PromotionItemPeriod where PromotionItemID = {promotionItemId}";
    }
    public static string GetPromotionItemParticipant(int promotionItemId) {
        return $"select * from PromotionItemParticipant where PromotionItemID = {promotionItemId}";
    }
    public static string GetFreeCriteria(int promotionItemId) { 
        // Select * over the join returns detail and header columns in the same row, so any column
        // name the two tables share appears twice.
        return $"select * from FreeCriteriaDetail d inner join FreeCriteriaHeader h ON h.ID = d.FreeCriteriaHeaderID where h.PromotionItemId = {promotionItemId}";
    }
    public static string GetPointsHeaders(int promotionItemId) {
        return $"select * from PointsCriteriaHeader where PromotionItemId = {promotionItemId}";
    }
    public static string GetPointsCriteria(int criteriaHeaderID) {
        return $"select * from PointsCriteriaDetail where PointsCriteriaHeaderID = {criteriaHeaderID}";
    }
    public static string GetVisitsCriteria(int promotionItemId) {
        // Same shape as the free criteria query: visits detail rows are joined to their header and
        // filtered on the header's promotion item id.
        return $"select * from VisitsCriteriaDetail d inner join VisitsCriteriaHeaders h  ON h.ID = d.VisitsCriteriaHeaderID where h.PromotionItemId = {promotionItemId}";
    }
    public static string GetPointsBonusHeaders(int promotionItemId){
        return $"select * from PointsBonusCriteriaHeader where PromotionItemId = {promotionItemId}";
    }
    public static string GetScheduledBonusHeaders(int promotionItemId){
        return $"select * from ScheduledBonusCriteriaHeader where PromotionItemId = {promotionItemId}";
    }
    public static string GetContributingBonusHeaders(int promotionItemId){
        // Filters on ContributeToPromotionItemID, so it returns headers that contribute to this
        // item rather than headers owned by it.
        return $"select * from ContributingBonusCriteriaHeader where ContributeToPromotionItemID = {promotionItemId}";
    }
    public static string GetSpecialDayBonusHeaders(int headerId){
        // Keyed by a points bonus header id, not a promotion item id. Special day headers sit
        // under points bonus headers, and their ids are then passed to GetSpecialDayBonusCriteria.
        return $"select * from SpecialDayBonusCriteriaHeader where PointsBonusCriteriaHeaderID = {headerId}";
    }
    public static string GetPointsBonusCriteria(int criteriaHeaderID) {
        return $"select * from PointsBonusCriteriaDetail where PointsBonusCriteriaHeaderID = {criteriaHeaderID}";
    }
    public static string GetScheduledBonusCriteria(int criteriaHeaderID) {
        return $"select * from ScheduledBonusCriteriaDetail where ScheduledBonusCriteriaHeaderID = {criteriaHeaderID}";
    }
    public static string GetSpecialDayBonusCriteria(int criteriaHeaderID) {
        return $"select * from SpecialDayBonusCriteriaDetail where SpecialDayBonusCriteriaHeaderID = {criteriaHeaderID}";
    }
    public static string GetVoucherConfig(int promotionItemID) {
        return $"select * from VoucherConfig where PromotionItemID = {promotionItemID}";
    }
    public static string GetElectronicDrawConfig(int promotionItemID) {
        return $"select * from ElectronicDrawConfig where PromotionItemID = {promotionItemID}";
    }
    public static string GetPromotionItemSpecialFilters(int promotionItemID) {
        return $"select * from PromotionItemSpecialFilter where PromotionItemID = {promotionItemID}";
    }

    public static string GetSpecialDays(List<int> ids) {
        // For ids [2, 5] this gives "... ID IN (2,5)", and an empty list gives "IN ()" with
        // nothing inside.
        return "select * from SpecialDay where ID IN (" +string.Join(',',ids.Select(t=>t.ToString())) + ")";
    }

    public static string GetPromotionItemTransactionHeaders(int id) {
        return $"select * from EntryHeaderTx where PromotionItemID = {id}";
    }

    public static string GetPromotionItemTransactions(int id) {
        // Joins entry headers to their detail rows and adds the header's PromotionItemID and
        // AccountNumber to each detail row. Those names match properties of
        // PromotionItemTransactionDto. The \r\n pieces are only line breaks inside the SQL text.
        return $"select ed.*, \r\neh.PromotionItemID, \r\neh.AccountNumber\r\nFROM EntryHeaderTx eh \r\ninner join EntryDetailTx ed ON eh.ID = ed.EntryHeaderTxID \r\nwhere PromotionItemID = {id}";
    }

    public static string GetPromotionItemEntryInjections(int id) {
        return $"select * From EntryInjection where PromotionItemID = {id}";
    }
}
