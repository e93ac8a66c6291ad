/*
 * Edits one product requirement bill: a header of text boxes and date pickers in gbUp, a material
 * grid (grdMain) and an accessory grid (grdSub), each paired through a ClsGridViewSum with a
 * one-row total grid beneath it. BillOld holds the bill as last read from storage. BillNew is
 * rebuilt from the screen on every save, and both grids go into one DetailColl, with accessory
 * entry IDs offset by 500. BillStatus (browse, add or edit) is the shared state: Sub_OperStatus
 * turns it into enabled toolbar buttons, the header's enabled state and grdStatus, and grdStatus
 * gates grid editing. The first display runs once from timer1 after Load has wired the total
 * grids; later displays come from navigation, save or the review dialog. Printing loads a grproLib
 * template and fills it from the header controls and grdMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using DAL;
using grproLib;
using Model;
using BLL;
using SQLHelper;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Xs_SeProdPlanBill : Form
    {
        /// <summary>
        /// ModName is handed to the template picker as sBillName in yl_Click. ModCaption becomes
        /// the window title, the header caption and the template model name.
        /// </summary>
        public string ModName = "1412";
        public string ModCaption = "产品需求单";
        /// <summary>
        /// These indexes address grdMain cells everywhere in this class. initGrid sets ColumnCount
        /// to 26, so the values 0 to 25 are all valid. Reordering them means updating initGrid,
        /// Sub_ShowBill, Sub_SaveBill, Sub_WriteInForm1 and Sub_GridKey together.
        /// </summary>
        public const short HTagCol = 0;		//[0]单据体表体标志列
        public const short HSnoCol = 1;		//[1]单据体行号列
        public const short HMaterIDCol = 2;		//[2]物料ID列
        public const short HMaterNumberCol = 3;		//[3]物料代码列
        public const short HMaterNameCol = 4;		//[4]品名列
        public const short HMaterModelCol = 5;		//[5]型号列
        public const short HUnitIDCol = 6;		//[6]计量单位ID列
        public const short HUnitNumberCol = 7;		//[7]计量单位代码列
        public const short HUnitNameCol = 8;		//[8]计量单位列
        public const short HColorCol = 9;		//[9]颜色列
        public const short HDisposeCol = 10;		//[10]后处理方式列
        public const short HQtyCol = 11;		//[11]长度/规格（m）列
        public const short HSecUnitIDCol = 12;		//[12]辅助计量单位ID列
        public const short HSecUnitNumberCol = 13;		//[13]辅助计量单位代码列
        public const short HSecUnitNameCol = 14;		//[14]辅助计量单位列
        public const short HSecUnitRateCol = 15;		//[15]辅助单位换算率列
        public const short HSecQtyCol = 16;		//[16]数量(根)列
        public const short HOtherQtyCol = 17;		//[17]总数（m）列
        public const short HRemarkCol = 18;		//[18]备注列
        public const short HSourceInterIDCol = 19;		//[19]上游单据ID列
        public const short HSourceEntryIDCol = 20;		//[20]上游单据体ID列
        public const short HSourceBillNoCol = 21;		//[21]上游单据号列
        public const short HSourceBillTypeCol = 22;		//[22]上游单据类型列
        public const short HRelationQtyCol = 23;		//[23]上游单据数量列
        public const short HRelationMoneyCol = 24;		//[24]上游单据金额列
        public const short HTypeCol = 25;		//[25]类型列

        /// <summary>
        /// The accessory set carries the same numbers as the main set, 0 to 25 in the same order.
        /// Sub_ShowBill fills grdSub rows with the main constants and depends on this, so the two
        /// sets must stay aligned.
        /// </summary>
        public const short HSubTagCol = 0;		//[0]单据体表体标志列
        public const short HSubSnoCol = 1;		//[1]单据体行号列
        public const short HSubMaterIDCol = 2;		//[2]物料ID列
        public const short HSubMaterNumberCol = 3;		//[3]物料代码列
        public const short HSubMaterNameCol = 4;		//[4]物料名称列
        public const short HSubMaterModelCol = 5;		//[5]规格型号列
        public const short HSubUnitIDCol = 6;		//[6]计量单位ID列
        public const short HSubUnitNumberCol = 7;		//[7]计量单位代码列
        public const short HSubUnitNameCol = 8;		//[8]计量单位名称列
        public const short HSubColorCol = 9;		//[9]颜色列
        public const short HSubDisposeCol = 10;		//[10]后处理方式列
        public const short HSubQtyCol = 11;		//[11]长度/规格（m）列
        public const short HSubSecUnitIDCol = 12;		//[12]辅助计量单位ID列
        public const short HSubSecUnitNumberCol = 13;		//[13]辅助计量单位代码列
        public const short HSubSecUnitNameCol = 14;		//[14]辅助计量单位名称列
        public const short HSubSecUnitRateCol = 15;		//[15]辅助单位换算列
        public const short HSubSecQtyCol = 16;		//[16]数量(根)列
        public const short HSubOtherQtyCol = 17;		//[17]总数（m）列
        public const short HSubRemarkCol = 18;		//[18]备注列
        public const short HSubSourceInterIDCol = 19;		//[19]上游单据ID列
        public const short HSubSourceEntryIDCol = 20;		//[20]上游单据体ID列
        public const short HSubSourceBillNoCol = 21;		//[21]上游单据单号列
        public const short HSubSourceBillTypeCol = 22;		//[22]上游单据类型列
        public const short HSubRelationQtyCol = 23;		//[23]上游单据数量列
        public const short HSubRelationMoneyCol = 24;		//[24]上游单据金额列
        public const short HSubTypeCol = 25;		//[25]类型列
        public bool BillChange = false;		//用以标识单据是否修改，当保存或删除等操作后该参数被置为TRUE
        public ClsXs_SeProdPlanBill BillNew = new ClsXs_SeProdPlanBill();	//当前活动的视图,界面显示的单据
        public ClsXs_SeProdPlanBill BillOld = new ClsXs_SeProdPlanBill();	//保存的单据；用以进行查找等操作
        /// <summary>
        /// Read by Sub_OperStatus to enable controls, by Sub_SaveBill to choose AddBill or
        /// ModifyBill, and by timer1_Tick to decide between showing BillOld and starting a new
        /// bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;	//单据操作状态
        public long KeyID;							//键值ID
        public const string ModRightName = "Xs_SeProdPlanBill";
        /// <summary>
        /// Checked in the Load handler through ClsPub.Security_Log. A user without this right gets
        /// the customer label, box, button and code box hidden.
        /// </summary>
        public const string ModRightNameCus = "Xs_SeProdPlanBill_Cus";
        /// <summary>
        /// Bound to grdMain and grdSum in the Load handler. Xt_BaseBillFun uses it for add/delete
        /// row, totals and the edit check, so it must be wired before any grid event needs it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();	//表头表体显示用的类
        /// <summary>
        /// True only in add or edit mode, as set by Sub_OperStatus. The F7 lookups and the
        /// CellLeave handlers return at once while it is false.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Second sum helper, bound to grdSub and grdSum2 in the Load handler; used for all
        /// accessory-grid totals and edit checks.
        /// </summary>
        private ClsGridViewSum oSumGrid2 = new ClsGridViewSum();

        /// <summary>
        /// Shared by both grids: holds the text editor of whichever cell is being edited. Each
        /// grid's EditingControlShowing handler attaches that grid's KeyDown handler, and
        /// CellEndEdit detaches it and clears the field.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        /// <summary>
        /// Stays null until yl_Click calls Sub_SetReport. The two report callbacks read their
        /// fields from this instance.
        /// </summary>
        GridppReport Report = null;

        public Xs_SeProdPlanBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the screen to an empty bill: header fields, footer sign-off labels and both
        /// grids. The maker label is set to the logged-in user instead of being blanked.
        /// </summary>
        public void Sub_ClearBill()
        {
            // Xt_BaseBillFun clears the controls inside gbUp. The footer labels live in panel2, so
            // they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHAccManager.Text = "";
            txtHProdMan.Text = "";
            txtHManager.Text="";
            
            txtHLstManager.Text="";

            // Both grids are rebuilt here. Sub_ShowBill depends on this, because it calls
            // Sub_ClearBill before writing detail rows from index 0.
            initGrid();
            initGrid_Sub();

        }
        /// <summary>
        /// Reloads the bill from storage by its HInterID so the check-state test uses the stored
        /// value, not the footer label. It stops with a message if the load fails or the bill
        /// already has a checker. Otherwise it switches to edit mode.
        /// </summary>
        private void Sub_EditBill()
        {
            string sFind;
            sFind = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sFind) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.sbsEdit;
            Sub_OperStatus();
            // Only the on-screen label changes here. The value is not put into BillNew by
            // Sub_SaveBill.
            txtHManager.Text = ClsPub.CurUserName;
            // The number is locked while editing. Sub_SaveBill then writes back the same HBillNo
            // that was loaded.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Deletes the bill shown in BillOld after a fresh load, a not-checked test and an
        /// OK/Cancel confirmation. Then it moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sFind;
            sFind = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sFind) == false)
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
                // BillChange is set on both outcomes. The failure text arrives through
                // ClsPub.sExeReturnInfo.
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
                    // The search starts from an empty BillOld, and txtHBillNo still holds the
                    // deleted number. Trace: Sub_Next finds the following bill; if none, HInterID
                    // stays 0 and Sub_Prev tries the one before; if that also fails, the screen is
                    // cleared.
                    BillOld = new ClsXs_SeProdPlanBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0) Sub_Prev();
                    if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                    BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
                    Sub_OperStatus();
                }
            }
        }
        /// <summary>
        /// Saves only grdMain's column widths, under this form's Name. grdSub's widths are not
        /// stored here.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// AddRow and DelRow act through oSumGrid, so they only add or remove rows in grdMain, the
        /// material grid.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// Restores grdMain's default column layout through Xt_BaseBillFun under the form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        /// <summary>
        /// Returns early in browse mode. Otherwise it recalculates grdSum from the current grdMain
        /// values.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// Acts only in add or edit mode. After confirmation it reloads the first bill, not the
        /// bill being edited, and Sub_First opens a new bill if storage holds none.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.sbsAdd || BillStatus == ClsPub.Enum_BillStatus.sbsEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        /// <summary>
        /// Draws a gray line under each of the ten sign-off and date labels in panel2. For example,
        /// txtHMaker at (71,10) with size 98x15 gets a line from (71,25) to (169,25). The note
        /// labels get no line.
        /// </summary>
        private void Xs_SeProdPlanBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHAccManager.Left, txtHAccManager.Top + txtHAccManager.Height), new Point(txtHAccManager.Left + txtHAccManager.Width, txtHAccManager.Top + txtHAccManager.Height));
            g.DrawLine(p, new Point(txtHProdMan.Left, txtHProdMan.Top + txtHProdMan.Height), new Point(txtHProdMan.Left + txtHProdMan.Width, txtHProdMan.Top + txtHProdMan.Height));
            g.DrawLine(p, new Point(txtHManager.Left, txtHManager.Top + txtHManager.Height), new Point(txtHManager.Left + txtHManager.Width, txtHManager.Top + txtHManager.Height));
            g.DrawLine(p, new Point(txtHLstManager.Left, txtHLstManager.Top + txtHLstManager.Height), new Point(txtHLstManager.Left + txtHLstManager.Width, txtHLstManager.Top + txtHLstManager.Height));

        }
        private void Sub_ControlLocation()
        {

        }
        /// <summary>
        /// Runs before timer1's first tick. It binds each detail grid to its total grid and
        /// sequence column and applies the customer-field right.
        /// </summary>
        private void Xs_SeProdPlanBill_Load(object sender, EventArgs e)
        {
            // Default bill date for a new bill. Sub_ShowBill overwrites it with the stored HDate.
            dtpHDate.Value = DateTime.Today;
            // Column 1, HSnoCol, is the row-number column for both sum helpers.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            
            oSumGrid2.NoCol = HSubSnoCol;
            oSumGrid2.ogrdMain = grdSub;
            oSumGrid2.oGridsum = grdSum2;
            

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

            // When the customer right is missing, the five customer controls are hidden. The
            // header still carries their values, and Sub_SaveBill still reads them.
            if (!ClsPub.Security_Log(ModRightNameCus , 1, false, ClsPub.CurUserName))
            {
                label16.Visible = false;
                txtHCusID.Visible = false;
                cmdHCusID.Visible = false;

                label14.Visible = false;
                txtHCusNumber.Visible = false;
            }
        }


        /// <summary>
        /// Sets browse mode, then loads the first bill into a fresh BillOld. If there is no bill,
        /// it falls back to Sub_AddBill, so the form never stays in browse mode with nothing
        /// loaded.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
            BillOld = new ClsXs_SeProdPlanBill();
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
        /// Uses the bill number on screen as the anchor. BillOld is not reset, so when there is no
        /// earlier bill the current bill stays displayed. The mode is still set to browse without
        /// calling Sub_OperStatus.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Same anchoring as Sub_Prev, in the other direction. Sub_DeleteBill depends on BillOld's
        /// HInterID staying 0 when nothing follows.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Unlike Sub_First, an empty result leaves the screen as it was rather than opening a new
        /// bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
            BillOld = new ClsXs_SeProdPlanBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Opens the review dialog Xs_SeSampleBill_Extend for the current bill number and customer,
        /// then redisplays the bill so the sign-off names and notes it saved show in the footer.
        /// </summary>
        private void Sub_CheckBill()
        {
            string sBillNo = "";
            string sHCusNumber = "";
            string sHCusName = "";
            long lCheckerID = 0;

            sBillNo = ClsPub.isStrNull(txtHBillNo.Text);
            sHCusNumber = ClsPub.isStrNull(txtHCusNumber.Text);
            sHCusName = ClsPub.isStrNull(txtHCusID.Text);
            // Comes from the last load of BillOld. Zero means no checker yet, and the dialog then
            // opens in add mode instead of edit mode.
            lCheckerID = BillOld.omodel.HCheckerID;

            // Nothing happens when no bill number is shown, for example on an empty screen.
            if (sBillNo == "") return;

            Xs_SeSampleBill_Extend bill = new Xs_SeSampleBill_Extend();
            bill.SeBillNo = sBillNo;
            bill.HCusNumber = sHCusNumber;
            bill.HCusName = sHCusName;
            bill.HCommDate = System.DateTime.Today.ToShortDateString();
            if (lCheckerID == 0)
            {
                bill.BillStatus = ClsPub.Enum_BillStatus.sbsAdd;
            }
            else
            {
                bill.BillStatus = ClsPub.Enum_BillStatus.sbsEdit;
            }

            // The dialog is modal. Sub_ShowBill runs only after it closes, whether or not anything
            // was saved.
            bill.ShowDialog();

            Sub_ShowBill();
        }
        private void Sub_AbandonCheck()
        {
        }
        /// <summary>
        /// On success, shows the current user and the stored close date in the footer.
        /// Sub_OperStatus then moves to the closed branch: reopen enabled, edit and delete
        /// disabled, closed picture shown.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示"); ;
            }
        }
        /// <summary>
        /// Reopens a closed bill. Blanking the closer label is what sends Sub_OperStatus back to
        /// the checked-but-open branch.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示"); ;
            }
        }
        /// <summary>
        /// Voids the bill through BillOld.Cancelltion. On success, two footer labels are filled
        /// from the current user and the model, and the buttons are refreshed.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHAccManager.Text = ClsPub.CurUserName;
                txtHProdMan.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); ;
            }
        }
        /// <summary>
        /// Undoes a void and blanks the two footer labels that Sub_Cancelltion filled.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHAccManager.Text = "";
                txtHProdMan.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); ;
            }
        }
        /// <summary>
        /// Each toolbar button below calls exactly one Sub_ procedure. The enabled state set by
        /// Sub_OperStatus decides which of them can be reached in each mode.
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
        /// <summary>
        /// Saves the header control state of gbUp under the form's Name, then closes. Closing also
        /// runs the FormClosing handler, which saves the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.SaveControlInfoBill(gbUp, this.Name);
            this.Close();
        }
        private void Xs_SeProdPlanBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// True unlocks the whole header group and gives grdMain the edit colour. False locks the
        /// header and uses the view colour. grdSub's colour is not changed.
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
        /// Turns the bill on screen into a new unsaved one. Header fields and both grids stay as
        /// they are; a fresh bill number and maker are set, and all sign-off labels are blanked.
        /// BillOld still refers to the source bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsAdd;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server date, not the client clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHAccManager.Text = "";
            txtHProdMan.Text = "";
            txtHManager.Text="";
         
            txtHLstManager.Text="";

        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// Runs once: the timer is enabled in the designer and turns itself off first. If a caller
        /// left BillStatus at browse with BillOld set, that bill is shown; any other status starts
        /// a new bill and restores the saved header control state.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.sbsBrowser)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Gy_BaseFun.GetControlInfoBill(gbUp, this.Name);
            }
            // Total row is recalculated only for grdMain here. Sub_ShowBill already refreshes both
            // when it runs.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
          
        }
        /// <summary>
        /// Status is forced to add before the grid layout of grdMain is saved under the form's
        /// Name.
        /// </summary>
        private void Xs_SeProdPlanBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.sbsAdd;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }
        /// <summary>
        /// Starts a new bill with fresh BillNew and BillOld objects, so BillOld's HInterID is 0 for
        /// the duplicate-number check at save.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsXs_SeProdPlanBill();
            BillOld = new ClsXs_SeProdPlanBill();
            BillStatus = ClsPub.Enum_BillStatus.sbsAdd;
            // Sub_OperStatus runs before Sub_ClearBill. Because the header is already enabled and
            // the grids are rebuilt after, the new empty rows appear editable.
            Sub_OperStatus();
            Sub_ClearBill();
            // The number comes from ClsPub.CreateBillCode for this bill type, and the box stays
            // editable so the user may change it before saving.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Maps BillStatus to enabled toolbar buttons, header lock, grdStatus and the status
        /// picture. In browse mode the footer labels choose the sub-state: no checker, checked and
        /// open, or closed.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.sbsBrowser:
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
                        // An unchecked bill can be edited, deleted and checked, but not closed or
                        // reopened.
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
                            // A checked bill that is not closed can be closed, and unchecking
                            // becomes possible if that button is shown. Edit and delete are
                            // blocked.
                            if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                            {
                                sh.Enabled = false;
                                qsh.Enabled = true;
                                gb.Enabled = true;
                                hf.Enabled = false;
                                xg.Enabled = false;
                                sc.Enabled = false;
                                pic1.Visible = true;
                                // The picture is read from the Pic folder under ClsPub.AppPath
                                // each time this branch runs, so the file must exist there.
                                pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                            }
                            else
                            {
                                // This branch is reached when the closer label is filled. Only
                                // reopen stays enabled among the state buttons.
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
                        // Browse mode always ends with the header locked and grid editing off,
                        // whatever the sub-state.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                        break;

                    }
                // Add mode disables navigation, printing, copy and all state changes. Save,
                // abandon and row editing are enabled, and the void and restore buttons are
                // disabled as well.
                case ClsPub.Enum_BillStatus.sbsAdd:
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
                // Edit mode enables the same controls as add mode. Only Sub_SaveBill tells the two
                // modes apart.
                case ClsPub.Enum_BillStatus.sbsEdit:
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
            }
        }
        /// <summary>
        /// Validation runs in this order: requesting department, issuing department, contact,
        /// unique bill number, at least one detail row. It stops at the first failure and shows a
        /// message.
        /// </summary>
        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // Reloads BillOld from storage by its HInterID. On failure the message is shown and
            // the screen is left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The screen and grids are cleared only after a successful load, so a failed load
            // never blanks the current bill.
            Sub_ClearBill();
            ClsA3_Department_View oDept = new ClsA3_Department_View();
            ClsA3_Customer_View oCus = new ClsA3_Customer_View();
            ClsA3_Employee_View oEmp = new ClsA3_Employee_View();
            ClsCrm_LinkManBill_View oLink = new ClsCrm_LinkManBill_View();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            // One department view serves both department fields. A name is shown only if the
            // lookup succeeds; otherwise the box is blank while the Tag still keeps the stored ID.
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            // Tags hold the IDs as strings. Sub_SaveBill reads them back with ClsPub.isLong, so a
            // Tag must stay a numeric string.
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHDeptNumber.Text = BillOld.omodel.HDeptNumber;
            txtHReceDept.Text = oDept.GetInfoByID(BillOld.omodel.HReceDept) ? oDept.omodel.HName : "";
            txtHReceDept.Tag = BillOld.omodel.HReceDept.ToString();
            txtHReceDeptNumber.Text = BillOld.omodel.HReceDeptNumber;
            dtpHRequstDate.Value = BillOld.omodel.HRequstDate;
            dtpHConsignDate.Value = BillOld.omodel.HConsignDate;
            // Customer, contact and salesperson follow the same pattern: name looked up by ID into
            // Text, raw ID into Tag, stored code beside it.
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            txtHCusNumber.Text = BillOld.omodel.HCusNumber;
            txtHLinkManID.Text = oLink.GetInfoByID(BillOld.omodel.HLinkManID) ? oLink.omodel.HName : "";
            txtHLinkManID.Tag = BillOld.omodel.HLinkManID.ToString();
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            txtHAddress.Text = BillOld.omodel.HAddress;
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHEmpNumber.Text = BillOld.omodel.HEmpNumber;
            cmbHCarryWay.Text = BillOld.omodel.HCarryWay;
            chkHLogo.Checked = BillOld.omodel.HLogo;
            txtHArtNeed.Text = BillOld.omodel.HArtNeed;
            txtHSettingNeed.Text = BillOld.omodel.HSettingNeed;
            txtHPackNeed.Text = BillOld.omodel.HPackNeed;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHInnerBillNo2.Text = BillOld.omodel.HInnerBillNo2;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            // The sign-off names and notes are those of the review sheet kept under this bill's number.
            ClsXs_SeSampleBill_Extend_Ctl oCheck = new ClsXs_SeSampleBill_Extend_Ctl();
            if (oCheck.ShowBill(BillOld.omodel.HBillNo, ref ClsPub.sExeReturnInfo))
            {
                txtHManager.Text = oCheck.omodel.HManager;
                txtHManagerNote.Text = oCheck.omodel.HManagerNote;
                txtHAccManager.Text = oCheck.omodel.HAccManager;
                txtHAccManagerNote.Text = oCheck.omodel.HAccManagerNote;
                txtHProdMan.Text = oCheck.omodel.HProdMan;
                txtHProdManNote.Text = oCheck.omodel.HProdManNote;
                txtHLstManager.Text = oCheck.omodel.HLstManager;
                txtHLstManagerNote.Text = oCheck.omodel.HLstManagerNote;
            }

            // Routes each stored detail line to one of the two grids with separate row counters.
            // The split relies on main-grid rows having been saved with indexes below 500.
            ClsA3_Material_View oMater = new ClsA3_Material_View();
            ClsA3_Unit_View oUnit = new ClsA3_Unit_View();
            int iMain = 0, iSub = 0;
            foreach (ClsXs_SeProdPlanBillSub oSub in BillOld.DetailColl)
            {
                // Accessory lines were saved with entry IDs from 500 up (see Sub_SaveBill).
                DataGridView oGrid = oSub.HEntryID >= 500 ? grdSub : grdMain;
                // Example: lines with entry IDs 0, 1 and 500 give grdMain rows 0 and 1 and grdSub
                // row 0, because each grid's counter advances only for its own lines.
                int i = oSub.HEntryID >= 500 ? iSub++ : iMain++;
                // A row is added when the target index reaches the last row. With 3 rows and i =
                // 2, a fourth row is added and row 2 is filled, which always leaves one spare row
                // at the end.
                if (i >= oGrid.RowCount - 1)
                {
                    oGrid.Rows.Add();
                }
                DataGridViewRow oRow = oGrid.Rows[i];
                // The star in the tag column marks the row as holding data.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                oRow.Cells[HMaterNumberCol].Value = oSub.HMaterNumber;
                // Name and model come from the material master, not from the detail line. If the
                // material is not found, those cells stay as the cleared grid left them.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                oRow.Cells[HUnitNumberCol].Value = oSub.HUnitNumber;
                // Unit and secondary-unit names are looked up by ID. A failed lookup shows an
                // empty name.
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HSecUnitIDCol].Value = oSub.HSecUnitID.ToString();
                oRow.Cells[HSecUnitNumberCol].Value = oSub.HSecUnitNumber;
                oRow.Cells[HSecUnitNameCol].Value = oUnit.GetInfoByID(oSub.HSecUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HColorCol].Value = oSub.HColor;
                oRow.Cells[HDisposeCol].Value = oSub.HDispose;
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HSecUnitRateCol].Value = oSub.HSecUnitRate.ToString();
                oRow.Cells[HSecQtyCol].Value = oSub.HSecQty.ToString();
                oRow.Cells[HOtherQtyCol].Value = oSub.HOtherQty.ToString();
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HTypeCol].Value = oSub.HType;
            }
            // Both total rows are rebuilt after the loop so they match the loaded quantities.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
            // Called last, so the footer labels set above decide the browse sub-state and the
            // status picture.
            Sub_OperStatus();
        }
        /// <summary>
        /// Runs before anything is copied into BillNew. It returns false after the first failed
        /// check, having already shown the reason.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // Departments are checked by their visible text, not by the Tag ID. The TextChanged
            // handlers reset the Tag to 0 whenever the text becomes empty.
            if (ClsPub.isStrNull(txtHDeptID.Text) == "")
            {
                MessageBox.Show("申请部门没有选择！", "提示");
                return false;
            }

            if (ClsPub.isStrNull(txtHReceDept.Text) == "")
            {
                MessageBox.Show("发放部门没有选择！", "提示");
                return false;
            }
            // The contact is checked by its Tag. A Tag of "0" or anything isLong reads as 0 stops
            // the save.
            if (ClsPub.isLong(txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }



            // Passes the trimmed number, the current mode and BillOld's HInterID, which is 0 for a
            // new bill, to the duplicate-number test.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // Either grid may supply the required detail line: one material row or one accessory
            // row with a material ID is enough.
            bool blnRow = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    blnRow = true;
                    break;
                }
            }

            for (int i = 0; i < grdSub.RowCount; i++)
            {
                if (!IsNullRow_Sub(i))
                {
                    blnRow = true;
                    break;
                }
            }
            
            if (!blnRow)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a fresh BillNew from the header and both grids, then adds or modifies it. It
        /// returns true only when storage accepts the bill.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsXs_SeProdPlanBillSub mSub = new ClsXs_SeProdPlanBillSub();
            // A new object on every call, so nothing from an earlier failed save carries over into
            // DetailColl.
            BillNew = new ClsXs_SeProdPlanBill();

            lblCaption.Focus();
            if (Sub_AllowSave() == false) return false;
            // In edit mode the stored HInterID is reused so ModifyBill updates the same record. In
            // add mode it stays at its default.
            if (BillStatus == ClsPub.Enum_BillStatus.sbsEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period are taken from the bill date; a date in March gives HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // IDs come from the Tags through ClsPub.isLong, so a cleared field saves as 0.
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            BillNew.omodel.HReceDept = ClsPub.isLong(txtHReceDept.Tag);
            BillNew.omodel.HReceDeptNumber = txtHReceDeptNumber.Text.Trim();
            BillNew.omodel.HRequstDate = dtpHRequstDate.Value;
            BillNew.omodel.HConsignDate = dtpHConsignDate.Value;

            BillNew.omodel.HCusID = ClsPub.isLong( txtHCusID.Tag);
            BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID =ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HLinkPhone = txtHLinkPhone.Text.Trim();
            BillNew.omodel.HAddress = txtHAddress.Text.Trim();

            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HEmpNumber = txtHEmpNumber.Text.Trim();
            BillNew.omodel.HCarryWay = cmbHCarryWay.Text.Trim();
            BillNew.omodel.HLogo = chkHLogo.Checked;
            BillNew.omodel.HArtNeed = txtHArtNeed.Text.Trim();
            BillNew.omodel.HSettingNeed = txtHSettingNeed.Text.Trim();
            BillNew.omodel.HPackNeed = txtHPackNeed.Text.Trim();

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();


            // These three values are copied without trimming, unlike the other text fields.
            BillNew.omodel.HInnerBillNo=txtHInnerBillNo.Text;
            BillNew.omodel.HInnerBillNo2=txtHInnerBillNo2.Text;
            BillNew.omodel.HExplanation=txtHExplanation.Text;
            // Material and accessory lines go into one list. The entry ID is the only thing that
            // separates them on reload.
            BillNew.DetailColl = new List<ClsXs_SeProdPlanBillSub>();
            for (int i = 0; i <= grdMain.RowCount-1; i++)
            {
                // Rows without a material ID are skipped entirely, including the spare last row
                // and rows whose lookup was cancelled.
                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterIDCol].Value) != "")
                {
                    mSub = new ClsXs_SeProdPlanBillSub();
                    // The entry ID is the grid row index, so skipped rows leave gaps. For example,
                    // filled rows 0 and 2 give entry IDs 0 and 2.
                    mSub.HEntryID = i;
                    mSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    mSub.HMaterNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterNumberCol].Value);
                    mSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    mSub.HUnitNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HUnitNumberCol].Value);
                    mSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    mSub.HSecUnitNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSecUnitNumberCol].Value);
                    mSub.HColor = ClsPub.isStrNull(grdMain.Rows[i].Cells[HColorCol].Value);
                    mSub.HDispose = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDisposeCol].Value);
                    mSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    mSub.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    mSub.HSecQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecQtyCol].Value);
                    mSub.HOtherQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HOtherQtyCol].Value);
                    mSub.HType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTypeCol].Value);
                    mSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    mSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    mSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    mSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    mSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    mSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    mSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(mSub);
                }
            }
            // Accessory rows are read with the HSub column constants, which carry the same indexes
            // as the main ones.
            for (int i = 0; i <= grdSub.RowCount - 1; i++)
            {
                if (ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubMaterIDCol].Value) != "")
                {
                    mSub = new ClsXs_SeProdPlanBillSub();
                    // Offset of 500: grdSub row 0 is saved as entry 500 and row 3 as 503.
                    // Sub_ShowBill uses the same threshold to route lines back.
                    mSub.HEntryID = i + 500;
                    mSub.HMaterID = ClsPub.isLong(grdSub.Rows[i].Cells[HSubMaterIDCol].Value);
                    mSub.HMaterNumber = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubMaterNumberCol].Value);
                    mSub.HUnitID = ClsPub.isLong(grdSub.Rows[i].Cells[HSubUnitIDCol].Value);
                    mSub.HUnitNumber = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubUnitNumberCol].Value);
                    mSub.HSecUnitID = ClsPub.isLong(grdSub.Rows[i].Cells[HSubSecUnitIDCol].Value);
                    mSub.HSecUnitNumber = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubSecUnitNumberCol].Value);
                    mSub.HColor = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubColorCol].Value);
                    mSub.HDispose = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubDisposeCol].Value);
                    mSub.HQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubQtyCol].Value);
                    mSub.HSecUnitRate = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubSecUnitRateCol].Value);
                    mSub.HSecQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubSecQtyCol].Value);
                    mSub.HOtherQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubOtherQtyCol].Value);
                    mSub.HType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubTypeCol].Value);
                    mSub.HRemark = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubRemarkCol].Value);
                    mSub.HSourceInterID = ClsPub.isLong(grdSub.Rows[i].Cells[HSubSourceInterIDCol].Value);
                    mSub.HSourceEntryID = ClsPub.isLong(grdSub.Rows[i].Cells[HSubSourceEntryIDCol].Value);
                    mSub.HSourceBillType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubSourceBillTypeCol].Value);
                    mSub.HSourceBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSubSourceBillNoCol].Value);
                    mSub.HRelationQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubRelationQtyCol].Value);
                    mSub.HRelationMoney = ClsPub.isDoule(grdSub.Rows[i].Cells[HSubRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(mSub);
                }
            }
            bool success;
            // The mode picks the call: AddBill for a new bill, ModifyBill with BillNew's HInterID
            // for an edited one.
            if (BillStatus == ClsPub.Enum_BillStatus.sbsAdd)
            {
                success = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                success = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (success)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the new bill's HInterID so Sub_ShowBill reloads the
                // stored version, including detail rows, in browse mode.
                if (BillStatus == ClsPub.Enum_BillStatus.sbsAdd)
                {
                    BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.sbsEdit)
                {
                    // After an edit, the screen is not reloaded. Sub_OperStatus only locks it in
                    // browse mode.
                    BillStatus = ClsPub.Enum_BillStatus.sbsBrowser;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the mode is unchanged, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds grdMain with 26 columns. It sets Chinese headers for the visible ones, hides
        /// ID, unit and source columns, and hands the column lists to oSumGrid.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 26;
            // Passes the form name plus "grdMain" to Xt_BaseBillFun, which keeps this grid's setup
            // separate from grdSub's.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name + "grdMain");
            grdMain.AllowUserToResizeRows = true;
            grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            grdMain.ColumnHeadersHeight = 20;

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterNameCol].HeaderText = "品名";
            grdMain.Columns[HMaterModelCol].HeaderText = "型号";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HDisposeCol].HeaderText = "后处理";
            grdMain.Columns[HQtyCol].HeaderText = "长度/规格（m）";

            grdMain.Columns[HSecQtyCol].HeaderText = "数量(根)";
            grdMain.Columns[HOtherQtyCol].HeaderText = "总数（m）";
            

            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HTypeCol].HeaderText = "类型";

            // Hidden columns still hold values. Sub_SaveBill reads the IDs and source fields from
            // them.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HMaterNumberCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HUnitNumberCol].Visible = false;
            grdMain.Columns[HUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;

            string sLastCol;
            string sLastSum;
            // With the constants above, sLastCol is "3,7,11,16,17,18" and sLastSum is "11,16,17",
            // the length, piece count and total-metre columns.
            sLastCol = HMaterNumberCol + "," +
                        HUnitNumberCol + "," +
                        HQtyCol + "," +
                        HSecQtyCol + "," +
                        HOtherQtyCol + "," +
                        HRemarkCol;
            sLastSum = HQtyCol + "," +
                       HSecQtyCol + "," +
                       HOtherQtyCol;

            Xt_BaseBillFun.initGridLast(sLastCol, sLastSum, oSumGrid);
        }

        /// <summary>
        /// Builds grdSub the same way as grdMain. Fewer columns are visible: name, model, colour,
        /// quantity, remark and type.
        /// </summary>
        private void initGrid_Sub()
        {
            grdSub.ColumnCount = 26;
            Xt_BaseBillFun.initGridFst(grdSub, this.Name + "grdSub");
            grdSub.AllowUserToResizeRows = true;
            grdSub.ColumnHeadersHeight = 20;
            // The second assignment wins, so rows in grdSub cannot be resized while grdMain's can.
            this.grdSub.AllowUserToResizeRows = false;
            grdSub.Columns[HSubSnoCol].HeaderText = "序号";
            grdSub.Columns[HSubMaterNameCol].HeaderText = "名称";
            grdSub.Columns[HSubMaterModelCol].HeaderText = "型号";
            grdSub.Columns[HSubColorCol].HeaderText = "颜色";
            grdSub.Columns[HSubOtherQtyCol].HeaderText = "数量";
            grdSub.Columns[HSubRemarkCol].HeaderText = "备注";
            grdSub.Columns[HSubTypeCol].HeaderText = "类型";

            grdSub.Columns[HSubTagCol].Visible = false;
            grdSub.Columns[HSubMaterIDCol].Visible = false;
            grdSub.Columns[HSubMaterNumberCol].Visible = false;
            grdSub.Columns[HSubUnitIDCol].Visible = false;
            grdSub.Columns[HSubUnitNumberCol].Visible = false;
            grdSub.Columns[HSubUnitNameCol].Visible = false;
            // Dispose, length and piece-count columns are hidden here. Accessories show only the
            // total-quantity column under the heading for quantity.
            grdSub.Columns[HSubDisposeCol].Visible = false;
            grdSub.Columns[HSubQtyCol].Visible = false;
            grdSub.Columns[HSubSecUnitIDCol].Visible = false;
            grdSub.Columns[HSubSecUnitNumberCol].Visible = false;
            grdSub.Columns[HSubSecUnitNameCol].Visible = false;
            grdSub.Columns[HSubSecUnitRateCol].Visible = false;
            grdSub.Columns[HSubSecQtyCol].Visible = false;
            grdSub.Columns[HSubRelationQtyCol].Visible = false;
            grdSub.Columns[HSubRelationMoneyCol].Visible = false;
            grdSub.Columns[HSubSourceInterIDCol].Visible = false;
            grdSub.Columns[HSubSourceEntryIDCol].Visible = false;
            grdSub.Columns[HSubSourceBillTypeCol].Visible = false;
            grdSub.Columns[HSubSourceBillNoCol].Visible = false;

            string sLastCol;
            string sLastSum;
            // Same lists as grdMain: "3,7,11,16,17,18" and "11,16,17", because the HSub indexes
            // match.
            sLastCol = HSubMaterNumberCol + "," +
                        HSubUnitNumberCol + "," +
                        HSubQtyCol + "," +
                        HSubSecQtyCol + "," +
                        HSubOtherQtyCol + "," +
                        HSubRemarkCol;
            sLastSum = HSubQtyCol + "," +
                       HSubSecQtyCol + "," +
                       HSubOtherQtyCol;

            Xt_BaseBillFun.initGridLast(sLastCol, sLastSum, oSumGrid2);
        }
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Returns false for the row-number column. For any other column it marks the row with "*"
        /// and clears oSumGrid's edit flag.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int i = oCell.Row;//得到当前行
            int j = oCell.Col;//得到当前列
            if (j == HSnoCol)
            {
                return false;
            }
     
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// A grdMain row counts as empty when its material ID cell is null or blank. Sub_AllowSave
        /// and Sub_SaveBill use the same rule.
        /// </summary>
        private bool IsNullRow(int Row)//如果行是空的
        {
            if (ClsPub.isStrNull(grdMain.Rows[Row].Cells[HMaterIDCol].Value) == "")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same empty-row rule for grdSub, using the accessory material ID column.
        /// </summary>
        private bool IsNullRow_Sub(int Row)//如果行是空的
        {
            if (ClsPub.isStrNull(grdSub.Rows[Row].Cells[HSubMaterIDCol].Value) == "")
            {
                return true;
            }
            return false;
        }
        private bool CheckGridRow(int Row)
        {
            Cell mCell = new Cell();
            int i = 0;
            for (i = 0; i < grdMain.ColumnCount; i++)//grdMain.ColumnCount为grdMain的列数
            {
                mCell.Row = Row;
                mCell.Col = i;
            }
            return true;
        }
        /// <summary>
        /// Handles keys from a grdMain cell editor. Only F7, key code 118, does anything: on the
        /// material code, unit code or secondary unit code column it opens the matching picker and
        /// writes the choice into the row.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsA3_Material_View m_frm = new ClsA3_Material_View();
            ClsA3_Unit_View u_frm = new ClsA3_Unit_View();

            // Lookups are blocked in browse mode. In edit mode the sum helper is flagged as
            // editing before the picker opens.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118://F7
                    switch (sCol)
                    {
                        case HMaterNumberCol://物料代码
                            m_frm.WherePart = "";
                            if (m_frm.RefreshView() == true)
                            {
                                // The chosen code is confirmed again by number before the row is
                                // filled.
                                if (m_frm.GetInfoByNumber(m_frm.oModel.HNumber))
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = m_frm.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = m_frm.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = m_frm.oModel.HName;
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = m_frm.omodel.HModel;
                                    // Rows filled through this lookup are typed as material, "材料".
                                    grdMain.Rows[sRow].Cells[HTypeCol].Value = "材料";
                                }
                                else
                                {
                                    // A failed or cancelled pick blanks the material ID, so the
                                    // row then counts as empty and Sub_SaveBill skips it.
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }
                            break;
                        case HUnitNumberCol://计量单位代码
                            u_frm.WherePart = "";
                            if (u_frm.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = u_frm.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = u_frm.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = u_frm.oModel.HName;
                            }
                            else
                            {
                                // A cancelled unit pick writes numeric 0 into the ID, not an empty
                                // string. That saves as unit 0 and does not empty the row.
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol://辅助计量单位
                            u_frm.WherePart = "";
                            if (u_frm.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = u_frm.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = u_frm.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = u_frm.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Accessory-grid counterpart of Sub_GridKey: the same F7 lookups, written into grdSub with
        /// the HSub columns and oSumGrid2.
        /// </summary>
        private void Sub_GridKeySub(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsA3_Material_View m_frm = new ClsA3_Material_View();           
            ClsA3_Unit_View u_frm = new ClsA3_Unit_View();


            if (!grdStatus) return;
            oSumGrid2.EditStatus = true;
            switch (sKeyCode)
            {
                case 118://F7
                    switch (sCol)
                    {
                        case HSubMaterNumberCol://物料代码
                            m_frm.WherePart = "";
                            if (m_frm.RefreshView() == true)
                            {
                                if (m_frm.GetInfoByNumber(m_frm.oModel.HNumber))
                                {
                                    grdSub.Rows[sRow].Cells[HSubMaterIDCol].Value = m_frm.oModel.HItemID.ToString();
                                    grdSub.Rows[sRow].Cells[HSubMaterNumberCol].Value = m_frm.oModel.HNumber;
                                    grdSub.Rows[sRow].Cells[HSubMaterNameCol].Value = m_frm.oModel.HName;
                                    grdSub.Rows[sRow].Cells[HSubMaterModelCol].Value = m_frm.omodel.HModel;
                                    // Rows filled through this lookup are typed as accessory,
                                    // "配件".
                                    grdSub.Rows[sRow].Cells[HSubTypeCol].Value = "配件";
                                }
                                else
                                {
                                    grdSub.Rows[sRow].Cells[HSubMaterIDCol].Value = "";
                                    grdSub.Rows[sRow].Cells[HSubMaterNumberCol].Value = "";
                                    grdSub.Rows[sRow].Cells[HSubMaterNameCol].Value = "";
                                    grdSub.Rows[sRow].Cells[HSubMaterModelCol].Value = "";
                                }
                            }
                            else
                            {
                                grdSub.Rows[sRow].Cells[HSubMaterIDCol].Value = "";
                                grdSub.Rows[sRow].Cells[HSubMaterNumberCol].Value = "";
                                grdSub.Rows[sRow].Cells[HSubMaterNameCol].Value = "";
                                grdSub.Rows[sRow].Cells[HSubMaterModelCol].Value = "";
                            }
                            break;
                        case HSubUnitNumberCol://计量单位代码
                            u_frm.WherePart = "";
                            if (u_frm.RefreshView() == true)
                            {
                                grdSub.Rows[sRow].Cells[HSubUnitIDCol].Value = u_frm.oModel.HItemID.ToString();
                                grdSub.Rows[sRow].Cells[HSubUnitNumberCol].Value = u_frm.oModel.HNumber;
                                grdSub.Rows[sRow].Cells[HSubUnitNameCol].Value = u_frm.oModel.HName;
                            }
                            else
                            {
                                grdSub.Rows[sRow].Cells[HSubUnitIDCol].Value = 0;
                                grdSub.Rows[sRow].Cells[HSubUnitNumberCol].Value = "";
                                grdSub.Rows[sRow].Cells[HSubUnitNameCol].Value = "";
                            }
                            break;
                        case HSubSecUnitNumberCol://辅助计量单位
                            u_frm.WherePart = "";
                            if (u_frm.RefreshView() == true)
                            {
                                grdSub.Rows[sRow].Cells[HSubSecUnitIDCol].Value = u_frm.oModel.HItemID.ToString();
                                grdSub.Rows[sRow].Cells[HSubSecUnitNumberCol].Value = u_frm.oModel.HNumber;
                                grdSub.Rows[sRow].Cells[HSubSecUnitNameCol].Value = u_frm.oModel.HName;
                            }
                            else
                            {
                                grdSub.Rows[sRow].Cells[HSubSecUnitIDCol].Value = 0;
                                grdSub.Rows[sRow].Cells[HSubSecUnitNumberCol].Value = "";
                                grdSub.Rows[sRow].Cells[HSubSecUnitNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// This button sits beside the accessory field ("选配件"). It opens the order-line picker and
        /// replaces grdSub's rows with the lines chosen.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Xs_SeOrderBill mod = new Cls_S_Xs_SeOrderBill();
            // A blank condition string is passed to Refresh_A3, so the picker applies no extra
            // filter from this form.
            string sSql = "  ";
            if (mod.Refresh_A3(sSql))
            {
                FillSelectData(mod.oBillSelectColl2);
            }
        }
        /// <summary>
        /// Rebuilds grdSub, then adds one row for each selected line of type "A3_Order". Each row
        /// is filled from the order-list view by that line's main and sub IDs.
        /// </summary>
        private void FillSelectData(List<BillSelect_A3> oList)
        {
            DataSet oSet;
            ClsCN m_Cn = new ClsCN();

            // Changelock stays on while rows are written and is released before the total row is
            // recalculated.
            oSumGrid2.Changelock = true;
            // Rebuilding the grid first means earlier accessory rows are dropped, not appended to.
            initGrid_Sub();
            int i;
            i = -1;

            foreach (BillSelect_A3 mSelect in oList)
            {
                i++;
                if (mSelect.BillType == "A3_Order")
                {
                    grdSub.Rows.Add();
                    grdSub.Rows[i].Cells[HSubTagCol].Value = "*";
                    // Single quotes in the IDs are doubled before being placed inside the quoted
                    // SQL literals.
                    oSet = m_Cn.RunProcReturn("select * from h_v_Xs_SeOrderBillList_A3 where hmainid='" + ClsPub.isStrNull(mSelect.BillMainID).Replace("'", "''") + "' and hsubid='" + ClsPub.isStrNull(mSelect.BillSubID).Replace("'", "''") + "'", "h_v_Xs_SeOrderBillList_A3");
                    Sub_WriteInForm(oSet.Tables[0], i);
                }

            }
            oSumGrid2.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
        }

        /// <summary>
        /// Material-grid version of FillSelectData, used by the button beside the material field
        /// ("选材料"). It rebuilds grdMain and fills it through Sub_WriteInForm1.
        /// </summary>
        private void FillSelectData1(List<BillSelect_A3> oList)
        {
            DataSet oSet;
            ClsCN m_Cn = new ClsCN();

            oSumGrid.Changelock = true;
            initGrid();
            int i;
            i = -1;

            foreach (BillSelect_A3 mSelect in oList)
            {
                i++;
                if (mSelect.BillType == "A3_Order")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oSet = m_Cn.RunProcReturn("select * from h_v_Xs_SeOrderBillList_A3 where hmainid='" + ClsPub.isStrNull(mSelect.BillMainID).Replace("'", "''") + "' and hsubid='" + ClsPub.isStrNull(mSelect.BillSubID).Replace("'", "''") + "'", "h_v_Xs_SeOrderBillList_A3");
                    Sub_WriteInForm1(oSet.Tables[0], i);
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies the first row of an order-line query into header fields and into grdMain row i.
        /// The table must hold at least one row, or Rows[0] throws.
        /// </summary>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {
            // Header fields are overwritten for every selected line, so with several lines the
            // last one's customer, address and numbers remain.
            txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["hcusid"].ToString();
            txtHAddress.Text = oTable.Rows[0]["交货地址"].ToString();
            txtHInnerBillNo.Text = oTable.Rows[0]["内部编号"].ToString();
            // The order's bill number goes into the read-only box labelled as order number. It is
            // also stored per row as the source bill number.
            txtHExplanation.Text = oTable.Rows[0]["单据号"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HDisposeCol].Value = ClsPub.isStrNull(oTable.Rows[0]["后处理方式"]);
            grdMain.Rows[i].Cells[HColorCol].Value = ClsPub.isStrNull(oTable.Rows[0]["颜色"]);
            // Quantities are converted with ClsPub.isDoule, so a null or non-numeric value lands
            // as a number, not as text.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["长度规格"]);
           
            grdMain.Rows[i].Cells[HSecQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["根数"]);
            grdMain.Rows[i].Cells[HOtherQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["辅助数量"]);
            // Source main and sub IDs are kept so Sub_SaveBill can store the link to the order
            // line; the source bill type is left blank.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "";
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HTypeCol].Value = "材料";




        }

        /// <summary>
        /// Accessory version of Sub_WriteInForm1. It sets the same header fields, but per row only
        /// colour and the order's total quantity, which goes into the total column.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["hcusid"].ToString();
            txtHAddress.Text = oTable.Rows[0]["交货地址"].ToString();
            txtHInnerBillNo.Text = oTable.Rows[0]["内部编号"].ToString();
            txtHExplanation.Text = oTable.Rows[0]["单据号"].ToString();

            grdSub.Rows[i].Cells[HSubTagCol].Value = "*";
            grdSub.Rows[i].Cells[HSubMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdSub.Rows[i].Cells[HSubMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdSub.Rows[i].Cells[HSubMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdSub.Rows[i].Cells[HSubMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdSub.Rows[i].Cells[HSubUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdSub.Rows[i].Cells[HSubUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdSub.Rows[i].Cells[HSubUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdSub.Rows[i].Cells[HSubColorCol].Value = ClsPub.isStrNull(oTable.Rows[0]["颜色"]);
            grdSub.Rows[i].Cells[HSubOtherQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["总数"]);
            grdSub.Rows[i].Cells[HSubSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdSub.Rows[i].Cells[HSubSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdSub.Rows[i].Cells[HSubSourceBillTypeCol].Value = "";
            grdSub.Rows[i].Cells[HSubSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdSub.Rows[i].Cells[HSubTypeCol].Value = "配件";
        }
        /// <summary>
        /// Asks Xt_BaseBillFun.AllowEdit with the mode flag, the sum helper and the column. The
        /// edit is cancelled whenever that call returns true.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Refreshes totals after an edit and detaches the F7 handler, so the editor does not keep
        /// calling Sub_GridKey when it is reused.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // A new delegate to the same method on the same form compares equal, so this
                // removes the handler attached in EditingControlShowing.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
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
        /// Runs whenever a text cell editor appears in grdMain and stores it in the shared field
        /// before hooking KeyDown.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                 
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
        }
        /// <summary>
        /// Passes the pressed key and the current cell position on to Sub_GridKey, which ignores
        /// every key except F7.
        /// </summary>
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);   
        }
        private void grdMain_RowHeadersWidthChanged(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Recalculates grdSum and then refreshes the current-row display during scrolling.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Lets the user pick a print template for this module. A report is built and previewed
        /// only when the picker returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.sOk)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills the report's header fields from the controls on screen, not from BillOld, so
        /// unsaved edits are printed as shown.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // The bill number fills both the order-number field and the bill-number field.
            Report.FieldByName("订单号").AsString = txtHBillNo.Text;
            // Dates are passed as full DateTime strings, including the time part.
            Report.FieldByName("下单日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("申请日期").AsString = dtpHRequstDate.Value.ToString();
            Report.FieldByName("交货日期").AsString = dtpHConsignDate.Value.ToString();

            Report.FieldByName("产品需求单号").AsString = txtHBillNo.Text;
            Report.FieldByName("发放部门").AsString = txtHReceDept.Text;
            Report.FieldByName("申请部门").AsString = txtHDeptID.Text;


            
            Report.FieldByName("客户").AsString = txtHCusID.Text;
        
            Report.FieldByName("技术要求").AsString = txtHArtNeed.Text;
            Report.FieldByName("安装手册要求").AsString = txtHSettingNeed.Text;
            Report.FieldByName("包装要求").AsString = txtHPackNeed.Text;
            // The brand checkbox prints as "是" when checked and "否" when not.
            if (chkHLogo.Checked)
            {
                Report.FieldByName("含品牌").AsString = "是";
            }
            else
            {
                Report.FieldByName("含品牌").AsString = "否";
            }
            Report.FieldByName("发货地址").AsString = txtHAddress.Text;
   
            Report.FieldByName("提货方式").AsString = cmbHCarryWay.Text;
            Report.FieldByName("联系人").AsString = txtHLinkManID.Text;
            Report.FieldByName("电话").AsString = txtHLinkPhone.Text;
 
            // The four sign-off names come from the footer labels filled by the review sheet in
            // Sub_ShowBill.
            Report.FieldByName("销售员").AsString = txtHManager.Text;
            Report.FieldByName("财务").AsString = txtHAccManager.Text;
            Report.FieldByName("总经理").AsString = txtHLstManager.Text;
            Report.FieldByName("生管员").AsString = txtHProdMan.Text;



        }
        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each preview gets a new report object loaded from the chosen file, with both record
            // callbacks hooked to this form.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Detail records come from grdMain only, so accessory rows in grdSub are not part of the
        /// report.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            DataTable oTable = new DataTable();
            BLL.Utility.FillRecordToReport(Report, grdMain, oTable,2);
        }

        /// <summary>
        /// Contact picker: on OK it sets the name and ID. On cancel it blanks the name, and
        /// txtHLinkManID_TextChanged handles the Tag.
        /// </summary>
        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            ClsCrm_LinkManBill_View g_frm = new ClsCrm_LinkManBill_View();
            if (g_frm.RefreshView())
            {
                txtHLinkManID.Text = g_frm.oModel.HName;
                txtHLinkManID.Tag = g_frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text = "";
            }
        }

        /// <summary>
        /// Delegates to ClsPub_BLL.Sub_ClearText. Unlike the department and customer boxes, no Tag
        /// reset is written here.
        /// </summary>
        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        /// <summary>
        /// Salesperson picker. Setting Text to empty on cancel triggers the handler wired to
        /// txtHEmpID, which resets the Tag to "0".
        /// </summary>
        private void cmdHManager_Click(object sender, EventArgs e)
        {
            ClsA3_Employee_View m_frm = new ClsA3_Employee_View();
            if (m_frm.RefreshView())
            {
                txtHEmpID.Text= m_frm.oModel.HName;
                txtHEmpID.Tag = m_frm.oModel.HItemID.ToString();
                txtHEmpNumber.Text = m_frm.oModel.HNumber;
            }
            else
            {
                txtHEmpID.Text =  "";
                txtHEmpNumber.Text =  "";
            }
        }

        /// <summary>
        /// Wired to txtHEmpID in the designer. An empty or blank name resets the ID Tag to "0" and
        /// clears the salesperson code.
        /// </summary>
        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            if(txtHEmpID.Text.Trim()=="")
            {
                txtHEmpID.Tag = "0";
                txtHEmpNumber.Text="";
            }
        }

        /// <summary>
        /// Requesting-department picker. Text is set before Tag, and a non-empty text leaves the
        /// Tag to the next line.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsA3_Department_View m_frm = new ClsA3_Department_View();
            if (m_frm.RefreshView())
            {
                txtHDeptID.Text = m_frm.oModel.HName;
                txtHDeptID.Tag = m_frm.oModel.HItemID.ToString();
                txtHDeptNumber.Text = m_frm.oModel.HNumber;
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }

        /// <summary>
        /// When the name is blanked, the Tag drops to "0" and the code is cleared. Sub_AllowSave
        /// then rejects the empty text.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }

        /// <summary>
        /// Customer picker, same pattern; its controls may be hidden by the right check in the Load
        /// handler.
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            ClsA3_Customer_View m_frm = new ClsA3_Customer_View();
            if (m_frm.RefreshView())
            {
                txtHCusID.Text = m_frm.oModel.HName;
                txtHCusID.Tag = m_frm.oModel.HItemID.ToString();
                txtHCusNumber.Text = m_frm.oModel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
                txtHCusNumber.Text = "";
            }
        }

        /// <summary>
        /// Issuing-department picker. It fills txtHReceDept, its Tag and the code box beside it.
        /// </summary>
        private void cmdHReceDept_Click(object sender, EventArgs e)
        {
            ClsA3_Department_View m_frm = new ClsA3_Department_View();
            if (m_frm.RefreshView())
            {
               txtHReceDept.Text = m_frm.oModel.HName;
               txtHReceDept.Tag = m_frm.oModel.HItemID.ToString();
                txtHReceDeptNumber.Text = m_frm.oModel.HNumber;
            }
            else
            {
                txtHReceDept.Text ="";
                txtHReceDeptNumber.Text ="";
            }
        }

        private void txtHReceDept_TextChanged(object sender, EventArgs e)
        {
            if (txtHReceDept.Text.Trim() == "")
            {
                txtHReceDept.Tag = "0";
                txtHReceDeptNumber.Text = "";
            }
        }

        /// <summary>
        /// Same total refresh and current-row display as grdMain_Scroll, applied to grdSub through
        /// oSumGrid2.
        /// </summary>
        private void grdSub_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
            oSumGrid2.DisplayCurRow();
        }

        /// <summary>
        /// Same AllowEdit test as grdMain_CellBeginEdit, using oSumGrid2.
        /// </summary>
        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdSub.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid2, sCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Detaches the accessory F7 handler from the shared editor and clears the field after
        /// totals are refreshed.
        /// </summary>
        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown2);
                EditingControl = null;
            }
        }

        private void grdSub_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
            if (!CheckGridRow(oSumGrid2.OldCell.Row))
            {
            }
        }

        private void grdSub_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
        }

        /// <summary>
        /// Stores grdSub's text editor in the shared field and hooks EditingControl_KeyDown2, so F7
        /// in this grid goes to Sub_GridKeySub.
        /// </summary>
        private void grdSub_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdSub.CurrentCell != null)
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;

                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown2);
                }
        }
        /// <summary>
        /// Forwards the key and grdSub's current cell to Sub_GridKeySub.
        /// </summary>
        void EditingControl_KeyDown2(object sender, KeyEventArgs e)
        {
            Sub_GridKeySub(e.KeyValue, grdSub.CurrentRow.Index, grdSub.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdSub_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid2);
        }

        /// <summary>
        /// Material counterpart of cmdSourceBillNo_Click: same picker and blank filter, but the
        /// chosen lines replace grdMain's rows through FillSelectData1.
        /// </summary>
        private void cmdSourceBillNo1_Click(object sender, EventArgs e)
        {
            Cls_S_Xs_SeOrderBill mod = new Cls_S_Xs_SeOrderBill();
            string sSql = "  ";
            if (mod.Refresh_A3(sSql))
            {
                FillSelectData1(mod.oBillSelectColl2);
            }
        }
    }
}
