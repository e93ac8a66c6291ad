using System;
using DBUtility;

namespace Model
{
    /// <summary>发货单 (A3) header; customer, department and salesman are held by their A3 numbers.</summary>
    public partial class ClsA3_SellOutBillMain : ClsXt_BaseBillMain
    {
        public string HSupID = "", HDeptID = "", HEmpID = "", HInnerBillNo = "";
        public long HCheckerID;
        public string HAccManager = "", HAccManagerNote = "", HLstManager = "", HLstManagerNote = "";
    }

    public partial class ClsA3_SellOutBillSub
    {
        public int HEntryID;
        public string HMaterID = "", HUnitID = "", HWHID = "", HRemark = "";
        public double HQty, HQtyMust, HPrice, HMoney;
    }
}
