/*
 * Edits one work-plan bill at a time: a header with customer, contact, dates, priority, work type
 * and status, plus a grid of source-bill lines. BillOld holds the record on screen and is loaded
 * and navigated through DAL.ClsCrm_WorkPlanBill calls, while BillNew is rebuilt from the controls
 * on every save. BillStatus (show, add or update) drives Sub_OperStatus. Sub_OperStatus enables
 * toolbar buttons, locks or unlocks the header box and sets grdStatus, which the grid handlers
 * check first. Approve, close and void results go into the audit labels at the bottom, and
 * Sub_OperStatus reads those labels back, so they must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using DBUtility;
using DAL;
using Model;
using SQLHelper;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_WorkPlanBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed as sBillName to the print-template chooser in yl_Click; ModCaption also becomes
        /// the window title and caption in the Load handler.
        /// </summary>
        public string ModName = "4007";             //模块号
        public string ModCaption = "工作计划";      //模块名称

        /// <summary>
        /// Set after any successful save, delete, approve, close or void, so a caller holding this
        /// form can tell that its bill list needs reloading.
        /// </summary>
        public bool BillChange = false;             //标志 单据值是否改变-用于刷新单据列表
        /// <summary>
        /// Set by navigation, add, edit and save. Sub_OperStatus and timer1_Tick branch on it, and
        /// Sub_AllowSave passes it to the duplicate-number check.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;   //单据状态

        /// <summary>
        /// Replaced with a fresh object at the start of every save and in Sub_AddBill. Sub_AddBill
        /// and Sub_CopyBill read its BillType to generate a bill number.
        /// </summary>
        public DAL.ClsCrm_WorkPlanBill BillNew = new DAL.ClsCrm_WorkPlanBill();   //新单据
        /// <summary>
        /// The bill on screen. Edit, delete, approve, close, void and their reversals all act on
        /// its omodel.HInterID.
        /// </summary>
        public DAL.ClsCrm_WorkPlanBill BillOld = new DAL.ClsCrm_WorkPlanBill();   //旧单据
        public Int64 KeyID = 0;                                                   //编辑时主KeyID
        /// <summary>
        /// True only in add and update status, as set by Sub_OperStatus. The key and cell-leave
        /// handlers return at once while it is false.
        /// </summary>
        public bool grdStatus = false;                                            //Grid是否可编辑

        #region 声明Grid相关的变量
        /// <summary>
        /// Tied to grdMain and the totals grid grdSum in the Load handler; row add/delete and the
        /// totals refresh all go through it.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum(); //Grid的相关信息
        /// <summary>
        /// Column indexes 0 to 8 must match the nine columns initGrid creates. Column 0 is hidden
        /// and receives the "*" change marker written by CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;             // *
        public const short HSnoCol = 1;             //序号
        public const short HRemarkCol = 2;          //备注
        public const short HSourceInterIDCol = 3;   //源单主内码
        public const short HSourceEntryIDCol = 4;  //源单子内码
        public const short HSourceBillNoCol = 5;  //源单单号
        public const short HSourceBillTypeCol = 6; //源单类型
        public const short HRelationQtyCol = 7; //关联数量
        public const short HRelationMoneyCol = 8; //关联金额
        #endregion

        #region 声明报表相关
        /// <summary>
        /// Recreated by Sub_SetReport for each preview. The two report callbacks below read this
        /// field, so they always act on the latest instance.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion

        public Crm_WorkPlanBill()
        {
            InitializeComponent();
        }

        #region 声明通用方法

        public void Sub_ClearBill()
        {
            // The helper works on the header group box only. The audit labels sit in panel2,
            // outside gbUp, so they are reset one by one here, with the current user shown as
            // maker.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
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
            initGrid();
        }

        private void Sub_EditBill()
        {
            //显示当前的数据
            string sResult = "";
            // Reloads BillOld from the database before the approval test, so an approval made
            // after the bill was displayed is still caught. The on-screen controls are not
            // refreshed here.
            if (BillOld.ShowBill(BillOld.omodel.HInterID,ref sResult) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //当前窗体的属性
            if (BillOld.omodel.HChecker != "")
            {
                // A non-empty checker name means the bill is approved. The method stops with
                // BillStatus unchanged, so the form stays read-only.
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Update status unlocks the header and grid. The bill number box is disabled so the
            // number cannot change, and Sub_SaveBill reuses BillOld's HInterID for ModifyBill.
            BillStatus = ClsPub.Enum_BillStatus.enumUpdate;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        private void Sub_DeleteBill()
        {
            //显示当前的数据
            string sResult = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sResult) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //当前窗体的属性
            if (BillOld.omodel.HChecker != "")
            {
                // Same approval gate as editing: an approved bill cannot be deleted.
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            //删除单据
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Deletion happens only after the user confirms with OK; Cancel leaves everything
                // as it was.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // BillOld is replaced, and txtHBillNo still holds the deleted bill's number.
                // Sub_Next therefore looks for the bill after it. If HInterID is still 0, nothing
                // was found, so the previous bill is tried, and if that also fails the form is
                // cleared.
                BillOld = new DAL.ClsCrm_WorkPlanBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) Sub_Prev();
                if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                // Whatever was found, the form ends in show status with buttons matching the audit
                // labels now on screen.
                BillStatus = ClsPub.Enum_BillStatus.enumShow;
                Sub_OperStatus();
            }
        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Stores grdMain's column layout under the form's Name. The FormClosing handler makes
            // the same call, so widths are also kept on exit.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, System.EventArgs e)
        {
            // Row insertion and removal go through oSumGrid, which Load tied to grdMain and
            // grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            // Resets grdMain's columns to the default layout stored under the same form Name that
            // bclk_Click uses.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        #endregion

        #region 声明Model窗体的触发器

        //Models窗体装载后即调用该触发器
        //初始化窗体中相关数据
        //初始化单据的状态
        //初始化单据的值
        private void Crm_WorkPlanBill_Load(object sender, System.EventArgs e)
        {
            // Runs before the one-shot timer tick. At that point the grids are linked and defaults
            // are in place for Sub_AddBill or Sub_ShowBill.
            dtpHDate.Value = System.DateTime.Today;
            // 1 is HSnoCol, the sequence-number column.
            oSumGrid.NoCol = 1;  //序号对应的列
            // These links must exist before any SetSumGrid call, including the one at the end of
            // timer1_Tick.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        //Models窗体进行初始后即调用该触发器
        //显示最近的一个修改的单据记录
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumShow;
            BillOld = new DAL.ClsCrm_WorkPlanBill();
            // If there is no first bill, a new one is started, so the form never ends up empty and
            // read-only.
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumShow;
            // Keeps the current BillOld and searches relative to the number in the bill-number
            // box. On failure nothing is reloaded, but BillStatus is still set to show.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumShow;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumShow;
            // Unlike Sub_First, there is no fallback to a new bill when GetLastBill fails.
            BillOld = new DAL.ClsCrm_WorkPlanBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // On success, the checker label gets the current user and the date is read from
            // BillOld.omodel after CheckBill. Sub_OperStatus then sees a non-empty checker and
            // switches the approval buttons.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
            // Clearing both labels returns Sub_OperStatus to the unapproved branch, which
            // re-enables editing and deleting.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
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
            // Filling the close labels moves Sub_OperStatus into its approved-and-closed branch.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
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
            // Empty close labels send an approved bill back to the approved-and-open branch.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
            // A non-empty void name makes Sub_OperStatus disable editing, approval and close
            // buttons, whatever the approval state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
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
            // Emptying the void labels lets the approval branches decide the buttons again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
        private void xz_Click(object sender, System.EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, System.EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, System.EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, System.EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, System.EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, System.EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, System.EventArgs e)
        {
            Sub_Last();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void Sub_AbandonBill()
        {
            // Acts only while adding or updating. After confirmation the unsaved input is dropped
            // and the first bill is shown, or a new bill is started if there is none.
            if (BillStatus == ClsPub.Enum_BillStatus.enumUpdate || BillStatus == ClsPub.Enum_BillStatus.enumAdd)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        #endregion

        #region 声明窗体其他触发器
        // 窗体的大小发生改变的时候
        private void Crm_WorkPlanBill_Resize(object sender, System.EventArgs e)
        {
        }

        private void Sub_ControlLocation()
        {
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // grdMain is a child of gbUp, so disabling the group box also blocks the grid. The
            // back colour only marks which mode is active.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            // Enters add status and leaves header and grid values as they are. Saving then inserts
            // them as a new record under the freshly generated number, with the current user as
            // maker.
            BillStatus = ClsPub.Enum_BillStatus.enumAdd;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled on the first tick, so the body runs once, after Load and after the form is
            // shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Show status needs BillOld's HInterID to be set before this tick; any other status
            // starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.enumShow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Crm_WorkPlanBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.enumAdd;
            // Column widths are saved on every close, whatever state the bill is in.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region 增加单据
        private void Sub_AddBill()
        {
            // Both objects are replaced so no id or detail line from the previous bill reaches the
            // save or the duplicate-number check.
            BillNew = new DAL.ClsCrm_WorkPlanBill();
            BillOld = new DAL.ClsCrm_WorkPlanBill();
            BillStatus = ClsPub.Enum_BillStatus.enumAdd;
            Sub_OperStatus();
            Sub_ClearBill();
            // The generated number stays editable because the box is enabled. Uniqueness is only
            // checked in Sub_AllowSave.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion

        #region 操作状态转换
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                // Show status turns on navigation, copy and preview and turns off row editing,
                // save and abandon. The audit labels then refine the approval buttons.
                case ClsPub.Enum_BillStatus.enumShow:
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
                    // Three cases. With no checker, approve is on. With a checker but no close
                    // name, unapprove and close are on and the Checked image appears. Otherwise
                    // (approved and closed), restore is on and the Closed image appears.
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
                            // Image.FromFile throws if the file is missing under the Pic folder of
                            // AppPath.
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
                    // Runs after the approval branch and overrides it. For a voided bill, the
                    // void-reversal button is the only state button left enabled, and the Deleted
                    // image replaces any other.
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
                    // Show status always ends read-only, with grid edits ignored.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and update give the same button set. Only Sub_SaveBill treats them
                // differently, choosing AddBill or ModifyBill.
                case ClsPub.Enum_BillStatus.enumAdd:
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
                case ClsPub.Enum_BillStatus.enumUpdate:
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
            }
        }

        #endregion

        #region 单据的业务处理
        /// <summary>
        /// Reloads BillOld by its HInterID and shows it: header, audit labels, lines, toolbar.
        /// </summary>
        private void Sub_ShowBill()
        {
            // Uses BillOld.omodel.HInterID as the key. If the load fails, the controls keep their
            // previous contents.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据显示失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            var m = BillOld.omodel;
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            txtHContext.Text = m.HConText;
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            // The customer name is looked up by id, and an unknown id gives an empty name while
            // Tag still gets the id. Text is set before Tag, so the TextChanged handler runs
            // before the id is stored.
            txtHCusID.Text = oCus.GetInfoByID(m.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = m.HCusID.ToString();
            txtHCusNumber.Text = m.HCusNumber;
            DAL.ClsCrm_LinkManBill_View oLinkMan = new DAL.ClsCrm_LinkManBill_View();
            txtHLinkManID.Text = oLinkMan.GetInfoByID(m.HLinkManID) ? oLinkMan.omodel.HName : "";
            txtHLinkManID.Tag = m.HLinkManID.ToString();
            dtpHBeginDate.Value = m.HBeginDate;
            dtpHEndDate.Value = m.HEndDate;
            cmbHLev.Text = m.HLev;
            cmbHWorkType.Text = m.HWorkType;
            cmbHWorkStatus.Text = m.HWorkStatus;
            txtHAddr.Text = m.HAddr;
            txtHRemark.Text = m.HRemark;
            // Source ids are kept in hidden labels so Sub_SaveBill can write them back unchanged.
            lblHMainID.Text = m.HSourceInterID;
            lblHSubID.Text = m.HSourceEntryID;
            txtHMaker.Text = m.HMaker;
            txtHMakeDate.Text = m.HMakeDate;
            txtHChecker.Text = m.HChecker;
            txtHCheckDate.Text = m.HCheckDate;
            txtHCloseMan.Text = m.HCloseMan;
            txtHCloseDate.Text = m.HCloseDate;
            txtHDeleteMan.Text = m.HDeleteMan;
            txtHDeleteDate.Text = m.HDeleteDate;
            txtHUpDater.Text = m.HUpDater;
            txtHUpDateDate.Text = m.HUpDateDate;
            // The lock stays raised for the whole refill and is lowered before the totals grid is
            // synced.
            oSumGrid.Changelock = true;
            initGrid();
            int n = 0;
            foreach (Model.ClsCrm_WorkPlanBillSub oSub in BillOld.DetailColl)
            {
                // A row is added only when the index reaches the last row. If initGrid leaves 3
                // rows and there are 4 lines, rows 0 and 1 are reused, then a row is added for
                // index 2 (count 4) and again for index 3 (count 5). Row 4 stays blank.
                int i = n++; if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Called last because it reads the audit labels filled above.
            Sub_OperStatus();
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each preview gets a new report, and the record callbacks are attached to that
            // instance only.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        //保存时的必要条件检查
        private bool Sub_AllowSave()
        {
            // The Tags start as "0" in the designer, and the pickers or Sub_ShowBill write the
            // chosen id. Zero here means nothing was picked.
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }

            //同一单据号不能存在两次
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID) == true)
            {
                // IsExistBillNo gets the trimmed number, the current status and BillOld's
                // HInterID. A true result blocks the save.
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }
        //保存的Sub
        private bool Sub_SaveBill()
        {
            #region  检查单据的合法性
            Model.ClsCrm_WorkPlanBillSub oDown = new Model.ClsCrm_WorkPlanBillSub();

            // A new BillNew starts with an empty detail collection, so only rows collected below
            // are saved.
            BillNew = new DAL.ClsCrm_WorkPlanBill();
            lblCaption.Focus();
            if (Sub_AllowSave() == false)
            {
                return false;
            }
            #endregion

            if (this.BillStatus == ClsPub.Enum_BillStatus.enumUpdate) //修改状态保留数据
            {
                // In update status the existing id is carried over so ModifyBill targets the same
                // record.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;   //主类的主内码
            }

            #region 给类中的相关属性赋值
            //当前窗体的属性
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // Year and period come from the bill date: a date in March gives HPeriod 3.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HConText =txtHContext.Text.Trim();
            // Sub_AllowSave has already rejected a zero customer or contact id.
            BillNew.omodel.HCusID = ClsPub.isLong( txtHCusID.Tag);
            BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID =ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HBeginDate = dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = dtpHEndDate.Value;
            BillNew.omodel.HLev = cmbHLev.Text.Trim();
            BillNew.omodel.HWorkType = cmbHWorkType.Text.Trim();
            BillNew.omodel.HWorkStatus = cmbHWorkStatus.Text.Trim();
            BillNew.omodel.HAddr = txtHAddr.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HSourceInterID = lblHMainID.Text;
            BillNew.omodel.HSourceEntryID =lblHSubID.Text;
            // Every grid row is visited and empty rows are skipped. HEntryID follows the grid
            // index, so with rows 0 and 2 filled and row 1 empty the entries get 1 and 3.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i)) continue;
                oDown = new Model.ClsCrm_WorkPlanBillSub();
                oDown.HEntryID = i + 1;
                oDown.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                oDown.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                oDown.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                oDown.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                oDown.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                oDown.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                oDown.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                BillNew.DetailColl.Add(oDown);
            }
            #endregion
            #region 判断是保存记录还是修改记录
            bool sRefTag;
            // The status chosen when editing began decides between insert and update.
            if (this.BillStatus == ClsPub.Enum_BillStatus.enumAdd)
            {
                sRefTag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                sRefTag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            #endregion

            #region 判断单据保存在数据表中
            if (sRefTag == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                //如果是增加记录后，保存后不关闭窗口
                if (this.BillStatus == ClsPub.Enum_BillStatus.enumAdd)
                {
                    // After an insert, the id is copied from BillNew and the bill is reloaded, so
                    // the form shows the saved record with its stored audit fields.
                    this.BillStatus = ClsPub.Enum_BillStatus.enumShow;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();    //显示后面详细
                }
                else
                {
                    if (this.BillStatus == ClsPub.Enum_BillStatus.enumUpdate)
                    {
                        // After an update the form returns to show status without reloading; the
                        // controls keep what was typed.
                        this.BillStatus = ClsPub.Enum_BillStatus.enumShow;
                    }
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus is unchanged, so the form stays editable for a retry.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            #endregion
        }
        #endregion

        #region 声明Grid的相关触发器和函数
        private void initGrid()
        {
            // Nine columns, matching the constants 0 to 8. Header texts are set after initGridFst
            // has prepared the grid.
            this.grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain,this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HTagCol].Visible = false;

            // Passes the remark and quantity column indexes as strings, together with oSumGrid.
            Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        //   判断单元格的值是否输入正确
        //任一数据变化，*符合显示
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            // Editing the sequence column never marks the row. Any other column puts "*" in the
            // hidden column and clears EditStatus.
            if (sCol == HSnoCol) return false;
            grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        //检查行是否都为空
        private bool IsNullRow(int Row)
        {
           // Row emptiness is judged by the shared helper with the remark column index.
           return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        //检查当前行
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int Col = 0; Col < grdMain.ColumnCount; Col++)
            {

                oCell.Row = Row;
                oCell.Col = Col;
            }
            return true;
        }



        #endregion

        #region GRID的键盘的自定义控制
        //grid键盘事件 判断是否在F7之后输入
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored unless the grid is editable. 117 and 118 are Keys.F6 and Keys.F7,
            // and both return without further action.
            if (grdStatus == false)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 117:  //F6的修改
                    return;
                case 118:   //F7的增加修改
                    return;
            }
        }
        #endregion

        #region 窗体明细表的处理
        #region 确认销售合同
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the sales-opportunity source type opens a selection. The manual-entry choice
            // does nothing here.
            if (this.cmbSourceBillType.Text.Trim() == "销售机会")
            {
                DAL.Cls_S_Crm_SellChanceBill oBillSelect = new Cls_S_Crm_SellChanceBill();
                // On a true result, the chosen lines are read from oBillSelectColl.
                if (oBillSelect.Refresh("") == true)
                {
                    this.FillSelectData(oBillSelect.oBillSelectColl);
                }
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            SQLHelper.ClsCN oCn = new ClsCN();
            DataSet oSet;
            // The grid is rebuilt empty under the lock before selected lines are added.
            oSumGrid.Changelock = true;
            this.initGrid();
            int sRow = -1;
            foreach (BillSelect oLine in oList)
            {
                sRow = sRow + 1;
                // Only lines whose BillType is "4001" add a grid row and fetch data. sRow still
                // advances for every line.
                if (oLine.BillType == "4001")
                {
                    this.grdMain.Rows.Add();
                    // DoEvents lets the form repaint between lines, and it also lets other queued
                    // events run in mid-loop.
                    System.Windows.Forms.Application.DoEvents();
                    // Each line's record is fetched from h_v_Crm_SellChanceBillList by its main
                    // and sub ids, both converted with isLong first.
                    oSet = oCn.RunProcReturn("select * from h_v_Crm_SellChanceBillList where hmainid=" + ClsPub.isLong(oLine.BillMainID) + " and hsubid=" + ClsPub.isLong(oLine.BillSubID), "h_v_Crm_SellChanceBillList");
                    // The header is overwritten for each line, so the last matching line's
                    // customer, contact and source ids remain.
                    Sub_WriteInForm(oSet.Tables[0], sRow);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Reads Rows[0], so the query must return at least one row. Here Tag is set before
            // Text, so the TextChanged handler runs after the id is in place.
            this.txtHLinkManID.Tag = oTable.Rows[0]["HLinkManID"].ToString();
            this.txtHLinkManID.Text = oTable.Rows[0]["联系人"].ToString();
            this.txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            this.txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();
            this.txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();
            this.lblHMainID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.lblHSubID.Text = oTable.Rows[0]["hsubid"].ToString();
        }
        #endregion

        #region  事件处理程序
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //单元格可以编辑
            int sCol = this.grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true for the current column.
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus,oSumGrid,sCol ))
            {
                //单元格不可以编辑
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // DataGridView reuses its editing control. Unsubscribing and dropping the reference
            // stops KeyDown subscriptions from piling up, which would run Sub_GridKey several
            // times per key.
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key hook; other editor types are left alone.
            if (grdMain.CurrentCell != null) //如果当前的窗口非空
                if (e.Control is DataGridViewTextBoxEditingControl)  //且如果是文本框类型，改变事件的触发
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column. Sub_GridKey returns early unless the grid is
            // editable.
            Sub_GridKey(e.KeyValue,
                this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The totals grid is docked under grdMain and is re-synced on every scroll before the
            // current row is shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion

        #endregion

        #region 窗体打印报表处理
        private void yl_Click(object sender, System.EventArgs e)
        {
            // The template chooser is modal, and a preview happens only when it returns OK.
            Gy_OpenTmp oOpen = new Gy_OpenTmp();
            oOpen.sBillName = this.ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == ClsPub.Enum_OKTag.Ok)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //赋报表主字段的值
        private void ReportBeforePostRecord()
        {
            // Header report fields are filled by name from the on-screen controls before each
            // record is posted.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("业务员").AsString = this.txtHContext.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
            
        }


        //赋报表明细段的值
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain rows through the shared helper, with grdPrint and 2
            // as its other arguments.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }


        #endregion

        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            DAL.ClsCrm_LinkManBill_View oView = new DAL.ClsCrm_LinkManBill_View();
            // On success the contact name goes into Text and the id into Tag. Text is set first,
            // so the TextChanged handler runs before the id is stored.
            if (oView.RefreshView() == true)
            {
                txtHLinkManID.Text = oView.oModel.HName;
                txtHLinkManID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text = "";
            }
        }

        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Customer_View oView = new DAL.ClsGy_Customer_View();
            // The customer picker also fills the read-only customer code box, and cancelling
            // empties the name and code boxes.
            if (oView.RefreshView() == true)
            {
                txtHCusID.Text = oView.oModel.HName;
                txtHCusID.Tag =oView.oModel.HItemID.ToString();
                txtHCusNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        private void Crm_WorkPlanBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey 1-pixel line under each audit label on panel2. For txtHMaker at (71,
            // 13) with size 98×15, the line runs from (71, 28) to (169, 28).
            System.Drawing.Graphics g = this.panel2.CreateGraphics();
            Pen sp = new Pen(Color.Gray);
            sp.Width = 1;
            g.DrawLine(sp, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(sp, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(sp, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(sp, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(sp, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(sp, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(sp, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(sp, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(sp, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(sp, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
    }
}
