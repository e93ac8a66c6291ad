/*
 * Gives the shared bill base its bill type, its header table and the one line table that is saved
 * with it.
 */
using System.Collections.Generic;
using Model;

namespace DAL
{
    /// <summary>工作计划 (bill type 4007): header Crm_WorkPlanBillMain, lines Crm_WorkPlanBillSub.</summary>
    public partial class ClsCrm_WorkPlanBill : DBUtility.ClsXt_BaseBill<ClsCrm_WorkPlanBillMain>
    {
        public List<ClsCrm_WorkPlanBillSub> DetailColl = new List<ClsCrm_WorkPlanBillSub>();

        public ClsCrm_WorkPlanBill()
        {
            BillType = "4007";
            MainTable = "Crm_WorkPlanBillMain";
            // If DetailColl is null at save time, ModifyBill leaves the line table empty, because
            // it deletes the old lines first.
            Detail("Crm_WorkPlanBillSub", () => DetailColl, l => DetailColl = l);
        }
    }
}
