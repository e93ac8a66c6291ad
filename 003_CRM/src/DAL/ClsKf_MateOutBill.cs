using DBUtility;
using Model;

namespace DAL
{
    /// <summary>生产领料单 header, through which the A3 lists check and delete a bill.</summary>
    public partial class ClsKf_MateOutBill : ClsXt_BaseBill<ClsKf_MateOutBillMain>
    {
        public ClsKf_MateOutBill()
        {
            BillType = "24";
            MainTable = "Kf_MateOutBillMain";
        }
    }
}
