/*
 * Drives an editing window for one work-log bill: header fields, a detail grid of source-bill
 * links and a strip of audit labels. The displayed bill lives in BillOld, reloaded by its
 * HInterID, while each save builds a fresh BillNew from the controls and then adds or modifies it.
 * BillStatus (view, add or edit) is the shared state that every action sets before calling
 * Sub_OperStatus. Sub_OperStatus picks the enabled toolbar buttons and the stamp picture, and it
 * reads the audit labels to do so. Data enters the form in three ways: from the store through
 * Sub_ShowBill, from the user, or from selected source bills through FillSelectData. The first
 * tick of timer1 does the initial load, so BillStatus and BillOld must be set before that tick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using grproLib;

namespace CRM
{
    public partial class Crm_WorkNoteBill : Form
    {
        /// <summary>
        /// Passed as sBillName to the print-template dialog in yl_Click.
        /// </summary>
        public String ModName = "4008";
        /// <summary>
        /// Used as the window title, the caption label text and the template dialog's sBillModel.
        /// </summary>
        public String ModCaption = "工作日志";
        /// <summary>
        /// Rebuilt from the controls on every save. Apart from that, its BillType feeds bill-number
        /// generation and its IsExistBillNo is used for the duplicate check.
        /// </summary>
        public DAL.ClsCrm_WorkNoteBill BillNew = new DAL.ClsCrm_WorkNoteBill();
        /// <summary>
        /// Holds the bill on screen. Its omodel.HInterID is the key passed to show, edit, delete,
        /// audit, close and void calls, and the code treats 0 as no bill loaded.
        /// </summary>
        public DAL.ClsCrm_WorkNoteBill BillOld = new DAL.ClsCrm_WorkNoteBill();
        /// <summary>
        /// Set true after any call that writes to the store, including a failed delete attempt. It
        /// is never reset here.
        /// </summary>
        public bool BillChange = false;
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID;
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in add and edit mode. Grid key and cell-leave handlers return at once while it
        /// is false.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// The text editor of the cell being edited. It is kept so its KeyDown handler can be
        /// detached when the edit ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Null until the first print preview. Each preview replaces it with a new report built by
        /// Sub_SetReport.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Column indexes of grdMain. initGrid creates exactly 9 columns so that indexes 0 to 8
        /// exist. HTagCol is hidden and receives the "*" change mark set by CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        public Crm_WorkNoteBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the form to an empty bill. The helper clears the controls inside gbUp, which
        /// include txtHBillNo. The audit labels in panel2 are outside gbUp and are cleared one by
        /// one, with the maker preset to the current user. The grid is then rebuilt.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            initGrid();
        }

        /// <summary>
        /// Reloads BillOld from the store before the audit check, so a bill audited elsewhere since
        /// it was displayed is still refused. On success it switches to edit mode, marks the
        /// current user as updater and locks the bill number.
        /// </summary>
        private void Sub_EditBill()
        {
            string sErrorInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // An empty HChecker means the bill is unaudited. Any other text blocks editing.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.bsEdit;
            Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the displayed bill after a fresh reload, an audit check and a confirmation. It
        /// then moves to a neighbour: the next bill if one exists, otherwise the previous one,
        /// otherwise an empty form.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sErrorInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }

                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A new BillOld lets HInterID 0 signal that no neighbour was found. Sub_Next and
                // Sub_Prev still navigate from the deleted bill's number, because txtHBillNo has
                // not been cleared yet.
                BillOld = new DAL.ClsCrm_WorkNoteBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                BillStatus = ClsPub.Enum_BillStatus.bsView;
                Sub_OperStatus();
            }
        }
        /// <summary>
        /// Saves grdMain's column layout under this form's Name. mrlk_Click restores the default
        /// layout under the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// In view mode it does nothing. Otherwise it realigns the sum grid and runs the row check
        /// on the cell that was left.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        /// <summary>
        /// Only asks when there are unsaved changes, in add or edit mode. Confirming reloads from
        /// the first bill, which itself falls back to a new empty bill when the store has none.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.bsAdd || BillStatus == ClsPub.Enum_BillStatus.bsEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Underlines each audit label on panel2 with a 1-pixel gray line along its bottom edge.
        /// For txtHMaker at (71,13) with size 98x15, the line runs from (71,28) to (169,28).
        /// </summary>
        private void Crm_WorkNoteBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen Lp = new Pen(Color.Gray);
            Lp.Width = 1;
            g.DrawLine(Lp, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(Lp, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(Lp, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(Lp, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(Lp, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(Lp, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(Lp, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(Lp, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(Lp, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(Lp, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Wires the sum helper to grdMain and grdSum. NoCol 1 matches HSnoCol, the sequence
        /// column. The bill itself is loaded later by timer1.
        /// </summary>
        private void Crm_WorkNoteBill_Load(object sender, EventArgs e)
        {
            this.dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Always starts from a new BillOld. If the store holds no bill it falls through to
        /// Sub_AddBill, so the form is never left showing nothing.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsView;
            BillOld = new DAL.ClsCrm_WorkNoteBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Navigates relative to the number currently in txtHBillNo. If no previous bill is found,
        /// Sub_ShowBill is not called and the screen keeps its content.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsView;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsView;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Unlike Sub_First, an empty store leaves the form as it is instead of starting a new
        /// bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsView;
            BillOld = new DAL.ClsCrm_WorkNoteBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// On success the audit labels are updated before Sub_OperStatus runs, because
        /// Sub_OperStatus decides the toolbar from their text. With a checker name present, the
        /// audit button is disabled and unaudit and close are enabled.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Clearing txtHChecker makes Sub_OperStatus treat the bill as unaudited again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// A non-empty txtHCloseMan together with a non-empty checker sends Sub_OperStatus to its
        /// closed branch.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Clearing the close labels returns the bill to the audited branch of Sub_OperStatus.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// A non-empty txtHDeleteMan makes Sub_OperStatus disable every edit and state button
        /// except restore.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Clears the void labels so the audit and close branches decide the toolbar again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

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
            Close();
        }

        private void Crm_WorkNoteBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// gbUp holds every header control and grdMain, so this one switch locks or unlocks the
        /// whole input area. The grid colour shows which mode is active.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled=true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;

            }
            
        }

        /// <summary>
        /// Turns the displayed bill into a new one. Header fields and grid rows keep their values,
        /// only a fresh bill number is generated and the audit labels are reset. Sub_OperStatus
        /// runs first so that gbUp is enabled before txtHBillNo takes focus.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            this.txtHChecker.Text = "";        
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// timer1 is enabled in the designer, so this runs once after the form appears and then
        /// disables itself. In view mode it shows the bill whose HInterID BillOld already holds. In
        /// any other mode it starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.bsView)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Persists the grid column layout under the form's Name each time the window closes.
        /// </summary>
        private void Crm_WorkNoteBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced so no HInterID from an earlier bill reaches the duplicate
        /// check or the save. The bill number is generated after Sub_ClearBill, because clearing
        /// gbUp would otherwise wipe it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsCrm_WorkNoteBill();
            BillOld = new DAL.ClsCrm_WorkNoteBill();
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Maps BillStatus and the audit labels to the set of enabled toolbar buttons, the input
        /// lock and the stamp picture. Add and edit mode set the same state. Any change to these
        /// rules has to keep the audit labels in step, since they are the only input for view mode.
        /// </summary>
        public void Sub_OperStatus()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.bsView)
            {//查看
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
                // Order of tests: unaudited, then audited and open, otherwise closed. The closed
                // branch is reached only when both the checker and the close labels are non-empty.
                if (txtHChecker.Text.Trim() == "")
                {//未审核
                    sh.Enabled = true;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                }
                else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                {//已审核
                    sh.Enabled = false;
                    qsh.Enabled = true;
                    gb.Enabled = true;
                    hf.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    pic1.Visible = true;
                    pic1.Image =Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                }
                else
                {//已关闭
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = true;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    pic1.Visible = true;
                    pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                }

                // Runs after the audit and close branches so that a voided bill overrides them.
                // Every edit and state button is switched off and only restore stays on, whatever
                // the audit state.
                if (txtHDeleteMan.Text.Trim() == "")
                {//未作废
                    zf.Enabled = true;
                    zc.Enabled = false;
                }
                else
                {//已作废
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

                Sub_LrtextStatus(false);
                grdStatus = false;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.bsAdd)
            {//新增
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
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.bsEdit)
            {//编辑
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
            }
        }

        /// <summary>
        /// Rejects a save when the customer or contact Tag converts to 0 through ClsPub.isLong. The
        /// designer starts both Tags at "0", and only a picker or a loaded bill sets a real ID. The
        /// duplicate-number check gets BillStatus and the current HInterID.
        /// </summary>
        private bool Sub_AllowSave()
        {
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

            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds BillNew from the controls and the non-blank grid rows, then calls AddBill in add
        /// mode or ModifyBill in edit mode. Returns true only when the store call succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsCrm_WorkNoteBillSub Sub_Model = new Model.ClsCrm_WorkNoteBillSub();
            BillNew = new DAL.ClsCrm_WorkNoteBill();

            // Takes focus away from the input controls before their values are read.
            lblCaption.Focus();

            if (!Sub_AllowSave())
            {
                return false;
            }

            // In edit mode the new object carries the existing HInterID so ModifyBill targets the
            // same record. In add mode it is left as created.
            if (BillStatus == ClsPub.Enum_BillStatus.bsEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HConText = txtHContext.Text.Trim();
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID = ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HWorkType = cmbHWorkType.Text.Trim();
            BillNew.omodel.HWorkStatus = cmbHWorkStatus.Text.Trim();
            BillNew.omodel.HAddr = txtHAddr.Text.Trim();
            BillNew.omodel.HFareMoney =ClsPub.isDoule( txtHFareMoney.Text.Trim());
            // Joins the date part of the date picker and the long time string of the time picker
            // with a space, then converts the result with ClsPub.isDate. The two pickers together
            // form one timestamp.
            BillNew.omodel.HBeginTime = ClsPub.isDate(dtpHBeginDate.Value.ToShortDateString()+" "+dtpHBeginDate1.Value.ToLongTimeString());
            BillNew.omodel.HEndTime = ClsPub.isDate(dtpHEndDate.Value.ToShortDateString() + " " + dtpHEndDate1.Value.ToLongTimeString());

            BillNew.omodel.HProblem = txtHProblem.Text.Trim();
            BillNew.omodel.HResolvent = txtHResolvent.Text.Trim();
            BillNew.omodel.HNote = txtHNote.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // The source IDs come from the hidden labels, which FillSelectData or Sub_ShowBill
            // fill as text.
            BillNew.omodel.HSourceInterID = lblHMainID.Text;
            BillNew.omodel.HSourceEntryID = lblHSubID.Text;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i)) continue;
                Sub_Model = new Model.ClsCrm_WorkNoteBillSub();
                // HEntryID follows the grid position, not the count of saved rows. If rows 0 and 2
                // are filled and row 1 is blank, the entries get IDs 1 and 3.
                Sub_Model.HEntryID = i + 1;
                Sub_Model.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                Sub_Model.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                Sub_Model.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                Sub_Model.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                Sub_Model.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                Sub_Model.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                Sub_Model.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                BillNew.DetailColl.Add(Sub_Model);
            }

            bool vReturn;

            if (BillStatus == ClsPub.Enum_BillStatus.bsAdd)
            {
                vReturn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                vReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (vReturn)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // A new bill is reloaded from the store through its new HInterID, which is copied
                // from BillNew after AddBill. An edited bill only switches back to view mode
                // without a reload.
                if (BillStatus == ClsPub.Enum_BillStatus.bsAdd)//新增单据
                {
                    BillStatus = ClsPub.Enum_BillStatus.bsView;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.bsEdit)
                {//编辑单据
                    BillStatus = ClsPub.Enum_BillStatus.bsView;
                }

                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds grdMain with 9 columns and sets the headers by the column constants. It hides
        /// the change-mark column and passes column indexes 2 and 7, as strings, to the sum setup.
        /// </summary>
        private void initGrid()
        {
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
            grdMain.Columns[HTagCol].Visible = false;

            string Str1;
            string Str2;
            Str1 = HRemarkCol.ToString();
            Str2 = HRelationQtyCol.ToString();
            
            DBUtility.Xt_BaseBillFun.initGridLast(Str1, Str2, oSumGrid);

        }

        private void RowCount(Int32 sRow, int sTag)
        {
          
        }

        /// <summary>
        /// Rejects column 1, the sequence column. For any other column it marks the row as changed
        /// with "*" in HTagCol and clears the sum helper's EditStatus.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int ls_row = oCell.Row;
            int ls_col = oCell.Col;
            
            if (ls_col == 1)
            {
                return false;
            }
            grdMain.Rows[ls_row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// Passes column index 2, the same value as HRemarkCol, to the shared blank-row test.
        /// Sub_SaveBill skips rows for which it returns true.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, 2, this.grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int i;

            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }

            return true;
        }

        /// <summary>
        /// Ignored in view mode. Otherwise it first sets EditStatus on the sum helper, then
        /// branches on the key code.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (!grdStatus)
            {
                return;
            }

            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F6:
                    if (sCol == 1)
                    { }
                    break;
                case (int)Keys.F7:
                    break;
            }
        }

        /// <summary>
        /// Opens the source-bill selector. Only when Refresh reports a selection are the chosen
        /// lines passed to FillSelectData.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Crm_SellChanceBill Model = new DAL.Cls_S_Crm_SellChanceBill();
            if (Model.Refresh(""))
            {
                FillSelectData(Model.oBillSelectColl);
            }
        }
        /// <summary>
        /// Rebuilds the grid under Changelock and handles only selected lines whose BillType is
        /// "4001". For each such line it appends a row, queries the list view by main and sub ID,
        /// and copies that view's header values into the form. Lines of other types still advance
        /// Row. When several lines match, the last one's values stay in the header.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDs;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int Row = -1;
            foreach (DBUtility.BillSelect oRow in oList)
            {
                Row = Row + 1;
                if (oRow.BillType == "4001")
                {//销售机会
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    oDs = oCN.RunProcReturn("select * from h_v_Crm_SellChanceBillList where hmainid=" + ClsPub.isLong(oRow.BillMainID) + " and hsubid=" + ClsPub.isLong(oRow.BillSubID), "h_v_Crm_SellChanceBillList");

                    Sub_WriteInForm(oDs.Tables[0], Row);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Reads only the first row of the result, so an empty result makes Rows[0] throw. Setting
        /// the contact and customer Text raises their TextChanged handlers after the Tag is already
        /// assigned. The row index argument is not read.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHLinkManID.Tag = oTable.Rows[0]["HLinkManID"].ToString();
            txtHLinkManID.Text = oTable.Rows[0]["联系人"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();
            txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();
            lblHMainID.Text = oTable.Rows[0]["hmainid"].ToString();
            lblHSubID.Text = oTable.Rows[0]["hsubid"].ToString();
        }

        /// <summary>
        /// The shared AllowEdit decides from the mode, the sum helper and the column. A true result
        /// cancels the edit.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int ColIndex=  this.grdMain.CurrentCell.ColumnIndex;

            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid,ColIndex))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Detaches the KeyDown handler attached in grdMain_EditingControlShowing. The grid reuses
        /// its editing control, so without this step each edit would add another subscription and
        /// one key press would run Sub_GridKey several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            if (EditingControl!=null)
            {
                EditingControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.EditingControl_KeyDown);
                EditingControl = null;
            }
            
        }

        /// <summary>
        /// In view mode it does nothing. Otherwise it realigns the sum grid and runs the row check
        /// on the previously current cell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Attaches the key handler only for text-box editors, and only while a cell is current.
        /// The attached handler is removed again in grdMain_CellEndEdit.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
               EditingControl = (DataGridViewTextBoxEditingControl)e.Control;

                //将单元格对象的事件与按键动作相关联
               EditingControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditingControl_KeyDown);
           }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps the sum grid aligned with grdMain's scroll position and refreshes the current-row
        /// display.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Lets the user pick a print template, with this module's name and caption passed in. On
        /// OK it builds the report from that template and opens a preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oModel = new BLL.Gy_OpenTmp();
            oModel.sBillName = ModName;
            oModel.sBillModel = ModCaption;
            oModel.ShowDialog();
            if (oModel.OKTag == ClsPub.Enum_OKTag.ztOK)
            {
                Sub_SetReport(oModel.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and shows it: header, audit labels, lines, toolbar.
        /// </summary>
        private void Sub_ShowBill()
        {
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据显示失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Customer and contact names are looked up by ID and shown blank if the lookup fails.
            // The raw ID is kept in the Tag, where Sub_AllowSave reads it.
            var m = BillOld.omodel;
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            txtHContext.Text = m.HConText;
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            txtHCusID.Text = oCus.GetInfoByID(m.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = m.HCusID.ToString();
            txtHCusNumber.Text = m.HCusNumber;
            DAL.ClsCrm_LinkManBill_View oLinkMan = new DAL.ClsCrm_LinkManBill_View();
            txtHLinkManID.Text = oLinkMan.GetInfoByID(m.HLinkManID) ? oLinkMan.omodel.HName : "";
            txtHLinkManID.Tag = m.HLinkManID.ToString();
            cmbHWorkType.Text = m.HWorkType;
            cmbHWorkStatus.Text = m.HWorkStatus;
            txtHAddr.Text = m.HAddr;
            txtHFareMoney.Text = m.HFareMoney.ToString();
            // Each stored time is assigned to both pickers of its pair. The Short-format picker
            // shows its date and the Time-format picker shows its time, which matches how
            // Sub_SaveBill joins them.
            dtpHBeginDate.Value = dtpHBeginDate1.Value = m.HBeginTime;
            dtpHEndDate.Value = dtpHEndDate1.Value = m.HEndTime;
            txtHProblem.Text = m.HProblem;
            txtHResolvent.Text = m.HResolvent;
            txtHNote.Text = m.HNote;
            txtHRemark.Text = m.HRemark;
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
            oSumGrid.Changelock = true;
            initGrid();
            int n = 0;
            foreach (Model.ClsCrm_WorkNoteBillSub oSub in BillOld.DetailColl)
            {
                // Reuses existing rows until the index reaches the last row, then appends one row
                // per detail. Starting from 3 rows with 4 details, rows 0 and 1 are reused, a row
                // is appended at i=2 and at i=3, and the grid ends with 5 rows, the last one
                // blank.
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
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs after the audit labels are filled so the toolbar matches the loaded bill's
            // state.
            Sub_OperStatus();
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Fills the report's header fields by name from the current form controls before the
        /// records are posted.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName(("单据号")).AsString = this.txtHBillNo.Text;
            Report.FieldByName(("日期")).AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName(("业务员")).AsString = this.txtHContext.Text;
            Report.FieldByName(("表头备注")).AsString = this.txtHRemark.Text;
        }

        /// <summary>
        /// Hands grdMain, the hidden grdPrint and the value 2 to the shared routine that fills the
        /// report's detail records.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }

        /// <summary>
        /// On a successful pick, stores the contact's name as Text and its item ID as Tag. A
        /// cancelled pick clears only the Text and leaves the Tag as it was.
        /// </summary>
        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            DAL.ClsCrm_LinkManBill_View oTmp = new DAL.ClsCrm_LinkManBill_View();
            if (oTmp.RefreshView())
            {
                this.txtHLinkManID.Text = oTmp.oModel.HName;
                this.txtHLinkManID.Tag = oTmp.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHLinkManID.Text = "";
            }
        }

        /// <summary>
        /// Runs on every Text change of the contact box, including assignments made by code in this
        /// form.
        /// </summary>
        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        /// <summary>
        /// On a pick, fills the customer name, the ID in Tag and the code. A cancelled pick clears
        /// the name and code but not the Tag.
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Customer_View oTmp = new DAL.ClsGy_Customer_View();
            if (oTmp.RefreshView())
            {
                this.txtHCusID.Text = oTmp.oModel.HName;
                this.txtHCusID.Tag = oTmp.oModel.HItemID.ToString();
                this.txtHCusNumber.Text = oTmp.oModel.HNumber;
            }
            else
            {
                this.txtHCusID.Text = "";
                this.txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHCusID);
        }
    }
}
