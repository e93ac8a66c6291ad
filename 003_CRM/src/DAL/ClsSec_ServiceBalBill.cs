/*
 * Configures the shared bill base with one header table and one line table; nothing is overridden.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsSec_ServiceBalBill : ClsXt_BaseBill<ClsSec_ServiceBalBillMain>
    {
        public List<ClsSec_ServiceBalBillSub> DetailColl = new List<ClsSec_ServiceBalBillSub>();

        public ClsSec_ServiceBalBill()
        {
            BillType = "3002";
            MainTable = "Sec_ServiceBalBillMain";
            // Each ShowBill replaces DetailColl with a freshly built list.
            Detail("Sec_ServiceBalBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
