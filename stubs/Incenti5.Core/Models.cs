// Stand-in for Incenti5.Core.Models: the engine's table rows, as 005_CRMApplication reads them with Dapper (columns by name).
namespace Incenti5.Core.Models;

/// <summary>
/// Plain classes of settable properties that Dapper fills by column name. Several classes have no
/// members. The list and navigation properties have no initialiser, so they stay null unless a
/// caller sets them.
/// </summary>
public class Promotion
{
    public int ID { get; set; }
    public string Name { get; set; }
    public bool Authorised { get; set; }
    public bool Complete { get; set; }
    public List<PromotionItem> PromotionItems { get; set; }
}

public class PromotionItem
{
    public int ID { get; set; }
    public int PromotionID { get; set; }
    public List<PromotionItemDetail> PromotionItemDetails { get; set; }
    public List<PromotionItemPeriod> PromotionItemPeriods { get; set; }
}

public class PromotionItemDetail
{
    public string Name { get; set; }
    public bool UseVisits { get; set; }
    public bool UseFree { get; set; }
    public bool UsePoints { get; set; }
    public bool UseBonus { get; set; }
}

public class PromotionItemPeriod
{
    public DateTime StartDateTime { get; set; }
    public DateTime EndDateTime { get; set; }
    public DateTime EarnStartDateTime { get; set; }
    public DateTime EarnEndDateTime { get; set; }
    public DateTime EventDateTime { get; set; }
    public DateTime? ExpiryDateTime { get; set; }
}

public class PromotionItemParticipant
{
    public int? GroupID { get; set; }
    public int? TierID { get; set; }
    public Tier Tier { get; set; }
    public bool Limited { get; set; }
    public int? Limit { get; set; }
}

public class PromotionItemSpecialFilter
{
    public bool UseGender { get; set; }
    public bool Male { get; set; }
    public bool Female { get; set; }
    public bool UseBirthday { get; set; }
    public Enumerations.SpecialDayType BirthDayType { get; set; }
    public bool UseAge { get; set; }
    public int? AgeStart { get; set; }
    public int? AgeEnd { get; set; }
    public bool useSignup { get; set; }
    public DateTime? SignupStartDate { get; set; }
    public DateTime? SignupEndDate { get; set; }
    public bool UseAniversary { get; set; }
    public Enumerations.SpecialDayType AniversaryDayType { get; set; }
}

public class Tier
{
    public int ID { get; set; }
    public string Code { get; set; }
}

public class Group
{
    public int ID { get; set; }
    public List<GroupMember> GroupMembers { get; set; }
}

public class GroupMember
{
    public int GroupID { get; set; }
    public string AccountNumber { get; set; }
}

public class PointsType
{
    public int ID { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}

public class FreeCriteriaHeader { }

public class FreeCriteriaDetail
{
    public int? GroupID { get; set; }
    public int? TierID { get; set; }
    public int FreeCount { get; set; }
}

public class PointsCriteriaHeader
{
    public int ID { get; set; }
    public int PointsTypeID { get; set; }
    public List<PointsCriteriaDetail> PointsCriteriaDetails { get; set; }
}

public class PointsCriteriaDetail
{
    public int? GroupID { get; set; }
    public int? TierID { get; set; }
    public int PointsRequired { get; set; }
    public int EntryCount { get; set; }
}

public class VisitsCriteriaHeader { }

public class VisitsCriteriaDetail
{
    public int? GroupID { get; set; }
    public int? TierID { get; set; }
    public int VisitsRequired { get; set; }
    public int EntryCount { get; set; }
}

public class PurchaseCriteriaHeader { }
public class PurchaseCriteriaDetail { }

public class PointsBonusCriteriaHeader
{
    public int ID { get; set; }
    public int PointsTypeID { get; set; }
    public List<PointsBonusCriteriaDetail> PointsBonusCriteriaDetails { get; set; }
}

public class PointsBonusCriteriaDetail
{
    public int? TierID { get; set; }
    public int PointsRequired { get; set; }
    public int EntryCount { get; set; }
}

public class ContributingBonusCriteriaHeader
{
    public int EntryCount { get; set; }
}

public class ScheduledBonusCriteriaHeader
{
    public int ID { get; set; }
    public List<ScheduledBonusCriteriaDetail> ScheduledBonusCriteriaDetails { get; set; }
}

public class ScheduledBonusCriteriaDetail
{
    public int EntryCount { get; set; }
}

public class SpecialDayBonusCriteriaHeader
{
    public int SpecialDayID { get; set; }
    public int EntryCount { get; set; }
}

public class SpecialDay
{
    public int ID { get; set; }
}

public class VoucherConfig
{
    public bool Limited { get; set; }
    public int? LimitedTo { get; set; }
}

public class ElectronicDrawConfig
{
    public bool Limited { get; set; }
    public int? LimitedTo { get; set; }
}

public class ManualDrawConfig { }
public class EntryHeaderTx { }

public class EntryInjection
{
    public string AccountNumber { get; set; }
}

public class PromotionItemPrize { }
public class PromotionItemMedia { }
