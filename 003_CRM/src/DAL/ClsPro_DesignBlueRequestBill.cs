/*
 * Plugs the request bill's header table and line table into ClsXt_BaseBill; all persistence logic
 * lives in that base.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>设计图纸申请单 (bill type 4720): header Pro_DesignBlueRequestBillMain, lines Pro_DesignBlueRequestBillSub.</summary>
    public partial class ClsPro_DesignBlueRequestBill : DBUtility.ClsXt_BaseBill<ClsPro_DesignBlueRequestBillMain>
    {
        /// <summary>
        /// Each line model is written field by field into same-named columns of the line table; the
        /// base adds the header key itself rather than taking it from the line.
        /// </summary>
        public List<ClsPro_DesignBlueRequestBillSub> DetailColl = new List<ClsPro_DesignBlueRequestBillSub>();

        public ClsPro_DesignBlueRequestBill()
        {
            BillType = "4720";
            MainTable = "Pro_DesignBlueRequestBillMain";
            Detail("Pro_DesignBlueRequestBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
