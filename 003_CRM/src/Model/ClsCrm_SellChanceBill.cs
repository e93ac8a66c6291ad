/*
 * Holds a sales opportunity: a header with name, status, type, customer, contact, feasibility and
 * total money, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_SellChanceBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HChanceName = "", HChanceStatus = "", HChanceType = "", HCusFrom = "", HCusName = "", HManager = "";
        /// <summary>
        /// HSourceInterID and HSourceEntryID are strings here, while the entry class keeps them as
        /// longs.
        /// </summary>
        public string HNewOperation = "", HNext = "", HOldOperation = "", HSellStatus = "", HSourceInterID = "", HSourceEntryID = "";
        public long HCusID, HLinkManID;
        public double HFeasibility, HSumMoney;
        public DateTime HEndDate = DateTime.Today;
    }

    public partial class ClsCrm_SellChanceBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
