/*
 * Runs a sales order bill form: it loads an order into the header controls and the line grid
 * grdMain, steps through stored orders, starts a new or copied order, lets the user pick customer,
 * currency, department, salesperson, material and unit, and previews a printed report. BillOld
 * holds the order on screen. BillStatus (browse, add or edit) is turned by Sub_OperStatus into
 * toolbar button states, header lock and the grdStatus grid-edit flag. After load, a one-shot
 * timer tick either shows BillOld or starts a new bill. Each header picker stores its chosen item
 * in the text box Tag, and clearing the text resets that Tag to "0".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using grproLib;
using DBUtility;
using DAL;
using BLL;
using Model;

using Pub_Class;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class A3_SeOrderBill : Form
    {
        /// <summary>
        /// Column indices into grdMain. initGrid sets ColumnCount to 39, so every index here must
        /// stay between 0 and 38, and the cell writes in Sub_ShowBill and Sub_GridKey rely on these
        /// exact positions.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HBatchNoCol = 6;
        public const short HCusBomIDCol = 7;
        public const short HCusBomCol = 8;
        public const short HPieceQtyCol = 9;
        public const short HPropertyNumberCol = 10;
        public const short HPropertyNameCol = 11;
        public const short HUnitNumberCol = 12;
        /// <summary>
        /// Unit ID, number and name are split across columns 36, 12 and 13, so the hidden ID column
        /// does not sit next to the columns it belongs with.
        /// </summary>
        public const short HUnitNameCol = 13;
        public const short HColorCol = 14;
        public const short HLastCLCol = 15;
        public const short HGuiGeCol = 16;
        public const short HQtyCol = 17;
        /// <summary>
        /// HUnitWeightCol (18) and HSumMQtyCol (19) are headed as weight per metre and total metres
        /// by initGrid.
        /// </summary>
        public const short HUnitWeightCol = 18;
        public const short HSumMQtyCol = 19;
        public const short HPriceCol = 20;
        public const short HTaxPriceCol = 21;
        public const short HMoneyCol = 22;
        public const short HTaxRateCol = 23;
        public const short HTaxMoneyCol = 24;
        public const short HlineTotalCol = 25;
        public const short HDateCol = 26;
        public const short HRemarkCol = 27;
        /// <summary>
        /// Columns 28 to 32 hold source-bill links and the related quantity; initGrid hides all
        /// five.
        /// </summary>
        public const short HSourceInterIDCol = 28;
        public const short HSourceEntryIDCol = 29;
        public const short HSourceBillNoCol = 30;
        public const short HSourceBillTypeCol = 31;
        public const short HRelationQtyCol = 32;
        public const short HSecUnitIDCol = 33;
        public const short HSecUnitNumberCol = 34;
        public const short HSecUnitNameCol = 35;
        public const short HUnitIDCol = 36;
        public const short HSecUnitRateCol = 37;
        public const short HPropertyIDCol = 38;

        /// <summary>
        /// Module code passed to the HX_GetICBillNo procedure when a bill number is fetched, and to
        /// the template dialog as the bill name.
        /// </summary>
        public const string ModName = "81";
        /// <summary>
        /// Shown as both the window title and the caption label on load, and passed to the template
        /// dialog as the bill model.
        /// </summary>
        public string ModCaption = "销售订单";
        public const string ModRightName = "A3_SeOrderBill";
        /// <summary>
        /// Right name checked on load; if the current user fails that check, the customer label,
        /// text box and picker button are hidden.
        /// </summary>
        public const string ModRightNameCus = "A3_SeOrderBill_Cus";

        /// <summary>
        /// BillOld is the order currently loaded and shown; navigation, show and edit all read
        /// BillOld.omodel. BillNew is only replaced with a fresh instance when a new bill starts.
        /// </summary>
        public ClsA3_SeOrderBill BillNew = new ClsA3_SeOrderBill();
        public ClsA3_SeOrderBill BillOld = new ClsA3_SeOrderBill();

        public bool BillChange;
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID; //当前档案的ID

        /// <summary>
        /// True only in add and edit status; Sub_GridKey and the cell-leave handlers return early
        /// while it is false.
        /// </summary>
        public bool grdStatus =false;   //表格处于可编辑状态
        /// <summary>
        /// Links grdMain to the summary grid grdSum; Load sets which grids and the sequence column,
        /// and the grid event handlers keep calling SetSumGrid on it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();

        /// <summary>
        /// Created anew on each preview by Sub_SetReport, so it is unset until the first preview.
        /// </summary>
        private grproLib.GridppReport Report;

        public A3_SeOrderBill()
        {
            InitializeComponent();
        }

        #region 公共过程
        /// <summary>
        /// 清空表头表体
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears the header group box; the sign labels below sit in panel2,
            // outside that group, so they are reset here one by one.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker label is refilled with the logged-in user instead of blanked, so a cleared
            // bill always shows who is creating it.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHManager.Text = "";
            txtHProdManSign.Text = "";
            txtHFstManager.Text = "";
            txtHRequesterSign.Text = "";
            txtHLstRequester.Text = "";
            txtHProdMan.Text = "";
            txtHLstManager.Text = "";
            // Rebuilds the grid columns, headers and hidden columns, which is how the detail lines
            // of the previous order are dropped.
            initGrid();
        }


        /// <summary>
        /// 进入编辑状态
        /// </summary>
        private void Sub_EditBill()
        {
            string sErrInfo = "";
            // Reloads the order from storage by its inner ID before editing, so edits start from
            // the stored copy and not from what is on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                // On a load failure the form stays in its current status and no buttons change.
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.eEdit;
            Sub_OperStatus();
            // The bill number is locked in edit status; add and copy re-enable it.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
        }

        /// <summary>
        /// 保存当前列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// 增行
        /// </summary>        
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete are done by the shared helper through oSumGrid, which holds the
            // grdMain reference set on load.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        /// <summary>
        /// 删除行
        /// </summary>        
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// 默认列宽
        /// </summary>        
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores default widths for grdMain under this form's name, the same key bclk_Click
            // and FormClosing use to save widths.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Outside add and edit status no summary refresh or row check is done.
            if (!grdStatus)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void Sub_AbandonBill()
        {
            // In browse status nothing happens; only an unsaved add or edit asks for confirmation.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.eAdd || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.eEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Going back means reloading the first stored order, or starting a fresh bill
                    // if none exists.
                    Sub_First();
                }
            }
        }

        #endregion


        #region 画表头处的横线
        private void A3_SeOrderBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws straight onto panel2 rather than through e.Graphics, because the underlined
            // sign labels live in panel2, not on the form surface.
            Graphics da = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            // Each line runs along the bottom edge of one sign label: txtHMaker at (71, 13) with
            // size 98 x 15 gets a line at y = 28 from x = 71 to x = 169.
            da.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height)
                , new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));

            da.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height)
                , new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));

            da.DrawLine(p, new Point(this.txtHManager.Left, this.txtHManager.Top + this.txtHManager.Height)
                , new Point(this.txtHManager.Left + this.txtHManager.Width, this.txtHManager.Top + this.txtHManager.Height));

            da.DrawLine(p, new Point(this.txtHProdManSign.Left, this.txtHProdManSign.Top + this.txtHProdManSign.Height)
                , new Point(this.txtHProdManSign.Left + this.txtHProdManSign.Width, this.txtHProdManSign.Top + this.txtHProdManSign.Height));

            da.DrawLine(p, new Point(this.txtHFstManager.Left, this.txtHFstManager.Top + this.txtHFstManager.Height)
                , new Point(this.txtHFstManager.Left + this.txtHFstManager.Width, this.txtHFstManager.Top + this.txtHFstManager.Height));

            da.DrawLine(p, new Point(this.txtHRequesterSign.Left, this.txtHRequesterSign.Top + this.txtHRequesterSign.Height)
                , new Point(this.txtHRequesterSign.Left + this.txtHRequesterSign.Width, this.txtHRequesterSign.Top + this.txtHRequesterSign.Height));

            da.DrawLine(p, new Point(this.txtHLstRequester.Left, this.txtHLstRequester.Top + this.txtHLstRequester.Height)
                , new Point(this.txtHLstRequester.Left + this.txtHLstRequester.Width, this.txtHLstRequester.Top + this.txtHLstRequester.Height));

            da.DrawLine(p, new Point(this.txtHProdMan.Left, this.txtHProdMan.Top + this.txtHProdMan.Height)
                , new Point(this.txtHProdMan.Left + this.txtHProdMan.Width, this.txtHProdMan.Top + this.txtHProdMan.Height));

            da.DrawLine(p, new Point(this.txtHLstManager.Left, this.txtHLstManager.Top + this.txtHLstManager.Height)
                , new Point(this.txtHLstManager.Left + this.txtHLstManager.Width, this.txtHLstManager.Top + this.txtHLstManager.Height));
        }
        #endregion

        private void Sub_ControlLocation()
        {
        }

        private void A3_SeOrderBill_Load(object sender, EventArgs e)
        {
            // Sets the order date to today; Sub_ShowBill overwrites it later when an existing
            // order is shown.
            this.dtpHDate.Value = DateTime.Today;

            // Column 1 is HSnoCol, the sequence number column.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

            // Hides all three customer controls together, so a user without the customer right can
            // neither see nor pick the customer.
            if (!ClsPub.Security_Log(ModRightNameCus, 1, false, ClsPub.CurUserName))
            {
                this.label18.Visible = false;
                this.txtHCusID.Visible = false;
                this.cmdHCusID.Visible = false;
            }
 
        }
        /// <summary>
        /// 首张
        /// </summary>        
        private void Sub_First()
        {
            // BillOld is recreated before the lookup, so a failed lookup leaves no stale order
            // behind.
            BillStatus = ClsPub.Enum_BillStatus.eBrowser;
            BillOld = new ClsA3_SeOrderBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            // With no stored order at all, the form falls back to a new blank bill, so the user
            // never ends up on an empty browse screen.
            this.Sub_AddBill();
        }
        /// <summary>
        /// 上一张
        /// </summary>        
        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.eBrowser;
            // Uses the bill number in the header as the anchor for the step. If there is no
            // earlier order, the screen keeps its contents, but the status has already been set to
            // browse.
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// 下一张
        /// </summary>        
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.eBrowser;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// 末张
        /// </summary>        
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.eBrowser;
            // Unlike Sub_First, a failed lookup here does not start a new bill; the screen keeps
            // its contents.
            this.BillOld = new ClsA3_SeOrderBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核
        /// </summary>        
        private void Sub_CheckBill()
        {
            string beBillNo, sHInnerBillNo, sCusID;
            long lngCheckID;

            // Needs a selected grid row and a non-blank bill number; otherwise the method returns
            // without opening the review window.
            if (grdMain.CurrentRow == null)
            {
                return;
            }

            beBillNo = ClsPub.isStrNull(txtHBillNo.Text.Trim());
            sHInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text.Trim());
            // Takes the customer from the Tag, not the visible name: after a show this is the
            // customer number, after a pick it is the item ID.
            sCusID = ClsPub.isStrNull(txtHCusID.Tag);
            lngCheckID = ClsPub.isLong(BillOld.omodel.HCheckerID);
            if (beBillNo == "")
            {
                return;
            }

            Xt_CheckExtend obj = new Xt_CheckExtend();
            obj.SeBillNo = beBillNo;
            obj.sHInnerBillNo = sHInnerBillNo;
            obj.HCusNumber = sCusID;
            obj.HCommDate = DateTime.Today.ToShortDateString();
            // A checker ID of 0 on the loaded order means it has not been reviewed, so the review
            // window opens for a first entry; any other value opens it for editing.
            if (lngCheckID == 0)
            {
                obj.BillStatus = ClsPub.Enum_BillStatus.eAdd;
            }
            else
            {
                obj.BillStatus = ClsPub.Enum_BillStatus.eEdit;
            }

            // Opens non-modally, so this form keeps running and does not wait for the review
            // result.
            obj.Show();

        }
        /// <summary>
        /// 反审
        /// </summary>        
        private void Sub_AbandonCheck()
        {
        }
        /// <summary>
        /// 关闭
        /// </summary>        
        private void Sub_CloseBill()
        {
        }
        /// <summary>
        /// 恢复
        /// </summary>        
        private void Sub_Cancel()
        {
        }
        /// <summary>
        /// 作废
        /// </summary>        
        private void Sub_Cancelltion()
        {
        }
        /// <summary>
        /// 反作废
        /// </summary>        
        private void Sub_AbandonCancelltion()
        {
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void xg_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
        }

        private void bc_Click(object sender, EventArgs e)
        {
        }

        private void fq_Click(object sender, EventArgs e)
        {
        }

        private void sh_Click(object sender, EventArgs e)
        {
            // The toolbar handlers below each forward to one Sub_ method, so the behaviour lives
            // in those methods.
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Closing triggers FormClosing, which saves the current grid column widths.
            this.Close();
        }

        private void A3_SeOrderBill_Resize(object sender, EventArgs e)
        {
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling the group box switches on every header input at once. The grid background
            // colour shows whether the lines are in edit or view mode.
            if (TextEnabled)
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
            // Copying keeps the header and lines of the order on screen; only status, bill number
            // and sign labels change, so the displayed order becomes the base of the new one.
            SQLHelper.ClsCNK3 oSqlHelper = new SQLHelper.ClsCNK3();

            this.BillStatus = ClsPub.Enum_BillStatus.eAdd;
            Sub_OperStatus();

            // Asks the database procedure for the next bill number for module "81" and takes the
            // first cell of the first returned row; an empty result would throw here.
            DataSet ds = oSqlHelper.RunProcReturn("exec HX_GetICBillNo 1," + ModName.ToString(), "t_billcodeby");
            txtHBillNo.Text = ds.Tables[0].Rows[0][0].ToString().Trim();
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server clock, not the local machine.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            // The review and sign labels are blanked because a copy has not been through any
            // review yet.
            txtHManager.Text = "";
            txtHProdManSign.Text = "";
            txtHFstManager.Text = "";
            txtHRequesterSign.Text = "";
            txtHLstRequester.Text = "";
            txtHProdMan.Text = "";
            txtHLstManager.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer starts enabled from the designer and switches itself off on the first
            // tick, so this body runs once, after the form has loaded and been laid out.
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();

            // The status set before that first tick decides whether BillOld is shown or a new bill
            // is started.
            if (BillStatus == ClsPub.Enum_BillStatus.eBrowser)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void A3_SeOrderBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = ClsPub.Enum_BillStatus.eAdd;
            // Column widths are saved on every close, under the form name, for DefaultGridView and
            // initGrid to find later.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        ///  新增单据
        /// </summary>
        private void Sub_AddBill()
        {
            SQLHelper.ClsCNK3 oSqlHelper = new SQLHelper.ClsCNK3();
            // Both bill objects are replaced, so no ID from a previously shown order reaches the
            // new one.
            BillNew = new ClsA3_SeOrderBill();
            BillOld = new ClsA3_SeOrderBill();
            this.BillStatus = ClsPub.Enum_BillStatus.eAdd;
            // Status and buttons are set before the clear, so the header group is already enabled
            // when Sub_ClearBill and initGrid run.
            Sub_OperStatus();

            Sub_ClearBill();
            // Same bill number fetch as Sub_CopyBill; the number field is left editable and
            // focused so the user can change it.
            DataSet ds = oSqlHelper.RunProcReturn("exec HX_GetICBillNo 1," + ModName.ToString(), "t_billcodeby");
            txtHBillNo.Text = ds.Tables[0].Rows[0][0].ToString().Trim();
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// 操作状态设定 
        /// </summary>
        public void Sub_OperStatus()
        {
            // Maps the bill state to toolbar buttons, header lock and grid edit flag. Browse turns
            // the review, close and cancel buttons on; add and edit turn them off.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.eBrowser:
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
                    sh.Enabled = true;
                    qsh.Enabled = true;
                    gb.Enabled = true;
                    hf.Enabled = true;
                    zf.Enabled = true;
                    zc.Enabled = true;
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.eAdd:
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
                    // The picture box is hidden and its image dropped when editing starts; browse
                    // status leaves it untouched.
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                // Edit status sets the same button states as add status.
                case ClsPub.Enum_BillStatus.eEdit:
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
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }


        public void Sub_ShowBill()
        {
            ClsA3_Employee_View oEmployee_View = new ClsA3_Employee_View();
            ClsA3_Department_View oDepartment_View = new ClsA3_Department_View();
            ClsA3_Currency_View oCurrency_View = new ClsA3_Currency_View();
            ClsA3_Customer_View oCustomer_View = new ClsA3_Customer_View();

            // The order is reloaded by its inner ID on every show, so the screen reflects stored
            // data and not the in-memory copy.
            if (!(this.BillOld.ShowBill(this.BillOld.omodel.HInterID, 
                ref ClsPub.sExeReturnInfo)))
            {
                // The message text comes from the shared return-info string that the load call
                // fills.
                MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
                return;
            }

            // Clearing first rebuilds grdMain, so the lines written below start from the rows
            // initGrid leaves.
            Sub_ClearBill();

            // Each header reference is looked up by the stored key. On success the Tag gets the
            // looked-up number and the text gets its name.
            if (oDepartment_View.GetInfoByNumber(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = oDepartment_View.omodel.HNumber;
                txtHDeptID.Text = oDepartment_View.omodel.HName;
            }
            else
            {
                // When the lookup fails the text is blanked; if this changes the text, the
                // TextChanged handler sets the Tag to "0", which Sub_AllowSave treats as not
                // selected.
                txtHDeptID.Text = "";
            }
            
            if (oCurrency_View.GetInfoByNumber(BillOld.omodel.HCurID))
            {
                txtHCurID.Text = oCurrency_View.omodel.HName;
                txtHCurID.Tag = oCurrency_View.omodel.HNumber;
            }
            else
            {
                txtHCurID.Text = "";
            }

            if (oCustomer_View.GetInfoByNumber(BillOld.omodel.HCusID))
            {
                txtHCusID.Text = oCustomer_View.omodel.HName;
                txtHCusID.Tag = oCustomer_View.omodel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
            }            
           
            if (oEmployee_View.GetInfoByNumber(BillOld.omodel.HEmpID))
            {
                this.txtHEmpID.Text = oEmployee_View.omodel.HName;
                txtHEmpID.Tag = oEmployee_View.omodel.HNumber;
            }
            else
            {
                this.txtHEmpID.Text = "";
            }
            
            this.dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHExplanation.Text = BillOld.omodel.HRemark;
            
            txtHAddress.Text = BillOld.omodel.HAddress;
            // The exchange rate is shown with its default string form, with no formatting applied.
            txtHExRate.Text = BillOld.omodel.HExRate.ToString();

            // Each review stage has a name label and a note label; both are filled from the model
            // here and cleared only in part by Sub_ClearBill.
            txtHManager.Text  = BillOld.omodel.HManager;
            txtHManagerNote.Text = BillOld.omodel.HManagerNote;

            txtHFstManager.Text = BillOld.omodel.HFstManager;
            txtHFstManagerNote.Text = BillOld.omodel.HFstManagerNote;

            txtHProdMan.Text = BillOld.omodel.HProdMan;
            txtHProdManNote.Text = BillOld.omodel.HProdManNote;
            
            txtHLstRequester.Text = BillOld.omodel.HLstRequester;
            txtHLstRequesterNote.Text = BillOld.omodel.HLstRequesterNote;

            txtHProdManSign.Text = BillOld.omodel.HProdManSign;
            this.txtHRequesterSign.Text = BillOld.omodel.HRequesterSign;
            this.txtHLstManager.Text = BillOld.omodel.HLstManager;
            this.txtHLstManagerNote.Text = BillOld.omodel.HLstManagerNote;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            
            ClsA3_Material_View oMaterial_View = new ClsA3_Material_View();
            ClsA3_Unit_View oUnit_View = new ClsA3_Unit_View();
            int lngRow;
            lngRow = 0;

            foreach (Model.ClsA3_SeOrderBillSub oSub in BillOld.DetailColl)
            {
                // Appends a row whenever the write position reaches the last existing row index,
                // so after each write one more row remains below the written one.
                if (lngRow >= (grdMain.RowCount - 1))
                {
                    grdMain.Rows.Add();
                }

                // Marks the row with "*" in the hidden tag column, the same mark CheckGridCell
                // sets on edited rows.
                grdMain.Rows[lngRow].Cells[HTagCol].Value = "*";
                grdMain.Rows[lngRow].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // If the material lookup fails, the hidden material ID is still written but
                // number, name and model are blanked.
                if (oMaterial_View.GetInfoByNumber(oSub.HMaterID))
                {                    
                    grdMain.Rows[lngRow].Cells[HMaterNumberCol].Value = oMaterial_View.omodel.HNumber;
                    grdMain.Rows[lngRow].Cells[HMaterNameCol].Value = oMaterial_View.omodel.HName;                    
                    grdMain.Rows[lngRow].Cells[HMaterModelCol].Value = oMaterial_View.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[lngRow].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[lngRow].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[lngRow].Cells[HMaterModelCol].Value = "";
                }

                grdMain.Rows[lngRow].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit_View.GetInfoByNumber(oSub.HUnitID))
                {
                    grdMain.Rows[lngRow].Cells[HUnitNumberCol].Value = oUnit_View.omodel.HNumber;
                    grdMain.Rows[lngRow].Cells[HUnitNameCol].Value = oUnit_View.omodel.HName;
                }
                else
                {
                    grdMain.Rows[lngRow].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[lngRow].Cells[HUnitNameCol].Value = "";
                }

                grdMain.Rows[lngRow].Cells[HRemarkCol].Value = oSub.HRemark.Trim();

                grdMain.Rows[lngRow].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                // Tax-inclusive price is derived as price times (1 + rate/100): with decimal
                // fields, a price of 100 at rate 17 gives 117.
                grdMain.Rows[lngRow].Cells[HTaxPriceCol].Value = (oSub.HPrice * (1 + oSub.HTaxRate / 100)).ToString();
                grdMain.Rows[lngRow].Cells[HQtyCol].Value = oSub.HQty.ToString();

                grdMain.Rows[lngRow].Cells[HTaxRateCol].Value = oSub.HTaxRate.ToString();
                grdMain.Rows[lngRow].Cells[HTaxMoneyCol].Value = oSub.HTaxMoney.ToString();
                grdMain.Rows[lngRow].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                grdMain.Rows[lngRow].Cells[HColorCol].Value = oSub.HColor.ToString();
                grdMain.Rows[lngRow].Cells[HLastCLCol].Value = oSub.HLastCL.ToString();
                grdMain.Rows[lngRow].Cells[HSumMQtyCol].Value = oSub.HSumMQty.ToString();
                grdMain.Rows[lngRow].Cells[HUnitWeightCol].Value = oSub.HUnitWeight.ToString();
                grdMain.Rows[lngRow].Cells[HGuiGeCol].Value = oSub.HGuiGe.ToString();
                grdMain.Rows[lngRow].Cells[HPieceQtyCol].Value = oSub.HPieceQty.ToString();
                lngRow = lngRow + 1;
            }


            // The summary refresh runs after all lines are written, and Sub_OperStatus last so the
            // buttons match the status the caller set.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.Sub_OperStatus();

        }

        private bool Sub_AllowSave()
        {
            // Each header reference must hold a non-zero Tag. The TextChanged handlers set "0"
            // when a box is blanked, so emptying a box makes it count as missing.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHCurID.Tag) == 0)
            {
                MessageBox.Show("货币没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("业务员没有选择！", "提示");
                return false;
            }

            
            bool blnExist;
            blnExist = false;
            // Looks for at least one grid row whose material ID column is not empty, and stops at
            // the first one found.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!this.IsNullRow(i))
                {
                    blnExist = true;
                    break;
                }
            }

            // A bill with a header but no material line is refused.
            if (blnExist == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;

        }


        private bool Sub_SaveBill()
        {
            return true;

        }

        private void initGrid()
        {
            // 39 columns match the highest column index, HPropertyIDCol = 38.
            grdMain.ColumnCount = 39;
            // The shared first step runs with this form's name before headers and visibility are
            // set here, so the settings below apply on top of it.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HCusBomIDCol].HeaderText = "BOMID";
            grdMain.Columns[HCusBomCol].HeaderText = "BOM编号";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HPropertyIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HMoneyCol].HeaderText = "原币金额";
            grdMain.Columns[HlineTotalCol].HeaderText = "价税合计";
            grdMain.Columns[HDateCol].HeaderText = "交货日期";
            

            grdMain.Columns[HLastCLCol].HeaderText = "后处理方式";
            grdMain.Columns[HUnitWeightCol].HeaderText = "米重";
            grdMain.Columns[HGuiGeCol].HeaderText = "规格";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HSumMQtyCol].HeaderText = "总米数";
            grdMain.Columns[HPriceCol].HeaderText = "原币单价";
            grdMain.Columns[HTaxPriceCol].HeaderText = "含税单价";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            
            grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助计量单位ID";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HTaxRateCol].HeaderText = "税率";
            grdMain.Columns[HTaxMoneyCol].HeaderText = "税额";
            grdMain.Columns[HPieceQtyCol].HeaderText = "根数";

            grdMain.Columns[HRemarkCol].HeaderText = "备注";

            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";

            // Hidden columns hold IDs and link data that the code reads and writes but the user
            // should not see.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;

            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HCusBomIDCol].Visible = false;
            grdMain.Columns[HCusBomCol].Visible = false;
            grdMain.Columns[HlineTotalCol].Visible = false;
            grdMain.Columns[HDateCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;

            // Joins column indices with commas: this one yields
            // "3,12,10,34,37,8,22,20,6,17,23,26,27".
            string strWidthInfo =
                (HMaterNumberCol).ToString()
                + "," + HUnitNumberCol
                + "," + HPropertyNumberCol
                + "," + HSecUnitNumberCol
                + "," + HSecUnitRateCol
                + "," + HCusBomCol
                + "," + HMoneyCol
                + "," + HPriceCol
                + "," + HBatchNoCol
                + "," + HQtyCol
                + "," + HTaxRateCol
                + "," + HDateCol
                + "," + HRemarkCol;

            // Comma-joined indices "22,20,25,19,21,23,24,9,17,23", passed with the list above to
            // the shared final grid setup.
            string strHideCol =
                (HMoneyCol).ToString()
                + "," + HPriceCol
                + "," + HlineTotalCol
                + "," + HSumMQtyCol
                + "," + HTaxPriceCol
                + "," + HTaxRateCol
                + "," + HTaxMoneyCol
                + "," + HPieceQtyCol
                + "," + HQtyCol
                + "," + HTaxRateCol;


            Xt_BaseBillFun.initGridLast(strWidthInfo, strHideCol, oSumGrid);
        }


        private void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// //判断单元格是否被允许录入
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int Row, Col;
            Row = oCell.Row;
            Col = oCell.Col;
            // The material number column and the hidden unit ID column are refused for input.
            if (Col == HMaterNumberCol)
            {
                return false;
            }

            if (Col == HUnitIDCol)
            {
                return false;
            }

            // Any other cell that is allowed marks its row as touched with "*" and resets the edit
            // flag on oSumGrid.
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// 判断指定行是否为空行
        /// </summary>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty according to the shared helper, judged on the material ID
            // column.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        /// <summary>
        /// 检查表身记录行的合法性
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oOldCell = new Pub_Class.Cell();
            int Col;

            Col = 0;
            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oOldCell.Row = Row;
                oOldCell.Col = Col;
            }
            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsA3_Material_View objProduct = new ClsA3_Material_View();
            ClsA3_Unit_View objUnit = new ClsA3_Unit_View();

            // Key handling only runs in add and edit status; in browse status keys in the grid do
            // nothing here.
            if (!grdStatus)
            {
                return;
            }
            // Sets the edit flag on oSumGrid for each key press that is handled, before the key
            // code is tested.
            oSumGrid.EditStatus = true;

            int KeyCode;
            KeyCode = sKeyCode;
            //F7放大键
            if (KeyCode == 118)
            {
                int Col;
                Col = sCol;
                switch (Col)
                {
                    // Material pick fills ID, code, name and model, copies the material's default
                    // unit, and defaults the quantity to 1, tax rate to 17 and delivery date to
                    // today.
                    case HMaterNumberCol:
                        objProduct.WherePart = "";
                        if (objProduct.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[HMaterIDCol].Value = objProduct.omodel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = objProduct.omodel.HNumber;
                            grdMain.Rows[sRow].Cells[HMaterNameCol].Value = objProduct.omodel.HName;
                            grdMain.Rows[sRow].Cells[HMaterModelCol].Value = objProduct.omodel.HModel;
                            grdMain.Rows[sRow].Cells[HUnitIDCol].Value = objProduct.omodel.HUnitID.ToString();
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = objProduct.omodel.HUnitNumber;
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = objProduct.omodel.HUnitName;
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            grdMain.Rows[sRow].Cells[HTaxRateCol].Value = 17;
                            grdMain.Rows[sRow].Cells[HDateCol].Value = System.DateTime.Today.ToShortDateString();
                            // The open edit box is also set, because the text being edited would
                            // otherwise be written back over the cell value when editing ends.
                            oEdit.Text = objProduct.omodel.HNumber;                            
                        }
                        else
                        {
                            // Cancelling the picker clears the material and its unit together,
                            // with the IDs set to 0, so no half-filled line remains.
                            grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                            grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            oEdit.Text = "";
                        }
                        break;
                    // Unit pick replaces only the three unit columns; the material data on the row
                    // is kept.
                    case HUnitNumberCol:
                        objUnit.WherePart = "";
                        if (objUnit.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[HUnitIDCol].Value = objUnit.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = objUnit.oModel.HNumber;
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = objUnit.oModel.HName;
                            oEdit.Text = objUnit.oModel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            oEdit.Text = "";
                        }
                        break;
                        
                }
            }
        }



        #region 事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int clsCol;
            // Uses the current cell's column, not the column index carried in the event arguments.
            clsCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled when the shared AllowEdit check returns true for the grid
            // status and column.
            if(Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,clsCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The summary refresh runs first, and then the key handler attached for this edit is
            // removed.
            RowCount(e.RowIndex, 0);

            if (EditingControl != null)
            {
                // The grid reuses its text editing control, so unhooking here stops key handlers
                // from piling up, and firing more than once per key, across edits.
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

        /// <summary>
        /// Holds the text box that is editing a cell, from EditingControlShowing until CellEndEdit,
        /// so key presses can be sent to Sub_GridKey.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell!=null)
            {
                // Only text box editors get the key hook; other editor types are left alone.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the numeric key code, which Sub_GridKey compares against 118 for F7 and
            // passes on with the current row and column.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,grdMain.CurrentCell.ColumnIndex,EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After a scroll the summary grid is redrawn and the current row is shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }









        #endregion

        #region 报表打印
        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog is modal; the report is built and previewed only if the user
            // confirms a template.
            BLL.Gy_OpenTmp objForm = new BLL.Gy_OpenTmp();
            objForm.sBillName = ModName;
            objForm.sBillModel = ModCaption;
            objForm.ShowDialog();
            if (objForm.OKTag == ClsPub.Enum_OKTag.eOK)
            {
                Sub_SetReport(objForm.sOpenTmp);
                // Preview only; Report must already be set by Sub_SetReport before this line runs.
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Copies the header controls into report fields by name just before a record is posted, so
        /// the template must define fields with these names.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // The date goes out in the short date format of the current culture.
            Report.FieldByName("下单日期").AsString = dtpHDate.Value.ToShortDateString();
            Report.FieldByName("客户").AsString = txtHCusID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("销售订单号").AsString = txtHBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHExplanation.Text;
            
            Report.FieldByName("业务经理").AsString = this.txtHManager.Text;
            Report.FieldByName("总经理").AsString = this.txtHFstManager.Text;
            Report.FieldByName("生管员初审").AsString = this.txtHProdMan.Text;
            Report.FieldByName("生管员二审").AsString = this.txtHProdManSign.Text;
            Report.FieldByName("业务员初审").AsString = this.txtHLstRequester.Text;
            Report.FieldByName("业务员二审").AsString = this.txtHRequesterSign.Text;
            // The report gets only the names of the reviewers, not their note labels.
            Report.FieldByName("总经理终审").AsString = this.txtHLstManager.Text;
        }

        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per preview means the event handlers below are attached once to
            // a fresh object and never stack.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // An empty table is passed; the records are filled from grdMain by the shared utility,
            // keyed on the material ID column.
            DataTable inDt = new DataTable();

            BLL.Utility.FillRecordToReport(Report, grdMain, inDt, HMaterIDCol);

        }






        #endregion

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            ClsA3_Customer_View sView = new ClsA3_Customer_View();
            // Confirming the picker stores the customer name as text and the item ID as Tag.
            // Cancelling blanks the text, which through TextChanged sets the Tag to "0".
            if (sView.RefreshView())
            {
                txtHCusID.Text = sView.oModel.HName;
                txtHCusID.Tag = sView.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }

        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Any blank or whitespace-only text sets the Tag to "0", so a name typed by hand never
            // counts as a chosen customer.
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }

        private void cmdHCurID_Click(object sender, EventArgs e)
        {
            ClsA3_Currency_View sView = new ClsA3_Currency_View();
            if (sView.RefreshView())
            {

                // Choosing a currency always empties the exchange rate, whether the pick is
                // confirmed or cancelled.
                txtHCurID.Text = sView.oModel.HName;
                txtHCurID.Tag = sView.oModel.HItemID.ToString();
                txtHExRate.Text = "";
            }
            else
            {
                txtHCurID.Text = "";
                txtHExRate.Text = "";
            }

        }

        private void txtHCurID_TextChanged(object sender, EventArgs e)
        {
            // Blanking the currency clears both its Tag and the exchange rate.
            if (txtHCurID.Text.Trim() == "")
            {

                txtHCurID.Tag = "0";
                txtHExRate.Text = "";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsA3_Department_View sView = new ClsA3_Department_View();
            // Same pattern as the customer picker: name to Text and item ID to Tag on confirm,
            // blank text on cancel.
            if (sView.RefreshView())
            {
                txtHDeptID.Text = sView.oModel.HName;
                txtHDeptID.Tag = sView.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }

        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Resets the department Tag so Sub_AllowSave reports the department as missing.
            if (txtHDeptID.Text.Trim() == "")
            {

                txtHDeptID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsA3_Employee_View sView = new ClsA3_Employee_View();
            // The salesperson picker follows the same Text and Tag pattern as the other header
            // pickers.
            if (sView.RefreshView())
            {
                txtHEmpID.Text = sView.oModel.HName;
                txtHEmpID.Tag = sView.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }

        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Resets the salesperson Tag to "0" when the box is emptied, which Sub_AllowSave
            // treats as no salesperson chosen.
            if (this.txtHEmpID.Text.Trim() == "")
            {

                this.txtHEmpID.Tag = "0";
            }
        }






    }
}
