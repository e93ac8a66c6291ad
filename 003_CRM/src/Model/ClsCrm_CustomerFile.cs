/*
 * Holds a customer file: a header of company profile text, contact, credit and location fields,
 * and long IDs for area, kind, scope, sort, trade, type, department and manager, plus entry rows
 * linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_CustomerFileMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HBankroll = "", HCity = "", HComAddress = "", HComERPStatus = "", HComNote = "", HComTarget = "", HComTradeNo = "", HCountry = "";
        public string HCreditLevel = "", HCusForm = "", HCusName = "", HEvaluate = "", HFax = "", HHelpCode = "", HLawMan = "", HLinkMan = "", HLinkPhone = "";
        public string HName = "", HNumber = "", HPostNo = "", HProvince = "", HSellProduct = "", HShortName = "", HStatus = "", HTurnover = "";
        /// <summary>
        /// HEmpCount sits among the IDs as a long and starts at 0 like them.
        /// </summary>
        public long HAreaID, HComKindID, HComScopeID, HComSortID, HComTradeID, HCusID, HCusTypeID, HDeptID, HEmpCount, HManagerID;
        public DateTime HFoundDate = DateTime.Today;
    }

    public partial class ClsCrm_CustomerFileSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
