using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// Shared state and helpers of the bill forms: the signed-in user, the last error text of a
    /// DAL call, value converters, bill numbering, rights and grid column hiding.
    /// </summary>
    public static partial class ClsPub
    {
        public static string sExeReturnInfo = "";
        public static string CurUserName = "";
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        public static Color EditColor = Color.White;
        public static Color ViewColor = Color.FromArgb(236, 233, 216);
        public static string mTiShi = "提示";

        /// <summary>
        /// Every form spells add / edit / view its own way. Names that an opener hands to another
        /// form share the value the target tests; 0 is no form's view name.
        /// </summary>
        public enum Enum_BillStatus
        {
            Add = 1, AddBill, AddNew, AddStatus, BillAddFrom, BillAddNew, BillBrowse, BillModify, BillShowOld, Bill_Add,
            Bill_CloseEdit, Bill_Edit, Bill_Fst, Bill_Show, Bill_UpEdit, BrowStatus, Browers, Browse, Check1,
            Copy, CopyStatus, Edit, EditBill, EditStatus, FmStatus_Append, FmStatus_Edit, FmStatus_View,
            FromRedVouch, InitialStatus, Modify, ModifyByList, New, NotCommit, Show, Updates, Xz_Bill_Add,
            Xz_Bill_Edit, Xz_Bill_List, billAdd, billAdding, billBrow, billEdit, billOperating, bmsAdd,
            bmsDoQuit, bmsModify, bmsNormal, bmsSaveOther, bsAdd, bsEdit, bsModify, bsNone, bsSave, bsView, eAdd,
            eBrowser, enumAdd, enumShow, enumUpdate, iAddStatus, iAppend, iBrow, iModiStauts, iModify,
            iShowStatus, sbsAdd, sbsBrowser, 单据修改, 单据新增, 审核修改, 新增, 选单生成,
            查看 = eBrowser,
            billView = eBrowser,
            Editing = billOperating,
            Check2 = billOperating,
            eEdit = billOperating,
            反审 = billOperating,
            客户下单选择 = sbsBrowser,
            浏览 = NotCommit,
            sbsEdit = NotCommit,
            Null = ModifyByList,
            View = Bill_Show,
        }

        public enum Enum_OKTag
        {
            OK = 1, Ok = OK, Yes = OK, Apply = OK, ClickOK = OK, Enum_OK = OK, Enum_OKTag_Confirm = OK,
            OKTag_List = OK, bmsOK = OK, eOK = OK, sOk = OK, ztOK = OK,
        }

        public enum SecurityFlag { Modify = 1 }
        public enum SecurityLog { secBrowse = 1 }
        public enum KeyCode { VK_F6 = 117, VK_F7 = 118 }

        static readonly DateTime NoDate = new DateTime(1900, 1, 1);

        public static string isStrNull(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss");
            return v.ToString();
        }

        public static string isStr(object v) => isStrNull(v).Trim();

        public static long isLong(object v)
        {
            if (v is bool b) return b ? 1 : 0;
            return double.TryParse(isStr(v), out double d) ? (long)Math.Round(d) : 0;
        }

        public static int isInt(object v) => (int)isLong(v);

        public static double isDoule(object v)
        {
            if (v is bool b) return b ? 1 : 0;
            return double.TryParse(isStr(v), out double d) ? d : 0;
        }

        /// <summary>The number as text with that many decimals (1.5, 4 gives "1.5000").</summary>
        public static string isDoule(object v, int digits) => isDoule(v).ToString("F" + digits);

        public static float isSingle(object v) => (float)isDoule(v);

        public static bool isBool(object v)
        {
            if (v is bool b) return b;
            string s = isStr(v).ToLowerInvariant();
            return s == "true" || s == "1" || s == "是" || s == "y";
        }

        public static DateTime isDate(object v)
        {
            if (v is DateTime d) return d;
            return DateTime.TryParse(isStr(v), out d) ? d : NoDate;
        }

        /// <summary>
        /// Next bill number of a bill type from the numbering table Gy_BillCode: prefix plus the
        /// counter, zero-padded to HLength digits. bSave moves the counter on.
        /// </summary>
        public static string CreateBillCode(string sBillType, ref string sErr, bool bSave)
        {
            var cn = new SQLHelper.ClsCN();
            DataSet ds = cn.Query("select HPrefix, HLength, HCurNo from Gy_BillCode where HBillType=@p0", sBillType);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                sErr = "单据类型" + sBillType + "没有编码规则";
                return "";
            }
            DataRow r = ds.Tables[0].Rows[0];
            long no = isLong(r["HCurNo"]) + 1;
            if (bSave)
                cn.Execute("update Gy_BillCode set HCurNo=@p0 where HBillType=@p1", no, sBillType);
            return isStr(r["HPrefix"]) + no.ToString().PadLeft(isInt(r["HLength"]), '0');
        }

        public static string CreateBillCode(string sBillType, ref string sErr) => CreateBillCode(sBillType, ref sErr, true);

        /// <summary>Next internal id (HInterID) of a bill type, from the same numbering table.</summary>
        public static long CreateBillID(string sBillType, ref string sErr)
        {
            var cn = new SQLHelper.ClsCN();
            DataSet ds = cn.Query("update Gy_BillCode set HCurID=HCurID+1 where HBillType=@p0; select HCurID from Gy_BillCode where HBillType=@p0", sBillType);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                sErr = "单据类型" + sBillType + "没有编码规则";
                return 0;
            }
            return isLong(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>The server's date; a negative argument asks for date and time, otherwise the date that many days on.</summary>
        public static string GetServerDate(long iDays)
        {
            DataSet ds = new SQLHelper.ClsCN().Query("select getdate()");
            DateTime now = ds == null ? DateTime.Now : isDate(ds.Tables[0].Rows[0][0]);
            return iDays < 0 ? now.ToString("yyyy-MM-dd HH:mm:ss") : now.Date.AddDays(iDays).ToString("yyyy-MM-dd");
        }

        public static string GetServerDate() => GetServerDate(0);

        /// <summary>
        /// Whether the user holds a right (table Gy_UserRight); each check is written to Xt_SecurityLog.
        /// </summary>
        public static bool Security_Log(string sRightName, int iFlag, bool bShowMsg, string sUser)
        {
            var cn = new SQLHelper.ClsCN();
            DataSet ds = cn.Query("select count(*) from Gy_UserRight where HUserName=@p0 and HRightName=@p1", sUser, sRightName);
            bool ok = ds != null && isLong(ds.Tables[0].Rows[0][0]) > 0;
            cn.Execute("insert into Xt_SecurityLog (HUserName, HRightName, HFlag, HAllowed, HDate) values (@p0, @p1, @p2, @p3, getdate())", sUser, sRightName, iFlag, ok ? 1 : 0);
            if (!ok && bShowMsg)
                MessageBox.Show("您没有[" + sRightName + "]的权限！", mTiShi);
            return ok;
        }

        /// <summary>The file that keeps a form's hidden grid columns (written by BLL.Gy_GridView_Hide).</summary>
        public static string HideFile(string sFormName, string sAppPath) => Path.Combine(sAppPath, "Grid", sFormName + ".hide");

        public static void HideGridView(DataGridView oGrd, string sFormName, string sAppPath)
        {
            string file = HideFile(sFormName, sAppPath);
            if (!File.Exists(file)) return;
            var hidden = File.ReadAllLines(file);
            foreach (DataGridViewColumn c in oGrd.Columns)
                if (hidden.Contains(c.HeaderText)) c.Visible = false;
        }
    }
}
