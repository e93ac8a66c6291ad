/*
 * Sets up the shared bill base for one header table and one line table, with no overrides.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsXs_SeSampleBill : ClsXt_BaseBill<ClsXs_SeSampleBillMain>
    {
        public List<ClsXs_SeSampleBillSub> DetailColl = new List<ClsXs_SeSampleBillSub>();

        public ClsXs_SeSampleBill()
        {
            BillType = "1411";
            MainTable = "Xs_SeSampleBillMain";
            // The base writes the header key into every line row.
            Detail("Xs_SeSampleBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
