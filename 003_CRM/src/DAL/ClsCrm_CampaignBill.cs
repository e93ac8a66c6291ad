/*
 * Binds bill type 4006 to header table Crm_CampaignBillMain and line table Crm_CampaignBillSub.
 * The base bill class reads and replaces DetailColl through the registered getter and setter.
 * CheckBill_Status changes only the campaign status by HInterID and then reloads the bill.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>市场活动 (bill type 4006): header Crm_CampaignBillMain, lines Crm_CampaignBillSub.</summary>
    public partial class ClsCrm_CampaignBill : DBUtility.ClsXt_BaseBill<ClsCrm_CampaignBillMain>
    {
        public List<ClsCrm_CampaignBillSub> DetailColl = new List<ClsCrm_CampaignBillSub>();

        public ClsCrm_CampaignBill()
        {
            BillType = "4006";
            MainTable = "Crm_CampaignBillMain";
            Detail("Crm_CampaignBillSub", () => DetailColl, l => DetailColl = l);
        }

        /// <summary>Sets the bill's HCampaignStatus (激活/完成/取消/禁止) and reloads it.</summary>
        public bool CheckBill_Status(long lInterID, string sStatus, ref string sErr)
        {
            // The status text is stored as given, with no check against a list of values.
            int n = oCn.Execute("update " + MainTable + " set HCampaignStatus=@p1 where HInterID=@p0", lInterID, sStatus);
            // A negative count means the command failed, and the error text is taken from
            // oCn.LastError.
            if (n < 0) { sErr = oCn.LastError; return false; }
            // Zero rows means no bill has this HInterID.
            if (n == 0) { sErr = "单据不存在！"; return false; }
            // Reloading makes omodel show the new status.
            return ShowBill(lInterID, ref sErr);
        }
    }
}
