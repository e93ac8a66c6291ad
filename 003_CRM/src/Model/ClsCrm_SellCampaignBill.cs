/*
 * Holds a sales campaign: a header with plan and Rel begin and end dates, department, employee and
 * type, and entry rows per customer with their own close flag.
 */
using System;

namespace Model
{
    public partial class ClsCrm_SellCampaignBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HCampaignStatus = "", HContext = "", HName = "", HNote = "", HTarget = "";
        public long HDays, HDeptID, HEmpID, HSell, HSellTypeID;
        public DateTime HPlanBegin = DateTime.Today, HPlanEnd = DateTime.Today, HRelBegin = DateTime.Today, HRelEnd = DateTime.Today;
    }

    public partial class ClsCrm_SellCampaignBillSub
    {
        public int HEntryID;
        public string HCloseMan = "", HNote = "", HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HCusID, HEmpID, HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// No initializer, so it stays DateTime.MinValue until set, unlike the header dates.
        /// </summary>
        public DateTime HEntryCloseDate;
    }
}
