/*
 * Maps a header table and three detail tables onto the shared bill base, which loads, saves and
 * deletes each list with the header in the order it was registered.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsSec_ProductRepairBill : ClsXt_BaseBill<ClsSec_ProductRepairBillMain>
    {
        public List<ClsSec_ProductRepairBillSub> DetailColl = new List<ClsSec_ProductRepairBillSub>();
        public List<ClsSec_ProductRepairBillSub1> DetailColl2 = new List<ClsSec_ProductRepairBillSub1>();
        public List<ClsSec_ProductRepairBillEmp> DetailEmpColl = new List<ClsSec_ProductRepairBillEmp>();

        public ClsSec_ProductRepairBill()
        {
            BillType = "3026";
            MainTable = "Sec_ProductRepairBillMain";
            // The registration order is the order in which the base reads, rewrites and deletes
            // the three tables; every row in them carries the header's HInterID.
            Detail("Sec_ProductRepairBillSub", () => DetailColl, l => DetailColl = l);
            Detail("Sec_ProductRepairBillSub1", () => DetailColl2, l => DetailColl2 = l);
            Detail("Sec_ProductRepairBillEmp", () => DetailEmpColl, l => DetailEmpColl = l);
        }
    }
}
