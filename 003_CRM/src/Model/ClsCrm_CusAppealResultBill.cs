/*
 * Models a complaint result bill: a header with material, batch, quantity, price and money, and
 * entry rows holding reason, department, group and a per-row close flag with its closer and date.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>客户投诉判定单 header.</summary>
    public partial class ClsCrm_CusAppealResultBillMain : ClsXt_BaseBillMain
    {
        public long HArtEmpID, HEmpID, HManagerID, HMaterID, HSourceEntryID, HSourceInterID, HUnitID;
        public string HBatchNo = "", HLev = "", HSourceBillNo = "", HSourceBillType = "", HWorkedProc = "", HWorkedResult = "";
        public double HMoney, HPrice, HQty, HUseTime;
    }

    public partial class ClsCrm_CusAppealResultBillSub
    {
        public int HEntryID;
        public long HBadReasonID, HDeptID, HGroupID, HSourceInterID, HSourceEntryID;
        public string HReasonNote = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// Starts at DateTime.Today for every new row, so a row with HCloseType false still carries
        /// a date.
        /// </summary>
        public DateTime HEntryCloseDate = DateTime.Today;
    }
}
