/*
 * Binds bill type 4019 to header table Crm_ComplainBackVisitBillMain. No line table is registered
 * through Detail.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsCrm_ComplainBackVisitBill : ClsXt_BaseBill<ClsCrm_ComplainBackVisitBillMain>
    {
        public ClsCrm_ComplainBackVisitBill()
        {
            BillType = "4019";
            MainTable = "Crm_ComplainBackVisitBillMain";
        }
    }
}
