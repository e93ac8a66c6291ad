/*
 * Shows sales order bills from a database view in grdMain, with a totals grid in grdSum, and runs
 * actions on the selected row: open the bill, check or uncheck it, reconcile, show its flow
 * status, upload or view attachments, print, preview and export. Loading follows a fixed order.
 * timer2, enabled in the designer, fires once after the form opens and shows the condition dialog,
 * unless sDlgWhere was set beforehand. It then enables timer1, which prepares the grid and calls
 * Display. Display builds the SQL, binds the result, colours rows, draws bill separators and
 * recalculates totals. The shared state is frmCondition, which Load creates and each query
 * replaces, and Report, which Sub_SetReport builds before each print or preview.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SQLHelper;
using DBUtility;
using System.IO;
using System.Diagnostics;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class A3_SeOrderBillList : Form
    {
        /// <summary>
        /// View that Display queries directly when sDlgWhere is set. It is also passed to the
        /// condition form as its source and used as the table name of the returned DataSet.
        /// </summary>
        private const string ViewName = "h_v_Xs_SeOrderBillTitleList_A3";
        public const string ModName = "";
        /// <summary>
        /// Right name passed to the flow status call in status_Click.
        /// </summary>
        public const string ModRightName = "A3_SeOrderBill";
        public const string ModRightNameEdit = "A3_SeOrderBill_Edit";
        public const string ModRightNameCheck = "A3_SeOrderBill_Check"; 
        public const string ModRightNameClose = "A3_SeOrderBill_Close";
        public const string ModRightNameDelete = "A3_SeOrderBill_Delete";
        public const string ModRightNameMoney = "A3_SeOrderBill_Money";
        public const string ModRightNameQty   = "A3_SeOrderBill_Qty";
        /// <summary>
        /// Used as the window title, the caption label and the bill model for the print template
        /// picker.
        /// </summary>
        public string ModCaption = "销售订单";
        private DAL.ClsA3_SeOrderBill oBill=new DAL.ClsA3_SeOrderBill();
        /// <summary>
        /// Extra filter from the caller. When it is non-empty, timer2 skips the condition dialog
        /// and Display appends it after " Where 1=1 " and sqlKZ, so it must begin with its own "
        /// and ...". When it is empty, the condition form's SqlStr is used instead.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Linked to grdMain and grdSum in Load. Display gives it the columns to total, and Total
        /// redraws the sums.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        public A3_SeOrderBillList()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// Rebuilds the grid from the database. The query comes either from the condition form or
        /// from ViewName plus sDlgWhere, and both paths append the restriction that Sub_SQLWhere
        /// returns in sqlKZ.
        /// </summary>
        private void Display()
        {
            ClsCN CN = new ClsCN();
            DataSet ds;
            string SqlMain = "";
            string sqlKZ = "";
            Xt_BaseBillFun.Sub_SQLWhere(ref sqlKZ);
            if (sDlgWhere == "")
            {
                // If the condition form produced no query, the method returns and the grid keeps
                // its current contents.
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                else
                {
                    // Sorting by bill number first keeps all detail rows of one bill together, in
                    // hsubid order.
                    SqlMain = frmCondition.SqlStr + sqlKZ + " order by 单据号 desc,hsubid ";
                }
            }
            else
            {
                SqlMain = "Select * from " + ViewName + " Where 1=1 " + sqlKZ + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            // A null result means the query failed. The message appends the error text that
            // RunProcReturn wrote to sExeReturnInfo, and the old rows stay on screen.
            ds = CN.RunProcReturn(SqlMain, ViewName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before rebinding, and DisplayGrid freezes them again
            // using the count from the condition form.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = ds.Tables[0].DefaultView;
            string s = "";
            // GetTotalCols returns a comma-separated list of column names. For example, "数量,金额"
            // splits into two columns for the sum grid.
            s = Gy_BaseFun.GetTotalCols(ds);
            string[] sTotal = s.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTotal);
            int iFrozenCol;
            iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string cmbHComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, cmbHComplete, iFrozenCol);
            // Any row whose 退回人 cell is not empty is painted red.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[Fun_GetCol("退回人")].Value) != "")
                {
                    grdMain.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            // Separators and totals run last because both read the newly bound rows.
            GraphLine();
            Total();
        }
        /// <summary>
        /// Runs one reload per enable. It switches itself off first, so refresh requests elsewhere
        /// only need to set timer1.Enabled = true and the reload happens on the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.initGrid();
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
        /// <summary>
        /// Loads the bill named by the current row's hmainid and opens it modally in view mode. If
        /// the bill form reports a change and the user confirms, a reload is scheduled through
        /// timer1.
        /// </summary>
        private void Sub_ShowBill()
        {
            string sBillID = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillID = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillID == "")
            {
                return;
            }
            DAL.ClsA3_SeOrderBill oBill=new DAL.ClsA3_SeOrderBill();
          // ShowBill fills the local oBill; false means no bill with this id was found.
          if(oBill.ShowBill(sBillID,ref ClsPub.sExeReturnInfo))
          {
              oFrm = new A3_SeOrderBill();
              oFrm.BillStatus = ClsPub.Enum_BillStatus.查看;
              oFrm.BillOld  = oBill;
              oFrm.ShowDialog();
              if(oFrm.BillChange && MessageBox.Show("单据列表已经发生变化,是否刷新","提示",
                  MessageBoxButtons.OKCancel,MessageBoxIcon.Question)
                  == DialogResult.OK)
              {
                  timer1.Enabled=true;
              }
          }
          else
          {
              MessageBox.Show("单据未找到","提示");
          }          
            oBill = null;
        }
        /// <summary>
        /// All cell access in this form resolves column positions by name through this helper, so
        /// renaming a view column breaks every caller.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void A3_SeOrderBillList_Load(object sender, EventArgs e)
        {
            // A default condition form is created here because Display and GraphLine read its
            // frozen-column box and completion combo, even when sDlgWhere bypasses the dialog.
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        public frmBillQueryCondition_New frmCondition;
        public A3_SeOrderBill oFrm;
        private grproLib.GridppReport Report;
        /// <summary>
        /// Each query opens a fresh condition form. On OK it calls Display directly, so unlike the
        /// timer1 path initGrid is not run again.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName,this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }

        }
        /// <summary>
        /// Must be called before ShowDialog. Clearing Tag to "" lets callers treat anything other
        /// than "OK" as cancelled, and it keeps Tag.ToString() from failing on null.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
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

        private void Sub_DeleteBill()
        {
        }

        /// <summary>
        /// One-shot start-up step. Because it disables itself, the dialog appears only once after
        /// loading. A cancelled dialog leaves the grid empty.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                frmCondition = new frmBillQueryCondition_New();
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

        /// <summary>
        /// Saves the current column layout under this form's name. mrlk restores the default
        /// layout.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// Draws separators between bills using the hmainid and hsubid columns, and gets the number
        /// of distinct bills through CountRow. For example, 3 bills with 7 detail rows show "查询出 3
        /// 张单据" and "共有 7 条记录".
        /// </summary>
        private void GraphLine()
        {
            int iMainID, iSubID;
            iMainID = Fun_GetCol("hmainid");
            iSubID = Fun_GetCol("hsubid");
            string cmbHComplete =frmCondition.cmbHComplete.Text;
            Int64 CountRow = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iMainID, iSubID, cmbHComplete, ref CountRow);
            this.lbldj.Text = "查询出 " + CountRow + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// Opens the check form for the current bill without blocking. An HCheckerID of 0 means the
        /// bill is unchecked, so the form opens in 审核修改 mode; any other value opens it in 反审 mode.
        /// The list is not reloaded afterwards.
        /// </summary>
        private void Sub_CheckBill()
        {
            string sBillNo = "";
            string hInBit = "";
            string hCusNumber="";
            Int64 CheckerId = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            hInBit = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("内部编号")].Value);
            hCusNumber = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("客户代码")].Value);
            CheckerId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HCheckerID")].Value);
            if (sBillNo == "")
            {
                return;
            }
            Xt_CheckExtend oFrm = new Xt_CheckExtend();
            oFrm.SeBillNo = sBillNo;
            oFrm.HCusNumber = hCusNumber;
            // ToShortDateString follows the current culture's date format.
            oFrm.HCommDate = DateTime.Today.ToShortDateString();
            oFrm.sHInnerBillNo = hInBit;
            if (CheckerId == 0)
            {
                oFrm.BillStatus = ClsPub.Enum_BillStatus.审核修改;
            }
            else
            {
                oFrm.BillStatus = ClsPub.Enum_BillStatus.反审;
            }
            oFrm.Show();
        }
        /// <summary>
        /// Opens the same check form, but passes only the bill number, customer code and date, and
        /// sets no status or inner bill number.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            string sBillNo = "";
            string hCusNumber = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            hCusNumber = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("客户代码")].Value);
            if (sBillNo == "")
            {
                return;
            }
            Xt_CheckExtend oFrm = new Xt_CheckExtend();
            oFrm.SeBillNo = sBillNo;
            oFrm.HCusNumber = hCusNumber;
            oFrm.HCommDate = DateTime.Today.ToShortDateString();
            oFrm.Show();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// Separators are redrawn on every paint, so scrolling and resizing keep them in place.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// Skipped when the grid has no rows or no columns. It runs after each load, after column
        /// resizes and after mouse-up on a cell, so the sum grid stays aligned with grdMain.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Exports the visible grid, using the window title as the name.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();
        }
        /// <summary>
        /// Prints only after the user confirms a template in the picker. Report is rebuilt from
        /// that template on every print.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();
            if(oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);//设置打印模板
                this.Report.Print(true);
            }
        }
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();
            oFrm.sBillName = "";
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);//设置打印模板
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
            // A new Report object is created each time, so this handler is attached only once per
            // instance. The report pulls its records through it while printing.
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies rows from grdMain into the report, using the hidden grdPrint grid as the
            // intermediate.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }
        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void xc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the reconcile form for the current bill's hmainid with HStatus true. fgj_Click
        /// does the same with false to undo it.
        /// </summary>
        private void gj_Click(object sender, EventArgs e)
        {
            string sBillNo_a3 = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            // This row index comes from CurrentCell, while most handlers here use CurrentRow.
            sBillNo_a3 = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillNo_a3 == "")
            {
                return;
            }
            A3_SeOrderBill_Extend oFrm = new A3_SeOrderBill_Extend();
            oFrm.HBillNo_A3 = sBillNo_a3;
            oFrm.HStatus = true;
            oFrm.ShowDialog();
        }

        private void fgj_Click(object sender, EventArgs e)
        {
            string sBillNo_a3 = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo_a3 = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
            if (sBillNo_a3 == "")
            {
                return;
            }
            A3_SeOrderBill_Extend oFrm = new A3_SeOrderBill_Extend();
            oFrm.HBillNo_A3 = sBillNo_a3;
            oFrm.HStatus = false;
            oFrm.ShowDialog();
        }

        /// <summary>
        /// Shows the approval flow status for the current bill number, using type code "ASE01" and
        /// ModRightName.
        /// </summary>
        private void status_Click(object sender, EventArgs e)
        {
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
            {
                return;
            }
            DBUtility.ClsPub.Xt_BillCheckFlowStatusNow("ASE01", 0, sBillNo, 0, "", 0,ModRightName);
        }
        /// <summary>
        /// Uploads one file as an attachment of the current bill. sType is the attachment category
        /// code ("10", "30" or "40" from the menu handlers below).
        /// </summary>
        private void Loading(string sType)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            ClsCN CN = new ClsCN();
            DataSet ds = new DataSet();
            BLL.ClsXt_FileCtrl BBLL = new BLL.ClsXt_FileCtrl();
            openFile.Filter = "所有文件|*.*";
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
            {
                return;
            }
            //审核中，或已审核完毕不能上传
            ds = CN.RunProcReturn("select * from A3_SeOrderBill_CheckExtend where HBillNo='" + sBillNo.Replace("'", "''") + "' and isnull(HBacker,'')=''", "A3_SeOrderBill_CheckExtend");
            if (ds != null && ds.Tables[0].Rows.Count != 0)
            {
                MessageBox.Show("单据审核中，或审核完毕，不能上传！", "提示");
                return;
            }
            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFile.FileName != "")
            {
                FileInfo fileInfo = new FileInfo(openFile.FileName);
                
                BBLL.HFileSize = fileInfo.Length;
                BBLL.HFileType = fileInfo.Extension;
                BBLL.HPath = fileInfo.FullName;
                BBLL.HFileName = fileInfo.Name;
                BBLL.HRemark = "";
                BBLL.HBillNo = sBillNo;
                BBLL.HBillType = sType;
                // AddBill first stores the file's metadata. CompressFile then writes the content
                // into Xt_Accessories.HFile. The success message appears only when both steps
                // succeed.
                if (BBLL.AddBill(ref ClsPub.sExeReturnInfo, CN))
                {
                    if (BBLL.CompressFile(openFile.FileName, "Xt_Accessories", "HFile", sBillNo, BBLL.HBillType, CN))
                    {
                        MessageBox.Show("上传成功!", "提示");
                    }
                }
                else
                {
                    MessageBox.Show("上传失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
            
        }
        /// <summary>
        /// Finds the attachment of type sType for the current bill, extracts it under AppPath\a and
        /// opens it. If no record is found, the user sees "附件未找到！".
        /// </summary>
        private void Show(string sType)
        {
            ClsCN CN = new ClsCN();
            
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            if (sBillNo == "")
            {
                return;
            }
            BLL.ClsXt_FileCtrl BBLL = new BLL.ClsXt_FileCtrl();
            if (BBLL.ShowBill(sBillNo, sType, ref ClsPub.sExeReturnInfo, CN))
            {

                if (BBLL.CompressBackFile(ClsPub.AppPath + @"\a", BBLL.HBillNo, sType, CN))
                {
                    ShowFile(BBLL.HFileName);
                }
             
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            BBLL = null;
        }
        private void ShowFile(string FileName)
        {
            string sFile = "";
            string sDir = Path.GetFullPath(ClsPub.AppPath + @"\a\");
            // Only the file-name part of the stored name is kept. For example, "docs\contract.pdf"
            // becomes "contract.pdf" inside AppPath\a.
            sFile = Path.GetFullPath(Path.Combine(sDir, Path.GetFileName(FileName)));
            // The resolved path must lie inside AppPath\a and must not be the directory itself. An
            // empty name combines to sDir, the lengths match, and the file is rejected.
            if (!sFile.StartsWith(sDir, StringComparison.OrdinalIgnoreCase) || sFile.Length == sDir.Length)
            {
                MessageBox.Show("附件未找到！", "提示");
                return;
            }
            // Hands the extracted file to Process.Start by path.
            Process pro = new Process();
            pro.StartInfo.FileName = sFile;
            pro.Start();
        }

        /// <summary>
        /// The upload menu maps 合同 to "10", 产品需求单 to "30" and 价格表 to "40". The view menu below uses
        /// the same codes with Show.
        /// </summary>
        private void 合同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Loading("10");
        }

        private void 产品需求单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Loading("30");
        }

        /// <summary>
        /// Wired by the designer to the upload item 价格表ToolStripMenuItem, despite the shorter name.
        /// </summary>
        private void 价格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Loading("40");
        }

        private void 合同ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show("10");
        }

        private void 产品需求单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show("30");
        }

        /// <summary>
        /// Wired by the designer to the view item 价格表ToolStripMenuItem1, not to the upload item of
        /// the same name.
        /// </summary>
        private void 价格表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show("40");
        }
    }
}
