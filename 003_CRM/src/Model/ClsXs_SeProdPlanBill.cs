/*
 * Holds a product demand bill: a header with requesting and receiving departments, customer,
 * contact, employee, carry way, packing, art and setting needs and two dates, plus entry rows of
 * material with main and second unit quantities linking to source bills.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>产品需求单 header.</summary>
    public partial class ClsXs_SeProdPlanBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID, HReceDept, HCusID, HLinkManID, HEmpID, HCheckerID;
        public string HDeptNumber = "", HReceDeptNumber = "", HCusNumber = "", HEmpNumber = "", HLinkPhone = "", HAddress = "", HCarryWay = "", HPackNeed = "";
        public string HArtNeed = "", HSettingNeed = "", HInnerBillNo = "", HInnerBillNo2 = "", HExplanation = "";
        public DateTime HRequstDate = DateTime.Today, HConsignDate = DateTime.Today;
        public bool HLogo;
    }

    public partial class ClsXs_SeProdPlanBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSecUnitID, HSourceInterID, HSourceEntryID;
        public string HMaterNumber = "", HUnitNumber = "", HSecUnitNumber = "", HColor = "", HDispose = "", HType = "", HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        /// <summary>
        /// HSecQty is stored, not worked out here from HQty and HSecUnitRate, so callers set each
        /// one.
        /// </summary>
        public double HQty, HSecUnitRate, HSecQty, HOtherQty, HRelationQty, HRelationMoney;
    }
}
