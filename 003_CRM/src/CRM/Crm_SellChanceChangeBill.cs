/*
 * Drives the edit screen for one sales-opportunity change bill: header fields in gbUp, audit
 * labels in panel2, and a toolbar that moves the bill through add, edit, check, close and void.
 * BillOld holds the bill on screen; the navigation calls load it, and Sub_ShowBill copies its
 * omodel into the controls. Sub_SaveBill builds BillNew from the controls and calls AddBill or
 * ModifyBill. BillStatus (View, Add or Edit) plus the audit-label text decide, through
 * Sub_OperStatus, which buttons are enabled and whether the header is editable. Load only wires
 * the grids; the first timer1 tick then shows BillOld or starts a new bill, so callers set
 * BillStatus and BillOld beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using BLL;
using SQLHelper;
using DAL;
using Pub_Class;
using grproLib;
using DBUtility;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_SellChanceChangeBill : Form
    {
        /// <summary>
        /// Passed to Gy_OpenTmp as sBillName in yl_Click so the template chooser lists this bill's
        /// print templates.
        /// </summary>
        public string ModName = "4002";
        /// <summary>
        /// Used as the window title, the caption label text and the sBillModel passed to the
        /// template chooser.
        /// </summary>
        public string ModCaption = "销售机会变更";
        /// <summary>
        /// Set to true by a delete attempt, whether or not it succeeds, and by each successful
        /// save, check, close, void or reversal. Nothing in this class resets it, so once true it
        /// stays true.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Read by Sub_OperStatus and by the save and timer paths. Always assign it before calling
        /// Sub_OperStatus, because that method only reads it and does not change it.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Replaced by Sub_AddBill and at the start of every save. Its BillType feeds bill-number
        /// generation, and its IsExistBillNo runs the duplicate check.
        /// </summary>
        public DAL.ClsCrm_SellChanceChangeBill BillNew = new DAL.ClsCrm_SellChanceChangeBill();  //用于新增的类
        /// <summary>
        /// The bill currently displayed. Its omodel.HInterID is the key passed to every reload,
        /// check, close, void and delete call.
        /// </summary>
        public DAL.ClsCrm_SellChanceChangeBill BillOld = new DAL.ClsCrm_SellChanceChangeBill();
        /// <summary>
        /// Bound to grdMain and grdSum in Load. The row buttons, sum alignment and edit flags all
        /// go through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();         //声明单据表格类
        public long KeyID = 0;
        /// <summary>
        /// True only in Add and Edit. The grid handlers return early while it is false.
        /// </summary>
        public bool grdStatus = false;

        //子表字段定义
        public const short HTagCol = 0;
        /// <summary>
        /// These are the grdMain column indices 0 to 8. initGrid sets ColumnCount to 9 to match, so
        /// a new column needs both a constant here and a larger count there. HTagCol (0) is hidden
        /// and receives "*" when a cell is edited.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;	// 备注
        public const short HSourceInterIDCol = 3;	// 源单主内码
        public const short HSourceEntryIDCol = 4;	// 源单子内码
        public const short HSourceBillNoCol = 5;	// 源单单号
        public const short HSourceBillTypeCol = 6;	// 源单类型
        public const short HRelationQtyCol = 7;	// 关联数量
        public const short HRelationMoneyCol = 8;	// 关联金额
        
         /// <summary>
         /// Attached in EditingControlShowing and detached in CellEndEdit, so each edit session has
         /// exactly one KeyDown subscription.
         /// </summary>
         DataGridViewTextBoxEditingControl EditingControl;
         /// <summary>
         /// Rebuilt by Sub_SetReport on every preview. Both report callbacks read it.
         /// </summary>
         GridppReport Report;
         #region 基本功能
         public Crm_SellChanceChangeBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The helper resets the controls inside gbUp. The audit labels live in panel2, outside
        /// gbUp, so they are cleared one by one here. The maker label is prefilled with the current
        /// user, and the grid columns are rebuilt.
        /// </summary>
        public void Sub_ClearBill()
        {//清空单据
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
        /// <summary>
        /// Reloads the bill from the store by its key, so the checker test uses stored data rather
        /// than what the screen shows. A checked bill cannot enter Edit mode.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // The status must be set before Sub_OperStatus, which enables Save and Abandon and
            // unlocks gbUp for the Edit case.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked during edit. Sub_AllowSave passes the current HInterID,
            // so the bill's own number does not count as a duplicate.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Uses the same reload and checked-bill guard as editing, then asks for confirmation
        /// before calling DeleteBill with the current key.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturnInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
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
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // The fresh BillOld keeps HInterID 0 unless a navigation call loads a bill.
                // txtHBillNo still holds the deleted number, which serves as the position for Next
                // and Prev.
                BillOld = new ClsCrm_SellChanceChangeBill();
                Sub_Next();
                // Fallback order after a delete: the next bill, else the previous one, else a
                // cleared form. For example, deleting the last bill in sequence finds no next, so
                // the previous bill is shown.
                if (BillOld.omodel.HInterID == 0)
                { Sub_Prev(); }
                if (BillOld.omodel.HInterID == 0)
                { Sub_ClearBill(); }
                // Forces View mode whichever fallback applied, then refreshes the buttons.
                BillStatus = ClsPub.Enum_BillStatus.View;
                Sub_OperStatus();
            }
        }
        #endregion
        #region 表格调整
        /// <summary>
        /// Saves grdMain's column widths under the form's Name. FormClosing does the same, and
        /// mrlk_Click restores the defaults under that same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Row insertion and removal go through oSumGrid, which owns grdMain and grdSum after Load.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }
        #endregion
        #region 特殊表格控制程序
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing outside Add and Edit. Otherwise it realigns the sum grid and runs the row
        /// check on the cell that was last left.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false) { }
        }
        /// <summary>
        /// Only acts in Add or Edit mode, and only after the user confirms. Sub_First then shows
        /// the first bill, or starts a new one if the store is empty, so abandoning with no bills
        /// stored returns to Add mode.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion
        private void Crm_SellChanceChangeBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray underline at the bottom edge of each of the ten audit labels, using
            // panel2's graphics on every form repaint. For example, txtHMaker at (71,13) with size
            // 98x15 gets a line from (71,28) to (169,28).
            System.Drawing.Graphics g1 = panel2.CreateGraphics();
            System.Drawing.Pen p1 = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p1.Width = 1;
            //..横线..
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new System.Drawing.Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new System.Drawing.Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new System.Drawing.Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new System.Drawing.Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new System.Drawing.Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new System.Drawing.Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new System.Drawing.Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g1.DrawLine(p1, new System.Drawing.Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new System.Drawing.Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }
        #region 控件特殊设定
        /// <summary>
        /// Called once from timer1_Tick. Its body is empty, so layout comes entirely from the
        /// docking set in the designer.
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
         #endregion
        #region 浏览
        /// <summary>
        /// Sets today's date and binds the sum-grid helper, using HSnoCol (1) as the number column.
        /// No bill is loaded here; that waits for the first timer tick.
        /// </summary>
        private void Crm_SellChanceChangeBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Starts from a fresh BillOld. If the store has no first bill, the form switches to Add so
        /// it never shows an empty View.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            BillOld = new ClsCrm_SellChanceChangeBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            // Uses the displayed bill number as the anchor. If no earlier bill exists, the
            // controls keep what they show.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            // Same anchoring as Sub_Prev. If no later bill exists, the display is left unchanged.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }

        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            // Starts from a fresh BillOld. When there is no last bill, the controls are left as
            // they were.
            BillOld = new ClsCrm_SellChanceChangeBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Checking takes two store calls. CheckBill marks the bill checked, then CheckBill_UpDate
        /// passes the trimmed sales-stage text from cmbHSellStatus. The labels and buttons update
        /// only when both return true, and the message shown covers only the first call's failure.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            { 
                if(BillOld.CheckBill_UpDate(BillOld.omodel.HInterID,cmbHSellStatus.Text.Trim (),ref  ClsPub.sExeReturnInfo ))
                {
                BillChange = true;
                // Sub_OperStatus decides the buttons from this label text, so the checker and date
                // labels must be filled before it runs.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
                }
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            // Clearing the checker label makes Sub_OperStatus take its unchecked branch, which
            // re-enables Check, Edit and Delete.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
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
            // A non-empty closer label sends Sub_OperStatus to its closed branch, where Restore is
            // the only status action left.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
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
            // Reverses the close. Emptying the closer labels returns the buttons to the
            // checked-but-open state.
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
            // A non-empty void label overrides the other button states in Sub_OperStatus and shows
            // the voided stamp.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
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
            // Emptying the void labels lets Sub_OperStatus fall back to the check and close
            // states.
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
        /// <summary>
        /// The toolbar click handlers below are wired in the designer, and each one delegates to a
        /// single Sub_ method.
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
        private void Crm_SellChanceChangeBill_Resize(object sender, EventArgs e)
        {
        }
         #endregion
         #region 编辑
        /// <summary>
        /// Disabling gbUp also disables every child control, including grdMain, so this one switch
        /// locks or unlocks the whole header. The grid background switches between the shared edit
        /// and view colours.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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
        /// Keeps the header values currently displayed and switches to Add with a newly generated
        /// bill number. The audit labels are reset so the copy saves as a new, unchecked bill.
        /// </summary>
        private void Sub_CopyBill()
        {//复制
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The maker date comes from the server rather than the local clock.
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
        #region 单据程序
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so this body runs only on the first tick after the
            // form loads.
            this.timer1.Enabled = false;
            Sub_ControlLocation();
            // In View mode it shows whatever bill BillOld points to; in any other status it starts
            // a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.View)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Crm_SellChanceChangeBill_FormClosing(object sender, FormClosingEventArgs e)
        {//关闭
            // Sets the status to Add, then saves the column widths under the same key bclk uses.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            //保存列宽
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        /// <summary>
        /// Both bill objects are replaced, so a new bill keeps nothing from the previous one. The
        /// number box gets the generated code and the focus, and stays editable.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsCrm_SellChanceChangeBill();
            BillOld = new ClsCrm_SellChanceChangeBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Enables the toolbar buttons according to BillStatus. In View mode it also reads the
        /// audit-label text, so Sub_ShowBill and the status actions fill those labels before
        /// calling it.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.View:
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
                    // The View branch has three states. With no checker, it allows Check, Edit and
                    // Delete. With a checker and no closer, it allows Uncheck and Close and shows
                    // the checked stamp. Otherwise Restore is the only one of these left on.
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
                        // Image.FromFile throws if the stamp file is missing under the
                        // application's Pic folder.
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
                    //如果作废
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
                    // View always locks the header and grid and clears grdStatus, whatever the
                    // check state.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit enable identical buttons: editing, Save and Abandon on; navigation,
                // Copy and status actions off.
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
                // Copy changes no controls, so the previous button state stays. Sub_CopyBill uses
                // Add rather than this value.
                case ClsPub.Enum_BillStatus.Copy:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reloads BillOld from the store by its key. On failure it shows the returned text and
        /// leaves the form as it was.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsCrm_LinkManBill_View fzLinkMan = new ClsCrm_LinkManBill_View();
            ClsGy_Customer_View fzCusID = new ClsGy_Customer_View();
            ClsGy_Employee_View fzempName = new ClsGy_Employee_View();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first also rebuilds the grid and puts the current user in the maker label.
            // Both are overwritten below from the stored bill.
            Sub_ClearBill();
            // The lookup supplies the customer ID in Tag. When it fails, Tag is left as
            // Sub_ClearBill left it.
            if (fzCusID.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Tag = fzCusID.omodel.HItemID.ToString();
                txtHCusID.Text = fzCusID.omodel.HName;
                txtHCusNumber.Text = fzCusID.omodel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHChanceName.Text = BillOld.omodel.HChanceName;
            txtHChangeNote.Text = BillOld.omodel.HChangeNote;
            cmbHSellStatus.Text = BillOld.omodel.HSellStatus;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The source bill's main and entry IDs are kept in hidden labels. Sub_SaveBill reads
            // them back as HSourceInterID and HSourceEntryID.
            lblHMainID.Text = BillOld.omodel.HSourceInterID.ToString ();
            lblHSubID.Text = BillOld.omodel.HSourceEntryID.ToString();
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
            // These overwrite the lookup's name and number with the values stored on the bill. The
            // displayed text therefore comes from the bill, while Tag comes from the lookup.
            txtHCusID.Text = BillOld.omodel.HCusName ;
            txtHCusNumber.Text = BillOld.omodel.HCusNumber;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs last, once every audit label holds stored values, because the button states
            // depend on them.
            Sub_OperStatus();
        }
        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // During a preview, BeforePostRecord fills the header fields and FetchRecord copies
            // the grid rows. Each preview builds a new Report, so these handlers are attached once
            // per instance.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// The only save precondition. The status and current HInterID go to IsExistBillNo so the
        /// duplicate test can treat the bill's own record differently when editing.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }	
        /// <summary>
        /// Saving rebuilds BillNew entirely from the controls rather than updating BillOld in
        /// place.
        /// </summary>
        private Boolean Sub_SaveBill()//内容保存
        {
            ClsCrm_SellChanceChangeBillSub oSub = new ClsCrm_SellChanceChangeBillSub();
            BillNew = new ClsCrm_SellChanceChangeBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) { return false; }
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit mode the existing key is copied so ModifyBill updates the same record.
                // In Add mode the key stays as the new object holds it until AddBill runs.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //表头赋值
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HChanceName  = txtHChanceName.Text.Trim();
            BillNew.omodel.HCusID  = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HSellStatus = cmbHSellStatus.Text.Trim();
            BillNew.omodel.HChangeNote = txtHChangeNote.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Both source IDs are parsed from hidden-label text, so whatever FillSelectData or
            // Sub_ShowBill last wrote is what gets stored.
            BillNew.omodel.HSourceInterID = ClsPub.isLong(lblHMainID.Text);
            BillNew.omodel.HSourceEntryID = ClsPub.isLong(lblHSubID.Text);
            BillNew.omodel.HCusName = ClsPub.isStrNull(txtHCusID.Text);
            BillNew.omodel.HCusNumber = ClsPub.isStrNull(txtHCusNumber.Text);
            bool BillResult;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                BillResult = BillNew.AddBill( ref ClsPub.sExeReturnInfo);
            }
            else
            {
                BillResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (BillResult == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the key that AddBill left on BillNew and the bill is
                // reloaded from the store. After an edit, only the status flips and the screen is
                // not reloaded.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                { BillStatus = ClsPub.Enum_BillStatus.View; }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        #region 表格程序
        private void initGrid()
        {
            // The count must cover HRelationMoneyCol (8). initGridFst receives the form's Name,
            // the same key used for saving and restoring column widths.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain,this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // The tag column is hidden. CheckGridCell writes "*" into it to mark an edited row.
            grdMain.Columns[HTagCol].Visible = false;
            // The remark and quantity column indices are passed as strings to the sum-grid setup.
            Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);
        }
        private void RowCount(int sRow,int sTag)
        {
        }

        /// <summary>
        /// Whether a row counts as empty is decided by the helper, keyed on the remark column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        /// <summary>
        /// Returns true for every row, so callers never stop on it.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell cCell = new Cell();
            for (int Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                cCell.Row = Row; cCell.Col = Col;
            }
            return true;
        }

        /// <summary>
        /// Edits to the number column are refused. Any other edited cell marks its row with "*" and
        /// clears oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {//修改表格中的数据时
            int Row, Col;
            Row = oCell.Row;
            Col = oCell.Col;
            if (Col == HSnoCol) return false;
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// Ignores keys outside Add and Edit. In those modes any key sets EditStatus true, and
        /// CheckGridCell later clears it.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                #region 功能键
                case (int)Keys.F6:
                    
                    break; 
                case (int)Keys.F7:
                    
                    break; 
                #endregion
                default:
                    break;
            }
        }
        /// <summary>
        /// Opens the source-bill selector with an empty filter. Only a confirmed selection reaches
        /// FillSelectData.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Crm_SellChanceBill ofrm = new Cls_S_Crm_SellChanceBill();
            if (ofrm.Refresh(""))
            { FillSelectData(ofrm.oBillSelectColl); }
        }

        #endregion
        /// <summary>
        /// Holds Changelock on the sum helper while the grid is rebuilt and filled, releasing it
        /// before recomputing the sums.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN sqlHelper = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            // The counter advances for every selected entry, including skipped types. Selections
            // of types 4001, another, and 4001 therefore pass 0 and 2.
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i = i + 1;
                // Only entries of type "4001" are used. Each one adds a grid row and queries the
                // list view by its main and entry IDs.
                if (oSelect.BillType == "4001")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = sqlHelper.RunProcReturn("select * from h_v_Crm_SellChanceBillList where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_Crm_SellChanceBillList");
                    // Sub_WriteInForm writes header controls only, so with several selections the
                    // last matching entry's values remain.
                    Sub_WriteInForm(ds.Tables[0],i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Reads row 0 of the view result, and Rows[0] throws on an empty table. The hidden labels
        /// receive the source IDs so the save can store the link.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable,int i)
        {
            txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString(); ;
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();
            txtHChanceName.Text = oTable.Rows[0]["机会名称"].ToString(); ;
            cmbHSellStatus.Text = oTable.Rows[0]["销售阶段"].ToString(); ;
            lblHMainID.Text = oTable.Rows[0]["hmainid"].ToString(); ;
            lblHSubID.Text = oTable.Rows[0]["hsubid"].ToString();
        }
        /// <summary>
        /// Cancels the edit when the helper returns true, so a true result from AllowEdit means the
        /// edit is blocked.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col;
            Col = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// The grid reuses its editing control between edits. Detaching KeyDown here keeps the next
        /// EditingControlShowing from stacking a second handler.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= this.EditingControl_KeyDown;
                EditingControl = null;
            }
        }
        /// <summary>
        /// Does the same as the row-change handler: it does nothing outside Add and Edit, and
        /// otherwise realigns the sums and checks the row just left.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false) { }
        }
        /// <summary>
        /// Each layout change to grdMain (column width, row-header width, scroll) realigns grdSum
        /// so its totals stay under their columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Only text-box editors get the key hook. Other editor types pass through with no KeyDown
        /// handling.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // After scrolling, the helper also redisplays the current row.
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// The template chooser is modal. A preview is built only when it returns OK, from the
        /// template path it returns.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel =ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }

        }
         private void ReportBeforePostRecord()
        {
            // Copies header values into the template's fields by name, so the template must define
            // these four field names. The date uses DateTime.ToString() in the current culture's
            // format.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("业务员").AsString = txtHChanceName.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain's rows to the report through grdPrint, with the remark column index
            // also passed to the helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }
        #region 快捷键
        /// <summary>
        /// On confirmation the customer picker fills the name, the ID in Tag and the number. On
        /// cancel, the name and number are cleared.
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            ClsGy_Customer_View ofrm;
            ofrm = new ClsGy_Customer_View();
            if (ofrm.RefreshView())
            {
                txtHCusID.Text = ofrm.oModel.HName;
                txtHCusID.Tag = ofrm.oModel.HItemID.ToString();
                txtHCusNumber.Text = ofrm.oModel.HNumber;

            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // TextChanged also fires on programmatic changes, so this runs whenever Sub_ShowBill,
            // Sub_WriteInForm or the picker sets the customer name.
            ClsPub_BLL.Sub_ClearText(txtHCusID);
        }
        #endregion
        #region 界面设置
         #endregion
    }
}
