/*
 * Drives one editing window for a project request bill: header fields in gbUp, a hidden
 * nine-column detail grid (grdMain) with a totals grid (grdSum), and audit labels in panel2.
 * timer1 is enabled in the designer, and its first Tick turns itself off. It then either shows the
 * bill that BillOld points at, when BillStatus is iBrow, or starts a new bill. BillStatus, held in
 * step with BillOld, decides through Sub_OperStatus which toolbar buttons work and whether the
 * header can be edited. Saving rebuilds BillNew from the controls. The lookup buttons write the
 * picked record's ID into the Tag of the matching name box, and Sub_AllowSave and Sub_SaveBill
 * read it back with isLong.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using BLL;
using DBUtility;
using DAL;
namespace CRM
{
    /// <summary>
    /// 类名：Pro_ProjectRequestBill
    /// 描述：单据编辑窗口
    /// </summary>
    public partial class Pro_ProjectRequestBill : Form
    {
        /// <summary>
        /// Set to true after any successful save, approval, close, void or delete.
        /// </summary>
        public bool BillChange = false;//是否进行操作，true-进行过操作has changed，false-未进行操作
        /// <summary>
        /// Read by timer1_Tick. A value of iBrow shows the bill in BillOld; any other value starts
        /// a new bill. Every operation below sets it before calling Sub_OperStatus, which reads it
        /// to decide the screen state.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;//单据状态：浏览、增加、修改
        public Int64 KeyID = 0;//内码
        /// <summary>
        /// Passed as sBillName to the template chooser in yl_Click. ModCaption also becomes the
        /// window title, the caption label and the template chooser's sBillModel.
        /// </summary>
        public String ModName = "4701";//对应的报表模板名称
        public String ModCaption = "立项申请单";//对应的功能名称
        /// <summary>
        /// Sub_OperStatus sets this to true in append and modify states and to false in browse. The
        /// cell leave and key handlers return early while it is false, and it is passed to
        /// AllowEdit when a cell edit begins.
        /// </summary>
        public bool grdStatus = false; //表格控制状态，true为打开状态，false为关闭状态
        /// <summary>
        /// Replaced by a fresh instance in Sub_AddBill and at the start of every save, so one save
        /// attempt carries nothing over from the last. Its BillType is used to generate new bill
        /// numbers.
        /// </summary>
        public ClsPro_ProjectRequestBill BillNew = new ClsPro_ProjectRequestBill();
        //修改时保存修改前的单据信息的对象
        public ClsPro_ProjectRequestBill BillOld = new ClsPro_ProjectRequestBill();
        /// <summary>
        /// Column indices of grdMain. initGrid sets ColumnCount to 9, so these constants must stay
        /// within 0..8. HTagCol is hidden and receives the "*" mark written by CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;

        /// <summary>
        /// Source-document columns, written by Sub_ShowBill from each detail line and read back in
        /// Sub_SaveBill.
        /// </summary>
        public const short HSourceInterIDCol= 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;

        /// <summary>
        /// HRelationQtyCol is also handed to initGridLast as the string "7", together with the
        /// remark column "2".
        /// </summary>
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        /// <summary>
        /// Ties grdMain and grdSum together. Load wires both grids into it and sets its NoCol to
        /// the serial column. Sub_ShowBill locks it while rows are written.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Holds the text box editor of the cell being edited. EditingControlShowing attaches
        /// KeyDown to it, and CellEndEdit detaches the handler and sets this field back to null.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        public Pro_ProjectRequestBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 功能：清空单据编辑窗口上显示的表头和表体数据
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears the header group through the shared helper, then resets every audit label.
            // Because initGrid runs last, the grid's columns are rebuilt on every clear, which
            // Sub_ShowBill relies on before it fills rows.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // The maker label shows the current user so a new bill displays its author;
            // Sub_ShowBill later overwrites it with the stored maker.
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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

        //功能：修改数据
        private void Sub_EditBill()
        {
            // Reloads the bill from storage by its HInterID before testing it, so the checked test
            // uses the stored state rather than what the screen shows. A failed load or a
            // non-empty checker stops the edit, and BillStatus stays unchanged.
            string sErrInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iModify;
            Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number cannot be changed while modifying. Sub_AddBill and Sub_CopyBill
            // enable the box again.
            this.txtHBillNo.Enabled = false;
        }

        //功能：删除数据
        private void Sub_DeleteBill()
        {
            string sErrInfo = "";
            // The same reload-and-check guard as editing: a bill that is missing or already
            // checked is never deleted.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                this.BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After the delete, BillOld is a fresh object. Sub_Next searches from the number
                // still shown in txtHBillNo, the deleted bill's number. If HInterID is still 0
                // afterwards, Sub_Prev is tried; if that also leaves 0, the screen is cleared.
                this.BillOld = new ClsPro_ProjectRequestBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }

                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Whatever navigation found, the form ends in browse state so the buttons match a
                // stored bill or an empty screen.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
                Sub_OperStatus();
            }
        }
       private void bclk_Click(object sender, EventArgs e)
        {
            // Hands grdMain to SaveGrid under the form's Name. initGridFst and DefaultGridView
            // receive the same Name, so all three act on one stored layout.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete both go through oSumGrid, which wraps grdMain and grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
           

        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
       
        //功能：放弃操作
        private void Sub_AbandonBill()
        {
            // Only acts while the bill is new or being modified; in browse state the button does
            // nothing. On OK, Sub_First reloads the first stored bill over the unsaved input. If
            // no bill can be found, it starts another new bill instead.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAppend
                || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void Pro_ProjectRequestBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline beneath each of the ten audit labels on panel2, from
            // the label's left edge to its right edge at its bottom. For txtHMaker at (71,13),
            // size 98x15, the line runs from (71,28) to (169,28).
            Graphics g;

            g = panel2.CreateGraphics();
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

        //功能：设置编辑窗口中可编辑部分的控件位置和大小
        private void Sub_ControlLocation()
        {}

        private void Pro_ProjectRequestBill_Load(object sender, EventArgs e)
        {
            // Defaults the bill date to today. It then points oSumGrid at both grids, with the
            // serial column as its number column, before any bill is shown. The window title and
            // caption come from ModCaption.
            dtpHDate.Value = DateTime.Today;
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        #region 单据翻页方法
        //功能：单据第一张
        private void Sub_First()
        {
            // Starts from a fresh BillOld and asks it for the first bill. If none is returned, the
            // form switches to entering a new bill, so an empty table opens straight into append
            // state.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
            BillOld = new ClsPro_ProjectRequestBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //功能：上一张
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
            // Keeps the current BillOld and searches relative to the number shown in txtHBillNo.
            // BillStatus is set to iBrow before the lookup, even when nothing is found and the
            // screen stays as it was.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //功能：下一张
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
            // Same as Sub_Prev, but searching forward from the displayed bill number.
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //功能：最后一张
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
            // Uses a fresh BillOld like Sub_First. When no last bill is found, the screen is left
            // untouched instead of starting a new bill.
            BillOld = new ClsPro_ProjectRequestBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 对单据的操作
        //功能：审核单据
        private void Sub_CheckBill()
        {
            // On success the checker and check date are written to the audit labels before
            // Sub_OperStatus runs. That order matters because Sub_OperStatus picks the enabled
            // buttons from those label texts. The date comes from BillOld.omodel.HCheckDate as
            // CheckBill leaves it. Failures report the shared sExeReturnInfo text.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //功能：反审核
        private void Sub_AbandonCheck()
        {
            // Clearing both check labels sends Sub_OperStatus into its unchecked branch, which
            // enables check, modify and delete again.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //功能：关闭
        private void Sub_CloseBill()
        {
            // With a checker and now a closer on screen, Sub_OperStatus takes its final branch:
            // only restore (hf) stays enabled among check/close, and Closed.jpg is shown.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //功能：取消关闭
        private void Sub_Cancel()
        {
            // Clearing the closer labels returns the screen to the checked-but-open branch, where
            // uncheck and close are enabled.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        //功能：作废
        private void Sub_Cancelltion()
        {
            // A non-empty void label makes Sub_OperStatus disable every editing and status button
            // except restore-from-void (zc), whatever the check or close state, and show
            // Deleted.jpg.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;


                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //功能：取消作废
        private void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets Sub_OperStatus fall back to the check/close state
            // alone for the buttons.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        /// <summary>
        /// Each toolbar button wired in the designer calls exactly one of the Sub_ methods above or
        /// below; the handlers add no logic of their own.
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
            // Closing raises FormClosing, which saves the grid layout, so exiting by this button
            // also keeps column settings.
            this.Close();
        }

        private void Pro_ProjectRequestBill_Resize(object sender, EventArgs e)
        {
        }

        

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches every header control at once, and grdMain and
            // grdSum too since they sit inside it. The grid's back colour shows the state with the
            // shared EditColor or ViewColor.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        //功能：复制当前单据
        private void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this keeps the displayed header values and detail rows and does
            // not replace BillOld or BillNew. It only switches to append state, so the next save
            // calls AddBill with the copied content. A new bill number is generated, and the audit
            // labels are reset with the current user and server date as maker.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAppend;
            Sub_OperStatus();

            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disables itself before any work so the initial show or add runs once only. By this
            // point the caller has had the chance to set BillStatus and BillOld before the form
            // appeared.
            this.timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iBrow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Refreshes the totals grid after the first bill or the empty new bill has been put on
            // screen.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Pro_ProjectRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAppend;
            // Every close stores grdMain's layout under the form's Name, the same key used by bclk
            // and initGridFst.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //功能：增加数据
        private void Sub_AddBill()
        {
            // The order matters. Sub_OperStatus enables gbUp before the fields are cleared and the
            // new number is written. txtHBillNo.Focus only succeeds once its container is enabled.
            BillNew = new ClsPro_ProjectRequestBill();
            BillOld = new ClsPro_ProjectRequestBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAppend;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated from BillNew's BillType. Sub_AllowSave still checks it for
            // duplicates at save time.
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        #region 根据单据状态设置界面（新增NEW、浏览SHOW、修改EDIT）
        public void Sub_OperStatus()
        {
            // The browse state takes its buttons from the audit label texts, not from BillOld, so
            // the labels must be current before this runs. Checked/closed is decided first, then a
            // void overrides it. For example, checker "A", closer empty and void man "B" first
            // enable uncheck and close; the void branch then disables both and leaves only zc and
            // navigation.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.iBrow:
                    {
                        yl.Enabled = true;
                        xz.Enabled = true;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        //根据情况设置sh,qsh,gb,hf
                        if (this.txtHChecker.Text.Trim() == "")
                        {//未审核
                            sh.Enabled = true;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            this.pic1.Visible = false;
                            this.pic1.Image = null;
                        }
                        else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {//未关闭,已审核
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            this.pic1.Visible = true;
                            // Status pictures are loaded from the Pic folder under the application
                            // path each time the state is applied.
                            this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            this.pic1.Visible = true;
                            this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                        //根据是否作废设置zf，zc
                        if (this.txtHDeleteMan.Text.Trim() == "")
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
                            this.pic1.Visible = true;
                            this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }

                        sz.Enabled = true;
                        syz.Enabled = true;
                        xyz.Enabled = true;
                        mz.Enabled = true;
                        tc.Enabled = true;

                        Sub_LrtextStatus(false);
                        grdStatus = false;
                        fz.Enabled = true;

                    } break;
                // New and modify states enable exactly the same buttons: editing, rows, save and
                // abandon on; navigation, status changes, preview and copy off; exit always on.
                case Pub_Class.ClsPub.Enum_BillStatus.iAppend: //新增状态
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
                    }
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.iModify://修改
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
                    } break;
                // Any other status value leaves every control as it was.
                default: break;
            }
        }
        //功能：显示单据
        public void Sub_ShowBill()
        {
            ClsGy_Department_View oClsDept = new ClsGy_Department_View();
            ClsGy_Employee_View oClsEmp = new ClsGy_Employee_View();

            // Reloads the bill named by BillOld's HInterID. On failure it shows the error and
            // returns before clearing, so the previous screen stays.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first also rebuilds the grid columns through initGrid, so rows from the
            // previous bill cannot remain.
            Sub_ClearBill();
            // Stored IDs are turned back into names and numbers. The ID goes into the name box's
            // Tag, where save reads it. When a lookup fails, name and number are blanked and Tag
            // is left as it is at this step.
            if (oClsDept.GetInfoByID(BillOld.omodel.HDeptID) == true)
            {
                txtHDeptID.Tag = oClsDept.omodel.HItemID.ToString();
                txtHDeptID.Text = oClsDept.omodel.HName;
                txtHDeptNumber.Text = oClsDept.omodel.HNumber;

            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
            // One employee view object serves the applicant, manager and technical lead lookups in
            // turn. Each Tag is read straight after its own GetInfoByID call.
            if (oClsEmp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Tag = oClsEmp.omodel.HItemID.ToString();
                txtHEmpID.Text = oClsEmp.omodel.HName;
                txtHEmpNumber.Text = oClsEmp.omodel.HNumber;
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpNumber.Text = "";
            }

            if (oClsEmp.GetInfoByID(BillOld.omodel.HManagerID) == true)
            {
                txtHManagerID.Tag = oClsEmp.omodel.HItemID.ToString();
                txtHManagerID.Text = oClsEmp.omodel.HName;
                txtHManagerNumber.Text = oClsEmp.omodel.HNumber;
            }
            else
            {
                txtHManagerID.Text = "";
                txtHManagerNumber.Text = "";
            }
            if (oClsEmp.GetInfoByID(BillOld.omodel.HArtManagerID) == true)
            {
                txtHArtManagerID.Tag = oClsEmp.omodel.HItemID.ToString();
                txtHArtManagerID.Text = oClsEmp.omodel.HName;
                txtHArtManagerNumber.Text = oClsEmp.omodel.HNumber;
            }
            else
            {
                txtHArtManagerID.Text = "";
                txtHArtManagerNumber.Text = "";
            }
            //表头显示
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHProjectNo.Text = BillOld.omodel.HProjectNo;
            txtHProjectName.Text = BillOld.omodel.HProjectName;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHProjectMoney.Text = BillOld.omodel.HProjectMoney.ToString();
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHAnalyse.Text = BillOld.omodel.HAnalyse;
            txtHKeyAolve.Text = BillOld.omodel.HKeyAolve;
            txtHPlanResult.Text = BillOld.omodel.HPlanResult;
            txtHAdvice.Text = BillOld.omodel.HAdvice;
            txtHFileQty.Text = BillOld.omodel.HFileQty.ToString();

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
            // Changelock is held true while rows are written and released before SetSumGrid
            // computes the totals.
            oSumGrid.Changelock = true;
            int n = 0;
            foreach (ClsPro_ProjectRequestBillSub oSub in BillOld.DetailColl)
            {
                // Adds a row whenever the index reaches the last existing row, which keeps one
                // spare row at the end. Starting with one row and two detail lines: i=0 adds
                // (RowCount 2), i=1 adds (RowCount 3). Rows 0 and 1 are filled and row 2 stays
                // empty. The serial column shows i+1.
                int i = n++; if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HSnoCol].Value = i + 1;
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
           
            // Runs after the audit labels are filled, so the button state follows this bill's
            // check, close and void values.
            Sub_OperStatus();
        }
        #endregion

        #region 保存单据
        //保存之前检验单据数据
        private bool Sub_AllowSave()
        {
            // Checks run in a fixed order; the first failure shows its message and stops the save.
            if (txtHProjectNo.Text.Trim() == "")
            {
                MessageBox.Show("项目编号不能为空！", "提示");
                return false;
            }
            if (txtHProjectName.Text.Trim() ==   "")
            {
                MessageBox.Show("项目名称不能为空！", "提示");
                return false;
            }

            // A Tag of 0 means nothing was picked. The designer starts each Tag at "0", the
            // TextChanged handlers put "0" back when a name is cleared, and only a lookup button
            // or Sub_ShowBill writes a real ID. Typing a name by hand leaves Tag unchanged.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("项目单位没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("申请人没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHManagerID.Tag) == 0)
            {
                MessageBox.Show("项目经理没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHArtManagerID.Tag) == 0)
            {
                MessageBox.Show("技术负责人没有选择！", "提示");
                return false;
            }

            // Passes the trimmed number together with the current status and BillOld's HInterID.
            // Any true result blocks the save.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
           
                return true;
       
          
        }


        //保存单据
        private bool Sub_SaveBill()
        {
            ClsPro_ProjectRequestBillSub oSub = new ClsPro_ProjectRequestBillSub();
            // A fresh BillNew per attempt means a failed or earlier save leaves nothing behind in
            // the object being written.
            BillNew = new ClsPro_ProjectRequestBill();

            this.lblCaption.Focus();


            if (Sub_AllowSave() == false)
            {
                return false;
            }

            // In modify state the stored bill's HInterID is carried over so ModifyBill updates
            // that bill. In append state it is left for AddBill, and the code reads
            // BillNew.omodel.HInterID afterwards to show the saved bill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModify)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period come from the bill date: 2014-04-08 gives HYear 2014 and HPeriod 4.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HProjectNo = txtHProjectNo.Text.Trim();
            BillNew.omodel.HProjectName = txtHProjectName.Text.Trim();
            // IDs come from the Tags set by the lookups; numbers come from the read-only number
            // boxes next to them.
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HEmpNumber = txtHEmpNumber.Text.Trim();
            BillNew.omodel.HManagerID = Pub_Class.ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HManagerNumber = txtHManagerNumber.Text.Trim();
            BillNew.omodel.HArtManagerID = Pub_Class.ClsPub.isLong(txtHArtManagerID.Tag);
            BillNew.omodel.HArtManagerNumber = txtHArtManagerNumber.Text.Trim();
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            // Money and attachment count are converted with the shared isDoule and isLong helpers,
            // not parsed here.
            BillNew.omodel.HProjectMoney = Pub_Class.ClsPub.isDoule(txtHProjectMoney.Text);
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HAnalyse = txtHAnalyse.Text.Trim();
            BillNew.omodel.HKeyAolve = txtHKeyAolve.Text.Trim();
            BillNew.omodel.HPlanResult = txtHPlanResult.Text.Trim();
            BillNew.omodel.HAdvice = txtHAdvice.Text.Trim();
            BillNew.omodel.HFileQty = Pub_Class.ClsPub.isLong(txtHFileQty.Text);

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Walks every grid row, including the spare one. Rows that IsNullRow judges empty by
            // the remark column are skipped. HEntryID is the grid row plus one, so skipped rows
            // leave gaps: rows 0 and 2 filled with row 1 empty give entries 1 and 3.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i)) continue;
                oSub = new ClsPro_ProjectRequestBillSub();
                oSub.HEntryID = i + 1;
                oSub.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                oSub.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                oSub.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                oSub.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                oSub.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                oSub.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                oSub.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                BillNew.DetailColl.Add(oSub);
            }
            bool blSucc;
            // Append state inserts through AddBill; any other state, in practice modify, updates
            // through ModifyBill with the carried HInterID.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAppend)
            {
                blSucc = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                blSucc = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (blSucc)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the new HInterID and Sub_ShowBill reloads the
                // bill from storage. After a modify, the screen keeps what was entered and only
                // the state returns to browse.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAppend)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModify)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrow;
                }


                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus is left unchanged, so the user stays in edit state and can
                // correct the bill and save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }

        #endregion

        private void initGrid()
        {
             // Nine columns match the index constants 0 to 8. The form's Name is passed to
             // initGridFst, the same key that SaveGrid and DefaultGridView use.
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

            // The tag column stays hidden; it only carries the "*" row mark.
            this.grdMain.Columns[HTagCol].Visible = false;
            string sCols = HRemarkCol.ToString();
            string sLCols = HRelationQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(sCols, sLCols, this.oSumGrid);

         }

        private void RowCount(int sRow, int sTag)
        {
        }


        /// <summary>
        /// Refuses the serial column by returning false. For any other column it marks the row's
        /// hidden tag cell with "*" and clears oSumGrid.EditStatus before accepting.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;


            if (Col == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool IsNullRow(int Row)
        {
            // A row counts as empty according to the remark column, which is the same column
            // Sub_SaveBill relies on to skip rows.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            for (int iCol = 0; iCol < grdMain.ColumnCount; iCol++)
            {
                oCell.Row = Row;
                oCell.Col = iCol;
            }

            return true;
        }

        private void Sub_GridKey(Int32 sKeyCode, Int32 sRow, Int32 sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Key presses only set EditStatus while the grid is in an editable state.
            if (grdStatus == false)
            {
                return;
            }

            oSumGrid.EditStatus = true;
        }


       
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
        }


        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col = this.grdMain.CurrentCell.ColumnIndex;    //EditingControl值为空，不能在此用，放此可控制不能改的列

            // A true result from AllowEdit for the current status and column cancels the edit
            // before it starts.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }

        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed after each edit. The KeyDown handler is then detached and the
            // field cleared; because the grid reuses its editing control, the next
            // EditingControlShowing adds exactly one handler again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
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
            // Only text box editors are hooked; other editor types get no key handling.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    this.EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key and current cell position to Sub_GridKey along with the hooked
            // editor.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After scrolling, the totals grid is refreshed and oSumGrid redisplays the current
            // row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        #region 显示表格

        private grproLib.GridppReport Report;
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for this bill type. Only an OK result loads the chosen
            // template into a new report and opens its print preview.
            Gy_OpenTmp frmopen = new Gy_OpenTmp();
            frmopen.sBillName = ModName;
            frmopen.sBillModel = ModCaption;
            frmopen.ShowDialog();
            if (frmopen.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmopen.sOpenTmp);
                Report.PrintPreview(true);
            }
            
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are taken from the screen rather than from BillOld, so a preview shows
            // what is displayed. The date is the DateTimePicker value in default DateTime text
            // form, which includes the time.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records are produced from grdMain with grdPrint's help, using the remark
            // column as the row key passed to FillRecordToReport.
            Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HRemarkCol);
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each preview builds its own report object, so the two handlers attached here belong
            // only to that report.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        #endregion

        #region grdMain
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // Wired in the designer to cmdHArtManagerID, so this fills the technical lead fields.
            // A successful pick writes name, ID Tag and number. Otherwise name and number are
            // blanked, and emptying the name lets txtHCusID_TextChanged reset the Tag.
            DAL.ClsGy_Employee_View oClsEmp = new DAL.ClsGy_Employee_View();
            if (oClsEmp.RefreshView())
            {
                this.txtHArtManagerID.Text = oClsEmp.oModel.HName;
                this.txtHArtManagerID.Tag = oClsEmp.oModel.HItemID.ToString();
                this.txtHArtManagerNumber.Text = oClsEmp.oModel.HNumber;
            }
            else
            {
                this.txtHArtManagerID.Text = "";
                this.txtHArtManagerNumber.Text = "";
            }
        }
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Wired to txtHArtManagerID. Once the name is blank, Tag goes back to "0" and the
            // number is cleared, so Sub_AllowSave rejects the bill until a lead is picked again.
            if (this.txtHArtManagerID.Text.Trim() == "")
            {
                this.txtHArtManagerID.Tag = "0";
                this.txtHArtManagerNumber.Text = "";
            }
        }

        private void cmdHManager_Click(object sender, EventArgs e)
        {
            // Same pick flow as the technical lead, writing into the project manager's name, Tag
            // and number.
            DAL.ClsGy_Employee_View oClsEmp = new DAL.ClsGy_Employee_View();
            if (oClsEmp.RefreshView())
            {
                this.txtHManagerID.Text = oClsEmp.oModel.HName;
                this.txtHManagerID.Tag = oClsEmp.oModel.HItemID.ToString();
                this.txtHManagerNumber.Text = oClsEmp.oModel.HNumber;
            }
            else
            {
                this.txtHManagerID.Text = "";
                this.txtHManagerNumber.Text = "";
            }

        }
        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            // Clearing the manager name resets its Tag to "0" and clears the number, which
            // Sub_AllowSave treats as no manager chosen.
            if (this.txtHManagerID.Text.Trim() == "")
            {
                this.txtHManagerID.Tag = "0";
                this.txtHManagerNumber.Text = "";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Uses the department view; a successful pick fills the unit name, ID Tag and unit
            // number.
            DAL.ClsGy_Department_View oClsDept = new DAL.ClsGy_Department_View();
            if (oClsDept.RefreshView())
            {
                this.txtHDeptID.Text = oClsDept.oModel.HName;
                this.txtHDeptID.Tag = oClsDept.oModel.HItemID.ToString();
                this.txtHDeptNumber.Text = oClsDept.oModel.HNumber;
            }
            else
            {
                this.txtHDeptID.Text = "";
                this.txtHDeptNumber.Text = "";
            }

        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // A blank unit name puts the Tag back to "0" and clears the unit number.
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
                this.txtHDeptNumber.Text = "";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Fills the applicant fields from the employee lookup in the same way as the manager
            // buttons.
            DAL.ClsGy_Employee_View oClsEmp = new DAL.ClsGy_Employee_View();
            if (oClsEmp.RefreshView())
            {
                this.txtHEmpID.Text = oClsEmp.oModel.HName;
                this.txtHEmpID.Tag = oClsEmp.oModel.HItemID.ToString();
                this.txtHEmpNumber.Text = oClsEmp.oModel.HNumber;
            }
            else
            {
                this.txtHEmpID.Text = "";
                this.txtHEmpNumber.Text = "";
            }
        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // A blank applicant name resets its Tag to "0" and clears the applicant number.
            if (this.txtHEmpID.Text.Trim() == "")
            {
                this.txtHEmpID.Tag = "0";
                this.txtHEmpNumber.Text = "";
            }
        }
        #endregion
    }
}
