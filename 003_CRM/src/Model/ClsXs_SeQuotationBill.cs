/*
 * Holds a sales quotation: a header with customer, contact, currency and rate, staff and
 * department by ID and number, terms, status, export remarks, container data and many cost fields
 * next to HSumMoney; entry rows carry material, quantity, prices, rate and money.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>销售报价单 header.</summary>
    public partial class ClsXs_SeQuotationBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HLinkManID, HCurID, HEmpID, HMangerID, HDeptID, HSellSID;
        public string HCusNumber = "", HCurNumber = "", HEmpNumber = "", HMangerNumber = "", HDeptNumber = "", HSellSNumber = "";
        public string HExplanation = "", HInnerBillNo = "", HInnerBillNo2 = "", HContractName = "", HCondition = "", HQuotationStatus = "";
        public string HExportRemark1 = "", HExportRemark2 = "", HArkModel = "";
        public DateTime HQuotationDate = DateTime.Today;
        public double HExRate, HCarriage, HCommision, HSellBonus, HOtherMoney, HPackMoney, HCarryBillMoney, HTrailerMoney, HFileMoney, HORC;
        /// <summary>
        /// HSumMoney is a stored field beside the cost fields; this class does not add them up.
        /// </summary>
        public double HSurrogateMoney, HApplyMoney, HBuildMoney, HProduceAreaCard, HExportOtherMoney, HSumMoney, HArkQty;
    }

    public partial class ClsXs_SeQuotationBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID;
        /// <summary>
        /// The source IDs are strings in these rows.
        /// </summary>
        public string HMaterNumber = "", HUnitNumber = "", HType = "", HRemark = "", HSourceInterID = "", HSourceEntryID = "", HSourceBillNo = "", HSourceBillType = "";
        public double HDisposeRate, HQty, HPrice, HRelPrice, HRate, HAllMoney, HMoney, HRelationQty, HRelationMoney;
        public DateTime HDate = DateTime.Today;
    }
}
