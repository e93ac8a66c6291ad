/*
 * Holds a work plan with customer, contact, level, type, status and a date range, plus entry rows
 * linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_WorkPlanBillMain : DBUtility.ClsXt_BaseBillMain
    {
        /// <summary>
        /// The source IDs are strings here but longs in the entry rows.
        /// </summary>
        public string HAddr = "", HConText = "", HCusNumber = "", HLev = "", HWorkStatus = "", HWorkType = "", HSourceInterID = "", HSourceEntryID = "";
        public long HCusID, HLinkManID;
        public DateTime HBeginDate = DateTime.Today, HEndDate = DateTime.Today;
    }

    public partial class ClsCrm_WorkPlanBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
