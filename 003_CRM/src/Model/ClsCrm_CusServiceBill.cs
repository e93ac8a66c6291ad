/*
 * Service record header fields; the entry class declares no members.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>服务记录单 header.</summary>
    public partial class ClsCrm_CusServiceBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HLinkManID, HManager;
        public string HConText = "", HCusFeedback = "", HCusNumber = "", HManagerNumber = "", HServiceContent = "", HServiceStatus = "", HServiceType = "", HServiceWay = "";
        public double HUseTime;
        /// <summary>
        /// Both dates default to today, so an end date left unset equals the begin date.
        /// </summary>
        public DateTime HBeginDate = DateTime.Today, HEndDate = DateTime.Today;
    }

    public partial class ClsCrm_CusServiceBillSub
    {
    }
}
