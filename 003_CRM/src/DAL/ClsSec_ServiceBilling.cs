/*
 * Registers one header table and one line table with the shared bill base, which handles every
 * load, save and state change.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsSec_ServiceBilling : ClsXt_BaseBill<ClsSec_ServiceBillingMain>
    {
        public List<ClsSec_ServiceBillingSub> DetailColl = new List<ClsSec_ServiceBillingSub>();

        public ClsSec_ServiceBilling()
        {
            BillType = "3006";
            MainTable = "Sec_ServiceBillingMain";
            // The base reads the lines back ordered by HEntryID.
            Detail("Sec_ServiceBillingSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
