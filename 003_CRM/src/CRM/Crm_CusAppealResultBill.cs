/*
 * Edits one customer complaint judgment bill at a time. Each bill has a header (responsible
 * people, product, unit, amounts, handling text, source bill) and grid rows that each link a bad
 * reason to a responsible department and group. Navigation, the first timer tick and the state
 * actions load BillOld through the DAL class. Sub_ShowBill copies BillOld into the controls, and
 * Sub_SaveBill reads them back into a fresh BillNew before calling AddBill or ModifyBill.
 * BillStatus is the shared mode switch: actions set it, then Sub_OperStatus sets buttons and
 * editing to match. Load must wire oSumGrid to the grids before the first tick, because initGrid
 * and every sum-grid helper use it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using DAL;
using Model;
using SQLHelper;
using System.Data.SqlClient;
using Pub_Class;
using DBUtility;
using BLL;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_CusAppealResultBill : Form
    {
        /// <summary>
        /// Only builds the controls. Which bill appears is decided on the first timer tick from the
        /// public BillStatus and BillOld, which a caller can set before showing the form.
        /// </summary>
        public Crm_CusAppealResultBill()
        {
            InitializeComponent();
        }

        #region //定义变量及类
        //设置列
        public const short HTagCol = 0;
        /// <summary>
        /// Column indexes of grdMain, from 0 to 21. initGrid sets ColumnCount to 22 to match, so
        /// adding a column needs both a new constant here and a larger count there. The tag column
        /// and the entry, bad reason, department and group ID columns are hidden by initGrid.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HEntryIDCol = 2;
        public const short HBadReasonIDCol = 3;
        public const short HBadReasonNameCol = 4;
        public const short HDeptIDCol = 5;
        public const short HDeptNumberCol = 6;
        public const short HDeptNameCol = 7;
        public const short HGroupIDCol = 8;
        public const short HGroupNumberCol = 9;
        public const short HGroupNameCol = 10;
        public const short HReasonNoteCol = 11;
        public const short HRemarkCol = 12;
        public const short HSourceInterIDCol = 13;
        public const short HSourceEntryIDCol = 14;
        public const short HSourceBillNoCol = 15;
        public const short HSourceBillTypeCol = 16;
        public const short HRelationQtyCol = 17;
        public const short HRelationMoneyCol = 18;
        public const short HCloseManCol = 19;
        public const short HEntryCloseDateCol = 20;
        public const short HCloseTypeCol = 21;
        //确定模块名称。必须与数据库中模块名相同
        public string ModName = "3033";
        /// <summary>
        /// ModCaption becomes both the window title and the large caption in Load. Together with
        /// ModName it is handed to the template dialog used for preview, print and template setup.
        /// </summary>
        public string ModCaption = "客户投诉判定单";

        //确定模块权限
        public const string ModRightName = "Crm_CusAppealResultBill";
        /// <summary>
        /// Permission names checked through ClsPub.Security_Log: _Edit guards both editing and
        /// deleting, _Check guards check and uncheck, _Close guards close and restore, and _Delete
        /// guards void and un-void.
        /// </summary>
        public const string ModRightNameEdit = ModRightName + "_Edit";
        public const string ModRightNameCheck = ModRightName + "_Check";
        public const string ModRightNameClose = ModRightName + "_Close";
        public const string ModRightNameDelete = ModRightName + "_Delete";
        public const string ModRightNameMoney = ModRightName + "_Money";
        public const string ModRightNameQty = ModRightName + "_Qty";
        //单据变更标志，用于通知，上级表单刷新
        public bool BillChange = false;

        //主从表
        public DAL.ClsCrm_CusAppealResultBill BillNew = new DAL.ClsCrm_CusAppealResultBill();
        /// <summary>
        /// BillOld holds the bill loaded from the database, and navigation, edit, delete and every
        /// state action work on it. BillNew is rebuilt from the controls on each save and also
        /// supplies BillType for new bill numbers and for the duplicate-number test.
        /// </summary>
        public DAL.ClsCrm_CusAppealResultBill BillOld = new DAL.ClsCrm_CusAppealResultBill();

        //定义合计表类
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        BLL.FrmMonthCalendar oSelectDate = new BLL.FrmMonthCalendar();

        /// <summary>
        /// Current mode of the form. Sub_OperStatus reads it to set the buttons, the first timer
        /// tick reads it to choose between showing BillOld and starting a new bill, and
        /// Sub_SaveBill reads it to choose between AddBill and ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Set true by Sub_OperStatus only in Add and Edit mode. While false, grid key handling and
        /// the cell-leave check return at once.
        /// </summary>
        public bool grdStatus = false;
        #endregion

        #region  //操作状态按纽控制

        /// <summary>
        /// Resets the form to an empty bill: the shared helper clears the header group, the audit
        /// labels are blanked with the current user as maker, and initGrid rebuilds the grid and
        /// its sum row.
        /// </summary>
        public void Sub_ClearBill()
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
            //清空合计行及列number
            initGrid();
        }

        private void Sub_EditBill()
        {
            // Permission is checked first; a refusal ends the edit with the form and mode
            // unchanged.
            if (!ClsPub.Security_Log(ModRightNameEdit, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }
            string ErrInfo = "";
            // The bill is reloaded before the status tests. A bill checked or closed elsewhere
            // since it was displayed is therefore judged by its stored state, not by the labels on
            // screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //已审核，禁止修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            //已关闭，禁止修改
            if (BillOld.omodel.HBillStatus > 1)
            {
                // HBillStatus above 1 blocks editing. Only values of 0 or 1 reach the shared edit
                // rule below.
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            // The final gate is the shared rule in Xt_BaseBillFun, and its reason text is put in
            // front of the refusal message.
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许修改", "提示");
                return;
            }

            // The mode switches to Edit before the buttons are refreshed, so Sub_OperStatus
            // unlocks the header and sets grdStatus for grid lookups.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;

            //不允许修改单号                        
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            // Deleting uses the _Edit permission; _Delete is the one that guards voiding.
            if (!ClsPub.Security_Log(ModRightNameEdit, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }
            string ErrInfo = "";

            // Applies the same fresh reload and the same checked and closed rules as Sub_EditBill,
            // then adds the shared delete rule and a confirmation prompt.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //已审核，禁止删除
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            //已关闭，禁止删除
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The failure text comes back in the shared ClsPub.sExeReturnInfo, which every DAL
            // call in this form also writes.
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }                                    
            
            BillChange = true;
            MessageBox.Show("删除成功", "提示");
            // After a delete, BillOld becomes an empty object whose HInterID of 0 means no bill is
            // loaded. Sub_Next searches forward from the deleted number still in txtHBillNo. If
            // that finds nothing, Sub_Prev searches backward, and if both fail the form is
            // cleared. For example, deleting the newest bill falls back to the one before it.
            BillOld = new DAL.ClsCrm_CusAppealResultBill();
            Sub_Next();
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_Prev();
            }
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_ClearBill();
            }

            // Show mode is set at the end even when the form was cleared, so a delete never leaves
            // the form in an editing mode.
            BillStatus = ClsPub.Enum_BillStatus.Show;
            Sub_OperStatus();
        }
        #endregion

        #region  //表头按纽处理
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column layout under the form's name. The same call also runs
            // whenever the form closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, which holds grdMain and grdSum as wired in
            // Load.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the stored default column layout for this form's name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void Sub_AbandonBill()
        {
            // Asks only while unsaved work is possible; in Show mode the button does nothing. On
            // OK the form jumps to the first bill, which itself falls back to a blank new bill
            // when there are no bills.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion

        private void Crm_CusAppealResultBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline along the bottom edge of each audit label on panel2.
            // For example, txtHMaker at (104, 14) sized 98 by 15 gets a line from (104, 29) to
            // (202, 29). The handler is on the form's Paint event, so the lines are redrawn on
            // each repaint.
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
        #region //界面事件处理

        /// <summary>
        /// Loads BillOld by its HInterID and copies the header, the audit labels and the detail
        /// rows into the controls. A failed load shows the DAL message and returns, leaving the
        /// previous display in place.
        /// </summary>
        public void Sub_ShowBill()
        {
            // These lookup objects turn stored IDs back into names and numbers for display; each
            // one is reused for several IDs in turn.
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsGy_BadReason_View oBad = new DAL.ClsGy_BadReason_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Group_View oGroup = new DAL.ClsIF_Group_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The form is cleared first so nothing from the previous bill survives. The maker it
            // sets to the current user is overwritten below by the stored maker.
            Sub_ClearBill();
            // For each ID field, the text shows the looked-up name, or nothing when no record
            // matches. The Tag keeps the raw ID as a string, and Sub_SaveBill reads the ID from
            // the Tag, not from the text.
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHManagerID.Text = oEmp.GetInfoByID(BillOld.omodel.HManagerID) ? oEmp.omodel.HName : "";
            txtHManagerID.Tag = BillOld.omodel.HManagerID.ToString();
            txtHArtEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HArtEmpID) ? oEmp.omodel.HName : "";
            txtHArtEmpID.Tag = BillOld.omodel.HArtEmpID.ToString();
            txtHMaterID.Text = oMater.GetInfoByID(BillOld.omodel.HMaterID) ? oMater.omodel.HName : "";
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            txtHUnitID.Text = oUnit.GetInfoByID(BillOld.omodel.HUnitID) ? oUnit.omodel.HName : "";
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHUseTime.Text = BillOld.omodel.HUseTime.ToString();
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            txtHPrice.Text = BillOld.omodel.HPrice.ToString();
            txtHMoney.Text = BillOld.omodel.HMoney.ToString();
            txtHWorkedProc.Text = BillOld.omodel.HWorkedProc;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            cmbHWorkedResult.Text = BillOld.omodel.HWorkedResult;
            txtHRemark.Text = BillOld.omodel.HRemark;
            cmbHLev.Text = BillOld.omodel.HLev;
            txtHSourceInterID.Text = BillOld.omodel.HSourceInterID.ToString();
            txtHSourceEntryID.Text = BillOld.omodel.HSourceEntryID.ToString();
            txtHSourceBillNo.Text = BillOld.omodel.HSourceBillNo;
            txtHSourceBillType.Text = BillOld.omodel.HSourceBillType;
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
            // A row is appended only when i has reached the last existing row, so the filled rows
            // keep one spare row after them. For example, starting from one row, two entries end
            // with three rows, the third left blank.
            int i = 0;
            foreach (Model.ClsCrm_CusAppealResultBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID;
                oRow.Cells[HBadReasonIDCol].Value = oSub.HBadReasonID.ToString();
                oRow.Cells[HBadReasonNameCol].Value = oBad.GetInfoByID(oSub.HBadReasonID) ? oBad.omodel.HName : "";
                oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
                // Department and group number and name are written only when the lookup succeeds.
                // Otherwise those cells stay as the rebuilt grid left them, while the ID column
                // still holds the stored ID.
                if (oDept.GetInfoByID(oSub.HDeptID))
                {
                    oRow.Cells[HDeptNumberCol].Value = oDept.omodel.HNumber;
                    oRow.Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                oRow.Cells[HGroupIDCol].Value = oSub.HGroupID.ToString();
                if (oGroup.GetInfoByID(oSub.HGroupID))
                {
                    oRow.Cells[HGroupNumberCol].Value = oGroup.omodel.HNumber;
                    oRow.Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                oRow.Cells[HReasonNoteCol].Value = oSub.HReasonNote;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The close date is shown in short date form, so the time of day is not displayed.
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // The sum grid and the button states are refreshed only after all rows and labels are
            // filled, because Sub_OperStatus decides from the checker, closer and voider labels.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview or print. It loads the chosen
            // template file and attaches the record callbacks before any output starts.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
        }
        #endregion
        private void Crm_CusAppealResultBill_Load(object sender, EventArgs e)
        {
            // Connects the sum helper to its grids and its serial-number column. This must happen
            // before initGrid, which passes oSumGrid on; the timer's first tick, which leads to
            // initGrid, only comes after Load.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // Show mode is set before loading so that the Sub_OperStatus call inside Sub_ShowBill
            // uses it. When no bill exists at all, the form switches to Add mode instead.
            BillStatus = ClsPub.Enum_BillStatus.Show;
            BillOld = new ClsCrm_CusAppealResultBill();
            bool success = BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo);
            if (success)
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
            BillStatus = ClsPub.Enum_BillStatus.Show;
            // The search starts from the bill number currently in txtHBillNo. When no earlier bill
            // exists, success is false and the controls keep the current bill.
            bool success = BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text);
            if (success)
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show;

            // Works like Sub_Prev but searches forward; Sub_DeleteBill also uses it to find a
            // neighbour of a deleted bill.
            bool success = BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text);
            if (success)
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show;

            // Unlike Sub_First, finding no bill leaves the form as it is instead of starting a new
            // bill.
            BillOld = new ClsCrm_CusAppealResultBill();
            bool success = BillOld.GetLastBill(ref ClsPub.sExeReturnInfo);

            if (success)
            {
                Sub_ShowBill();
            }
        }          
        #region //按纽函数区

        private void Sub_CheckBill()
        {
            // Check, uncheck, close, restore, void and un-void all follow one pattern. Each checks
            // permission, then the shared rule, then calls the DAL on BillOld's HInterID. On
            // success BillChange is raised and the bill is reloaded, so the labels and buttons
            // show the new state.
            if (!ClsPub.Security_Log(ModRightNameCheck, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }

            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许审核", "提示");
                return;
            }

            // Reloading after a successful check fills the checker label, which moves
            // Sub_OperStatus into its checked branch: uncheck and close on, edit and delete off.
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

        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }

            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许反审核", "提示");
                return;
            }

            // After a successful uncheck, the reload empties the checker label, so check, edit and
            // delete are enabled again.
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

        #region //从表操作

        private void Sub_CloseBill() //单据行关闭 
        {
            // Closing acts on the whole bill, addressed by HInterID, and is guarded by the _Close
            // permission.
            if (!ClsPub.Security_Log(ModRightNameClose, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }

            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许关闭", "提示");
                return;
            }

            // A successful close fills the closer label on reload, which Sub_OperStatus turns into
            // a restore-only state with the closed stamp.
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

        private void Sub_Cancel() //单据行恢复
        {
            if (!ClsPub.Security_Log(ModRightNameClose, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }

            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许恢复", "提示");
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

        private void Sub_Cancelltion() //单据行行作废
        {
            // Voiding is guarded by the _Delete permission.
            if (!ClsPub.Security_Log(ModRightNameDelete, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }
            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许作废", "提示");
                return;
            }

            // Once voided, the reload fills the voider label, and Sub_OperStatus then disables
            // every change except un-void.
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
        private void Sub_AbandonCancelltion() //单据行取消作废
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, (int)ClsPub.SecurityFlag.Modify, true, ClsPub.CurUserName))
            {
                return;
            }
            string ErrInfo = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo + "，不允许恢复正常", "提示");
                return;
            }

            // Un-voiding empties the voider label on reload, which returns the buttons to the
            // checked or unchecked state the bill had.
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

        #region//按纽函数处理
        /// <summary>
        /// The toolbar click handlers only forward to the Sub_ methods; Sub_OperStatus decides
        /// which of their buttons can be clicked.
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
        #endregion
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks the whole header group box and gives the grid the edit or view
            // color. Whether grid cells can be edited is governed separately through grdStatus.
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
        #region //复制//
        private void Sub_CopyBill()
        {
            // Turns the displayed bill into a new one. The header and grid contents stay, Add mode
            // is set, a new bill number is generated and the audit labels are reset. BillOld is
            // not replaced, but Add mode makes the later save insert a new bill through AddBill
            // instead of changing the original.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            //更新单据号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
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

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stops itself on its first tick, so this runs once after the form starts.
            // Show mode loads BillOld by its HInterID; any other mode starts a new bill.
            timer1.Enabled = false;

            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Show)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        private void Crm_CusAppealResultBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved on every close, including closes from the title bar.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region  //对单据的操作函数

        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no HInterID is carried over from the previous
            // bill. Sub_OperStatus runs before Sub_ClearBill, so the header is already unlocked
            // and grdStatus set when the grid is rebuilt.
            BillNew = new DAL.ClsCrm_CusAppealResultBill();
            BillOld = new DAL.ClsCrm_CusAppealResultBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;

            Sub_OperStatus();

            Sub_ClearBill();

            //产生新单号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // The generated number stays editable and gets focus; Sub_AllowSave rejects it on save
            // if it already exists.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        #endregion

        #region//状态中心
        //按纽状态修改
        public void Sub_OperStatus()
        {
            // Maps BillStatus to button states. In Show mode the labels decide further. Unchecked
            // allows check, edit and delete. Checked and open allows uncheck and close. Checked
            // and closed allows restore only. A voider overrides all of these and leaves un-void
            // as the only state action.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Show:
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
                    // Unchecked bill: the stamp picture is hidden and its image released.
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
                        // Here the checker is known to be set, so only the closer label decides
                        // between checked and closed.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are read from the Pic folder under ClsPub.AppPath on
                            // each refresh. Image.FromFile throws if the file is missing.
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
                    }
                    // Evaluated after the check and close branch, so a voided bill overrides
                    // whatever that branch enabled, including its stamp image.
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

                    // Show mode locks the header and sets grdStatus false, which stops F7 lookups
                    // and cell-leave checks in the grid.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Edit set identical states: data entry, row buttons, save and abandon on;
                // navigation, copy, preview and all state actions off.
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
            }
        }
        #endregion
        private bool Sub_AllowSave()
        {
            // The publisher is required: its Tag must parse to a nonzero long, so an empty Tag or
            // "0" blocks the save.
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("发布人没有选择！", "提示");
                return false;
            }
            //单据号校验
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                // The duplicate test receives the trimmed number together with the mode and
                // BillOld's HInterID.
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            int i;
            for (i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }            
            
            return true;
        }

        private bool Sub_SaveBill()
        {
            Model.ClsCrm_CusAppealResultBillSub oSubModel = new Model.ClsCrm_CusAppealResultBillSub();
            // BillNew is rebuilt on every save, so nothing from an earlier failed attempt carries
            // over. Its HInterID is only taken from BillOld below.
            BillNew = new DAL.ClsCrm_CusAppealResultBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit mode the existing HInterID is carried over so ModifyBill targets the
                // loaded record.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            //表头
            string ErrInfo = "";
            int sHYear = 0;
            int sHPeriod = 0;
            // Year and period are derived from the bill date by the shared helper. A date the
            // helper rejects stops the save with the helper's message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref sHYear, ref sHPeriod, ref ErrInfo))
            {
                MessageBox.Show(ErrInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = sHYear;
            BillNew.omodel.HPeriod = sHPeriod;

            //主模块
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // IDs come from the Tags, not the displayed text. Numbers and strings pass through
            // ClsPub's isLong, isDoule and isStrNull instead of direct parsing.
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HArtEmpID = ClsPub.isLong(txtHArtEmpID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUseTime = ClsPub.isDoule(txtHUseTime.Text);
            BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);
            BillNew.omodel.HPrice = ClsPub.isDoule(txtHPrice.Text);
            BillNew.omodel.HMoney = ClsPub.isDoule(txtHMoney.Text);
            BillNew.omodel.HWorkedProc = ClsPub.isStrNull(txtHWorkedProc.Text);
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);
            BillNew.omodel.HWorkedResult = ClsPub.isStrNull(cmbHWorkedResult.Text);
            BillNew.omodel.HRemark = ClsPub.isStrNull(txtHRemark.Text);
            BillNew.omodel.HLev = cmbHLev.Text;    
            BillNew.omodel.HSourceInterID = ClsPub.isLong(txtHSourceInterID.Text);
            BillNew.omodel.HSourceEntryID = ClsPub.isLong(txtHSourceEntryID.Text);
            BillNew.omodel.HSourceBillNo = ClsPub.isStrNull(txtHSourceBillNo.Text);
            BillNew.omodel.HSourceBillType = ClsPub.isStrNull(txtHSourceBillType.Text);
       

            BillNew.DetailColl = new System.Collections.Generic.List<Model.ClsCrm_CusAppealResultBillSub>();

            // Only rows with a nonzero bad reason ID become detail entries; all other rows are
            // skipped. HEntryID is the 1-based grid position, so gaps remain: filled rows 0 and 2
            // are saved as entries 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HBadReasonIDCol].Value) != 0)
                {
                    Model.ClsCrm_CusAppealResultBillSub oModel = new Model.ClsCrm_CusAppealResultBillSub();

                    oModel.HEntryID = i + 1;
                    oModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oModel.HBadReasonID = ClsPub.isLong(grdMain.Rows[i].Cells[HBadReasonIDCol].Value);
                    oModel.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);
                    oModel.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    oModel.HReasonNote = ClsPub.isStrNull(grdMain.Rows[i].Cells[HReasonNoteCol].Value);
                    oModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    BillNew.DetailColl.Add(oModel);
                }
            }
            bool rtn;
            // Add mode inserts. Every other mode, Edit included, modifies the bill with the
            // HInterID set above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                rtn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                rtn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (rtn)
            {
                BillChange = true;

                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                // After an insert, the new HInterID is handed to BillOld and the bill is reloaded,
                // so stored values such as the make date appear. After an edit, the entered values
                // stay on screen without a reload.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                }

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
        #region //表体方法

        private void initGrid()
        {
            // Rebuilds the grid: the column count is set first, then the shared setup for this
            // form's name runs, then the captions are set.
            grdMain.ColumnCount = 22;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HBadReasonIDCol].HeaderText = "不良原因ID";
            grdMain.Columns[HBadReasonNameCol].HeaderText = "不良原因";
            grdMain.Columns[HDeptIDCol].HeaderText = "责任部门ID";
            grdMain.Columns[HDeptNumberCol].HeaderText = "责任部门代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "责任部门";
            grdMain.Columns[HGroupIDCol].HeaderText = "责任班组ID";
            grdMain.Columns[HGroupNumberCol].HeaderText = "责任班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "责任班组";
            grdMain.Columns[HReasonNoteCol].HeaderText = "原因描述";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注"; 
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";            
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HBadReasonIDCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;

            // t is the comma-separated list of column indexes 4,6,9,11,12 (bad reason name,
            // department number, group number, reason note, remark). It is passed to initGridLast
            // together with m set to "0".
            string t = HBadReasonNameCol.ToString() + "," + HDeptNumberCol.ToString() + "," + HGroupNumberCol.ToString() + "," + HReasonNoteCol.ToString() + "," + HRemarkCol.ToString();
            string m = "0";
            Xt_BaseBillFun.initGridLast(t, m, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        public bool CheckGridCell(Cell oCell)
        {
            // Accepts every cell and resets the sum helper's edit flag.
            int oRow = oCell.Row;
            int oCol = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();

            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Handles the F7 lookup in grid edit boxes. In Add or Edit mode, every key marks
            // oSumGrid as edited. Only F7 opens a lookup, chosen by column: bad reason name,
            // department number or group number. In other columns F7 does nothing.
            DAL.ClsGy_BadReason_View oModel = new ClsGy_BadReason_View();
            DAL.ClsIF_Department_View oDeptModel = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Group_View oGroupModel = new ClsIF_Group_View();
            
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            if (sKeyCode != (int)Keys.F7)
            {
                return;
            }
            switch (sCol)
            {
                case HBadReasonNameCol:
                    oModel.WherePart = "";
                    // When RefreshView succeeds, the ID it left in oModel is re-read with
                    // GetInfoByID, so the ID and name come from the same record. Any failure sets
                    // the ID to 0 and clears the name, which also makes Sub_SaveBill skip the row.
                    if (oModel.RefreshView())
                    {
                        if (oModel.GetInfoByID(oModel.oModel.HItemID))
                        {
                            grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = oModel.omodel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = oModel.omodel.HName;
                            // The edit box text is set as well, because the editing control's text
                            // is committed to the cell when editing ends and would otherwise
                            // replace the chosen name.
                            oEdit.Text = oModel.omodel.HName;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = "";
                        }
                    }
                    else
                    {
                        grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = 0;
                        grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = "";
                    }
                    break;
                // Department and group lookups work the same way, but they put the number in the
                // edited cell and the name in the name column.
                case HDeptNumberCol:
                    oDeptModel.WherePart = "";
                    if (oDeptModel.RefreshView())
                    {
                        if (oDeptModel.GetInfoByID(oDeptModel.oModel.HItemID))
                        {
                            grdMain.Rows[sRow].Cells[HDeptIDCol].Value = oDeptModel.omodel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = oDeptModel.omodel.HNumber;
                            grdMain.Rows[sRow].Cells[HDeptNameCol].Value = oDeptModel.omodel.HName;
                            oEdit.Text = oDeptModel.omodel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                        }
                    }
                    else
                    {
                        grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                        grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                        grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                    }
                    break;
                case HGroupNumberCol:
                    oGroupModel.WherePart = "";
                    if (oGroupModel.RefreshView())
                    {
                        if (oGroupModel.GetInfoByID(oGroupModel.oModel.HItemID))
                        {
                            grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oGroupModel.omodel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oGroupModel.omodel.HNumber;
                            grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oGroupModel.omodel.HName;
                            oEdit.Text = oGroupModel.omodel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                        }
                    }
                    else
                    {
                        grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                        grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                        grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            return true;
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int curColIndex = grdMain.CurrentCell.ColumnIndex;

            // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the mode,
            // the sum helper and the column.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, curColIndex))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The sum grid is refreshed on scroll, on column and row-header width changes and at
            // the end of each edit, so it follows grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // DataGridView reuses its editing control, so the KeyDown handler is removed when
            // editing ends. Without this, each new edit would add another handler, and one F7
            // press would open the lookup several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The check runs only while editing is allowed. CheckGridRow receives the row of the
            // last cell as tracked by oSumGrid.
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //检查单元格
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked. The control is kept in EditingControl so the
            // lookup can write its text and CellEndEdit can unhook it.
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
            // Passes the raw key value and the current cell position; Sub_GridKey ignores every
            // key but F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #region//打印//
        /// <summary>
        /// 预览
        /// </summary>
        private grproLib.GridppReport Report;
        private void yl_Click(object sender, EventArgs e)
        {
            // The template is chosen in a dialog keyed by ModName and ModCaption. Only an OK
            // result builds the report and shows the preview.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Fills the report fields named 单据号 and 日期, so templates must define fields with those
            // names. The date is written with DateTime.ToString, which gives the date and time in
            // the current culture.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();

        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// Opens the template dialog for this module; its result is not read here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            //模板设置
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
        }

        /// <summary>
        /// Works like preview but sends the report to the printer; a cancelled dialog prints
        /// nothing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            //打印直接调用模板打印
            //模板设置
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        #endregion

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Opens the source-bill selection with a blank filter and fills the form from the
            // chosen entries.
            DAL.Cls_S_Crm_CusAppealDisposeBill oSel = new DAL.Cls_S_Crm_CusAppealDisposeBill();

            string WherePart = " ";
            if (oSel.Refresh(WherePart))
            {
                FillSelectData(oSel.oBillSelectColl);
            }
        }
        private void FillSelectData(System.Collections.Generic.List<BillSelect> oList)
        {
            DataSet oDataSet;
            ClsCN oCN = new ClsCN();
            // Changelock holds the sum helper while rows are added and is released before the sum
            // grid is refreshed. initGrid discards any existing rows first.
            oSumGrid.Changelock = true;
            initGrid();
            // i advances for every selected entry, whether or not its BillType is "3032".
            int i = -1;
            foreach (BillSelect oBillSelect in oList)
            {
                i += 1;
                if (oBillSelect.BillType == "3032")
                {
                    // A grid row is added for each matching entry, but Sub_WriteInForm writes only
                    // header controls. With several selections, the last matching one decides the
                    // header. Application.DoEvents lets the window repaint between database calls.
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // The list view is queried by the entry's main and sub IDs, joined into the
                    // SQL text.
                    oDataSet = oCN.RunProcReturn("select * from h_v_Crm_CusAppealDisposeBillList where hmainid="
                    + oBillSelect.BillMainID + " and hsubid=" + oBillSelect.BillSubID, "h_v_Crm_CusAppealDisposeBillList");
                    Sub_WriteInForm(oDataSet.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Only the first row of the result is read; an empty result makes Rows[0] throw
            // IndexOutOfRangeException. Tags get the IDs and texts get the display values.
            // txtHMaterID shows the product code here, whereas Sub_ShowBill shows the product
            // name.
            txtHManagerID.Tag = oTable.Rows[0]["HMangerID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["负责人"].ToString();            
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["产品代码"].ToString();
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHQty.Text = oTable.Rows[0]["数量"].ToString();
            txtHPrice.Text = oTable.Rows[0]["单价"].ToString();
            txtHMoney.Text = oTable.Rows[0]["金额"].ToString();
            txtHUseTime.Text = oTable.Rows[0]["预计花费时间"].ToString();
            txtHBatchNo.Text = oTable.Rows[0]["批次"].ToString();
            cmbHLev.Text = oTable.Rows[0]["紧急程度"].ToString();
            cmbHWorkedResult.Text = oTable.Rows[0]["处理结果"].ToString();
            txtHWorkedProc.Text = oTable.Rows[0]["处理过程"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            // Source IDs, number and type go into hidden and visible text boxes, and Sub_SaveBill
            // reads the header source fields back from them.
            txtHSourceInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHSourceEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHSourceBillNo.Text = oTable.Rows[0]["单据号"].ToString();
            txtHSourceBillType.Text = oTable.Rows[0]["HBillType"].ToString();
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the text resets the Tag to "0", so the ID read on save, and the publisher
            // check in Sub_AllowSave, see no selection.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click_1(object sender, EventArgs e)
        {
            // On a successful pick, the name and the ID are both taken from the picker result;
            // otherwise only the text is cleared.
            DAL.ClsIF_Employee_View oModel = new ClsIF_Employee_View();
            if (oModel.RefreshView())
            {
                txtHEmpID.Text = oModel.oModel.HName;
                txtHEmpID.Tag = oModel.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            // Same pick rule as the publisher button, for the responsible manager.
            DAL.ClsIF_Employee_View oModel = new ClsIF_Employee_View();
            if (oModel.RefreshView())
            {
                txtHManagerID.Text = oModel.oModel.HName;
                txtHManagerID.Tag = oModel.oModel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            // Same reset rule as the publisher text box: empty text makes the Tag "0".
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }

        private void cmdHArtEmpID_Click(object sender, EventArgs e)
        {
            // Same pick rule as the publisher button, for the technical engineer.
            DAL.ClsIF_Employee_View oModel = new ClsIF_Employee_View();
            if (oModel.RefreshView())
            {
                txtHArtEmpID.Text = oModel.oModel.HName;
                txtHArtEmpID.Tag = oModel.oModel.HItemID.ToString();
            }
            else
            {
                txtHArtEmpID.Text = "";
            }
        }

        private void txtHArtEmpID_TextChanged(object sender, EventArgs e)
        {
            // Same reset rule: empty text makes the Tag "0".
            if (txtHArtEmpID.Text.Trim() == "")
            {
                txtHArtEmpID.Tag = "0";
            }
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View oModel = new ClsIF_Material_View();
            // The material picker is called with an empty filter string; on success the name and
            // ID are both taken from it.
            if (oModel.RefreshView(""))
            {
                txtHMaterID.Text = oModel.oModel.HName;
                txtHMaterID.Tag = oModel.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Same reset rule: empty text makes the Tag "0", which saves as a material ID of 0.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // Same pick rule as the other pickers, for the unit.
            DAL.ClsIF_Unit_View oModel = new ClsIF_Unit_View();
            if (oModel.RefreshView())
            {
                txtHUnitID.Text = oModel.oModel.HName;
                txtHUnitID.Tag = oModel.oModel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Same reset rule: empty text makes the Tag "0", which saves as a unit ID of 0.
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
            }
        }
    }
}
