/*
 * Edits one marketing campaign bill at a time. The header controls in gbUp are loaded from a
 * DAL.ClsCrm_CampaignBill and written back to one. BillOld holds the record on screen and supplies
 * the key for every workflow call, while BillNew is rebuilt from the controls on each save.
 * BillStatus (BillBrowse, New or Modify) drives the form: Sub_OperStatus reads it, together with
 * the checker, closer and voider labels, to enable toolbar buttons, lock or unlock the header and
 * pick the stamp picture. On start-up, Load wires the grid helper, then the first timer tick
 * either shows the bill in BillOld or begins a new one; afterwards each button calls the DAL
 * object, sets BillChange on success and redisplays.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using BLL;
using Model;
using Pub_Control;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_CampaignBill : Form
    {
        //var定义
        public string ModName = "4006";
        /// <summary>
        /// Used as the window title and caption label on Load, and passed to the template picker as
        /// the bill model name when previewing.
        /// </summary>
        public string ModCaption = "市场活动";
        /// <summary>
        /// Replaced by a fresh instance at the start of each save and filled from the controls. Its
        /// BillType also feeds bill-number generation, and its IsExistBillNo does the
        /// duplicate-number check.
        /// </summary>
        public DAL.ClsCrm_CampaignBill BillNew = new DAL.ClsCrm_CampaignBill();
        /// <summary>
        /// The record currently on screen. Its omodel.HInterID is the key that show, edit, delete,
        /// check, close, void and status calls all use. A caller that sets this key and BillStatus
        /// = BillBrowse before the first timer tick gets that bill displayed; otherwise a new bill
        /// is started.
        /// </summary>
        public DAL.ClsCrm_CampaignBill BillOld = new DAL.ClsCrm_CampaignBill();
        /// <summary>
        /// Only ever set to true in this form, never reset. That happens after a successful save,
        /// delete, check, close, void, restore or status change, and also after a failed delete.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Current editing mode; every action that changes it must call Sub_OperStatus afterwards,
        /// or the toolbar and header lock fall out of step.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;

        //Const 定义
        public const Int16 HTagCol = 0;
        /// <summary>
        /// Column indexes into grdMain; initGrid creates 9 columns, so valid indexes are 0 to 8.
        /// HSnoCol is handed to oSumGrid as its number column, and CheckGridCell refuses edits in
        /// it.
        /// </summary>
        public const Int16 HSnoCol = 1;
        /// <summary>
        /// IsNullRow judges a row empty by this column, and initGridLast receives it as its column
        /// argument.
        /// </summary>
        public const Int16 HRemarkCol = 2;

        //实体内容的全局变量
        public long KeyID;

        #region "变量定义"
        /// <summary>
        /// Links grdMain to the grdSum totals grid; Load must set NoCol, ogrdMain and oGridsum
        /// before the timer tick calls SetSumGrid or initGrid uses it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in New and Modify; the grid key handler, cell-leave handler and AllowEdit
        /// check all read it, so in browse mode the grid stays inert.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Source-bill columns 3 to 6, then relation quantity (7) and relation money (8); column 7
        /// is the one passed to initGridLast as the summed column.
        /// </summary>
        public const Int16 HSourceInterIDCol = 3;
        public const Int16 HSourceEntryIDCol = 4;
        public const Int16 HSourceBillNoCol = 5;
        public const Int16 HSourceBillTypeCol = 6;
        public const Int16 HRelationQtyCol = 7;
        public const Int16 HRelationMoneyCol = 8;
        /// <summary>
        /// Holds the text-box editor while a cell is being edited, so KeyDown can be attached in
        /// EditingControlShowing and detached again in CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew for each preview by Sub_SetReport; the two report callbacks read this
        /// field, so they only work after that call.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion "变量定义结束"

        public Crm_CampaignBill()
        {
            InitializeComponent();
        }

        #region "菜单事件"
        //清空表头
        public void Sub_ClearBill()
        {
            // The shared helper clears the controls inside gbUp, which include txtHBillNo, so
            // callers must set a bill number after this call, not before.
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // A cleared bill is attributed to the current user; every other audit label is blanked
            // so Sub_OperStatus sees an unchecked, open, unvoided bill.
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
            // The grid columns are rebuilt on every clear, so each show, new and delete path
            // starts from a fresh 9-column layout.
            initGrid();
        }
        //修改单据
        private void Sub_EditBill()
        {
            // Reloads the bill from storage by key first, so the checked test below uses the
            // stored checker rather than what the screen shows.
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A bill with any checker recorded cannot enter Modify; the user must un-check it
            // first.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Switching to Modify before Sub_OperStatus unlocks the header and grid and disables
            // navigation; the bill number box is then disabled so the key number cannot change
            // during the edit.
            this.BillStatus = ClsPub.Enum_BillStatus.Modify;
            Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;      //修改人
            this.txtHBillNo.Enabled = false;
        }
        //删除单据
        private void Sub_DeleteBill()
        {
            // Same reload-then-check guard as editing: a checked bill cannot be deleted.
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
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
                // The DAL call writes its failure reason into ClsPub.sExeReturnInfo, which the
                // else branch shows.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After deletion the form tries the next bill, using the deleted bill's number
                    // still shown in txtHBillNo as the anchor, then the previous one. The HInterID
                    // == 0 tests treat the fresh object as empty until one of those lookups loads
                    // a bill; if neither finds one, the form is cleared.
                    BillOld = new DAL.ClsCrm_CampaignBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_ClearBill();
                    this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    Sub_OperStatus();
                }
                else
                {
                    // BillChange is set here too, so a caller reading it cannot tell a failed
                    // delete from a successful one.
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
            }
        }
        //保存表格设置
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under this form's Name; FormClosing saves
            // it as well, and mrlk restores the default.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through the summary helper so grdSum stays aligned with
            // grdMain; both buttons are enabled only in New and Modify.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删除行
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        //离开Cell事件
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        //行切换事件
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        //放弃单据
        private void Sub_AbandonBill()
        {
            // Only acts in New or Modify. On confirmation the edits are dropped by jumping to the
            // first bill, which also starts a blank new bill when none exist. In browse mode the
            // click does nothing.
            if (this.BillStatus == ClsPub.Enum_BillStatus.New ||
                this.BillStatus == ClsPub.Enum_BillStatus.Modify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        //画表头的线
        private void Crm_CampaignBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel grey underline beneath each audit label on panel2, from the
            // label's left edge to its right edge at its bottom. For example, txtHMaker at (71,13)
            // with size 98x15 gets a line from (71,28) to (169,28).
            Graphics formGraphics = panel2.CreateGraphics();
            Pen redPen = new Pen(Color.Gray);
            redPen.Width = 1;
            formGraphics.DrawLine(redPen, new Point(txtHMaker.Left,
                        txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            formGraphics.DrawLine(redPen, new Point(txtHMakeDate.Left,
                        txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            formGraphics.DrawLine(redPen, new Point(txtHChecker.Left,
                        txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            formGraphics.DrawLine(redPen, new Point(txtHCheckDate.Left,
                        txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            formGraphics.DrawLine(redPen, new Point(txtHCloseMan.Left,
                        txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            formGraphics.DrawLine(redPen, new Point(txtHCloseDate.Left,
                        txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            formGraphics.DrawLine(redPen, new Point(txtHDeleteMan.Left,
                        txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            formGraphics.DrawLine(redPen, new Point(txtHDeleteDate.Left,
                        txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            formGraphics.DrawLine(redPen, new Point(txtHUpDater.Left,
                        txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            formGraphics.DrawLine(redPen, new Point(txtHUpDateDate.Left,
                        txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

        }
        //控件位置
        private void Sub_ControlLocation()
        {
        }
        //页面Load事件
        private void Crm_CampaignBill_Load(object sender, EventArgs e)
        {
            // Wiring oSumGrid here is required before the timer tick, because that tick shows or
            // adds a bill, and both paths rebuild and resize the grids through oSumGrid.
            dtpHDate.Value = System.DateTime.Today;
            this.oSumGrid.NoCol = Crm_CampaignBill.HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        //首张
        private void Sub_First()
        {
            // Browsing starts from a fresh BillOld. If no first bill is found, a new bill is
            // started, so the form never shows an empty browse screen.
            this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            BillOld = new DAL.ClsCrm_CampaignBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        //上张
        private void Sub_Prev()
        {
            // The bill number on screen is the anchor for finding the previous bill; when none is
            // found the displayed bill stays as it is.
            this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //下张
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // Same as Sub_Prev but moving forward from the number in txtHBillNo.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //末张
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // BillOld is replaced before the lookup, so the later key-based actions use whatever
            // GetLastBill loads into it.
            BillOld = new DAL.ClsCrm_CampaignBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        //审核
        private void Sub_CheckBill()
        {
            // On success the checker label gets the current user and the date comes from
            // BillOld.omodel.HCheckDate after the call. Because the checker label is now
            // non-empty, Sub_OperStatus then disables edit and delete and shows the checked stamp.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审核
        private void Sub_AbandonCheck()
        {
            // Blanking the checker labels sends Sub_OperStatus back to the unchecked branch,
            // re-enabling edit, delete and check.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭
        private void Sub_CloseBill()
        {
            // With both checker and closer set, Sub_OperStatus takes its closed branch, where only
            // restore is enabled among the check and close buttons.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复
        private void Sub_Cancel()
        {
            // Clearing the closer labels returns a checked bill to the checked-open state,
            // enabling un-check and close again.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废
        private void Sub_Cancelltion()
        {
            // A non-empty voider label makes Sub_OperStatus disable all edit and workflow buttons
            // except restore-normal, whatever the check and close state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复正常
        private void Sub_AbandonCancelltion()
        {
            // Clearing the voider labels lets the check and close state alone decide the buttons
            // again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion "菜单事件结束"
        #region "工具按钮事件"
        /// <summary>
        /// Each toolbar button delegates to one Sub_ method; which buttons can be clicked at all is
        /// decided solely by Sub_OperStatus.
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
            // Closing raises FormClosing, which saves the grid column layout.
            this.Close();
        }

        #endregion "工具按钮事件结束"

        private void Crm_CampaignBill_Resize(object sender, EventArgs e)
        {
        }
        //设置单据是编辑还是显示的样式
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks every header control by enabling the whole gbUp group at once, and
            // tints grdMain with the shared edit or view colour.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        //复制单据
        private void Sub_CopyBill()
        {
            // Keeps the header values of the bill on screen and switches to New, so the next save
            // calls AddBill and creates a separate record. Only the bill number and the audit
            // labels are replaced.
            BillStatus = ClsPub.Enum_BillStatus.New;
            Sub_OperStatus();
            // A fresh number is generated from BillNew's bill type, as in Sub_AddBill; the user
            // can still overwrite it, and the duplicate check runs at save time.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);  //自动生成编号
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server-date helper rather than the local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";                      //审核人
            txtHCheckDate.Text = "";                    //审核日期
            txtHCloseMan.Text = "";                     //关闭人
            txtHCloseDate.Text = "";                    //关闭日期
            txtHDeleteMan.Text = "";                    //作废人
            txtHDeleteDate.Text = "";                   //作废日期
            txtHUpDater.Text = "";                      //修改人
            txtHUpDateDate.Text = "";                   //修改日期
        }
        //复制
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        //timer控件
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disables itself first, so this start-up step runs exactly once after the form is
            // shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // BillBrowse here means the caller preset a bill in BillOld; any other status starts a
            // blank new bill.
            if (this.BillStatus == ClsPub.Enum_BillStatus.BillBrowse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //关闭窗体
        private void Crm_CampaignBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Grid column widths are saved on every close, whichever way the form is closed.
            this.BillStatus = ClsPub.Enum_BillStatus.New;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #region "单据常用操作"
        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced so no key from a previously shown bill leaks into the
            // new one. Sub_ClearBill runs before the number is generated because it clears
            // txtHBillNo along with the rest of gbUp.
            BillNew = new DAL.ClsCrm_CampaignBill();
            BillOld = new DAL.ClsCrm_CampaignBill();
            this.BillStatus = ClsPub.Enum_BillStatus.New;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);  //自动生成编号
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        //操作状态
        public void Sub_OperStatus()
        {
            // Sets enabled states for every toolbar button from BillStatus, and in browse mode
            // also from the audit labels; it also locks or unlocks the header and sets grdStatus.
            switch (this.BillStatus)
            {
                case ClsPub.Enum_BillStatus.BillBrowse:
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
                    // Three check and close states. No checker: check, edit and delete are allowed
                    // and no stamp is shown. Checked but not closed: un-check and close are
                    // allowed and the checked stamp is shown. Checked and closed: only restore is
                    // allowed and the closed stamp is shown. A closer without a checker still
                    // falls into the first branch.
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
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are read from the Pic folder under the application path
                            // each time the status is refreshed.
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
                    // Voiding overrides the check and close result above. For example, a checked
                    // and voided bill ends with un-check disabled and the deleted stamp instead of
                    // the checked one.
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
                    // Browse mode always locks the header and turns off grid handling, whatever
                    // the bill's state.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // New and Modify give the same layout: editing, row and save or abandon buttons
                // on; navigation, workflow, copy and preview off; header unlocked; no stamp.
                case ClsPub.Enum_BillStatus.New:
                    //功能按钮事件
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
                    //按键事件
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

                case ClsPub.Enum_BillStatus.Modify:
                    //功能按钮事件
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
                    //按键事件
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
        //显示单据
        public void Sub_ShowBill()
        {
            // Reloads by key so the screen reflects stored values. On failure the DAL message is
            // shown and the current screen is left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first rebuilds the grid and blanks every field, so no value from the
            // previous bill survives if a model property is empty.
            Sub_ClearBill();
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;

            this.txtHCampaignName.Text = BillOld.omodel.HCampaignName;
            this.cmbHCampaignStatus.Text = BillOld.omodel.HCampaignStatus;
            this.txtHManager.Text = BillOld.omodel.HManager;
            this.txtHProduct.Text = BillOld.omodel.HProduct;
            this.cmbHCampaignType.Text = BillOld.omodel.HCampaignType;
            this.dtpHEndDate.Value = BillOld.omodel.HEndDate;
            this.txtHTarget.Text = BillOld.omodel.HTarget;
            this.txtHTargetArea.Text = BillOld.omodel.HTargetArea;
            this.txtHSponsor.Text = BillOld.omodel.HSponsor;
            this.txtHSponsorQty.Text = BillOld.omodel.HSponsorQty;
            // Numeric model values are shown through ToString; text values are copied as they are.
            this.txtHPlanCost.Text = BillOld.omodel.HPlanCost.ToString();
            this.txtHRelCost.Text = BillOld.omodel.HRelCost.ToString();
            this.cmbHPlanResult.Text = BillOld.omodel.HPlanResult;
            this.txtHPlanEarning.Text = BillOld.omodel.HPlanEarning.ToString();
            this.txtHPlanSellQty.Text = BillOld.omodel.HPlanSellQty.ToString();
            this.txtHRelSellQty.Text = BillOld.omodel.HRelSellQty.ToString();
            this.txtHPlanResponseQty.Text = BillOld.omodel.HPlanResponseQty.ToString();
            this.txtHRelResponseQty.Text = BillOld.omodel.HRelResponseQty.ToString();
            this.txtHPlanBackRate.Text = BillOld.omodel.HPlanBackRate.ToString();
            this.txtHRelBackRate.Text = BillOld.omodel.HRelBackRate.ToString();
            this.txtHRemark.Text = BillOld.omodel.HRemark;

            // The audit labels must be filled before Sub_OperStatus below, because it reads them
            // to choose the browse-mode buttons and stamp.
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // Each preview builds a new report object, so these handlers are attached to that
            // instance only.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Blocks saving when the campaign name is empty or the bill number is already taken. The
        /// duplicate check also receives BillStatus and BillOld's key, so the DAL can judge the
        /// number in the context of a new bill or an edit.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (this.txtHCampaignName.Text.Trim() == "")
            {
                MessageBox.Show("负责人不能为空！", "提示");
                return false;
            }
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        //保存单据...
        private bool Sub_SaveBill()
        {
            Model.ClsCrm_CampaignBillSub BillSubNew = new Model.ClsCrm_CampaignBillSub();
            // BillNew is rebuilt on every save, so nothing from an earlier save attempt carries
            // over.
            BillNew = new DAL.ClsCrm_CampaignBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Only Modify carries the existing key across. In New mode the key is left to AddBill,
            // and it is read back from BillNew after a successful add.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Modify)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period come from the bill date; for example a bill dated in March gets
            // HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();                                       //单据号
            BillNew.omodel.HDate = dtpHDate.Value;                                           //单据日期
            BillNew.omodel.HCampaignName = this.txtHCampaignName.Text.Trim();      //活动名称
            BillNew.omodel.HCampaignStatus = this.cmbHCampaignStatus.Text.Trim();      //活动状态
            BillNew.omodel.HManager = this.txtHManager.Text.Trim();      //负责人
            BillNew.omodel.HProduct = this.txtHProduct.Text.Trim();      //产品
            BillNew.omodel.HCampaignType = this.cmbHCampaignType.Text.Trim();      //活动类型
            BillNew.omodel.HEndDate = dtpHEndDate.Value;                                           //预期结束日期
            BillNew.omodel.HTarget = this.txtHTarget.Text.Trim();      //目标听众
            BillNew.omodel.HTargetArea = this.txtHTargetArea.Text.Trim();      //目标范围
            BillNew.omodel.HSponsor = this.txtHSponsor.Text.Trim();      //发起者
            BillNew.omodel.HSponsorQty = this.txtHSponsorQty.Text.Trim();      //发送量
            // Amount and quantity boxes go through ClsPub.isDoule before storage, while
            // HSponsorQty is stored as trimmed text.
            BillNew.omodel.HPlanCost = ClsPub.isDoule(this.txtHPlanCost.Text);      //预算成本
            BillNew.omodel.HRelCost = ClsPub.isDoule(this.txtHRelCost.Text);      //实际成本
            BillNew.omodel.HPlanResult = this.cmbHPlanResult.Text.Trim();      //预期反应
            BillNew.omodel.HPlanEarning = ClsPub.isDoule(this.txtHPlanEarning.Text);      //预期收入
            BillNew.omodel.HPlanSellQty = ClsPub.isDoule(this.txtHPlanSellQty.Text);      //预期销售数量
            BillNew.omodel.HRelSellQty = ClsPub.isDoule(this.txtHRelSellQty.Text);      //实际销售量
            BillNew.omodel.HPlanResponseQty = ClsPub.isDoule(this.txtHPlanResponseQty.Text);      //预期反馈总量
            BillNew.omodel.HRelResponseQty = ClsPub.isDoule(this.txtHRelResponseQty.Text);      //实际反馈总量
            BillNew.omodel.HPlanBackRate = ClsPub.isDoule(this.txtHPlanBackRate.Text);      //预期回报率
            BillNew.omodel.HRelBackRate = ClsPub.isDoule(this.txtHRelBackRate.Text);      //实际回报率
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();

            #region "保存表单"
            bool tblSave;
            // New, including a copied bill, inserts; any other status updates the record keyed by
            // BillNew's HInterID.
            if (this.BillStatus == ClsPub.Enum_BillStatus.New)
            {
                tblSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);    //新单据
            }
            else
            {
                tblSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);        //修改单据
            }
            if (tblSave)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, the new key is copied into BillOld and the bill is reloaded, so
                // the screen shows stored values and audit fields. After a modify, the status only
                // returns to browse and the screen is not reloaded.
                if (this.BillStatus == ClsPub.Enum_BillStatus.New)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (this.BillStatus == ClsPub.Enum_BillStatus.Modify)
                    {
                        this.BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            #endregion "保存表单结束"
        }


        //初始化表格
        private void initGrid()
        {
            // Nine columns cover indexes 0 to 8, matching the column constants; the header texts
            // are set after initGridFst runs.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // Column 0 holds the row-change marker written by CheckGridCell, so it is kept hidden.
            grdMain.Columns[HTagCol].Visible = false;

            // The remark column and the relation-quantity column (7) are passed as strings to
            // initGridLast.
            string sCol = HRemarkCol.ToString();
            string sSum = HRelationQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(sCol, sSum, oSumGrid);

        }
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Refuses edits in the sequence column. For any other cell it writes "*" into that row's
        /// hidden tag column and clears the helper's EditStatus.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int x;
            int y;
            y = oCell.Row;
            x = oCell.Col;
            if (x == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[y].Cells[HTagCol].Value = "*";   //标记
            oSumGrid.EditStatus = false;
            return true;
        }
        private bool IsNullRow(int Row)
        {
            // A row counts as empty according to the remark column alone.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i = 0;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        //键盘事件处理事件
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored in browse mode; in edit mode every key press sets EditStatus before
            // the key code is examined.
            if (!grdStatus)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 117:   //F6
                case 118:   //F7
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbHCampaignType.Text.Trim() == "")
            {
            }
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when the shared AllowEdit check returns true for the current
            // column and grid state.
            int iCurCol = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCurCol))
            {
                e.Cancel = true;            //不允许编辑
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // The grid can reuse the same editing control for the next edit, so unhooking KeyDown
            // here keeps exactly one handler attached per edit.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
                return;
            // Only in edit mode: re-syncs the totals grid when the user moves between cells.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width, row-header width and scroll changes all re-sync grdSum so its columns
            // stay aligned under grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                // Only text-box editors are hooked; other editor types get no key handling.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the raw key value with the current row and column to Sub_GridKey, together
            // with the editor stored in EditingControl.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);

        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // After re-syncing the totals, the helper is asked to redraw the current-row
            // indicator, since scrolling moves it.
            oSumGrid.DisplayCurRow();
        }
        #endregion "单据常用操作结束"

        private void yl_Click(object sender, EventArgs e)
        {
            // The template picker is given ModName and ModCaption; only an OK result goes on to
            // build and preview the report.
            Gy_OpenTmp MyForm = new Gy_OpenTmp();
            MyForm.sBillName = ModName;
            MyForm.sBillModel = ModCaption;
            MyForm.ShowDialog();
            if (MyForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(MyForm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Copies five header values into named fields of the template. The date is written
            // with DateTime.ToString, so its format follows the current culture.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHSponsor.Text;
            Report.FieldByName("业务员").AsString = txtHCampaignName.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Grid rows are copied into the report through the shared utility, with grdPrint as
            // its working grid.
            Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, 2);
        }

        private void jh_Click(object sender, EventArgs e)
        {
            // Sets the campaign status to the given text, one of the cmbHCampaignStatus items. On
            // success the bill is reloaded so the combo box and toolbar show the stored status; on
            // failure the DAL reason is shown.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "激活", ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void wc_Click(object sender, EventArgs e)
        {
            // Same status-change pattern, with the completed status text.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "完成", ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qx_Click(object sender, EventArgs e)
        {
            // Same status-change pattern, with the cancelled status text.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "取消", ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void jz_Click(object sender, EventArgs e)
        {
            // Same status-change pattern, with the disabled status text.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "禁止", ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
    }
}
