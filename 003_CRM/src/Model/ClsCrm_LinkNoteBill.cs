/*
 * Holds a contact note with customer, contact, texts and two dates, plus entry rows linking to
 * source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_LinkNoteBillMain : DBUtility.ClsXt_BaseBillMain
    {
        /// <summary>
        /// HSourceInterID and HSourceEntryID are strings here but longs in the entry class, so
        /// copying between them needs a conversion.
        /// </summary>
        public string HConText = "", HCusStatus = "", HDescription = "", HLinkType = "", HManager = "", HSellStatus = "", HSourceInterID = "", HSourceEntryID = "";
        public long HCusID, HLinkManID;
        public DateTime HLinkTime = DateTime.Today, HNextLinkDate = DateTime.Today;
    }

    public partial class ClsCrm_LinkNoteBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
