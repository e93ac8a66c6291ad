// Stand-in for Incenti5.Core.Models.Enumerations: the engine's enums, stored as int columns.
namespace Incenti5.Core.Models.Enumerations;

public enum PromotionItemType { Voucher, ElectronicDraw, Award, Bonus, WelcomeBonus }

public enum PromotionItemStatus { }

public enum SpecialDayType { EqualsTo, WithinWeek, WithinMonth }

public enum EntryDetailType { FreeTicket, Points, VisitsTxCount, PromotionInjection }
