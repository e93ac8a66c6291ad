/*
 * Configures the change bill on the shared base and adds a write that carries a sales stage onto
 * the opportunity the change came from, which it finds through the change bill's HSourceInterID.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>销售机会变更 (bill type 4002): header Crm_SellChanceChangeBillMain, lines Crm_SellChanceChangeBillSub.</summary>
    public partial class ClsCrm_SellChanceChangeBill : DBUtility.ClsXt_BaseBill<ClsCrm_SellChanceChangeBillMain>
    {
        public List<ClsCrm_SellChanceChangeBillSub> DetailColl = new List<ClsCrm_SellChanceChangeBillSub>();

        public ClsCrm_SellChanceChangeBill()
        {
            BillType = "4002";
            MainTable = "Crm_SellChanceChangeBillMain";
            Detail("Crm_SellChanceChangeBillSub", () => DetailColl, l => DetailColl = l);
        }

        /// <summary>Carries the checked change's sales stage over to the opportunity it was made from.</summary>
        public bool CheckBill_UpDate(long lInterID, string sSellStatus, ref string sErr)
        {
            // The subquery yields the source opportunity's key; when the change bill has no row or
            // no source, no opportunity row matches.
            int n = oCn.Execute("update Crm_SellChanceBillMain set HSellStatus=@p1 where HInterID=(select HSourceInterID from " + MainTable + " where HInterID=@p0)", lInterID, sSellStatus);
            if (n < 0) { sErr = oCn.LastError; return false; }
            // A zero-row update still returns true, and neither this bill nor the opportunity is
            // reloaded.
            return true;
        }
    }
}
