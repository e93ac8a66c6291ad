using System;
using DBUtility;

namespace Model
{
    /// <summary>发货评审会签表: one sheet per delivery note number (HBillNo); HStatus is the sign-off step (2 finance, 3 general manager, 99 done).</summary>
    public partial class ClsA3_SellOutBill_CheckExtendMain : ClsXt_BaseBillMain
    {
        public long HItemID;
        public string HCusNumber = "", HReceiveStatus = "", HReceiveType = "";
        public double HReceiveMoney;
        public string HRequester = "", HRequesterDate = "", HRequesterNote = "";
        public string HAccManager = "", HAccManagerDate = "", HAccManagerNote = "", HLstManager = "", HLstManagerDate = "", HLstManagerNote = "";
        public int HStatus;
        public string HBacker = "";
        public DateTime HBackDate;
    }
}
