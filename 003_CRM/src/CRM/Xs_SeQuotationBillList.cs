/*
 * Shows sales quotation bills in a grid with one row per bill line, and acts on the bill in the
 * selected row. After the form loads, timer2 fires once and opens the query-condition dialog; on
 * OK it turns on timer1, whose tick reapplies the saved column layout and calls Display. The
 * Refresh button and the edit form's change prompt reuse the same timer1 path. Display runs the
 * condition's SQL, binds the result to grdMain, then colours rows, updates the count labels and
 * rebuilds the totals in grdSum through oSumGrid. Open, delete, check and uncheck all read the
 * hmainid cell of the current row and reload that bill through ClsXs_SeQuotationBill before
 * acting.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;

using Pub_Class;
using SQLHelper;
using DBUtility;

using grproLib;
using System.Diagnostics;

using Model;
using DAL;
using BLL;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    /// <summary>
    /// 单据列表
    /// </summary>
    public partial class Xs_SeQuotationBillList : Form
    {
        public Xs_SeQuotationBillList()
        {
            InitializeComponent();
        }
        
        #region 变量

        /// <summary>
        /// Passed as sBillName to the print-template picker in yl_Click.
        /// </summary>
        public const string ModName = "1410";
        /// <summary>
        /// Right names for ClsPub.Security_Log: deletion tests the Edit name, and both checking and
        /// unchecking test the Check name.
        /// </summary>
        public const string ModRightName = "Xs_SeQuotationBill";                        //销售报价单
        public const string ModRightNameEdit = "Xs_SeQuotationBill_Edit";         //销售报价单
        public const string ModRightNameCheck = "Xs_SeQuotationBill_Check";         //销售报价单
        public const string ModRightNameClose = "Xs_SeQuotationBill_Close";         //销售报价单
        public const string ModRightNameDelete = "Xs_SeQuotationBill_Delete";         //销售报价单

        /// <summary>
        /// Given to the condition dialog, and used as the result table name when Display runs the
        /// query.
        /// </summary>
        public string ViewName = "h_v_Xs_SeQuotationBillTitleList";
        public string ModCaption = "销售报价单列表";
        private ClsXs_SeQuotationBill oBill = new ClsXs_SeQuotationBill();        

        /// <summary>
        /// Fills grdSum with column totals; Load must attach grdMain and grdSum to it before Total
        /// runs.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// Replaced by a new dialog in Load, cx_Click and timer2_Tick; Display and GraphLine read
        /// its SqlStr, frozen-column and completion fields, so it must be set before either runs.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;

        /// <summary>
        /// Keeps the last edit form opened, so Sub_ShowBill can read BillChange after the modal
        /// dialog closes.
        /// </summary>
        public Xs_SeQuotationBill oFrm;

        /// <summary>
        /// Created anew by Sub_SetReport for each preview.
        /// </summary>
        private GridppReport Report;
        #endregion

        #region 方法
        /// <summary>
        /// 刷新gri
        /// </summary>
        private void initGrid()
        {
            // Applies the column layout stored under this form's Name, the same key that bclk and
            // mrlk use.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// 显示gri 过滤
        /// </summary>
        private void Display()
        {
            ClsCN clsSql = new ClsCN();
            DataSet odata;
            string sSQl = "";
            string sCondition = "";

            // An empty SqlStr, such as from a dialog that was never confirmed, leaves the grid as
            // it was.
            if (frmCondition.SqlStr.Trim().Length == 0)
                return;

            // Sorting by bill number descending, then by hsubid, keeps each bill's lines next to
            // each other. With SqlStr "select ... where X", the query becomes "select ... where X
            // order by 单据号 desc,hsubid".
            sSQl = frmCondition.SqlStr + sCondition + " order by 单据号 desc,hsubid ";
            // A null DataSet means the query gave no result; sExeReturnInfo is appended to the
            // message shown.
            odata = clsSql.RunProcReturn(sSQl, this.ViewName, ref ClsPub.sExeReturnInfo);
            if (odata == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before rebinding; DisplayGrid then receives the
            // frozen-column count typed in the dialog.
            Xt_BaseBillFun.CancelFrozenCol(this.grdMain);             //去冻结列

            grdMain.DataSource = odata.Tables[0].DefaultView;

            //建立需汇总的列

            string sCol1 = "";
            // GetTotalCols gives a comma-separated list of column names to sum; for example, "A,B"
            // splits into two entries for BuildTotalCols.
            sCol1 = Gy_BaseFun.GetTotalCols(odata);
            string[] sCols1 = sCol1.Split(System.Convert.ToChar(","));

            oSumGrid.BuildTotalCols(sCols1);            

            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string hComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, hComplete, iFrozenCol);

            // Both calls work on the newly bound rows, so they must follow the DataSource
            // assignment.
            GraphLine();                          //设置颜色            
            Total();                              //画出合计
        }
        #endregion

        #region 事件
        //刷新
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the reload runs once per enable instead of every interval; any
            // caller that wants a reload only sets Enabled to true.
            timer1.Enabled = false;

            initGrid();
            Display();
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        //刷新
        private void sx_Click(object sender, EventArgs e)
        {
            // The reload happens on the next timer1 tick with the current condition, not here.
            timer1.Enabled = true;
        }
        //单据
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        /// <summary>
        /// 显示单据
        /// </summary>
        private void Sub_ShowBill()
        {
            long lInterID = 0;

            if (grdMain.CurrentRow == null)
                return;
            // The hmainid cell identifies the bill; a row whose value converts to 0 is ignored.
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0)
                return;

            ClsXs_SeQuotationBill OldBill = new ClsXs_SeQuotationBill();
            // The bill is reloaded by its id instead of being read from the grid row.
            if (OldBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Xs_SeQuotationBill();
                // The edit form receives the loaded bill through BillOld and the status
                // ModifyByList; xz_Click sets neither.
                oFrm.BillStatus = ClsPub.Enum_BillStatus.ModifyByList;
                oFrm.BillOld = OldBill;

                oFrm.ShowDialog();

                // The refresh goes through timer1, so the grid reloads after this handler returns.
                if (oFrm.BillChange)
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        timer1.Enabled = true;
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            OldBill = null;
        }

        /// <summary>
        /// 取列
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }        

        private void Xs_SeQuotationBillList_Load(object sender, EventArgs e)
        {
            // Created here so frmCondition is not null when Display or GraphLine run; timer2 later
            // replaces it with the dialog actually shown.
            frmCondition = new frmBillQueryCondition_New();

            this.Text = this.ModCaption;
            lblCaption.Text = this.ModCaption;

            // Must be wired before any Total call.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            initGrid();           
        }
        
        /// <summary>
        /// 显示单据
        /// </summary>
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
       
        //条件管理.查询
        private void cx_Click(object sender, EventArgs e)
        {

            // Each query gets a fresh dialog; only an OK result, signalled through Tag, triggers
            // Display.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();

            if (frmCondition.Tag.ToString() == "OK")
                Display();
        }
        /// <summary>
        /// 设置过滤条件
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag is cleared so that a dialog closed without OK is not read as confirmed.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        #region 通用-菜单处理
        private void xz_Click(object sender, EventArgs e)
        {
            // New bills open with no BillOld or status set, and the list is not refreshed
            // afterwards.
            oFrm = new Xs_SeQuotationBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            // Deletion is gated by the Edit right name.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
                return;
            long lInterID = 0;

            if (grdMain.CurrentRow == null)
                return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0)
                return;

            ClsXs_SeQuotationBill OldBill = new ClsXs_SeQuotationBill();
            if (OldBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A non-empty HChecker marks the bill as checked, and checked bills are
                    // refused here.
                    if (OldBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }

                    // On failure the reason is in sExeReturnInfo, and the grid is not refreshed.
                    if (!OldBill.DeleteBill(OldBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
                        return;
                    }

                    // Requeries with the current condition so that the deleted bill's rows
                    // disappear.
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            OldBill = null; 
        }
        #endregion

       
        #endregion
        
       
       
        
       

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the dialog appears only on the first tick; the designer enables
            // timer2, so this runs soon after the form shows.
            timer2.Enabled = false;
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();

            if (frmCondition.Tag.ToString() == "OK")
                timer1.Enabled = true;
        }
        #region grd列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths under this.Name, which initGrid reads back.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion
        #region 间隔行变色
        private void GraphLine()
        {
            // The helper receives the bill and line id columns and the completion filter, and
            // returns hCount by reference.
            int iCol1 = Fun_GetCol("hmainid");
            int iCol2 = Fun_GetCol("hsubid");

            string hComplete = frmCondition.cmbHComplete.Text;

            long hCount = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iCol1, iCol2, hComplete, ref hCount);

            // lbldj shows the hCount from the helper; lbljl shows the raw row count, which
            // includes every line of every bill.
            lbldj.Text = "查询出 " + hCount.ToString() + " 张单据"; //单据记录总行数；
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        #endregion

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            long lInterID = 0;

            if (grdMain.CurrentRow == null)
                return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0)
                return;

            ClsXs_SeQuotationBill oBill = new ClsXs_SeQuotationBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                // Trim makes a whitespace-only HChecker count as unchecked.
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // The grid is not reloaded after checking, so the displayed status stays as queried
            // until a refresh.
            if (oBill.CheckBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

            return;
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Unchecking uses the same Check right name as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            long lInterID = 0;

            if (grdMain.CurrentRow == null)
                return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0)
                return;

            ClsXs_SeQuotationBill oBill = new ClsXs_SeQuotationBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                // Only bills with a non-blank HChecker can be unchecked.
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill.AbandonCheck(lInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

            return;
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        #region 网格色带
        /// <summary>
        /// DataGridView变色
        /// </summary>
        private void GraphicsGrid()
        {
            // Runs on every grdMain paint, so its cost is paid on each repaint.
            Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }
        #endregion


        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrm = new Gy_OpenTmp();


            oFrm.sBillName = Xs_SeQuotationBillList.ModName;
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();

            // Only an OK choice builds and previews the report; sOpenTmp is the path of the chosen
            // template.
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(oFrm.sOpenTmp);
                this.Report.PrintPreview(true);

            }
        }
        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // Rows are pulled through FetchRecord when the report asks for them, not copied in
            // advance.
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// 列表打印
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Fills the report from the grdMain rows, using the hidden grdPrint grid and the index
            // of the HMaterID column.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, Fun_GetCol("HMaterID"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }



        /// <summary>
        /// 写hp.汇总数据
        /// </summary>
        private void Total()
        {
            // The guard skips totals when the query returned no rows or no columns, leaving grdSum
            // as it was.
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Totals are recomputed after each column resize and after each mouse release on a
            // cell.
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        #region 数据到excel
        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain, using the window title as the name.
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }
        #endregion
        #region 附件
        /// <summary>
        /// Opens the attachment of the given type for the selected bill, found through the source
        /// bill number on its lines.
        /// </summary>
        private void Show(string sType)
        {
            ClsCN cls = new ClsCN();
            DataSet ds;
            string hBillNo = "";
            long lMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lMainID == 0) return;



            // Only lines with a source bill number count, and the first returned line's
            // HSourceBillNo is used.
            ds = cls.RunProcReturn("Select * from Xs_SeQuotationBillSub Where isnull(HSourceBillNo,'')<>'' and HInterID=" + lMainID.ToString(), "Xs_SeQuotationBillSub");

            // When no such line exists, the method returns without a message.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            hBillNo = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HSourceBillNo"]);


            ClsXt_FileCtrl oFile = new ClsXt_FileCtrl();
            if (oFile.ShowBill(hBillNo, sType, ref ClsPub.sExeReturnInfo, cls))
            {
                // The file is extracted to AppPath\a, the same folder that ShowFile opens from.
                if (oFile.CompressBackFile(ClsPub.AppPath + "\\" + "a", oFile.HBillNo, sType, cls))
                    ShowFile(oFile.HFileName);
            }
            else
                MessageBox.Show("附件未找到！", "提示");

            oFile = null;




        }
        private void ShowFile(string FileName)
        {
            string FileFullName = "";
            FileFullName = ClsPub.AppPath + "\\a\\" + FileName;
            Process p = new Process();
            p.StartInfo.FileName = FileFullName;
            // Starting a document path lets the shell open the file with the program associated
            // with its type.
            p.Start();
            
        }
        /// <summary>
        /// Each attachment menu item passes its own type code to Show.
        /// </summary>
        private void 合同ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show("10");
        }

        private void 产品需求单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show("30");
        }

        private void 价格表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show("40");
        }
        #endregion
    }
}
