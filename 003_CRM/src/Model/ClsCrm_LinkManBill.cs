/*
 * Holds a contact-person record: all descriptive fields are strings starting empty, and entry rows
 * link to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_LinkManBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HCallName = "", HCusFrom = "", HDept = "", HEmail = "", HEngName = "", HFax = "", HFstLinkMan = "", HHomePhone = "";
        public string HLead = "", HLinkPhone = "", HManager = "", HMovePhone = "", HName = "", HPost = "", HQQ = "";
        /// <summary>
        /// HCusID ties the person to a customer and stays 0 until one is assigned.
        /// </summary>
        public long HCusID;
    }

    public partial class ClsCrm_LinkManBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
