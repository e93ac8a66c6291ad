/*
 * Models a service order in four parts: a header describing customer, site, item, service and
 * money figures; entry rows of issued material with warehouse, quantities, price and return
 * material and batch; Sub1 rows of maintenance items; and Emp rows of assigned staff with manager
 * flag and area. Sub1 and Emp rows carry a close flag with closer and date, while the entry rows
 * use L-suffixed close fields and have no close date.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>服务单 header.</summary>
    public partial class ClsSec_ServiceBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HDeptID, HEmpID, HEvaluateStatusID, HMangerID, HMaterID, HRepairTypeID, HSSID, HSecTypeID, HUnitID, HWorkCompID;
        public string HAddress = "", HBarCode = "", HCusAdvice = "", HExhaust = "", HExplanation = "", HFax = "", HFrequency = "", HInnerBillNo = "", HLinkPhone = "", HName = "", HServiceType = "", HTemperature = "";
        public double HEveExpense, HRebate, HRelMoney, HRunTimes, HSecTimes, HSumMoney, HXCBY;
        public bool HDLZS;
    }

    public partial class ClsSec_ServiceBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HWHID, HExpenseStatusID, HBackMaterID, HSourceInterID, HSourceEntryID;
        public string HBarCode = "", HBatchNo = "", HCloseManL = "", HBackBatchNo = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQtyMust, HQty, HPrice, HMoney, HRelMoney, HRelationQtyL, HQtyBack, HRelationQty, HRelationMoney;
        /// <summary>
        /// HCloseTypeL and HCloseManL take the place of the HCloseType and HCloseMan names used by
        /// the other row classes here.
        /// </summary>
        public bool HCloseTypeL;
    }

    public partial class ClsSec_ServiceBillSub1
    {
        public int HEntryID;
        public long HMaintainID, HSourceInterID, HSourceEntryID;
        public string HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HRelationQty, HRelationMoney;
        public bool HCloseType;
        public DateTime HEntryCloseDate = DateTime.Today;
    }

    public partial class ClsSec_ServiceBillEmp
    {
        public int HEntryID;
        public long HEmpID, HSourceInterID, HSourceEntryID;
        public string HManagerFlag = "", HArea = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HRelationQty, HRelationMoney;
        public bool HCloseType;
        public DateTime HEntryCloseDate = DateTime.Today;
    }
}
