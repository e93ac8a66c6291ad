/*
 * Drives a single-record editor for product records, with a header form, an audit footer and
 * status stamps; the detail grid is set up but hidden. Each read and write goes through two
 * DAL.ClsCrm_ProductFile objects. BillOld holds the record that is on screen and is reloaded from
 * the store before it is shown, edited or deleted. BillNew is rebuilt from the controls on each
 * save. BillStatus (Show, Add or Edit) is the shared state. Sub_OperStatus turns it, together with
 * the audit label texts, into which toolbar buttons are enabled, so every action that changes
 * state or labels ends by calling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using System.Threading;

using BLL;
using Model;
using DBUtility;
using DAL;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace SolreVel
{
    public partial class Crm_ProductFile : Form
    {
        /// <summary>
        /// Column indexes of the hidden detail grid; initGrid creates exactly nine columns, 0 to 8,
        /// so any new constant needs ColumnCount raised to match.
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
        /// <summary>
        /// Passed to the template picker as sBillName when previewing; ModCaption becomes both the
        /// window title and the caption label on load.
        /// </summary>
        public string ModName = "4020";       //模块代码
        public string ModCaption = "产品档案单";  //模块名称
        /// <summary>
        /// Set to true after any successful change in the store (save, delete, audit,
        /// close, void), so the code that opened the form can tell that data changed.
        /// </summary>
        public Boolean BillChange = false;    //单据是否有变动
        /// <summary>
        /// Current editing mode; Sub_OperStatus reads it to decide which buttons work, and
        /// Sub_SaveBill reads it to choose between AddBill and ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID = 0;
        /// <summary>
        /// Set to true only by Sub_OperStatus in Add and Edit mode; the grid key and cell-leave
        /// handlers return early while it is false.
        /// </summary>
        public Boolean grdStatus;
        /// <summary>
        /// Rebuilt from the controls on each save; after a successful add its HInterID is copied
        /// into BillOld so the new record can be reloaded.
        /// </summary>
        public DAL.ClsCrm_ProductFile BillNew = new DAL.ClsCrm_ProductFile();
        /// <summary>
        /// The record on screen; its omodel.HInterID is the key that ShowBill, CheckBill, CloseBill
        /// and the other store calls act on.
        /// </summary>
        public DAL.ClsCrm_ProductFile BillOld = new DAL.ClsCrm_ProductFile();
       
        /// <summary>
        /// Links grdMain and grdSum (wired in the Load handler) and is passed to the shared
        /// add-row, delete-row and sum-refresh helpers.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Holds the text editor of the grid cell being edited, so its KeyDown handler can be
        /// detached when the edit ends.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// Created fresh by Sub_SetReport on each preview; the two report callbacks below read this
        /// field.
        /// </summary>
        private GridppReport Report;  //普通报表

        public Crm_ProductFile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the header group through the shared helper, puts the current user in the maker
        /// label, blanks the other nine audit labels and rebuilds the grid columns.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker is the signed-in user from the start, so a new record shows who is
            // creating it before it is saved.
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
            // Runs last so the grid is rebuilt on every clear, including the clear inside
            // Sub_ShowBill.
            initGrid();
        }
        /// <summary>
        /// Reloads the record before entering Edit mode, so the audit check below sees the stored
        /// checker rather than a possibly stale label.
        /// </summary>
        private void Sub_EditBill()
        {//修改单据
            //判断此单据是否已经审核过
            string sInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // An audited record (non-empty HChecker) cannot be edited; the user is told and the
            // mode stays unchanged.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Status must be set before Sub_OperStatus, which enables the entry controls and the
            // save and abandon buttons for Edit.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked while editing; Sub_AllowSave still checks it for
            // duplicates, passing the current HInterID.
            txtHBillNo.Enabled = false;  // 编辑不允许修改单号
        }
        /// <summary>
        /// Reloads and refuses audited records, then asks for confirmation; after a delete it moves
        /// to a neighbouring record, or to an empty form if none is left.
        /// </summary>
        private void Sub_DeleteBill()
        {//删除单据
            //判断此单据可否删除

            string sInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            //确认是否删除
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The store's failure reason comes back through the shared ClsPub.sExeReturnInfo
                // string, which every store call in this form writes to.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh object is put in place so a failed navigation leaves HInterID at its
                // new-object value. Sub_Next and Sub_Prev find the neighbour from txtHBillNo.Text,
                // which still holds the deleted record's number. Example: if the deleted number
                // was the last one, Sub_Next finds nothing, Sub_Prev loads the one before it, and
                // only when both fail does the form clear.
                BillOld = new DAL.ClsCrm_ProductFile();
                //删除单据后，使单据指向下一张单据
                Sub_Next();
                //如果是最后一张单据，则使单据指向前一张单据
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                // Still no record means the store had no neighbour on either side, so the form is
                // blanked rather than left showing the deleted data.
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                BillStatus = ClsPub.Enum_BillStatus.Show;
                Sub_OperStatus();
            }
        }
        private void bclk_Click(object sender, EventArgs e)
        {   //单据保存列宽
            // Saves the current column widths keyed by the form's Name; the same save also runs
            // when the form closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {//增行
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {//删行
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {//默认列宽
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// Lets the sum-grid helper track the cell being left; the row checks elsewhere read
        /// oSumGrid.OldCell.
        /// </summary>
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {//客户端离开行时
            oSumGrid.LeaveCell();
        }
        /// <summary>
        /// Ignored outside Add and Edit mode because grdStatus is false there.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {//单据点击客户端时
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// Only asks when there are unsaved entries (Add or Edit); on OK, Sub_First throws away the
        /// entries by loading the first stored record, or by starting a fresh add if there is none.
        /// </summary>
        private void Sub_AbandonBill()
        {//放弃
            if(BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (System.Windows.Forms.MessageBox.Show("单据尚未保存,是否放弃？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                 {
                    Sub_First();
                 }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray underline under each of the ten audit labels on panel2, from the
        /// label's left edge to its right edge, at its bottom.
        /// </summary>
        private void Crm_ProductFile_Paint(object sender, PaintEventArgs e)
        {   //描绘form的边框
            // The lines are drawn on panel2's surface, although this handler runs on the form's
            // Paint event.
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {//设置锁定控件的位置
        }

        /// <summary>
        /// Initial setup: the date defaults to today, and the sum-grid helper is bound to both
        /// grids. The record itself is loaded later by timer1_Tick.
        /// </summary>
        private void Crm_ProductFile_Load(object sender, EventArgs e)
        {//单据编辑界面，初始化
            dtpHDate.Value = DateTime.Today;
            // Column 1 is HSnoCol, so the helper numbers rows in the serial-number column.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts a fresh BillOld and asks the store for the first record; if there is none the
        /// form switches to adding a new one, so it is never left in Show mode with nothing loaded.
        /// </summary>
        private void Sub_First()
        {//到首行单据
            BillStatus = ClsPub.Enum_BillStatus.Show;
            BillOld = new DAL.ClsCrm_ProductFile();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }
        /// <summary>
        /// Looks up the previous record relative to the number in txtHBillNo, not relative to
        /// BillOld's key; if none exists, the screen and BillOld's loaded data stay as they were.
        /// </summary>
        private void Sub_Prev()
        {//上一单据
            BillStatus = ClsPub.Enum_BillStatus.Show;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
                Sub_ShowBill();
        }
        /// <summary>
        /// Same as Sub_Prev in the other direction; the bill-number box must still hold the current
        /// number when this is called, which Sub_DeleteBill depends on.
        /// </summary>
        private void Sub_Next()
        {//下一单据
            BillStatus = ClsPub.Enum_BillStatus.Show;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
                Sub_ShowBill();
        }
        /// <summary>
        /// Unlike Sub_First, an empty store leaves the form as it is instead of starting an add.
        /// </summary>
        private void Sub_Last()
        {//到最后单据
            BillStatus = ClsPub.Enum_BillStatus.Show;
            BillOld = new DAL.ClsCrm_ProductFile();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }
        /// <summary>
        /// Audits the record on screen by its HInterID. This method checks no mode itself; the
        /// toolbar gating comes from Sub_OperStatus, while the context menu calls it directly.
        /// </summary>
        private void Sub_CheckBill()
        {//审核
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // The labels are filled before Sub_OperStatus because that method chooses between
                // the unaudited, audited and closed button sets by reading these label texts.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Reverses the audit. The checker labels are blanked before Sub_OperStatus, so the record
        /// goes back to the unaudited button set, where it can be edited and deleted.
        /// </summary>
        private void Sub_AbandonCheck()
        {//反审核
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Closes the record. Once the close-man label is filled, Sub_OperStatus shows the closed
        /// stamp and leaves only the restore button enabled in that group.
        /// </summary>
        private void Sub_CloseBill()
        {//关闭
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Undoes the close. The close labels are cleared, so the next Sub_OperStatus falls back to
        /// the audited-but-open button set.
        /// </summary>
        private void Sub_Cancel()
        {//恢复
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Voids the record. Once txtHDeleteMan is filled, Sub_OperStatus disables editing,
        /// deleting, auditing and closing and shows the voided stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {//作废
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Undoes the void by clearing the void labels, which re-enables the void button in
        /// Sub_OperStatus.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {//反作废
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// The toolbar click handlers below each pass straight to one Sub_ method; which of them
        /// can be clicked is decided by Sub_OperStatus.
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

        /// <summary>
        /// The four navigation buttons are enabled only in Show mode, so moving between records
        /// cannot discard unsaved entries.
        /// </summary>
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

        /// <summary>
        /// Closing the form fires FormClosing, which saves the column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Crm_ProductFile_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One switch for the entry area: the header group box becomes editable and the grid
        /// background switches between the edit and view colors.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {//录入状态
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
        /// <summary>
        /// Keeps every entered field and turns the screen into a new record. The mode becomes Add,
        /// a new bill number is generated, and the audit labels are reset, so saving inserts a
        /// separate record.
        /// </summary>
        private void Sub_CopyBill()
        {//复制单据
            // Add mode makes Sub_SaveBill call AddBill instead of ModifyBill on the next save.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The last argument is true here and in Sub_AddBill, the only two places that make a
            // new bill number.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server through ClsPub.GetServerDate rather than from
            // the local clock.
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

        /// <summary>
        /// timer1 is enabled in InitializeComponent, so this runs once after the form appears. It
        /// turns itself off first so the load happens only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {//计时器
            // Turning the timer off before loading keeps a slow load from running again on the
            // next tick.
            timer1.Enabled = false;
            Sub_ControlLocation();
            //如果是显示状态，则显示单据
            if (BillStatus == ClsPub.Enum_BillStatus.Show)
                Sub_ShowBill();
            else
                Sub_AddBill();
        }

        /// <summary>
        /// Column widths are saved on every close, whatever mode the record is in.
        /// </summary>
        private void Crm_ProductFile_FormClosing(object sender, FormClosingEventArgs e)
        {//窗口关闭
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Starts an empty record: both bill objects are replaced, the mode becomes Add, the form
        /// is cleared and a new bill number is put in the number box.
        /// </summary>
        private void Sub_AddBill()
        {//新增单据
            // BillOld is also reset so its HInterID no longer points at the record that was on
            // screen; Sub_AllowSave passes that key to the duplicate check.
            BillNew = new DAL.ClsCrm_ProductFile();
            BillOld = new DAL.ClsCrm_ProductFile();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            //清空BILLNEW和BILLOLD类
            Sub_ClearBill();
            // The number is generated before the user types anything and stays editable.
            // Sub_AllowSave rejects it on save if another record already uses it.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Maps the mode, plus the audit label texts in Show mode, to button states. Every method
        /// that changes the mode or the audit labels calls this afterwards.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                // In Show mode the base set allows viewing, adding, editing, deleting, navigating,
                // copying and exiting. The audit chain and the void check below then narrow it.
                case ClsPub.Enum_BillStatus.Show:  //显示状态
                    {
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
                        // Three exclusive cases are read from the labels. No checker means
                        // unaudited. A checker and no close-man means audited and open. A checker
                        // and a close-man means closed. Example: checker filled and close-man
                        // filled falls through to the last branch, which shows Closed.jpg.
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
                        else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // The stamp images are read from the Pic folder under ClsPub.AppPath
                            // each time this runs, so a missing file would surface here.
                            pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            // Reached only when both the checker and the close-man labels are
                            // filled.
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                        // The void check runs after the audit chain and overrides it. A voided
                        // record has every editing, audit and close action disabled, whatever its
                        // audit state, and only the undo-void button is left.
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
                            pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }
                        // Show mode always locks the header group and sets grdStatus to false,
                        // which silences the grid handlers.
                        Sub_LrtextStatus(false);                       
                        this.grdStatus = false;
                        break;
                    }
                // Add and Edit enable the same buttons: entry, row, save and abandon are on, while
                // audit, close, void, navigation and copy are off so unsaved entries cannot be
                // left by moving away.
                case ClsPub.Enum_BillStatus.Add:  //增加状态
                    {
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
                        this.grdStatus = true;
                        fz.Enabled = false;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
                // Identical to Add; the two modes differ only in how Sub_SaveBill writes the
                // record.
                case ClsPub.Enum_BillStatus.Edit:  //修改状态
                    {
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
                default:
                    {
                        break;
                    }
            }
           
        }
        /// <summary>
        /// Reloads BillOld from the store by its HInterID, then fills every control from it. The
        /// caller chooses the record by setting that key or by navigating first.
        /// </summary>
        public void Sub_ShowBill()
        {//单据显示，编辑，删除等操作直接返回此函数
            //定义视图类
            ClsGy_Customer_View nclsCustomerView = new ClsGy_Customer_View();
            ClsGy_Material_View nclsMaterialView = new ClsGy_Material_View();
            ClsGy_Unit_View nclsUnitView = new ClsGy_Unit_View();
            ClsGy_Department_View nclsDepartmentView = new ClsGy_Department_View();

            // On a failed load the message is shown and the form keeps its current contents and
            // mode.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // Clearing runs after the reload succeeds, so a failed load does not blank the screen.
            Sub_ClearBill();
            //加载视图信息
            if (nclsCustomerView.GetInfoByID(BillOld.omodel.HCusID))
            {
                // For each reference field the Tag holds the ID and the Text holds the looked-up
                // name. Saving reads the Tag, not the Text.
                this.txtHCusID.Tag = nclsCustomerView.omodel.HItemID.ToString().Trim();
                txtHCusID.Text = nclsCustomerView.omodel.HName;
            }
            else
            {
                // Blanking the text triggers the TextChanged handler, which sets the Tag to "0",
                // so a reference that can no longer be found saves as 0.
                txtHCusID.Text = "";
            }

            if (nclsMaterialView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                this.txtHMaterID.Tag = nclsMaterialView.omodel.HItemID.ToString().Trim();
                txtHMaterID.Text = nclsMaterialView.omodel.HName;
            }
            else
            {
                txtHMaterID.Text = "";
            }

            if (nclsUnitView.GetInfoByID(BillOld.omodel.HUnitID))
            {
                this.txtHUnitID.Tag = nclsUnitView.omodel.HItemID.ToString().Trim();
                txtHUnitID.Text = nclsUnitView.omodel.HName;
            }
            else
            {
                txtHUnitID.Text = "";
            }

            if (nclsDepartmentView.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Tag = nclsDepartmentView.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = nclsDepartmentView.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }

            // The header fields are copied one to one; numeric fields are shown through ToString,
            // and saving parses them back with the ClsPub helpers.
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

            txtHNumber.Text = BillOld.omodel.HNumber;
            txtHName.Text = BillOld.omodel.HName;
            txtHModel.Text = BillOld.omodel.HModel;
            txtHModel2.Text = BillOld.omodel.HModel2;
            dtpHOutComDate.Value = BillOld.omodel.HOutComDate;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            dtpHRunTimes.Value = BillOld.omodel.HRunTimes;
            txtHWorkTimes.Text = BillOld.omodel.HWorkTimes.ToString();
            txtHFreeMaintainCount.Text = BillOld.omodel.HFreeMaintainCount.ToString();
            txtHFirstMaintainHour.Text = BillOld.omodel.HFirstMaintainHour.ToString();
            txtHAfterMaintainHour.Text = BillOld.omodel.HAfterMaintainHour.ToString();
            txtHFreeMaintainYear.Text = BillOld.omodel.HFreeMaintainYear.ToString();
            txtHFreeMaintainTime.Text = BillOld.omodel.HFreeMaintainTime.ToString();
            txtHYQTNo.Text = BillOld.omodel.HYQTNo;
            // Set last so Sub_OperStatus, called next, sees the audit labels filled above.
            chkHStopCheck.Checked = BillOld.omodel.HStopCheck;

            // Must come after the audit labels are filled, because it reads them to pick the
            // buttons and the status stamp.
            Sub_OperStatus();
        }
        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on every preview, so handlers from an earlier preview
            // are not attached to this one.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Checks before saving: a customer must be chosen, meaning its Tag must not parse to 0,
        /// and the bill number must not belong to another record in the current mode.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            // The Tag is "0" whenever the customer text is empty, because of
            // txtHCusID_TextChanged, so clearing the text is enough to fail this check.
            if (ClsPub.isLong(this.txtHCusID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            // Receives the mode and the on-screen key, so in Edit mode the record's own number is
            // not counted as a duplicate.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds BillNew from the controls, checks it, writes it with AddBill or ModifyBill,
        /// then puts the form back in Show mode. It returns true only when the store write
        /// succeeds.
        /// </summary>
        private Boolean Sub_SaveBill()
        {//保存单据
            Model.ClsCrm_ProductFileSub nclsSub = new ClsCrm_ProductFileSub();

            // BillNew is recreated on each attempt, so nothing from a failed save carries over.
            BillNew = new DAL.ClsCrm_ProductFile();
            // Moves focus off the entry controls before their values are read.
            lblCaption.Focus();
            // Checks fail before anything is written, and the form stays in Add or Edit mode.
            if (!Sub_AllowSave())
                return false;
            //编辑时，把原来的接收到BILLNEW里
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // An update has to target the existing key; in Add mode the key is left for
                // AddBill to assign.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Updates)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //单据表体
            //新增时，InterID是在ClsXt_BaseBill.AddBill()取的，NewBill里对应的值不存在            
            int nYear = 0, nPeriod = 0;
            string sInfo = "";
            // The record date must fall in a period the helper accepts. It returns the year and
            // period stored with the record, or a message that stops the save.
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref nYear, ref nPeriod, ref sInfo) == false)
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }
            // Year and period come from the date check above, not from the controls.
            BillNew.omodel.HYear = nYear;
            BillNew.omodel.HPeriod = nPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            BillNew.omodel.HNumber = ClsPub.isStrNull(txtHNumber.Text);
            BillNew.omodel.HName = ClsPub.isStrNull(txtHName.Text);
            BillNew.omodel.HModel = ClsPub.isStrNull(txtHModel.Text);
            BillNew.omodel.HModel2 = ClsPub.isStrNull(txtHModel2.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HOutComDate = ClsPub.isDate(dtpHOutComDate.Value);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HWorkTimes = ClsPub.isSingle(txtHWorkTimes.Text);
            BillNew.omodel.HFreeMaintainCount = ClsPub.isLong(txtHFreeMaintainCount.Text);
            BillNew.omodel.HFirstMaintainHour = ClsPub.isSingle(txtHFirstMaintainHour.Text);
            BillNew.omodel.HAfterMaintainHour = ClsPub.isSingle(txtHAfterMaintainHour.Text);
            BillNew.omodel.HFreeMaintainYear = ClsPub.isSingle(txtHFreeMaintainYear.Text);
            BillNew.omodel.HFreeMaintainTime = ClsPub.isSingle(txtHFreeMaintainTime.Text);
            BillNew.omodel.HYQTNo = ClsPub.isStrNull(txtHYQTNo.Text);
            BillNew.omodel.HRunTimes = ClsPub.isDate(dtpHRunTimes.Value);
            BillNew.omodel.HStopCheck = ClsPub.isBool(chkHStopCheck.Checked);



            // The mode decides the store call: Add inserts, anything else updates the key copied
            // earlier.
            Boolean Flag;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                Flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                Flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            // On success BillChange is raised and the mode returns to Show; on failure the store's
            // reason is shown and the entries stay editable.
            if (Flag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                //新增保存完毕，定位到该单据
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    // After an insert the new key is copied into BillOld, and the record is
                    // reloaded so the screen shows what was actually stored, including values the
                    // store filled in.
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                    //定位到新增的单据
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // After an update the controls already hold the saved values, so the record is
                    // not reloaded.
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                }

                // Runs for both paths so the buttons match Show mode and the new audit state.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        #region 表格操作

        /// <summary>
        /// Builds the nine columns from the constants at the top, lets the shared helper apply the
        /// saved layout for this form's Name, and hides the tag column.
        /// </summary>
        private void initGrid()
        {
            // Must match the highest column constant plus one; header assignments below index
            // straight into Columns.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // The tag column is hidden because it only holds the "*" change marker written by
            // CheckGridCell.
            this.grdMain.Columns[HTagCol].Visible = false;
            short iLockCol = 2;
            iLockCol.ToString();
            short iLockRow = 7;
            iLockRow.ToString();
        }

        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Returns false for the serial-number column. Any other column gets "*" written in the
        /// hidden tag column of its row, and the sum helper's edit flag is cleared.
        /// </summary>
        public Boolean CheckGridCell(Cell oCell)
        {//离开某个单元格时，验证内容的合法性
            int i;  //行
            int j;  //列
            i = oCell.Row;
            j = oCell.Col;

            if (j == HSnoCol)
                return false;

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;

            return true;
        }
       
        /// <summary>
        /// A row counts as empty according to the remark column, through the shared helper.
        /// </summary>
        private Boolean IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, this.grdMain);
        }

        private Boolean CheckGridRow(int Row)
        {
            int j;  //列
            Cell oCell = new Cell();
            //验证表格一行的内容是否正确
            for (j = 0; j < grdMain.ColumnCount; j++)
            {
                oCell.Row = Row;
                oCell.Col = j;
            }
            return true;
        }

        /// <summary>
        /// Called from the cell editor's KeyDown with the key code and position; nothing happens
        /// unless the grid is in an editing mode.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {//按键
            if (grdStatus == false)
                return;
            // Tells the sum helper that an edit is in progress, before the key is looked at.
            oSumGrid.EditStatus = true;
         
            switch (sKeyCode)
            {
                case 117: //F6
                    {
                        break;
                    }
                case 118: //F7
                    {
                        break;
                    }
                default:
                    break;
            }
        }

        #endregion

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
           
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            
        }
        /// <summary>
        /// The current cell's column goes to the shared AllowEdit check, and the edit is cancelled
        /// whenever that check returns true.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int c = grdMain.CurrentCell.ColumnIndex;

            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, c))
            {
                e.Cancel=true;
            }
        }
        /// <summary>
        /// Refreshes the sum grid after a committed edit, then detaches the key handler that was
        /// attached when the editor appeared.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {//更改单元格中的值并提交时发生
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // Detaching here matters because the grid reuses its editing control; without it
                // each new edit would add another KeyDown subscription and keys would be handled
                // more than once.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {//单据表体离开客户端时
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors get the key hook; other editor types are left alone.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
    /// <summary>
    /// Forwards the raw key value with the current row and column; assumes a current row exists,
    /// which holds while a cell is being edited.
    /// </summary>
    private void EditingControl_KeyDown(object sender, KeyEventArgs e)
    {
        Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
    }
    private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
    {
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
    }
    /// <summary>
    /// Keeps the sum grid lined up with the main grid while scrolling, and redraws the current-row
    /// marker.
    /// </summary>
    private void grdMain_Scroll(object sender, ScrollEventArgs e)
    {
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
        oSumGrid.DisplayCurRow();
    }

    /// <summary>
    /// Opens the template picker for this module; only an OK result loads the chosen template and
    /// opens a preview.
    /// </summary>
    private void yl_Click(object sender, EventArgs e)
    {//预览
        Gy_OpenTmp nform = new Gy_OpenTmp();
        nform.sBillName = this.ModName;
        nform.sBillModel = this.ModCaption;
        nform.ShowDialog();
        // Cancelling the picker leaves Report as it was and shows nothing.
        if (nform.OKTag == ClsPub.Enum_OKTag.OK)
        {
            Sub_SetReport(nform.sOpenTmp);
            Report.PrintPreview(true);
        }
    }

    /// <summary>
    /// Fills the report's header fields by field name from what is on screen, not from BillOld, so
    /// unsaved entries appear in the preview.
    /// </summary>
    private void ReportBeforePostRecord()
    {
        // These names must match fields defined in the report template, or the lookups here fail.
        Report.FieldByName("单据号").AsString = txtHBillNo.Text;
        Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
        Report.FieldByName("部门").AsString = txtHDeptID.Text;
        Report.FieldByName("表头备注").AsString = txtHRemark.Text; 
      }
    /// <summary>
    /// Fills detail records from grdMain through the hidden grdPrint, using the shared utility.
    /// </summary>
    private void ReportFetchRecordByDataTable()
    {
        //通过数据集填充报表
        Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint,2);
    }
    /// <summary>
    /// The context-menu handlers below call the same methods as the toolbar, without the toolbar's
    /// enabled flags; only the store calls' results stop actions that are not allowed.
    /// </summary>
    private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
    {   //关闭外 右键操作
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

    /// <summary>
    /// Lets the user pick which columns of grdMain to hide, stored under this form's Name, then
    /// reapplies the hidden set from the application path.
    /// </summary>
    private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Gy_GridView_Hide nfrom = new Gy_GridView_Hide();
        nfrom.KeyItem = this.Name;
        nfrom.oGrd = grdMain;
        nfrom.ShowDialog();
        // Runs after the dialog closes whatever the user chose, so the grid always matches what
        // was stored.
        ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
    }
    #region 基础档案==================

    //客户
    private void cmdHCusID_Click(object sender, EventArgs e)
    {
        // Opens the customer picker. On a choice the name goes to Text and the ID to Tag; on
        // cancel the text is blanked, and TextChanged then sets the Tag to "0".
        ClsGy_Customer_View clsGy_Customer_View = new ClsGy_Customer_View();
        if (clsGy_Customer_View.RefreshView())
        {
            txtHCusID.Text = clsGy_Customer_View.oModel.HName;
            txtHCusID.Tag = clsGy_Customer_View.oModel.HItemID.ToString();
        }
        else
        {
            txtHCusID.Text = "";
        }
    }
    /// <summary>
    /// Keeps the rule that an empty customer text means ID 0. Typing over a name does not change
    /// the Tag; only emptying the box does.
    /// </summary>
    private void txtHCusID_TextChanged(object sender, EventArgs e)
    {
        if(txtHCusID.Text.Trim()=="")
            txtHCusID.Tag = "0";
    }

    //物料
    private void cmdHMaterID_Click(object sender, EventArgs e)
    {
        // Material picker; the Text and Tag rules are the same as for the customer field.
        ClsGy_Material_View clsGy_Material_View = new ClsGy_Material_View();
        if (clsGy_Material_View.RefreshView())
        {
            txtHMaterID.Text = clsGy_Material_View.oModel.HName;
            txtHMaterID.Tag = clsGy_Material_View.oModel.HItemID.ToString();
        }
        else
        {
            txtHMaterID.Text = "";
        }
    }
    private void txtHMaterID_TextChanged(object sender, EventArgs e)
    {
        if(txtHMaterID.Text.Trim() == "")
            txtHMaterID.Tag = "0";
    }

    //计量单位
    private void cmdHUnitID_Click(object sender, EventArgs e)
    {
        // Unit picker; same pattern, and an empty text resets the unit ID to "0".
        ClsGy_Unit_View clsGy_Unit_View = new ClsGy_Unit_View();
        if (clsGy_Unit_View.RefreshView())
        {
            txtHUnitID.Text = clsGy_Unit_View.oModel.HName;
            txtHUnitID.Tag = clsGy_Unit_View.oModel.HItemID.ToString();
        }
        else
        {
            txtHUnitID.Text = "";
        }
    }
    private void txtHUnitID_TextChanged(object sender, EventArgs e)
    {
        if(txtHUnitID.Text.Trim() == "")
            txtHUnitID.Tag = "0";
    }

    //部门
    private void cmdHDeptID_Click(object sender, EventArgs e)
    {
        // Department picker; same pattern. The department name also fills the report header.
        ClsGy_Department_View clsGy_Department_View = new ClsGy_Department_View();
        if (clsGy_Department_View.RefreshView())
        {
            txtHDeptID.Text = clsGy_Department_View.oModel.HName;
            txtHDeptID.Tag = clsGy_Department_View.oModel.HItemID.ToString();
        }
        else
        {
            txtHDeptID.Text = "";
        }
    }
    private void txtHDeptID_TextChanged(object sender, EventArgs e)
    {
        if(txtHDeptID.Text.Trim() == "")
            txtHDeptID.Tag = "0";
    }

    #endregion

    /// <summary>
    /// Releases the components container, which owns the two timers, before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar in the order that drives the workflow, the header group, the audit footer
    /// panel and three hidden grids. The four reference text boxes start with Tag "0", timer1
    /// starts enabled so the first record loads after the form is shown, and the TextChanged hooks
    /// for the reference fields are attached at the end.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Crm_ProductFile));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.hf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zf = new System.Windows.Forms.ToolStripButton();
            this.zc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.dtpHRunTimes = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHYQTNo = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHFreeMaintainTime = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHFreeMaintainYear = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHFirstMaintainHour = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHFreeMaintainCount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHAfterMaintainHour = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpHOutComDate = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.txtHModel2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBarCode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHWorkTimes = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.chkHStopCheck = new System.Windows.Forms.CheckBox();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.gb,
            this.hf,
            this.toolStripSeparator7,
            this.zf,
            this.zc,
            this.toolStripSeparator6,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // gb
            // 
            this.gb.AutoSize = false;
            this.gb.Image = ((System.Drawing.Image)(resources.GetObject("gb.Image")));
            this.gb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gb.ImageTransparentColor = System.Drawing.Color.White;
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(35, 47);
            this.gb.Text = "关闭";
            this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gb.Click += new System.EventHandler(this.gb_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
            this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = System.Drawing.Color.White;
            this.hf.Name = "hf";
            this.hf.Size = new System.Drawing.Size(35, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
            this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new System.Drawing.Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zf.Click += new System.EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
            this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new System.Drawing.Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
            this.fz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = System.Drawing.Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new System.Drawing.Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fz.Click += new System.EventHandler(this.fz_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(57, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(57, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(457, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(49, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(108, 29);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 692);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.dtpHRunTimes);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHYQTNo);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHFreeMaintainTime);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHFreeMaintainYear);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHFirstMaintainHour);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHFreeMaintainCount);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHAfterMaintainHour);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.chkHStopCheck);
            this.gbUp.Controls.Add(this.dtpHOutComDate);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.txtHModel2);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.txtHModel);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHName);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHNumber);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHBarCode);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHWorkTimes);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 628);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // dtpHRunTimes
            // 
            this.dtpHRunTimes.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHRunTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHRunTimes.Location = new System.Drawing.Point(684, 309);
            this.dtpHRunTimes.Name = "dtpHRunTimes";
            this.dtpHRunTimes.Size = new System.Drawing.Size(188, 21);
            this.dtpHRunTimes.TabIndex = 247;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(625, 318);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 246;
            this.label26.Text = "开机时间";
            // 
            // txtHYQTNo
            // 
            this.txtHYQTNo.BackColor = System.Drawing.Color.White;
            this.txtHYQTNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHYQTNo.Location = new System.Drawing.Point(411, 309);
            this.txtHYQTNo.Name = "txtHYQTNo";
            this.txtHYQTNo.Size = new System.Drawing.Size(177, 21);
            this.txtHYQTNo.TabIndex = 245;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(340, 313);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 244;
            this.label24.Text = "油气桶编号";
            // 
            // txtHFreeMaintainTime
            // 
            this.txtHFreeMaintainTime.BackColor = System.Drawing.Color.White;
            this.txtHFreeMaintainTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFreeMaintainTime.Location = new System.Drawing.Point(108, 315);
            this.txtHFreeMaintainTime.Name = "txtHFreeMaintainTime";
            this.txtHFreeMaintainTime.Size = new System.Drawing.Size(188, 21);
            this.txtHFreeMaintainTime.TabIndex = 243;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(49, 318);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 242;
            this.label22.Text = "保修期限";
            // 
            // txtHFreeMaintainYear
            // 
            this.txtHFreeMaintainYear.BackColor = System.Drawing.Color.White;
            this.txtHFreeMaintainYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFreeMaintainYear.Location = new System.Drawing.Point(710, 268);
            this.txtHFreeMaintainYear.Name = "txtHFreeMaintainYear";
            this.txtHFreeMaintainYear.Size = new System.Drawing.Size(176, 21);
            this.txtHFreeMaintainYear.TabIndex = 241;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(625, 277);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 240;
            this.label18.Text = "赠送保养期限";
            // 
            // txtHFirstMaintainHour
            // 
            this.txtHFirstMaintainHour.BackColor = System.Drawing.Color.White;
            this.txtHFirstMaintainHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFirstMaintainHour.Location = new System.Drawing.Point(132, 268);
            this.txtHFirstMaintainHour.Name = "txtHFirstMaintainHour";
            this.txtHFirstMaintainHour.Size = new System.Drawing.Size(164, 21);
            this.txtHFirstMaintainHour.TabIndex = 239;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(49, 271);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 238;
            this.label16.Text = "首次保养时限";
            // 
            // txtHFreeMaintainCount
            // 
            this.txtHFreeMaintainCount.BackColor = System.Drawing.Color.White;
            this.txtHFreeMaintainCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFreeMaintainCount.Location = new System.Drawing.Point(708, 218);
            this.txtHFreeMaintainCount.Name = "txtHFreeMaintainCount";
            this.txtHFreeMaintainCount.Size = new System.Drawing.Size(176, 21);
            this.txtHFreeMaintainCount.TabIndex = 237;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(625, 223);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 236;
            this.label10.Text = "赠送保养次数";
            // 
            // txtHAfterMaintainHour
            // 
            this.txtHAfterMaintainHour.BackColor = System.Drawing.Color.White;
            this.txtHAfterMaintainHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAfterMaintainHour.Location = new System.Drawing.Point(423, 268);
            this.txtHAfterMaintainHour.Name = "txtHAfterMaintainHour";
            this.txtHAfterMaintainHour.Size = new System.Drawing.Size(164, 21);
            this.txtHAfterMaintainHour.TabIndex = 235;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(340, 271);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 234;
            this.label6.Text = "后续保养时限";
            // 
            // dtpHOutComDate
            // 
            this.dtpHOutComDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHOutComDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHOutComDate.Location = new System.Drawing.Point(108, 170);
            this.dtpHOutComDate.Name = "dtpHOutComDate";
            this.dtpHOutComDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHOutComDate.TabIndex = 232;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(49, 174);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 231;
            this.label33.Text = "出厂日期";
            // 
            // txtHModel2
            // 
            this.txtHModel2.BackColor = System.Drawing.Color.White;
            this.txtHModel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel2.Location = new System.Drawing.Point(108, 123);
            this.txtHModel2.Name = "txtHModel2";
            this.txtHModel2.Size = new System.Drawing.Size(188, 21);
            this.txtHModel2.TabIndex = 230;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(49, 126);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 229;
            this.label32.Text = "主机编码";
            // 
            // txtHModel
            // 
            this.txtHModel.BackColor = System.Drawing.Color.White;
            this.txtHModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel.Location = new System.Drawing.Point(684, 73);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.Size = new System.Drawing.Size(202, 21);
            this.txtHModel.TabIndex = 228;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(625, 76);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 227;
            this.label31.Text = "产品规格";
            // 
            // txtHName
            // 
            this.txtHName.BackColor = System.Drawing.Color.White;
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(399, 73);
            this.txtHName.Name = "txtHName";
            this.txtHName.Size = new System.Drawing.Size(188, 21);
            this.txtHName.TabIndex = 226;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(340, 76);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 225;
            this.label30.Text = "产品名称";
            // 
            // txtHNumber
            // 
            this.txtHNumber.BackColor = System.Drawing.Color.White;
            this.txtHNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHNumber.Location = new System.Drawing.Point(108, 73);
            this.txtHNumber.Name = "txtHNumber";
            this.txtHNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHNumber.TabIndex = 224;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(49, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 223;
            this.label4.Text = "产品代码";
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.BackColor = System.Drawing.Color.White;
            this.txtHBarCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBarCode.Location = new System.Drawing.Point(398, 170);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(190, 21);
            this.txtHBarCode.TabIndex = 206;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(340, 174);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 205;
            this.label14.Text = "整机条码";
            // 
            // txtHWorkTimes
            // 
            this.txtHWorkTimes.BackColor = System.Drawing.Color.White;
            this.txtHWorkTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWorkTimes.Location = new System.Drawing.Point(423, 217);
            this.txtHWorkTimes.Name = "txtHWorkTimes";
            this.txtHWorkTimes.Size = new System.Drawing.Size(164, 21);
            this.txtHWorkTimes.TabIndex = 204;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(340, 227);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 203;
            this.label12.Text = "每日运行时间";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(684, 122);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(178, 21);
            this.txtHUnitID.TabIndex = 199;
            this.txtHUnitID.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(625, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 198;
            this.label7.Text = "计量单位";
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(862, 122);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
            this.cmdHUnitID.TabIndex = 197;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new System.EventHandler(this.cmdHUnitID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(684, 169);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(178, 21);
            this.txtHDeptID.TabIndex = 196;
            this.txtHDeptID.Tag = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(625, 174);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 195;
            this.label5.Text = "服务部门";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(862, 169);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 194;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.Color.Beige;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(399, 123);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(166, 21);
            this.txtHMaterID.TabIndex = 193;
            this.txtHMaterID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(340, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 192;
            this.label1.Text = "对应物料";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(565, 123);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 191;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(108, 217);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(166, 21);
            this.txtHCusID.TabIndex = 188;
            this.txtHCusID.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(49, 220);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 187;
            this.label3.Text = "客    户";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(274, 217);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 186;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(112, 370);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(772, 121);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(49, 391);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(399, 28);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(340, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCaption);
            this.panel4.Controls.Add(this.pic1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(937, 64);
            this.panel4.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(306, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(41, 629);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 10);
            this.grdMain.TabIndex = 44;
            this.grdMain.Visible = false;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowColChange);
            this.grdMain.MarginChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 639);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 10);
            this.grdSum.TabIndex = 45;
            this.grdSum.Visible = false;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // chkHStopCheck
            // 
            this.chkHStopCheck.AutoSize = true;
            this.chkHStopCheck.Location = new System.Drawing.Point(627, 33);
            this.chkHStopCheck.Name = "chkHStopCheck";
            this.chkHStopCheck.Size = new System.Drawing.Size(72, 16);
            this.chkHStopCheck.TabIndex = 233;
            this.chkHStopCheck.Text = "停止保养";
            this.chkHStopCheck.UseVisualStyleBackColor = true;
            // 
            // Crm_ProductFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Crm_ProductFile";
            this.Text = "产品档案编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Crm_ProductFile_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Crm_ProductFile_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Crm_ProductFile_FormClosing);
            this.Resize += new System.EventHandler(this.Crm_ProductFile_Resize);
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHUnitID.TextChanged += new System.EventHandler(this.txtHUnitID_TextChanged);
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

    }

    /// <summary>
    /// Owns timer1 and timer2; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip Tool;
    private System.Windows.Forms.ToolStripButton yl;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton xz;
    private System.Windows.Forms.ToolStripButton xg;
    private System.Windows.Forms.ToolStripButton sc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton bc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton fq;
    private System.Windows.Forms.ToolStripButton sh;
    private System.Windows.Forms.ToolStripButton qsh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton gb;
    private System.Windows.Forms.ToolStripButton hf;
    private System.Windows.Forms.ToolStripButton zf;
    private System.Windows.Forms.ToolStripButton zc;
    private System.Windows.Forms.ToolStripButton sz;
    private System.Windows.Forms.ToolStripButton syz;
    private System.Windows.Forms.ToolStripButton xyz;
    private System.Windows.Forms.ToolStripButton mz;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.Label lblCaption;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtHBillNo;
    private System.Windows.Forms.Panel P1;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// The txtH audit fields in the footer are Label controls, so users cannot type into them; only
    /// code sets them.
    /// </summary>
    private System.Windows.Forms.Label txtHMaker;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label txtHUpDateDate;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label txtHUpDater;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label txtHCloseDate;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label txtHCloseMan;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label txtHCheckDate;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label txtHChecker;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label txtHMakeDate;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label txtHDeleteDate;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label txtHDeleteMan;
    private System.Windows.Forms.Label label27;
    /// <summary>
    /// Enabled at design time and switched off in its first tick; it defers the initial
    /// Sub_ShowBill or Sub_AddBill until after the form is shown.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ToolStripButton AddRow;
    private System.Windows.Forms.ToolStripButton DelRow;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.DateTimePicker dtpHDate;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.GroupBox gbUp;
    private System.Windows.Forms.ToolStripButton fz;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripButton tc;
    private System.Windows.Forms.TextBox txtHRemark;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
    private System.Windows.Forms.ToolStripButton mrlk;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripButton bclk;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    /// <summary>
    /// Shows the audited, closed or voided stamp chosen by Sub_OperStatus; it is hidden with no
    /// image in Add and Edit mode and for unaudited records.
    /// </summary>
    private System.Windows.Forms.PictureBox pic1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel3;
    /// <summary>
    /// Created invisible in InitializeComponent; the row and key handlers above act on it.
    /// </summary>
    private System.Windows.Forms.DataGridView grdMain;
    private System.Windows.Forms.DataGridView grdSum;
    /// <summary>
    /// Hidden grid that the report fill uses alongside grdMain.
    /// </summary>
    private System.Windows.Forms.DataGridView grdPrint;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.TextBox txtHBarCode;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox txtHWorkTimes;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox txtHUnitID;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button cmdHUnitID;
    private System.Windows.Forms.TextBox txtHDeptID;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button cmdHDeptID;
    private System.Windows.Forms.TextBox txtHMaterID;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button cmdHMaterID;
    /// <summary>
    /// The Tag holds the chosen customer ID as text; Sub_AllowSave and Sub_SaveBill parse it with
    /// ClsPub.isLong.
    /// </summary>
    private System.Windows.Forms.TextBox txtHCusID;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button cmdHCusID;
    private System.Windows.Forms.TextBox txtHNumber;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Timer timer2;
    private System.Windows.Forms.TextBox txtHModel2;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.TextBox txtHModel;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.TextBox txtHName;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.DateTimePicker dtpHOutComDate;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.TextBox txtHYQTNo;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txtHFreeMaintainTime;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox txtHFreeMaintainYear;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox txtHFirstMaintainHour;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox txtHFreeMaintainCount;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox txtHAfterMaintainHour;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.DateTimePicker dtpHRunTimes;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.CheckBox chkHStopCheck;
}
}
