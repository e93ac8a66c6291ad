/*
 * Holds one campaign bill: a header with name, status, type, manager, target and paired plan and
 * Rel figures, plus entry rows that link back to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_CampaignBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HCampaignName = "", HCampaignStatus = "", HCampaignType = "", HManager = "", HPlanResult = "", HProduct = "";
        public string HSponsor = "", HSponsorQty = "", HTarget = "", HTargetArea = "";
        /// <summary>
        /// The HPlan and HRel values come in matching pairs, such as HPlanCost and HRelCost, and
        /// all start at 0.
        /// </summary>
        public double HPlanBackRate, HPlanCost, HPlanEarning, HPlanResponseQty, HPlanSellQty, HRelBackRate, HRelCost, HRelResponseQty, HRelSellQty;
        public DateTime HEndDate = DateTime.Today;
    }

    public partial class ClsCrm_CampaignBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
