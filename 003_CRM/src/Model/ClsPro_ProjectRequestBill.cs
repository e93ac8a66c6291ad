/*
 * Holds a project request: a header with project number and name, department, employee and
 * managers by ID and number, several explanatory texts, file count, money and plan dates, plus
 * entry rows linking to source bills.
 */
using System;

namespace Model
{
    public partial class ClsPro_ProjectRequestBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public string HProjectNo = "", HProjectName = "", HDeptNumber = "", HEmpNumber = "", HManagerNumber = "", HArtManagerNumber = "";
        public string HExplanation = "", HAnalyse = "", HKeyAolve = "", HPlanResult = "", HAdvice = "";
        public long HDeptID, HEmpID, HManagerID, HArtManagerID, HFileQty;
        public double HProjectMoney;
        /// <summary>
        /// Both plan dates start at today.
        /// </summary>
        public DateTime HPlanBeginDate = DateTime.Today, HPlanEndDate = DateTime.Today;
    }

    public partial class ClsPro_ProjectRequestBillSub
    {
        public int HEntryID;
        public string HRemark = "", HSourceBillNo = "", HSourceBillType = "";
        public long HSourceInterID, HSourceEntryID;
        public double HRelationQty, HRelationMoney;
    }
}
