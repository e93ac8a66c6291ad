/*
 * Binds bill type 3032 to header Crm_CusAppealDisposeBillMain with two line tables.
 * Crm_CusAppealDisposeBillSub feeds DetailColl and Crm_CusAppealDisposeBillEmp feeds
 * DetailEmpColl, each through its own getter and setter.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsCrm_CusAppealDisposeBill : ClsXt_BaseBill<ClsCrm_CusAppealDisposeBillMain>
    {
        public List<ClsCrm_CusAppealDisposeBillSub> DetailColl = new List<ClsCrm_CusAppealDisposeBillSub>();
        public List<ClsCrm_CusAppealDisposeBillEmp> DetailEmpColl = new List<ClsCrm_CusAppealDisposeBillEmp>();

        public ClsCrm_CusAppealDisposeBill()
        {
            BillType = "3032";
            MainTable = "Crm_CusAppealDisposeBillMain";
            Detail("Crm_CusAppealDisposeBillSub", () => DetailColl, l => DetailColl = l);
            // The second Detail call registers a separate table, so staff lines are kept apart
            // from the item lines.
            Detail("Crm_CusAppealDisposeBillEmp", () => DetailEmpColl, l => DetailEmpColl = l);
        }
    }
}
