using System;
using DBUtility;
using ClsPub = Pub_Class.ClsPub;

namespace DAL
{
    /// <summary>
    /// A review (sign-off) sheet: one row per reviewed bill number (HBillNo), keyed by HItemID.
    /// HStatus is the step waiting for a signature: Steps[0] signs at status 2, Steps[1] at 3, ...;
    /// after the last step the sheet is at 99 (final). A returned sheet (HBacker) takes no signature.
    /// </summary>
    public abstract partial class ClsCheckExtend_Ctl<T> : ClsXt_BaseBill<T> where T : ClsXt_BaseBillMain, new()
    {
        protected abstract string[] Steps { get; }

        protected ClsCheckExtend_Ctl(string sTable)
        {
            BillType = "4510";
            MainTable = sTable;
            KeyField = "HItemID";
        }

        long ItemID
        {
            get => ClsPub.isLong(Member(typeof(T), "HItemID").GetValue(omodel));
            set => Member(typeof(T), "HItemID").SetValue(omodel, value);
        }

        int Status => ClsPub.isInt(Member(typeof(T), "HStatus").GetValue(omodel));

        /// <summary>Saves the sheet: a new one gets its id, an existing one (HItemID set) is rewritten.</summary>
        public override bool AddBill(ref string sErr)
        {
            if (ItemID != 0) return ModifyBill(ItemID, ref sErr);
            ItemID = ClsPub.CreateBillID(BillType, ref sErr);
            return ItemID != 0 && base.AddBill(ref sErr);
        }

        /// <summary>Signs the step the sheet of sBillNo waits for; sErr then tells the step reached.</summary>
        protected bool Sign(string sBillNo, DateTime dDate, string sNote, string sMore, object[] oMore, ref string sErr)
        {
            if (!ShowBill(sBillNo, ref sErr)) return false;
            int iStep = Status - 2;
            if (Status == 99) { sErr = "单据已经终审！"; return false; }
            if (iStep < 0 || iStep >= Steps.Length) { sErr = "单据尚未提交审核！"; return false; }
            int iNext = iStep + 1 < Steps.Length ? Status + 1 : 99;
            string s = Steps[iStep];
            object[] vals = new object[] { sBillNo, ClsPub.CurUserName, dDate.ToString("yyyy-MM-dd"), sNote, iNext, Status };
            int n = oCn.Execute("update " + MainTable + " set " + s + "=@p1, " + s + "Date=@p2, " + s + "Note=@p3, HStatus=@p4, HChecker=@p1, HCheckDate=getdate()" + sMore
                + " where HBillNo=@p0 and HStatus=@p5 and isnull(HBacker,'')=''", Concat(vals, oMore));
            if (n < 0) { sErr = oCn.LastError; return false; }
            if (n == 0) { sErr = "单据已退回或已被他人审核！"; return false; }
            if (iNext == 99 && !Final(sBillNo, ref sErr)) return false;
            string sDone = iNext == 99 ? "终审完毕！" : "审核成功！";
            if (!ShowBill(sBillNo, ref sErr)) return false;
            sErr = sDone;
            return true;
        }

        /// <summary>Runs when the last step is signed.</summary>
        protected virtual bool Final(string sBillNo, ref string sErr) => true;

        static object[] Concat(object[] a, object[] b)
        {
            object[] r = new object[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }

        /// <summary>Clears every signature: the sheet waits for its first step again.</summary>
        public override bool AbandonCheck(long lItemID, ref string sErr)
        {
            string sSet = "HChecker='', HCheckDate=null, HStatus=2";
            foreach (string s in Steps) sSet += ", " + s + "='', " + s + "Date='', " + s + "Note=''";
            return SetStatus(lItemID, sSet, "HStatus<>2", "单据未审核", ref sErr);
        }

        /// <summary>Returns the sheet (退回): HBacker signs it back.</summary>
        public bool CloseBill(string sBillNo, ref string sErr)
        {
            int n = oCn.Execute("update " + MainTable + " set HBacker=@p1, HBackDate=getdate() where HBillNo=@p0 and isnull(HBacker,'')=''", sBillNo, ClsPub.CurUserName);
            if (n < 0) { sErr = oCn.LastError; return false; }
            if (n == 0) { sErr = "单据不存在或已退回"; return false; }
            return ShowBill(sBillNo, ref sErr);
        }

        public override bool CancelClose(long lItemID, ref string sErr) =>
            SetStatus(lItemID, "HBacker='', HBackDate=null", "isnull(HBacker,'')<>''", "单据未退回", ref sErr);
    }

    /// <summary>发货评审会签表: finance, then the general manager.</summary>
    public partial class ClsA3_SellOutBill_CheckExtend_Ctl : ClsCheckExtend_Ctl<Model.ClsA3_SellOutBill_CheckExtendMain>
    {
        public ClsA3_SellOutBill_CheckExtend_Ctl() : base("A3_SellOutBill_CheckExtend") { }

        protected override string[] Steps => new[] { "HAccManager", "HLstManager" };

        public bool CheckBill(string sBillNo, DateTime dCheckDate, string sBackFlag, string sNote, ref string sErr) =>
            Sign(sBillNo, dCheckDate, sNote, "", new object[0], ref sErr);
    }

    /// <summary>产品需求评审会签表: sales manager (with the receipt), finance, general manager, production; the final signature checks the 产品需求单 of the same number.</summary>
    public partial class ClsXs_SeSampleBill_Extend_Ctl : ClsCheckExtend_Ctl<Model.ClsXs_SeSampleBill_ExtendMain>
    {
        public ClsXs_SeSampleBill_Extend_Ctl() : base("Xs_SeSampleBill_Extend") { }

        protected override string[] Steps => new[] { "HManager", "HAccManager", "HLstManager", "HProdMan" };

        public bool CheckBill(string sBillNo, double dReceiveMoney, string sReceiveStatus, string sNote, ref string sErr)
        {
            if (!ShowBill(sBillNo, ref sErr)) return false;
            if (omodel.HStatus != 2) return Sign(sBillNo, DateTime.Today, sNote, "", new object[0], ref sErr);
            return Sign(sBillNo, DateTime.Today, sNote, ", HReceiveMoney=@p6, HReceiveStatus=@p7", new object[] { dReceiveMoney, sReceiveStatus }, ref sErr);
        }

        protected override bool Final(string sBillNo, ref string sErr)
        {
            if (oCn.Execute("update Xs_SeProdPlanBillMain set HChecker=@p1, HCheckDate=getdate(), HBillStatus=2 where HBillNo=@p0 and isnull(HChecker,'')=''", sBillNo, ClsPub.CurUserName) >= 0) return true;
            sErr = oCn.LastError;
            return false;
        }
    }
}
