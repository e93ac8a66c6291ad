/*
 * Holds the fields of an A3 sales order: a header that adds customer, department, sign-off and
 * note text fields to the shared bill header, and a line class with material, unit and text fields
 * plus double quantities, price, money and tax values.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>销售订单 (A3) header; customer, department, salesman and currency are held by their A3 numbers.</summary>
    public partial class ClsA3_SeOrderBillMain : ClsXt_BaseBillMain
    {
        public string HCusID = "", HDeptID = "", HEmpID = "", HCurID = "", HAddress = "", HInnerBillNo = "";
        public double HExRate;
        public long HCheckerID;
        public string HManager = "", HManagerNote = "", HFstManager = "", HFstManagerNote = "", HProdMan = "", HProdManNote = "";
        public string HProdManSign = "", HRequesterSign = "", HLstRequester = "", HLstRequesterNote = "", HLstManager = "", HLstManagerNote = "";
    }

    public partial class ClsA3_SeOrderBillSub
    {
        public int HEntryID;
        public string HMaterID = "", HUnitID = "", HColor = "", HLastCL = "", HGuiGe = "", HRemark = "";
        public double HQty, HPrice, HMoney, HTaxRate, HTaxMoney, HPieceQty, HSumMQty, HUnitWeight;
    }
}
