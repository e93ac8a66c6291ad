/*
 * Edits a customer-complaint handling bill made of header fields in gbUp, a defect-reason grid
 * grdMain and a reviewer grid grdMainSec. BillOld holds the record loaded from the database, and
 * BillNew is rebuilt from the screen on every save. BillStatus (browse, add or edit) drives
 * Sub_OperStatus, which enables buttons and inputs to match. Navigation, check, close and void
 * actions work through BillOld and then reload the screen with Sub_ShowBill, which turns stored
 * IDs into names. Grid editing depends on oSumGrid and oSumGridSec being wired in the Load
 * handler, and on F7 lookups hooked onto the cell editor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SQLHelper;
using Pub_Class;
using System.Collections.Generic;
using BLL;
using Model;
using DBUtility;
using DAL;
using System.Data.SqlClient;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_CusAppealDisposeBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grid report object. Sub_SetReport replaces it each time a template is chosen, and the
        /// print and preview handlers use it right after.
        /// </summary>
        private grproLib.GridppReport Report;

        /// <summary>
        /// Builds the controls only. Whether an existing bill is shown or a new one started is
        /// decided later, on the first timer tick.
        /// </summary>
        public Crm_CusAppealDisposeBill()
        {
            InitializeComponent();
        }

        #region 单据操作

        /// <summary>
        /// 清空记录
        /// </summary>
        public void Sub_ClearBill()
        {
            // Resets the header inputs inside gbUp first, then the audit labels below, then
            // rebuilds both grids. A bill shown afterwards therefore starts from empty controls
            // and fresh grid rows.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker label is pre-filled with the logged-in user, so a new bill shows who is
            // creating it before it is saved.
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            // initGrid and initGridSec recreate the columns and the summary bars, which throws
            // away any rows entered so far.
            initGrid();
            initGridSec();
         
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        private void Sub_EditBill()
        {
            // The edit-permission check runs before anything is loaded. When it fails, the method
            // returns without a message of its own.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            // Reloads the bill from the database by HInterID rather than trusting the screen. The
            // checker and status tests below then see the stored state, even if another user
            // changed it.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sRet))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            else
            {
                // A bill that has a checker name is locked. HBillStatus values above 1 are also
                // refused, so only statuses 0 and 1 pass to the shared edit rule.
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                    return;
                }
                else if (BillOld.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                    return;
                }

                // Shared rule from Xt_BaseBillFun. On refusal it fills sRet with the reason, which
                // is shown followed by the refusal text.
                if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sRet))
                {
                    MessageBox.Show(sRet + "，不允许修改", "提示");
                    return;
                }

              
                // Switching to Bill_Edit before Sub_OperStatus makes it unlock gbUp and the row
                // buttons and set grdStatus true, which the F7 lookups require.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Edit;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;

                // The bill number is disabled during edit, so the number of a saved bill cannot be
                // changed here.
                txtHBillNo.Enabled = false;
             
            }
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deletion goes through the same permission key as editing, then through the same
            // checker and HBillStatus tests, reading the freshly reloaded record.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sRet))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            else
            {
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                    return;
                }
                else if (BillOld.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                    return;
                }

                if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sRet))
                {
                    MessageBox.Show(sRet + "，不允许删除", "提示");
                    return;
                }

                // Nothing is deleted unless the user confirms. Cancelling leaves the screen and
                // BillStatus unchanged.
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    // BillChange is set on both outcomes, so a caller that checks it will refresh
                    // after any delete attempt, including a failed one.
                    if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                     
                        this.BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh BillOld is created, then Sub_Next searches from the number still
                    // shown in txtHBillNo. That lands on the bill after the deleted one.
                    BillOld = new DAL.ClsCrm_CusAppealDisposeBill();
                    this.Sub_Next();

                    // The checks treat HInterID 0 as nothing loaded. Without a following bill it
                    // falls back to the previous one, and without either the screen is cleared.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_Prev();
                    }

                    if (BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_ClearBill();
              
                    }

                 
                    // Ends in browse state whichever branch ran, so the toolbar returns to
                    // navigation mode.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
                  
                    this.Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// 保存当前列宽
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Each grid's column widths are stored under its own key: the form name for grdMain,
            // and the form name plus "Sec" for grdMainSec.
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMainSec, this.Name + "Sec");
        }

        /// <summary>
        /// Picks the grid by the form's active control name, since clicking a ToolStrip button
        /// normally leaves focus where it was. With any other control active, nothing happens.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            if (this.ActiveControl.Name == "grdMain")
                DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
            else if (this.ActiveControl.Name == "grdMainSec")
                DBUtility.Xt_BaseBillFun.AddRow(oSumGridSec);
          
        }

        /// <summary>
        /// Same routing as AddRow_Click: the row is removed from whichever of the two grids holds
        /// focus, through that grid's summary helper.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            if (this.ActiveControl.Name == "grdMain")
                DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
            else if (this.ActiveControl.Name == "grdMainSec")
                DBUtility.Xt_BaseBillFun.DelRow(oSumGridSec);
          
        }

        /// <summary>
        /// Restores default widths under the same two keys that bclk_Click saves to, so saved
        /// layouts are replaced by the defaults.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
       
           
              DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
              DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMainSec, this.Name + "Sec");
        }

        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only acts while adding or editing. In browse state the button does nothing, and it
            // is disabled there by Sub_OperStatus anyway.
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Add) || (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Giving up returns to the first bill. If no bill exists at all, Sub_First
                    // starts a fresh new bill instead.
                    Sub_First();
                }
            }
        }


        /// <summary>
        /// Draws a thin gray underline under each audit label in panel2 so the labels read like
        /// form fields.
        /// </summary>
        private void Crm_CusAppealDisposeBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws directly on panel2's Graphics from this handler. The lines last only until
            // panel2 next repaints on its own.
            System.Drawing.Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen bluePen = new System.Drawing.Pen(System.Drawing.Color.Gray);
            bluePen.Width = 1;
            // Each line runs along the label's bottom edge. txtHMaker at (71,13) with size 98x15
            // gets a line at y=28 from x=71 to x=169.
            g.DrawLine(bluePen, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(bluePen, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }


        #endregion

        #region 过程块
        /// <summary>
        /// Loads BillOld by its HInterID and copies it into every control and both grids, then
        /// updates the toolbar. Callers set BillOld.omodel.HInterID, or load BillOld through a
        /// navigation call, before calling it.
        /// </summary>
        public void Sub_ShowBill()
        {
            // One lookup view per referenced master table. Each GetInfoByID call below turns a
            // stored ID into its display name and, for the header, into the Tag ID.
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Customer_View oCus = new DAL.ClsIF_Customer_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsGy_BadReason_View oBad = new DAL.ClsGy_BadReason_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Group_View oGroup = new DAL.ClsIF_Group_View();
            DAL.ClsGy_QCResult_View oQC = new DAL.ClsGy_QCResult_View();
            DAL.ClsGy_QCResult2_View oQC2 = new DAL.ClsGy_QCResult2_View();
            DAL.ClsGy_DisposeWay_View oWay = new DAL.ClsGy_DisposeWay_View();
            // On a load failure it returns before Sub_ClearBill. Whatever bill was on screen stays
            // visible.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // When the employee is found, Text shows the name and Tag holds the ID that
            // Sub_AllowSave and Sub_SaveBill read. When it is not found, only Text is cleared and
            // Tag keeps the value Sub_ClearBill left.
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID))
            {
                txtHMangerID.Text = oEmp.omodel.HName;
                txtHMangerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }
            if (oCus.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Text = oCus.omodel.HName;
                txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HName;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit.omodel.HName;
                txtHUnitID.Tag = oUnit.omodel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // Quantities and money are shown with 2 decimals and price with 4, through
            // ClsPub.isDoule's digit argument.
            txtHQty.Text = ClsPub.isDoule(BillOld.omodel.HQty, 2);
            txtHPrice.Text = ClsPub.isDoule(BillOld.omodel.HPrice, 4);
            txtHMoney.Text = ClsPub.isDoule(BillOld.omodel.HMoney, 2);
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            txtHUseTime.Text = BillOld.omodel.HUseTime.ToString();
            txtHWorkedProc.Text = BillOld.omodel.HWorkedProc;
            cmbHLev.Text = BillOld.omodel.HLev;
            cmbHWorkedResult.Text = BillOld.omodel.HWorkedResult;
            cmbHBackType.Text = BillOld.omodel.HBackType;
            txtHBackReason.Text = BillOld.omodel.HBackReason;
            dtpHQCResultDate.Value = BillOld.omodel.HQCResultDate;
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
            // i is both the detail index and the grid row index. Detail item k goes to grid row k.
            int i = 0;
            foreach (Model.ClsCrm_CusAppealDisposeBillSub oSub in BillOld.DetailColl)
            {
                // Adds a row whenever the next write would use the last row. The grid thus always
                // keeps one spare row at the end: if it starts with 1 row, writing item 0 first
                // grows it to 2.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // "*" in the hidden tag column marks the row as filled from a saved bill.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HBadReasonIDCol].Value = oSub.HBadReasonID.ToString();
                // If a lookup fails, the ID cell is still written but the number and name cells
                // keep their blank initGrid values.
                if (oBad.GetInfoByID(oSub.HBadReasonID))
                {
                    oRow.Cells[HBadReasonNumberCol].Value = oBad.omodel.HNumber;
                    oRow.Cells[HBadReasonNameCol].Value = oBad.omodel.HName;
                }
                oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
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
                oRow.Cells[HQCResultIDCol].Value = oSub.HQCResultID.ToString();
                if (oQC.GetInfoByID(oSub.HQCResultID))
                {
                    oRow.Cells[HQCResultNameCol].Value = oQC.omodel.HName;
                }
                oRow.Cells[HQCResultID2Col].Value = oSub.HQCResultID2.ToString();
                if (oQC2.GetInfoByID(oSub.HQCResultID2))
                {
                    oRow.Cells[HQCResultName2Col].Value = oQC2.omodel.HName;
                }
                oRow.Cells[HDisposeWayIDCol].Value = oSub.HDisposeWayID.ToString();
                if (oWay.GetInfoByID(oSub.HDisposeWayID))
                {
                    oRow.Cells[HDisposeWayNameCol].Value = oWay.omodel.HName;
                }
                oRow.Cells[HQtyCol].Value = oSub.HQty;
                oRow.Cells[HCanRepairCol].Value = oSub.HCanRepair;
                oRow.Cells[HReasonNoteCol].Value = oSub.HReasonNote;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                i++;
            }
            // The reviewer grid is filled the same way, with the same spare-row rule, from
            // DetailEmpColl.
            i = 0;
            foreach (Model.ClsCrm_CusAppealDisposeBillEmp oEmpSub in BillOld.DetailEmpColl)
            {
                if (i >= grdMainSec.RowCount - 1)
                {
                    grdMainSec.Rows.Add();
                }
                DataGridViewRow oRow = grdMainSec.Rows[i];
                oRow.Cells[SecHTagCol].Value = "*";
                oRow.Cells[SecHNeedCheckSubManCol].Value = oEmpSub.HNeedCheckSubMan;
                oRow.Cells[SecHCheckSubManCol].Value = oEmpSub.HCheckSubMan;
                // Dates are written as short date strings. Sub_SaveBill parses them back with
                // ClsPub.isDate.
                oRow.Cells[SecHCheckSubDateCol].Value = oEmpSub.HCheckSubDate.ToShortDateString();
                oRow.Cells[SecHCheckSubNoteCol].Value = oEmpSub.HCheckSubNote;
                oRow.Cells[SecHBackSubManCol].Value = oEmpSub.HBackSubMan;
                oRow.Cells[SecHBackSubDateCol].Value = oEmpSub.HBackSubDate.ToShortDateString();
                oRow.Cells[SecHBackSubNoteCol].Value = oEmpSub.HBackSubNote;
                oRow.Cells[SecHRemarkCol].Value = oEmpSub.HRemark;
                oRow.Cells[SecHSourceInterIDCol].Value = oEmpSub.HSourceInterID.ToString();
                oRow.Cells[SecHSourceEntryIDCol].Value = oEmpSub.HSourceEntryID.ToString();
                oRow.Cells[SecHSourceBillNoCol].Value = oEmpSub.HSourceBillNo;
                oRow.Cells[SecHSourceBillTypeCol].Value = oEmpSub.HSourceBillType;
                oRow.Cells[SecHRelationQtyCol].Value = oEmpSub.HRelationQty;
                oRow.Cells[SecHRelationMoneyCol].Value = oEmpSub.HRelationMoney;
                oRow.Cells[SecHCloseManCol].Value = oEmpSub.HCloseMan;
                oRow.Cells[SecHEntryCloseDateCol].Value = oEmpSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[SecHCloseTypeCol].Value = oEmpSub.HCloseType;
                i++;
            }
            // Recomputes both summary bars after the fill, because filling cells directly does not
            // go through the cell-edit events that normally refresh them.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            // Sub_OperStatus reads the checker, closer and void labels set above, so it must run
            // last.
            Sub_OperStatus();
        }
        /// <summary>
        /// Each call makes a new report, loads the template file, and hooks the two callbacks that
        /// supply header fields and grdMain rows.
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
        /// Connects each summary helper to its data grid and summary bar. NoCol=1 matches HSnoCol
        /// and SecHSnoCol, the sequence-number columns.
        /// </summary>
        private void Crm_CusAppealDisposeBill_Load(object sender, System.EventArgs e)
        {
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            oSumGridSec.NoCol = 1;
            oSumGridSec.ogrdMain = this.grdMainSec;
            oSumGridSec.oGridsum = this.grdSumSec;

            // The window title and the large caption both take ModCaption, overriding the designer
            // text.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// 跳转到首张单据
        /// </summary>
        private void Sub_First()
        {
            // Sets browse state and uses a fresh BillOld, so the search does not depend on the
            // bill currently shown.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
            BillOld = new DAL.ClsCrm_CusAppealDisposeBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // No bill found means the table is empty, so the form opens a new bill instead of
                // staying blank.
                this.Sub_AddBill();
            }
        }

        /// <summary>
        /// 跳转到上张单据
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
            // Searches relative to the number shown in txtHBillNo. If there is no earlier bill,
            // the screen is left as is.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 跳转到下张单据
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
            // Same as Sub_Prev in the other direction. Sub_DeleteBill also depends on it returning
            // without a load when nothing follows.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 跳转到末张单据
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;

            // A fresh BillOld is used. If the search finds nothing, the form keeps showing the
            // current controls.
            BillOld = new DAL.ClsCrm_CusAppealDisposeBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {

            // The check flow must return 1 before the bill is checked. It gets this form's
            // ModName, "3032", along with the bill's flow ID and main table name.
            if (DBUtility.ClsPub.Xt_BillCheckFlowStatus(BillOld.omodel.HInterID, BillOld.omodel.HBillNo, ModName, BillOld.omodel.HCheckFlowID, BillMain) != 1)
            {
                return;
            }
            // On success only the checker and check-date labels are updated instead of reloading
            // the whole bill. Sub_OperStatus then sees the checker and shows the checked picture.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {

            // Reverse check goes through the back-step flow test and also needs it to return 1.
            if (DBUtility.ClsPub.Xt_BillCheckFlowStatusback1(BillOld.omodel.HInterID, BillOld.omodel.HBillNo, ModName, BillOld.omodel.HCheckFlowID, BillMain) != 1)
            {
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                // Clearing the checker label makes Sub_OperStatus treat the bill as unchecked
                // again, which re-enables edit and delete.
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Closing is guarded by the close-permission key, then by the shared close rule, which
            // explains any refusal in sRet.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            //判断单据是否关闭
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sRet))
            {
                MessageBox.Show(sRet + "，不允许关闭", "提示");
                return;
            }
            // After closing, the whole bill is reloaded so the closer name, close date and closed
            // picture come from the database.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 恢复(反关闭)单据
        /// </summary>
        private void Sub_Cancel()
        {

            // Reopening a closed bill uses the same close-permission key as closing.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            //判断恢复(反关闭)

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sRet))
            {
                MessageBox.Show(sRet + "，不允许恢复", "提示");
                return;
            }
            // Success reloads the bill, so the closer label empties and the closed picture goes
            // away.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废单据
        /// </summary>
        private void Sub_Cancelltion()
        {

            // Voiding uses the delete-permission key and the shared void rule.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            //判断单据作废
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sRet))
            {
                MessageBox.Show(sRet + "，不允许作废", "提示");
                return;
            }
            // The reload fills txtHDeleteMan, which Sub_OperStatus checks last so the void state
            // overrides the checked and closed pictures.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 反作废单据
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Undoing a void needs the same delete-permission key as voiding.
            if (!ClsPub.Security_Log(Crm_CusAppealDisposeBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sRet = "";
            //判断是否反作废
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sRet))
            {
                MessageBox.Show(sRet + "，不允许恢复正常", "提示");
                return;
            }
            // A successful undo reloads the bill, so the void label empties and the buttons follow
            // the check and close state again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 菜单 Toolbar
      

        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
            this.Sub_AddBill();
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void xg_Click(object sender, System.EventArgs e)
        {
            this.Sub_EditBill();
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void sc_Click(object sender, System.EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void bc_Click(object sender, System.EventArgs e)
        {
            this.Sub_SaveBill();
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void fq_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, System.EventArgs e)
        {
            this.Sub_CheckBill();
        }

        /// <summary>
        /// 反审
        /// </summary>
        private void qsh_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void gb_Click(object sender, System.EventArgs e)
        {
            this.Sub_CloseBill();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void hf_Click(object sender, System.EventArgs e)
        {
            this.Sub_Cancel();
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void zf_Click(object sender, System.EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        /// <summary>
        /// 作废(反作废)
        /// </summary>
        private void zc_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonCancelltion();

        }

        /// <summary>
        /// 首张
        /// </summary>
        private void sz_Click(object sender, System.EventArgs e)
        {
            this.Sub_First();
        }

        /// <summary>
        /// 上张
        /// </summary>
        private void syz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Prev();
        }

        /// <summary>
        /// 下张
        /// </summary>
        private void xyz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Next();
        }

        /// <summary>
        /// 末张
        /// </summary>
        private void mz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Last();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Enabling or disabling gbUp switches every header input at once. The grid only changes
        /// color here; grid editing is governed by grdStatus.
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
        /// 拷贝新增
        /// </summary>
        private void Sub_CopyBill()
        {

            // Copy keeps every header field and grid row on screen and switches to add mode, so
            // saving inserts a new bill with a new number.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();
            // Asks ClsPub for a new bill number for this bill type. Any message from the request
            // goes into ClsPub.sExeReturnInfo.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // The current user becomes the maker, and the audit labels from the copied bill are
            // blanked.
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

        /// <summary>
        /// 拷贝新增
        /// </summary>
        private void fz_Click(object sender, System.EventArgs e)
        {
            this.Sub_CopyBill();
        }
        #endregion

        /// <summary>
        /// Disabling the timer first makes this run once. It then shows the bill already chosen in
        /// BillOld when BillStatus is Bill_Fst, and otherwise starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Sub_AddBill ends without refreshing the detail summary bar, so it is redrawn
                // here.
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// Only grdMain's widths are saved here, under the form name. BillStatus is switched to
        /// Bill_Add as the form closes.
        /// </summary>
        private void Crm_CusAppealDisposeBill_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced, so no HInterID from a previous bill can reach
        /// Sub_AllowSave or Sub_SaveBill.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsCrm_CusAppealDisposeBill();
            BillOld = new DAL.ClsCrm_CusAppealDisposeBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Add;
            // Status is applied before the clear. Sub_ClearBill does not touch the toolbar, so the
            // order has no effect on which buttons are enabled.
            Sub_OperStatus();
            Sub_ClearBill();
            // A new number is requested for every new bill, and the number box is enabled and
            // focused so it can be changed.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo,true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// 单据的状态控制,包含单据的浏览状态，新增时的状态，修改单据时的状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // The switch has no default branch. Any status other than these three, such as
            // Bill_UpEdit, leaves the toolbar as it was.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Bill_Fst:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;

                    // The three stamp cases depend on the checker and closer labels: unchecked
                    // allows check, edit and delete; checked allows only reverse check; checked
                    // and closed allows neither.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Stamp pictures are loaded from the Pic folder under ClsPub.AppPath each
                        // time the status is applied.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else if (txtHCloseMan.Text.Trim() != "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the stamp cases, so a voided bill always ends with
                    // editing, saving and checking disabled and the deleted picture shown.
                    if (txtHDeleteMan.Text.Trim() != "")
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;

                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    // Browse mode locks the header and sets grdStatus false, which makes the F7
                    // handlers and CellLeave return early.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Bill_Add:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    // Add and edit modes unlock the header, enable row and save buttons, and
                    // disable navigation, so the user must save or abandon before moving to
                    // another bill.
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Bill_Edit:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;

                    fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }
        /// <summary>
        /// Validates before saving and stops at the first failure with a message. The checks run in
        /// order: manager, product, duplicate number, at least one defect row, at least one
        /// reviewer row.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // The lookups store IDs in Tag. The designer starts Tag at "0", so an unselected field
            // reads as 0 and fails here.
            if (ClsPub.isLong(txtHMangerID.Tag) == 0)
            {
                MessageBox.Show("负责人没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("投诉产品没有选择！", "提示");
                return false;
            }
           
            // The duplicate test receives the current status and the loaded bill's HInterID along
            // with the trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bNoRow = false;
            // A defect row counts when IsNullRow finds a reason ID in it. One such row anywhere in
            // grdMain is enough.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bNoRow = true;
                    break;
                }
            }

            if (!bNoRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            bNoRow = false;
            // Reviewer rows count when they name a reviewer to be checked, which is the same test
            // IsNullRowSec and the save loop use.
            for (int i = 0; i < grdMainSec.RowCount; i++)
            {
                if (!IsNullRowSec(i))
                {
                    bNoRow = true;
                    break;
                }
            }
            if (!bNoRow)
            {
                MessageBox.Show("审核流明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds BillNew from the screen, then adds or modifies the bill depending on
        /// BillStatus. After a successful add it reloads the new bill from the database.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsCrm_CusAppealDisposeBillSub oModelSub = new Model.ClsCrm_CusAppealDisposeBillSub();
            Model.ClsCrm_CusAppealDisposeBillEmp oModelEmp = new Model.ClsCrm_CusAppealDisposeBillEmp();
            BillNew = new DAL.ClsCrm_CusAppealDisposeBill();

            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit and Bill_UpEdit carry the loaded bill's HInterID into BillNew so ModifyBill
            // updates that record. Add leaves the fresh object's value.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_UpEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            string sPeriodDesc = "";
            int iYear = 0, iPeriod = 0;

            // Maps the bill date to an accounting year and period. When that is not allowed, the
            // reason comes back in sPeriodDesc and nothing is saved.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sPeriodDesc))
            {
                MessageBox.Show(sPeriodDesc, "提示");
                return false;
            }
            this.BillNew.omodel.HYear = iYear;
            this.BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;		//日期
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();//备注
            
            // Master references are saved from each control's Tag, not its Text. A name typed by
            // hand without a lookup is therefore not saved.
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);//负责人
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);//投诉产品
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);//单位
            BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);//数量
            BillNew.omodel.HPrice = ClsPub.isDoule(txtHPrice.Text);//单价
            BillNew.omodel.HMoney = ClsPub.isDoule(txtHMoney.Text);//金额
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);//批次
            BillNew.omodel.HUseTime = ClsPub.isDoule(txtHUseTime.Text);//预计花费时间
            BillNew.omodel.HWorkedProc = ClsPub.isStrNull(txtHWorkedProc.Text);//处理过程
            BillNew.omodel.HLev = ClsPub.isStrNull(cmbHLev.Text);//紧急程度
            BillNew.omodel.HWorkedResult = ClsPub.isStrNull(cmbHWorkedResult.Text);//处理结果
            BillNew.omodel.HBackType = ClsPub.isStrNull(cmbHBackType.Text);//退货类型
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);//客户
            BillNew.omodel.HBackReason = ClsPub.isStrNull(txtHBackReason.Text);//退货原因
            BillNew.omodel.HQCResultDate = dtpHQCResultDate.Value;//要求品质处理日期
            BillNew.omodel.HSourceInterID = ClsPub.isLong(txtHSourceInterID.Text);//源单主内码
            BillNew.omodel.HSourceEntryID = ClsPub.isLong(txtHSourceEntryID.Text);
            BillNew.omodel.HSourceBillNo = ClsPub.isStrNull(txtHSourceBillNo.Text);
            BillNew.omodel.HSourceBillType = ClsPub.isStrNull(txtHSourceBillType.Text);
            BillNew.DetailColl = new List<Model.ClsCrm_CusAppealDisposeBillSub>();

            // Only rows with a nonzero reason ID are saved. HEntryID is the grid position plus
            // one, so if only rows 0 and 2 are filled they get entry IDs 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HBadReasonIDCol].Value)!=0)
                {
                    Model.ClsCrm_CusAppealDisposeBillSub oModelTmp = new Model.ClsCrm_CusAppealDisposeBillSub();
   
                    oModelTmp.HEntryID = i + 1;
                    oModelTmp.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);//备注
                    oModelTmp.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);//源单主内码
                    oModelTmp.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);//源单子内码
                    oModelTmp.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);//源单类型
                    oModelTmp.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);//源单单号
                    oModelTmp.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);//关联数量
                    oModelTmp.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);//关联金额
                    oModelTmp.HBadReasonID = ClsPub.isLong(grdMain.Rows[i].Cells[HBadReasonIDCol].Value);  //不良原因ID
                    oModelTmp.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);  //责任部门ID
                    oModelTmp.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);  //责任班组ID
                    oModelTmp.HQCResultID = ClsPub.isLong(grdMain.Rows[i].Cells[HQCResultIDCol].Value);  //品质判定ID
                    oModelTmp.HQCResultID2 = ClsPub.isLong(grdMain.Rows[i].Cells[HQCResultID2Col].Value);  //品质处理ID
                    oModelTmp.HDisposeWayID = ClsPub.isLong(grdMain.Rows[i].Cells[HDisposeWayIDCol].Value);  //处理方案ID
                    oModelTmp.HReasonNote = ClsPub.isStrNull(grdMain.Rows[i].Cells[HReasonNoteCol].Value);  //原因描述
                    // The repair flag is read from the checkbox cell created in initGrid, through
                    // ClsPub.isBool.
                    oModelTmp.HCanRepair = ClsPub.isBool(grdMain.Rows[i].Cells[HCanRepairCol].Value);  //可否修理
                    oModelTmp.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);  //数量

                    BillNew.DetailColl.Add(oModelTmp);
                }
            }
            BillNew.DetailEmpColl = new List<Model.ClsCrm_CusAppealDisposeBillEmp>();
            // Reviewer rows are kept when they name a reviewer, and they use the same
            // position-based HEntryID numbering as the defect rows.
            for (int i = 0; i <= grdMainSec.RowCount - 1; i++)
            {
                if (ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHNeedCheckSubManCol].Value)!="")
                {
                    Model.ClsCrm_CusAppealDisposeBillEmp oModelTmp = new Model.ClsCrm_CusAppealDisposeBillEmp();
                    oModelTmp.HEntryID = i + 1;
                    oModelTmp.HRemark = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHRemarkCol].Value);//备注
                    oModelTmp.HSourceInterID = ClsPub.isLong(grdMainSec.Rows[i].Cells[SecHSourceInterIDCol].Value);//源单主内码
                    oModelTmp.HSourceEntryID = ClsPub.isLong(grdMainSec.Rows[i].Cells[SecHSourceEntryIDCol].Value);//源单子内码
                    oModelTmp.HSourceBillType = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHSourceBillTypeCol].Value);//源单类型
                    oModelTmp.HSourceBillNo = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHSourceBillNoCol].Value);//源单单号
                    oModelTmp.HRelationQty = ClsPub.isDoule(grdMainSec.Rows[i].Cells[SecHRelationQtyCol].Value);//关联数量
                    oModelTmp.HRelationMoney = ClsPub.isDoule(grdMainSec.Rows[i].Cells[SecHRelationMoneyCol].Value);//关联金额
                    oModelTmp.HCloseMan = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHCloseManCol].Value);//行关闭人
                    oModelTmp.HEntryCloseDate = ClsPub.isDate(grdMainSec.Rows[i].Cells[SecHEntryCloseDateCol].Value);//关闭时间
                    oModelTmp.HCloseType = ClsPub.isBool(grdMainSec.Rows[i].Cells[SecHCloseTypeCol].Value);//手工关闭
                    oModelTmp.HNeedCheckSubMan = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHNeedCheckSubManCol].Value);  //待审核人
                    oModelTmp.HCheckSubMan = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHCheckSubManCol].Value);  //审核人
                    oModelTmp.HCheckSubDate = ClsPub.isDate(grdMainSec.Rows[i].Cells[SecHCheckSubDateCol].Value);  //审核日期
                    oModelTmp.HCheckSubNote = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHCheckSubNoteCol].Value);  //审核建议
                    oModelTmp.HBackSubMan = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHBackSubManCol].Value);  //退回人
                    oModelTmp.HBackSubDate = ClsPub.isDate(grdMainSec.Rows[i].Cells[SecHBackSubDateCol].Value);  //退回日期
                    oModelTmp.HBackSubNote = ClsPub.isStrNull(grdMainSec.Rows[i].Cells[SecHBackSubNoteCol].Value);  //退回建议
                    BillNew.DetailEmpColl.Add(oModelTmp);
                }
            }

            bool isOk = false;
            // Bill_Add inserts. Every other status updates the record whose HInterID was set
            // above.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Add)
            {
                isOk = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                isOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (isOk)
            {
                this.BillChange =true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
                    // The ID that AddBill left in BillNew is copied into BillOld so Sub_ShowBill
                    // can reload the saved bill, including fields the database fills in.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Bill_Fst;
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
        /// <summary>
        /// Builds the 30 defect columns, indexes 0 to 29 matching the column constants, restores
        /// layout under the form name, and sets up the summary bar.
        /// </summary>
        private void initGrid()
        {
            // Setting ColumnCount recreates the columns and drops existing rows, which is how
            // Sub_ClearBill and FillSelectData empty the grid.
            grdMain.ColumnCount = 30;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HBadReasonIDCol].HeaderText = "不良原因ID";
            grdMain.Columns[HBadReasonNumberCol].HeaderText = "不良原因代码";
            grdMain.Columns[HBadReasonNameCol].HeaderText = "不良原因名称";
            grdMain.Columns[HDeptIDCol].HeaderText = "责任部门ID";
            grdMain.Columns[HDeptNumberCol].HeaderText = "责任部门代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "责任部门";
            grdMain.Columns[HGroupIDCol].HeaderText = "责任班组ID";
            grdMain.Columns[HGroupNumberCol].HeaderText = "责任班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "责任班组";
            grdMain.Columns[HReasonNoteCol].HeaderText = "原因描述";
            grdMain.Columns[HQCResultIDCol].HeaderText = "品质判定ID";
            grdMain.Columns[HQCResultNameCol].HeaderText = "品质判定";
            grdMain.Columns[HQCResultID2Col].HeaderText = "品质处理ID";
            grdMain.Columns[HQCResultName2Col].HeaderText = "品质处理意见";
            grdMain.Columns[HDisposeWayIDCol].HeaderText = "处理方案ID";
            grdMain.Columns[HDisposeWayNameCol].HeaderText = "处理方案";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HCanRepairCol].HeaderText = "可否修理";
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
            //隐藏列设置
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HBadReasonIDCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HQCResultIDCol].Visible = false;
            grdMain.Columns[HQCResultID2Col].Visible = false;
            grdMain.Columns[HDisposeWayIDCol].Visible = false;

            //统计栏初始化
            string sListCol = HBadReasonNumberCol.ToString() + "," +
                       (HDeptNumberCol).ToString() + "," +
                       (HGroupNumberCol).ToString() + "," +
                       (HQCResultNameCol).ToString() + "," +
                       (HQCResultName2Col).ToString() + "," +
                       (HDisposeWayNameCol).ToString() + "," +
                       (HQtyCol).ToString() + "," +
                       (HCanRepairCol).ToString() + "," +
                       (HReasonNoteCol).ToString() + "," +
                       (HRemarkCol).ToString()
                    ;
            string sStatType = ((short)0).ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sListCol, sStatType, oSumGrid);
            // Turns the repair cells into two-state checkboxes. It covers only rows present at
            // this point; rows added later use the column's own cell type.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell chk = new DataGridViewCheckBoxCell();
                chk.ThreeState = false;
                chk.Value = 0;
                chk.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdMain.Rows[i].Cells[HCanRepairCol] = chk;
            }

        }
        /// <summary>
        /// Builds the 19 reviewer columns. Its layout is restored under the form name plus "3",
        /// while bclk_Click and mrlk_Click use the form name plus "Sec" for this grid.
        /// </summary>
        private void initGridSec()
        {
            grdMainSec.ColumnCount = 19;
            // initGridFst takes this grid's layout key, the form name plus "3".
            DBUtility.Xt_BaseBillFun.initGridFst(grdMainSec, this.Name + "3");
            grdMainSec.Columns[SecHNeedCheckSubManCol].HeaderText = "待审核人";
            grdMainSec.Columns[SecHCheckSubManCol].HeaderText = "审核人";
            grdMainSec.Columns[SecHCheckSubDateCol].HeaderText = "审核日期";
            grdMainSec.Columns[SecHCheckSubNoteCol].HeaderText = "审核建议";
            grdMainSec.Columns[SecHBackSubManCol].HeaderText = "退回人";
            grdMainSec.Columns[SecHBackSubDateCol].HeaderText = "退回日期";
            grdMainSec.Columns[SecHBackSubNoteCol].HeaderText = "退回建议";

            grdMainSec.Columns[SecHSnoCol].HeaderText = "序号";
            grdMainSec.Columns[SecHRemarkCol].HeaderText = "备注";
            grdMainSec.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdMainSec.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdMainSec.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdMainSec.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";
            grdMainSec.Columns[SecHRelationQtyCol].HeaderText = "关联数量";
            grdMainSec.Columns[SecHRelationMoneyCol].HeaderText = "关联金额";
            grdMainSec.Columns[SecHCloseManCol].HeaderText = "行关闭人";
            grdMainSec.Columns[SecHEntryCloseDateCol].HeaderText = "关闭时间";
            grdMainSec.Columns[SecHCloseTypeCol].HeaderText = "手工关闭";
            //隐藏列设置
            grdMainSec.Columns[SecHTagCol].Visible = false;
            //统计栏初始化
            string sListCol4Sec = 
                       (SecHNeedCheckSubManCol).ToString() + "," +
                       (SecHRemarkCol).ToString()
                    ;
            string sStatType4Same = ((short)0).ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sListCol4Sec, sStatType4Same, oSumGridSec);

        }

        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Clears the detail grid's edit flag and accepts every cell. The row and column values are
        /// read but not used.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            oSumGrid.EditStatus = false;

            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            //正常情况
            return true;
        }

        /// <summary>
        /// Handles key presses in a defect-grid cell editor. Key code 118 is F7, which opens a
        /// lookup for the current column.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_BadReason_View clsTmp1 = new DAL.ClsGy_BadReason_View();
            DAL.ClsGy_DisposeWay_View clsTmp2 = new DAL.ClsGy_DisposeWay_View();
            DAL.ClsIF_Department_View clsTmp3 = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Group_View clsTmp4 = new DAL.ClsIF_Group_View();
            DAL.ClsGy_QCResult_View clsTmp5 = new DAL.ClsGy_QCResult_View();
            DAL.ClsGy_QCResult2_View clsTmp6 = new DAL.ClsGy_QCResult2_View();
            //单据状态为编辑时，才可以调用
            if (!grdStatus) return;
            // Marks the summary helper as editing before any lookup writes to cells.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        // Each lookup column fills its hidden ID cell plus its visible cells and
                        // also sets the editor text. When editing ends, the editor value that is
                        // committed is the chosen one, not what was typed.
                        case HBadReasonNumberCol:
                            clsTmp1.WherePart = "";
                            if (clsTmp1.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = clsTmp1.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HBadReasonNumberCol].Value = clsTmp1.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = clsTmp1.oModel.HName;
                                oEdit.Text = clsTmp1.oModel.HNumber;
                            }
                            else
                            {
                                // A cancelled lookup resets the ID to 0 and blanks the visible
                                // cells. Sub_SaveBill then skips a row whose reason ID is 0.
                                grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HBadReasonNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = "";
                            }
                            break;
                        // Dispose way, QC result and QC handling have names only, so success
                        // writes just the ID and the name.
                        case HDisposeWayNameCol:
                            clsTmp2.WherePart = "";
                            if (clsTmp2.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HDisposeWayIDCol].Value = clsTmp2.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDisposeWayNameCol].Value = clsTmp2.oModel.HName;
                                oEdit.Text = clsTmp2.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDisposeWayIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDisposeWayNameCol].Value = "";
                            }
                            break;
                        case HDeptNumberCol:
                            clsTmp3.WherePart = "";
                            if (clsTmp3.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = clsTmp3.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = clsTmp3.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = clsTmp3.oModel.HName;
                                oEdit.Text = clsTmp3.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                            }
                            break;
                        case HGroupNumberCol:
                            clsTmp4.WherePart = "";
                            if (clsTmp4.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = clsTmp4.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = clsTmp4.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = clsTmp4.oModel.HName;
                                oEdit.Text = clsTmp4.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            break;
                        case HQCResultNameCol:
                            clsTmp5.WherePart = "";
                            if (clsTmp5.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HQCResultIDCol].Value = clsTmp5.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HQCResultNameCol].Value = clsTmp5.oModel.HName;
                                oEdit.Text = clsTmp5.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HQCResultIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HQCResultNameCol].Value = "";
                            }
                            break;
                        case HQCResultName2Col:
                            clsTmp6.WherePart = "";
                            if (clsTmp6.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HQCResultID2Col].Value = clsTmp6.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HQCResultName2Col].Value = clsTmp6.oModel.HName;
                                oEdit.Text = clsTmp6.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HQCResultID2Col].Value = 0;
                                grdMain.Rows[sRow].Cells[HQCResultName2Col].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// F7 handling for the reviewer grid. Reviewer cells use a user picker, and the two date
        /// cells use the shared calendar form oSelectDate.
        /// </summary>
        private void Sub_GridKeySec(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            //单据状态为编辑时，才可以调用
            if (!grdStatus) return;
            oSumGridSec.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    {
                        switch (sCol)
                        {
                            case SecHNeedCheckSubManCol:  //待审核人
                                // The picker is set to single selection. Only IsOk == 1 is treated
                                // as a choice; anything else blanks the reviewer, which removes
                                // the row from saving.
                                Gy_UserSelect clsT = new Gy_UserSelect();
                                clsT.bSingle = true;
                                clsT.ShowDialog();
                                if (clsT.IsOk == 1)
                                {
                                    grdMainSec.Rows[sRow].Cells[SecHNeedCheckSubManCol].Value = clsT.sReturn;
                                    oEdit.Text = clsT.sReturn;
                                }
                                else
                                {
                                    grdMainSec.Rows[sRow].Cells[SecHNeedCheckSubManCol].Value = "";
                                }
                                break;
                            case SecHCheckSubDateCol:  //审核日期
                                // The calendar opens on the cell's current date. Closing it
                                // without a selection leaves the cell unchanged, unlike the
                                // reviewer cell.
                                oSelectDate.sDate = Pub_Class.ClsPub.isDate(grdMainSec.Rows[sRow].Cells[SecHCheckSubDateCol].Value);
                                oSelectDate.ShowDialog();
                                if (oSelectDate.isSelected)
                                {
                                    grdMainSec.Rows[sRow].Cells[SecHCheckSubDateCol].Value = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                    oEdit.Text = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                }
                            
                                break;
                            case SecHBackSubDateCol:  //退回日期
                                oSelectDate.sDate = Pub_Class.ClsPub.isDate(grdMainSec.Rows[sRow].Cells[SecHBackSubDateCol].Value);
                                oSelectDate.ShowDialog();
                                if (oSelectDate.isSelected)
                                {
                                    grdMainSec.Rows[sRow].Cells[SecHBackSubDateCol].Value = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                    oEdit.Text = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                }
                                break;
                        }
                        break;
                    }
            }
        }
        #region  grid
        private bool IsNullRow(int Row)
        {
            // A defect row is empty when the shared helper finds no value in its reason-ID column,
            // the same column Sub_SaveBill filters on.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HBadReasonIDCol, grdMain);
        }

        private bool IsNullRowSec(int Row)
        {
            // Returns false when a reviewer is named, meaning the row is in use; a blank reviewer
            // cell makes the row count as empty.
            if (ClsPub.isStrNull(grdMainSec.Rows[Row].Cells[SecHNeedCheckSubManCol].Value) != "")
            {
                //返回一个false 存在这一行
                return false;
            }
            else
            {
                //返回一个true 不存在这一行
                return true;
            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            // Uses the shared AllowEdit rule for the current column. When it returns true the edit
            // is cancelled, keeping the grid read-only in browse state and on protected columns.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

            // Scrolling shifts columns under the summary bar, so the bar is realigned and the
            // current row is shown again.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Text editor of the cell being edited, shared by both grids. Only one cell can be in edit
        /// at a time, so each grid attaches its own KeyDown handler while its cell is open.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl = null;

        /// <summary>
        /// Refreshes the totals and detaches the F7 handler attached in EditingControlShowing.
        /// Without the detach the handler would pile up on the reused editor and a single key press
        /// would run several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }

        //Grid CellLeave
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //单据状态为编辑时，才可以调用
            if (!grdStatus) return;
            // Realigns the summary bar when a cell loses focus during editing. The row check
            // result is not acted on.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //在编辑单元格时完成F7选择功能
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks only text editors. Checkbox cells, such as the repair column, get no F7
            // handling.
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
            // Passes the key, the current row and column, and the shared editor to Sub_GridKey,
            // which ignores every key except F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void EditingControl_KeyDownSec(object sender, KeyEventArgs e)
        {
            // Same as EditingControl_KeyDown, but for the reviewer grid and its own handler.
            Sub_GridKeySec(e.KeyValue, grdMainSec.CurrentRow.Index, grdMainSec.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion

        #region 打印
        /// <summary>
        /// 预览
        /// </summary>
        private void yl_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick a template for this bill, matched by ModName and ModCaption.
            // Preview runs only if the dialog was confirmed.
            BLL.Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.Enum_OKTag_Confirm)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                // Preview reads the current screen through the two report callbacks, so unsaved
                // values appear as they are.
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Supplies header fields by name. The template must define each of these names for
        /// FieldByName to find them.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToShortDateString();
            Report.FieldByName("客户").AsString = txtHCusID.Text;
            Report.FieldByName("负责人").AsString = txtHMangerID.Text;
            Report.FieldByName("投诉产品").AsString = txtHMaterID.Text;
            Report.FieldByName("单位").AsString = txtHUnitID.Text;
            Report.FieldByName("表头数量").AsString = txtHQty.Text;
            Report.FieldByName("单价").AsString = txtHPrice.Text;
            Report.FieldByName("金额").AsString = txtHMoney.Text;
            Report.FieldByName("批次").AsString = txtHBatchNo.Text;
            Report.FieldByName("预计花费时间").AsString = txtHUseTime.Text;
            Report.FieldByName("退货类型").AsString = cmbHBackType.Text;
            Report.FieldByName("紧急程度").AsString = cmbHLev.Text;
            Report.FieldByName("处理结果").AsString = cmbHWorkedResult.Text;
            Report.FieldByName("要求品质处理日期").AsString = dtpHQCResultDate.Value.ToShortDateString();
            Report.FieldByName("退货原因").AsString = txtHBackReason.Text;
            Report.FieldByName("处理过程").AsString = txtHWorkedProc.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
          
        }

        /// <summary>
        /// Copies the grdMain rows into the report through BLL.Utility.FillRecordToReport, using an
        /// empty table as its work table.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {

            #region 输出表体信息

            DataTable oTmp = new DataTable();

            BLL.Utility.FillRecordToReport(Report, grdMain, oTmp, 2);
            #endregion
        }

        #endregion

        /// <summary>
        /// Only opens the template dialog, for managing templates, without printing.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.Enum_OKTag_Confirm)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                // Same flow as preview but prints; the argument true is passed to Print.
                Report.Print(true);
            }
        }

        /// <summary>
        /// Lets the user pick lines from complaint bills whose related quantity is still below
        /// their quantity, then copies the picked line into this form.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Crm_CusAppealBill clsT = new Cls_S_Crm_CusAppealBill();
            string sWhere = " and 关联数量<数量";
            if (clsT.Refresh(sWhere))
            {
                this.FillSelectData(clsT.oBillSelectColl);
               
            }
          
        }
        /// <summary>
        /// Copies data from the picked complaint lines. Changelock stays set while the grid is
        /// rebuilt and filled, and is released before the totals are recomputed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {

            SQLHelper.ClsCN clsSql = new ClsCN();
            DataSet objDataSet;
            oSumGrid.Changelock = true;
            // initGrid empties grdMain first, so rows entered before the pick are discarded.
            initGrid();
            int i = -1;
            // i counts every picked entry, including ones skipped for not being type "3030". Only
            // "3030" entries add a grid row and query the complaint list view by main and line ID.
            foreach (BillSelect oModel in oList)
            {

                i = i + 1;
                if (oModel.BillType == "3030")
                {
                    this.grdMain.Rows.Add();

                    // DoEvents keeps the window responsive between queries, so the form can
                    // repaint during a long fill.
                    Application.DoEvents();
                    objDataSet = clsSql.RunProcReturn("select * from h_v_Crm_CusAppealBillList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + " and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Crm_CusAppealBillList");
                    // Each call overwrites the header fields. When several lines are picked, the
                    // header ends with the values of the last one.
                    Sub_WriteInForm(objDataSet.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Writes the first row of the queried complaint line into the header: masters into Tag
        /// (ID) and Text (name), numbers through isDoule, and the source keys into the hidden
        /// fields that Sub_SaveBill stores.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

            cmbHLev.Text = oTable.Rows[0]["紧急程度"].ToString();
            this.txtHMangerID.Tag = oTable.Rows[0]["HManager"].ToString();
            this.txtHMangerID.Text = oTable.Rows[0]["负责人"].ToString();
            this.txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            this.txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();
            this.txtHMaterID.Tag = oTable.Rows[0]["hmaterid"].ToString();
            this.txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            this.txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            this.txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            // Uses the same 2 and 4 decimal formatting as Sub_ShowBill, so picked values look the
            // same as loaded ones.
            txtHQty.Text = ClsPub.isDoule(oTable.Rows[0]["数量"],2);
            txtHPrice.Text = ClsPub.isDoule(oTable.Rows[0]["单价"],4);
            txtHMoney.Text = ClsPub.isDoule(oTable.Rows[0]["金额"],2);
            txtHUseTime.Text = oTable.Rows[0]["花费时间"].ToString();

            cmbHWorkedResult.Text = oTable.Rows[0]["处理结果"].ToString();
            
            txtHWorkedProc.Text = oTable.Rows[0]["处理过程"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            txtHBatchNo.Text = oTable.Rows[0]["批次"].ToString();
            this.txtHBackReason.Text = oTable.Rows[0]["退货原因"].ToString();
            dtpHQCResultDate.Value = ClsPub.isDate(oTable.Rows[0]["要求品质处理日期"]);
            // The source main and line IDs and the source number and type go into hidden text
            // boxes. Sub_SaveBill saves them as the bill's source reference.
            txtHSourceInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHSourceEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHSourceBillNo.Text = oTable.Rows[0]["单据号"].ToString();
            txtHSourceBillType.Text = oTable.Rows[0]["HBillType"].ToString();
            txtHRelationQty.Text = oTable.Rows[0]["关联数量"].ToString();
            txtHRelationMoney.Text = oTable.Rows[0]["关联金额"].ToString();


         
        }
        /// <summary>
        /// Refreshes the reviewer totals and detaches the reviewer F7 handler from the shared
        /// editor, mirroring grdMain_CellEndEdit.
        /// </summary>
        private void grdMainSec_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            this.RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDownSec);
                EditingControl = null;
            }

        }

        //Grid CellLeave
        private void grdMainSec_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //单据状态为编辑时，才可以调用
            if (!grdStatus) return;
            // Runs only while adding or editing, and realigns the reviewer summary bar.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            if (!CheckGridRow(oSumGridSec.OldCell.Row))
            {
            }
        }

        private void grdMainSec_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
        }
        //在编辑单元格时完成F7选择功能
        private void grdMainSec_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the reviewer F7 handler to text editors only. The date and reviewer cells
            // are text cells, so they qualify.
            if (grdMainSec.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDownSec);
                }
            }

        }


        /// <summary>
        /// Row-header width changes shift the columns, so the summary bar is realigned.
        /// </summary>
        private void grdMainSec_RowHeadersWidthChanged(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
        }

        private void grdMainSec_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {

            // Realigns the reviewer summary bar and shows the current row after scrolling.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            oSumGridSec.DisplayCurRow();
        }


        /// <summary>
        /// Calls RowCount for row 1 on each text change.
        /// </summary>
        private void txtHOtherSubsidy_TextChanged(object sender, EventArgs e)
        {
            this.RowCount(1, 0);
        }

        private void txtHOtherDeduct_TextChanged(object sender, EventArgs e)
        {
            this.RowCount(1, 0);
        }
        private void Sub_LoadEmployee()
        {
        }
        private void Sub_LoadProcPrice(int i)
        {
        }
        /// <summary>
        /// The menu items under the toolbar drop-down call the same routines as the matching
        /// handlers, so permissions and rules are the same.
        /// </summary>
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


        /// <summary>
        /// After the dialog edits hidden columns for grdMain under the form name, HideGridView
        /// reapplies them to the grid straight away.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oTmpFrm = new Gy_GridView_Hide();
            oTmpFrm.KeyItem = this.Name;
            oTmpFrm.oGrd = grdMain;
            oTmpFrm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, Name, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// Sets the manager from the employee lookup. A cancelled lookup clears only the text; Tag,
        /// which Sub_AllowSave checks, keeps any earlier ID.
        /// </summary>
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Employee_View clsT = new ClsIF_Employee_View();
            if (clsT.RefreshView())
            {
                this.txtHMangerID.Text = clsT.oModel.HName;
                this.txtHMangerID.Tag = clsT.oModel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }
        }
        /// <summary>
        /// Same pattern for the product. This view exposes its result as omodel, while the employee
        /// and unit views use oModel.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View clsT = new ClsIF_Material_View();
            if (clsT.RefreshView())
            {
                this.txtHMaterID.Text = clsT.omodel.HName;
                this.txtHMaterID.Tag = clsT.omodel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
        }

        /// <summary>
        /// Same pattern for the unit. HUnitID is not among the fields Sub_AllowSave requires.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Unit_View clsT = new ClsIF_Unit_View();
            if (clsT.RefreshView())
            {
                this.txtHUnitID.Text = clsT.oModel.HName;
                this.txtHUnitID.Tag = clsT.oModel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
        }

        private void grdMainSec_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same AllowEdit rule as grdMain, applied with the reviewer summary helper.
            int iCol = grdMainSec.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGridSec, iCol))
            {
                e.Cancel = true;
            }
        }

        private void fj_Click(object sender, EventArgs e)
        {
            // Opens the attachment form for bill type "3030" keyed by the source bill number, so
            // it shows the linked complaint bill's files.
            BLL.Xt_File clsTmp = new Xt_File();
            clsTmp.HBillType = "3030";
            clsTmp.HBillNo = this.txtHSourceBillNo.Text;
            clsTmp.ShowDialog();
        }

        private void msg_Click(object sender, EventArgs e)
        {
            BLL.OA_EmpMessageBill oFrm;
            // Messages need a saved bill. With no HInterID, for example while a new bill is
            // unsaved, nothing opens.
            long MainID = ClsPub.isLong(BillOld.omodel.HInterID);
            if (MainID == 0)
                return;
            oFrm = new BLL.OA_EmpMessageBill();
            oFrm.HMainID = MainID;
            oFrm.HBillType = ModName;
            // The message form opens non-modal with this bill's ID and type "3032", so the user
            // can keep working in the bill.
            oFrm.Show();
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // The customer lookup is handled by a shared helper that fills txtHCusID.
            BLL.ClsBaseSelect_InterFace.SetTextByCus(this.txtHCusID);
        }
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Every text change is passed to the shared Sub_ClearText helper along with the
            // customer box.
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHCusID);
        }


    }
}
