/*
 * Records a change to a sales opportunity: a header with chance name, change note, customer and
 * source link, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_SellChanceChangeBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HChanceName = "", HChangeNote = "", HCusName = "", HCusNumber = "", HSellStatus = "";
        public long HCusID, HSourceInterID, HSourceEntryID;
    }

    public partial class ClsCrm_SellChanceChangeBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
