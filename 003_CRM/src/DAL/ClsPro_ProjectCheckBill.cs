/*
 * Declares the header table and one line table for the shared bill base, which reads the lines
 * ordered by HEntryID into DetailColl.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>项目验收单 (bill type 4702): header Pro_ProjectCheckBillMain, lines Pro_ProjectCheckBillSub.</summary>
    public partial class ClsPro_ProjectCheckBill : DBUtility.ClsXt_BaseBill<ClsPro_ProjectCheckBillMain>
    {
        public List<ClsPro_ProjectCheckBillSub> DetailColl = new List<ClsPro_ProjectCheckBillSub>();

        public ClsPro_ProjectCheckBill()
        {
            BillType = "4702";
            MainTable = "Pro_ProjectCheckBillMain";
            // DeleteBill removes these lines before the header, inside the same transaction.
            Detail("Pro_ProjectCheckBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
