/*
 * Lists bills from a database view in a read-only grid with a totals row beneath it, and offers
 * toolbar actions on the selected row: open, delete, check, uncheck, flow status, print or
 * preview, Excel export, column-width storage, and attachment upload and viewing. On load the form
 * builds the condition dialog and links the totals helper to both grids. The design-time-enabled
 * timer2 then fires once, gets the query from the dialog (or uses sDlgWhere), and arms timer1,
 * whose tick rebuilds the grid layout and calls Display. Display binds the data, colours rows,
 * marks bill groups and fills the totals. Most actions read the current row's bill number and
 * report errors through the shared static Pub_Class.ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using  System.Diagnostics;

using grproLib;
using BLL;
using ClsPub = Pub_Class.ClsPub;
namespace CRM
{
    public partial class A3_SellOutBillList : Form
    {
        /// <summary>
        /// Used as the query source in Display, as the table name for the returned DataSet, and as
        /// the ViewName given to the condition dialog.
        /// </summary>
        private const String ViewName = "h_v_Kf_SellOutBillTitleList_A3";

        /// <summary>
        /// Load copies this into the window title and the caption label, replacing the designer
        /// text. It is also passed to the template dialog as sBillModel, and the Excel export uses
        /// the title as its name.
        /// </summary>
        public String ModCaption = "发货单";
        public const String ModName = "";
        public const String ModRightName = "A3_SellOutBill";
        public const String ModRightNameEdit = "A3_SellOutBill_Edit";
        public const String ModRightNameCheck = "A3_SellOutBill_Check";
        public const String ModRightNameClose = "A3_SellOutBill_Close";
        public const String ModRightNameDelete = "A3_SellOutBill_Delete";
        public const String ModRightNameMoney = "A3_SellOutBill_Money";

        public const String ModRightNameQty = "A3_SellOutBill_Qty";
        
        DAL.ClsKf_MateOutBill oBill = new DAL.ClsKf_MateOutBill();

        /// <summary>
        /// When non-empty, the condition dialog is skipped and this text is appended straight after
        /// the permission filter in "Where 1=1 ...". It must therefore start with its own
        /// conjunction, e.g. " and 客户代码='X'".
        /// </summary>
        public String sDlgWhere = "";
        /// <summary>
        /// Display and GraphLine read SqlStr, txtFrozenCol and cmbHComplete from this form, so it
        /// must exist before either runs. Load creates one, and each query replaces it.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        public A3_SellOutBill oFrm;
        /// <summary>
        /// Replaced on every print or preview by Sub_SetReport.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Load wires this to grdMain and grdSum. Display rebuilds its total columns, and Total
        /// recomputes the figures.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
       

        public A3_SellOutBillList()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // Grid layout is keyed by the form's Name. It runs at load and again before every
            // timer-driven Display.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        private void Display()
        {
            SQLHelper.ClsCN clsSqlHelper = new SQLHelper.ClsCN();
            DataSet dsTemp;
            String sSqlStr = "";

            String sBillWhere = ""; //加入权限的限制条件

            // Filled by reference with the permission restriction, which is appended to either
            // query form below.
            Xt_BaseBillFun.Sub_SQLWhere(ref sBillWhere);
               
            if (sDlgWhere == "")
            {
                // An empty dialog query leaves the grid as it was. The ordering keeps each bill's
                // detail rows together, newest bill number first.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                sSqlStr = frmCondition.SqlStr + sBillWhere + " order by 单据号 desc,hsubid ";
            }
            else//如果是对话框(如对账) 
            {
                sSqlStr = "Select * from " + ViewName + " Where 1=1 " + sBillWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            // A null DataSet only shows a message, and the previously bound rows stay on screen.
            dsTemp = clsSqlHelper.RunProcReturn(sSqlStr, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (dsTemp == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

           
            // Frozen columns are released before rebinding. DisplayGrid then freezes them again
            // using the count typed in the condition dialog.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = dsTemp.Tables[0].DefaultView;


            //小计
            String sCols = "";
            // The totalled columns come from the returned DataSet as a comma-separated list, which
            // is split into names for the sum helper before Total runs.
            sCols = Gy_BaseFun.GetTotalCols(dsTemp);

            string[] sTotalCols = sCols.Split(Convert.ToChar(","));
           
            oSumGrid.BuildTotalCols(sTotalCols);


            Int32 iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            String sHComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol);
            // Any row whose 退回人 cell is not empty is drawn in red.
            int iJuge = Fun_GetCol("退回人");
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[iJuge].Value) != "")
                {
                    grdMain.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            // Bill marking and the totals both need the freshly bound rows, so they run last.
            GraphLine();
            Total();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one reload.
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
            // Refresh only re-arms timer1, so on the next tick the grid is re-laid out and the
            // last dialog query runs again.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        private void Sub_ShowBill()
        {
            String sBillNo = "";
            if (grdMain.CurrentRow == null) return;
            // The hmainid cell is read as text and used as the key for loading the bill.
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillNo == "") return;

            DAL.ClsA3_SellOutBill oModel = new DAL.ClsA3_SellOutBill();

            if (oModel.ShowBill(sBillNo, ref  Pub_Class.ClsPub.sExeReturnInfo))
            {
                oFrm = new A3_SellOutBill();
                // The bill opens modally in browse mode. BillChange is read only after the dialog
                // closes.
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oModel;
                oFrm.ShowDialog();

                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The reload is deferred to timer1 rather than called directly.
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oModel = null;
        }
        private int Fun_GetCol(String sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void A3_SellOutBillList_Load(object sender, EventArgs e)
        {           
            // When sDlgWhere is set, timer2 keeps this instance, so its default frozen-column and
            // completion values drive Display.
            frmCondition = new frmBillQueryCondition_New();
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
            frmCondition = new frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // SetCondition clears Tag, so only a dialog that sets Tag to "OK" leads to a query.
            if (frmCondition.Tag.ToString() == "OK") Display();
        }
        public void SetCondition(frmBillQueryCondition_New frmCondition, String ViewName, String Name)
        {
            // Resets the dialog's result flag and tells it which view and which form name to build
            // conditions for.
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

        private void Sub_DeleteBill()
        {
            long ClngBillID = 0;
            if (grdMain.CurrentRow == null) return;
            // Reads the internal id from hmainid. A zero id ends the delete without a message.
            ClngBillID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (ClngBillID == 0) return;

            DAL.ClsKf_MateOutBill oModel = new DAL.ClsKf_MateOutBill();
            if (oModel.ShowBill(ClngBillID, ref  Pub_Class.ClsPub.sExeReturnInfo))
            {
                // Deletion is refused when the loaded status exceeds 1 (e.g. status 2) or when any
                // checker name is recorded. Only after both checks does the user get the
                // confirmation prompt.
                if (oModel.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oModel.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (!oModel.DeleteBill(oModel.omodel.HInterID, ref  Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    // Reloads directly, without initGrid, so the current column layout is kept.
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs once after the form appears. With sDlgWhere set, it loads immediately without
            // asking for conditions.
            timer2.Enabled = false;

            if (sDlgWhere == "")
            {
                frmCondition = new frmBillQueryCondition_New();

                SetCondition(frmCondition, ViewName, this.Name);
                frmCondition.ShowDialog();
                if (frmCondition.Tag.ToString() == "OK") timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under this form's name. The default-width button
            // restores the stored default layout for the same name.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void GraphLine()
        {
            int iMainIDCol;
            int iSubIDCol;

            iMainIDCol = this.Fun_GetCol("hmainid");
            iSubIDCol = this.Fun_GetCol("hsubid");
            String sHComplete = frmCondition.cmbHComplete.Text;
            Int64 HBillCount = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iMainIDCol, iSubIDCol, sHComplete, ref HBillCount); //标记单据,如果有合并单据,同一张单据只有一个错,下面合并行会标记出来


            // HBillCount comes back by reference from GraphLine and counts distinct bills, while
            // the second label counts grid rows. For example, 3 bills with 7 detail rows give "查询出
            // 3 张单据" and "共有 7 条记录".
            this.lbldj.Text = "查询出 " + HBillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        private void Sub_CheckBill()
        {
            String sBillNo = "";
            String sCusNO = "";
            String sInBillNo = "";
            long lCheckID = 0;
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            sInBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("内部编号")].Value);
            sCusNO = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("客户代码")].Value);
            // A zero HCheckerID opens the check form at the first level (Check1). Any other value
            // opens it at the second level (Check2).
            lCheckID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HCheckerID")].Value);
            if (sBillNo == "") return;
            A3_SellOutBill_CheckExtend frmCheck = new A3_SellOutBill_CheckExtend();
            frmCheck.SeBillNo = sBillNo;
            frmCheck.sHInnerBillNo  = sInBillNo;
            frmCheck.HCusNumber = sCusNO;
            // The check date defaults to today as a short date string.
            frmCheck.HCommDate = DateTime.Today.ToShortDateString();
            if (lCheckID == 0)
            {
                frmCheck.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Check1;

            }
            else
            {
                frmCheck.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Check2;
            }
            // The check form is shown modeless, so this list is not reloaded when checking
            // finishes.
            frmCheck.Show();
          
          
        }
        private void Sub_AbandonCheck()
        {
            String sBillNo = "";
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "") return;

            // Unchecking passes only the selected bill number, together with fixed flow codes.
            DBUtility.ClsPub.Xt_BillCheckFlowStatusback1(0, sBillNo, "ASE02", 0, "A3_SeOutBill");

        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
      
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the grid, so the drawing in GraphicsGrid must stay cheap.
            GraphicsGrid();
        }
        private void Total()
        {
            //小计
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Recomputed after column resizing and mouse-up so the sum grid stays aligned with the
            // main grid.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog only. Its result is not used here.
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();

            // Printing happens only when the template dialog returns OK, using the file it
            // selected. Preview follows the same path.
            if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();

            if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
      
        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created each time, and the fetch handler is attached to that
            // new instance.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Supplies the report's records from grdMain, with the hidden grdPrint grid passed
            // along for the fill.
            Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 0);
        }
        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        private void status_Click(object sender, EventArgs e)
        {
            String sBillNo = "";
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "") return;

            // Shows the check-flow status for the selected bill number.
            DBUtility.ClsPub.Xt_BillCheckFlowStatusNow("ASE02", 0, sBillNo, 0, "", 0, "A3_SeOutBill");
            
        }

        private void Loading_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();

            SQLHelper.ClsCN CN = new SQLHelper.ClsCN();
            ClsXt_FileCtrl oModel = new ClsXt_FileCtrl();

            FileDialog.Filter = "所有文件|*.*";

            String sBillNo = "";
            // The bill number is checked before the file dialog opens. With no selected row or an
            // empty number, no dialog appears.
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "") return;

            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                if (FileDialog.FileName != "")
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(FileDialog.FileName);

                    // The record takes the size, extension, full local path and name from the
                    // chosen file, and is filed under type "20".
                    oModel.HFileSize = fi.Length;
                    oModel.HFileType = fi.Extension;
                    oModel.HPath = fi.FullName;
                    oModel.HFileName = fi.Name;
                    oModel.HRemark = "";
                    oModel.HBillNo = sBillNo;
                    oModel.HBillType = "20";
                    // The record is added first, then the file content is stored on the same
                    // connection. Success is shown only when both return true. If only the storage
                    // step fails, no message appears.
                    if (oModel.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo, CN))
                    {
                        if (oModel.CompressFile(FileDialog.FileName, "Xt_Accessories", "HFile", sBillNo, oModel.HBillType.ToString(), CN))
                        {
                            MessageBox.Show("上传成功!", "提示");
                        }
                    }
                    else
                    {
                        MessageBox.Show("上传失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        private void ck_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN CN = new SQLHelper.ClsCN();

            String sBillNo = "";
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "") return;


            ClsXt_FileCtrl oModel = new ClsXt_FileCtrl();
            // Looks up the type "20" attachment of the selected bill, extracts it under AppPath\a,
            // and opens it by its stored file name.
            if (oModel.ShowBill(sBillNo, "20", ref Pub_Class.ClsPub.sExeReturnInfo, CN))
            {
                if (oModel.CompressBackFile(Pub_Class.ClsPub.AppPath + "\\a", oModel.HBillNo, "20", CN))
                {
                    ShowFile(oModel.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }

            oModel = null;
        }

       

        /// <summary>
        /// Same lookup, extract and open sequence as above, with the attachment type supplied by
        /// the caller. The four attachment menu items pass "10", "30", "40" and "20".
        /// </summary>
        void Show(String sType)
        {
            SQLHelper.ClsCN CN = new SQLHelper.ClsCN();

            String sBillNo = "";
            if (grdMain.CurrentRow == null) return;
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "") return;


            ClsXt_FileCtrl oModel = new ClsXt_FileCtrl();
            if (oModel.ShowBill(sBillNo, sType, ref Pub_Class.ClsPub.sExeReturnInfo, CN))
            {
                if (oModel.CompressBackFile(Pub_Class.ClsPub.AppPath + "\\a", oModel.HBillNo, sType, CN))
                {
                    ShowFile(oModel.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }

            oModel = null;
        }

        void ShowFile(String FileName)
        {
            String sPath = "";
            // Both paths are normalised, and any name that resolves outside AppPath\a is refused.
            // For example, "..\x.exe" resolves to the parent folder, fails StartsWith, and shows
            // the not-found message.
            String sDir = System.IO.Path.GetFullPath(Pub_Class.ClsPub.AppPath + "\\a\\");
            sPath = System.IO.Path.GetFullPath(sDir + FileName);
            if (!sPath.StartsWith(sDir, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("附件未找到！", "提示");
                return;
            }
            System.Diagnostics.Process p = new Process();

            p.StartInfo.FileName = sPath;
            p.Start();
        }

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

        private void 担保ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show("20");
        }

        
    }
}
