/*
 * Header fields of a return-visit record with customer, visit and complaint data; the entry class
 * declares no members.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>客户回访记录单 header.</summary>
    public partial class ClsCrm_ComplainBackVisitBillMain : ClsXt_BaseBillMain
    {
        public long HCusID, HDeptID, HFirstLinkID, HVisitEmpID, HWorkCompID;
        public string HComplainEmp = "", HComplainTopic = "", HComplainType = "", HCusFeedback = "", HExplanation = "", HGrade = "", HInnerBillNo = "", HVisitCheck = "", HVisitCourse = "", HVisitResult = "";
        public float HUseTimes;
        public DateTime HTime = DateTime.Today;
        /// <summary>
        /// BillType is an ordinary instance field preset to "4019", so each new object carries that
        /// value until code overwrites it.
        /// </summary>
        public string BillType = "4019";
    }

    public partial class ClsCrm_ComplainBackVisitBillSub
    {
    }
}
