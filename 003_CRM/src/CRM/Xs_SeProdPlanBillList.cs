/*
 * Lists bills from a database view, filtered by a query-condition dialog, and lets the user open,
 * delete, un-check, print, export or view attachments for the selected row. At startup timer2
 * opens the condition dialog once; on OK it enables timer1, whose tick reinitializes grdMain and
 * calls Display. Display runs the dialog's SqlStr against ViewName, binds the result, marks
 * returned rows red, then fills the count labels (GraphLine) and the total row (Total, through
 * oSumGrid linking grdMain and grdSum). Most row actions read the hidden hmainid cell of the
 * current row and reload the bill through ClsXs_SeProdPlanBill before acting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using Pub_Control;
using SQLHelper;
using DAL;
using BLL;
using System.Data.Sql;
using System.Data.SqlClient;
using grproLib;
using System.IO;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Xs_SeProdPlanBillList : Form
    {
        /// <summary>
        /// ModName is handed to the template chooser in yl_Click as sBillName; of the right names
        /// below, only Edit and Check are passed to Security_Log in this form.
        /// </summary>
        public const string ModName = "1412";//Mod1412
        public const string ModRightName = "Xs_SeProdPlanBill";
        public const string ModRightNameEdit = "Xs_SeProdPlanBill_Edit";
        public const string ModRightNameCheck = "Xs_SeProdPlanBill_Check";
        public const string ModRightNameClose = "Xs_SeProdPlanBill_Close";
        public const string ModRightNameDelete = "Xs_SeProdPlanBill_Delete";

        public Xs_SeProdPlanBillList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Used both as the table name for RunProcReturn in Display and as the view the condition
        /// dialog is bound to in SetCondition.
        /// </summary>
        public string ViewName = "h_v_Xs_SeProdPlanBillTitleList";
        public string ModCaption = "产品需求单列表";
        private ClsXs_SeProdPlanBill oBill = new ClsXs_SeProdPlanBill();
        /// <summary>
        /// Replaced on Load, in cx_Click and in timer2_Tick; Display and GraphLine read SqlStr,
        /// txtFrozenCol and cmbHComplete from whichever instance was assigned last.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Holds the last bill form opened; Sub_ShowBill reads its BillChange after the modal
        /// dialog closes.
        /// </summary>
        public Xs_SeProdPlanBill oFrm;
        /// <summary>
        /// Rebuilt by Sub_SetReport on every preview; its FetchRecord handler pulls rows from
        /// grdMain at print time.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Its ogrdMain and oGridsum are wired in the Load handler, which must happen before Total
        /// runs.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// 初始化数据网格，属性设置
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        private void Display()
        {
            // Returns early, leaving the previous results on screen, when the condition has no SQL
            // yet, so a refresh before any accepted query does nothing.
            ClsCN LocalhostClsCN = new ClsCN();
            DataSet locDS;
            string Sqlstr = "";
            string strSqlAdd = "";
            
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                return;
            }
            // strSqlAdd is empty here; the sort puts bills in descending bill number and keeps
            // each bill's detail lines together ordered by hsubid.
            Sqlstr = frmCondition.SqlStr + strSqlAdd + " order by 单据号 desc,hsubid ";

            // On failure the error text arrives in sExeReturnInfo and is appended to the message
            // below.
            locDS =LocalhostClsCN.RunProcReturn(Sqlstr, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (locDS == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return ;
            }              
            // Frozen columns from the previous result are released before rebinding; DisplayGrid
            // then applies the frozen count typed in the condition dialog.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = locDS.Tables[0].DefaultView;

            string strTotalCols = "";
            strTotalCols = Gy_BaseFun.GetTotalCols(locDS);

            // The helper returns a comma-separated column list, e.g. "A,B" becomes two entries the
            // sum grid will total.
            string[] aTotalCols = strTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(aTotalCols);

            int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string hcomp=frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain,this.Name, hcomp, iFrozenCol );
            // Any row whose 退回人 cell is non-blank gets red text.
            int iCol = Fun_GetCol("退回人");
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[iCol].Value) != "")
                {
                    grdMain.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            GraphLine(); 
            Total();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable run exactly one refresh; sx_Click, Sub_ShowBill
            // and timer2_Tick all request a refresh by re-enabling this timer rather than calling
            // Display directly.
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
            // Re-runs the last accepted query, since Display reuses the current frmCondition's
            // SqlStr.
            timer1.Enabled = true;
        }
       
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        private void Sub_ShowBill()
        {
            long hInterID = 0;

            if (grdMain.CurrentRow == null)
            {
                return;
            }
            hInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            // A zero id means the row has no usable key, so nothing is opened.
            if (hInterID == 0)
            {
                return;
            }
            ClsXs_SeProdPlanBill oclsXs_SeProdPlanBill = new ClsXs_SeProdPlanBill();
            if (oclsXs_SeProdPlanBill.ShowBill(hInterID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Xs_SeProdPlanBill();
                // Status and the loaded bill are set before ShowDialog so the bill form opens on
                // this record; only a BillChange result triggers the refresh prompt.
                oFrm.BillStatus = ClsPub.Enum_BillStatus.客户下单选择;
                oFrm.BillOld = oclsXs_SeProdPlanBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange) 
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

            oclsXs_SeProdPlanBill = null;
        }
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
      
        private void Xs_SeProdPlanBillList_Load(object sender, EventArgs e)
        {
            // The query dialog is not shown here; timer2 is enabled in the designer and shows it
            // on its first tick, after the form has loaded.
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
            // A fresh dialog per query; SetCondition clears Tag, so closing it any way other than
            // OK leaves the list unchanged.
            frmCondition = new frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();        
            }
         }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Clearing Tag prevents an earlier "OK" from being mistaken for a new confirmation.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }


        private void xz_Click(object sender, EventArgs e)
        {
            // Opens an empty bill form; the list is not refreshed afterwards.
            oFrm = new Xs_SeProdPlanBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        private void Sub_DeleteBill()
        {
            // Needs the edit right; the bill is then reloaded so its current checker, not the
            // grid's cached value, decides whether deletion is refused.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            long hInterID = 0;

            if (grdMain.CurrentRow == null)
            {
                return;
            }
            hInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hInterID == 0)
            {
                return;
            }
            ClsXs_SeProdPlanBill oclsXs_SeProdPlanBill = new ClsXs_SeProdPlanBill();
            if (oclsXs_SeProdPlanBill.ShowBill(hInterID, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {                     
                    // A bill with any checker name is refused even after the user confirms.
                    if (oclsXs_SeProdPlanBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    if (!oclsXs_SeProdPlanBill.DeleteBill(oclsXs_SeProdPlanBill.omodel.HInterID,ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    // Refreshes synchronously with the same condition SQL instead of going through
                    // timer1.
                    Display();//刷新
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs once: the timer stops itself, shows the condition dialog, and on OK hands the
            // actual loading to timer1.
            timer2.Enabled = false;

            frmCondition = new frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored under the form's Name, the same key initGrid and
            // DisplayGrid use to restore them.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain,this.Name);   
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }
        private void GraphLine()
        {
            int iMainid = Fun_GetCol("hmainid");
            int iSubid = Fun_GetCol("hsubid");
            string hcomp = frmCondition.cmbHComplete.Text;
            long recCount = 0;
            // iMainid and iSubid tell the helper which cells identify a bill and its lines;
            // recCount comes back for the first label, while the second shows raw grid rows, e.g.
            // 3 bills with 7 lines give 3 and 7.
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain,iMainid,iSubid,hcomp, ref recCount);

            lbldj.Text = "查询出 " + recCount.ToString () + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // Does not change the bill itself: it opens a non-modal Xs_SeSampleBill_Extend seeded
            // with the row's bill number, customer code and name and today's date.
            string sBillNo = "";
            string strCusNO = "";
            string strCusName = "";
            string strChecker = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            sBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            strCusNO = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("客户代码")].Value);
            strCusName = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("客户名称")].Value);
            ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HCheckerID")].Value);
             strChecker = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("待审核")].Value);
            // A row with no bill number opens nothing.
            if (sBillNo == "")
            {
                return;
            }

            Xs_SeSampleBill_Extend oSampleBill = new Xs_SeSampleBill_Extend();
            oSampleBill.SeBillNo = sBillNo;
            oSampleBill.HCusNumber = strCusNO;
            oSampleBill.HCusName = strCusName;
            oSampleBill.HCommDate = DateTime.Today.ToShortDateString();

            // A blank 待审核 cell opens the form in 新增 mode, otherwise in 浏览 mode.
            if (strChecker == "")
            {
                oSampleBill.BillStatus = ClsPub.Enum_BillStatus.新增;
            }
            else
            {
                oSampleBill.BillStatus = ClsPub.Enum_BillStatus.浏览;
            }
            oSampleBill.Show();
        }

        private void Sub_AbandonCheck()
        {
            // Requires the check right; the bill is reloaded, refused when its trimmed checker is
            // blank, then un-checked; the grid is not refreshed afterwards.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            long hInterID = 0;

            if (grdMain.CurrentRow == null)
            {
                return;
            }
            hInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hInterID == 0)
            {
                return;
            }
            ClsXs_SeProdPlanBill oclsXs_SeProdPlanBill = new ClsXs_SeProdPlanBill();
            if (oclsXs_SeProdPlanBill.ShowBill(hInterID, ref ClsPub.sExeReturnInfo))
            {
                if (oclsXs_SeProdPlanBill.omodel.HChecker.Trim () == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:"+ClsPub.sExeReturnInfo , "提示");
                return;
            }

            if (oclsXs_SeProdPlanBill.AbandonCheck(hInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
                return;
            }
            MessageBox.Show("反审核失败!原因:"+ClsPub.sExeReturnInfo, "提示");
            
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void GraphicsGrid()
        {
            // Called from every Paint of grdMain, so it repeats on each redraw.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
             Gy_OpenTmp OpenTmp = new Gy_OpenTmp();
             OpenTmp.sBillName = ModName;
             OpenTmp.sBillModel = ModCaption;
             OpenTmp.ShowDialog ();
             // The chosen template path is loaded only when the chooser returns OK; otherwise
             // nothing is printed.
             if(OpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
             {
                 Sub_SetReport(OpenTmp.sOpenTmp);
                 Report.PrintPreview(true);
             }
        }
        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created per call, so the FetchRecord handler is attached once
            // to each instance.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // grdPrint is a hidden helper grid; the HMaterID column index is passed along with the
            // rows of grdMain.
            Utility.FillRecordToReport(Report, grdMain,grdPrint,Fun_GetCol("HMaterID"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        private void Total()
        {
            // Skipped on an empty grid; also called after column resizing and mouse-up so the
            // total row follows the main grid's layout.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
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

        private void dc_Click(object sender, EventArgs e)
        {
            // The form caption, set to ModCaption on Load, is used as the export title.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        } 

        /// <summary>
        /// 显示附件信息
        /// </summary>
        private void Show(string sType)
        {
            // Attachments are found through the bill's detail lines: the first line with a
            // non-blank HSourceBillNo supplies the number, and sType chooses the attachment kind;
            // a bill without such a line returns silently.
            ClsCN LocalhostClsCN = new ClsCN();
            DataSet locDS;
            string sBillNo = "";
            long hInterID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            hInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hInterID == 0)
            {
                return;
            }

            // hInterID is a long, so only digits are concatenated into the SQL.
            locDS = LocalhostClsCN.RunProcReturn("Select * from Xs_SeProdPlanBillSub Where isnull(HSourceBillNo,'')<>'' and HInterID=" + hInterID.ToString(), "Xs_SeProdPlanBillSub");
            if (locDS == null)
            {
                return;
            }
            if (locDS.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Only the first matching line is used even if several lines carry different source
            // bill numbers.
            sBillNo = ClsPub.isStrNull(locDS.Tables[0].Rows[0]["HSourceBillNo"]);

            ClsXt_FileCtrl oXt_FileCtrl = new ClsXt_FileCtrl();
            if (oXt_FileCtrl.ShowBill(sBillNo, sType, ref ClsPub.sExeReturnInfo, LocalhostClsCN))
            {
                // The file is unpacked into the AppPath\a folder, the same folder ShowFile opens
                // from.
                if (oXt_FileCtrl.CompressBackFile(ClsPub.AppPath + "\\a", oXt_FileCtrl.HBillNo, sType, LocalhostClsCN))
                {
                    ShowFile(oXt_FileCtrl.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }

            oXt_FileCtrl = null;
        }

        /// <summary>
        /// 显示附件
        /// </summary>
        /// <param name="FileName"></param>
        private void ShowFile(string FileName)
        {
            // Starts a process on the file path itself, relying on the default shell execute of
            // .NET Framework to open it with its associated program.
            string Path = "";
            Path = ClsPub.AppPath + "\\a\\" + FileName;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = Path;
            p.Start();
        }

        private void 合同ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Each attachment menu item differs only in the type code it passes to Show: "10"
            // here, "30" and "40" in the two handlers below.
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
    }
}
