/*
 * Models a complaint-handling bill in three parts: a header naming customer, material, batch and
 * source bill; entry rows recording reason, department, group, results and the HCanRepair flag;
 * and Emp rows tracking check, back and close steps per line. Each row class repeats the source
 * bill link fields, so a row can point at the bill it came from.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>客户投诉处理单 header.</summary>
    public partial class ClsCrm_CusAppealDisposeBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HMangerID, HMaterID, HSourceEntryID, HSourceInterID, HUnitID, HCheckFlowID;
        public string HBackReason = "", HBackType = "", HBatchNo = "", HLev = "", HSourceBillNo = "", HSourceBillType = "", HWorkedProc = "", HWorkedResult = "";
        public double HMoney, HPrice, HQty, HUseTime;
        public DateTime HQCResultDate = DateTime.Today;
    }

    public partial class ClsCrm_CusAppealDisposeBillSub
    {
        public int HEntryID;
        public long HBadReasonID, HDeptID, HGroupID, HQCResultID, HQCResultID2, HDisposeWayID, HSourceInterID, HSourceEntryID;
        public string HReasonNote = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQty, HRelationQty, HRelationMoney;
        public bool HCanRepair;
    }

    public partial class ClsCrm_CusAppealDisposeBillEmp
    {
        public int HEntryID;
        public long HSourceInterID, HSourceEntryID;
        public string HNeedCheckSubMan = "", HCheckSubMan = "", HCheckSubNote = "", HBackSubMan = "", HBackSubNote = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// All three dates start at DateTime.Today, not MinValue, so an untouched row already reads
        /// as dated today.
        /// </summary>
        public DateTime HCheckSubDate = DateTime.Today, HBackSubDate = DateTime.Today, HEntryCloseDate = DateTime.Today;
    }
}
