/*
 * Models a customer complaint record: a header with customer, contact and handling fields, and
 * entry rows of material, quantity, price and money tied to source bills.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>客户投诉记录 header.</summary>
    public partial class ClsCrm_CusAppealBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HLinkManID, HManager;
        public string HAppealType = "", HBackCheck = "", HConText = "", HCusFeedback = "", HCusNumber = "", HLev = "", HManagerNumber = "", HSourceBillType = "", HWorkedProc = "", HWorkedResult = "";
        public double HUseTime;
        /// <summary>
        /// Both dates are set to DateTime.Today when the object is built, so an unsaved record
        /// shows today at midnight instead of DateTime.MinValue.
        /// </summary>
        public DateTime HAppealTime = DateTime.Today, HQCResultDate = DateTime.Today;
    }

    public partial class ClsCrm_CusAppealBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSourceInterID, HSourceEntryID;
        public string HBatchNo = "", HBackReason = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQty, HPrice, HMoney, HRelationQty, HRelationMoney;
    }
}
