using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    /// <summary>发货单 of the A3 system: read only here, through the view that adds its review sheet's sign-offs.</summary>
    public partial class ClsA3_SellOutBill : ClsXt_BaseBill<ClsA3_SellOutBillMain>
    {
        public List<ClsA3_SellOutBillSub> DetailColl = new List<ClsA3_SellOutBillSub>();

        public ClsA3_SellOutBill()
        {
            BillType = "21";
            MainTable = "h_v_A3_SellOutBillMain";
            Detail("A3_SellOutBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
