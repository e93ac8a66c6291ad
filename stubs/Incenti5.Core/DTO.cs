// Stand-in for Incenti5.Core.Models.DTO: the DTO types that 005_CRMApplication's AutoMapper profile names (no members are mapped).
namespace Incenti5.Core.Models.DTO;

/// <summary>
/// Empty classes, so only their type names exist to be referred to.
/// </summary>
public class PromotionItemDTO { }
public class PromotionItemPrizesDTO { }
public class PromotionItemMediaDTO { }
public class PromotionItemDetailDTO { }
public class PromotionItemParticipantDTO { }
public class PromotionItemSpecialFilterDTO { }
public class PromotionItemPeriodDTO { }
public class PointsCriteriaHeaderDTO { }
public class PointsCriteriaDetailDTO { }
public class VisitsCriteriaHeaderDTO { }
public class VisitsCriteriaDetailDTO { }
public class PurchaseCriteriaHeaderDTO { }
public class PurchaseCriteriaDetailDTO { }
public class FreeCriteriaHeaderDTO { }
public class FreeCriteriaDetailDTO { }
public class ElectronicDrawConfigDTO { }
public class VoucherConfigDTO { }
public class ManualDrawConfigDTO { }
