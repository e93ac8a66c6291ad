/*
 * Holds a service dispatch bill: a header with customer, item, address and contact data, entry
 * rows of material with warehouse, stock and quantities, and Emp rows listing assigned employees
 * with manager flag and area.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>服务派工单 header.</summary>
    public partial class ClsSec_ServiceSendWorkBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HDeptID, HEmpID, HMangerID, HMaterID, HSecTypeID, HUnitID;
        public string HAddress = "", HBarCode = "", HExplanation = "", HFax = "", HFileCardNo = "", HInnerBillNo = "", HLinkPhone = "";
    }

    public partial class ClsSec_ServiceSendWorkBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HWHID, HStockQty, HSourceInterID, HSourceEntryID;
        public string HBatchNo = "", HSourceBillNo = "", HSourceBillType = "", HRemark = "";
        public double HQtyMust, HQty, HPrice, HMoney, HRelationQty, HRelationMoney;
    }

    public partial class ClsSec_ServiceSendWorkBillEmp
    {
        public int HEntryID;
        public long HEmpID;
        /// <summary>
        /// Unlike the other row classes here, Emp rows carry no source bill link fields.
        /// </summary>
        public string HManagerFlag = "", HArea = "", HRemark = "";
    }
}
