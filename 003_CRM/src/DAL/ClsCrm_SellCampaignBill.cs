/*
 * Maps one header table and one line table onto the shared bill base; the constructor's setup is
 * in place before ShowBill, AddBill or ModifyBill can be called.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>营销活动 (bill type 4015): header Crm_SellCampaignBillMain, lines Crm_SellCampaignBillSub.</summary>
    public partial class ClsCrm_SellCampaignBill : DBUtility.ClsXt_BaseBill<ClsCrm_SellCampaignBillMain>
    {
        public List<ClsCrm_SellCampaignBillSub> DetailColl = new List<ClsCrm_SellCampaignBillSub>();

        public ClsCrm_SellCampaignBill()
        {
            // AddBill passes this string to CreateBillID when it draws the new HInterID.
            BillType = "4015";
            MainTable = "Crm_SellCampaignBillMain";
            Detail("Crm_SellCampaignBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
