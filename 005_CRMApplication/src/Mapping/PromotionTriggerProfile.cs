/*
 * Registers the AutoMapper maps between promotion trigger entities and their request and response
 * shapes, and between the promotion item entities and the DTO types from the core models. Members
 * are matched by name. The trigger maps run both ways through ReverseMap. The promotion item,
 * criteria and draw or voucher config types instead get a separate CreateMap for each direction.
 */
using AutoMapper;
using CRM.Domain.Entities;
using CRM.Application.Requests.PromotionTrigger;
using CRM.Application.Responses.PromotionTrigger;
using Incenti5.Core.Models;
using Incenti5.Core.Models.DTO;

namespace CRM.Application.Mapping
{
    public class PromotionTriggerProfile : Profile
    {
        public PromotionTriggerProfile()
        {
            // Placed after ReverseMap, the ForMember belongs to the request-to-entity map. Placed
            // before it, the ForMember would target the entity-to-request map, whose destination
            // has no PromotionDisplayName, and would not compile.
            CreateMap<PromotionTrigger, AddEditPromotionTriggerRequest>().ReverseMap()
                .ForMember(d => d.PromotionDisplayName, o => o.MapFrom(s => s.DisplayName));
            CreateMap<PromotionTrigger, GetAllPromotionTriggerResponse>().ReverseMap();
            CreateMap<PromotionTrigger, GetPromotionTriggerByIdResponse>().ReverseMap();
            // GetPromotionTriggerByPromotionItemIdResponse declares no members, so mapping to it
            // gives an empty object and mapping from it fills nothing on the entity.
            CreateMap<PromotionTrigger, GetPromotionTriggerByPromotionItemIdResponse>().ReverseMap();
            // Maps a request straight to the by-id response and back without going through an
            // entity; the shared Id and PromotionId match by name.
            CreateMap<AddEditPromotionTriggerRequest, GetPromotionTriggerByIdResponse>().ReverseMap();

            // Each type pair below is mapped in both directions by two plain CreateMap calls, each
            // matching members by name.
            CreateMap<PromotionItem, PromotionItemDTO>();
            CreateMap<PromotionItemDTO, PromotionItem>();
            CreateMap<PromotionItemPrize, PromotionItemPrizesDTO>();
            CreateMap<PromotionItemPrizesDTO, PromotionItemPrize>();
            CreateMap<PromotionItemMedia, PromotionItemMediaDTO>();
            CreateMap<PromotionItemMediaDTO, PromotionItemMedia>();            
            CreateMap<PromotionItemDetail, PromotionItemDetailDTO>();
            CreateMap<PromotionItemDetailDTO, PromotionItemDetail>();            
            CreateMap<PromotionItemParticipant, PromotionItemParticipantDTO>();
            CreateMap<PromotionItemParticipantDTO, PromotionItemParticipant>();
            CreateMap<PromotionItemSpecialFilter, PromotionItemSpecialFilterDTO>();
            CreateMap<PromotionItemSpecialFilterDTO, PromotionItemSpecialFilter>();
            CreateMap<PromotionItemPeriod, PromotionItemPeriodDTO>();
            CreateMap<PromotionItemPeriodDTO, PromotionItemPeriod>();
            CreateMap<PointsCriteriaHeader, PointsCriteriaHeaderDTO>();
            CreateMap<PointsCriteriaHeaderDTO, PointsCriteriaHeader>();
            CreateMap<PointsCriteriaDetail, PointsCriteriaDetailDTO>();
            CreateMap<PointsCriteriaDetailDTO, PointsCriteriaDetail>();
            CreateMap<VisitsCriteriaHeader, VisitsCriteriaHeaderDTO>();
            CreateMap<VisitsCriteriaHeaderDTO, VisitsCriteriaHeader>();
            CreateMap<VisitsCriteriaDetail, VisitsCriteriaDetailDTO>();
            CreateMap<VisitsCriteriaDetailDTO, VisitsCriteriaDetail>();
            CreateMap<PurchaseCriteriaHeader, PurchaseCriteriaHeaderDTO>();
            CreateMap<PurchaseCriteriaHeaderDTO, PurchaseCriteriaHeader>();
            CreateMap<PurchaseCriteriaDetail, PurchaseCriteriaDetailDTO>();
            CreateMap<PurchaseCriteriaDetailDTO, PurchaseCriteriaDetail>();
            CreateMap<FreeCriteriaHeader, FreeCriteriaHeaderDTO>();
            CreateMap<FreeCriteriaHeaderDTO, FreeCriteriaHeader>();
            CreateMap<FreeCriteriaDetail, FreeCriteriaDetailDTO>();
            CreateMap<FreeCriteriaDetailDTO, FreeCriteriaDetail>();
            CreateMap<ElectronicDrawConfig, ElectronicDrawConfigDTO>();
            CreateMap<ElectronicDrawConfigDTO, ElectronicDrawConfig>();
            CreateMap<VoucherConfig, VoucherConfigDTO>();
            CreateMap<VoucherConfigDTO, VoucherConfig>();
            CreateMap<ManualDrawConfig, ManualDrawConfigDTO>();
            CreateMap<ManualDrawConfigDTO, ManualDrawConfig>();
        }
    }
}
