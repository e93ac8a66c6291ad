/*
 * Edits one sales-opportunity bill in a Windows Forms window with header fields, a hidden detail
 * grid (grdMain, with totals in grdSum), an audit footer and a toolbar. The working state is
 * BillStatus (browse, add or edit) plus two bill objects: BillOld holds the stored bill that is
 * shown and navigated, and BillNew is rebuilt from the controls on each save. Sub_OperStatus turns
 * BillStatus and the checker, closer and voider labels into enabled buttons and a stamp image, so
 * each action that changes state calls it last. timer1 fires once after construction to show a
 * bill or start a new one; Sub_ShowBill reloads BillOld by HInterID into the controls, and
 * Sub_SaveBill adds or modifies the record. Lookup buttons fill the customer, contact and
 * clue-derived header fields, and preview feeds a report template from the header and grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DBUtility;
using Model;
using DAL;
using BLL;
using System.Drawing;
using System.Collections.Generic;

using Pub_Class;
using SQLHelper;
using ClsPub = Pub_Class.ClsPub;


namespace CRM
{
    /// <summary>
    /// 机会基础档案
    /// </summary>
    public partial class Crm_SellChanceBill : Form
    {
        /// <summary>
        /// Column indexes of grdMain, 0 to 8, matching the ColumnCount of 9 set in initGrid.
        /// HTagCol holds the "*" row marker written by CheckGridCell and is hidden; Sub_ShowBill
        /// and Sub_SaveBill read and write the other columns through these constants, so reordering
        /// them moves data between columns.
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
        /// ModName and ModCaption are passed to the template chooser in yl_Click; ModCaption also
        /// becomes the window title and the caption label on load.
        /// </summary>
        public string ModName = "4001"; // 模块编号
        public string ModCaption = "销售机会"; //模块名称

        /// <summary>
        /// Set true after check, un-check, close, restore, void, un-void, save and status changes
        /// succeed, and after a delete whether or not it succeeds.
        /// </summary>
        public bool BillChange = false; //单据状态变化
        /// <summary>
        /// Read by timer1_Tick: a caller that sets billBrow and BillOld.omodel.HInterID before the
        /// form opens gets that bill shown; any other value starts a new blank bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus; // 单据操作状态
        /// <summary>
        /// Replaced in Sub_AddBill and at the start of each save; its BillType feeds CreateBillCode
        /// and its IsExistBillNo runs the duplicate-number check.
        /// </summary>
        public ClsCrm_SellChanceBill BillNew = new ClsCrm_SellChanceBill(); // 新增
        /// <summary>
        /// The bill on screen; its omodel.HInterID is the key for reload, delete, check, close,
        /// void and status changes, and navigation loads into it.
        /// </summary>
        public ClsCrm_SellChanceBill BillOld = new ClsCrm_SellChanceBill(); //历史
        public long KeyID = 0; //单据ID
        /// <summary>
        /// True only in add and edit; cell leave, row change, key handling and the AllowEdit check
        /// all do nothing or refuse while it is false.
        /// </summary>
        public bool grdStatus = false; // 网格当前编辑状态

        /// <summary>
        /// Bound to grdMain and grdSum in the Load handler; its Changelock is held true while rows
        /// are filled in bulk.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//重新定义一个 网格汇总器

        public Crm_SellChanceBill()
        {
            // No data is loaded here; timer1 is enabled in InitializeComponent and its first tick
            // shows or starts a bill.
            InitializeComponent();
        }

        public void Sub_ClearBill()
        {
            //单据表头数据初始化
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // The audit labels must be blank because Sub_OperStatus decides button states from the
            // checker, closer and voider texts.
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
            
            this.initGrid();
        }

        /// <summary>
        /// Reloads BillOld from storage before deciding, so a bill checked elsewhere since it was
        /// shown is refused. On success it switches to billEdit, which unlocks gbUp and locks
        /// navigation.
        /// </summary>
        private void Sub_EditBill() //修改当前单据--入口
        {
            //显示数据
            string sErrInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // An empty HChecker means unchecked; any other text blocks editing.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.billEdit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is fixed in edit mode; the save reuses BillOld's HInterID.
            txtHBillNo.Enabled = false;

        }

        /// <summary>
        /// Reloads, refuses a checked bill, asks for confirmation, then deletes. After a successful
        /// delete it looks for a neighbour to show, using the number still in txtHBillNo as the
        /// anchor.
        /// </summary>
        private void Sub_DeleteBill()
        {
            //显示数据
            string sErrInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //是否审核
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //删除数据
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh BillOld has HInterID 0, so a value still 0 after Sub_Next or
                    // Sub_Prev is taken to mean no neighbour was loaded.
                    BillOld = new ClsCrm_SellChanceBill();
                    Sub_Next();
                    // Next bill first, then previous; if neither loads, the form is cleared.
                    // BillStatus is then forced to browse so gbUp is locked.
                    if (BillOld.omodel.HInterID == 0) { Sub_Prev(); };
                    if (BillOld.omodel.HInterID == 0) { Sub_ClearBill(); };

                    BillStatus = ClsPub.Enum_BillStatus.billBrow;
                    Sub_OperStatus();
                }
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column layout keyed by the form's Name; FormClosing does the same
            // on every close.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion and removal work on grdMain through oSumGrid, which was bound to it in
            // the Load handler.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }


        //***************************************************************************************
        // 过程名：mrlk_Click
        // 功能：恢复表头结构
        // 参数说明：
        // 返回值：无
        //***************************************************************************************
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain's default column layout, keyed by the form's Name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Outside add and edit nothing happens; otherwise the totals grid is realigned and the
            // row of oSumGrid.OldCell, the cell just left, is checked.
            if (grdStatus == false) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }
        }

        /// <summary>
        /// Only acts in add or edit mode. On OK it discards the entered data by going to the first
        /// stored bill, which returns to browse mode, or to a new blank bill if none exist; nothing
        /// is written.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.billAdd || BillStatus == ClsPub.Enum_BillStatus.billEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        //***************************************************************************************
        // 过程名：Crm_SellChanceBill_Paint
        // 功能：窗体界面上绘制线条
        // 参数说明：
        // 返回值：无
        //***************************************************************************************
        private void Crm_SellChanceBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray underline under each audit label in panel2, from its bottom-left to
            // bottom-right corner. For txtHMaker at (71,13) sized 98 by 15 the line runs from
            // (71,28) to (169,28).
            Graphics g = this.panel2.CreateGraphics();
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
        {
        }

        //***************************************************************************************
        // 过程名：Crm_SellChanceBill_Load
        // 功能：窗体界面的加载
        // 参数说明：
        // 返回值：无
        //***************************************************************************************
        private void Crm_SellChanceBill_Load(object sender, EventArgs e)
        {
            // The bill date defaults to today for new bills; Sub_ShowBill overwrites it for stored
            // ones.
            dtpHDate.Value = System.DateTime.Today;

            //数据区初始化
            oSumGrid.NoCol = 1;
            // NoCol is set to 1, the same index as HSnoCol.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        private void Sub_First()
        {
            // First and Last replace BillOld before fetching; Prev and Next keep it and use
            // txtHBillNo as the anchor.
            BillStatus = ClsPub.Enum_BillStatus.billBrow;

            BillOld = new ClsCrm_SellChanceBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                this.Sub_ShowBill();
            }
            else
            {
                // With no stored bills at all, going to the first bill starts a new one instead.
                this.Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;

            // If there is no previous bill nothing is reloaded and Sub_OperStatus is not called,
            // so the form keeps what it showed.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == true)
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == true)
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            BillOld = new ClsCrm_SellChanceBill();
            // If no bill is found nothing is shown and BillOld stays empty.
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                this.Sub_ShowBill();
            }
        }

        //***************************************************************************************
        // 过程名：Sub_CheckBill
        // 功能：审核当前的单据
        // 参数说明：
        // 返回值：无
        //***************************************************************************************
        private void Sub_CheckBill()
        {
            // On success the footer shows the current user and the date read from BillOld.omodel
            // after the call; Sub_OperStatus then sees a checker and enables un-check and close,
            // disables edit and delete, and shows the Checked stamp.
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
                return;
            }
        }

        private void Sub_AbandonCheck()
        {
            // Clearing the checker labels sends Sub_OperStatus back to the unchecked branch,
            // re-enabling check, edit and delete.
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
                return;
            }
        }

        private void Sub_CloseBill()
        {
            // A closer on a checked bill puts Sub_OperStatus in its closed branch, where only
            // restore (hf) of that group stays enabled.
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
                return;
            }
        }

        private void Sub_Cancel()
        {
            // Clearing the closer labels returns the bill to the checked state: un-check and close
            // enabled again.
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
                return;
            }
        }

        private void Sub_Cancelltion()
        {
            // A non-empty voider label overrides the check and close branches in Sub_OperStatus
            // and disables editing, deleting, saving, check and close actions; only zc can undo
            // it.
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
                return;
            }
        }

        private void Sub_AbandonCancelltion()
        {
            // With the voider labels cleared, the checker and closer labels alone decide the
            // buttons again.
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
                return;
            }
        }

        /// <summary>
        /// Each toolbar handler below forwards to one Sub_ method; which of them can be clicked at
        /// any moment is set by Sub_OperStatus.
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
            // Closing raises FormClosing, which saves grdMain's column layout.
            this.Close();
        }

        private void Crm_SellChanceBill_Resize(object sender, EventArgs e)
        {
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp locks every header input, lookup button and the grids
            // inside it at once; grdMain's background marks edit versus view.
            if (TextEnabled == true) { this.gbUp.Enabled = true; this.grdMain.BackColor = ClsPub.EditColor; }
            else { this.gbUp.Enabled = false; this.grdMain.BackColor = ClsPub.ViewColor; }
        }

        /// <summary>
        /// Keeps the header and grid as currently shown but switches to billAdd, so the next save
        /// creates a new record under a freshly generated number. Maker and make date are reset and
        /// the other audit labels cleared; Sub_OperStatus runs before that clearing, which is
        /// harmless because the billAdd branch does not read the labels.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = ClsPub.GetServerDate(-1).ToString();

            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }


        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off at once so the show-or-new step runs only on the first tick.
            this.timer1.Enabled = false;

            Sub_ControlLocation();
            if (this.BillStatus == ClsPub.Enum_BillStatus.billBrow)
            {
                Sub_ShowBill();
            }
            else { Sub_AddBill(); }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Crm_SellChanceBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced, so BillOld's HInterID is 0 until a save succeeds.
        /// Sub_OperStatus runs before Sub_ClearBill; the billAdd branch does not read the audit
        /// labels, so the order is safe.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsCrm_SellChanceBill();
            BillOld = new ClsCrm_SellChanceBill();
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
            Sub_OperStatus();

            Sub_ClearBill();

            // The new number comes from ClsPub.CreateBillCode for this bill type and stays
            // editable and focused; Sub_AllowSave later rejects it if it already exists.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Maps the current state to toolbar availability, gbUp's enabled state, grdStatus and the
        /// stamp image. cg, sb, gz and sx are not set here, so they keep their enabled default in
        /// every state.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                // Browse: navigation, new, copy and preview are on; row editing, save and abandon
                // are off. The footer labels then refine the set.
                case ClsPub.Enum_BillStatus.billBrow:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;

                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;

                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;

                    this.tc.Enabled = true;
                    this.fz.Enabled = true;

                    // No checker: check, edit and delete allowed, no stamp.
                    if (this.txtHChecker.Text.Trim() == "") 
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        // Checked but not closed: un-check and close allowed, edit and delete
                        // blocked, Checked stamp shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Image.FromFile throws if the stamp file is missing under ClsPub.AppPath
                        // plus /Pic.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg"); //显示审核图片
                    }
                    else
                    {
                        // Checked and closed (or closer set with a checker): only restore is
                        // allowed in this group, Closed stamp shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg"); //显示关闭图片
                    }

                    // The void test runs after the check and close branches, so a voided bill
                    // overrides whatever they enabled.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        this.zf.Enabled = true;
                        this.zc.Enabled = false;
                    }
                    else
                    {
                        this.zf.Enabled = false;
                        this.zc.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    //设置界面状态
                    this.Sub_LrtextStatus(false);
                    //网格状态
                    grdStatus = false;

                    break;
                // Add: save, abandon and row buttons on; navigation, check, close, void, copy, new
                // and preview off, so the user must save or abandon before leaving the bill.
                case ClsPub.Enum_BillStatus.billAdd://新增状态
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;

                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;

                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;

                    this.tc.Enabled = true;

                    //设置界面状态
                    this.Sub_LrtextStatus(true);
                    //网格状态
                    grdStatus = true;

                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                // Edit: identical button set to add; only the save path differs, via BillStatus.
                case ClsPub.Enum_BillStatus.billEdit://编辑状态
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;

                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;

                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;

                    this.tc.Enabled = true;

                    //设置界面状态
                    this.Sub_LrtextStatus(true);
                    //网格状态
                    grdStatus = true;

                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and shows it: header, audit labels, lines, toolbar.
        /// </summary>
        private void Sub_ShowBill()
        {
            // On failure the message is shown and the controls and buttons are left as they were.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据显示失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            var m = BillOld.omodel;
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            txtHChanceName.Text = m.HChanceName;
            txtHSumMoney.Text = m.HSumMoney.ToString();
            // Text is set before Tag here, so anything the TextChanged handler does to the box
            // runs before the id is stored.
            txtHCusID.Text = m.HCusName;
            txtHCusID.Tag = m.HCusID.ToString();
            DAL.ClsCrm_LinkManBill_View oLinkMan = new DAL.ClsCrm_LinkManBill_View();
            // The contact name is looked up by id on each display; if the lookup fails the box is
            // blank while Tag still holds the id.
            txtHLinkManID.Text = oLinkMan.GetInfoByID(m.HLinkManID) ? oLinkMan.omodel.HName : "";
            txtHLinkManID.Tag = m.HLinkManID.ToString();
            dtpHEndDate.Value = m.HEndDate;
            txtHChanceType.Text = m.HChanceType;
            txtHOldOperation.Text = m.HOldOperation;
            txtHNewOperation.Text = m.HNewOperation;
            txtHNext.Text = m.HNext;
            cmbHChanceStatus.Text = m.HChanceStatus;
            cmbHCusFrom.Text = m.HCusFrom;
            cmbHSellStatus.Text = m.HSellStatus;
            txtHManager.Text = m.HManager;
            txtHFeasibility.Text = m.HFeasibility.ToString();
            txtHRemark.Text = m.HRemark;
            // The source ids go into hidden labels and are written back unchanged by Sub_SaveBill.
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
            // Changelock is held while rows are filled and released before the totals are
            // realigned.
            oSumGrid.Changelock = true;
            initGrid();
            int n = 0;
            foreach (Model.ClsCrm_SellChanceBillSub oSub in BillOld.DetailColl)
            {
                // A row is added only when the index reaches the last existing row, leaving one
                // spare row after the data. With 3 rows present, items 0 and 1 fill rows 0 and 1
                // and item 2 adds a row first, giving 4.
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
            Sub_OperStatus();
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object each time means handlers from an earlier preview stay on the old
            // object rather than being attached twice.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private bool Sub_AllowSave()
        {
            // Checks in order: manager text, contact id, then bill number uniqueness; the first
            // failure shows a message and stops the save. The customer is not required.
            if (txtHManager.Text.Trim() == "")
            {
                MessageBox.Show("负责人不能为空！", "提示");
                return false;
            }

            // A contact Tag that ClsPub.isLong turns into 0, such as the initial "0", counts as
            // not chosen.
            if (ClsPub.isLong(txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }

            // The duplicate check receives the status and the shown bill's HInterID as well as the
            // trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }

        private bool Sub_SaveBill()
        {
            Model.ClsCrm_SellChanceBillSub mTmp = new ClsCrm_SellChanceBillSub();//自制

            // BillNew is rebuilt from scratch on each save, so nothing from an earlier attempt
            // carries over.
            BillNew = new ClsCrm_SellChanceBill();//自制

            lblCaption.Focus();

            if (Sub_AllowSave() == false) { return false; }
            // In edit mode the stored HInterID is carried over so ModifyBill targets the same
            // record; in add mode it stays at its default.
            if (BillStatus == ClsPub.Enum_BillStatus.billEdit) { BillNew.omodel.HInterID = BillOld.omodel.HInterID; }
            // Year and period are derived from dtpHDate.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // A date in March gives HPeriod 3.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HChanceName = this.txtHChanceName.Text.Trim();
            BillNew.omodel.HSumMoney = ClsPub.isDoule(this.txtHSumMoney.Text);
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HLinkManID = ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HEndDate = dtpHEndDate.Value;
            BillNew.omodel.HChanceType = this.txtHChanceType.Text.Trim();
            BillNew.omodel.HOldOperation = this.txtHOldOperation.Text.Trim();
            BillNew.omodel.HNewOperation = this.txtHNewOperation.Text.Trim();
            BillNew.omodel.HNext = this.txtHNext.Text.Trim();
            BillNew.omodel.HChanceStatus = this.cmbHChanceStatus.Text.Trim();
            BillNew.omodel.HCusFrom = this.cmbHCusFrom.Text.Trim();
            BillNew.omodel.HSellStatus = this.cmbHSellStatus.Text.Trim();
            BillNew.omodel.HManager = this.txtHManager.Text.Trim();
            BillNew.omodel.HFeasibility = ClsPub.isDoule(this.txtHFeasibility.Text);
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Source ids come from the hidden labels filled by Sub_ShowBill or by the clue
            // selection.
            BillNew.omodel.HSourceInterID = lblHMainID.Text;
            BillNew.omodel.HSourceEntryID = lblHSubID.Text;
            BillNew.omodel.HCusName = ClsPub.isStrNull(this.txtHCusID.Text);
            // Rows that IsNullRow reports empty are skipped, but HEntryID follows the grid
            // position, so data in rows 0 and 2 is saved as entries 1 and 3.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i)) continue;
                mTmp = new Model.ClsCrm_SellChanceBillSub();
                mTmp.HEntryID = i + 1;
                mTmp.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                mTmp.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                mTmp.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                mTmp.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                mTmp.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                mTmp.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                mTmp.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                BillNew.DetailColl.Add(mTmp);
            }

            bool bTmp = false;
            // Only billAdd calls AddBill; any other state goes to ModifyBill.
            if (BillStatus == ClsPub.Enum_BillStatus.billAdd)
            {
                bTmp = BillNew.AddBill(ref ClsPub.sExeReturnInfo);//新增数据
            }
            else
            {
                bTmp = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);//编辑数据
            }

            if (bTmp == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an add the stored record is reloaded for display; after an edit the
                // controls keep the entered values and only the state returns to browse.
                if (BillStatus == ClsPub.Enum_BillStatus.billAdd)
                {
                    //保存后状态设置为浏览状态
                    BillStatus = ClsPub.Enum_BillStatus.billBrow;

                    //讲单据内码置入旧单据，以便Sub_ShowBill显示单据
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    this.Sub_ShowBill();//显示单据

                }
                else if (BillStatus == ClsPub.Enum_BillStatus.billEdit) { BillStatus = ClsPub.Enum_BillStatus.billBrow; }
                // Re-applies the browse layout for either outcome.
                Sub_OperStatus();

                return true;
            }
            else 
            { 
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #region 网格处理

        private void initGrid()
        {
            // Nine columns, indexes 0 to 8, matching the column constants at the top of the class.
            grdMain.ColumnCount = 9;

            // initGridFst runs before the headers are set, so the header texts below take
            // precedence over whatever it assigns.
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);//先处理状态栏列
            //细单表格结构 按以下顺序
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            grdMain.Columns[HTagCol].Visible = false;


            string MRPSet, PurchaseSet;
            int i = 2;
            MRPSet = i.ToString();
            int j = 7;
            PurchaseSet = j.ToString();

            Xt_BaseBillFun.initGridLast(MRPSet, PurchaseSet, this.oSumGrid);//处理合计汇总

        }



        private void RowCount(int sRow, int sTag)
        {
        }

        //***************************************************************************************
        // 过程名：CheckGridCell
        // 功能：表体中当前单元格的检查
        // 参数说明：
        //    oCell: 当前单元格
        // 返回值：
        //***************************************************************************************
        public bool CheckGridCell(Cell oCell)
        {
            // Column 1 returns false; any other column marks its row with "*" in the hidden tag
            // column and clears oSumGrid.EditStatus.
            int iRow;
            int iCol;
            iRow = oCell.Row;
            iCol = oCell.Col;

            //按第一行序号做数据检查
            if (iCol == 1)
            {
                return false;
            }

            //非空行，标识符填入*
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        //***************************************************************************************
        // 过程名：IsNullRow
        // 功能：判断表体中的数据是否为空行
        // 参数说明：
        //    Row: 表体行
        // 返回值：
        //***************************************************************************************
        private bool IsNullRow(int Row)
        {
            // Delegates to the shared helper with the value 2 and grdMain; Sub_SaveBill skips
            // every row this reports empty.
            if (Xt_BaseBillFun.IsNullRow(Row, 2, grdMain) == true) { return true; }

            return false;
        }

        //***************************************************************************************
        // 过程名：CheckGridRow
        // 功能：行检查
        // 参数说明：
        //    Row: 行下标
        // 返回值：
        //***************************************************************************************
        private bool CheckGridRow(int Row)
        {
            Cell Obj_Cell = new Cell();

            for (int k = 0; k < this.grdMain.ColumnCount; k++)
            {
                Obj_Cell.Row = Row;
                Obj_Cell.Col = k;
            }

            return true;
        }

        //***************************************************************************************
        // 过程名：Sub_GridKey
        // 功能：表体的快捷键处理
        // 参数说明：
        //    KeyCode: 键值
        // 返回值：
        //***************************************************************************************
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored outside add and edit; each key otherwise flags oSumGrid as editing.
            if (grdStatus == false) { return; }
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F6:
                    break;

                case (int)System.Windows.Forms.Keys.F7:
                    break;

                default:
                    break;
            }

        }



        #endregion


        #region 关联单据

        /// <summary>
        /// Does nothing when the source type is the manual-entry option; any other choice,
        /// including none, opens the clue picker with an empty filter and fills the form from what
        /// is picked.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillNo.Text.Trim() == "手工录入") return;
            Cls_S_Crm_ClueBill MyObj = new Cls_S_Crm_ClueBill();
            if (MyObj.Refresh(""))
            {
                FillSelectData(MyObj.oBillSelectColl);
            }

        }

        /// <summary>
        /// Only picked items whose BillType equals "4014" are used; each adds a grid row and
        /// queries h_v_Crm_ClueBillList by its main and sub id. The index i also counts skipped
        /// items. Application.DoEvents lets pending window messages run between queries.
        /// </summary>
        private void FillSelectData(System.Collections.Generic.List<BillSelect> oList)
        {
            DataSet Ds;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect item in oList)
            {
                i = i + 1;
                if (item.BillType == "4014")
                {

                    grdMain.Rows.Add();
                    Application.DoEvents();
                    Ds = oCN.RunProcReturn("select * from h_v_Crm_ClueBillList where hmainid=" + item.BillMainID + " and hsubid=" + item.BillSubID
                                          , "h_v_Crm_ClueBillList");
                    // Each call overwrites the header, so with several clues picked the header
                    // shows the last one.
                    Sub_WriteInForm(Ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表头数据

            txtHManager.Text = oTable.Rows[0]["负责人"].ToString();
            // Reads only the first row of the query result; an empty result makes Rows[0] throw.
            // Here Tag is set before Text, so the customer box's TextChanged handler runs after
            // the id is stored.
            txtHChanceName.Text = oTable.Rows[0]["线索主题"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            lblHMainID.Text = oTable.Rows[0]["hmainid"].ToString();
            lblHSubID.Text = oTable.Rows[0]["hsubid"].ToString();
        }


        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int curCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled when the shared AllowEdit check returns true for the current
            // column.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, curCol) == true)
            { e.Cancel = true; }

        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            // DataGridView reuses its editing control, so the KeyDown handler is removed at each
            // end of edit to keep it from being attached more than once.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #region 网格内编辑框的状态
        /// <summary>
        /// Holds the text editing control between EditingControlShowing and CellEndEdit so its
        /// KeyDown handler can be removed.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key and the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        #endregion

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals grid aligned with grdMain after a scroll and shows the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }


        #endregion

        #region 报表
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for this module; only on OK is the report built and
            // previewed, with the handlers below supplying its data.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.Enum_OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private grproLib.GridppReport Report;

        private void ReportBeforePostRecord()
        {
            // The template's 单据号, 日期, 部门, 业务员 and 表头备注 fields receive the bill number, date,
            // manager, opportunity name and remark.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHManager.Text;
            Report.FieldByName("业务员").AsString = this.txtHChanceName.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records are copied from grdMain through the hidden grdPrint by the shared
            // helper, with the value 2.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }
        #endregion

        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            
            // On a pick the name goes to Text and the contact id to Tag, the id Sub_AllowSave
            // checks; on cancel only Text is cleared, so Tag keeps any earlier id unless the
            // TextChanged handler changes it.
            ClsCrm_LinkManBill_View MyObj = new ClsCrm_LinkManBill_View();
            if (MyObj.RefreshView())
            {
                txtHLinkManID.Text = MyObj.oModel.HName;
                txtHLinkManID.Tag = MyObj.oModel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text="";
            }
        }

        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            // Fires on every Text change, including those made in code by Sub_ShowBill and the
            // pickers.
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // The shared helper fills txtHCusID from the customer picker.
            BLL.ClsBaseSelect.SetTextByCus(txtHCusID);
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        /// <summary>
        /// Changes the stored status directly, whatever BillStatus is, then reloads through
        /// Sub_ShowBill, so any unsaved edits on screen are replaced by the stored values. On
        /// failure the form is left unchanged.
        /// </summary>
        private void cg_Click(object sender, EventArgs e)
        {
            // The status texts passed here match items of cmbHChanceStatus, which shows the new
            // status once the bill is reloaded.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "成功", ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        private void sb_Click(object sender, EventArgs e)
        {
            // Same flow as cg_Click with the status 失败.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "失败", ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        private void gz_Click(object sender, EventArgs e)
        {
            // Same flow as cg_Click with the status 搁置.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "搁置", ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Same flow as cg_Click with the status 失效.
            if (BillOld.CheckBill_Status(BillOld.omodel.HInterID, "失效", ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
    }
}
