// Stand-in for the engine's provider contracts: the segmentation search posted to the provider, and the property-slots service the listener takes.
namespace Incenti5.Core.Models.DTO.Provider
{
    /// <summary>Guest search sent to {ProviderEndpoint}RefreshSegmentationResult; unset numbers (0) and nulls filter nothing.</summary>
    public class RefreshSegmentationSearchDTO
    {
        public int PromotionTriggerHeaderTxID { get; set; }
        public int[] GroupIds { get; set; }
        public string[] TierCodes { get; set; }
        /// <summary>Earn window, "/Date(ms since 1970-01-01)/".</summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public int minVisits { get; set; }
        public int minSlotsPoints { get; set; }
        public int minTablesPoints { get; set; }
        public int minPoints { get; set; }
        public bool birthdayToday { get; set; }
        public int birthdayWeek { get; set; }
        public int birthdayMonth { get; set; }
        public bool aniversaryToday { get; set; }
        public int aniversaryWeek { get; set; }
        public int aniversaryMonth { get; set; }
        /// <summary>Days since sign-up, one bound each.</summary>
        public int minSignupAge { get; set; }
        public int maxSignupAge { get; set; }
        public int minAge { get; set; }
        public int maxAge { get; set; }
        /// <summary>1 male, 2 female, 0 any.</summary>
        public int gender { get; set; }
    }
}

namespace Incenti5.Core.Provider.PropertySlots
{
    /// <summary>No-op property slots service, for hosts to register.</summary>
    public class PropertySlotsService : Services.IPropertySlotsService { }
}

namespace Incenti5.Core.Provider.PropertySlots.Dto
{
    // The service's DTOs are not used here; this keeps the namespace that 005_CRMApplication imports.
    internal static class NamespaceMarker { }
}

namespace Incenti5.Core.Provider.PropertySlots.Services
{
    /// <summary>Property slots service; 005_CRMApplication takes it but calls none of its members.</summary>
    public interface IPropertySlotsService { }
}
