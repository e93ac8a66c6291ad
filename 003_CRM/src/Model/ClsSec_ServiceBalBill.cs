/*
 * Holds a service settlement: a header with customer, department, employee, area, rebate,
 * HSumMoney and HRelMoney beside the string HSumMoneyBig, plus entry rows of material, quantity,
 * price, money and rebate with a per-row close flag.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>服务结算单 header.</summary>
    public partial class ClsSec_ServiceBalBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HDeptID, HEmpID, HMangerID, HSSID, HWorkCompID;
        public string HArea = "", HInnerBillNo = "", HName = "", HSumMoneyBig = "";
        public double HRebate, HRelMoney, HSumMoney;
    }

    public partial class ClsSec_ServiceBalBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSourceInterID, HSourceEntryID;
        public string HBarCode = "", HBatchNo = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQtyMust, HQty, HPrice, HMoney, HRebate, HRelMoney, HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// Starts at today.
        /// </summary>
        public DateTime HEntryCloseDate = DateTime.Today;
    }
}
