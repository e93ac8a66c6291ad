/*
 * Models a product repair list in four parts: a header naming the item, barcode, batch and total
 * money; entry rows of material, quantity, price and money; Sub1 rows of maintenance items with
 * result and money; and Emp rows assigning employees with money. Every row class carries the same
 * source bill link fields, and the Sub1 and Emp rows add a close flag with its closer and date.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>产品维修清单 header.</summary>
    public partial class ClsSec_ProductRepairBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID, HEmpID, HMangerID, HMaterID, HUnitID;
        public string HBarCode = "", HBatchNo = "", HExplanation = "", HInnerBillNo = "";
        public double HRunTimes, HSumMoney;
    }

    public partial class ClsSec_ProductRepairBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSourceInterID, HSourceEntryID;
        public string HBatchNo = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQty, HPrice, HMoney, HRelationQty, HRelationMoney;
    }

    public partial class ClsSec_ProductRepairBillSub1
    {
        public int HEntryID;
        public long HMaintainID, HSourceInterID, HSourceEntryID;
        public string HMaintainNote = "", HResult = "", HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HMoney, HRelationQty, HRelationMoney;
        public bool HCloseType;
        /// <summary>
        /// Defaults to today, so a new row never holds DateTime.MinValue.
        /// </summary>
        public DateTime HEntryCloseDate = DateTime.Today;
    }

    public partial class ClsSec_ProductRepairBillEmp
    {
        public int HEntryID;
        public long HEmpID, HSourceInterID, HSourceEntryID;
        public string HCloseMan = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HMoney, HRelationQty, HRelationMoney;
        public bool HCloseType;
        public DateTime HEntryCloseDate = DateTime.Today;
    }
}
