/*
 * Registers the header table and one line table with ClsXt_BaseBill, which then loads, saves and
 * deletes both through its own queries and transactions.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>工作日志 (bill type 4008): header Crm_WorkNoteBillMain, lines Crm_WorkNoteBillSub.</summary>
    public partial class ClsCrm_WorkNoteBill : DBUtility.ClsXt_BaseBill<ClsCrm_WorkNoteBillMain>
    {
        /// <summary>
        /// Replaced on each ShowBill; ModifyBill deletes the old lines and inserts this list again.
        /// </summary>
        public List<ClsCrm_WorkNoteBillSub> DetailColl = new List<ClsCrm_WorkNoteBillSub>();

        public ClsCrm_WorkNoteBill()
        {
            BillType = "4008";
            MainTable = "Crm_WorkNoteBillMain";
            Detail("Crm_WorkNoteBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
