/*
 * Contract for running player segmentation from a refresh search, which returns a base response.
 */
using CRM.Application.Services;
using Incenti5.Core.Models.DTO.Provider;

namespace CRM.Application.Interfaces.Services
{
    public interface IProvider
    {
        Task<BaseResponse> RunPlayerSegmentation(RefreshSegmentationSearchDTO search);
    }
}
