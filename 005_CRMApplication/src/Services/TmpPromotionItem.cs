/*
 * Holds one promotion item with its detail, period, participants, criteria, filters, special days,
 * entries and voucher or draw settings as plain settable properties, with no behavior of its own.
 */
using Incenti5.Core.Models;
using Incenti5.Core.Models.Enumerations;
using System.Collections.Generic;

namespace CRM.Application.Services;
/// <summary>
/// With no constructor or initializers, every reference and collection property starts as null, and
/// ID and PromotionID start at zero, until a caller assigns them.
/// </summary>
public class TmpPromotionItem
{
    public int ID { get; set; }
    public int PromotionID { get; set; }
    /// <summary>
    /// PromotionID and Promotion are set independently, so nothing here keeps them matching.
    /// </summary>
    public Promotion Promotion { get; set; }
    public PromotionItemType Type { get; set; }
    public PromotionItemStatus Status { get; set; }
    public PromotionItemDetail PromotionItemDetail { get; set; }
    public PromotionItemPeriod PromotionItemPeriod { get; set; }
    /// <summary>
    /// This is the only collection typed as List, so callers can add or remove participants in
    /// place.
    /// </summary>
    public List<PromotionItemParticipant> PromotionItemParticipants { get; set; }
    public IEnumerable<FreeCriteriaDetail> FreeCriteriaDetail { get; set; }
    public IEnumerable<PointsCriteriaHeader> PointsCriteriaHeaders { get; set; }
    public IEnumerable<VisitsCriteriaDetail> VisitCriteriaDetail { get; set; }
    public IEnumerable<PointsBonusCriteriaHeader> PointsBonusCriteriaHeaders { get; set; }
    public IEnumerable<ScheduledBonusCriteriaHeader> ScheduledBonusCriteriaHeaders { get; set; }
    public IEnumerable<ContributingBonusCriteriaHeader> ContributingBonusCriteriaHeaders { get; set; }
    public IEnumerable<SpecialDayBonusCriteriaHeader> SpecialDayBonusCriteriaHeaders { get; set; }
    public IEnumerable<PromotionItemSpecialFilter> PromotionItemSpecialFilters { get; set; }
    public IEnumerable<SpecialDay> SpecialDays { get; set; }
    public IEnumerable<EntryHeaderTx> EntryHeaders { get; set; }
    /// <summary>
    /// Nothing here requires only one of the voucher, electronic draw and manual draw settings to
    /// be set.
    /// </summary>
    public VoucherConfig VoucherConfig { get; set; }   
    public ElectronicDrawConfig ElectronicDrawConfig { get; set; }
    public ManualDrawConfig ManualDrawConfig { get; set; }
}
