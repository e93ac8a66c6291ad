/*
 * Lists receipt bills from a database view in grdMain, keeps a sum row in grdSum, and lets the
 * user query, refresh, delete, check, confirm, export and print the listed bills. Startup runs
 * through two timers: timer2 fires once after the form opens, shows the query dialog (or skips it
 * when sDlgWhere is preset), then arms timer1, whose tick rebuilds the grid and calls Display.
 * Display loads the rows, binds them, applies the saved layout, draws bill separator lines,
 * updates the count labels and recomputes totals. Confirm and unconfirm write to a separate extend
 * table keyed by the selected row's value, using HBool that ShowDate sets just before each write.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using BLL;

namespace CRM
{
    public partial class A3_ReceiveBillList : Form
    {
        /// <summary>
        /// Database view that supplies the list rows; also passed to the query dialog so it builds
        /// its SQL against the same view.
        /// </summary>
        private const string ViewName = "h_v_Kf_SellOutBillList_A3";
        private const string ModCaption = "收款单";
        public const string ModName = "";
        /// <summary>
        /// Right names are public so other code can test the same permissions; ModRightName is also
        /// passed to the check, uncheck and status calls.
        /// </summary>
        public const string ModRightName = "A3_ReceiveBill";
        public const string ModRightNameEdit = "A3_ReceiveBill_Edit";
        public const string ModRightNameCheck = "A3_ReceiveBill_Check";
        public const string ModRightNameClose = "A3_ReceiveBill_Close";
        public const string ModRightNameDelete = "A3_ReceiveBill_Delete";
        public const string ModRightNameMoney = "A3_ReceiveBill_Money";
        public const string ModRightNameQty = "A3_ReceiveBill_Qty";

        ClsKf_MateOutBill oBill = new ClsKf_MateOutBill();

        /// <summary>
        /// Created in Load and again for each query dialog; Display and GraphLine read its SqlStr,
        /// txtFrozenCol and cmbHComplete, so it must exist before either runs.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;

        /// <summary>
        /// Set by ShowDate: true when the extend table already has a row for the bill, so confirm
        /// and unconfirm update that row instead of inserting one.
        /// </summary>
        public bool HBool = false;

        private grproLib.GridppReport Report;

        /// <summary>
        /// When not empty, startup skips the query dialog and Display queries the view directly,
        /// appending this text after the common where clause, so it must start with its own " and
        /// ...".
        /// </summary>
        public string sDlgWhere = "";

        /// <summary>
        /// Holds references to grdMain and grdSum, assigned in Load, and computes the sum row from
        /// the columns given to BuildTotalCols.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();//控制表格的显示

        public A3_ReceiveBillList()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// Queries the rows and rebinds grdMain; on a blank dialog query or a null result it
        /// returns early and leaves the current grid contents as they are.
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            System.Data.DataSet dd;
            string sqlstr = "";
            string sWhere = "";

            // sWhere receives a shared filter that is added to both query forms below.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sWhere);

            if (sDlgWhere == "")
            {
                // No query text means the dialog was never confirmed, so nothing is loaded.
                if (frmCondition.SqlStr.Trim().Length == 0)
                    return;

                sqlstr = frmCondition.SqlStr + sWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                sqlstr = "Select * from h_v_Kf_SellOutBillList_A3 Where 1=1 " + sWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            dd = oCN.RunProcReturn(sqlstr, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);

            // A null DataSet is how the call reports failure; the message appends the error text
            // it returned through sExeReturnInfo.
            if (dd == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);

                return;
            }

            // Frozen columns are released before rebinding, so the new column set can be frozen
            // afresh by DisplayGrid below.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = dd.Tables[0].DefaultView;

            // 用于显示,上选合计
            string sColsum = "";
            // The result set decides which columns get totals; the comma separated list is split
            // into names for the sum grid.
            sColsum = DBUtility.Gy_BaseFun.GetTotalCols(dd);
            oSumGrid.BuildTotalCols(sColsum.Split(Convert.ToChar(",")));


            // A non numeric frozen column entry is converted by isInt rather than parsed directly,
            // so typed text does not throw here.
            int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sHComplete = "";
            sHComplete = frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol);


            //总计差异
            GraphLine();

            //合计行
            Total();
        }


        /// <summary>
        /// The timer is switched off first so the reload runs once per arming; sx_Click and
        /// timer2_Tick arm it again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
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
        }

        /// <summary>
        /// Returns the grid column index for a column name; every row lookup in this form goes
        /// through it.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// Sets the caption from ModCaption, replacing the designer title, and links the sum helper
        /// to both grids before any data is loaded.
        /// </summary>
        private void A3_ReceiveBillList_Load(object sender, EventArgs e)
        {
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


        /// <summary>
        /// Display runs only when the dialog leaves "OK" in its Tag; SetCondition clears the Tag
        /// first, so closing it any other way does nothing.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";

            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Reads hmainid from the current row; an empty row or id 0 ends the method silently.
        /// </summary>
        private void Sub_DeleteBill()
        {
            long lHMainID = 0;
            if (grdMain.CurrentRow == null)
                return;

            lHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lHMainID == 0)
                return;

            // A new bill object is created for each deletion, so its omodel holds only the bill
            // loaded by ShowBill below.
            DAL.ClsKf_MateOutBill oBill = new DAL.ClsKf_MateOutBill();//所有表头处理类都通过同一个接口

            if (oBill.ShowBill(lHMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                // Bills with status above 1 or with a checker name set are refused before the user
                // is asked to confirm.
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }

                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }

                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if ((oBill.DeleteBill(oBill.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo)) == false)
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        // After a successful delete the list is queried again with the same
                        // conditions, so the removed rows disappear.
                        Display();
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// Runs once after the form opens because it disables itself first; the grid is only loaded
        /// when the dialog returns "OK" or sDlgWhere already supplies a filter.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;

            if (sDlgWhere == "")
            {
                frmCondition = new DBUtility.frmBillQueryCondition_New();

                SetCondition(frmCondition, ViewName, this.Name);

                frmCondition.ShowDialog();

                if (frmCondition.Tag.ToString() == "OK")
                {
                    timer1.Enabled = true;
                }
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Passes the hmainid and hsubid column positions so the shared routine can mark where one
        /// bill's rows end; it returns the number of bills through iMainRow, e.g. 3 bills spread
        /// over 10 rows give labels of 3 bills and 10 records.
        /// </summary>
        private void GraphLine()
        {
            int iHMainID_Pos = Fun_GetCol("hmainid");
            int iHSubID_Pos = Fun_GetCol("hsubid");
            string sHComplete = frmCondition.cmbHComplete.Text;

            long iMainRow = 0;   //用来统计当前查询出多少张单据

            DBUtility.Xt_BaseBillFun.GraphLine(this.grdMain, iHMainID_Pos, iHSubID_Pos, sHComplete, ref iMainRow);

            this.lbldj.Text = "查询出 " + iMainRow.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Reads the bill number from the current row and hands it to the shared check flow with
        /// interior id 0 and hClosed 0; an empty row or bill number returns without calling it.
        /// </summary>
        private void Sub_CheckBill()
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
                return;

            int hClosed = 0;

            //hInterID,sBillNo,按钮,流程状态,内控类别
            if (DBUtility.ClsPub.Xt_BillCheckFlowStatus(0, sBillNo, "AYS01", hClosed, ModRightName) == 1)
            {
            }
        }

        /// <summary>
        /// Same lookup as Sub_CheckBill, but calls the reverse flow to withdraw the check.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
                return;

            int hClosed = 0;

            if (DBUtility.ClsPub.Xt_BillCheckFlowStatusback1(0, sBillNo, "AYS01", hClosed, ModRightName) == 1)
            {
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        #region 网格加线
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }
        #endregion

        /// <summary>
        /// Grid lines are redrawn on every paint, so they follow scrolling and resizing.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Skips the sum row when there are no rows or no columns; otherwise SetGridsum must run
        /// before Total.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count == 0)
                return;
            if (grdMain.ColumnCount <= 0)
                return;
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }



        /// <summary>
        /// Totals are recomputed after column resizes and mouse selections so the sum row stays
        /// aligned with grdMain and follows the selection.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// Opens the print template dialog for this module without printing; dy and yl use the same
        /// dialog and act only when it returns Apply.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = "";
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = "";
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();

            if (oTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.Apply)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = "";
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();

            if (oTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.Apply)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Called by the report when it needs data; rows are taken from grdMain, with grdPrint
        /// passed as a hidden helper grid.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }


        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void xc_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// The hmainid value of the current row is used as the key into the extend table; ShowDate
        /// must run first so Sub_Save_FQR knows whether to update or insert.
        /// </summary>
        private void fqr_Click(object sender, EventArgs e)
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillNo == "")
                return;

            this.ShowDate(sBillNo);
            Sub_Save_FQR(sBillNo);
        }

        private void qr_Click(object sender, EventArgs e)
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillNo == "")
                return;

            this.ShowDate(sBillNo);
            Sub_Save_QR(sBillNo);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Checks whether the extend table has a row for the key and stores the answer in HBool; if
        /// the query throws, a message is shown and HBool keeps its previous value.
        /// </summary>
        public void ShowDate(string sBillNo)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            try
            {
                System.Data.DataSet dd;
                dd = oCN.RunProcReturn("Select * from A3_ReceiveBill_Extend Where HBillNo_A3='" + SqlText(sBillNo) + "'", "A3_ReceiveBill_Extend");


                if (dd.Tables[0].Rows.Count == 0)
                {
                    HBool = false;
                }
                else
                {
                    HBool = true;
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show("单据未找到，原因： " + err.Message, "提示");
            }
        }

        /// <summary>
        /// Records the current user and server time as the confirmer, updating the existing row or
        /// inserting a new one depending on HBool.
        /// </summary>
        private void Sub_Save_QR(string HBillNo_A3)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            try
            {
                if (HBool == true)
                {
                    oCN.RunProc("update A3_ReceiveBill_Extend set HQRMaker='" + SqlText(Pub_Class.ClsPub.CurUserName) + "', HQRDate=getdate()  where HBillNo_A3='" + SqlText(HBillNo_A3) + "'");
                }
                else
                {
                    oCN.RunProc("Insert into A3_ReceiveBill_Extend  (HBillNo_A3,HQRMaker,HQRDate) values('" + SqlText(HBillNo_A3) + "','" + SqlText(Pub_Class.ClsPub.CurUserName) + "',getdate())");
                }
                MessageBox.Show("确认成功！", "提示");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("确认失败，原因： " + err.Message, "提示");
            }
        }

        /// <summary>
        /// Clears the confirmer and date; when no row exists it still inserts one with empty
        /// values, so later confirms take the update path.
        /// </summary>
        private void Sub_Save_FQR(string HBillNo_A3)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            try
            {

                if (HBool == true)
                {
                    oCN.RunProc("update A3_ReceiveBill_Extend set HQRMaker='', HQRDate=null  where HBillNo_A3='" + SqlText(HBillNo_A3) + "'");
                }
                else
                {
                    oCN.RunProc("Insert into A3_ReceiveBill_Extend  (HBillNo_A3,HQRMaker,HQRDate) values('" + SqlText(HBillNo_A3) + "','',null)");
                }
                MessageBox.Show("反确认成功！", "提示");
            }
            catch (System.Exception err)
            {
                MessageBox.Show("反确认失败，原因： " + err.Message, "提示");
            }
        }

        /// <summary>
        /// Shows the current check flow status for the bill number in the selected row; an empty
        /// row or bill number does nothing.
        /// </summary>
        private void status_Click(object sender, EventArgs e)
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
                return;

            DBUtility.ClsPub.Xt_BillCheckFlowStatusNow("AYS01", 0, sBillNo, 0, "", 0, ModRightName);

        }

        private void toolStripSeparator11_Click(object sender, EventArgs e)
        {

        }
    }

}
