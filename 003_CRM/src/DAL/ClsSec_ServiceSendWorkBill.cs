/*
 * Hooks a header table and two detail tables into the shared bill base; both lists are saved after
 * the header and deleted before it.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public partial class ClsSec_ServiceSendWorkBill : ClsXt_BaseBill<ClsSec_ServiceSendWorkBillMain>
    {
        public List<ClsSec_ServiceSendWorkBillSub> DetailColl = new List<ClsSec_ServiceSendWorkBillSub>();
        public List<ClsSec_ServiceSendWorkBillEmp> DetailEmpColl = new List<ClsSec_ServiceSendWorkBillEmp>();

        public ClsSec_ServiceSendWorkBill()
        {
            BillType = "3003";
            MainTable = "Sec_ServiceSendWorkBillMain";
            // A list that is null at save time is skipped, but ModifyBill still deletes its
            // table's old rows first.
            Detail("Sec_ServiceSendWorkBillSub", () => DetailColl, l => DetailColl = l);
            Detail("Sec_ServiceSendWorkBillEmp", () => DetailEmpColl, l => DetailEmpColl = l);
        }
    }
}
