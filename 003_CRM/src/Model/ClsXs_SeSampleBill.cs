/*
 * Holds a sample demand bill laid out like the product demand bill but without its checker, art,
 * setting, inner number and explanation fields, with entry rows of material in main and second
 * units.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>样品需求单 header.</summary>
    public partial class ClsXs_SeSampleBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID, HReceDept, HCusID, HLinkManID, HEmpID;
        public string HDeptNumber = "", HReceDeptNumber = "", HCusNumber = "", HEmpNumber = "", HLinkPhone = "", HAddress = "", HCarryWay = "", HPackNeed = "";
        /// <summary>
        /// Both dates start at today.
        /// </summary>
        public DateTime HRequstDate = DateTime.Today, HConsignDate = DateTime.Today;
        public bool HLogo;
    }

    public partial class ClsXs_SeSampleBillSub
    {
        public int HEntryID;
        public long HMaterID, HUnitID, HSecUnitID, HSourceInterID, HSourceEntryID;
        public string HMaterNumber = "", HUnitNumber = "", HSecUnitNumber = "", HColor = "", HDispose = "", HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public double HQty, HSecUnitRate, HSecQty, HOtherQty, HRelationQty, HRelationMoney;
    }
}
