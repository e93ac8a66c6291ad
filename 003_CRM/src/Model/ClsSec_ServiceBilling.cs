/*
 * Holds a service invoice: a header with customer, department, employee, area, invoice number,
 * rebate, HSumMoney and HRelMoney beside the string HSumMoneyBig, plus entry rows of material,
 * quantity, price and money with a per-row close flag and date.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>服务开票 header.</summary>
    public partial class ClsSec_ServiceBillingMain : ClsXt_BaseBillMain
    {
        public long HCusID, HDeptID, HEmpID, HSSID, HWorkCompID;
        public string HArea = "", HInnerBillNo = "", HInvoiceNo = "", HName = "", HSumMoneyBig = "";
        public double HRebate, HRelMoney, HSumMoney;
    }

    public partial class ClsSec_ServiceBillingSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSourceInterID, HSourceEntryID;
        public string HBarCode = "", HBatchNo = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQtyMust, HQty, HPrice, HMoney, HRelMoney, HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// Starts at today.
        /// </summary>
        public DateTime HEntryCloseDate = DateTime.Today;
    }
}
