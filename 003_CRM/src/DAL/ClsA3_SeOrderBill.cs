using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    /// <summary>销售订单 of the A3 system: read only here, through the view that adds its sign-offs.</summary>
    public partial class ClsA3_SeOrderBill : ClsXt_BaseBill<ClsA3_SeOrderBillMain>
    {
        public List<ClsA3_SeOrderBillSub> DetailColl = new List<ClsA3_SeOrderBillSub>();

        public ClsA3_SeOrderBill()
        {
            BillType = "81";
            MainTable = "h_v_A3_SeOrderBillMain";
            Detail("A3_SeOrderBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
