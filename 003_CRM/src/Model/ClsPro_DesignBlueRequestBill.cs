/*
 * Holds a design request: a header with department, customer, contact and employee by both ID and
 * number, phone, address, note and test date, plus entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsPro_DesignBlueRequestBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HDeptNumber = "", HCusNumber = "", HLinkPhone = "", HAddress = "", HEmpNumber = "", HDesignNote = "";
        public long HDeptID, HCusID, HLinkManID, HEmpID;
        public DateTime HTestDate = DateTime.Today;
    }

    public partial class ClsPro_DesignBlueRequestBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
