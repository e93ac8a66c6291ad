/*
 * Asks an external provider to refresh player segmentation by posting the search as JSON to the
 * configured ProviderEndpoint with RefreshSegmentationResult appended. The provider's reply is
 * returned as a BaseResponse.
 */
using CRM.Application.Interfaces.Services;
using Flurl.Http;
using Incenti5.Core.Models;
using Incenti5.Core.Models.DTO.Provider;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace CRM.Application.Services
{
    public class Provider : IProvider
    {
        private readonly IConfiguration _config;

        public Provider(IConfiguration config)
        {
            _config = config;
        }

        public async Task<BaseResponse> RunPlayerSegmentation(RefreshSegmentationSearchDTO search)
        {
            try
            {
                var response = await (_config["ProviderEndpoint"] + "RefreshSegmentationResult")
                    .PostJsonAsync(search);

                var baseResponse = await response.ResponseMessage.Content.ReadFromJsonAsync<BaseResponse>();
                return baseResponse;
            }
            catch (Exception)
            {
                // Any failure, including a non-success status (which Flurl raises as an exception
                // by default) or an unreadable body, yields Success false with Errors left null.
                return new BaseResponse { Success = false };
            }
        }
    }

    

    public class BaseResponse
    {
        public bool Success { get; set; }
        public List<string> Errors { get; set; }
    }
}
