/*
 * Binds a header table and three detail tables to ClsXt_BaseBill; ModifyBill deletes and reinserts
 * all three lists in one transaction, so if any of them fails, none is changed.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsSec_ServiceBill : ClsXt_BaseBill<ClsSec_ServiceBillMain>
    {
        public List<ClsSec_ServiceBillSub> DetailColl = new List<ClsSec_ServiceBillSub>();
        public List<ClsSec_ServiceBillSub1> DetailColl2 = new List<ClsSec_ServiceBillSub1>();
        public List<ClsSec_ServiceBillEmp> DetailEmpColl = new List<ClsSec_ServiceBillEmp>();

        public ClsSec_ServiceBill()
        {
            BillType = "3001";
            MainTable = "Sec_ServiceBillMain";
            // Each list gets its own 1, 2, 3 HEntryID numbering when none of its lines carries a
            // nonzero HEntryID.
            Detail("Sec_ServiceBillSub", () => DetailColl, l => DetailColl = l);
            Detail("Sec_ServiceBillSub1", () => DetailColl2, l => DetailColl2 = l);
            Detail("Sec_ServiceBillEmp", () => DetailEmpColl, l => DetailEmpColl = l);
        }
    }
}
