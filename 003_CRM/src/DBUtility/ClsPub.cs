/*
 * Implements a multi-level sign-off over two tables. Xt_CheckFlow lists the levels of a module's
 * flow and the user assigned to each; Xt_CheckFlowRecord holds which level of a bill was signed,
 * by whom and when. Signing fills the lowest unsigned level, withdrawing removes the highest
 * signed one, and the status view pairs the two lists. The functions tell the user what happened
 * through message boxes; the two changing functions return 1 only when the flow is fully passed or
 * fully undone, and 0 otherwise.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// The check flow: the levels of a flow (Xt_CheckFlow: HModName, HFlowID, HLevel, HUserName)
    /// are signed one after another by their users (Xt_CheckFlowRecord).
    /// </summary>
    public static partial class ClsPub
    {
        /// <summary>
        /// Returns null if the query fails, and the callers then give up (0 or no message).
        /// </summary>
        static DataTable Levels(string sModName, int iFlowID) =>
            new SQLHelper.ClsCN().Query("select HLevel, HUserName from Xt_CheckFlow where HModName=@p0 and HFlowID=@p1 order by HLevel", sModName, iFlowID)?.Tables[0];

        /// <summary>
        /// A null bill number is matched as an empty string, here and in the insert and delete
        /// below.
        /// </summary>
        static DataTable Signed(string sModName, long lInterID, string sBillNo) =>
            new SQLHelper.ClsCN().Query("select HLevel, HChecker, HCheckDate from Xt_CheckFlowRecord where HModName=@p0 and HInterID=@p1 and HBillNo=@p2 order by HLevel", sModName, lInterID, sBillNo ?? "")?.Tables[0];

        /// <summary>The current user signs the next level. 1 when the flow is complete (or there is none).</summary>
        public static int Xt_BillCheckFlowStatus(long lInterID, string sBillNo, string sModName, long iFlowID, string sMainTable)
        {
            DataTable levels = Levels(sModName, (int)iFlowID), signed = Signed(sModName, lInterID, sBillNo);
            if (levels == null || signed == null) return 0;
            // The next level is the first one in HLevel order that has no signed record with the
            // same number; with levels 1, 2 and 3 and levels 1 and 3 signed, it is level 2.
            var next = levels.Rows.Cast<DataRow>().FirstOrDefault(r => !signed.Rows.Cast<DataRow>().Any(s => Pub_Class.ClsPub.isInt(s["HLevel"]) == Pub_Class.ClsPub.isInt(r["HLevel"])));
            // A flow with no levels, or with every level signed, returns 1 without writing
            // anything.
            if (next == null) return 1;
            if (Pub_Class.ClsPub.isStr(next["HUserName"]) != Pub_Class.ClsPub.CurUserName)
            {
                MessageBox.Show("当前为第" + next["HLevel"] + "级审核，应由[" + next["HUserName"] + "]审核！", "提示");
                return 0;
            }
            new SQLHelper.ClsCN().Execute("insert into Xt_CheckFlowRecord (HModName, HInterID, HBillNo, HLevel, HChecker, HCheckDate, HMainTable) values (@p0, @p1, @p2, @p3, @p4, getdate(), @p5)",
                sModName, lInterID, sBillNo ?? "", Pub_Class.ClsPub.isInt(next["HLevel"]), Pub_Class.ClsPub.CurUserName, sMainTable);
            // Returns 1 only after signing the last row of the flow; after an earlier level it
            // shows a message and returns 0, the same value a refusal gives.
            if (levels.Rows.IndexOf(next) == levels.Rows.Count - 1) return 1;
            MessageBox.Show("第" + next["HLevel"] + "级审核完成！", "提示");
            return 0;
        }

        /// <summary>The current user withdraws the last signed level. 1 when no level stays signed.</summary>
        public static int Xt_BillCheckFlowStatusback1(long lInterID, string sBillNo, string sModName, long iFlowID, string sMainTable)
        {
            DataTable signed = Signed(sModName, lInterID, sBillNo);
            if (signed == null) return 0;
            if (signed.Rows.Count == 0) return 1;
            // The withdrawn record is the last one in HLevel order, and only the user who signed
            // it may withdraw it.
            DataRow last = signed.Rows[signed.Rows.Count - 1];
            if (Pub_Class.ClsPub.isStr(last["HChecker"]) != Pub_Class.ClsPub.CurUserName)
            {
                MessageBox.Show("第" + last["HLevel"] + "级由[" + last["HChecker"] + "]审核，不能反审核！", "提示");
                return 0;
            }
            new SQLHelper.ClsCN().Execute("delete from Xt_CheckFlowRecord where HModName=@p0 and HInterID=@p1 and HBillNo=@p2 and HLevel=@p3", sModName, lInterID, sBillNo ?? "", Pub_Class.ClsPub.isInt(last["HLevel"]));
            // Withdrawing the only signed level returns 1, which means no signature remains.
            if (signed.Rows.Count == 1) return 1;
            MessageBox.Show("第" + last["HLevel"] + "级反审核完成！", "提示");
            return 0;
        }

        /// <summary>Shows each level of the flow with who signed it and when.</summary>
        public static void Xt_BillCheckFlowStatusNow(string sModName, long lInterID, string sBillNo, long iFlowID, string sCaption, long iAuto, string sMainTable)
        {
            DataTable levels = Levels(sModName, (int)iFlowID), signed = Signed(sModName, lInterID, sBillNo);
            if (levels == null || signed == null) return;
            string text = string.Join("\n", levels.Rows.Cast<DataRow>().Select(l =>
            {
                DataRow s = signed.Rows.Cast<DataRow>().FirstOrDefault(x => Pub_Class.ClsPub.isInt(x["HLevel"]) == Pub_Class.ClsPub.isInt(l["HLevel"]));
                // A level with no record shows the not-signed text; with no levels at all, the
                // text is empty and the fallback message is shown instead.
                return "第" + l["HLevel"] + "级 " + l["HUserName"] + "：" + (s == null ? "未审核" : s["HChecker"] + " " + Pub_Class.ClsPub.isStrNull(s["HCheckDate"]));
            }));
            MessageBox.Show(text == "" ? "没有设置审核流程" : text, "审核状态");
        }
    }
}
