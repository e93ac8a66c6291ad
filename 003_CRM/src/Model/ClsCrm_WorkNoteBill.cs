/*
 * Holds a work note: a header with customer, contact, type, status, address, problem, fare money
 * and begin and end times, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_WorkNoteBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HConText = "", HCusNumber = "", HWorkType = "", HWorkStatus = "", HAddr = "";
        /// <summary>
        /// The source IDs are strings here; the entry class holds them as longs.
        /// </summary>
        public string HProblem = "", HResolvent = "", HNote = "", HSourceInterID = "", HSourceEntryID = "";
        public long HCusID, HLinkManID;
        public double HFareMoney;
        public DateTime HBeginTime = DateTime.Today, HEndTime = DateTime.Today;
    }

    public partial class ClsCrm_WorkNoteBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
