/*
 * A WinForms editor for a shipping bill (发货单), with header text boxes, a 34-column detail grid and
 * a toolbar whose buttons are switched on and off by bill state. On load, the shared
 * ClsGridViewSum helper is bound to grdMain and its summary grid grdSum. The designer-enabled
 * timer then fires once: it shows BillOld when BillStatus is Browse and starts a new bill
 * otherwise. BillStatus drives Sub_OperStatus, which sets the toolbar, the header group and
 * grdStatus, the flag that lets grid keys and edits through. Lookup buttons put a display name in
 * a text box's Text and a key in its Tag, and the save checks read those Tags. Preview loads a
 * GridppReport template and fills it from the header controls and grdMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SQLHelper;
using DBUtility;
using BLL;
using Pub_Class;
using DAL;
using Model;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    /// <summary>
    /// 发货单
    /// </summary>
    public partial class A3_SellOutBill : Form
    {

        /// <summary>
        /// Replaced with a fresh object by Sub_AddBill; its BillType selects the number series when
        /// a new bill number is fetched.
        /// </summary>
        public ClsA3_SellOutBill BillNew = new ClsA3_SellOutBill();        //新单据
        /// <summary>
        /// The bill currently shown; Sub_ShowBill and Sub_EditBill reload it by omodel.HInterID,
        /// and Sub_First, Sub_Last and Sub_AddBill replace it.
        /// </summary>
        public ClsA3_SellOutBill BillOld = new ClsA3_SellOutBill();        //旧单据
        public bool BillChange = false;                 //单据变更
        /// <summary>
        /// Set to the chosen warehouse's number by cmdFDCStockID_Click, or to "" when no warehouse
        /// is picked.
        /// </summary>
        public string FDCStockNumber;    //仓库号码，流水号处理用
        /// <summary>
        /// Column indexes of grdMain; they must match the 34 columns (0 to 33) that initGrid
        /// creates. HTagCol is hidden and gets "*" on every row that was loaded or checked.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Handed to oSumGrid.NoCol in the Load handler as the sequence-number column.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// A nonzero long in this hidden column is what makes a row count as filled, in IsNullRow
        /// and in the warehouse fill-down.
        /// </summary>
        public const short FItemIDCol = 2;
        public const short FItemNumberCol = 3;
        public const short FItemNameCol = 4;
        public const short FItemModelCol = 5;
        public const short FUnitIDCol = 6;
        public const short FUnitNumberCol = 7;
        public const short FUnitNameCol = 8;
        public const short FSecUnitIDCol = 9;
        public const short FSecUnitNumberCol = 10;
        public const short FSecUnitNameCol = 11;
        public const short FSecCoefficientCol = 12;
        public const short FBatchNoCol = 13;
        public const short FQtyCol = 14;
        public const short FQtyMustCol = 15;
        /// <summary>
        /// RowCount multiplies this column by FAuxPriceCol into FAmountCol. Sub_ShowBill loads the
        /// stored HQty here, not into FQtyCol.
        /// </summary>
        public const short FAuxQtyCol = 16;
        public const short FAuxQtyMustCol = 17;
        public const short FSecQtyCol = 18;
        public const short FAuxPriceCol = 19;
        public const short FAuxPlanPriceCol = 20;
        public const short FAmountCol = 21;
        public const short FPlanAmountCol = 22;
        public const short FDCStockIDCol = 23;
        public const short FDCStockNumberCol = 24;
        public const short FDCStockNameCol = 25;
        public const short FDCSPIDCol = 26;
        public const short FDCSPNumberCol = 27;
        public const short FDCSPNameCol = 28;
        public const short FNoteCol = 29;
        /// <summary>
        /// Columns 30 to 33 link a row back to its source bill; only Sub_WriteInForm fills them,
        /// and initGrid hides them.
        /// </summary>
        public const short FSourceInterIDCol = 30;
        public const short FSourceEntryIDCol = 31;
        public const short FSourceBillNoCol = 32;
        public const short FSourceTranTypeCol = 33;

        /// <summary>
        /// Only Browse, Add and Editing are handled; Sub_OperStatus, timer1_Tick and
        /// Sub_AbandonBill branch on it.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;          //单据状态
        /// <summary>
        /// Shared grid helper; the Load handler binds it to grdMain and grdSum, and it performs row
        /// add/delete, totals and the edit-in-progress flag.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public long KeyID = 0;               //keyid

        /// <summary>
        /// True only in Add and Editing; Sub_GridKey and grdMain_CellLeave return early while
        /// false, and it is passed to AllowEdit.
        /// </summary>
        public bool grdStatus = false;

        //套打报表
        private grproLib.GridppReport Report;

        /// <summary>
        /// Only builds the controls; nothing is loaded until timer1 first ticks.
        /// </summary>
        public A3_SellOutBill()
        {
            InitializeComponent();
        }

        //合计
        private void Total()
        {
            // Delegates the totalling of grdMain to the helper that owns grdSum.
            oSumGrid.Total();
        }


        #region 界面设置
        /// <summary>
        /// ModName is handed to the template chooser as sBillName in yl_Click. ModCaption becomes
        /// the window title, the caption label and sBillModel.
        /// </summary>
        public const string ModName = "21";
        public const string ModCaption = "发货单";

        //检查单元格内容
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {

            // Returns true for every cell. The only effects are marking the row with "*" and
            // clearing the helper's EditStatus, which Sub_GridKey set on the first key.
            int nRow = oCell.Row;
            int nCol = oCell.Col;

            switch (nCol)
            {
                case FItemNumberCol:     //商品编码
                    break;
            }

            //总
            lblCaption.Text = lblCaption.Text + "1";

            grdMain.Rows[nRow].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }

        //判断空行
        private bool IsNullRow(int Row)
        {
            // A row whose item ID converts to 0 is empty; Sub_AllowSave uses this to require at
            // least one real detail line.
            if (Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[FItemIDCol].Value) == 0)
            {
                return true;
            }
            return false;
        }

        //检查行
        private bool CheckGridRow(int Row)
        {

            // Visits each column of the row with oCell and always returns true, so the false
            // branch in grdMain_CellLeave is not reached.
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
        /// Handles keys typed into the grid's text editor; only key code 118 (F7) acts. The lookup
        /// fills several columns of the row, then the editor's text is overwritten with the new
        /// number, because DataGridView commits the editor's text when the edit ends and the old
        /// typed text would otherwise replace the lookup result.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            // Keys are ignored while browsing.
            if (grdStatus == false) return;

            // Marks an edit in progress; CheckGridCell clears it again.
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {

                case 118:      //F7引用
                    switch (sCol)
                    {
                        case FItemNumberCol:
                            // The item lookup fills ID, number, name and model plus the item's
                            // unit ID, number and name in one step.
                            ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, FItemIDCol, FItemNumberCol, FItemNameCol, FItemModelCol, FUnitIDCol, FUnitNumberCol, FUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FItemNumberCol].Value);
                            break;
                        case FUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, FUnitIDCol, FUnitNumberCol, FUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FUnitNumberCol].Value);
                            break;
                        // The secondary unit uses the same unit lookup as the main unit, aimed at
                        // columns 9 to 11 instead of 6 to 8.
                        case FSecUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, FSecUnitIDCol, FSecUnitNumberCol, FSecUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FSecUnitNumberCol].Value);
                            break;
                        // The warehouse lookup fills the hidden ID column together with number and
                        // name.
                        case FDCStockNumberCol:
                            ClsBaseSelect_K3.SetGridByWareHouse_K3(grdMain, sRow, FDCStockIDCol, FDCStockNumberCol, FDCStockNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FDCStockNumberCol].Value);
                            break;
                          
                    }
                    break;
            }

        }



        /// <summary>
        /// 菜单-清空
        /// </summary>
        public void Sub_ClearBill()
        {
            // Resets only the direct children of gbUp, matched by exact type name, so subclasses
            // of these controls are skipped. Clearing a TextBox leaves its Tag as it was, except
            // txtFDeptID, whose TextChanged handler puts "0" back. The ComboBox branch would throw
            // on a combo with no items, but gbUp currently holds no ComboBox.
            foreach (Control oControl in this.gbUp.Controls)
            {
                switch (oControl.GetType().Name)
                {
 
                    case "ListBox":
                        ((System.Windows.Forms.ListBox)oControl).Items.Clear();
                        break;
                    case "CheckBox":
                        ((System.Windows.Forms.CheckBox)oControl).Checked = false;
                        break;
                    case "ComboBox":
                        ((System.Windows.Forms.ComboBox)oControl).SelectedIndex = 0;
                        break;
                    case "TextBox":
                        ((System.Windows.Forms.TextBox)oControl).Text = "";
                        break;
                    case "DateTimePicker":
                        ((System.Windows.Forms.DateTimePicker)oControl).Value = System.DateTime.Today;
                        break;

                }
            }

            // The footer labels sit in panel2, outside gbUp, so they are reset here by hand; the
            // maker becomes the logged-in user.
            this.txtFMaker.Text = ClsPub.CurUserName;
            this.txtFMakeDate.Text = "";
            this.txtHAccManager.Text = "";
            this.txtHLstManager.Text = "";

            // Rebuilds the grid, which also removes every detail row.
            initGrid();


        }

        /// <summary>
        /// 修改-按钮
        /// </summary>
        private void Sub_EditBill()
        {
            // Reloads the bill from storage before checking HChecker, so a check made since the
            // bill was displayed still blocks editing.
            string strErrorInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref strErrorInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Editing keeps the existing bill number: txtFBillNo is disabled here, while
            // Sub_AddBill and Sub_CopyBill enable it.
            BillStatus = ClsPub.Enum_BillStatus.Editing;
            //页面控制
            Sub_OperStatus();
            txtFBillNo.Enabled = false;
        }

        /// <summary>
        ///删除-按钮
        /// </summary>
        private void Sub_DeleteBill()
        {
 

        }

 

        /// <summary>
        /// 保存-按钮:保存和保存列宽是分开的
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Column widths are saved under the form's Name, the same key that initGrid and mrlk
            // use; closing the form saves them too.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //AddRow
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            oSumGrid.Sub_AddRow();
        }

        //DelRow
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            oSumGrid.Sub_DelRow();
        }

        //默认列宽-按钮
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            // Restores the default widths stored under the form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        //放弃-按钮
        private void Sub_AbandonBill()
        {
            // Asks only while a bill is being added or edited. On OK it reloads the first bill,
            // which becomes a blank new bill when none exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Editing)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        //平尾线
        private void A3_SellOutBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline along the bottom edge of each footer value label on
            // panel2. For example, txtFMaker at (71,13) with size 98×15 gets a line from (71,28)
            // to (169,28). The lines are redrawn whenever the form paints.
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtFMaker.Left, txtFMaker.Top + txtFMaker.Height), new Point(txtFMaker.Left + txtFMaker.Width, txtFMaker.Top + txtFMaker.Height)); 
            g.DrawLine(p, new Point(txtFMakeDate.Left, txtFMakeDate.Top + txtFMakeDate.Height), new Point(txtFMakeDate.Left + txtFMakeDate.Width, txtFMakeDate.Top + txtFMakeDate.Height)); 
            g.DrawLine(p, new Point(txtHAccManager.Left, txtHAccManager.Top + txtHAccManager.Height), new Point(txtHAccManager.Left + txtHAccManager.Width, txtHAccManager.Top + txtHAccManager.Height)); 
            g.DrawLine(p, new Point(txtHLstManager.Left, txtHLstManager.Top + txtHLstManager.Height), new Point(txtHLstManager.Left + txtHLstManager.Width, txtHLstManager.Top + txtHLstManager.Height)); 

        }

 

        private void Sub_ControlLocation()
        {

        }


        private void A3_SellOutBill_Load(object sender, EventArgs e)
        {
            // oSumGrid must be bound to both grids here, before timer1's first tick builds the
            // grid through initGrid and passes oSumGrid to initGridLast.
            dtpFDate.Value = System.DateTime.Today;

            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        //首张
        private void Sub_First()
        {
            // Starts from a fresh BillOld. When no first bill is found it falls back to a new
            // bill; any message is left in the shared ClsPub.sExeReturnInfo.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsA3_SellOutBill();

            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //上一张
        private void Sub_Prev()
        {
            // Moves relative to the number in txtFBillNo. When there is no previous bill nothing
            // is shown, and the buttons keep their state because only Sub_ShowBill calls
            // Sub_OperStatus.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtFBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        //下一张
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtFBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        //尾张
        private void Sub_Last()
        {
            // Unlike Sub_First, an empty result leaves the form as it is instead of starting a new
            // bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsA3_SellOutBill();

            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
        }

        //审核-按钮
        private void Sub_CheckBill()
        {

            //不要用strsql，旧的单据含有其他对象，相互影响，临时变量在这里可用
            string BillNo = "";
            // Collects the values the approval window needs: bill number, inner number, the
            // customer key from txtFSupplyID.Tag, and the stored checker ID.
            string InnerBillNo = "";
            string HCusNumber = "";
            Int64 HCheck = 0;

            // Does nothing when the grid has no current row, for example when the bill has no
            // detail lines.
            if (grdMain.CurrentRow == null) return;

            BillNo = ClsPub.isStrNull(txtFBillNo.Text.Trim());
            InnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text.Trim());
            HCusNumber = ClsPub.isStrNull(txtFSupplyID.Tag);
            HCheck = ClsPub.isLong(this.BillOld.omodel.HCheckerID);

        
            // A bill with no number cannot be sent to approval.
            if (BillNo == "") return;

            //审核界面
            A3_SellOutBill_CheckExtend oCheck = new A3_SellOutBill_CheckExtend();
            oCheck.SeBillNo = BillNo;
            oCheck.sHInnerBillNo = InnerBillNo;
            oCheck.HCusNumber = HCusNumber;
            oCheck.HCommDate = System.DateTime.Today.ToShortDateString();

            // A checker ID of 0 opens the approval window in Add mode; any nonzero ID opens it in
            // Editing.
            if (HCheck == 0)
            {
                oCheck.BillStatus = ClsPub.Enum_BillStatus.Add;
            }
            else
            {
                oCheck.BillStatus = ClsPub.Enum_BillStatus.Editing;
            }
    

            // Shown without waiting, so this form is not refreshed with the approval result.
            oCheck.Show();

        }      //审核-按钮

        //反审-按钮
        private void Sub_AbandonCheck()
        {

       
        }     //反审

        //关闭-按钮
        private void Sub_CloseBill()
        {

        }    //关闭-按钮

        //取消关闭-按钮
        private void Sub_Cancel()
        {


        }      //取消关闭-按钮
        //作废
        private void Sub_Cancelltion()
        {


        }    //作废-按钮

        //取消作废-按钮
        private void Sub_AbandonCancelltion()
        {


        }

        //新增 按钮
        private void xz_Click(object sender, System.EventArgs e)
        {
 
        }


        //修改
        private void xg_Click(object sender, System.EventArgs e)
        {
         
  
        }

        //删除
        private void sc_Click(object sender, System.EventArgs e)
        {
 
        }

        //暂存
        private void bc_Click(object sender, System.EventArgs e)
        {
   

        }

        //放弃
        private void fq_Click(object sender, System.EventArgs e)
        {
 
  
        }

        //审核
        private void sh_Click(object sender, System.EventArgs e)
        {
          
            Sub_CheckBill();
        }

        //反审
        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        //关闭
        private void gb_Click(object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }

        //恢复
        private void hf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }
        //作废
        private void zf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        //正常
        private void zc_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        //首张-按钮
        private void sz_Click(object sender, System.EventArgs e)
        {
            Sub_First();
        }

        //上张-按钮
        private void syz_Click(object sender, System.EventArgs e)
        {
            Sub_Prev();
        }

        //下一张
        private void xyz_Click(object sender, System.EventArgs e)
        {
            Sub_Next();
        }

        //末张
        private void mz_Click(object sender, System.EventArgs e)
        {
            Sub_Last();
        }

        //退出
        private void tc_Click(object sender, System.EventArgs e)
        {
           // Closing still runs A3_SellOutBill_FormClosing, which saves the grid layout.
           this.Close();
        }

        private void A3_SellOutBill_Resize(object sender, System.EventArgs e)
        {
            Sub_ControlLocation();
        }


        //页面控制
        private void Sub_LrtextStatus(bool TextEnabled)
        {


            // Enabling gbUp enables every header input at once. The grid's background colour shows
            // the mode: ClsPub.EditColor while editing and ViewColor while browsing.
            if (TextEnabled == true)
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
            // Keeps the current header and grid contents as the new bill and only gives it a new
            // number, maker, date and blank approvers; BillOld is not replaced.
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            ClsCNK3 oCNNK3 = new ClsCNK3();

            // The next bill number is read through a K3 connection for this bill type.
            txtFBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, oCNNK3);
            txtFBillNo.Enabled = true;
            txtFBillNo.Focus();
            txtFMaker.Text = ClsPub.CurUserName;
            txtFMakeDate.Text = ClsPub.GetServerDate(-1);
            this.txtHAccManager.Text = "";
            this.txtHLstManager.Text = "";
 

        }

        //复制-按钮
        private void fz_Click(object sender, System.EventArgs e)
        {
      
     
        }

 

        //Timer-按钮
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disables itself first so the one-time setup runs only once. BillOld and BillStatus
            // are public, so they can be set before the first tick: Browse shows that bill, and
            // any other status starts a new one.
            this.timer1.Enabled = false;

            Sub_ControlLocation();

            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }

            // Called after the grid exists, so the summary grid can follow grdMain's columns.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        private void A3_SellOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Add; //直接退出
            // Runs on every close, whichever way the form is closed, so column widths persist.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name); //先保存再退出

        }


        //新增单据
        private void Sub_AddBill()
        {

            // Order matters: Sub_ClearBill empties txtFBillNo, so the new number has to be
            // assigned after it, and Sub_OperStatus first unlocks the header for entry.
            BillNew = new ClsA3_SellOutBill();
            BillOld = new ClsA3_SellOutBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;

            Sub_OperStatus();
            Sub_ClearBill();

            ClsCNK3 oCNNK3 = new ClsCNK3();

            txtFBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, oCNNK3);
            txtFBillNo.Enabled = true;
            txtFBillNo.Focus();


        }


        //页面状态控制
        public void Sub_OperStatus()
        {

            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:   //浏览 
                    // Browse: every button except AddRow, DelRow, bc and fq is enabled; the header
                    // is locked and grid editing is off.
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;
                    this.sh.Enabled = true;
                    this.qsh.Enabled = true;
                    this.gb.Enabled = true;
                    this.hf.Enabled = true;
                    this.zf.Enabled = true;
                    this.zc.Enabled = true;
                    //TextEnable
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add: the reverse of Browse, with only AddRow, DelRow, bc, fq and tc enabled. The
                // header is unlocked, grid editing is on, and pic1 is hidden and cleared.
                case ClsPub.Enum_BillStatus.Add:       //新增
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
                    this.tc.Enabled = true;
                    //TextEnable
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                // Editing sets exactly the same state as Add.
                case ClsPub.Enum_BillStatus.Editing:    //编辑 
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled =false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.tc.Enabled = true;
                    //TextEnable
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        //显示单据
        public void Sub_ShowBill()
        {


            //要转换的Model

            ClsA3_Customer_View oCus = new ClsA3_Customer_View();
            // Lookup objects that turn the stored keys into numbers and names for display.
            ClsA3_Department_View oDept = new ClsA3_Department_View();
            ClsA3_Employee_View oEmp = new ClsA3_Employee_View();
            ClsA3_WareHouse_View oWH = new ClsA3_WareHouse_View();
            ClsA3_Material_View oItem = new ClsA3_Material_View();
            ClsA3_Unit_View oUnit = new ClsA3_Unit_View();
 

            //取出单据
            if (this.BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            //清空
            this.Sub_ClearBill();

            //1表头
 
             if (oDept.GetInfoByNumber(BillOld.omodel.HDeptID))    //拿到对象
                 {
                     // A department found by HDeptID stores its number in Tag and its name in
                     // Text. On a miss only Text is blanked, and the TextChanged handler then puts
                     // "0" in Tag.
                     txtFDeptID.Tag = oDept.omodel.HNumber;
                     txtFDeptID.Text = oDept.omodel.HName;

                 }
                 else
                 {
                     txtFDeptID.Text = "";
                 }
                   
             if (oCus.GetInfoByNumber(BillOld.omodel.HSupID))    //拿到对象
                 {
                     // On a miss only Text is cleared; the Tag keeps whatever value it had before.
                     txtFSupplyID.Tag = oCus.omodel.HNumber;
                     txtFSupplyID.Text = oCus.omodel.HName;

                 }
                 else
                 {
                     txtFSupplyID.Text = "";
                 }

             if (oEmp.GetInfoByNumber(BillOld.omodel.HEmpID))    //拿到对象
                 {
                     // The employee Tag gets the internal HItemID, whereas department and customer
                     // store their number.
                     this.txtFEmpID.Tag = oEmp.omodel.HItemID.ToString().Trim();
                     this.txtFEmpID.Text = oEmp.omodel.HName;
                 }
                 else
                 {
                     this.txtFEmpID.Text = "";
                 }

       
            // Header values are copied straight from the loaded model.
            this.dtpFDate.Value = BillOld.omodel.HDate;
            this.txtFBillNo.Text = BillOld.omodel.HBillNo;
            this.txtFNote.Text = BillOld.omodel.HRemark;
            this.txtHAccManager.Text = BillOld.omodel.HAccManager;
            this.txtHAccManagerNote.Text = BillOld.omodel.HAccManagerNote;
            this.txtHLstManager.Text = BillOld.omodel.HLstManager;
            this.txtHLstManagerNote.Text = BillOld.omodel.HLstManagerNote;
            this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
 
            //2表体
            int i=0;
            // Reuses existing rows and adds one only when i reaches RowCount − 1. Starting from
            // the empty grid left by Sub_ClearBill: i=0 with RowCount 0 adds a row, i=1 with
            // RowCount 1 adds another, and so on, one row per detail.
            foreach (Model.ClsA3_SellOutBillSub om in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[FItemIDCol].Value = om.HMaterID.ToString();
                // When the item lookup fails, the ID stays in the hidden column but number, name
                // and model are blanked; unit and warehouse lookups follow the same pattern.
                if (oItem.GetInfoByNumber(om.HMaterID))
                {
                    grdMain.Rows[i].Cells[FItemNumberCol].Value = oItem.omodel.HNumber;
                    grdMain.Rows[i].Cells[FItemNameCol].Value = oItem.omodel.HName;
                    grdMain.Rows[i].Cells[FItemModelCol].Value = oItem.omodel.HModel;
                }
                else 
                {
                    grdMain.Rows[i].Cells[FItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[FItemNameCol].Value = "";
                    grdMain.Rows[i].Cells[FItemModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[FUnitIDCol].Value = om.HUnitID.ToString();
                if (oUnit.GetInfoByNumber(om.HUnitID))
                {
                    grdMain.Rows[i].Cells[FUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[FUnitNameCol].Value = oUnit.omodel.HName;
                }
                else 
                {
                    grdMain.Rows[i].Cells[FUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[FUnitNameCol].Value = "";
                }


                grdMain.Rows[i].Cells[FDCStockIDCol].Value = om.HWHID.ToString();

                if (oWH.GetInfoByNumber(om.HWHID))
                {
                    grdMain.Rows[i].Cells[FDCStockNumberCol].Value = oWH.omodel.HNumber;
                    grdMain.Rows[i].Cells[FDCStockNameCol].Value = oWH.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[FDCStockNumberCol].Value = "";
                    grdMain.Rows[i].Cells[FDCStockNameCol].Value = "";
                }

                // Quantities, price, amount and note are written as trimmed strings.
                grdMain.Rows[i].Cells[FAuxQtyCol].Value = om.HQty.ToString().Trim();
                grdMain.Rows[i].Cells[FAuxQtyMustCol].Value = om.HQtyMust.ToString().Trim();
                grdMain.Rows[i].Cells[FAuxPriceCol].Value = om.HPrice.ToString().Trim();
                grdMain.Rows[i].Cells[FAmountCol].Value = om.HMoney.ToString().Trim();
                grdMain.Rows[i].Cells[FNoteCol].Value = om.HRemark.ToString().Trim();

                i++;
            }
          
            // Totals are recalculated for the new rows, and the buttons are refreshed to match
            // BillStatus.
            Total();
            Sub_OperStatus();

        }

        //保存前判断
        private bool Sub_AllowSave()
        {


            // Department and customer are required: a Tag that converts to 0, such as "0" after
            // the field is cleared, rejects the save with a message.
            if (Pub_Class.ClsPub.isLong(this.txtFDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }

            if (Pub_Class.ClsPub.isLong(this.txtFSupplyID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }

            // Becomes true at the first row whose item ID is nonzero; a grid made up only of blank
            // rows fails the check.
            bool i = false;
            for (int ii = 0; ii < grdMain.RowCount; ii++)
            {
                if (!IsNullRow(ii))
                {
                    i = true;
                    break;
                }
            }

            if (!i)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }




            return true;
        }

        //保存单据
        private bool Sub_SaveBill()
        {
            return true;
        }

        #endregion
        #region 明细单据


        //初始化表体
        private void initGrid()
        {
            // RowCount 0 removes every row; 34 columns cover indexes 0 to 33. initGridFst uses the
            // form's Name, the key shared with the column-width save and default.
            grdMain.RowCount = 0;
            grdMain.ColumnCount = 34;

            //初始化表体
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            //初始化表体
            grdMain.Columns[FItemIDCol].HeaderText = "物料ID";
            grdMain.Columns[FItemNumberCol].HeaderText = "物料代码";
            grdMain.Columns[FItemNameCol].HeaderText = "物料名称";
            grdMain.Columns[FItemModelCol].HeaderText = "规格型号";
            grdMain.Columns[FUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[FUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[FSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[FSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[FSecCoefficientCol].HeaderText = "换算率";
            grdMain.Columns[FBatchNoCol].HeaderText = "批号";
            grdMain.Columns[FQtyCol].HeaderText = "基本单位实发数量";
            grdMain.Columns[FQtyMustCol].HeaderText = "基本单位应发数量";
            grdMain.Columns[FAuxQtyCol].HeaderText = "实发数量";
            grdMain.Columns[FAuxQtyMustCol].HeaderText = "应发数量";
            grdMain.Columns[FSecQtyCol].HeaderText = "辅助数量";
            grdMain.Columns[FAuxPriceCol].HeaderText = "单价";
            grdMain.Columns[FAuxPlanPriceCol].HeaderText = "计划单价";
            grdMain.Columns[FAmountCol].HeaderText = "金额";
            grdMain.Columns[FPlanAmountCol].HeaderText = "计划价金额";

            grdMain.Columns[FDCStockNumberCol].HeaderText = "发货仓库代码";
            grdMain.Columns[FDCStockNameCol].HeaderText = "发货仓库名称";
            grdMain.Columns[FDCSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[FDCSPNameCol].HeaderText = "仓位名称";

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[FNoteCol].HeaderText = "备注";

            grdMain.Columns[FSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[FSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[FSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[FSourceTranTypeCol].HeaderText = "源单类型";

            //隐藏部分列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[FItemIDCol].Visible = false;
            grdMain.Columns[FUnitIDCol].Visible = false;
            grdMain.Columns[FSecUnitIDCol].Visible = false;
            grdMain.Columns[FSecUnitNumberCol].Visible = false;
            grdMain.Columns[FSecUnitNameCol].Visible = false;
            grdMain.Columns[FBatchNoCol].Visible = false;
            grdMain.Columns[FDCStockIDCol].Visible = false;
            grdMain.Columns[FDCSPIDCol].Visible = false;
            

            
            grdMain.Columns[FQtyCol].Visible = false;
            grdMain.Columns[FQtyMustCol].Visible = false;
            grdMain.Columns[FAuxPlanPriceCol].Visible = false;
            grdMain.Columns[FPlanAmountCol].Visible = false;
            grdMain.Columns[FSecQtyCol].Visible = false;
            grdMain.Columns[FSecCoefficientCol].Visible = false;

            grdMain.Columns[FDCSPNumberCol].Visible = false;
            grdMain.Columns[FDCSPNameCol].Visible = false;


            grdMain.Columns[FSourceInterIDCol].Visible = false;
            grdMain.Columns[FSourceBillNoCol].Visible = false;
            grdMain.Columns[FSourceEntryIDCol].Visible = false;
            grdMain.Columns[FSourceTranTypeCol].Visible = false;
            string Col1 = "", Col2 = "";

            // Both lists are comma-separated column indexes, because short + "," concatenates.
            // Col1 reads "3,7,10,12,13,24,27,19,20,16,21,22,14,18,29" and Col2 reads
            // "21,15,16,17,19,20,22,14"; both go to initGridLast with oSumGrid.
            Col1 = FItemNumberCol + "," + FUnitNumberCol + "," + FSecUnitNumberCol + "," + FSecCoefficientCol + "," + FBatchNoCol + "," + FDCStockNumberCol + "," + FDCSPNumberCol + ","
                   + FAuxPriceCol + "," + FAuxPlanPriceCol + "," + FAuxQtyCol + "," + FAmountCol + "," + FPlanAmountCol + "," + FQtyCol + "," + FSecQtyCol + ","
                    + FNoteCol;
            Col2 = FAmountCol + "," + FQtyMustCol + "," + FAuxQtyCol + "," + FAuxQtyMustCol + "," + FAuxPriceCol + "," + FAuxPlanPriceCol + "," + FPlanAmountCol + "," + FQtyCol;
            Xt_BaseBillFun.initGridLast(Col1, Col2, oSumGrid);

        }

        /// <summary>
        /// Acts only when sTag is FAuxQtyCol: amount = quantity × price, stored as text. For
        /// example, 3 × 12.5 writes "37.5". grdMain_CellEndEdit always passes FAuxQtyCol, so any
        /// edit recomputes that row's amount.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            //实发数量,单价,OnChange
            if (sTag == FAuxQtyCol)
            {
                double Sum1 = 0;
                Sum1 = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[FAuxQtyCol].Value) *
                         Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[FAuxPriceCol].Value);
                grdMain.Rows[sRow].Cells[FAmountCol].Value = Sum1.ToString(); 
            }
        }

        #endregion
        #region 表头单据
        private void cmdHDeptID_Click(object sender, System.EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(this.txtFDeptID, false);
        }

        private void txtHDeptID_TextChanged(object sender, System.EventArgs e)
        {
            // An emptied department box resets the key to "0", which Sub_AllowSave then rejects.
            if (this.txtFDeptID.Text.Length == 0)
            {
                this.txtFDeptID.Tag = "0";
            }
        }


        #endregion

        #region 通用grdset


        #endregion

        #region 按钮


        private void cmdFDeptID_Click_1(object sender, EventArgs e)
        {
            // The designer wires this handler to the department lookup button; the lookup fills
            // txtFDeptID's Text and Tag.
            ClsBaseSelect_K3.SetTextByDept_K3(this.txtFDeptID, false);
        }


        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column comes from CurrentCell rather than the event arguments. A true result
            // from AllowEdit cancels the edit.
            int Col;
            Col = this.grdMain.CurrentCell.ColumnIndex;
            
            if (Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,Col) == true)
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes the amount, then unhooks the editor's KeyDown. DataGridView reuses its
            // editing control, so without the unhook each later edit would add another handler and
            // one F7 would run Sub_GridKey several times.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, FAuxQtyCol);
            if (EditingControl != null)
            {
                // Clean up the event binding:
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
             
            // Only while editing: the summary grid is realigned and totalled, then the row that
            // was just left (oSumGrid.OldCell) is checked.
            if (grdStatus == false) return;
            oSumGrid.SetGridsum();
            oSumGrid.Total();

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
 
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling, row-header and column-width changes each hand off to the helper so grdSum
            // keeps following grdMain.
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
             
        }

        //F7弹出页面问题
        private DataGridViewTextBoxEditingControl EditingControl;

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Hooks KeyDown only on text editors, keeping the reference so grdMain_CellEndEdit can
            // unhook it; other editor types get no F7 handling.
            if (grdMain.CurrentCell == null) return;

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Reference to the edit control:
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                // Compose an event handler:
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {

            // Assumes a current row and cell exist, which holds while an editor is showing.
            Sub_GridKey(e.KeyValue,grdMain.CurrentRow.Index,grdMain.CurrentCell.ColumnIndex,EditingControl);

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum();
        }


        #endregion

        #region GridWork   //明细表工作

        #endregion

        #region 下拉控件

        private void cmbFPurposeID_Click(object sender, EventArgs e)
        {
        }

        private void cmbFSManagerID_Click(object sender, EventArgs e)
        {
        }

 
 

        private void cmdFSupplyID_Click(object sender, EventArgs e)
        {
            // The customer lookup fills txtFSupplyID's Text with a name and its Tag with the key
            // that Sub_AllowSave checks.
            ClsBaseSelect_K3.SetTextByCus_K3(txtFSupplyID);
        }

        private void cmbFFManagerID_Click(object sender, EventArgs e)
        {
        }
        private void cmdFDCStockID_Click(object sender, EventArgs e)
        {
           

            // On a successful pick the header gets name, ID in Tag and number, and every row with
            // a nonzero item ID receives the same warehouse; empty rows are left blank. On a
            // failed pick Text and FDCStockNumber are cleared, but Tag keeps its old value.
            ClsA3_WareHouse_View oItem = new ClsA3_WareHouse_View();

            if (oItem.RefreshView() == true)
            {
                txtFDCStockID.Text = oItem.oModel.HName;
                txtFDCStockID.Tag = oItem.oModel.HItemID.ToString();
                FDCStockNumber = oItem.oModel.HNumber;

                for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
                {
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FItemIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[FDCStockIDCol].Value = oItem.oModel.HItemID.ToString(); 
                        grdMain.Rows[i].Cells[FDCStockNumberCol].Value = oItem.oModel.HNumber;
                        grdMain.Rows[i].Cells[FDCStockNameCol].Value = oItem.oModel.HName;
                    }
                }
            }
            else
            {
                txtFDCStockID.Text = "";
                FDCStockNumber = "";
            }
        }

        #endregion

        #region 源单关联
        //值通过FillSelectData在BaseSelcet类中被调用
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
 
        }

        //选单后填充表体
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet Ds;
            ClsCN oCN = new ClsCN();
            // Changelock is held on the helper while the grid is rebuilt and filled, and released
            // just before the totals are recalculated.
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;
                // Only entries whose BillType is the string "3003" produce a grid row.
                if (oSelect.BillType == "3003")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // Both ids go through ClsPub.isLong before they are put into the query, which
                    // keeps view rows whose 领用行关闭 column is null or empty.
                    Ds = oCN.RunProcReturn("select * from h_v_Sec_ServiceSendWorkBillList where hmainid=" + ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + ClsPub.isLong(oSelect.BillSubID) + " and isnull(领用行关闭,'')=''", "h_v_Sec_ServiceSendWorkBillList");
                    // Sub_WriteInForm reads Rows[0], so at least one matching view row is
                    // expected.
                    Sub_WriteInForm(Ds.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            oSumGrid.Total();
        }

        //源单数据写入界面
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表头
            txtFSupplyID.Tag = oTable.Rows[0]["HCusID"].ToString();
            // The header is rewritten for every selected line, so the last line's customer,
            // department, warehouse and note remain.
            txtFSupplyID.Text = oTable.Rows[0]["客户名称"].ToString();
            txtFDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtFDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtFDCStockID.Tag = oTable.Rows[0]["HWHID"].ToString();
            txtFDCStockID.Text = oTable.Rows[0]["仓库名称"].ToString();
            txtFNote.Text = oTable.Rows[0]["表头备注"].ToString();
            //表体
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[FItemIDCol].Value = oTable.Rows[0]["HMaterID1"].ToString();
            grdMain.Rows[i].Cells[FItemNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[FItemNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[FItemModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[FUnitIDCol].Value = oTable.Rows[0]["HUnitID1"].ToString();
            grdMain.Rows[i].Cells[FUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[FUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[FBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            // The quantity is what is still outstanding: 数量 minus 领用关联数量. For example, 10 − 4
            // gives 6.
            grdMain.Rows[i].Cells[FAuxQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"].ToString()) - ClsPub.isDoule(oTable.Rows[0]["领用关联数量"].ToString());
            grdMain.Rows[i].Cells[FAuxPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[FAmountCol].Value = oTable.Rows[0]["金额"].ToString();
            grdMain.Rows[i].Cells[FDCStockIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[FDCStockNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[FDCStockNameCol].Value = oTable.Rows[0]["仓库名称"].ToString();
            grdMain.Rows[i].Cells[FNoteCol].Value = oTable.Rows[0]["备注"].ToString();
            // Source main id, sub id, type and bill number are stored so each row keeps its link
            // to the source bill.
            grdMain.Rows[i].Cells[FSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[FSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[FSourceTranTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[FSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
        }

        #endregion

        #region 套打预览打印
        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser is modal; the report is built and previewed only when the user
            // confirms it with OK.
            BLL.Gy_OpenTmp xOpen = new BLL.Gy_OpenTmp();


            xOpen.sBillName = ModName;
            xOpen.sBillModel = ModCaption;

            xOpen.ShowDialog();
            if (xOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(xOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void dy_Click(object sender, EventArgs e)
        {
            
        }

        private void ReportBeforePostRecord()
        {


            //表头

            Report.FieldByName("下单日期").AsString = dtpFDate.Value.ToShortDateString();
            // Every field name here has to exist in the chosen template, because values are set by
            // name.
            Report.FieldByName("客户").AsString = txtFSupplyID.Text;
            Report.FieldByName("业务员").AsString = txtFEmpID.Text;
            Report.FieldByName("部门").AsString = txtFDeptID.Text;
            Report.FieldByName("发货单号").AsString = txtFBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtFNote.Text;


            //表尾


            Report.FieldByName("财务").AsString = txtHAccManager.Text;
            // The approval names come from the footer labels filled by Sub_ShowBill.
            Report.FieldByName("总经理").AsString = txtHLstManager.Text;


        }

        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview, so handlers from an earlier preview
            // do not carry over; the handlers are attached before the preview runs.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {

            DataTable dt = new DataTable();
            // The detail records are taken from grdMain through the shared utility, with an empty
            // DataTable and 0 as arguments.
            Utility.FillRecordToReport(Report, grdMain, dt, 0);

        }

        #endregion

 

        #region 链管理菜单
        private void cmdFManagerID_Click(object sender, EventArgs e)
        {
        }

        private void cmdFEmpID_Click(object sender, EventArgs e)
        {
            // The employee lookup fills txtFEmpID's Text and Tag.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtFEmpID);
        }

        #endregion
        #region 附件
        private void file_Click(object sender, EventArgs e)
        {
            FileList();
        }

        private void FileList()
        {

        }


        #endregion
        private void tm_Click(object sender, EventArgs e)
        {
        }

 
 
    }
}
