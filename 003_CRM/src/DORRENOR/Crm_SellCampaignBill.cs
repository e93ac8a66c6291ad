/*
 * Drives an editor for one campaign bill at a time: a header of campaign fields in gbUp and a
 * detail grid of target customers and contacts. Toolbar buttons forward to Sub_ methods that add,
 * edit, save, delete, check, close, void and page through stored bills. BillOld holds the bill
 * being viewed and is reloaded by its HInterID in Sub_ShowBill, while BillNew is rebuilt from the
 * controls on each save. BillStatus is the shared mode: Sub_OperStatus reads it to enable buttons
 * and inputs and to set grdStatus, which gates grid editing and F7 lookups. The first timer tick
 * after load chooses between showing BillOld and starting a new bill. Preview and print load a
 * chosen template into a GridppReport that reads header values from the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using grproLib;
using System.Collections.Generic;
using Pub_Class;
using BLL;
using Model;
using Enum_BillStatus = Pub_Class.ClsPub.Enum_BillStatus;
using Enum_OKTag = Pub_Class.ClsPub.Enum_OKTag;

namespace DORRENOR
{
    public partial class Crm_SellCampaignBill : Form
    {
        #region ...变量定义...
        /// <summary>
        /// Column indexes of grdMain. initGrid creates 18 columns (0 to 17) and sets their headers
        /// by literal index, so renumbering a constant also needs the matching header line changed.
        /// They are const so Sub_GridKey can use them as case labels.
        /// </summary>
        public const Int16 HTagCol =  0;//标记列
        public const Int16 HSnoCol =  1;//序号
        public const Int16 HEntryIDCol =  2;//子内码
        /// <summary>
        /// The ID columns 3 and 5 are hidden by initGrid. F7 in the visible name columns 4 and 6
        /// writes both the ID and the name.
        /// </summary>
        public const Int16 HCusIDCol =  3;//目标客户ID
        public const Int16 HCusNameCol =  4;//目标客户
        public const Int16 HEmpIDCol =  5;//联系人ID
        public const Int16 HEmpNameCol =  6;//联系人
        public const Int16 HNoteCol =  7;//活动内容
        public const Int16 HRemarkCol =  8;//备注
        public const Int16 HSourceInterIDCol =  9;//源单主内码
        public const Int16 HSourceEntryIDCol =  10;//源单子内码
        public const Int16 HSourceBillNoCol =  11;//源单单号
        public const Int16 HSourceBillTypeCol =  12;//源单类型
        public const Int16 HRelationQtyCol =  13;//关联数量
        public const Int16 HRelationMoneyCol =  14;//关联金额
        public const Int16 HCloseManCol =  15;//行关闭人
        public const Int16 HEntryCloseDateCol =  16;//关闭时间
        public const Int16 HCloseTypeCol =  17;//手工关闭

        #region ...结构变量...
        /// <summary>
        /// Replaced in Sub_SaveBill and Sub_AddBill. On save it takes the header and detail rows
        /// from the controls and runs AddBill or ModifyBill.
        /// </summary>
        public DAL.ClsCrm_SellCampaignBill BillNew = new DAL.ClsCrm_SellCampaignBill();//新单据实例
        /// <summary>
        /// The bill on screen. Its omodel.HInterID is the key passed to every check, close, void
        /// and delete call, and Sub_ShowBill reloads it by that key before display.
        /// </summary>
        public DAL.ClsCrm_SellCampaignBill BillOld = new DAL.ClsCrm_SellCampaignBill();//老单据实例
        #endregion ...结构变量

        #region ...类实体定义...
        /// <summary>
        /// Ties grdMain to the total row grdSum. Its grid links and number column are set only in
        /// the Load handler. Sub_ShowBill toggles its Changelock, and the grid key code toggles its
        /// EditStatus.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//声明合计行网格

        private FrmMonthCalendar oSelectDate = new FrmMonthCalendar();
        #endregion ...类实体定义...

        /// <summary>
        /// Set true after each successful save, check, uncheck, close, restore, void and unvoid,
        /// and on both outcomes of a delete.
        /// </summary>
        public bool BillChange;//单据是否修改标志
        /// <summary>
        /// Read by Sub_OperStatus and timer1_Tick. BillShowOld views a stored bill, and BillAddNew
        /// and BillModify open the inputs. Sub_SaveBill treats BillAddFrom like BillModify by
        /// keeping the old HInterID.
        /// </summary>
        public Enum_BillStatus BillStatus;//编辑状态
        /// <summary>
        /// Passed as sBillName, with ModCaption as sBillModel, to the template dialog before
        /// preview, print and template setup.
        /// </summary>
        public const String ModName = "4015";//功能名称
        public const String ModCaption = "营销活动";//窗口标题
        public const String ModRightName = "Crm_SellCampaignBill"; //模块权限
        /// <summary>
        /// Right names are checked through ClsPub.Security_Log. Edit guards edit and delete, Check
        /// guards check and uncheck, Close guards close and restore, and Delete guards void and
        /// unvoid.
        /// </summary>
        public const String ModRightNameEdit = "Crm_SellCampaignBill_Edit"; //模块权限
        public const String ModRightNameCheck = "Crm_SellCampaignBill_Check"; //模块权限
        public const String ModRightNameClose = "Crm_SellCampaignBill_Close"; //模块权限
        public const String ModRightNameDelete = "Crm_SellCampaignBill_Delete"; //模块权限
        public const String ModRightNameMoney = "Crm_SellCampaignBill_Money"; //模块权限
        public const String ModRightNameQty = "Crm_SellCampaignBill_Qty"; //模块权限

        public long KeyID = 0;//关键字ID
        /// <summary>
        /// True only in BillAddNew and BillModify, as set in Sub_OperStatus. While it is false,
        /// Sub_GridKey and grdMain_CellLeave return at once. It is also handed to AllowEdit when a
        /// cell edit starts.
        /// </summary>
        public bool grdStatus = false;//表格状态
        /// <summary>
        /// The text box the grid is editing with. KeyDown is attached when the editor is shown and
        /// detached at cell end edit, so each edit session adds and removes one handler.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;//表格编辑控件
        /// <summary>
        /// Recreated by Sub_SetReport for every preview or print. Its header callback reads the
        /// current controls.
        /// </summary>
        private GridppReport Report;//报表
        #endregion ...变量定义...

        public Crm_SellCampaignBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header inputs through the shared helper, shows the current user as maker,
        /// blanks the other nine audit labels and rebuilds the detail grid. It does not touch
        /// BillNew, BillOld or BillStatus.
        /// </summary>
        public void Sub_ClearBill()//单据清空
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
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

        #region ...操作事件...
        /// <summary>
        /// Puts the shown bill into BillModify after a chain of guards. Each guard shows a message
        /// and returns on failure: the edit right, a fresh reload of BillOld by HInterID, an empty
        /// checker, HBillStatus at most 1, and the shared Fun_AllowEditBill rule.
        /// </summary>
        private void Sub_EditBill()//修改单据
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;
            string sErr = "";
            // The tests below read the reloaded stored state, not the values on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A nonempty HChecker from the reload marks the bill as checked. A checked bill has to
            // be unchecked before it can be edited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // An HBillStatus above 1 blocks editing, while 0 and 1 pass.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许修改", "提示");
                return;
            }

            // The mode must be set before Sub_OperStatus, which reads it to open the inputs and
            // enable save and abandon.
            BillStatus = Enum_BillStatus.BillModify;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;//修改人
            // The bill number is locked while modifying. Only Sub_AddBill and Sub_CopyBill unlock
            // it.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the shown bill under the same guards as editing, plus a confirmation, then moves
        /// to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()//删除单据
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许删除", "提示");
                return;
            }
            // Nothing is deleted unless the user confirms with OK.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh instance replaces the deleted bill. Sub_Next, then Sub_Prev, search
                    // from the number still in txtHBillNo. If neither leaves a nonzero HInterID,
                    // the form is blanked with Sub_ClearBill.
                    BillOld = new DAL.ClsCrm_SellCampaignBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Set after the navigation calls, so the toolbar shows view mode even when the
                    // form was only cleared.
                    BillStatus = Enum_BillStatus.BillShowOld;//预览状态
                    Sub_OperStatus();
                }
            }
        }

        #endregion ...操作事件...

        #region ...表体操作...

        /// <summary>
        /// Stores grdMain's column layout under the form name. FormClosing does the same on every
        /// close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)//保存表体列位置
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)//增行
        {
            // Row insert and delete are delegated to the shared helper with oSumGrid, which holds
            // both grdMain and grdSum.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)//删行
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)//列默认
        {
            // Restores the default column layout stored for this form name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        /// <summary>
        /// Acts only in BillAddNew or BillModify. After confirmation it jumps to the first stored
        /// bill via Sub_First, not back to the bill that was being edited, and it starts a new bill
        /// when none is stored.
        /// </summary>
        private void Sub_AbandonBill()//放弃单据
        {
            if (BillStatus == Enum_BillStatus.BillAddNew || BillStatus == Enum_BillStatus.BillModify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a grey one-pixel underline under each of the ten audit labels, from the label's
        /// left edge to its right edge at Top+Height. For example, txtHMaker at (104,14) sized
        /// 98x15 gets a line from (104,29) to (202,29).
        /// </summary>
        private void Crm_SellCampaignBill_Paint(object sender, PaintEventArgs e)//绘制横线
        {
            // Drawing goes to panel2's own surface, not e.Graphics, because the labels are
            // panel2's children and their Left and Top are relative to it.
            Graphics g = panel2.CreateGraphics();   
            Pen p = new Pen(Color.Gray);    
            p.Width = 1.0f;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top+txtHMaker.Height), new Point(txtHMaker.Left+txtHMaker.Width, txtHMaker.Top+txtHMaker.Height)); 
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

        /// <summary>
        /// Links oSumGrid to the detail and total grids and sets HSnoCol as its numbering column.
        /// Both captions come from ModCaption.
        /// </summary>
        private void Crm_SellCampaignBill_Load(object sender, EventArgs e)
        {
            
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Loads the first stored bill into a fresh BillOld and shows it. When no bill is stored,
        /// it falls through to Sub_AddBill.
        /// </summary>
        private void Sub_First()//定位最顶张单据
        {
            BillStatus = Enum_BillStatus.BillShowOld;//预览状态
            BillOld = new DAL.ClsCrm_SellCampaignBill();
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
        /// Steps back from the bill number currently in txtHBillNo and redraws only when an earlier
        /// bill is found.
        /// </summary>
        private void Sub_Prev()//上张单据
        {
            BillStatus = Enum_BillStatus.BillShowOld;//预览状态
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Steps forward from the number in txtHBillNo and redraws only when a later bill is found.
        /// </summary>
        private void Sub_Next()//下张单据
        {
            BillStatus = Enum_BillStatus.BillShowOld;//预览状态
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Replaces BillOld with a fresh instance and shows the last stored bill when one exists.
        /// </summary>
        private void Sub_Last()//定位最末张单据
        {
            BillStatus = Enum_BillStatus.BillShowOld;
            BillOld = new DAL.ClsCrm_SellCampaignBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        #region ...单据审核类...

        /// <summary>
        /// Checks the shown bill in order: the right, the shared Fun_AllowCheckBill rule, then
        /// CheckBill by HInterID. On success Sub_ShowBill reloads, so the checker label and toolbar
        /// show the new state.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverse of Sub_CheckBill under the same right, gated by Fun_AllowAbandonCheckBill.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region ...关闭类...
        /// <summary>
        /// Close and restore share the close right. Each reloads the bill on success so that
        /// Sub_OperStatus picks the closed or checked branch from the new labels.
        /// </summary>
        private void Sub_CloseBill()//关闭
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancel()//恢复
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region ...作废类...
        /// <summary>
        /// Void and unvoid share the delete right. After the reload, a nonempty void label makes
        /// Sub_OperStatus disable the editing and workflow buttons.
        /// </summary>
        private void Sub_Cancelltion()//作废
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCancelltion()//反作废
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region ...基本操作...
        /// <summary>
        /// Toolbar click handlers. Each one only forwards to the matching Sub_ method.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)//单据新增
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)//单据修改事件
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)//单据删除事件
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)//单据保存事件
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)//单据放弃
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)//审核
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)//反审核
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)//关闭
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)//恢复
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)//作废
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)//正常
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)//首张
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)//上张
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)//下张
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)//末张
        {
            Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)//退出
        {
            Close();
        }
        #endregion ...基本操作...

        #region set单据编辑控件状态
        /// <summary>
        /// Enables or disables the whole header group box and switches grdMain's background between
        /// ClsPub's edit and view colours. Grid editing itself is governed separately through
        /// grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)//录入框状态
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
        /// Turns the shown bill into a new unsaved one. The header and grid values stay, a new
        /// number is generated, and the audit labels are reset with the current user as maker.
        /// BillOld is left as it was, and Sub_SaveBill calls AddBill because the mode is
        /// BillAddNew.
        /// </summary>
        private void Sub_CopyBill()//复制单据
        {
            // The mode switch comes first so Sub_OperStatus enables the inputs. Unlike
            // Sub_AddBill, nothing is cleared.
            BillStatus = Enum_BillStatus.BillAddNew;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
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
        }
        #endregion

        //复制单据
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// One-shot start-up. The timer disables itself on the first tick, then shows BillOld if
        /// BillStatus is BillShowOld at that moment, and otherwise opens a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Enum_BillStatus.BillShowOld)
                Sub_ShowBill();
            else
                Sub_AddBill();
        }

        /// <summary>
        /// Forces BillStatus to BillAddNew and saves the grid column layout whenever the form
        /// closes.
        /// </summary>
        private void Crm_SellCampaignBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Enum_BillStatus.BillAddNew;//编辑状态
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Starts an empty bill. Both bill objects are replaced, the mode is switched before
        /// Sub_OperStatus, and the inputs and grid are cleared. A new number from CreateBillCode
        /// for BillNew.BillType then goes into the unlocked bill number box.
        /// </summary>
        private void Sub_AddBill()//单据新增
        {
            BillNew = new DAL.ClsCrm_SellCampaignBill();
            BillOld = new DAL.ClsCrm_SellCampaignBill();
            BillStatus = Enum_BillStatus.BillAddNew;//编辑状态
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text =  ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }

        #region ...单据按钮等状态...
        /// <summary>
        /// Sets the enabled state of the toolbar buttons, the header group and grdStatus from
        /// BillStatus. In view mode the audit labels decide: an empty checker means unchecked, a
        /// checker without a close man means checked, and otherwise the bill is closed. A nonempty
        /// void label then overrides all of these. Add and modify set identical states.
        /// </summary>
        public void Sub_OperStatus()//单据控件状态设置
        {
            switch (BillStatus)
            {
                case Enum_BillStatus.BillShowOld://预览老单据
                    {
                        yl.Enabled = true;
                        xz.Enabled = true;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        AddRow.Enabled = false;//增行
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;

                        sz.Enabled = true;
                        syz.Enabled = true;
                        xyz.Enabled = true;
                        mz.Enabled = true;

                        tc.Enabled = true;

                        fz.Enabled = true;

                        // These branches read the label texts that Sub_ShowBill has just filled,
                        // so this method has to run after the labels are set.
                        if (txtHChecker.Text.Trim() == "")//未审核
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
                        else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//已审核，未关闭
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are loaded from the Pic folder under ClsPub.AppPath
                            // each time the status is shown. Image.FromFile throws if the file is
                            // missing.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else//已关闭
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

                        // The void test runs after the check and close branches and disables the
                        // same buttons again. A voided bill therefore shows the void stamp
                        // whatever its check or close state.
                        if (txtHDeleteMan.Text.Trim() == "")//单据未作废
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
                        // View mode locks the header and the grid in every branch.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                        break;
                    }
                case Enum_BillStatus.BillAddNew://新增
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

                        tc.Enabled = true;//左边工具条的退出按钮Enable属性当时新增时设置为True,否则窗体内新增后无法退出
                        Sub_LrtextStatus(true);
                        grdStatus = true;

                        fz.Enabled = false;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
                case Enum_BillStatus.BillModify://修改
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

                        tc.Enabled = true;//左边工具条的退出按钮Enable属性当时新增时设置为True,否则窗体内新增后无法退出

                        Sub_LrtextStatus(true);
                        grdStatus = true;

                        fz.Enabled = false;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
            }
            #endregion
        }
        /// <summary>
        /// Reloads BillOld by its HInterID and shows it: header, audit labels, lines, toolbar.
        /// </summary>
        private void Sub_ShowBill()
        {
            // The reload uses the HInterID already in BillOld, so callers set or keep that id
            // first. A failed reload leaves the previous screen contents in place.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据显示失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            var m = BillOld.omodel;
            // Lookup views turn stored IDs back into names. Each picker box gets the name as Text
            // and the raw ID as Tag, and Sub_AllowSave and Sub_SaveBill read the Tag back.
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_SellType_View oSellType = new DAL.ClsGy_SellType_View();
            DAL.ClsGy_SellTool_View oSell = new DAL.ClsGy_SellTool_View();
            txtHBillNo.Text = m.HBillNo;
            dtpHDate.Value = m.HDate;
            // Text is set before Tag. The TextChanged handler resets Tag to "0" when the text is
            // blank, so an ID with no matching name still keeps its ID, written afterwards.
            txtHEmpID.Text = oEmp.GetInfoByID(m.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = m.HEmpID.ToString();
            txtHDeptID.Text = oDept.GetInfoByID(m.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = m.HDeptID.ToString();
            txtHSellTypeID.Text = oSellType.GetInfoByID(m.HSellTypeID) ? oSellType.omodel.HName : "";
            txtHSellTypeID.Tag = m.HSellTypeID.ToString();
            txtHSell.Text = oSell.GetInfoByID(m.HSell) ? oSell.omodel.HName : "";
            txtHSell.Tag = m.HSell.ToString();
            txtHName.Text = m.HName;
            txtHContext.Text = m.HContext;
            txtHNote.Text = m.HNote;
            txtHTarget.Text = m.HTarget;
            txtHDays.Text = m.HDays.ToString();
            cmbHCampaignStatus.Text = m.HCampaignStatus;
            dtpHPlanBegin.Value = m.HPlanBegin;
            dtpHPlanEnd.Value = m.HPlanEnd;
            dtpHRelBegin.Value = m.HRelBegin;
            dtpHRelEnd.Value = m.HRelEnd;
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
            // Changelock on oSumGrid is held for the whole grid fill and released before
            // SetSumGrid recomputes the total row.
            oSumGrid.Changelock = true;
            initGrid();
            int n = 0;
            // Rows are filled in detail order, and a row is appended whenever the index reaches
            // the last existing row. For example, with 1 row and 3 details: i=0 adds a row (2
            // rows), i=1 adds (3), i=2 adds (4). Rows 0 to 2 then hold data and row 3 stays empty.
            foreach (Model.ClsCrm_SellCampaignBillSub oSub in BillOld.DetailColl)
            {
                int i = n++; if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID;
                grdMain.Rows[i].Cells[HCusIDCol].Value = oSub.HCusID;
                // Names are looked up per row. An unknown ID shows an empty name while the ID cell
                // keeps the number.
                grdMain.Rows[i].Cells[HCusNameCol].Value = oCus.GetInfoByID(oSub.HCusID) ? oCus.omodel.HName : "";
                grdMain.Rows[i].Cells[HEmpIDCol].Value = oSub.HEmpID;
                grdMain.Rows[i].Cells[HEmpNameCol].Value = oEmp.GetInfoByID(oSub.HEmpID) ? oEmp.omodel.HName : "";
                grdMain.Rows[i].Cells[HNoteCol].Value = oSub.HNote;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The close time is shown only when the line has a close man. Otherwise the cell
                // is blank, and Sub_SaveBill reads it back through isDate.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HCloseMan == "" ? "" : oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType;
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The toolbar state is set last so its branches see the freshly loaded audit labels.
            Sub_OperStatus();
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made per call from the template path chosen in the dialog.
            // BeforePostRecord and FetchRecord are both attached to it.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        #region ...保存...
        /// <summary>
        /// Validates before saving. The person and department must have a nonzero ID in Tag, which
        /// is "0" whenever the box was cleared. The bill number must not already exist, and
        /// IsExistBillNo also receives BillStatus and BillOld's HInterID.
        /// </summary>
        private bool Sub_AllowSave()//保存前检查
        {
            #region ...数据效验
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("负责人没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))//效验单据号重复
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            #endregion

            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i)) break;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Builds BillNew from the controls and writes it. The order is validation, the id to keep,
        /// year and period from the date, the header fields, then the detail rows. AddBill or
        /// ModifyBill runs by mode, and success returns the form to view mode.
        /// </summary>
        private bool Sub_SaveBill()//单据保存  
        {
            #region ...保存前检查...
            Model.ClsCrm_SellCampaignBillSub oListMod = new Model.ClsCrm_SellCampaignBillSub();
            BillNew = new DAL.ClsCrm_SellCampaignBill();
            // Moving focus to the caption label takes it off grdMain and the header inputs before
            // their values are read.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            #endregion ...保存前检查

            // Modify and BillAddFrom reuse BillOld's HInterID. A new bill keeps the fresh
            // instance's id and is written with AddBill.
            if (BillStatus == Enum_BillStatus.BillModify)//处于编辑状态，InterID不变
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Enum_BillStatus.BillAddFrom)//处于下推状态
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            string sErr = "";
            int sYear = 0;
            int sPeriod = 0;
            // The bill date must map to an allowed year and period. The helper returns them by
            // ref, and a refusal stops the save with its message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref sYear, ref sPeriod, ref sErr))
            {
                MessageBox.Show(sErr, "提示");
                return false;
            }
            BillNew.omodel.HYear = sYear;
            BillNew.omodel.HPeriod = sPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // IDs come from the Tags set by the pickers, texts go through isStrNull, and the day
            // count goes through isLong on the typed text.
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HSellTypeID = ClsPub.isLong(txtHSellTypeID.Tag);
            BillNew.omodel.HSell = ClsPub.isLong(txtHSell.Tag);
            BillNew.omodel.HName = ClsPub.isStrNull(txtHName.Text);
            BillNew.omodel.HContext = ClsPub.isStrNull(txtHContext.Text);
            BillNew.omodel.HNote = ClsPub.isStrNull(txtHNote.Text);
            BillNew.omodel.HTarget = ClsPub.isStrNull(txtHTarget.Text);
            BillNew.omodel.HDays = ClsPub.isLong(txtHDays.Text);
            BillNew.omodel.HCampaignStatus = ClsPub.isStrNull(cmbHCampaignStatus.Text);
            BillNew.omodel.HPlanBegin = dtpHPlanBegin.Value;
            BillNew.omodel.HPlanEnd = dtpHPlanEnd.Value;
            BillNew.omodel.HRelBegin = dtpHRelBegin.Value;
            BillNew.omodel.HRelEnd = dtpHRelEnd.Value;

            BillNew.DetailColl = new List<Model.ClsCrm_SellCampaignBillSub>();
            #region ...表体列赋值...
            // Only rows with a nonzero contact ID are saved, so rows with just a customer are
            // dropped. HEntryID is the grid position plus one: saved rows from grid rows 0 and 2
            // get entry ids 1 and 3.
            for (int i = 0; i <= grdMain.RowCount-1;i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value) != 0)
                {
                    Model.ClsCrm_SellCampaignBillSub oListRow = new Model.ClsCrm_SellCampaignBillSub();
                    oListRow.HEntryID = i + 1;
                    oListRow.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oListRow.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oListRow.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oListRow.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oListRow.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oListRow.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oListRow.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oListRow.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oListRow.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oListRow.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oListRow.HEmpID = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value);
                    oListRow.HCusID = ClsPub.isLong(grdMain.Rows[i].Cells[HCusIDCol].Value);
                    oListRow.HNote = ClsPub.isStrNull(grdMain.Rows[i].Cells[HNoteCol].Value);
                    BillNew.DetailColl.Add(oListRow);
                }
            }
            #endregion
            // sCon holds the result of AddBill or ModifyBill. The failure reason shown below is
            // the text the DAL call wrote into ClsPub.sExeReturnInfo.
            bool sCon = false;
            if (BillStatus == Enum_BillStatus.BillAddNew)//新增单据
            {
                sCon = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                sCon = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (sCon)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // A new bill is reloaded through Sub_ShowBill using the HInterID held by BillNew
                // after AddBill. A modified bill only switches mode, leaving the screen as typed.
                if (BillStatus == Enum_BillStatus.BillAddNew)
                {
                    BillStatus = Enum_BillStatus.BillShowOld;//此状态编辑框变灰
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Enum_BillStatus.BillModify)
                {
                    BillStatus = Enum_BillStatus.BillShowOld;//此状态编辑框变灰
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the mode is left unchanged, so the inputs stay open and the user can
                // save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds grdMain with 18 columns through the shared helper, sets the headers by index,
        /// and hides the tag, entry and two ID columns. It then passes initGridLast the list
        /// "6,4,7,8", built from the contact, customer, note and remark constants, with "0" as the
        /// second list.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 18;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[5].HeaderText = "联系人ID";
            grdMain.Columns[6].HeaderText = "联系人";
            grdMain.Columns[3].HeaderText = "目标客户ID";
            grdMain.Columns[4].HeaderText = "目标客户";
            grdMain.Columns[7].HeaderText = "活动内容";
            grdMain.Columns[1].HeaderText = "序号";
            grdMain.Columns[8].HeaderText = "备注";
            grdMain.Columns[9].HeaderText = "源单主内码";
            grdMain.Columns[11].HeaderText = "源单单号";
            grdMain.Columns[10].HeaderText = "源单子内码";
            grdMain.Columns[12].HeaderText = "源单类型";
            grdMain.Columns[13].HeaderText = "关联数量";
            grdMain.Columns[14].HeaderText = "关联金额";
            grdMain.Columns[15].HeaderText = "行关闭人";
            grdMain.Columns[16].HeaderText = "关闭时间";
            grdMain.Columns[17].HeaderText = "手工关闭";
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            grdMain.Columns[HCusIDCol].Visible = false;
            string sCol;
            string sNoCol;
            sCol = HEmpNameCol.ToString() + ","
                 + HCusNameCol.ToString() + ","
                 + HNoteCol.ToString() + ","
                 + HRemarkCol.ToString();
            sNoCol = 0.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sCol, sNoCol, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {

        }

        /// <summary>
        /// Clears oSumGrid.EditStatus, which Sub_GridKey sets on each key while editing, and
        /// accepts the cell.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }

        #region ...GRIDKEY事件...
        /// <summary>
        /// Handles keys typed in a grid cell, but only while grdStatus is true, and every such key
        /// sets oSumGrid.EditStatus. F7 (key code 118) in the customer or contact name column opens
        /// the matching list. A choice writes the ID to the hidden column and the name to the
        /// visible one, while a cancel sets the ID to 0 and the name to empty.
        /// </summary>
        private void Sub_GridKey(int sKeyCode,int sRow,int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Customer_View oEmp1 = new DAL.ClsGy_Customer_View();
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;//设置编辑状态
            switch (sKeyCode)
            {
                case 118://F7
                    {
                        switch (sCol)
                        {
                            case HCusNameCol:
                                oEmp1.WherePart = "";
                                if (oEmp1.RefreshView())
                                {
                                    // oEdit.Text is also set because the open editor commits its
                                    // own text to the name cell when the edit ends.
                                    grdMain.Rows[sRow].Cells[HCusIDCol].Value = oEmp1.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HCusNameCol].Value = oEmp1.oModel.HName;
                                    oEdit.Text = oEmp1.oModel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HCusIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HCusNameCol].Value = "";
                                }
                                break;

                            case HEmpNameCol:
                                oEmp.WherePart = "";
                                // The contact is re-read by the chosen HItemID, and the row takes
                                // its ID and name from that lookup's omodel. If the re-read fails,
                                // the row is cleared as on a cancel.
                                if (oEmp.RefreshView())
                                {
                                    if (oEmp.GetInfoByID(oEmp.oModel.HItemID))
                                    {
                                        grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oEmp.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oEmp.omodel.HName;
                                        oEdit.Text = oEmp.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                                    }
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                                }
                                break;
                        }
                        break;
                    }
            }
        }
        #endregion
        
        private bool IsNullRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// Cancels the edit whenever AllowEdit returns true for grdStatus, oSumGrid and the current
        /// column. The column comes from CurrentCell rather than e.ColumnIndex.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Calls SetSumGrid and DisplayCurRow after each scroll. The same SetSumGrid refresh
        /// follows cell end edit, cell leave, and column width and row header width changes.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }



        /// <summary>
        /// Refreshes totals, then detaches the KeyDown handler attached in EditingControlShowing.
        /// DataGridView reuses its editing control, so without this each new edit would add another
        /// handler and one F7 press would run the lookup several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only in the edit modes, where grdStatus is true.
            if (!grdStatus) return;

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {

            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Attaches the key hook only to text-box editors, so F7 lookups work only in text columns.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                this.EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Passes the key, the current row and column, and the live editor to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #region ...报表打印...

        /// <summary>
        /// Lets the user pick a template for this module in Gy_OpenTmp and previews only when the
        /// dialog returns ClickOK. dy_Click does the same but prints.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = Crm_SellCampaignBill.ModName;
            oTmp.sBillModel = Crm_SellCampaignBill.ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == Enum_OKTag.ClickOK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
            
        }

        /// <summary>
        /// Called by the report before it posts a record. It fills four header fields from the
        /// controls' visible text, so the department and person print as names, not IDs.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString(); ;
            Report.FieldByName("申请部门").AsString = txtHDeptID.Text;
            Report.FieldByName("申请人").AsString = txtHEmpID.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            
        }

        /// <summary>
        /// Opens the template dialog for this module without previewing or printing.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = Crm_SellCampaignBill.ModName;
            oTmp.sBillModel = Crm_SellCampaignBill.ModCaption;
            oTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = Crm_SellCampaignBill.ModName;
            oTmp.sBillModel = Crm_SellCampaignBill.ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == Enum_OKTag.ClickOK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        /// <summary>
        /// Person picker. A choice sets the name as Text and the ID as Tag. A cancel blanks the
        /// Text, which the TextChanged handler turns into Tag "0".
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View vOption = new DAL.ClsGy_Employee_View();
            if (vOption.RefreshView())
            {
                txtHEmpID.Text = vOption.oModel.HName;
                txtHEmpID.Tag = vOption.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        /// <summary>
        /// Keeps Tag at "0" whenever the box is blank, so Sub_AllowSave treats a cleared person as
        /// not chosen. Typing a name by hand does not set an ID.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// Same picker pattern as cmdHEmpID_Click, for the department box.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View vOption = new DAL.ClsGy_Department_View();
            if (vOption.RefreshView())
            {
                txtHDeptID.Text = vOption.oModel.HName;
                txtHDeptID.Tag = vOption.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// Same picker pattern for the type box, except that Tag is written before Text.
        /// </summary>
        private void cmdHSellTypeID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_SellType_View vOption = new DAL.ClsGy_SellType_View();
            if (vOption.RefreshView())
            {
                txtHSellTypeID.Tag = vOption.oModel.HItemID.ToString();
                txtHSellTypeID.Text = vOption.oModel.HName;
            }
            else
            {
                txtHSellTypeID.Text = "";
            }
        }

        private void txtHSellTypeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSellTypeID.Text.Trim() == "")
            {
                txtHSellTypeID.Tag = "0";
            }
        }

        /// <summary>
        /// Same picker pattern for txtHSell, writing Tag before Text.
        /// </summary>
        private void cmdHSell_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_SellTool_View vOption = new DAL.ClsGy_SellTool_View();
            if (vOption.RefreshView())
            {
                txtHSell.Tag = vOption.oModel.HItemID.ToString();
                txtHSell.Text = vOption.oModel.HName;
            }
            else
            {
                txtHSell.Text = "";
            }
        }

        /// <summary>
        /// Blank text resets txtHSell's Tag to "0", which Sub_SaveBill stores as HSell.
        /// </summary>
        private void txtHSell_TextChanged(object sender, EventArgs e)
        {
            if (txtHSell.Text.Trim() == "")
            {
                txtHSell.Tag = "0";
            }
        }
    }
 }
