/*
 * Drives the edit form for a customer return-visit bill: showing, adding, copying, editing, saving
 * and deleting one record, and moving it through the audit, close and void states. Two DAL objects
 * hold the data: BillOld is the bill on screen and BillNew is the record being written. BillStatus
 * (Show, Add or Edit) decides which toolbar buttons work and whether the header fields can be
 * edited. Every state change ends in Sub_OperStatus, which reads the audit labels at the bottom of
 * the form, so those labels must be set before it runs. Lookup buttons put the chosen record's ID
 * in each text box's Tag, and saving reads the IDs back from the Tags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using grproLib;
using Model;
using Pub_Class;

namespace SolreVel
{
    public partial class Crm_ComplainBackVisitBill : Form
    {
        #region 定义变量

        /// <summary>
        /// Module code passed to the template dialog as the bill name when previewing; ModCaption
        /// is also used as the window title and the header caption.
        /// </summary>
        public string ModName = "4019";
        public string ModCaption = "客户回访记录单";
        /// <summary>
        /// Record being saved; Sub_SaveBill replaces it with a fresh object on each save, so
        /// nothing from an earlier attempt carries over.
        /// </summary>
        public DAL.ClsCrm_ComplainBackVisitBill BillNew = new DAL.ClsCrm_ComplainBackVisitBill();
        /// <summary>
        /// Bill currently displayed; its omodel.HInterID is the key passed to the data layer by
        /// show, edit, delete, audit, close and void.
        /// </summary>
        public DAL.ClsCrm_ComplainBackVisitBill BillOld = new DAL.ClsCrm_ComplainBackVisitBill();
        /// <summary>
        /// Set to true after each successful write and after any delete attempt, so a caller can
        /// tell whether the form touched stored data.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Show keeps the form read-only, while Add and Edit unlock the header and the grid.
        /// Sub_SaveBill also tests for Copy, but Sub_CopyBill itself sets Add.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// 定义类
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// 表格状态
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// 表体列定义
        /// </summary>
        public const short HTagCol = 0;//标记
        /// <summary>
        /// Column indexes 0 to 8 match the nine columns created in initGrid; column 0 is hidden and
        /// receives a "*" when a row is edited.
        /// </summary>
        public const short HSnoCol = 1;//序号
        public const short HRemarkCol = 2;//备注
        public const short HSourceInterIDCol = 3;//源单主内码
        public const short HSourceEntryIDCol = 4;//源单子内码
        public const short HSourceBillNoCol = 5;//源单单号
        public const short HSourceBillTypeCol = 6;//源单类型
        public const short HRelationQtyCol = 7;//关联数量
        public const short HRelationMoneyCol = 8;//关联金额

        #endregion
        /// <summary>
        /// 新增单据
        /// </summary>
        public Crm_ComplainBackVisitBill()
        {
            // The designer enables timer1 here, so its first tick loads a bill once the form is
            // running.
            InitializeComponent();
        }

        #region 清空单据


        /// <summary>
        /// 清空单据
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears every input inside gbUp through the shared helper. The audit labels sit in
            // panel2, outside gbUp, so they are reset one by one below, with the maker set to the
            // current user.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds the detail grid columns after the header is cleared.
            initGrid();
        }

        #endregion

        #region 单据操作

        /// <summary>
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sMsg = "";
            // Reloads the bill from the database instead of trusting the screen, so an audit made
            // since it was shown still blocks editing.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Status moves to Edit before Sub_OperStatus so the header unlocks; the bill number
            // box is then disabled so editing cannot change the number.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sMsg = "";

            // Same reload as in editing: a bill whose stored HChecker is set cannot be deleted.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a delete the form moves to a neighbour. BillOld becomes a fresh object and
                // Sub_Next searches from the number still shown in txtHBillNo. If HInterID is
                // still 0, Sub_Prev tries the bill before, and if that also finds nothing the form
                // is cleared. Example: deleting the last bill finds no next one, so the previous
                // bill is shown.
                BillOld = new DAL.ClsCrm_ComplainBackVisitBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) Sub_Prev();
                if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                // Forces Show so the buttons match a displayed or empty bill.
                BillStatus = ClsPub.Enum_BillStatus.Show;
                Sub_OperStatus();
            }
        }
        #endregion

        #region 保存列宽
        /// <summary>
        /// 保存列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column widths under the form's Name; mrlk_Click restores
            // defaults under the same key.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region 表体事件
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adding and deleting rows both go through oSumGrid, which Load binds to grdMain and
            // grdSum.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            // Acts only while the grid is editable; realigns the sum grid, then checks the row the
            // cursor just left.
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }
        #endregion

        #region KEY事件
        private void Sub_AbandonBill()
        {
            // Only an unsaved Add or Edit can be abandoned. Confirming reloads the first bill,
            // which discards the screen values, or starts a new bill when none is stored.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion

        #region 窗体初始大小
        private void Crm_ComplainBackVisitBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray one-pixel underline at the bottom edge of each audit label in panel2.
            // Example: txtHMaker at (71, 13) with size 98 x 15 gets a line from (71, 28) to (169,
            // 28).
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p,
                new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p,
                new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p,
                new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p,
                new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p,
                new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p,
                new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p,
                new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p,
                new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p,
                new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p,
                new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        /// <summary>
        /// 调控控件位置
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Builds a new report object for every preview and loads the chosen template file.
            // BeforePostRecord fills the header fields and FetchRecord pulls the detail rows.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
        }
        #endregion
        #region 窗体索引
        private void Crm_ComplainBackVisitBill_Load(object sender, EventArgs e)
        {
            // Sets defaults and binds oSumGrid to both grids; NoCol tells it which column holds
            // the row number.
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // First and Last start from a fresh BillOld, while Prev and Next search from the bill
            // number currently shown in txtHBillNo.
            BillStatus = ClsPub.Enum_BillStatus.Show;
            BillOld = new DAL.ClsCrm_ComplainBackVisitBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {

                Sub_ShowBill();
            }
            else
            {
                // With no bill stored at all, the form opens a new one instead.
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show;
            // When there is no earlier bill the screen keeps its contents, though the status is
            // still set to Show.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show;
            BillOld = new DAL.ClsCrm_ComplainBackVisitBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // Audit and the operations below share one pattern. Each calls the data layer with the
            // current HInterID. On success it sets BillChange, updates the matching audit labels
            // with dates read back from BillOld.omodel, and lets Sub_OperStatus recompute the
            // buttons from those labels. On failure it shows the reason from ClsPub.sExeReturnInfo
            // and leaves the screen unchanged.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // Clearing the checker label is what re-enables audit, edit and delete in
                // Sub_OperStatus.
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // A non-empty close label sends Sub_OperStatus into its closed branch, where
                // restore is the only state button left enabled.
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // A non-empty void label overrides every other state in Sub_OperStatus.
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Toolbar handlers only forward to the Sub_ methods; the context-menu handlers near the
        /// end call the same methods.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 表格大小改变
        private void Crm_ComplainBackVisitBill_Resize(object sender, EventArgs e)
        {
        }
        #endregion
        #region 文本可用
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                // The whole header group is switched at once, and the grid shows EditColor or
                // ViewColor to signal the mode.
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        #endregion
        #region 复制单据
        private void Sub_CopyBill()
        {
            // Copying keeps every header value of the shown bill on screen but switches to Add, so
            // saving inserts a new record under a newly generated number. The audit labels are
            // reset, with the maker and make date set for the copy.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.omodel.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {

            Sub_CopyBill();
        }
        #endregion
        #region 窗体显示 时自动单据

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs only once, because the timer disables itself on the first tick. A caller that
            // sets BillStatus to Show and BillOld.omodel.HInterID before showing the form gets
            // that bill displayed; any other status opens a new bill.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Show)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        #endregion
        #region 窗体关闭
        private void Crm_ComplainBackVisitBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Column widths are saved every time the form closes.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion
        #region 新增单据
        private void Sub_AddBill()
        {
            // Both objects are recreated so no key from the previous bill leaks into the new one.
            // Sub_OperStatus unlocks the header before Sub_ClearBill empties it.
            BillNew = new DAL.ClsCrm_ComplainBackVisitBill();
            BillOld = new DAL.ClsCrm_ComplainBackVisitBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The bill number is generated from the bill type and the box stays editable;
            // Sub_AllowSave later rejects a number that already exists.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.omodel.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion
        #region 单据状态

        /// <summary>
        /// 单据状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Button rules are recomputed from scratch on every call. In Show they depend on the
            // audit label text, not on BillOld.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Show:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // The audit state takes one of three forms. With no checker the bill is open,
                    // and audit, edit and delete are allowed. With a checker but no closer it is
                    // audited: reverse audit and close are allowed and the Checked stamp shows.
                    // With both it is closed: only restore is allowed and the Closed stamp shows.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                    {
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are loaded from the Pic folder under ClsPub.AppPath
                            // each time a state is shown.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }

                    // The void test runs after the audit test, so a voided bill's limits and its
                    // Deleted stamp win. Example: with a checker, no closer and a voider, the
                    // audited branch first enables reverse audit and shows Checked. This branch
                    // then disables it and swaps in Deleted.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    // In Show the header is locked, and grdStatus false makes the grid handlers
                    // ignore edits and keys.
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    break;
                // Add and Edit set identical buttons: save, abandon, row add/delete and exit stay
                // usable. Navigation, audit, void and copy stay off until the bill is saved or
                // abandoned.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 显示单据
        public void Sub_ShowBill()
        {
            // Lookup objects are shared: oCus resolves both the customer and the work company,
            // oEmp both employee fields, oDept the department.
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            // Reloads by BillOld.omodel.HInterID; on failure the message is shown and the screen
            // keeps its previous contents.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing before filling ensures no value from the previous bill stays in a field the
            // record leaves empty.
            Sub_ClearBill();
            // Each lookup puts the record's ID in the Tag and its name in the Text; when the ID is
            // not found the text is blanked.
            if (oCus.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Tag = oCus.omodel.HItemID.ToString().Trim();
                txtHCusID.Text = oCus.omodel.HName;
            }
            else
            {
                txtHCusID.Text = "";
            }
            if (oCus.GetInfoByID(BillOld.omodel.HWorkCompID))
            {
                txtHWorkCompID.Tag = oCus.omodel.HItemID.ToString().Trim();
                txtHWorkCompID.Text = oCus.omodel.HName;
            }
            else
            {
                txtHWorkCompID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HFirstLinkID))
            {
                txtHFirstLinkID.Tag = oEmp.omodel.HItemID.ToString().Trim();
                txtHFirstLinkID.Text = oEmp.omodel.HName;
            }
            else
            {
                txtHFirstLinkID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HVisitEmpID))
            {
                txtHVisitEmpID.Tag = oEmp.omodel.HItemID.ToString().Trim();
                txtHVisitEmpID.Text = oEmp.omodel.HName;
            }
            else
            {
                txtHVisitEmpID.Text = "";
            }
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = oDept.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            dtpHTime.Value = BillOld.omodel.HTime;
            txtHComplainTopic.Text = BillOld.omodel.HComplainTopic;
            cmbHComplainType.Text = BillOld.omodel.HComplainType;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHComplainEmp.Text = BillOld.omodel.HComplainEmp;
            cmbHGrade.Text = BillOld.omodel.HGrade;
            txtHVisitCourse.Text = BillOld.omodel.HVisitCourse;
            cmbHVisitResult.Text = BillOld.omodel.HVisitResult;
            // Time spent is shown as text and parsed back with ClsPub.isSingle on save.
            txtHUseTimes.Text = BillOld.omodel.HUseTimes.ToString();
            txtHCusFeedback.Text = BillOld.omodel.HCusFeedback;
            txtHVisitCheck.Text = BillOld.omodel.HVisitCheck;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Called last because the button state depends on the audit labels filled just above.
            Sub_OperStatus();
        }
        #endregion

        /// <summary>
        /// 判断是否允许保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // A customer must be chosen: its Tag holds the ID, and 0 means none.
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            // Passes the trimmed number, BillStatus and BillOld's HInterID to IsExistBillNo; a
            // true result blocks the save.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            ClsCrm_ComplainBackVisitBillSub oSub = new ClsCrm_ComplainBackVisitBillSub();
            // A fresh BillNew for every attempt keeps values from a failed save out of this one.
            BillNew = new DAL.ClsCrm_ComplainBackVisitBill();

            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            // Edit keeps the existing key so ModifyBill updates that record; for Add the key is
            // left to AddBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else
            {
                if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                {
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                }
            }
            string sMsg = "";
            int sYear = 0;
            int sPeriod = 0;
            // The bill date must map to an accounting year and period accepted by the helper. Both
            // are stored on the record, and a refused date stops the save with the helper's
            // message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref sYear, ref sPeriod, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示");
                return false;
            }

            // Header values are copied from the controls below: ID fields from the Tags through
            // ClsPub.isLong, text fields through ClsPub.isStrNull.
            BillNew.omodel.HYear = sYear;
            BillNew.omodel.HPeriod = sPeriod;
            //单据号
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            //日期
            BillNew.omodel.HDate = dtpHDate.Value;
            //备注
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            //时间
            BillNew.omodel.HTime = dtpHTime.Value;
            //客户
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            //经办商
            BillNew.omodel.HWorkCompID = ClsPub.isLong(txtHWorkCompID.Tag);
            //投诉主题
            BillNew.omodel.HComplainTopic = ClsPub.isStrNull(txtHComplainTopic.Text);
            //投诉分类
            BillNew.omodel.HComplainType = ClsPub.isStrNull(cmbHComplainType.Text);
            //首问接待人
            BillNew.omodel.HFirstLinkID = ClsPub.isLong(txtHFirstLinkID.Tag);
            //具体描述
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            //投诉人
            BillNew.omodel.HComplainEmp = ClsPub.isStrNull(txtHComplainEmp.Text);
            //紧急程度
            BillNew.omodel.HGrade = ClsPub.isStrNull(cmbHGrade.Text);
            //处理人
            BillNew.omodel.HVisitEmpID = ClsPub.isLong(txtHVisitEmpID.Tag);
            //处理部门
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            //处理过程
            BillNew.omodel.HVisitCourse = ClsPub.isStrNull(txtHVisitCourse.Text);
            //处理结果
            BillNew.omodel.HVisitResult = ClsPub.isStrNull(cmbHVisitResult.Text);
            //花费时间
            BillNew.omodel.HUseTimes = ClsPub.isSingle(txtHUseTimes.Text);
            //客户反馈
            BillNew.omodel.HCusFeedback = ClsPub.isStrNull(txtHCusFeedback.Text);
            //回访确认
            BillNew.omodel.HVisitCheck = ClsPub.isStrNull(txtHVisitCheck.Text);
            //内部单据号
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            bool bflag;
            // Add inserts; any other status updates the record keyed by BillNew's HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bflag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bflag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bflag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Show;//显示状态
                    // After an insert, the new key is taken from BillNew and the bill is reloaded,
                    // so the labels show what was stored. After an edit the screen keeps its
                    // values and only switches to Show.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                {
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        BillStatus = ClsPub.Enum_BillStatus.Show;//显示状态
                    }
                }
                Sub_OperStatus();

                return true;
            }
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        #region 表体事件
        /// <summary>
        /// 初始化表体
        /// </summary>
        private void initGrid()
        {
            // The nine columns must exist before the helper applies the stored layout and before
            // the header texts below index them.
            grdMain.ColumnCount = 9;

            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // The tag column is hidden because it only carries the edit marker.
            grdMain.Columns[HTagCol].Visible = false;
            short A = 2;
            A.ToString();
            short C = 7;
            C.ToString();
        }

        private void RowCount(int sRow, int sTag)
        {

        }
        /// <summary>
        /// 单元格编辑退出并判断合计
        /// </summary>
        /// <returns></returns>
        public bool CheckGridCell(Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;
            // The sequence-number column returns false without marking the row. Any other column
            // marks the row with "*" in the tag column and ends oSumGrid's edit state.
            switch (Col)
            {
                case HSnoCol:
                    return false;
                default:
                    break;
            }
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// 是否空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty by checking the remark column only.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        /// <summary>
        /// 行结束离开
        /// </summary>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int I = 0; I < grdMain.ColumnCount; I++)
            {
                oCell.Row = Row;
                oCell.Col = I;
            }
            return true;
        }
        /// <summary>
        /// 表体键盘事件
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored unless the grid is editable; in edit mode every key sets
            // oSumGrid.EditStatus first.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 117:
                    switch (sCol)
                    {
                        default:
                            break;
                    }
                    break;
                case 118:
                    switch (sCol)
                    {
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 源单单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }
        #endregion

        #region 表格事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            // A true result from AllowEdit cancels the edit, so the helper's answer means block.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // The grid reuses its editing control across cells, so KeyDown is detached here;
            // otherwise it would be attached again each time an editor opens.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Same realignment and row check as on a row change, and likewise only while editable.
            CheckGridRow(oSumGrid.OldCell.Row);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Keeps the sum grid's columns lined up with grdMain after a resize.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors are hooked; the reference is kept so CellEndEdit can detach the
            // handler.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += EditingControl_KeyDown;
            }
        }
        private DataGridViewTextBoxEditingControl EditingControl;
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key value with the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the sum grid aligned while grdMain scrolls and redisplays the current row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }


        #endregion

        #region 打印生成
        private GridppReport Report;


        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for this module; only an OK choice builds and previews
            // the report.
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()//填充报表主体
        {
            // Header fields are filled by name, so the template must define these four fields. The
            // date is written with DateTime.ToString in the current culture's format.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()//填充报表主体
        {
            // Detail rows are filled by the shared routine from grdMain, with grdPrint and the
            // remark column index passed along.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }

        #endregion

        /// <summary>
        /// Context-menu entries repeat the toolbar's close, restore, audit, reverse-audit, void and
        /// unvoid actions.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user pick hidden columns for this form, then applies the saved choice to
            // grdMain.
            BLL.Gy_GridView_Hide oHide = new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Customer_View frm = new DAL.ClsGy_Customer_View();
            // RefreshView returns true when a customer is picked: the name goes to Text and the ID
            // to Tag, which Sub_AllowSave and Sub_SaveBill read. Otherwise the text is blanked.
            if (frm.RefreshView())
            {
                txtHCusID.Text = frm.oModel.HName;
                txtHCusID.Tag = frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Keeps the Tag at "0" whenever the text is emptied, so a cleared field saves as no
            // customer and fails the required-customer check.
            if (txtHCusID.Text.Trim() == "") txtHCusID.Tag = "0";
        }

        private void cmdHWorkCompID_Click(object sender, EventArgs e)
        {
            // The work company is chosen from the same customer list with the same Text/Tag
            // convention.
            DAL.ClsGy_Customer_View frm = new DAL.ClsGy_Customer_View();
            if (frm.RefreshView())
            {
                txtHWorkCompID.Text = frm.oModel.HName;
                txtHWorkCompID.Tag = frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHWorkCompID.Text = "";
            }
        }

        private void txtHWorkCompID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWorkCompID.Text.Trim() == "") txtHWorkCompID.Tag = "0";
        }

        private void cmdHFirstLinkID_Click(object sender, EventArgs e)
        {
            // Both employee fields use the employee list with the same Text/Tag convention.
            DAL.ClsK3_Employee_View frm = new DAL.ClsK3_Employee_View();
            if (frm.RefreshView())
            {
                txtHFirstLinkID.Text = frm.oModel.HName;
                txtHFirstLinkID.Tag = frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHFirstLinkID.Text = "";
            }
        }

        private void txtHFirstLinkID_TextChanged(object sender, EventArgs e)
        {
            if (txtHFirstLinkID.Text.Trim() == "") txtHFirstLinkID.Tag = "0";
        }

        private void cmdHVisitEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View frm = new DAL.ClsK3_Employee_View();
            if (frm.RefreshView())
            {
                txtHVisitEmpID.Text = frm.oModel.HName;
                txtHVisitEmpID.Tag = frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHVisitEmpID.Text = "";
            }
        }

        private void txtHVisitEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHVisitEmpID.Text.Trim() == "") txtHVisitEmpID.Tag = "0";
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // The department picker follows the same convention; its Tag is saved as HDeptID.
            DAL.ClsK3_Department_View frm = new DAL.ClsK3_Department_View();
            if (frm.RefreshView())
            {
                txtHDeptID.Text = frm.oModel.HName;
                txtHDeptID.Tag = frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "") txtHDeptID.Tag = "0";
        }
    }
}
