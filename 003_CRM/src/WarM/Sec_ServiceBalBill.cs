/*
 * Drives the service settlement bill editor: one header record in the gbUp group box plus detail
 * lines in grdMain, with totals mirrored in grdSum through oSumGrid. BillOld holds the bill on
 * screen and is loaded and acted on through its own methods, while Sub_SaveBill builds BillNew
 * from the form and writes it. BillStatus (browse, add, edit) is shared state: Sub_OperStatus
 * turns it into button and input states, and grdStatus gates grid key handling. On the first timer
 * tick the form either shows the bill in BillOld or starts a new one. Every action that changes
 * the bill on the server sets BillChange and reloads through Sub_ShowBill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using DAL;
using grproLib;

namespace WarM
{
    public partial class Sec_ServiceBalBill : Form
    {
        /// <summary>
        /// Column indices for grdMain. initGrid creates 27 columns, 0 through HEntryIDCol, so every
        /// constant here must stay below that count.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNameCol = 7;
        public const short HQtyMustCol = 8;
        public const short HQtyCol = 9;
        public const short HPriceCol = 10;
        public const short HMoneyCol = 11;
        public const short HBarCodeCol = 12;
        public const short HRebateCol = 13;
        public const short HRelMoneyCol = 14;
        public const short HBatchNoCol = 15;
        public const short HRemarkCol = 16;

        public const short HSourceInterIDCol = 17;
        public const short HSourceEntryIDCol = 18;
        public const short HSourceBillNoCol = 19;
        public const short HSourceBillTypeCol = 20;
        public const short HRelationQtyCol = 21;
        public const short HRelationMoneyCol = 22;
        public const short HCloseManCol = 23;
        public const short HEntryCloseDateCol = 24;
        public const short HCloseTypeCol = 25;
        public const short HEntryIDCol = 26;

        /// <summary>
        /// Passed as sBillName to the template chooser for preview, print and template setup.
        /// </summary>
        public const string ModName = "3002";
        public const string ModCaption = "服务结算单";
        /// <summary>
        /// The right names below are passed to Pub_Class.ClsPub.Security_Log before the matching
        /// action is allowed.
        /// </summary>
        public const string ModRightName = "Sec_ServiceBalBill";
        public const string ModRightNameEdit = "Sec_ServiceBalBill_Edit";
        public const string ModRightNameCheck = "Sec_ServiceBalBill_Check";
        public const string ModRightNameClose = "Sec_ServiceBalBill_Close";
        public const string ModRightNameDelete = "Sec_ServiceBalBill_Delete";
        public const string ModRightNameMoney = "Sec_ServiceBalBill_Money";
        public const string ModRightNameQty = "Sec_ServiceBalBill_Qty";

        /// <summary>
        /// Rebuilt from the form on each save and written with AddBill or ModifyBill. The bill on
        /// screen lives in BillOld.
        /// </summary>
        public ClsSec_ServiceBalBill BillNew = new ClsSec_ServiceBalBill();
        /// <summary>
        /// The bill currently shown. Its omodel.HInterID is the key that show, check, close,
        /// cancel, delete and navigation pass to the data layer.
        /// </summary>
        public ClsSec_ServiceBalBill BillOld = new ClsSec_ServiceBalBill();
        //单据操作与状态
        public bool BillChange = false;
        /// <summary>
        /// Sub_OperStatus reads this to choose the button set. timer1_Tick reads it to decide
        /// between showing a bill and starting a new one.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID = 0;
        /// <summary>
        /// True only in add and edit states. Sub_GridKey and grdMain_CellLeave return early while
        /// it is false.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Links grdMain to the grdSum totals row. Sec_ServiceBalBill_Load wires it, and the shared
        /// grid helpers take it as their argument.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// The text editor of the cell being edited. It is kept so its KeyDown handler can be
        /// removed when the edit ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt by Sub_SetReport for each preview or print. The report event handlers read the
        /// form through it.
        /// </summary>
        private GridppReport Report;

        public Sec_ServiceBalBill()
        {
            InitializeComponent();
        }

        #region 单据操作函数
        /// <summary>
        /// 清表头
        /// </summary>
        public void Sub_ClearBill()
        {
            
            //清表头
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A cleared bill always shows the current user as maker, and every other audit label
            // is blank.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds grdMain, so any detail rows on screen are lost.
            initGrid();

        }

        #endregion

        #region 按钮动作

        #region 放弃
        private void Sub_AbandonBill()
        {
            // Only unsaved add or edit work needs a confirmation. In browse state the button does
            // nothing.
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddStatus)
                || (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.EditStatus))
            {
                if (DialogResult.OK != MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    return;
                // Discards the entries by reloading the first bill. If none exists, Sub_First
                // starts a fresh new bill instead.
                Sub_First();
            }
        }
        #endregion
        #region 绘制下划线
        private void Sec_ServiceBalBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws on panel2 rather than on the form, because the audit labels sit inside panel2
            // and their coordinates are relative to it.
            Graphics g = panel2.CreateGraphics();
            Pen myPen = new Pen(System.Drawing.Color.Gray);
            myPen.Width = 1;
            // Each line runs along the bottom edge of a label. For txtHMaker at (104,14) with size
            // 98×15, the line goes from (104,29) to (202,29).
            g.DrawLine(myPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(myPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(myPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(myPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(myPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(myPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(myPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(myPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(myPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(myPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        #endregion
        public void Sub_ShowBill()
        {
            ClsK3_Customer_View oCus = new ClsK3_Customer_View();
            ClsK3_Department_View oDept = new ClsK3_Department_View();
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            ClsGy_SettleStyle_View oSS = new ClsGy_SettleStyle_View();
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            // Reloads header and details from the data layer by HInterID. On failure the form
            // keeps whatever it showed before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clears the header and rebuilds the grid before filling, so nothing from the previous
            // bill remains.
            Sub_ClearBill();
            // If a lookup fails the name shows blank, but the Tag still keeps the stored ID, so a
            // later save writes the same ID back.
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            // oCus is reused for the work company, and oEmp is reused for salesman and manager.
            // Each lookup overwrites the shared omodel, so each value is read right after its own
            // call.
            txtHWorkCompID.Text = oCus.GetInfoByID(BillOld.omodel.HWorkCompID) ? oCus.omodel.HName : "";
            txtHWorkCompID.Tag = BillOld.omodel.HWorkCompID.ToString();
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHMangerID.Text = oEmp.GetInfoByID(BillOld.omodel.HMangerID) ? oEmp.omodel.HName : "";
            txtHMangerID.Tag = BillOld.omodel.HMangerID.ToString();
            txtHSSID.Text = oSS.GetInfoByID(BillOld.omodel.HSSID) ? oSS.omodel.HName : "";
            txtHSSID.Tag = BillOld.omodel.HSSID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHArea.Text = BillOld.omodel.HArea;
            txtHSumMoney.Text = BillOld.omodel.HSumMoney.ToString();
            txtHSumMoneyBig.Text = BillOld.omodel.HSumMoneyBig;
            txtHRebate.Text = BillOld.omodel.HRebate.ToString();
            // The settlement amount is shown in textBox6. txtHRelMoney is only its caption label.
            textBox6.Text = BillOld.omodel.HRelMoney.ToString();
            txtHName.Text = BillOld.omodel.HName;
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
            foreach (Model.ClsSec_ServiceBalBillSub oSub in BillOld.DetailColl)
            {
                // Adds a row only when the next index reaches the last existing row. With 3 rows
                // and 2 lines, rows 0 and 1 are filled and nothing is added. A third line gives 2
                // >= 2, so a row is appended and the final row stays free.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // Marks rows that came from the stored bill.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID;
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // If the material cannot be found, its number, name and model cells stay empty,
                // but the ID cell is still filled.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HQtyMustCol].Value = oSub.HQtyMust;
                oRow.Cells[HQtyCol].Value = oSub.HQty;
                oRow.Cells[HPriceCol].Value = oSub.HPrice;
                oRow.Cells[HMoneyCol].Value = oSub.HMoney;
                oRow.Cells[HBarCodeCol].Value = oSub.HBarCode;
                oRow.Cells[HRebateCol].Value = oSub.HRebate;
                oRow.Cells[HRelMoneyCol].Value = oSub.HRelMoney;
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Totals are refreshed and then Sub_OperStatus is called last, because its browse
            // branch reads the checker, closer and canceller labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for every call, so handlers are never attached twice
            // to the same report.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
        }
        private void Sec_ServiceBalBill_Load(object sender, EventArgs e)
        {
            // Load runs before timer1 can tick. That way oSumGrid is wired to both grids before
            // initGrid hands it to initGridLast.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        #region 基础操作

        #region 定位
        private void Sub_First()
        {
            // Navigation always leaves the form in browse state, even when no bill is found.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
            // A fresh BillOld here means a failed lookup leaves no earlier bill behind.
            BillOld = new ClsSec_ServiceBalBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {

                // When there is no bill at all, the form opens straight into add mode.
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
            // Uses the bill number shown on screen as the anchor. BillOld is not recreated, so if
            // there is no earlier bill the display stays as it was.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {

                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
            BillOld = new ClsSec_ServiceBalBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region 审核
        /// <summary>
        /// Each state action below follows the same order: check the user's right, ask
        /// Xt_BaseBillFun whether BillOld allows it, call the data layer with HInterID, then mark
        /// BillChange and reload.
        /// </summary>
        private void Sub_CheckBill()
        {
            //db权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // The reload also refreshes buttons and the stamp image, because Sub_ShowBill ends
                // with Sub_OperStatus.
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            //db权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region 关闭
        /// <summary>
        /// Uses the close right. Sub_Cancel, which undoes a close, checks the same right.
        /// </summary>
        private void Sub_CloseBill()
        {
            //db权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancel()
        {
            //db权限

            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion 
        #region 作废
        /// <summary>
        /// Uses the delete right, as Sub_AbandonCancelltion does.
        /// </summary>
        private void Sub_Cancelltion()
        {
            //db权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCancelltion()
        {
            //db权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region 修改
        private void Sub_EditBill()
        {
            // Editing requires the edit right and a fresh copy of the bill, so the checks below
            // use the stored state rather than what the form shows.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Any non-empty checker name blocks editing, whatever HBillStatus says.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Status values above 1 block editing. 0 and 1 pass on to Fun_AllowEditBill.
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
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.EditStatus;
            Sub_OperStatus();
            // The updater label shows the current user for the edit in progress.
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number is locked while editing. Sub_AddBill and Sub_CopyBill re-enable it.
            txtHBillNo.Enabled = false;
        }
        #endregion 
        #region 删除
        private void Sub_DeleteBill()
        {
            // Deletion uses the edit right, not ModRightNameDelete, which is used for
            // cancellation.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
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
            if (DialogResult.OK == MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                // BillChange is set whether the delete succeeds or fails.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // Replaces BillOld. txtHBillNo still shows the deleted bill's number, and Sub_Next
                // uses that as its anchor to move to the following bill.
                BillOld = new ClsSec_ServiceBalBill();
                Sub_Next();
                // HInterID 0 is read as nothing loaded. The code falls back to the previous bill,
                // and if that also fails it clears the form.
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
                Sub_OperStatus();
            }
        }
        #endregion
        #region 新增
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }
        #endregion

        #region 修改
        /// <summary>
        /// 当前单据修改
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        #endregion
        #region 删除
        /// <summary>
        /// 当前单据删除
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        #endregion
        #region 保存
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        #endregion
        #region 放弃
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        #endregion
        #region  审核
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        #endregion
        #region 反审核
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        #endregion 
        #region 关闭
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        #endregion
        #region 恢复
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        #endregion
        #region 作废
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        #endregion 
        #region 正常
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        #endregion
        #region 首张
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        #endregion
        #region 上张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        #endregion
        #region 下张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        #endregion
        #region 末张
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        #endregion

        #region 退出
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 列宽与增删行
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column widths under the form name.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion and removal go through the shared helper with oSumGrid, so the totals
            // grid stays linked.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column widths for this form.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        #region 文本框状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                // Only the header group box is toggled. The grid stays enabled, and its editing is
                // gated by grdStatus and AllowEdit instead.
                gbUp.Enabled = true;

                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }
        #endregion 
        #region 复制 
        private void Sub_CopyBill()
        {
            // The header and grid keep their contents. A save then takes the AddBill path, because
            // BillStatus is AddStatus, and stores them as a new bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddStatus;
            Sub_OperStatus();

            // A new bill number is generated for the copy. The field is enabled and focused so the
            // user can overwrite it.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // Audit stamps from the source bill are cleared, and the current user becomes the
            // maker.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill(); 
        }
        #endregion 
        #endregion

        #region 单据操作
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Designer code creates timer1 enabled. Disabling it on the first tick makes this body
            // run once, after the form has loaded.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // The status set before the first tick chooses what opens. Browse shows the bill in
            // BillOld, and any other status starts a new bill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.BrowStatus)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }


        }

        private void Sec_ServiceBalBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the grid column widths as the form closes. BillStatus is set to AddStatus
            // first.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddStatus;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// 新增服务结算单
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so nothing from a previously shown bill reaches the
            // save.
            BillNew = new ClsSec_ServiceBalBill();
            BillOld = new ClsSec_ServiceBalBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddStatus;
            // Buttons are set before clearing. The add branch of Sub_OperStatus does not read the
            // labels that Sub_ClearBill resets.
            Sub_OperStatus();

            Sub_ClearBill();
            //单据号系统生成
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #region 按钮状态
        public void Sub_OperStatus()
        {
            // Every state sets each toolbar button explicitly, so the order in which states are
            // entered does not matter. Browse state then narrows the set by audit state.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.BrowStatus://浏览
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;//不用考虑是否关闭、审核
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
                    // The audit state comes from the labels, not from BillOld. No checker means
                    // unchecked, a checker without a closer means checked, and both means closed.
                    if (txtHChecker.Text.Trim() == "")
                    {//未审核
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
                        //已审核
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true; ;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // The stamp images load from Pic under ClsPub.AppPath each time this runs.
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false; ;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A canceller name overrides the checked and closed choices above. It disables
                    // every action except restore, navigation, add, copy, preview and exit, and
                    // shows the deleted stamp.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else//作废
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

                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse state always locks the header and turns off grid key handling.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.AddStatus://增加
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    // Add and edit enable the same buttons. They differ only in how Sub_SaveBill
                    // writes the bill and in whether the bill number stays editable.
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
                case Pub_Class.ClsPub.Enum_BillStatus.EditStatus://修改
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
                default:
                    break;

            }
        }
        #endregion
        #region 单据前检查
        /// <summary>
        /// 保存前必须录入的项目
        /// </summary>
        private bool Sub_AllowSave()
        {
            int i;
            // Customer and department are required. isLong on the Tag returns 0 for "0" and for an
            // unset Tag, which counts as not chosen.
            if (Pub_Class.ClsPub.isLong(txtHCusID.Tag)==0)
            {
                MessageBox.Show("客户没有选择！","提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！","提示");
                return false;
            }
            //单据号重复
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            for (i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            int i;
            Model.ClsSec_ServiceBalBillSub oModelLineNew = new Model.ClsSec_ServiceBalBillSub();
            // BillNew is recreated on every attempt, so a failed save leaves nothing half-built
            // for the next try.
            BillNew = new DAL.ClsSec_ServiceBalBill();

            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Add leaves HInterID unset on BillNew. Edit carries the shown bill's key so
            // ModifyBill updates it.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.EditStatus)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.CopyStatus)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            //年月
            string sErr = "";
            int iyear = 0;
            int imonth = 0;
            // The bill date must fall in an open year and period. The helper returns both, and
            // they are stored on the header.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iyear, ref imonth, ref sErr))
            {
                MessageBox.Show(sErr, "提示");
                return false;
            }
            //主表
            BillNew.omodel.HYear = iyear;
            BillNew.omodel.HPeriod = imonth;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // The IDs come from the Tags set by the lookup buttons, not from the visible names.
            BillNew.omodel.HCusID=Pub_Class.ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HDeptID =Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID =Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HMangerID=Pub_Class.ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HWorkCompID=Pub_Class.ClsPub.isLong(txtHWorkCompID.Tag);
            BillNew.omodel.HSSID=Pub_Class.ClsPub.isLong(txtHSSID.Tag);
            BillNew.omodel.HInnerBillNo=Pub_Class.ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HArea = Pub_Class.ClsPub.isStrNull(txtHArea.Text);
            BillNew.omodel.HSumMoney = Pub_Class.ClsPub.isDoule(txtHSumMoney.Text);
            BillNew.omodel.HSumMoneyBig = Pub_Class.ClsPub.isStrNull(txtHSumMoneyBig.Text);
            BillNew.omodel.HRebate = Pub_Class.ClsPub.isDoule(txtHRebate.Text);
            // The settlement amount is read from textBox6, the box beside the settlement amount
            // label.
            BillNew.omodel.HRelMoney = Pub_Class.ClsPub.isDoule(textBox6.Text);
            BillNew.omodel.HName = Pub_Class.ClsPub.isStrNull(txtHName.Text);

            BillNew.DetailColl = new List<Model.ClsSec_ServiceBalBillSub>();
            // Only rows with a non-zero material ID are saved. Blank or unresolved rows are
            // skipped without a message.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {

                    oModelLineNew = new Model.ClsSec_ServiceBalBillSub();
                    // The entry number follows the grid position, so gaps remain. With materials
                    // in rows 0 and 2, the lines are saved as entries 1 and 3.
                    oModelLineNew.HEntryID = i + 1;
                    // Cells 16 to 25 here are HRemarkCol through HCloseTypeCol, and 13 and 14 are
                    // HRebateCol and HRelMoneyCol. Literal indices must be kept in step if the
                    // column constants change.
                    oModelLineNew.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[16].Value);
                    oModelLineNew.HSourceInterID =Pub_Class.ClsPub.isLong( grdMain.Rows[i].Cells[17].Value);
                    oModelLineNew.HSourceEntryID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[18].Value);
                    oModelLineNew.HSourceBillType =Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[20].Value);
                    oModelLineNew.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[19].Value);
                    oModelLineNew.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[21].Value);
                    oModelLineNew.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[22].Value);
                    oModelLineNew.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[23].Value);
                    oModelLineNew.HEntryCloseDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[24].Value);
                    oModelLineNew.HCloseType=Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[25].Value);
                    oModelLineNew.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oModelLineNew.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oModelLineNew.HQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oModelLineNew.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A quantity of 0 or less stops the whole save and names the row. For row
                    // index 4 the message says row 5.
                    if (oModelLineNew.HQty<=0)
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull(i + 1) + "行，申请数量不能为0或者小于0");
                        return false;
                    }
                    oModelLineNew.HPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oModelLineNew.HMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oModelLineNew.HRebate= Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[13].Value);
                    oModelLineNew.HRelMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[14].Value);
                    oModelLineNew.HBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oModelLineNew.HBarCode = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    

                    BillNew.DetailColl.Add(oModelLineNew);
                }
            }
            bool bIsSuccess;
            // Add status inserts a new bill. Every other status goes through ModifyBill with the
            // carried HInterID.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddStatus)
            {
                bIsSuccess = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else//修改
            {
                bIsSuccess = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bIsSuccess)//成功
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddStatus)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
                    // After an insert, BillNew's HInterID is copied to BillOld so the form can
                    // reload the saved bill.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.EditStatus)
                {
                    // After an edit the form stays as entered with no reload, and only the buttons
                    // return to browse.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BrowStatus;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion

        #endregion

        #region 表格属性设置
        /// <summary>
        /// 初始化表头
        /// </summary>
        private void initGrid()
        {

            // 27 columns cover indices 0 through 26, matching the constants from HTagCol to
            // HEntryIDCol.
            grdMain.ColumnCount = 27;
            // The shared first-stage setup runs before headers are named.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            grdMain.Columns[HRebateCol].HeaderText = "整单折扣率";
            grdMain.Columns[HRelMoneyCol].HeaderText = "折扣金额";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            // The tag, entry ID, material ID and unit ID columns hold keys and stay hidden. Users
            // see the matching number and name columns.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;

            // Short plus string concatenates, giving "9,8,3,7,10,14,16", the key-handled column
            // indices in the order listed.
            string DownKeyCol = HQtyCol + "," + HQtyMustCol + "," + HMaterNumberCol + "," + HUnitNameCol + "," + HPriceCol + "," + HRelMoneyCol + "," + HRemarkCol;

            string UpDownKeyRow = "0";
            DBUtility.Xt_BaseBillFun.initGridLast(DownKeyCol, UpDownKeyRow, oSumGrid);
        }
        #endregion
        #region 表格金额
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 recalculates. Money is price times quantity, stored as text, so 12.5 × 4
            // gives "50". Non-numeric cells go through isDoule first.
            if (sTag == 0)
            {
                double iMoney = 0;
                iMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = iMoney.ToString();
            }
        }
        #endregion
        #region 表格内录入内容校验
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Resets the totals grid edit flag that Sub_GridKey sets.
            oSumGrid.EditStatus = false;
            
            return true;
        }
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            
            return true;
        }
        #endregion
        #region 表格按键处理
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsK3_Material_View oMaterial = new ClsK3_Material_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            // Key presses are ignored unless the form is in add or edit state.
            if (!grdStatus)//只读状态时按键无效
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        // F7 in the material number column opens the material picker. A successful
                        // pick fills ID, number, name and model, and also sets the editor text, so
                        // ending the edit keeps the number rather than the typed text.
                        case HMaterNumberCol:
                            oMaterial.WherePart = "";
                            if (oMaterial.RefreshView())
                            {
                                if (oMaterial.GetInfoByID(oMaterial.omodel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMaterial.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMaterial.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMaterial.omodel.HName;
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oMaterial.omodel.HModel;
                                    oEdit.Text = oMaterial.omodel.HNumber;
                                }
                                else
                                {
                                    // A cancelled picker or a failed lookup clears the material
                                    // cells and sets the ID to 0. Sub_SaveBill later skips such a
                                    // row.
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }

                            break;
                        // F7 in the unit name column works the same way for the unit ID and name.
                        case HUnitNameCol:
                            oUnit.WherePart = "";
                            if (oUnit.RefreshView())
                            {

                                if (oUnit.GetInfoByID(oUnit.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                    oEdit.Text = oUnit.omodel.HName;

                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }

                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion 
        #region 行检查
        //行是否为空
        private bool IsNullRow(int Row)
        {
            return true;
        }
        #endregion
        #region 表格处理

        #region  禁止编辑

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col;
            Col = grdMain.CurrentCell.ColumnIndex;
            // A true result from AllowEdit cancels the edit. The helper decides from grdStatus,
            // oSumGrid and the column index.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
           
        }


        #endregion

        #region 滚动条
        /// <summary>
        /// 表格滚动
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Realigns the totals grid with grdMain and redraws the current row marker after
            // scrolling.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion 
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed, then the edited row's money is recomputed from price and
            // quantity.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            //数据处理
            RowCount(e.RowIndex, 0);
            // The key handler is detached because DataGridView reuses its editing control. Without
            // this, each new edit would add another KeyDown subscription.
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //刷新合计
            if (!grdStatus)
                return;
           
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

            // Keeps the totals grid's column widths in line with grdMain.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        #region 单元格函数
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (grdMain.CurrentCell != null)
            {
                // Only text cells get the F7 hook. Other editor types pass through unchanged.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    this.EditingControl.KeyDown +=
                        new KeyEventHandler(this.EditingControl_KeyDown);
                }
            }
        }



        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key code, current row and current column with the stored editor, so
            // Sub_GridKey can write picker results into both the grid and the editor.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        #endregion
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            //刷新表头

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        #endregion
        #region 报表
      
        private void yl_Click(object sender, EventArgs e)
        {
            //预览
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            // The report is built and previewed only when the template dialog returns OK, using
            // the template file it selected.
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Copies the header values shown on the form into the report's named fields before
            // each record is posted.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("申请部门").AsString = txtHDeptID.Text;
            Report.FieldByName("客户").AsString = txtHCusID.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        #endregion

        #region 打印
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            // Only opens the template dialog. Its result is not used.
            oOpenTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            //打印
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                // Prints with the chosen template. Nothing is printed if the dialog is not
                // confirmed.
                Report.Print(true);
            }
        }
        #endregion

        #region 展示搜索条件
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
        }
        #endregion

        #region 单据展示
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        #endregion

        #region 客户选择
        private void cmdHCusID_Click_1(object sender, EventArgs e)
        {
            ClsK3_Customer_View oCustomer = new ClsK3_Customer_View();
            // A confirmed pick sets both the name and the ID Tag. On cancel only the text is
            // cleared, and the Tag keeps its earlier value.
            if (oCustomer.RefreshView())
            {
                txtHCusID.Text = oCustomer.oModel.HName;
                txtHCusID.Tag = oCustomer.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
        }
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // A blank box resets its Tag to "0", which Sub_AllowSave and Sub_SaveBill read as no
            // selection.
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }
        #endregion

        #region 结算方式
        private void cmdHSSID_Click(object sender, EventArgs e)
        {
            ClsGy_SettleStyle_View oSettleStyle = new ClsGy_SettleStyle_View();
            // Same pattern for settlement style: the name goes into Text and the HItemID into Tag.
            if (oSettleStyle.RefreshView())
            {
                txtHSSID.Text = oSettleStyle.oModel.HName;
                txtHSSID.Tag = oSettleStyle.oModel.HItemID.ToString();
            }
            else
            {
                txtHSSID.Text = "";
            }
        }

        private void txtHSSID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSSID.Text.Trim() == "")
            {
                txtHSSID.Tag = "0";
            }
        }
        #endregion

        #region 部门
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsK3_Department_View oDepartment = new ClsK3_Department_View();
            // Department pick. Sub_AllowSave requires a non-zero Tag here.
            if (oDepartment.RefreshView())
            {
                txtHDeptID.Text = oDepartment.oModel.HName;
                txtHDeptID.Tag = oDepartment.oModel.HItemID.ToString();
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
        #endregion

        #region 主管
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oEmployee = new ClsK3_Employee_View();
            // Manager is picked from the employee view, the same source as the salesman.
            if (oEmployee.RefreshView())
            {
                txtHMangerID.Text = oEmployee.oModel.HName;
                txtHMangerID.Tag = oEmployee.oModel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }
        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMangerID.Text.Trim() == "")
            {
                txtHMangerID.Tag = "0";
            }
        }
        #endregion

        #region 经办商
        private void cmdHWorkCompID_Click(object sender, EventArgs e)
        {
            // The work company is picked from the customer view, the same source as the customer.
            ClsK3_Customer_View oCustomer = new ClsK3_Customer_View();
            if (oCustomer.RefreshView())
            {
                txtHWorkCompID.Text = oCustomer.oModel.HName;
                txtHWorkCompID.Tag = oCustomer.oModel.HItemID.ToString();
            }
            else
            {
                txtHWorkCompID.Text = "";
            }
        }
        private void txtHWorkCompID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWorkCompID.Text.Trim() == "")
            {
                txtHWorkCompID.Tag = "0";
            }
        }
        #endregion

        #region 业务员
        private void comHEmpID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oEmployee = new ClsK3_Employee_View();
            // Salesman pick. Its Tag becomes HEmpID on save.
            if (oEmployee.RefreshView())
            {
                txtHEmpID.Text = oEmployee.oModel.HName;
                txtHEmpID.Tag = oEmployee.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        #endregion

    #endregion
    }
}
