/*
 * Fills in the bill type, header table and line list that the shared base needs; loading, saving
 * and status changes are all inherited unchanged.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>立项申请单 (bill type 4701): header Pro_ProjectRequestBillMain, lines Pro_ProjectRequestBillSub.</summary>
    public partial class ClsPro_ProjectRequestBill : DBUtility.ClsXt_BaseBill<ClsPro_ProjectRequestBillMain>
    {
        public List<ClsPro_ProjectRequestBillSub> DetailColl = new List<ClsPro_ProjectRequestBillSub>();

        /// <summary>
        /// BillType is handed to CreateBillID whenever AddBill draws a new HInterID.
        /// </summary>
        public ClsPro_ProjectRequestBill()
        {
            BillType = "4701";
            MainTable = "Pro_ProjectRequestBillMain";
            Detail("Pro_ProjectRequestBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
