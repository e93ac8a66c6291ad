/*
 * Adds one field to the shared bill load: once the header and lines are in, HCheckerID is looked
 * up in a second table by bill number.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Model;
using ClsPub = Pub_Class.ClsPub;

namespace DAL
{
    public partial class ClsXs_SeProdPlanBill : ClsXt_BaseBill<ClsXs_SeProdPlanBillMain>
    {
        public List<ClsXs_SeProdPlanBillSub> DetailColl = new List<ClsXs_SeProdPlanBillSub>();

        public ClsXs_SeProdPlanBill()
        {
            BillType = "1412";
            MainTable = "Xs_SeProdPlanBillMain";
            Detail("Xs_SeProdPlanBillSub", () => DetailColl, l => DetailColl = l);
        }

        /// <summary>HCheckerID is the review sheet (Xs_SeSampleBill_Extend) kept under the bill's number, 0 while there is none.</summary>
        public override bool ShowBill(long lInterID, ref string sErr)
        {
            // If the base load fails, the method returns at once, so the lookup below always uses
            // the HBillNo of the bill just loaded.
            if (!base.ShowBill(lInterID, ref sErr)) return false;
            // SetStatus and Seek call this override too, so HCheckerID is refreshed after every
            // status move and every navigation; ShowBill(string) goes straight to Load and leaves
            // HCheckerID unchanged.
            DataSet ds = oCn.Query("select HItemID from Xs_SeSampleBill_Extend where HBillNo=@p0", omodel.HBillNo);
            // A failed query and a missing row both give 0; when there are several rows, the first
            // one wins.
            omodel.HCheckerID = ds == null || ds.Tables[0].Rows.Count == 0 ? 0 : ClsPub.isLong(ds.Tables[0].Rows[0][0]);
            return true;
        }
    }
}
