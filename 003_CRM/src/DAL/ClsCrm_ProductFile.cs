/*
 * Supplies the bill type, header table and single line list that ClsXt_BaseBill needs before any
 * of its methods run.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>产品档案单 (bill type 4020): header Crm_ProductFileMain, lines Crm_ProductFileSub.</summary>
    public partial class ClsCrm_ProductFile : DBUtility.ClsXt_BaseBill<ClsCrm_ProductFileMain>
    {
        /// <summary>
        /// Save writes these lines in list order; when no line has a nonzero HEntryID, they are
        /// numbered 1, 2, 3.
        /// </summary>
        public List<ClsCrm_ProductFileSub> DetailColl = new List<ClsCrm_ProductFileSub>();

        public ClsCrm_ProductFile()
        {
            BillType = "4020";
            MainTable = "Crm_ProductFileMain";
            Detail("Crm_ProductFileSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
