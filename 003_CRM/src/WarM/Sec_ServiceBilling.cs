/*
 * Edits one service billing document: a header of customer, department, employee, settlement style
 * and amounts above a grid of material lines, with a footer recording who made, checked, closed,
 * voided and updated it. BillOld holds the bill on display, and its HInterID is the key that every
 * load, state change and navigation step works from. Sub_ShowBill copies that bill into the
 * controls, and Sub_OperStatus then enables toolbar buttons from BillStatus and the footer labels.
 * Saving reads the controls back into a fresh BillNew and calls AddBill or ModifyBill. Check,
 * close, void and their reversals each run a permission check, a rule check and one DAL call, then
 * reload the bill. The first timer tick after opening decides whether an existing bill is shown or
 * a blank one is started.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using DAL;
using ClsPub = Pub_Class.ClsPub;

namespace WarM
{
    public partial class Sec_ServiceBilling : Form
    {
        /// <summary>
        /// Column indexes into grdMain. initGrid creates 26 columns, so HEntryIDCol at 25 is the
        /// last one. Sub_ShowBill writes cells and Sub_SaveBill reads them through these constants,
        /// so a column moved here moves in both places.
        /// </summary>
        public const short HTagCol          = 0;
        public const short HSnoCol          = 1;
        public const short HMaterIDCol      = 2;
        public const short HMaterNumberCol  = 3;
        public const short HMaterNameCol    = 4;
        public const short HMaterModelCol   = 5;
        public const short HUnitIDCol       = 6;
        public const short HUnitNameCol     = 7;
        public const short HQtyMustCol      = 8;
        public const short HQtyCol          = 9;
        public const short HPriceCol        = 10;
        public const short HMoneyCol        = 11;
        public const short HBarCodeCol      = 12;
        public const short HRelMoneyCol     = 13;
        public const short HBatchNoCol      = 14;
        public const short HRemarkCol       = 15;
        public const short HSourceInterIDCol = 16;
        public const short HSourceEntryIDCol = 17;
        public const short HSourceBillNoCol  = 18;
        public const short HSourceBillTypeCol = 19;
        public const short HRelationQtyCol   = 20;
        public const short HRelationMoneyCol = 21;
        public const short HCloseManCol      = 22;
        public const short HEntryCloseDateCol = 23;
        public const short HCloseTypeCol      = 24;
        public const short HEntryIDCol        = 25;

        /// <summary>
        /// ModName and ModCaption go to the template dialog for preview, print and settings, and
        /// ModCaption also titles the window and the header label. The right names are passed to
        /// ClsPub.Security_Log before each guarded action: Edit guards editing and deleting, Check
        /// guards check and uncheck, Close guards close and restore, and Delete guards void and
        /// undo void.
        /// </summary>
        public const string ModName = "3006";
        public const string ModCaption = "服务开票";
        public const string ModRightName = "Sec_ServiceBilling";
        public const string ModRightNameEdit = "Sec_ServiceBilling_Edit";
        public const string ModRightNameCheck = "Sec_ServiceBilling_Check";
        public const string ModRightNameClose = "Sec_ServiceBilling_Close";
        public const string ModRightNameDelete = "Sec_ServiceBilling_Delete";
        public const string ModRightNameMoney = "Sec_ServiceBilling_Money";
        public const string ModRightNameQty = "Sec_ServiceBilling_Qty";

        public Sec_ServiceBilling()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilt from the controls on each save; Sub_AllowSave also uses it for the duplicate
        /// bill number check.
        /// </summary>
        public DAL.ClsSec_ServiceBilling BillNew = new ClsSec_ServiceBilling();
        /// <summary>
        /// The bill on display. Its omodel.HInterID is the key for reloads, navigation and every
        /// state change, and Sub_DeleteBill treats an HInterID of 0 as no bill found.
        /// </summary>
        public DAL.ClsSec_ServiceBilling BillOld = new ClsSec_ServiceBilling();
        /// <summary>
        /// Set true by the save, delete and state-change paths; this class only writes it.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// View, Add or Edit. Sub_OperStatus enables buttons from it, Sub_SaveBill picks AddBill or
        /// ModifyBill by it, and the first timer tick reads it to choose between showing and
        /// adding.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit modes. Sub_GridKey and grdMain_CellLeave do nothing while it
        /// is false, and grdMain_CellBeginEdit passes it to AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Ties grdMain to the totals grid grdSum, wired in the Load handler; row add and delete,
        /// sum refreshes and the edit flag all go through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Text editor of the cell being edited; it carries the KeyDown subscription from
        /// EditingControlShowing until CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Built fresh by Sub_SetReport for each preview or print.
        /// </summary>
        private grproLib.GridppReport Report;

        /// <summary>
        /// Resets the form for a new or reloaded bill. The shared helper clears the header group
        /// box, the footer labels are blanked with the maker set to the current user, and initGrid
        /// rebuilds the detail grid. Sub_ShowBill calls this first, so it always fills a reset
        /// form.
        /// </summary>
        public void Sub_ClearBill()
        {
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
            initGrid();
        }

        /// <summary>
        /// Enters Edit mode only after re-reading the bill from the database, so the checks below
        /// see its stored state rather than what the screen shows. A bill is editable only if it is
        /// unchecked, has an HBillStatus of 0 or 1, and passes Fun_AllowEditBill.
        /// </summary>
        private void Sub_EditBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty checker name means the bill is checked; it cannot be edited until it is
            // unchecked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许修改", "提示");
                return;
            }
            // The bill number box is disabled so the number cannot change while editing;
            // ModifyBill later targets BillOld's HInterID.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the displayed bill after the same stored-state checks as editing and a
        /// confirmation, then tries to show a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true,ClsPub.CurUserName))
            {
                return;
            }

            string sErrInfo = "";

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
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许删除", "提示");
                return;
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

                // After deletion BillOld is an empty object, and Sub_Next and Sub_Prev search
                // relative to the number still in txtHBillNo. Deleting the newest bill finds no
                // next one, so HInterID stays 0 and the previous bill is shown; if none is left
                // either, the form is cleared.
                BillOld = new ClsSec_ServiceBilling();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Returns to View mode for whichever bill, if any, ended up displayed.
                BillStatus = ClsPub.Enum_BillStatus.View;
                Sub_OperStatus();
            }
        }

        /// <summary>
        /// Saves grdMain column widths under this form's Name; the closing handler does the same.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        /// <summary>
        /// Row add and delete act through oSumGrid, which holds both grdMain and grdSum.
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
        /// Restores the default column widths for grdMain under this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }

        /// <summary>
        /// After confirmation, discarding an unsaved new or edited bill reloads the first bill, not
        /// the one being edited; in View mode nothing happens. After Sub_First runs from Add mode
        /// the status is View, or Add again if no bill exists, so the Edit branch below returns
        /// without asking a second time.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
            if (BillStatus != ClsPub.Enum_BillStatus.Edit)
            {
                return;
            }
            if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Sub_First();
            }
        }

        /// <summary>
        /// Draws a one-pixel gray underline at the bottom edge of each of the ten footer labels,
        /// using panel2's coordinates because the labels sit in panel2. For txtHMaker at (104, 14)
        /// and 98×15, the line runs from (104, 29) to (202, 29).
        /// </summary>
        private void Sec_ServiceBilling_Paint(object sender, PaintEventArgs e)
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
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and copies the header, footer and detail lines into the
        /// controls; if the load fails, it shows the message and leaves the form as it was. Each
        /// lookup box gets the display name in Text and the numeric ID in Tag. Saving reads the
        /// Tag, so an ID whose name lookup fails is still saved unchanged.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsK3_Customer_View oCus = new DAL.ClsK3_Customer_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_SettleStyle_View oSS = new DAL.ClsGy_SettleStyle_View();
            DAL.ClsK3_Material_View oMater = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // One customer view serves both the customer box and the work company box; each
            // GetInfoByID call refreshes its omodel before the name is read.
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            txtHWorkCompID.Text = oCus.GetInfoByID(BillOld.omodel.HWorkCompID) ? oCus.omodel.HName : "";
            txtHWorkCompID.Tag = BillOld.omodel.HWorkCompID.ToString();
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHSSID.Text = oSS.GetInfoByID(BillOld.omodel.HSSID) ? oSS.omodel.HName : "";
            txtHSSID.Tag = BillOld.omodel.HSSID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHInvoiceNo.Text = BillOld.omodel.HInvoiceNo;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHArea.Text = BillOld.omodel.HArea;
            txtHSumMoney.Text = BillOld.omodel.HSumMoney.ToString();
            txtHSumMoneyBig.Text = BillOld.omodel.HSumMoneyBig;
            txtHRebate.Text = BillOld.omodel.HRebate.ToString();
            // textBox6 carries the settlement amount HRelMoney, next to the label control named
            // txtHRelMoney.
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
            // A row is added whenever i reaches the last existing row, so at least one row follows
            // the last filled one. With 2 rows, the first line fills row 0; the second finds i = 1
            // ≥ 1, adds a row and fills row 1, leaving row 2 empty.
            int i = 0;
            foreach (Model.ClsSec_ServiceBillingSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // The hidden tag column gets "*" on every loaded row, and HEntryID goes to its
                // hidden column.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID;
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // If the material is not found, number, name and model stay blank, but the ID
                // still goes to the hidden column, so the line saves with the same material.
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
                // The close date is stored as short date text; Sub_SaveBill parses it back with
                // ClsPub.isDate.
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Totals are refreshed before Sub_OperStatus, which reads the footer labels just
            // filled to pick the View-mode buttons.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Builds a new report from the chosen template path and hooks its record events; called
        /// just before each preview or print.
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Gives oSumGrid its column (HSnoCol, index 1) and both grids, and sets the titles. The
        /// bill itself is loaded later, on the first timer tick.
        /// </summary>
        private void Sec_ServiceBilling_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Shows the first bill on a fresh BillOld; when none exists, the form goes straight to Add
        /// mode with a new number.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            BillOld = new ClsSec_ServiceBilling();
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
        /// Moves to the bill before the one whose number is in txtHBillNo; if none is found, the
        /// current display stays.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Moves to the bill after the number in txtHBillNo; if none is found, the current display
        /// stays.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Shows the last bill on a fresh BillOld; when none exists, the controls are left as they
        /// were.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            BillOld = new ClsSec_ServiceBilling();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Checks the bill in three steps: permission, the shared rule check, then the DAL call.
        /// Success reloads through Sub_ShowBill so the footer checker and the buttons show the new
        /// state; failure shows the returned reason. The uncheck, close, restore, void and
        /// undo-void methods below follow the same steps.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许审核", "提示");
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
        /// Unchecking uses the same right name as checking.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许反审核", "提示");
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

        /// <summary>
        /// Closing and restoring share ModRightNameClose.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许关闭", "提示");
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

        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复", "提示");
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

        /// <summary>
        /// Voiding and undoing it share ModRightNameDelete; Sub_OperStatus treats a non-empty void
        /// name in the footer as a voided bill and locks it.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许作废", "提示");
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

        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sErrInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复正常", "提示");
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

        /// <summary>
        /// Each toolbar button maps to one Sub_ method; Sub_OperStatus decides which buttons are
        /// enabled.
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
            Close();
        }
        /// <summary>
        /// When true, enables the header group box and paints grdMain's background with the edit
        /// color; when false, disables the header and uses the view color.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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

        /// <summary>
        /// Turns the displayed bill into a new one: header and grid values are kept, a new bill
        /// number is generated, the maker becomes the current user and the footer fields listed
        /// below are blanked. Because BillStatus is Add, saving calls AddBill and creates a
        /// separate record.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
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

        /// <summary>
        /// Runs once, because the first tick disables the timer, so the bill loads after Load has
        /// run. BillStatus and BillOld's HInterID, as set before the form opens, decide between
        /// showing that bill and starting a new one.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.View)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Sets BillStatus to Add, then saves the grid column widths as the form closes.
        /// </summary>
        private void Sec_ServiceBilling_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        /// <summary>
        /// Starts a new bill. Both bill objects are replaced, the buttons switch to Add mode before
        /// the form is cleared, and a number from ClsPub.CreateBillCode for BillNew.BillType goes
        /// into the editable, focused bill number box.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsSec_ServiceBilling();
            BillOld = new ClsSec_ServiceBilling();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Enables toolbar buttons by BillStatus. In View mode, the footer labels filled by
        /// Sub_ShowBill pick the state. With no checker, check, edit and delete are allowed.
        /// Checked but not closed allows uncheck and close and shows the Checked stamp; checked and
        /// closed allows only restore and shows Closed. A void name then overrides these, turning
        /// off edit, delete, row, save, check and close buttons and showing Deleted. Add and Edit
        /// enable the same set: row editing, save and discard, with navigation off.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.View:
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
                        if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images load with Image.FromFile from the Pic folder under
                            // ClsPub.AppPath, which throws if the file is missing.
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
                    // View mode always locks the header and sets grdStatus false, whatever stamp
                    // is shown.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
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

        /// <summary>
        /// Blocks saving without a customer or a department, since their Tag stays 0 until a lookup
        /// sets it; employee, work company and settlement style may stay 0. A bill number already
        /// in use is refused; BillStatus and BillOld's HInterID are passed along with the number.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds BillNew from the controls and writes it as a new or modified bill.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSec_ServiceBillingSub DetailModel = new Model.ClsSec_ServiceBillingSub();
            BillNew = new ClsSec_ServiceBilling();

            // Moving focus to the caption label ends any cell or text box edit in progress, so the
            // values read below include the last keystrokes.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit keeps the loaded record's HInterID so ModifyBill updates that record; in Add
            // mode the key is left unset for AddBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.FromRedVouch)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int i;
            bool k;
            string HintInfo = "";
            int HYear = 0;
            int HPeriod = 0;
            // The bill date must fall in an allowed year and period; the helper returns both, and
            // they are stored on the header.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref HYear, ref HPeriod, ref HintInfo))
            {
                MessageBox.Show(HintInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HInvoiceNo = ClsPub.isStrNull(txtHInvoiceNo.Text);
            BillNew.omodel.HWorkCompID = ClsPub.isLong(txtHWorkCompID.Tag);
            BillNew.omodel.HSSID = ClsPub.isLong(txtHSSID.Tag);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HArea = ClsPub.isStrNull(txtHArea.Text);
            BillNew.omodel.HSumMoney = ClsPub.isDoule(txtHSumMoney.Text);
            BillNew.omodel.HSumMoneyBig = ClsPub.isStrNull(txtHSumMoneyBig.Text);
            BillNew.omodel.HRebate = ClsPub.isDoule(txtHRebate.Text);
            BillNew.omodel.HRelMoney = ClsPub.isDoule(textBox6.Text);
            BillNew.omodel.HName = ClsPub.isStrNull(txtHName.Text);
            BillNew.DetailColl = new List<Model.ClsSec_ServiceBillingSub>();
            // Only rows with a non-zero material ID become lines. HEntryID is the grid row index
            // plus one, so with rows 0 and 2 filled and row 1 empty, the entry IDs are 1 and 3.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsSec_ServiceBillingSub DetailModel1 = new Model.ClsSec_ServiceBillingSub();
                    DetailModel1.HEntryID = i + 1;
                    DetailModel1.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    DetailModel1.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    DetailModel1.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    DetailModel1.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    DetailModel1.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    DetailModel1.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    DetailModel1.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    DetailModel1.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    DetailModel1.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    DetailModel1.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    DetailModel1.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    DetailModel1.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    DetailModel1.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    DetailModel1.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A line with a quantity of 0 or less stops the whole save, reporting its row
                    // number (i + 1); nothing is written.
                    if (DetailModel1.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，申请数量不能为0或者小于0");
                        return false;
                    }
                    DetailModel1.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    DetailModel1.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    DetailModel1.HRelMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelMoneyCol].Value);
                    DetailModel1 .HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    DetailModel1 .HBarCode = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    BillNew.DetailColl.Add(DetailModel1);
                }
            }
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                k = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                k = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (k)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After adding, BillOld takes BillNew's HInterID and Sub_ShowBill reloads the
                // stored bill. After editing, the form only returns to View, keeping the entered
                // values on screen.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // The status is left unchanged, so the user can correct the bill and save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Sets 26 columns (indexes 0 to 25, matching the constants) and passes this form's Name to
        /// the shared first-stage setup. It then titles the columns and hides the tag, entry ID,
        /// material ID and unit ID columns. initGridLast gets a comma-separated list of column
        /// indexes, here "9,8,3,7,10,13,15", plus "0" and oSumGrid.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 26;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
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
            grdMain.Columns[HRelMoneyCol].HeaderText = "折扣金额";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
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
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            Xt_BaseBillFun.initGridLast(HQtyCol.ToString() + "," +
            HQtyMustCol.ToString() + "," +
            HMaterNumberCol.ToString() + "," +
            HUnitNameCol.ToString() + "," +
            HPriceCol.ToString() + "," +
            HRelMoneyCol.ToString() + "," +
            HRemarkCol.ToString(), 0.ToString(), oSumGrid);
        }

        /// <summary>
        /// With tag 0, sets Money to Price × Qty as text; for example, 2.5 × 4 gives "10". Any
        /// other tag does nothing.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            double W;
            if (sTag == 0)
            {
                W = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = W.ToString();
            }
        }

        public bool CheckGridCell(Cell oCell)
        {
            int sCol = oCell.Col;
            int sRow = oCell.Row;
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }

        /// <summary>
        /// Handles keys in the grid's text editor while grdStatus is true. F7 in the material
        /// number column or the unit name column runs that view's RefreshView. On success it looks
        /// the chosen item up by ID and fills the ID, number, name and model cells, or the unit ID
        /// and name. On any failure those cells are reset to 0 and empty. oEdit.Text is set too,
        /// because the editor's text is committed to the cell when editing ends and would otherwise
        /// overwrite the looked-up value.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsK3_Material_View oMaterView = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnitView = new DAL.ClsK3_Unit_View();

            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            oMaterView.WherePart = "";
                            if (oMaterView.RefreshView())
                            {
                                if (oMaterView.GetInfoByID(oMaterView.omodel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMaterView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                                    oEdit.Text = oMaterView.omodel.HNumber;
                                }
                                else
                                {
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
                        case HUnitNameCol:
                            oUnitView.WherePart = "";
                            if (oUnitView.RefreshView())
                            {
                                if (oUnitView.GetInfoByID(oUnitView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                    oEdit.Text = oUnitView.omodel.HName;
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
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// Cancels the edit when Xt_BaseBillFun.AllowEdit returns true for grdStatus, oSumGrid and
        /// the current column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int nColumn = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, nColumn))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Scrolling, column width changes and row header width changes all re-run SetSumGrid so
        /// grdSum is redrawn against grdMain's new layout.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// After an edit, the totals are refreshed and the row's money is recomputed. The KeyDown
        /// handler is then detached, so the next EditingControlShowing, which may hand back the
        /// same reused editor, does not attach a second handler and run F7 lookups twice.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null) 
            {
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
        /// Only text box editors are hooked; other editor types get no F7 handling.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
        }

        /// <summary>
        /// Passes the current row and column, so the lookup writes to the cell being edited.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Lets the user pick a template; only when the dialog returns Yes is a report built from
        /// it and previewed.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmOpen = new BLL.Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.Yes)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills the report's header fields by name from the controls: bill number, date (the full
        /// DateTime text), department and customer names.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("申请部门").AsString = txtHDeptID.Text;
            Report.FieldByName("客户").AsString = txtHCusID.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// Opens the template dialog for this bill type without acting on its result.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmOpen = new BLL.Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
        }

        /// <summary>
        /// Works like preview but sends the report to the printer.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmOpen = new BLL.Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.Yes)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                Report.Print(true);
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        /// <summary>
        /// The lookup buttons share one pattern: when RefreshView succeeds, the box gets the chosen
        /// item's name in Text and its ID in Tag; otherwise only Text is blanked.
        /// </summary>
        private void cmdHCusID_Click_1(object sender, EventArgs e)
        {
            DAL.ClsK3_Customer_View oCustomerView = new DAL.ClsK3_Customer_View();
            if (oCustomerView.RefreshView())
            {
                txtHCusID.Text = oCustomerView.oModel.HName;
                txtHCusID.Tag = oCustomerView.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
        }

        /// <summary>
        /// Blanking a lookup box resets its Tag to "0", which Sub_AllowSave and Sub_SaveBill read
        /// as no selection.
        /// </summary>
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
            
        }

        private void cmdHSSID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_SettleStyle_View oSettleStyleView = new DAL.ClsGy_SettleStyle_View();
            if (oSettleStyleView.RefreshView())
            {
                txtHSSID.Text = oSettleStyleView.oModel.HName;
                txtHSSID.Tag = oSettleStyleView.oModel.HItemID.ToString();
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

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oDeptView = new DAL.ClsK3_Department_View();
            if (oDeptView.RefreshView())
            {
                txtHDeptID.Text = oDeptView.oModel.HName;
                txtHDeptID.Tag = oDeptView.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// The designer binds this handler to the department box's TextChanged event.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// The work company is picked from the customer view, the same source as the customer box.
        /// </summary>
        private void cmdHWorkCompID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Customer_View oWorkCompView = new DAL.ClsK3_Customer_View();
            if (oWorkCompView.RefreshView())
            {
                txtHWorkCompID.Text = oWorkCompView.oModel.HName;
                txtHWorkCompID.Tag = oWorkCompView.oModel.HItemID.ToString();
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

        private void comHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View oEmpView = new DAL.ClsK3_Employee_View();
            if (oEmpView.RefreshView())
            {
                txtHEmpID.Text = oEmpView.oModel.HName;
                txtHEmpID.Tag = oEmpView.oModel.HItemID.ToString();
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
    }
}
