/*
 * Holds a project check: a header with project number and name, department and managers by ID and
 * number, project and Rel money, result and two pairs of dates, plus entry rows linking to source
 * bills.
 */
using System;

namespace Model
{
    public partial class ClsPro_ProjectCheckBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HProjectNo = "", HProjectName = "", HDeptNumber = "", HManagerNumber = "", HArtManagerNumber = "", HResult = "";
        public long HDeptID, HManagerID, HArtManagerID;
        public double HProjectMoney, HRelMoney;
        /// <summary>
        /// All four dates start at today.
        /// </summary>
        public DateTime HPlanBeginDate = DateTime.Today, HPlanEndDate = DateTime.Today, HBeginDate = DateTime.Today, HEndDate = DateTime.Today;
    }

    public partial class ClsPro_ProjectCheckBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
