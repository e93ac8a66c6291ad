/*
 * Binds bill type 3030 to header Crm_CusAppealBillMain and line table Crm_CusAppealBillSub. The
 * base class fills or reads DetailColl through the getter and setter.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsCrm_CusAppealBill : ClsXt_BaseBill<ClsCrm_CusAppealBillMain>
    {
        public List<ClsCrm_CusAppealBillSub> DetailColl = new List<ClsCrm_CusAppealBillSub>();

        public ClsCrm_CusAppealBill()
        {
            BillType = "3030";
            MainTable = "Crm_CusAppealBillMain";
            Detail("Crm_CusAppealBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
