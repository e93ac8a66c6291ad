/*
 * Ties one header model and one detail list to the shared bill API of ClsXt_BaseBill, which does
 * all the loading, saving, deleting and status work.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>联系人 (bill type 4005): header Crm_LinkManBillMain, lines Crm_LinkManBillSub.</summary>
    public partial class ClsCrm_LinkManBill : DBUtility.ClsXt_BaseBill<ClsCrm_LinkManBillMain>
    {
        public List<ClsCrm_LinkManBillSub> DetailColl = new List<ClsCrm_LinkManBillSub>();

        public ClsCrm_LinkManBill()
        {
            BillType = "4005";
            MainTable = "Crm_LinkManBillMain";
            // ShowBill swaps in a newly built list, so read DetailColl again after each load
            // instead of keeping the old reference.
            Detail("Crm_LinkManBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
