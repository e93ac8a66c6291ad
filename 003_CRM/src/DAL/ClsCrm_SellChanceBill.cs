/*
 * Wires the opportunity bill to the shared bill base and adds one extra write that sets
 * HChanceStatus directly, then reloads the bill so omodel shows the new value.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>销售机会 (bill type 4001): header Crm_SellChanceBillMain, lines Crm_SellChanceBillSub.</summary>
    public partial class ClsCrm_SellChanceBill : DBUtility.ClsXt_BaseBill<ClsCrm_SellChanceBillMain>
    {
        public List<ClsCrm_SellChanceBillSub> DetailColl = new List<ClsCrm_SellChanceBillSub>();

        public ClsCrm_SellChanceBill()
        {
            BillType = "4001";
            MainTable = "Crm_SellChanceBillMain";
            Detail("Crm_SellChanceBillSub", () => DetailColl, l => DetailColl = l);
        }

        /// <summary>Sets the bill's HChanceStatus (成功/失败/搁置/失效) and reloads it.</summary>
        public bool CheckBill_Status(long lInterID, string sStatus, ref string sErr)
        {
            // @p0 is the key and @p1 the status, in argument order; unlike SetStatus, the update
            // has no condition on the bill's state.
            int n = oCn.Execute("update " + MainTable + " set HChanceStatus=@p1 where HInterID=@p0", lInterID, sStatus);
            if (n < 0) { sErr = oCn.LastError; return false; }
            // Zero rows means no bill has that key; a negative count is how the connection reports
            // a failure.
            if (n == 0) { sErr = "单据不存在！"; return false; }
            return ShowBill(lInterID, ref sErr);
        }
    }
}
