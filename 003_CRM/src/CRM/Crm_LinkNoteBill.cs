/*
 * Runs a WinForms editor for one contact-record bill, moving it between browse, add-new and edit
 * states. Toolbar handlers call Sub_ methods that work through two DAL objects. BillOld is the
 * bill on screen and serves navigation, display, check, close and void calls; BillNew is rebuilt
 * from the form fields on each save. After every state change Sub_OperStatus re-enables buttons
 * and the header group from BillStatus and the audit labels, so those labels must be filled first.
 * The first display waits for timer1's first tick, and choosing a source bill copies its customer,
 * contact and source IDs into the header.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BLL;
using DAL;
using SQLHelper;
using Pub_Class;
using DBUtility;
using System.Drawing;
using System.Collections.Generic;
using ClsPub = Pub_Class.ClsPub;
namespace CRM
{
    public partial class Crm_LinkNoteBill : Form
    {
        /// <summary>
        /// ModName is passed to the template picker as sBillName. ModCaption becomes the window
        /// title, the heading label and the picker's sBillModel.
        /// </summary>
        public string ModName = "4004";
        public string ModCaption = "联系记录";

        #region "表头变量"
        /// <summary>
        /// BillOld holds the bill being shown and its HInterID. Navigation, delete, check, close
        /// and void all act on that ID. BillNew is replaced at the start of every save and filled
        /// from the controls, so it never carries over state from an earlier save.
        /// </summary>
        public DAL.ClsCrm_LinkNoteBill BillNew = new ClsCrm_LinkNoteBill();
        public DAL.ClsCrm_LinkNoteBill BillOld = new ClsCrm_LinkNoteBill();
        /// <summary>
        /// Set to true after every delete attempt and after each successful save, check, close,
        /// void and reversal. The form never sets it back to false.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts as Browse, so the first timer tick shows BillOld instead of opening a new bill.
        /// Whatever value is here when the timer fires decides which of the two happens.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
        public long KeyID;
        #endregion

        #region "表体变量"
        //---------表体相关变量------------------
        public const short HTagCol = 0;
        /// <summary>
        /// These are column indices 0–8 of grdMain, and initGrid sets ColumnCount to 9 to match, so
        /// HRelationMoneyCol (8) is the last column. HTagCol (0) is hidden and gets "*" from
        /// CheckGridCell to mark a touched row. HSnoCol is the sequence column; CheckGridCell
        /// rejects it and oSumGrid uses it as NoCol.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        /// <summary>
        /// True only in AddNew and Edit, as set by Sub_OperStatus. Grid cell, key and row-change
        /// handlers return early while it is false.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Ties grdMain to the totals grid grdSum. Its NoCol and both grid references are set in
        /// Load, so grid handlers must not depend on it before Load has run.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Holds the text editing control from EditingControlShowing until CellEndEdit, so the same
        /// KeyDown handler can be detached again.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Recreated for every preview by Sub_SetReport. The report callbacks read it, so they only
        /// work after a template has been loaded.
        /// </summary>
        private grproLib.GridppReport Report;
        //---------表体相关变量-------------

        #endregion

        public Crm_LinkNoteBill()
        {
            InitializeComponent();
        }

        #region 初始化窗体

        /// <summary>
        /// Empties every input in gbUp through the shared helper. It then blanks all audit labels
        /// except the maker, which gets the current user name, and rebuilds the grid columns.
        /// </summary>
        public void Sub_ClearBill()
        {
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
        /// Reloads BillOld from storage first, so the checker test sees current data and not what
        /// is on screen. A bill with a non-empty HChecker cannot be edited. Otherwise the form
        /// enters Edit, shows the current user as updater and locks the bill number.
        /// </summary>
        private void Sub_EditBill()
        {
            String Info = "";

            // A failed reload stops here and leaves the form in its current state.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Info))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Sub_OperStatus runs after BillStatus changes, because it enables the header group
            // and grid according to that value.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Reloads the bill and refuses checked bills, the same way Sub_EditBill does. After the
        /// user confirms, it asks the DAL to delete by HInterID and then moves the form to a
        /// neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string Info = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Info))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            // Nothing is deleted unless the user presses OK. Cancel leaves the form unchanged.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }

                BillChange = true;
                MessageBox.Show("删除成功", "提示");

                // BillOld is replaced by an empty object before navigating, so its HInterID only
                // becomes non-zero if GetNextBill finds a bill. Sub_Next searches from
                // txtHBillNo.Text, which still shows the deleted number. If no later bill exists,
                // Sub_Prev is tried. If neither finds one, the form is cleared.
                BillOld = new ClsCrm_LinkNoteBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // The form always ends in Browse, even when it was cleared because no bills are
                // left.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }


        }
        #endregion

        #region "表格事件"

        //----------------表格相关事件------------
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current grdMain column widths under the form's Name. FormClosing does the
            // same when the window closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adding and deleting rows go through oSumGrid, so the totals grid stays in step with
            // grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the stored default column layout for grdMain under this form's Name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing outside AddNew/Edit. Otherwise it realigns the totals grid and runs the row
        /// check on the row that was just left, taken from oSumGrid.OldCell.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }

        }



        //----------------表格相关事件------------------


        private void Sub_AbandonBill()
        {

            // Acts only while the bill is being added or edited. On OK nothing is saved and
            // Sub_First runs, which shows the first bill, or starts a fresh one if none exist.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddNew || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        #endregion

        /// <summary>
        /// Draws a grey 1-pixel underline under each of the ten audit labels in panel2, using
        /// panel2's own Graphics. Each line runs from (Left, Top+Height) to (Left+Width,
        /// Top+Height). For example, txtHMaker at (71,13) with size 98×15 gives a line from (71,28)
        /// to (169,28).
        /// </summary>
        private void Crm_LinkNoteBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics oControlGraphics = this.panel2.CreateGraphics();

            Pen p = new Pen(Color.Gray);
            p.Width = 1;

            oControlGraphics.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oControlGraphics.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            oControlGraphics.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oControlGraphics.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));


            oControlGraphics.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oControlGraphics.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            oControlGraphics.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oControlGraphics.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            oControlGraphics.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oControlGraphics.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

        }

        private void Sub_ControlLocation()
        {
        }


        /// <summary>
        /// Sets the header date to today, wires oSumGrid to both grids and the sequence column, and
        /// applies the caption. No bill is loaded here; that waits for timer1.
        /// </summary>
        private void Crm_LinkNoteBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;

            oSumGrid.NoCol = Crm_LinkNoteBill.HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a new BillOld and loads the first bill. If there are no bills at all, it
        /// falls through to Sub_AddBill, so an empty table opens the form in add-new mode.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            BillOld = new ClsCrm_LinkNoteBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            Sub_AddBill();

        }

        /// <summary>
        /// Searches from the bill number on screen and keeps the current BillOld object. When
        /// nothing earlier exists, the display stays as it was, with BillStatus already set to
        /// Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
                return;
            }

        }

        /// <summary>
        /// Same as Sub_Prev but searches forward from txtHBillNo.Text. Sub_DeleteBill relies on it
        /// leaving HInterID unchanged when nothing is found.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
                return;
            }

        }

        /// <summary>
        /// Like Sub_First but with no fallback. If no bill is found, the form keeps its current
        /// contents.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            BillOld = new ClsCrm_LinkNoteBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }

        }




        /// <summary>
        /// Checks the bill by HInterID. On success it fills the checker label with the current user
        /// and the date with whatever CheckBill left in BillOld.omodel. Sub_OperStatus runs after
        /// that, because a non-empty checker label switches the toolbar to the checked layout.
        /// </summary>
        private void Sub_CheckBill()
        {

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Clearing both check labels before Sub_OperStatus makes it take the unchecked branch,
        /// which enables check, edit and delete again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// In Browse the close button is only enabled for a checked, unclosed, unvoided bill.
        /// Filling the close labels makes Sub_OperStatus switch to the closed branch, which enables
        /// only the 恢复 (restore) button.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a close. Empty close labels send Sub_OperStatus back to the checked branch
        /// while the checker label is still filled.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Voids the bill. A non-empty void-man label makes Sub_OperStatus disable edit, delete,
        /// check, close and restore, and show Deleted.jpg.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a void. Clearing both void labels lets Sub_OperStatus fall back to the
        /// check/close state of the bill.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Each toolbar handler below forwards to one Sub_ method. Which buttons can be clicked at
        /// a given moment is decided only by Sub_OperStatus.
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
            // Closing raises FormClosing, which saves column widths. Unsaved header edits are not
            // asked about.
            Close();
        }

        private void Crm_LinkNoteBill_Resize(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Enabling or disabling gbUp turns on or off every header control inside it at once,
        /// including grdMain and grdSum. The grid background colour shows whether the bill is
        /// editable or view-only.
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
        /// Keeps every header field on screen but switches to AddNew and issues a new bill number.
        /// BillOld still holds the old HInterID, but Sub_SaveBill only copies it in Edit, so saving
        /// adds a new bill. The maker becomes the current user with the server date.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddNew;
            Sub_OperStatus();

            // The new number comes from the bill type of BillNew. Because txtHBillNo stays
            // enabled, the user can overwrite it.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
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

        /// <summary>
        /// Turns itself off first, so the body runs only once after the form appears (the designer
        /// enables it with the default interval). In Browse it shows BillOld; in any other state it
        /// starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Switches to AddNew and saves the grid column widths. The close is never cancelled, even
        /// while an edit is unsaved.
        /// </summary>
        private void Crm_LinkNoteBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddNew;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Replaces both bill objects, so any earlier HInterID is dropped. It then switches to
        /// AddNew, clears the form and fills a newly generated bill number. Sub_OperStatus runs
        /// before the labels are cleared, which is harmless because the AddNew branch does not read
        /// them.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsCrm_LinkNoteBill();
            BillOld = new DAL.ClsCrm_LinkNoteBill();

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddNew;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }

        /// <summary>
        /// Sets every toolbar button, the header group, grid editability and the status picture
        /// from BillStatus. In Browse the check/close state comes from the labels first, and the
        /// void check then overrides it. For example, a checked, unclosed and voided bill first
        /// gets 反审 and 关闭 enabled with Checked.jpg, then the void block turns them off and shows
        /// Deleted.jpg.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    //快捷方式可用
                    yl.Enabled = true;

                    //新增、编辑、删除可用
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    //保存、放弃不可用
                    bc.Enabled = false;
                    fq.Enabled = false;

                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;

                    // An empty checker label means unchecked: checking, editing and deleting are
                    // allowed, and no stamp picture is shown.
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
                        // Image.FromFile throws when the picture file is missing under
                        // ClsPub.AppPath/Pic.
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Checked.jpg");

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
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Closed.jpg");
                    }

                    // Voiding is tested after the check/close branch, so its settings win wherever
                    // the two blocks set the same button.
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
                        //保存、放弃不可用
                        bc.Enabled = false;
                        fq.Enabled = false;

                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Deleted.jpg");

                    }

                    // Browse always locks the header and marks the grid as not editable, whatever
                    // the audit state.
                    Sub_LrtextStatus(false);

                    grdStatus = false;

                    break;
                // AddNew and Edit enable save, abandon, exit and row editing, and disable
                // navigation, checking, closing, voiding and copying. Leaving an unsaved bill
                // therefore goes through 放弃 or 退出.
                case Pub_Class.ClsPub.Enum_BillStatus.AddNew:
                    //快捷方式无用
                    yl.Enabled = false;

                    //新增、编辑、删除、放弃无用
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    //保存、放弃可用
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
                    //对应图片不可视
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    //快捷方式无用
                    yl.Enabled = false;

                    //新增、编辑、删除、放弃无用
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    //保存、放弃可用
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
                    //对应图片不可视
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                // Copy changes no buttons, so the previous layout remains. Sub_CopyBill uses
                // AddNew, not this state.
                case Pub_Class.ClsPub.Enum_BillStatus.Copy:
                    break;
            }

        }

        /// <summary>
        /// Reloads BillOld by its HInterID and shows it: header, audit labels, toolbar.
        /// </summary>
        private void Sub_ShowBill()
        {
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据显示失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The customer and contact names come from separate lookups by ID. A failed lookup
            // leaves the name blank, while Tag still gets the ID. Tag is set after Text, so the
            // stored ID is the model's value whatever the TextChanged handler does to Tag.
            var m = BillOld.omodel;
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            txtHContext.Text = m.HConText;
            txtHManager.Text = m.HManager;
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            txtHCusID.Text = oCus.GetInfoByID(m.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = m.HCusID.ToString();
            DAL.ClsCrm_LinkManBill_View oLinkMan = new DAL.ClsCrm_LinkManBill_View();
            txtHLinkManID.Text = oLinkMan.GetInfoByID(m.HLinkManID) ? oLinkMan.omodel.HName : "";
            txtHLinkManID.Tag = m.HLinkManID.ToString();
            txtHLinkType.Text = m.HLinkType;
            dtpHLinkTime.Value = m.HLinkTime;
            cmbHSellStatus.Text = m.HSellStatus;
            cmbHCusStatus.Text = m.HCusStatus;
            dtpHNextLinkDate.Value = m.HNextLinkDate;
            txtHDescription.Text = m.HDescription;
            txtHRemark.Text = m.HRemark;
            // The source bill IDs are kept as text in hidden labels and written back as text on
            // save.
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
            initGrid();
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs last because it reads the audit labels filled just above.
            Sub_OperStatus();
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // BeforePostRecord writes header fields from the controls. FetchRecord copies the body
            // rows from grdMain through grdPrint.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Validates in this order: manager, customer, contact, then bill number. The first failure
        /// shows a message and returns false. The customer and contact are tested by their Tag IDs,
        /// which the designer starts at "0", so an untouched picker gives 0 and is rejected. The
        /// duplicate check also receives BillStatus and BillOld's HInterID.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (txtHManager.Text.Trim() == "")
            {
                MessageBox.Show("负责人不能为空！", "提示");
                return false;
            }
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
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds BillNew from the controls after validation. It then adds or modifies depending
        /// on BillStatus and returns true only when the DAL call succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            BillNew = new ClsCrm_LinkNoteBill();
            lblCaption.Focus();

            //---------审核数据-----------------
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Only Edit copies the existing HInterID, so ModifyBill targets the same row. In
            // AddNew the fresh object's ID is left for AddBill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period both come from the header date; a date in March, for example, stores
            // HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HConText = txtHContext.Text.Trim();
            BillNew.omodel.HManager = txtHManager.Text.Trim();

            // The IDs are read from Tag, not Text, so a typed name without a picker selection is
            // not saved as an ID.
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HLinkManID = ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HLinkType=txtHLinkType.Text.Trim();
            BillNew.omodel.HLinkTime =dtpHLinkTime.Value;
            BillNew.omodel.HSellStatus = cmbHSellStatus.Text.Trim();
            BillNew.omodel.HCusStatus = cmbHCusStatus.Text.Trim();
            BillNew.omodel.HNextLinkDate = dtpHNextLinkDate.Value;
            BillNew.omodel.HDescription =  txtHDescription.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HSourceInterID = lblHMainID.Text;
            BillNew.omodel.HSourceEntryID = lblHSubID.Text;

            bool blnIsSuccess;

            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddNew)
            {
                blnIsSuccess = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                blnIsSuccess = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            if (blnIsSuccess)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes BillNew's HInterID and the bill is reloaded, which
                // fills the labels from storage. After an edit the form only returns to Browse and
                // keeps the labels as they are on screen.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddNew)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }

                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus stays as it was, so the user can correct the fields and
                // save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }



        /// <summary>
        /// Sets grdMain to exactly nine columns so the column constants index safely, names the
        /// visible ones and hides the tag column. initGridLast receives the remark and quantity
        /// column indices as strings, "2" and "7".
        /// </summary>
        private void initGrid()
        {
            //-----------------设置表头数据-----------
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HTagCol].Visible = false;
            Xt_BaseBillFun.initGridLast(Crm_LinkNoteBill.HRemarkCol.ToString(), Crm_LinkNoteBill.HRelationQtyCol.ToString(), oSumGrid);

        }

        private void RowCount(int sRow, int sTag)
        {

        }

        /// <summary>
        /// Rejects the sequence column. For any other column it marks the row's hidden tag cell
        /// with "*" and clears oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            //-----检验表体中的一个单元格是否符合规则
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            if (sCol == Crm_LinkNoteBill.HSnoCol)
            {
                return false;
            }

            grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// Whether a row counts as empty is decided from the remark column through the shared
        /// helper.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }


        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCurCell = new Pub_Class.Cell();

            int j = 0;
            for (j = 0; j < grdMain.ColumnCount; j++)
            {
                oCurCell.Row = Row;
                oCurCell.Col = j;
            }

            return true;
        }

        /// <summary>
        /// Ignores keys outside AddNew/Edit. Otherwise any key pressed in the cell editor sets
        /// oSumGrid.EditStatus before the key code is matched.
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
                case 117:
                    break;
                case 118:
                    break;
            }
        }

        //----------------表体相关事件-----------------
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when Xt_BaseBillFun.AllowEdit returns true, so a true result
            // blocks editing of the current column.
            int oCol = grdMain.CurrentCell.ColumnIndex;

            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, oCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Realigns the totals grid and then detaches KeyDown from the editing control.
        /// DataGridView reuses its editing control, so without this the handler would be attached
        /// again on every edit.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            int sRow, sCol;
            sRow = e.RowIndex;
            sCol = e.ColumnIndex;
            RowCount(sRow, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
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

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches KeyDown each time a text editor appears. CellEndEdit removes it, so exactly
            // one handler is active per edit.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is passed as the key code, along with the current row and column.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling realigns the totals grid under grdMain and redisplays the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }


        //-------------------表体相关事件-----------------
        //------------------报表相关事件------------
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template picker for this module. Only an OK result loads the chosen
            // template and starts the preview.
            Gy_OpenTmp oClsPrint = new Gy_OpenTmp();
            oClsPrint.sBillName = ModName;
            oClsPrint.sBillModel = ModCaption;
            oClsPrint.ShowDialog();

            if (oClsPrint.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oClsPrint.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            //主要用于给表头字段赋值
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHManager.Text;
            Report.FieldByName("业务员").AsString = txtHContext.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            //主要用于给表体赋值
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }



        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            // A successful pick sets the name and then the ID in Tag. Without a pick only Text is
            // cleared; Tag is left to the TextChanged handler.
            ClsCrm_LinkManBill_View oView = new ClsCrm_LinkManBill_View();
            if (oView.RefreshView())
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
            // Runs the shared clear routine on every text change, including the changes made by
            // code when a bill is shown or picked.
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);

        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // The shared customer picker writes straight into txtHCusID.
            ClsBaseSelect.SetTextByCus(txtHCusID);

        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCusID);

        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Opens the source-bill picker with an empty filter. Only a successful pick passes the
            // selected rows on.
            Cls_S_Crm_SellChanceBill oView = new Cls_S_Crm_SellChanceBill();
            if (oView.Refresh(""))
            {
                FillSelectData(oView.oBillSelectColl);
            }
        }

        /// <summary>
        /// Rebuilds the grid and, for each selected item of type "4001", adds a grid row and
        /// queries the list view by its main and sub IDs converted with isLong. Changelock is held
        /// for the whole fill and released before the totals are realigned. Every matching item
        /// overwrites the header fields, so the last one wins. The counter i advances for every
        /// item, including skipped ones.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            SQLHelper.ClsCN oCN = new ClsCN();
            DataSet oSet;

            oSumGrid.Changelock = true;

            initGrid();



            int i = -1;
            foreach (BillSelect item in oList)
            {
                i++;
                if (item.BillType == "4001")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the row add and each query.
                    Application.DoEvents();
                    oSet = oCN.RunProcReturn("select * from h_v_Crm_SellChanceBillList where hmainid=" + ClsPub.isLong(item.BillMainID) + " and hsubid=" + ClsPub.isLong(item.BillSubID), "h_v_Crm_SellChanceBillList");

                    Sub_WriteInForm(oSet.Tables[0], i);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        /// <summary>
        /// Copies the contact, customer and source IDs from the first result row into the header.
        /// An empty result throws when Rows[0] is read.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

             // Here Tag is assigned before Text, so the TextChanged handler runs after the new ID
             // is already in place.
             txtHLinkManID.Tag = oTable.Rows[0]["HLinkManID"].ToString();
             txtHLinkManID.Text = oTable.Rows[0]["联系人"].ToString();
             txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
             txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();
             lblHMainID.Text= oTable.Rows[0]["hmainid"].ToString();
             lblHSubID.Text = oTable.Rows[0]["hsubid"].ToString();

        }

    }
}
