/*
 * Carries one promotion item entry row for an account: entry type, entry count, tier and group ids
 * and rule flags, plus optional links to a source item, a special day and a qualifying criteria,
 * and a points type code.
 */
using Incenti5.Core.Models.Enumerations;

namespace CRM.Application.Dto;

public class PromotionItemTransactionDto {
    public string AccountNumber { get; set; }
    public int PromotionItemID { get; set; }
    public int EntryHeaderTxID { get; set; }
    public EntryDetailType EntryType { get; set; }
    public int TierID { get; set; }
    public int GroupID { get; set; }
    public int Entries { get; set; }
    public bool TierRule { get; set; }
    public bool GroupRule { get; set; }
    public int? FromPromotionItemID { get; set; }
    public int? SpecialDayID { get; set; }
    public int? QualifyingCriteriaID { get; set; }
    public string PointsTypeCode { get; set; }
}
