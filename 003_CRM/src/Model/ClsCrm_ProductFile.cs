/*
 * Holds a product file: codes and models, owning customer and department, maintenance counts and
 * hours, a stop flag and two dates, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_ProductFileMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HBarCode = "", HModel = "", HModel2 = "", HName = "", HNumber = "", HYQTNo = "";
        public long HCusID, HDeptID, HFreeMaintainCount, HMaterID, HUnitID;
        public float HAfterMaintainHour, HFirstMaintainHour, HFreeMaintainTime, HFreeMaintainYear, HWorkTimes;
        public bool HStopCheck;
        /// <summary>
        /// HRunTimes is a DateTime here, starting at today.
        /// </summary>
        public DateTime HOutComDate = DateTime.Today, HRunTimes = DateTime.Today;
    }

    public partial class ClsCrm_ProductFileSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
