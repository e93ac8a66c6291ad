/*
 * Binds bill type 3031 to header table Crm_CusServiceBillMain. No line table is registered through
 * Detail.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsCrm_CusServiceBill : ClsXt_BaseBill<ClsCrm_CusServiceBillMain>
    {
        public ClsCrm_CusServiceBill()
        {
            BillType = "3031";
            MainTable = "Crm_CusServiceBillMain";
        }
    }
}
