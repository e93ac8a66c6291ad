/*
 * Binds bill type 3033 to header Crm_CusAppealResultBillMain and line table
 * Crm_CusAppealResultBillSub. DetailColl is read and replaced through the registered getter and
 * setter.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsCrm_CusAppealResultBill : ClsXt_BaseBill<ClsCrm_CusAppealResultBillMain>
    {
        public List<ClsCrm_CusAppealResultBillSub> DetailColl = new List<ClsCrm_CusAppealResultBillSub>();

        public ClsCrm_CusAppealResultBill()
        {
            BillType = "3033";
            MainTable = "Crm_CusAppealResultBillMain";
            Detail("Crm_CusAppealResultBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
