/*
 * Holds a customer-care bill: a header with customer, department, employee, frequency and a next
 * date starting at today, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsCrm_CusCareForBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HNote = "";
        public long HCareForID, HCusID, HDeptID, HEmpID, HFrequency;
        public DateTime HNextTime = DateTime.Today;
    }

    public partial class ClsCrm_CusCareForBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
