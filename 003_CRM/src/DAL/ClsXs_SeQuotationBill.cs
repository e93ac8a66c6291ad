/*
 * Gives the shared bill base its type, its header table and one line table; all behaviour is
 * inherited.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsXs_SeQuotationBill : ClsXt_BaseBill<ClsXs_SeQuotationBillMain>
    {
        public List<ClsXs_SeQuotationBillSub> DetailColl = new List<ClsXs_SeQuotationBillSub>();

        public ClsXs_SeQuotationBill()
        {
            BillType = "1410";
            MainTable = "Xs_SeQuotationBillMain";
            // Lines map to same-named columns of Xs_SeQuotationBillSub.
            Detail("Xs_SeQuotationBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
