using System;
using DBUtility;

namespace Model
{
    /// <summary>产品需求评审会签表: one sheet per bill number (HBillNo); HStatus is the sign-off step (2 sales manager, 3 finance, 4 general manager, 5 production, 99 done).</summary>
    public partial class ClsXs_SeSampleBill_ExtendMain : ClsXt_BaseBillMain
    {
        public long HItemID;
        public string HCusNumber = "", HSelType = "", HReceiveStatus = "";
        public double HReceiveMoney;
        public string HRequester = "", HRequesterDate = "", HRequesterNote = "";
        public string HManager = "", HManagerDate = "", HManagerNote = "", HAccManager = "", HAccManagerDate = "", HAccManagerNote = "";
        public string HLstManager = "", HLstManagerDate = "", HLstManagerNote = "", HProdMan = "", HProdManDate = "", HProdManNote = "";
        public int HStatus;
        public string HBacker = "";
        public DateTime HBackDate;
    }
}
