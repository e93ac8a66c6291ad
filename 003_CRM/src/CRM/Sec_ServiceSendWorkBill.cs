/*
 * Edits service dispatch bills. Each bill has a header (customer, department, staff, material,
 * service type), a material-line grid (grdMain) and an employee grid (grdMainSec). Each grid is
 * paired with a totals grid through a ClsGridViewSum helper. BillOld holds the bill loaded from
 * the database; BillNew is rebuilt from the controls on every save. BillStatus (browse, add,
 * modify) decides which toolbar buttons Sub_OperStatus enables and whether the header and grids
 * accept input. Load only wires the totals helpers, and the one-shot timer1 then shows the bill
 * whose HInterID is in BillOld or starts a new one; every status action reloads through
 * Sub_ShowBill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using SQLHelper;
using Model;
using Pub_Class;
using System.Collections.Generic;
using ClsPub = Pub_Class.ClsPub;


namespace CRM
{
    public partial class Sec_ServiceSendWorkBill : Form
    {
        #region 表格定义---------------------------------------------

        /// <summary>
        /// Column indexes of grdMain, 0 through 23. initGrid sets ColumnCount to 24 to match, so a
        /// new column needs both a constant here and a larger count there. Sub_ShowBill,
        /// Sub_SaveBill and Sub_WriteInForm all address cells through these constants.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNameCol = 7;
        public const short HWHIDCol = 8;
        public const short HWHNumberCol = 9;
        public const short HWHNameCol = 10;
        public const short HQtyMustCol = 11;
        public const short HQtyCol = 12;
        public const short HPriceCol = 13;
        public const short HMoneyCol = 14;
        public const short HRemarkCol = 15;
        public const short HStockQtyCol = 16;
        public const short HBatchNoCol = 17;
        public const short HSourceInterIDCol = 18;
        public const short HSourceEntryIDCol = 19;
        public const short HSourceBillNoCol = 20;
        public const short HSourceBillTypeCol = 21;
        public const short HRelationQtyCol = 22;
        public const short HRelationMoneyCol = 23;

        /// <summary>
        /// Column indexes of grdMainSec, 0 through 8. They match the ColumnCount of 9 set in
        /// initGridSec.
        /// </summary>
        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;
        public const short SecHEmpIDCol = 2;
        public const short SecHEmpNumberCol = 3;
        public const short SecHEmpNameCol = 4;
        public const short SecHEmpRateCol = 5;
        public const short SecHManagerFlagCol = 6;
        public const short SecHAreaCol = 7;
        public const short SecHRemarkCol = 8;
        #endregion

        #region 局部变量定义------------------------------------------

        /// <summary>
        /// Key handed to the print-template dialog as sBillName, with ModCaption passed as
        /// sBillModel.
        /// </summary>
        public const string ModName = "3003";
        public const string ModCaption = "服务派工单";
        public const string ModRightName = "Sec_ServiceSendWorkBill";
        /// <summary>
        /// Permission keys passed to ClsPub.Security_Log. Editing and deleting the bill both check
        /// ModRightNameEdit. Check and uncheck use ModRightNameCheck, close and reopen use
        /// ModRightNameClose, and void and unvoid use ModRightNameDelete.
        /// </summary>
        public const string ModRightNameEdit = "Sec_ServiceSendWorkBill_Edit";
        public const string ModRightNameCheck = "Sec_ServiceSendWorkBill_Check";
        public const string ModRightNameClose = "Sec_ServiceSendWorkBill_Close";
        public const string ModRightNameDelete = "Sec_ServiceSendWorkBill_Delete";
        public const string ModRightNameMoney = "Sec_ServiceSendWorkBill_Money";
        public const string ModRightNameQty = "Sec_ServiceSendWorkBill_Qty";

        /// <summary>
        /// BillNew is replaced by a fresh instance at the start of every save and filled from the
        /// controls. BillOld is the bill on screen, and its omodel.HInterID is the key that
        /// navigation, edit, delete and every status call work on.
        /// </summary>
        public DAL.ClsSec_ServiceSendWorkBill BillNew = new DAL.ClsSec_ServiceSendWorkBill();
        public DAL.ClsSec_ServiceSendWorkBill BillOld = new DAL.ClsSec_ServiceSendWorkBill();

        /// <summary>
        /// One totals helper per detail grid. Load links each helper to its main grid and its
        /// summary grid, so that must happen before any SetSumGrid call.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private ClsGridViewSum oSumGridSec = new ClsGridViewSum();

        /// <summary>
        /// Set true after any action that writes stored bills: save, delete, check, close, void and
        /// their reversals. A failed delete sets it too.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Current edit mode. Sub_OperStatus reads it, Sub_SaveBill uses it to choose AddBill or
        /// ModifyBill, and timer1's first tick uses it to choose between showing a bill and adding
        /// one.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = new ClsPub.Enum_BillStatus();
        public long KeyID = 0; //单据窗口打开时的关键字

        /// <summary>
        /// True only in add and modify modes, as set by Sub_OperStatus. The grid key handlers and
        /// cell-leave handlers return early while it is false.
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, then driven through its
        /// BeforePostRecord and FetchRecord callbacks.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion

        #region 程序初始化---------------------------------------------

        public Sec_ServiceSendWorkBill()
        {
            InitializeComponent();
        }

        #endregion

        #region 打开、清空单据---------------------------------------------
        /// <summary>
        /// 清空窗口输入框
        /// </summary>
        public void Sub_ClearBill()
        {
            // The helper resets the inputs inside gbUp. The audit labels in panel2 lie outside
            // that group, so they are blanked here one by one, with the maker preset to the
            // current user.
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
            // Rebuilding both grids also re-registers their editable and summed columns with the
            // two totals helpers.
            initGrid();
            initGridSec();
        }
        #endregion

        #region 单据编辑、删除---------------------------------------------

        /// <summary>
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            // A false result from the permission check ends the method silently, without a
            // message.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameEdit, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName))
            { return; }
            string readMessage = "";
            // Reloads the bill from the database before the checks, so an approval or status
            // change stored since it was displayed is taken into account.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref readMessage))
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            // An HBillStatus above 1 blocks editing, just as a non-empty checker name does above.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return;
            }
            //此单是否被修改过
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许修改", "提示"); return;
            }

            // Modify mode enables save, abandon, row editing and the header group. The bill number
            // box is then disabled, so a modified bill keeps its number.
            BillStatus = ClsPub.Enum_BillStatus.bsModify;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deletion goes through the same edit right and the same reload-and-check sequence as
            // Sub_EditBill before asking for confirmation.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameEdit, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName))
            { return; }
            string readMessage = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref readMessage))
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示"); return;
            }
            //此单是否被修改过
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许删除", "提示"); return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // Navigation after a delete starts from a blank BillOld but searches by the
                // deleted bill's number, still shown in txtHBillNo. The next bill is tried first,
                // then the previous one; the form is cleared only if HInterID is still 0 after
                // both.
                BillOld = new DAL.ClsSec_ServiceSendWorkBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                BillStatus = ClsPub.Enum_BillStatus.bsNone;
                Sub_OperStatus();
            }
        }
        #endregion

        #region 保存列宽---------------------------------------------
        /// <summary>
        /// 保存网格列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Both grid layouts are saved, grdMainSec under the form name plus "Sec". mrlk_Click
            // resets the same two keys.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(grdMainSec, this.Name+"Sec");
        }
        #endregion

        #region 增行删行 --------------------------- 
        private void AddRow_Click(object sender, EventArgs e)
        {

            // Row actions go to whichever grid is the form's ActiveControl. If that control is
            // named neither grdMain nor grdMainSec, the click does nothing.
            if (this.ActiveControl.Name == "grdMain")
            {
                Xt_BaseBillFun.AddRow(oSumGrid);
                return;
            }
            if (this.ActiveControl.Name == "grdMainSec")
            {
                Xt_BaseBillFun.AddRow(oSumGridSec);
                return;
            }
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            if (this.ActiveControl.Name == "grdMain")
            {
                Xt_BaseBillFun.DelRow(oSumGrid);
                return;
            }
            if (this.ActiveControl.Name == "grdMainSec")
            {
                Xt_BaseBillFun.DelRow(oSumGridSec);
                return;
            }

        }
        #endregion

        #region 默认列宽---------------------------------------------
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            Xt_BaseBillFun.DefaultGridView(grdMainSec, this.Name+"Sec");
        }
        #endregion

        #region 单据放弃---------------------------------------------
        private void Sub_AbandonBill()
        {
            // Only add and modify modes have unsaved input to drop; in browse mode the click does
            // nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.bsAdd || BillStatus == ClsPub.Enum_BillStatus.bsModify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Discarding reloads the first stored bill, not the one shown before editing
                    // began. With no stored bills, Sub_First opens a new one instead.
                    Sub_First();
                }
            }
        }
        #endregion

        #region 画虚线
        private void Sec_ServiceSendWorkBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray line along the bottom edge of each of the ten audit labels, in panel2's
            // coordinates, so the labels look underlined. For example, txtHMaker at (71, 13) with
            // size 98×15 gets a line from (71, 28) to (169, 28).
            Graphics g = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray); pen.Width = 1;

            g.DrawLine(pen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(pen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(pen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(pen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(pen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(pen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(pen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(pen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(pen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(pen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        #endregion

        #region 调整控件位置---------------------------------------------

        /// <summary>
        /// Reloads BillOld from the database by its HInterID and rebuilds the whole form from it.
        /// If the load fails, the message is shown and the form keeps its current contents.
        /// </summary>
        public void Sub_ShowBill()
        {
            // One lookup view per kind of referenced record, used only to turn stored IDs into
            // display names.
            DAL.ClsK3_Customer_View oCus = new DAL.ClsK3_Customer_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_SecType_View oSecType = new DAL.ClsGy_SecType_View();
            DAL.ClsK3_Material_View oMater = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Warehouse_View oWH = new DAL.ClsK3_Warehouse_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each reference shows the looked-up name, or an empty box when the lookup fails,
            // while the Tag always receives the stored ID. Sub_SaveBill reads the Tag, so an ID
            // whose name cannot be found is still written back unchanged.
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHMangerID.Text = oEmp.GetInfoByID(BillOld.omodel.HMangerID) ? oEmp.omodel.HName : "";
            txtHMangerID.Tag = BillOld.omodel.HMangerID.ToString();
            txtHSecTypeID.Text = oSecType.GetInfoByID(BillOld.omodel.HSecTypeID) ? oSecType.omodel.HName : "";
            txtHSecTypeID.Tag = BillOld.omodel.HSecTypeID.ToString();
            txtHMaterID.Text = oMater.GetInfoByID(BillOld.omodel.HMaterID) ? oMater.omodel.HName : "";
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            txtHUnitID.Text = oUnit.GetInfoByID(BillOld.omodel.HUnitID) ? oUnit.omodel.HName : "";
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHFileCardNo.Text = BillOld.omodel.HFileCardNo;
            txtHFax.Text = BillOld.omodel.HFax;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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
            int i = 0;
            foreach (Model.ClsSec_ServiceSendWorkBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended only when i reaches the last existing row. With three rows
                // after initGrid and three lines, rows 0 and 1 are filled as they are; at i = 2 a
                // fourth row is added and row 2 is filled.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Material and warehouse number and name cells stay blank when their lookup fails,
                // but the ID cells are written regardless.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                if (oWH.GetInfoByID(oSub.HWHID))
                {
                    oRow.Cells[HWHNumberCol].Value = oWH.omodel.HNumber;
                    oRow.Cells[HWHNameCol].Value = oWH.omodel.HName;
                }
                oRow.Cells[HQtyMustCol].Value = oSub.HQtyMust;
                oRow.Cells[HQtyCol].Value = oSub.HQty;
                oRow.Cells[HPriceCol].Value = oSub.HPrice;
                oRow.Cells[HMoneyCol].Value = oSub.HMoney;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HStockQtyCol].Value = oSub.HStockQty;
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                i++;
            }
            i = 0;
            // Employee lines fill grdMainSec the same way. The rate column (SecHEmpRateCol) is not
            // filled from the stored line.
            foreach (Model.ClsSec_ServiceSendWorkBillEmp oSub in BillOld.DetailEmpColl)
            {
                if (i >= grdMainSec.RowCount - 1)
                {
                    grdMainSec.Rows.Add();
                }
                DataGridViewRow oRow = grdMainSec.Rows[i];
                oRow.Cells[SecHTagCol].Value = "*";
                oRow.Cells[SecHEmpIDCol].Value = oSub.HEmpID.ToString();
                if (oEmp.GetInfoByID(oSub.HEmpID))
                {
                    oRow.Cells[SecHEmpNumberCol].Value = oEmp.omodel.HNumber;
                    oRow.Cells[SecHEmpNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[SecHManagerFlagCol].Value = oSub.HManagerFlag;
                oRow.Cells[SecHAreaCol].Value = oSub.HArea;
                oRow.Cells[SecHRemarkCol].Value = oSub.HRemark;
                i++;
            }
            // These boxes' TextChanged handlers call RowCount(1, 0) on grdMain. Setting them after
            // both grids are filled means the loaded lines are in place when the total is
            // recomputed.
            txtHAddress.Text = BillOld.omodel.HAddress;
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            // Sub_OperStatus reads the checker, close and delete labels filled above, so it runs
            // last.
            Sub_OperStatus();
        }
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report from the chosen template file and attaches the header
            // and detail callbacks before PrintPreview or Print runs.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
        }
        #endregion

        #region 单据窗口初始化---------------------------------------------
        private void Sec_ServiceSendWorkBill_Load(object sender, EventArgs e)
        {
            // Only the totals helpers and the captions are set here. Loading waits for timer1's
            // first tick, so whatever BillStatus and BillOld hold by then decides what appears.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGridSec.NoCol = 1;
            oSumGridSec.ogrdMain = grdMainSec;
            oSumGridSec.oGridsum = grdSumSec;

            this.Text = ModCaption; this.lblCaption.Text = ModCaption;
        }
        #endregion

        #region 单据上下翻页---------------------------------------------

        /// <summary>
        /// 首张单据
        /// </summary>
        private void Sub_First()
        {
            // Starting from a fresh BillOld, GetFirstBill looks for the first stored bill. When it
            // finds none the form switches to add mode, so an empty table opens ready for input.
            BillStatus = ClsPub.Enum_BillStatus.bsNone;
            BillOld = new DAL.ClsSec_ServiceSendWorkBill();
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
        /// 上一张单据
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsNone;
            // Searches relative to the bill number in txtHBillNo on the existing BillOld. When no
            // neighbor exists nothing is reloaded and the current bill stays on screen.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 下一张单据
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsNone;
            // Works like Sub_Prev, toward later bills.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 末张单据
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.bsNone;
            BillOld = new DAL.ClsSec_ServiceSendWorkBill();
            // Unlike Sub_First, finding no bill leaves the form as it is rather than starting a
            // new one.
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 审核/反审核---------------------------------------------
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // Check, uncheck, close, reopen, void and unvoid all share this shape. Each runs a
            // permission check, then an Xt_BaseBillFun guard on BillOld, then a DAL call by
            // HInterID. On success, Sub_ShowBill reloads so the labels, stamp image and buttons
            // match the stored state.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameCheck, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName))
            { return; }
            string readMessage = "";

            //检查是否允许审核
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许审核", "提示"); return;
            }
            //审核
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
        /// 撤消审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Uses the same check right as Sub_CheckBill.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameCheck, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName))
            {
                return;
            }
            string readMessage = "";
            //检查是否允许反审
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许反审核", "提示"); return;
            }

            //反审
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

        #region 关闭/反关闭---------------------------------------------
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // Close and reopen share ModRightNameClose. The guard's refusal text is shown with a
            // suffix naming the refused action.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameClose, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName)) { return; }
            string readMessage = "";
            //检查是否允许关闭
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许关闭", "提示"); return;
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

        /// <summary>
        /// 恢复
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameClose, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName)) { return; }
            string readMessage = "";
            //检查是否允许恢复
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许恢复", "提示"); return;
            }

            // Reopening calls CancelClose. This method is also reached from the 反关闭 menu item.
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

        #region 作废/取消作废---------------------------------------------
        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Void and unvoid are governed by the delete right, not the edit right that
            // Sub_DeleteBill checks.
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameDelete, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName))
            { return; }

            string readMessage = "";
            //检查是否允许作废
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许作废", "提示"); return;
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

        /// <summary>
        /// 恢复作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(Sec_ServiceSendWorkBill.ModRightNameDelete, (int)ClsPub.SecurityLog.secBrowse, true, ClsPub.CurUserName)) { return; }

            string readMessage = "";
            //检查是否允许恢复作废
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref readMessage))
            {
                MessageBox.Show(readMessage + "，不允许恢复正常", "提示"); return;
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

        #region 按钮事件---------------------------------------------

        /// <summary>
        /// 单据新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        /// <summary>
        /// 单据修改
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        /// <summary>
        /// 单据删除
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 单据保存
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// 反审核
        /// </summary>
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }


        /// <summary>
        /// 单据关闭
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }


        /// <summary>
        /// 作废
        /// </summary>
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        /// <summary>
        /// 恢复正常
        /// </summary>
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// 首张单据
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        /// <summary>
        /// 上张单据
        /// </summary>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        /// <summary>
        /// 下张单据
        /// </summary>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        /// <summary>
        /// 末张单据
        /// </summary>
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// 退出单据
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves grdMain's column layout.
            Close();
        }
        #endregion

        #region 根据状态决定文本运行状态---------------------------------------------

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks the header group and tints grdMain with the edit or view color.
            // grdMainSec keeps its color; cell editing in both grids is gated separately by
            // grdStatus.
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
        #endregion

        #region 单据复制---------------------------------------------
        /// <summary>
        /// 单据复制
        /// </summary>
        private void Sub_CopyBill()
        {
            // Copying keeps every header and grid value on screen. It only switches to add mode
            // with a newly generated bill number and reset audit labels, so the next save inserts
            // a new bill through AddBill.
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            Sub_OperStatus();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName; txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = ""; txtHCloseDate.Text = "";
            txtHDeleteMan.Text = ""; txtHDeleteDate.Text = "";
            txtHUpDater.Text = ""; txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion

        #region 定时器---------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled in the designer, so it ticks shortly after the form opens.
            // Disabling it first makes this a one-time load step.
            timer1.Enabled = false;
            Sub_ControlLocation();
            //加载数据
            if (BillStatus == ClsPub.Enum_BillStatus.bsNone)
            {
                // Browse mode shows the bill whose HInterID is already in BillOld; any other mode
                // starts a new bill.
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        #endregion

        #region 关闭窗口---------------------------------------------
        private void Sec_ServiceSendWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            // Only grdMain's layout is saved on close; grdMainSec's layout is saved only through
            // the 保存列宽 button.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region 单据的新增---------------------------------------------
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no HInterID from the bill previously shown is
            // carried into the new one.
            BillNew = new DAL.ClsSec_ServiceSendWorkBill();
            BillOld = new DAL.ClsSec_ServiceSendWorkBill();
            BillStatus = ClsPub.Enum_BillStatus.bsAdd;
            // Sub_OperStatus runs before Sub_ClearBill. The add branch reads none of the audit
            // labels, so their old contents do not matter at this point.
            Sub_OperStatus();
            Sub_ClearBill();
            // The generated number goes into an enabled, focused box so it can be kept or changed.
            // Uniqueness is checked again at save time in Sub_AllowSave.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion

        #region 操作状态说明---------------------------------------------
        /// <summary>
        /// 操作状态
        /// </summary>
        public void Sub_OperStatus()
        {

            // Browse mode enables viewing, navigation and the record actions and locks input. Add
            // and modify do the reverse, leaving only save, abandon, row editing and exit.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.bsNone:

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
                    // In browse mode the stamp and the check buttons follow the audit labels. With
                    // no checker the bill can be checked. When it is checked but not closed,
                    // uncheck is allowed and Checked.jpg is shown. When it is checked and closed
                    // (the else branch), neither is allowed and Closed.jpg is shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false; pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws FileNotFoundException when the picture under
                        // ClsPub.AppPath + "/Pic" is absent.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // A non-empty delete marker overrides the branches above. Every editing and
                    // checking button is disabled and Deleted.jpg replaces any other stamp.
                    if (txtHDeleteMan.Text.Trim() != "")
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.bsAdd:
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
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false; pic1.Image = null;
                    break;
                // Modify enables exactly the same controls as add. The two differ only in which
                // DAL call Sub_SaveBill makes and in the state of the bill number box.
                case ClsPub.Enum_BillStatus.bsModify:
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
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false; pic1.Image = null;

                    break;
            }
        }
        #endregion

        #region 保存前的检查---------------------------------------------
        /// <summary>
        /// 保存前的判断--
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Customer and department are required and are judged by their Tag IDs, not their
            // text. A Tag of "0", the designer default, means nothing was picked.
            if (ClsPub.isLong(txtHCusID.Tag) == 0) { MessageBox.Show("客户没有选择！", "提示"); return false; }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0) { MessageBox.Show("部门没有选择！", "提示"); return false; }

            // The duplicate-number check receives the trimmed number together with the current
            // mode and BillOld's HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            // At least one grdMain row must be non-empty by IsNullRow, which looks only at the
            // material ID column. Employee lines are not required.
            bool tag = false;
            //检查单据明细
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i)) { tag = true; break; }
            }

            if (!tag)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        #endregion

        #region 单据保存---------------------------------------------
        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            //声明模型实例，取得表身数据
            ClsSec_ServiceSendWorkBillSub sSub = new ClsSec_ServiceSendWorkBillSub();
            ClsSec_ServiceSendWorkBillEmp sEmp = new ClsSec_ServiceSendWorkBillEmp();
            //声明单据实例，取得表头数据
            BillNew = new DAL.ClsSec_ServiceSendWorkBill();

            //保存时，将光标定位在grid外
            lblCaption.Focus();
            //保存前进行判断
            if (!Sub_AllowSave())
            {
                // Every validation failure returns false before any database call is made.
                return false;
            }
            //取得用于Edit的关键字
            if (BillStatus == ClsPub.Enum_BillStatus.bsModify)
            {
                // Modify and bsSave carry the displayed bill's HInterID into BillNew. In add mode
                // BillNew keeps its new-instance value until AddBill runs.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.bsSave)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //根据日期判断会计期间
            string sErrorDate = "";
            int iyear = 0; int iperiod = 0;
            // The bill date must map to an allowed accounting period. The year and period it maps
            // to are stored on the header.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iyear, ref iperiod, ref sErrorDate))
            {
                MessageBox.Show(sErrorDate, "提示");
                return false;
            }

            #region 表头字段
            BillNew.omodel.HYear = iyear;
            BillNew.omodel.HPeriod = iperiod;
            //声明表头模型实体变量
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Reference IDs come from the Tags set by the pickers or by Sub_ShowBill, never from
            // the visible text.
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HSecTypeID = ClsPub.isLong(txtHSecTypeID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HFileCardNo = ClsPub.isStrNull(txtHFileCardNo.Text);

            BillNew.omodel.HAddress = ClsPub.isStrNull(txtHAddress.Text);
            BillNew.omodel.HLinkPhone = ClsPub.isStrNull(txtHLinkPhone.Text);
            BillNew.omodel.HFax = ClsPub.isStrNull(txtHFax.Text);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            #endregion
            #region 表体字段
            BillNew.DetailColl = new List<ClsSec_ServiceSendWorkBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows without a material ID are skipped. The rest keep their grid position as
                // HEntryID, so lines in rows 0 and 2 are saved as entries 1 and 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    sSub = new ClsSec_ServiceSendWorkBillSub();
                    sSub.HEntryID = i + 1;
                    sSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    sSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    sSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    sSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    sSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    sSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    sSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    sSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    sSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    sSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    sSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    sSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A zero or negative quantity on any material line aborts the whole save,
                    // before anything is written. The message gives the 1-based row number.
                    if (sSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，数量不能为0或者小于0"); return false;
                    }

                    sSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    sSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    sSub.HStockQty = ClsPub.isLong(grdMain.Rows[i].Cells[HStockQtyCol].Value);
                    sSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    BillNew.DetailColl.Add(sSub);
                }
            }
            #endregion

            BillNew.DetailEmpColl = new List<ClsSec_ServiceSendWorkBillEmp>();
            for (int i = 0; i <= grdMainSec.RowCount - 1; i++)
            {
                // Employee lines are kept only when an employee ID is present, and are numbered by
                // grid position like the material lines. The rate column is not saved.
                if (ClsPub.isLong(grdMainSec.Rows[i].Cells[SecHEmpIDCol].Value) != 0)
                {
                    sEmp = new ClsSec_ServiceSendWorkBillEmp();
                    sEmp.HEntryID = i + 1;
                    sEmp.HRemark = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHRemarkCol].Value);
                    sEmp.HEmpID = ClsPub.isLong(grdMainSec.Rows[i].Cells[SecHEmpIDCol].Value);
                    sEmp.HManagerFlag = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHManagerFlagCol].Value);
                    sEmp.HArea = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHAreaCol].Value);

                    BillNew.DetailEmpColl.Add(sEmp);
                }
            }
            //存盘，新增
            bool isSave;
            // Only add mode inserts; every other status updates the bill identified by
            // BillNew.omodel.HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.bsAdd)
            {
                isSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                isSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (isSave)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.bsAdd)
                {
                    //保存成功后，将为新增单据，要转成Browse状态
                    BillStatus = ClsPub.Enum_BillStatus.bsNone;
                    // The HInterID that BillNew carries after AddBill is copied into BillOld, so
                    // Sub_ShowBill reloads the just-inserted bill from the database.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.bsModify)
                {
                    // A modified bill is not reloaded; the form keeps the values as entered and
                    // returns to browse mode.
                    BillStatus = ClsPub.Enum_BillStatus.bsNone;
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

        #region 网格初始化
        private void initGrid()
        {
            // Setting ColumnCount before initGridFst creates the 24 columns the constants index.
            // initGridFst receives the form name as its layout key.
            grdMain.ColumnCount = 24;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HWHIDCol].HeaderText = "发料仓库ID";
            grdMain.Columns[HWHNumberCol].HeaderText = "发料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "发料仓库名称";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HPriceCol].HeaderText = "工价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HStockQtyCol].HeaderText = "库存数量";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";

            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // The tag column and the three ID columns are hidden. Users see numbers and names,
            // while saving reads the hidden IDs.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;

            // Editable and summed columns are passed as comma-separated index lists. With the
            // constants above, Col_Edit is "12,3,9,7,11,13,14,15" and Col_Sum is "12,14", the
            // quantity and money columns.
            string Col_Edit = HQtyCol + "," + HMaterNumberCol + "," + HWHNumberCol + "," + HUnitNameCol + "," + HQtyMustCol + "," + HPriceCol + "," + HMoneyCol + "," + HRemarkCol;
            string Col_Sum = HQtyCol + "," + HMoneyCol;
            Xt_BaseBillFun.initGridLast(Col_Edit, Col_Sum, oSumGrid);
        }

        private void initGridSec()
        {
            // Nine columns for the employee grid; only the tag and employee ID columns are hidden
            // below.
            grdMainSec.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMainSec, this.Name+"2");

            grdMainSec.Columns[SecHEmpIDCol].HeaderText = "职员ID";
            grdMainSec.Columns[SecHEmpNumberCol].HeaderText = "职员代码";
            grdMainSec.Columns[SecHEmpNameCol].HeaderText = "职员名称";
            grdMainSec.Columns[SecHEmpRateCol].HeaderText = "职员系数";
            grdMainSec.Columns[SecHManagerFlagCol].HeaderText = "保管标记";
            grdMainSec.Columns[SecHAreaCol].HeaderText = "片区";
            grdMainSec.Columns[SecHSnoCol].HeaderText = "序号";
            grdMainSec.Columns[SecHRemarkCol].HeaderText = "备注";

            grdMainSec.Columns[HTagCol].Visible = false;
            grdMainSec.Columns[SecHEmpIDCol].Visible = false;

            string Col_Edit = SecHEmpNumberCol + "," + SecHManagerFlagCol + "," + SecHAreaCol + "," + HRemarkCol;
            // The totals row of the employee grid sums the manager-flag and area columns, "6,7".
            string Col_Sum = SecHManagerFlagCol + "," + SecHAreaCol;
            Xt_BaseBillFun.initGridLast(Col_Edit, Col_Sum, oSumGridSec);
        }

        #endregion

        #region 计算
        private void RowCount(int sRow, int sTag)
        {
            double Je = 0;
            // With sTag 0, the money of row sRow is recomputed as price × quantity, or blanked
            // when the price is 0. For example, price 12.5 and quantity 4 give "50". Any other
            // sTag goes straight to the total.
            if (sTag == 0)
            {
                Je = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) != 0 || ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) != 0)
                {
                    Je = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                    grdMain.Rows[sRow].Cells[HMoneyCol].Value = Je.ToString();
                }
                else
                {
                    grdMain.Rows[sRow].Cells[HMoneyCol].Value = "";
                }
            }
            // Sums money over rows that have both a material ID and non-zero money, then writes
            // the result, passed through ClsPub.isDoule with 2 decimals, into txtHBarCode. For
            // example, rows of 50 and 30 show 80.
            double ysum = 0;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0 && ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value) != 0)
                {
                    ysum = ysum + ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                }
            }
            txtHBarCode.Text = ClsPub.isDoule(ysum.ToString(), 2).ToString();//临时
        }
        #endregion

        #region 网格控件区

        //------网格单元格是否可以编辑
        public bool CheckGridCell(Cell oCell)
        {
            int col = oCell.Col;
            // Editing the material number column is refused; every other column is allowed.
            if (col == HMaterNumberCol)
            {
                return false;
            }

            oSumGrid.EditStatus = false; //在定义编辑控件对象前，必须将editstatus状态置为false


            return true;
        }


        //------网格行是否可以转出
        private bool CheckGridRow(int Row)
        {
            // Accepts every row. The CellLeave handlers call it, but its result changes nothing
            // they do.
            Cell oCell = new Cell();
            return true;
        }

        //------网格键处理进程
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Handles keys typed in a grdMain cell editor. Only F7 acts: it opens a picker for the
            // material, unit or warehouse column of the current row.
            DAL.ClsK3_Warehouse_View sWH = new DAL.ClsK3_Warehouse_View();
            if (!grdStatus)
            {
                return;
            }
            // Marks the totals helper as editing before the picker writes into the row;
            // CheckGridCell sets it back to false.
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // The picker fills the material ID, number, name, model and unit
                            // columns of sRow. Copying the number into the open editor keeps the
                            // editor's stale text from overwriting the cell when the edit ends.
                            BLL.ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNameCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);

                            Sub_LoadProcPrice(sRow);
                            break;
                        case HUnitNameCol:
                            BLL.ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HUnitIDCol, HUnitNameCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNameCol].Value);
                            break;
                        case HWHNumberCol:
                            // WherePart is cleared before RefreshView. When RefreshView returns
                            // false, or the lookup of the chosen HItemID fails, the row's
                            // warehouse ID becomes 0 and its number and name are blanked.
                            sWH.WherePart = "";
                            if (sWH.RefreshView())
                            {
                                if (sWH.GetInfoByID(sWH.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HWHIDCol].Value = sWH.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HWHNumberCol].Value = sWH.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HWHNameCol].Value = sWH.omodel.HName;
                                    oEdit.Text = sWH.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HWHIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HWHNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HWHNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWHIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWHNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWHNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }


        }

        private void Sub_GridKeySec(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // F7 in the employee number column fills the employee ID, number and name of the
            // current grdMainSec row and mirrors the number into the open editor.
            if (!grdStatus)
            {
                return;
            }
            oSumGridSec.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case SecHEmpNumberCol:
                            BLL.ClsBaseSelect_K3.SetGridByEmp_K3(grdMainSec, sRow, SecHEmpIDCol, SecHEmpNumberCol, SecHEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMainSec.Rows[sRow].Cells[SecHEmpNumberCol].Value);
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region 网格判断行
        /// <summary>
        /// 判断e表格某行是否是空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty by grdMain's material ID column only.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        #endregion

        #region 表格事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
            // column, so a true result from that helper blocks the edit.
            int mousecolindex = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, mousecolindex)) { e.Cancel = true; }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals row lined up with the scrolled main grid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

        }

        /// <summary>
        /// The text editor currently hooked for F7 handling, shared by both grids. It is set when
        /// an editor appears and released when the cell edit ends.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes the edited row's money and the overall total, then unhooks the key
            // handler. DataGridView reuses its editing control, so without the unhook each later
            // edit would add another KeyDown handler.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            //大宗处理方式
            //消除对网格控件KEYDOWN事件的注册
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Outside add and modify modes, leaving a cell refreshes nothing.
            if (!grdStatus) { return; }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked; combo-box and check-box cells get no F7 handling.
            if (grdMain.CurrentCell == null || !(e.Control is DataGridViewTextBoxEditingControl))
                return;

            EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
        }
        /// <summary>
        /// Passes the key, the current row and column, and the hooked editor to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            //grdMain.CurrentCell.ColumnIndex表示当前网格鼠标所在单元格
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void EditingControl_KeyDownSec(object sender, KeyEventArgs e)
        {
            // The same routing for grdMainSec, sent to Sub_GridKeySec.
            Sub_GridKeySec(e.KeyValue, grdMainSec.CurrentRow.Index, grdMainSec.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 单据打印
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview first lets the user choose a template registered under ModName. Nothing
            // happens unless the dialog ends with OK.
            BLL.Gy_OpenTmp frmPrintTmp = new BLL.Gy_OpenTmp();
            frmPrintTmp.sBillName = Sec_ServiceSendWorkBill.ModName;
            frmPrintTmp.sBillModel = Sec_ServiceSendWorkBill.ModCaption;
            frmPrintTmp.ShowDialog();

            if (frmPrintTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmPrintTmp.sOpenTmp);
                Report.PrintPreview(true);
            }

        }

        private void ReportBeforePostRecord()
        {
            // Header fields are filled by their Chinese field names in the template. The date uses
            // DateTime.ToString(), so its format follows the current culture and includes the
            // time.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain, passed through the hidden grdPrint grid; the
            // employee grid is not printed.
            BLL.Utility.FillRecordToReport(this.Report, grdMain, grdPrint, 2);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog only, so templates can be chosen or managed without
            // printing.
            BLL.Gy_OpenTmp frmPrintTmp = new BLL.Gy_OpenTmp();
            frmPrintTmp.sBillName = Sec_ServiceSendWorkBill.ModName;
            frmPrintTmp.sBillModel = Sec_ServiceSendWorkBill.ModCaption;
            frmPrintTmp.ShowDialog();
        }

        /// <summary>
        /// Same template choice as preview, but the report goes straight to Print.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmPrintTmp = new BLL.Gy_OpenTmp();
            frmPrintTmp.sBillName = Sec_ServiceSendWorkBill.ModName;
            frmPrintTmp.sBillModel = Sec_ServiceSendWorkBill.ModCaption;
            frmPrintTmp.ShowDialog();

            if (frmPrintTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmPrintTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion

        #region 根据生单查询报表显示单据---------------------------------------------
        /// <summary>
        /// Rebuilds grdMain from a list of selected source lines. Only entries of type "41" are
        /// read, each from view h_v_Kf_MoveStockBillList_K3 by its main and sub IDs passed through
        /// ClsPub.isLong.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet dsBill;
            ClsCN SqlCn = new ClsCN();

            //--加锁,防止重复进入
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect bh in oList)
            {
                i = i + 1;
                switch (bh.BillType)
                {
                    case "41":
                        grdMain.Rows.Add();
                        // DoEvents lets the window repaint between database queries.
                        Application.DoEvents();
                        dsBill = SqlCn.RunProcReturn("select * from h_v_Kf_MoveStockBillList_K3 where hmainid=" + ClsPub.isLong(bh.BillMainID) + " and hsubid=" + ClsPub.isLong(bh.BillSubID) + "", "h_v_Kf_MoveStockBillList_K3");
                        Sub_WriteInForm(dsBill.Tables[0], i);
                        Application.DoEvents();
                        break;
                }
            }
            //--解锁,防止重复进入
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Reads only Rows[0] of oTable, so the table must hold at least one row. The header
            // customer and department are overwritten on each call, leaving those of the last
            // selection. Money is computed as quantity × price rather than read from the view.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["发料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发料仓库名称"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["工价"]);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]) * ClsPub.isDoule(oTable.Rows[0]["工价"]);
            grdMain.Rows[i].Cells[HStockQtyCol].Value = ClsPub.isLong(oTable.Rows[0]["库存数量"]);
            grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批号"]);
        }
        #endregion

        #region 带出相应需要的信息-----------------------------------
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Customer_View sCus = new DAL.ClsK3_Customer_View();
            // When RefreshView returns true, the name and HItemID from oModel go into the text and
            // the Tag. When it returns false only the text is cleared, and the Tag keeps its
            // previous ID.
            if (sCus.RefreshView())
            {
                txtHCusID.Text = sCus.oModel.HName;
                txtHCusID.Tag = sCus.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Resets the customer Tag to "0" when the box is blank, which Sub_AllowSave treats as
            // no customer chosen.
            if (txtHCusID.Text.Trim() == "") { txtHCusID.Tag = "0"; }
        }


        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View sCus = new DAL.ClsK3_Department_View();
            // Same picker pattern as the customer button. Here, clearing a non-empty text also
            // raises txtHDeptID_TextChanged, which resets the Tag.
            if (sCus.RefreshView())
            {
                txtHDeptID.Text = sCus.oModel.HName;
                txtHDeptID.Tag = sCus.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Attached in the designer: blanking the department text sets its Tag to "0", which
            // Sub_AllowSave treats as no department chosen.
            if (txtHDeptID.Text.Trim() == "") { txtHDeptID.Tag = "0"; }
        }


        private void grdMainSec_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            // RowCount reads grdMain. A tag of 1 only re-totals it, so the employee grid's row
            // index is not used to recompute any material row.
            RowCount(e.RowIndex, 1);

            //大宗处理方式
            //消除对网格控件KEYDOWN事件的注册
            if (EditingControl != null)
            {
                // Unhooks the employee-grid key handler added in grdMainSec_EditingControlShowing.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDownSec);
                EditingControl = null;
            }
        }

        private void grdMainSec_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Outside add and modify modes, leaving a cell refreshes nothing.
            if (!grdStatus) { return; }

            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            if (!CheckGridRow(oSumGridSec.OldCell.Row))
            {
                return;
            }
        }

        private void grdMainSec_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
        }

        private void grdMainSec_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMainSec.CurrentCell == null || !(e.Control is DataGridViewTextBoxEditingControl))
                return;

            EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDownSec);
        }

        private void grdMainSec_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
        }

        private void grdMainSec_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            oSumGridSec.DisplayCurRow();
        }


        /// <summary>
        /// Attached to txtHLinkPhone's TextChanged in the designer. It recomputes money for grdMain
        /// row 1 and the total, so grdMain needs a row at index 1 whenever the phone text changes.
        /// </summary>
        private void txtHOtherSubsidy_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

        /// <summary>
        /// Attached to txtHAddress's TextChanged in the designer; it runs the same recomputation as
        /// the phone handler.
        /// </summary>
        private void txtHOtherDeduct_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

        private void Sub_LoadEmployee()
        {
            // Asks before overwriting only when row 1 of grdMainSec already holds an employee ID.
            // Choosing Cancel leaves everything as it is.
            if (ClsPub.isLong(grdMainSec.Rows[1].Cells[SecHEmpIDCol].Value) != 0 && MessageBox.Show("列表中已经存在职员,是否要覆盖？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            DAL.ClsK3_Employee_View sEmp = new DAL.ClsK3_Employee_View();
            //存储之前增加判断，是否grid中已经存在个人，如果已经存在，则给出提示信息！

            initGridSec();

            // After initGridSec rebuilds the employee grid, employees found for the customer Tag
            // are written into grdMain from row 0 onward, using the employee column constants as
            // cell indexes.
            int i = 0;
            if (sEmp.GetInfoByID(ClsPub.isLong(txtHCusID.Tag)))
            {
                foreach (Model.ClsK3_Employee_Model emp in sEmp.oEmpList)
                {
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    grdMain.Rows[i].Cells[SecHEmpIDCol].Value = emp.HItemID.ToString();
                    grdMain.Rows[i].Cells[SecHEmpNameCol].Value = emp.HName.ToString();
                    grdMain.Rows[i].Cells[SecHEmpNumberCol].Value = emp.HNumber.ToString();

                    i++;
                }
            }

        }

        private void Sub_LoadProcPrice(int i)
        {
        }
        #endregion

        #region 更多菜单
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }


        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the hidden-column settings for grdMain under the form name.
            // ClsPub.HideGridView then applies them, given ClsPub.AppPath.
            BLL.Gy_GridView_Hide fem = new BLL.Gy_GridView_Hide();
            fem.KeyItem = this.Name;
            fem.oGrd = grdMain;
            fem.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #endregion

        #region 带出菜单信息

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Same picker pattern as the customer button. The header employee, manager, service
            // type, material and unit all keep their old Tag when RefreshView returns false.
            DAL.ClsK3_Employee_View sEmp = new DAL.ClsK3_Employee_View();
            if (sEmp.RefreshView())
            {
                txtHEmpID.Text = sEmp.oModel.HName;
                txtHEmpID.Tag = sEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View sEmp = new DAL.ClsK3_Employee_View();
            if (sEmp.RefreshView())
            {
                txtHMangerID.Text = sEmp.oModel.HName;
                txtHMangerID.Tag = sEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }
        }

        private void cmdHSecTypeID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_SecType_View sType = new DAL.ClsGy_SecType_View();
            if (sType.RefreshView())
            {
                txtHSecTypeID.Text = sType.oModel.HName;
                txtHSecTypeID.Tag = sType.oModel.HItemID.ToString();
            }
            else
            {
                txtHSecTypeID.Text = "";
            }
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // The header material and unit are saved as HMaterID and HUnitID on the bill head,
            // separately from the material lines in grdMain.
            DAL.ClsK3_Material_View sMater = new DAL.ClsK3_Material_View();
            if (sMater.RefreshView())
            {
                txtHMaterID.Text = sMater.oModel.HName;
                txtHMaterID.Tag = sMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Unit_View sUnit = new DAL.ClsK3_Unit_View();
            if (sUnit.RefreshView())
            {
                txtHUnitID.Text = sUnit.oModel.HName;
                txtHUnitID.Tag = sUnit.oModel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
        }
        #endregion
    }
}
