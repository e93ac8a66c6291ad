/*
 * Lists bill rows from a database view in grdMain, driven by a query-condition dialog, and lets
 * the user open, add, delete, check, uncheck, preview and export bills. timer2 is enabled in the
 * designer, so it shows the condition dialog once after the form appears; on OK it enables timer1,
 * whose tick rebuilds the grid and calls Display. Display runs the dialog's SQL, binds the result,
 * then builds the total columns, draws bill lines and counts, and fills grdSum. frmCondition is
 * shared state that Display and GraphLine read, so one must exist before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Pub_Class;
using System.Security.Cryptography;
using grproLib;
using Model;
using BLL;
using System.Data.SqlClient;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Pro_DesignBlueRequestBillList : Form
    {
        /// <summary>
        /// Passed as sBillName to the print-template dialog in yl_Click.
        /// </summary>
        public const string ModName = "4720";
        public const string ModRightName = "Pro_DesignBlueRequestBill";
        public const string ModRightNameEdit = "Pro_DesignBlueRequestBill_Edit";
        public const string ModRightNameCheck = "Pro_DesignBlueRequestBill_Check";
        public const string ModRightNameClose = "Pro_DesignBlueRequestBill_Close";
        public const string ModRightNameDelete = "Pro_DesignBlueRequestBill_Delete";

        /// <summary>
        /// Used both as the result table name for the query and as the view the condition dialog
        /// builds its SQL against.
        /// </summary>
        public string ViewName = "h_v_Pro_DesignBlueRequestBillList";
        public string ModCaption = "设计图纸申请单列表";

        /// <summary>
        /// Replaced by a new dialog on load, on each query and in timer2_Tick; Display and
        /// GraphLine read SqlStr, txtFrozenCol and cmbHComplete from the latest one.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Holds the last detail form opened; Sub_ShowBill reads its BillChange flag after the
        /// modal dialog closes.
        /// </summary>
        public Pro_DesignBlueRequestBill oFrm;

        private DAL.ClsPro_DesignBlueRequestBill oBill = new DAL.ClsPro_DesignBlueRequestBill();
        /// <summary>
        /// Bound to grdMain and grdSum on load; Display must call BuildTotalCols before Total can
        /// sum anything.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Null until the first preview; Sub_SetReport replaces it each time.
        /// </summary>
        private GridppReport Report;
        public Pro_DesignBlueRequestBillList()
        {
            InitializeComponent();
        }


        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet oDs;
            string strSql = "";
            string tmpFilter = "";

            // An empty condition SQL means no query has been built, so the grid is left as it was.
            if (frmCondition.SqlStr.Trim().Length == 0)
                return;

            // Sorting by bill number descending, then hsubid, keeps each bill's detail rows next
            // to each other.
            strSql = frmCondition.SqlStr + tmpFilter + " order by 单据号 desc,hsubid ";

             // On failure the call leaves its message in ClsPub.sExeReturnInfo, which is appended
             // to the prompt below.
             oDs = oCn.RunProcReturn(strSql, ViewName, ref ClsPub.sExeReturnInfo);
            if (oDs == null)
            {
                MessageBox.Show( "没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are released before rebinding so DisplayGrid can freeze the count
            // chosen in the dialog afresh.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = oDs.Tables[0].DefaultView;


            string tmptotalCols = "";
            tmptotalCols = Gy_BaseFun.GetTotalCols(oDs);
            // For example a total-column string "a,b" splits into the two names {"a","b"} given to
            // the sum helper.
            string[] tmpcols = tmptotalCols.Split(Convert.ToChar(","));
            //合计行
            oSumGrid.BuildTotalCols(tmpcols);

            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string iHComplete = frmCondition.cmbHComplete.Text;

            // Applies saved layout for this form's name, the completion filter text and the frozen
            // column count.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, iHComplete, iFrozenCol);
            GraphLine();
            Total();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enable yields a single reload; other handlers enable timer1
            // to defer the reload to the next tick.
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
            Int64 CurRecord = 0;

            if (grdMain.CurrentRow == null) return;
            // The bill id comes from the current row's hmainid cell; a zero id stops the method.
            CurRecord = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (CurRecord == 0) return;

            DAL.ClsPro_DesignBlueRequestBill tmpBill = new DAL.ClsPro_DesignBlueRequestBill();
            // ShowBill loads the bill into tmpBill, which is then handed to the detail form as
            // BillOld in view mode.
            if (tmpBill.ShowBill(CurRecord, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Pro_DesignBlueRequestBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.View;
                oFrm.BillOld = tmpBill;
                oFrm.ShowDialog();
               
                // The list is reloaded only if the detail form reports a change and the user
                // confirms.
                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        timer1.Enabled = true;
                }
            }
            else
                MessageBox.Show("单据未找到", "提示");
            tmpBill = null;
        }

        private int Fun_GetCol(string sCol)
        {
            int iSalberCol;

            iSalberCol = Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
            return iSalberCol;
        }

        private void Pro_DesignBlueRequestBillList_Load(object sender, EventArgs e)
        {
            // Created here so Display and GraphLine have a dialog to read even before the first
            // query.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // SetCondition clears Tag, so Display runs only when the dialog sets it to "OK"; a
            // cancelled dialog leaves the grid unchanged.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
                Display(); 
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Cleared so callers can test for "OK" after the dialog closes.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Pro_DesignBlueRequestBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            // The user must pass this rights check before anything else happens.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;

            Int64 CurRecord = 0;

            if (grdMain.CurrentRow == null) return;
            CurRecord = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (CurRecord == 0) return;

            DAL.ClsPro_DesignBlueRequestBill tmpBill = new DAL.ClsPro_DesignBlueRequestBill();
            if (tmpBill.ShowBill(CurRecord, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A bill with a checker name recorded is refused.
                    if (tmpBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }

                    // Deletes by the HInterID of the loaded bill; on success Display reruns the
                    // current query to drop the row.
                    if (!tmpBill.DeleteBill(tmpBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    Display();
                }
            }
            else
                MessageBox.Show("单据未找到", "提示");
        }




        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled first so the condition dialog opens only once after the form is shown.
            timer2.Enabled = false;
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK") timer1.Enabled = true;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphLine()
        {
            int iHMainID;
            int iHSubID;
            string iHComplete;
            Int64 iCount = 0;
            iHMainID = Fun_GetCol("hmainid");
            iHSubID = Fun_GetCol("hsubid");
            iHComplete = frmCondition.cmbHComplete.Text;
            // GraphLine fills iCount with the number of bills, while RowCount counts detail rows,
            // so one bill with three lines shows 1 and 3.
            Xt_BaseBillFun.GraphLine(grdMain, iHMainID, iHSubID, iHComplete, ref iCount);

            lbldj.Text = "查询出 " + iCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void Sub_CheckBill()
        {
            Int64 CurRecord = 0;

            if (grdMain.CurrentRow == null) return;
            CurRecord = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HMainID")].Value);
            if (CurRecord == 0) return;
            int iautocheck = 0;
            // Sends the current bill id, the code "4730", an auto-check flag of 0 and the main
            // table name to the check flow.
            if (DBUtility.ClsPub.Xt_BillCheckFlowStatus(CurRecord, "", "4730", iautocheck, "Pro_DesignBlueRequestBillMain") != 1)
            { };

        }

        private void Sub_AbandonCheck()
        {
            Int64 CurRecord = 0;

            if (grdMain.CurrentRow == null) return;
            CurRecord = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HMainID")].Value);
            if (CurRecord == 0) return;
            int iautocheck = 0;

            // Same arguments as Sub_CheckBill, sent to the reverse-check flow instead.
            if (DBUtility.ClsPub.Xt_BillCheckFlowStatusback1(CurRecord, "", "4730", iautocheck, "Pro_DesignBlueRequestBillMain") != 1)
            { };
        }


        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpen = new Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();

            // A report is built and previewed only when a template was chosen with OK.
            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportFetchRecordByDataTable()
        {
            // Feeds report records from grdMain through the hidden grdPrint, passing the HMaterID
            // column index.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("HMaterID"));
        }

        /// <summary>Loads the chosen template into a new report and wires the list's record handler to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A fresh report per preview keeps exactly one FetchRecord handler; reusing Report
            // would attach the handler again.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }


        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint so the grid's custom drawing survives scrolling and resizing.
            GraphicsGrid();
        }




        private void Total()
        {
            // Totals are skipped when the grid has no rows or no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Recomputed on width changes so the sum row stays aligned with grdMain's columns.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Recomputes totals after a mouse click in a cell.
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports the grid's rows, using the form title as the name.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void status_Click(object sender, EventArgs e)
        {
            Int64 CurRecord = 0;

            if (grdMain.CurrentRow == null) return;
            CurRecord = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HMainID")].Value);
            if (CurRecord == 0) return;
            int iautocheck = 0;
            // Queries the check-flow status for the current bill with the same code and table name
            // as check and uncheck.
            DBUtility.ClsPub.Xt_BillCheckFlowStatusNow("4730", CurRecord, "", 0, "", iautocheck, "Pro_DesignBlueRequestBillMain");
        }

    }
}
