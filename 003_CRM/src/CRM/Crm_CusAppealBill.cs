/*
 * Edits, browses and changes the state of customer complaint bills, each with a header held in the
 * gbUp controls and detail lines in grdMain. BillOld holds the bill on screen and is loaded from
 * storage by Sub_ShowBill; BillNew is rebuilt from the controls on each save and passed to AddBill
 * or ModifyBill. BillStatus selects one of three modes, and Sub_OperStatus turns it, together with
 * the checker, closer and voider labels, into the enabled toolbar buttons and an editable or
 * read-only form. After load, a one-shot timer either shows the bill already set in BillOld or
 * starts a new one. Detail lines can be typed in, picked with F7, or pulled from selected source
 * bill lines, and oSumGrid keeps the grdSum totals row in step with grdMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using BLL;
using DBUtility;
using DAL;
using Model;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_CusAppealBill : Form
    {
        /// <summary>
        /// Column indices of grdMain. There are 23 of them (0 to 22), matching the ColumnCount set
        /// in initGrid, and every read and write of a detail cell goes through these names, so a
        /// new column needs a new index here and a larger ColumnCount.
        /// </summary>
        public const short HTagCol = 0; public const short HSnoCol = 1;
        public const short HMaterIDCol = 2; public const short HMaterNumberCol = 3; public const short HMaterNameCol = 4; public const short HMaterModelCol = 5; public const short HBatchNoCol = 6;
        public const short HUnitIDCol = 7; public const short HUnitNumberCol = 8; public const short HUnitNameCol = 9;
        public const short HQtyCol = 10; public const short HPriceCol = 11; public const short HMoneyCol = 12;
        public const short HBackReasonCol = 13; public const short HRemarkCol = 14;
        public const short HSourceInterIDCol = 15; public const short HSourceEntryIDCol = 16;
        public const short HSourceBillNoCol = 17; public const short HSourceBillTypeCol = 18;
        public const short HRelationQtyCol = 19; public const short HRelationMoneyCol = 20;
        public const short HQtyDecimalCol = 21; public const short HPriceDecimalCol = 22;

        /// <summary>
        /// Module code passed as the bill name to the print template picker and as the bill type to
        /// the attachment and message windows.
        /// </summary>
        public string ModName = "3030";
        public string ModCaption = "客户投诉记录";
        /// <summary>
        /// Rebuilt from the form controls on every save; after AddBill its HInterID is used to
        /// reload the saved bill.
        /// </summary>
        public ClsCrm_CusAppealBill BillNew = new ClsCrm_CusAppealBill();//新单对像
        /// <summary>
        /// The bill currently shown; its omodel.HInterID is the key used by show, edit, delete,
        /// check, close and void.
        /// </summary>
        public ClsCrm_CusAppealBill BillOld = new ClsCrm_CusAppealBill();//原单对象
        /// <summary>
        /// Links grdMain to the grdSum totals row once Load assigns both grids; most grid events
        /// call SetSumGrid on it to keep the totals aligned.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Set to true after any change written to storage, and also when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Read by Sub_OperStatus, the save path and the timer; only InitialStatus, AddNew and
        /// EditBill are handled.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;//单据状态
        public long KeyID;
        /// <summary>
        /// True only in AddNew and EditBill modes; grid key handling, cell-leave checks and the
        /// edit permission test are skipped while it is false.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Created anew by Sub_SetReport on each preview; the two report callbacks read it.
        /// </summary>
        private grproLib.GridppReport Report;
        public Crm_CusAppealBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空当前单据
        /// </summary>
        public void Sub_ClearBill()
        {
            // The helper clears the header controls inside gbUp; the audit labels sit on panel2,
            // outside that group, so they are reset one by one here, with the current user written
            // in as maker.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ""; txtHChecker.Text = ""; txtHCheckDate.Text = "";
            txtHCloseMan.Text = ""; txtHCloseDate.Text = "";
            txtHDeleteMan.Text = ""; txtHDeleteDate.Text = "";
            txtHUpDater.Text = ""; txtHUpDateDate.Text = "";
            // Rebuilding the grid drops every detail line, so callers that fill lines must call
            // this first.
            initGrid();
        }

        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sError = "";
            // Reloads the bill from storage so the checked test below sees its current state
            // rather than what was loaded earlier.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A checked bill cannot be edited; it has to be unchecked first.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.EditBill;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked while editing; it is editable only for new or copied
            // bills.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sError = "";
            // Same reload and checked test as editing: only an unchecked bill can be deleted.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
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
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a delete, the bill that follows the deleted number (still shown in
                // txtHBillNo) is loaded. If BillOld still has HInterID 0, no next bill was found,
                // so the previous one is tried, and if that also fails the form is cleared.
                BillOld = new ClsCrm_CusAppealBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) { Sub_Prev(); }
                if (BillOld.omodel.HInterID == 0) { Sub_ClearBill(); }
                BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
                Sub_OperStatus();
            }

        }


        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under the form's Name; mrlk restores the
            // default layout under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// 恢复缺省值
        /// </summary>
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
            // Grid bookkeeping runs only while the bill is being edited.
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }
        private void Sub_AbandonBill()
        {
            // Only an unsaved new or edited bill can be abandoned. After confirmation the first
            // bill is reloaded, not the one that was being edited, and if no bill exists a fresh
            // new bill is started.
            if (ClsPub.Enum_BillStatus.AddNew == BillStatus || ClsPub.Enum_BillStatus.EditBill == BillStatus)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        private void Crm_CusAppealBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline beneath each audit label on panel2, from its left
            // to its right edge along its bottom. For txtHMaker at (71,13) with size 98x15 the
            // line runs from (71,28) to (169,28).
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
        /// Loads BillOld by HInterID and copies it to the screen: clears the form, resolves the
        /// manager, customer and contact IDs to names, fills the header fields and audit labels,
        /// then writes one grid row per detail line.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsIF_Employee_View oEmp = new ClsIF_Employee_View();
            ClsIF_Customer_View oCus = new ClsIF_Customer_View();
            ClsCrm_LinkManBill_View oLink = new ClsCrm_LinkManBill_View();
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            // On a failed load the message is shown and the form is left as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each ID is looked up to get a display name. The name goes to Text and the ID to Tag,
            // which is what the save reads back. Text is set before Tag, so the TextChanged
            // handler runs during the Text assignment, before Tag is written.
            if (oEmp.GetInfoByID(BillOld.omodel.HManager))
            {
                txtHManager.Text = oEmp.omodel.HName;
                txtHManager.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHManager.Text = "";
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
            if (oLink.GetInfoByID(BillOld.omodel.HLinkManID))
            {
                txtHLinkManID.Text = oLink.omodel.HName;
                txtHLinkManID.Tag = oLink.omodel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text = "";
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHContext.Text = BillOld.omodel.HConText;
            txtHManagerNumber.Text = BillOld.omodel.HManagerNumber;
            txtHCusNumber.Text = BillOld.omodel.HCusNumber;
            cmbHAppealType.Text = BillOld.omodel.HAppealType;
            cmbHLev.Text = BillOld.omodel.HLev;
            cmbHWorkedResult.Text = BillOld.omodel.HWorkedResult;
            // The appeal time is split across two pickers, the first formatted as a date and the
            // second as a time; both receive the full value and the save joins them again.
            dtpHAppealTime.Value = BillOld.omodel.HAppealTime;
            dtpHAppealTime1.Value = BillOld.omodel.HAppealTime;
            txtHUseTime.Text = BillOld.omodel.HUseTime.ToString();
            txtHWorkedProc.Text = BillOld.omodel.HWorkedProc;
            txtHCusFeedback.Text = BillOld.omodel.HCusFeedback;
            txtHBackCheck.Text = BillOld.omodel.HBackCheck;
            txtHRemark.Text = BillOld.omodel.HRemark;
            cmbHSourceBillType.Text = BillOld.omodel.HSourceBillType;
            dtpHQCResultDate.Value = BillOld.omodel.HQCResultDate;
            txtHMaker.Text = BillOld.omodel.HMaker; txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker; txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan; txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan; txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater; txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            int i = 0;
            foreach (ClsCrm_CusAppealBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The "*" tag marks a row as holding a bill line.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Code, name and model are filled only when the material ID resolves; the ID is
                // written regardless, and it is what the save keeps.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty;
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice;
                grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney;
                grdMain.Rows[i].Cells[HBackReasonCol].Value = oSub.HBackReason;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                i++;
            }
            // Recomputes grdSum after filling, then applies the button state for the current
            // BillStatus.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on each call. The template is loaded and two
            // callbacks are attached: BeforePostRecord fills the header fields and FetchRecord
            // fills the detail rows.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {
            
        }
        private void Crm_CusAppealBill_Load(object sender, EventArgs e)
        {
            // Ties the totals helper to the two grids; NoCol 1 matches HSnoCol, the sequence
            // column.
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // First and Last both start from a fresh BillOld. If there is no first bill, a new
            // bill is started instead, whereas Last leaves the form as it is when no bill is
            // found.
            BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
            BillOld = new ClsCrm_CusAppealBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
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
            BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
            // Previous and next use the shown bill number as the position and keep the current
            // BillOld; when no bill is found the screen stays unchanged.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
            BillOld = new ClsCrm_CusAppealBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // Checking, closing, voiding and their reversals share one pattern: on success, set
            // BillChange, update the matching audit labels, then call Sub_OperStatus.
            // Sub_OperStatus reads those same labels to pick the buttons, so the labels have to be
            // updated first.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // The checker label gets the current user name; the date comes from BillOld's
                // model.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            // Unchecking clears both checker labels, so Sub_OperStatus offers check, edit and
            // delete again.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_CloseBill()
        {
            // Closing is offered only for a checked, unclosed bill; success fills the closer
            // labels, which moves the buttons to the closed state.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancel()
        {
            // Restoring undoes a close by clearing the closer labels, which returns the buttons to
            // the checked state.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancelltion()
        {
            // Voiding fills the void labels, so Sub_OperStatus then disables editing, checking and
            // closing and offers only restore-to-normal.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets the checker and closer labels decide the state again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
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
            this.Close();
        }
        private void Crm_CusAppealBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 表单录入控制
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables the whole header group and colours grdMain with the edit or view
            // colour.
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
        /// 复制单据
        /// </summary>
        private void Sub_CopyBill()
        {
            // Keeps every header field and grid line on screen and switches to AddNew, so the save
            // calls AddBill and does not reuse BillOld's HInterID. Only the bill number and the
            // audit labels are new.
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = ""; txtHCheckDate.Text = "";
            txtHCloseMan.Text = ""; txtHCloseDate.Text = "";
            txtHDeleteMan.Text = ""; txtHDeleteDate.Text = "";
            txtHUpDater.Text = ""; txtHUpDateDate.Text = "";
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// 载入时刷新
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the body runs only once, on the first tick.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // With InitialStatus, the bill whose HInterID is already in BillOld is shown; with any
            // other status a new bill is started.
            if (BillStatus == ClsPub.Enum_BillStatus.InitialStatus)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Crm_CusAppealBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            // The column layout is saved on every close, so widths the user changed are kept
            // without pressing the save-width button.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// 新增单据
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld no longer refers to the bill shown
            // before.
            BillNew = new ClsCrm_CusAppealBill();
            BillOld = new ClsCrm_CusAppealBill();
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            Sub_OperStatus();
            Sub_ClearBill();
            // A new bill number is generated for BillNew's bill type. The field stays editable so
            // the number can be changed before saving, and the save rejects a number that already
            // exists.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Maps BillStatus to the toolbar and form state; in InitialStatus the result also depends
        /// on the checker, closer and voider labels.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.InitialStatus:    //查看
                    yl.Enabled = true;
                    xz.Enabled = true; xg.Enabled = true; sc.Enabled = true;
                    AddRow.Enabled = false; DelRow.Enabled = false;
                    bc.Enabled = false; fq.Enabled = false;
                    sz.Enabled = true; syz.Enabled = true; xyz.Enabled = true; mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // The labels give three states. With no checker the bill is unchecked, and
                    // check, edit and delete are allowed. A checker without a closer means
                    // checked, and uncheck and close are allowed. A checker with a closer means
                    // closed, and only restore is allowed.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true; qsh.Enabled = false; gb.Enabled = false; hf.Enabled = false;
                        xg.Enabled = true; sc.Enabled = true;
                        pic1.Visible = false; pic1.Image = null;
                    }
                    else
                    {
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false; qsh.Enabled = true; gb.Enabled = true; hf.Enabled = false;
                            xg.Enabled = false; sc.Enabled = false;
                            // The status stamp image is loaded from the Pic folder under the
                            // application path each time; Image.FromFile throws if the file is
                            // missing.
                            pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            sh.Enabled = false; qsh.Enabled = false; gb.Enabled = false; hf.Enabled = true;
                            xg.Enabled = false; sc.Enabled = false;
                            pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }
                    // Voiding overrides the three states above: everything that changes the bill
                    // is turned off and only restore-to-normal remains.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true; zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false; sc.Enabled = false;
                        AddRow.Enabled = false; DelRow.Enabled = false;
                        bc.Enabled = false; fq.Enabled = false;
                        sh.Enabled = false; qsh.Enabled = false; gb.Enabled = false; hf.Enabled = false;
                        pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");

                    }
                    // Viewing keeps the header and grid read-only.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;


                // New and edit modes enable the same controls: navigation, preview, copy and state
                // changes are off, while saving, abandoning and row edits are on.
                case ClsPub.Enum_BillStatus.AddNew: //新增
                    yl.Enabled = false;
                    xz.Enabled = false; xg.Enabled = false; sc.Enabled = false;
                    AddRow.Enabled = true; DelRow.Enabled = true;
                    bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false; gb.Enabled = false; hf.Enabled = false;
                    zf.Enabled = false; zc.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false; pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.EditBill://修改
                    yl.Enabled = false;
                    xz.Enabled = false; xg.Enabled = false; sc.Enabled = false;
                    AddRow.Enabled = true; DelRow.Enabled = true;
                    bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false; gb.Enabled = false; hf.Enabled = false;
                    zf.Enabled = false; zc.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false; pic1.Image = null;
                    break;
                default:
                    break;
            }
        }

        //保存前判断
        private bool Sub_AllowSave()
        {
            // Checks run in order and stop at the first failure: manager chosen, customer chosen,
            // bill number unused, and at least one non-empty detail line. A Tag of 0, the
            // designer's starting value, means nothing was picked.
            if (ClsPub.isLong(txtHManager.Tag) == 0) { MessageBox.Show("负责人没有选择！", "提示"); return false; }
            if (ClsPub.isLong(txtHCusID.Tag) == 0) { MessageBox.Show("客户没有选择！", "提示"); return false; }
            // The status and the current HInterID are passed along with the number for the
            // uniqueness test.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示"); return false;
            }

            bool bExist = false;
            // A row counts as filled when IsNullRow, which looks only at the material ID column,
            // reports it as not empty.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bExist = true;
                    break;
                }
            }
            if (bExist == false)
            {
                MessageBox.Show("明细行不存在！", "提示"); return false;
            }
            return true;
        }
        private bool Sub_SaveBill()
        {
            ClsCrm_CusAppealBillSub oSub = new ClsCrm_CusAppealBillSub();
            BillNew = new ClsCrm_CusAppealBill();
            // lblCaption takes focus before anything is read, so that editing in grdMain ends
            // before its cells are read.
            lblCaption.Focus();
            if (Sub_AllowSave() == false) return false;
            if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
            {
                // Only an edit carries the existing key; a new bill gets its key from AddBill.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are taken from the year and month of the bill date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HConText = txtHContext.Text.Trim();
            BillNew.omodel.HManager = ClsPub.isLong(txtHManager.Tag);
            BillNew.omodel.HManagerNumber = txtHManagerNumber.Text.Trim();
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID = ClsPub.isLong(txtHLinkManID.Tag);
            BillNew.omodel.HAppealType = cmbHAppealType.Text.Trim();
            BillNew.omodel.HLev = cmbHLev.Text.Trim();
            BillNew.omodel.HWorkedResult = cmbHWorkedResult.Text.Trim();
            // Joins the date part of the first picker and the time part of the second as text,
            // then parses the result, so the stored appeal time combines both pickers.
            BillNew.omodel.HAppealTime = ClsPub.isDate(dtpHAppealTime.Value.ToShortDateString() + " " + dtpHAppealTime1.Value.ToLongTimeString());
            BillNew.omodel.HUseTime = ClsPub.isDoule(txtHUseTime.Text.Trim());
            BillNew.omodel.HWorkedProc = txtHWorkedProc.Text.Trim();
            BillNew.omodel.HCusFeedback = txtHCusFeedback.Text.Trim();
            BillNew.omodel.HBackCheck = txtHBackCheck.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HSourceBillType = cmbHSourceBillType.Text.Trim();
            BillNew.omodel.HQCResultDate = dtpHQCResultDate.Value;

            #region 明细
            BillNew.DetailColl = new List<ClsCrm_CusAppealBillSub>();
            // Rows whose material ID is 0 or empty are skipped. HEntryID is the grid row index
            // plus one, so gaps are kept: lines in rows 0 and 2 get entry IDs 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    oSub = new ClsCrm_CusAppealBillSub();
                    oSub.HEntryID = i + 1;
                    oSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);//物料
                    oSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);//计量单位
                    oSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // Any kept line with a quantity of 0 or below stops the save and names the
                    // row, counted from 1; nothing is written.
                    if (oSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    oSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oSub.HBackReason = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBackReasonCol].Value);
                    oSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(oSub);
                }
            }
            #endregion
           
            bool bOK;
            // AddNew inserts; any other status modifies the bill with BillNew's HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
            {
                bOK = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bOK = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bOK)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the new HInterID and the bill is reloaded from
                // storage. After an edit the screen already shows the saved values, so only the
                // mode changes.
                if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
                {
                    BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
                {
                    BillStatus = ClsPub.Enum_BillStatus.InitialStatus;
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

        private void initGrid()
        {
            // 23 columns, one per index constant. initGridFst receives the form Name, the same key
            // that SaveGrid and DefaultGridView use for the layout.
            grdMain.ColumnCount = 23;
            Xt_BaseBillFun.initGridFst(grdMain, "" + Name + "");
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HBackReasonCol].HeaderText = "退货原因";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // The tag, ID and decimal-place columns hold data for saving and lookup, so they are
            // hidden.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;

            string sHideGrid, sShowTotal;
            // The index lists are built as comma-separated text. With the constants above,
            // sHideGrid is "10,3,8,11,12,6,13,14" and sShowTotal is "10,12", which names the
            // quantity and money columns.
            sHideGrid = HQtyCol + "," + HMaterNumberCol + "," + HUnitNumberCol + "," + HPriceCol + "," + HMoneyCol
                + "," + HBatchNoCol + "," + HBackReasonCol + "," + HRemarkCol;
            sShowTotal = HQtyCol + "," + HMoneyCol;
            Xt_BaseBillFun.initGridLast(sHideGrid, sShowTotal, oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Returns false for the sequence column; for any other cell it tags the row with "*" and
        /// clears the helper's edit flag.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow, iCol;
            iRow = oCell.Row;
            iCol = oCell.Col;
            if (iCol == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// Emptiness is judged from the material ID column alone.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        /// <summary>
        /// Walks every column index of the row and always returns true.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i = 0;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        /// <summary>
        /// Handles keys pressed in a grid cell editor, and only while the bill is being edited. Key
        /// value 118 (F7 in the Windows Forms Keys enumeration) opens a picker on the material or
        /// unit code column; 117 (F6) does nothing.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 117: break;
                case 118:
                    switch (sCol)
                    {
                        case  HMaterNumberCol:
                            // Fills the material ID, code, name and model and the unit columns of
                            // the row from the picked material, then sets the quantity to 1.
                            ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            // The editor text is replaced with the picked code. The grid writes
                            // the editor text back to the cell when editing ends, so without this
                            // step the typed text would overwrite the selection.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            // Same write-back of the picked code into the editor as for materials,
                            // here for the unit code.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        default:break;
                    }
                   
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
           
            if (cmbHLev.Text.Trim() == "")
            {

            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol;
            iCol = grdMain.CurrentCell.ColumnIndex;
            // Editing is cancelled when AllowEdit returns true for the edit flag, the grid helper
            // and the column.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol)) e.Cancel = true;
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Detaches the key handler added when the editor was shown, so handlers do not pile up
            // if the grid reuses the same editor for later cells.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The text box editor of the cell being edited; it is set when the editor is shown and
        /// cleared when editing ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text box editors get the key handler; other cell editors are ignored.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column, so a key is handled for the cell whose editor is
            // open.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals row aligned with grdMain after scrolling, then calls DisplayCurRow.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template picker for this module; a report is built from the chosen
            // template and previewed only when the picker returns OK.
            Gy_OpenTmp oOpen;
            oOpen = new Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// 填充报表之前
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // Writes the values shown in the header controls to the report fields with these
            // names.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHManager.Text;
            Report.FieldByName("业务员").AsString = txtHContext.Text; 
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// 填充报表明细(通过DataTable)
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Detail rows come from grdMain, with grdPrint and HRemarkCol passed to the shared
            // fill routine.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }
        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            // The picker returns true when a row is chosen; the name goes to Text and the ID to
            // Tag, and when nothing is chosen the text is cleared.
            ClsCrm_LinkManBill_View oView = new ClsCrm_LinkManBill_View();
            if (oView.RefreshView())
            {
                txtHLinkManID.Text = oView.oModel.HName;
                txtHLinkManID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text = "";
            }
        }

        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            // Every text change, including those made by code, calls Sub_ClearText on the box.
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // A customer pick also fills the read-only customer code box, and cancelling clears
            // both the name and the code.
            ClsIF_Customer_View oView = new ClsIF_Customer_View();
            if (oView.RefreshView())
            {
                txtHCusID.Text = oView.oModel.HName;
                txtHCusID.Tag = oView.oModel.HItemID.ToString();
                txtHCusNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        private void cmdHManager_Click(object sender, EventArgs e)
        {
            // A manager pick works like the customer pick and also fills the read-only manager
            // code box.
            ClsIF_Employee_View oView = new ClsIF_Employee_View();
            if (oView.RefreshView())
            {
                txtHManager.Text = oView.oModel.HName;
                txtHManager.Tag = oView.oModel.HItemID.ToString();
                txtHManagerNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHManager.Text = "";
                txtHManagerNumber.Text = "";
            }
        }

        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHManager);
        }

        private void cmdSourceBillNo_Click_1(object sender, EventArgs e)
        {
            // Only the first source type in the list opens a picker; for the other type, "手工录入",
            // the button does nothing.
            if (cmbHSourceBillType.Text.Trim() == "KD退货通知单")
            {
                Cls_S_K3_SeOutStockBillList oView = new Cls_S_K3_SeOutStockBillList();
                // Filter text appended to the picker query keeps only source lines whose quantity
                // is still above the related quantity.
                string sFilter = " and 数量>关联数量"; 
                if (oView.Refresh2(sFilter))
                {
                    FillSelectData(oView.oBillSelectColl);
                }
            }
        }
        /// <summary>
        /// 从条件界面返回的显示界面
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<BillSelect> oList)
        {
            // Rebuilds grdMain from the picked source lines: one grid row per line of bill type
            // 1403 or 82, each loaded from its own view by main and sub ID. Changelock stays on
            // while rows are written, and the totals are recomputed once at the end.
            DataSet oDataSet;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            // initGrid removes any rows typed earlier, so a pick replaces the whole detail list.
            initGrid();
            // i is the position in the picked list and is used as the grid row index.
            int i = -1;
            foreach (BillSelect oModel in oList)
            {
                i++;
                if (oModel.BillType == "1403")
                {
                    // DoEvents lets the window process messages and repaint while each line loads.
                    grdMain.Rows.Add(); Application.DoEvents();
                    oDataSet = oCN.RunProcReturn("select * from h_v_Xs_SeOutStockbackBillList where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID + "", "h_v_Xs_SeOutStockbackBillList");
                    Sub_WriteInForm(oDataSet.Tables[0], i);
                    Application.DoEvents();
                }
                if (oModel.BillType == "82")
                {
                    grdMain.Rows.Add(); grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDataSet = oCN.RunProcReturn("select * from h_v_Xs_SeOutStockBackBillList_K3  where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID + "", "h_v_Xs_SeOutStockBackBillList_K3");
                    Sub_WriteInForm(oDataSet.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies the first row of oTable into grid row i and into the customer header fields; with
        /// several picked lines, the customer of the last one stays. An empty table makes Rows[0]
        /// throw.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();
            txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["单据号"]);
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位名称"].ToString();
            // The quantity is the part not yet related: 数量 10 with 关联数量 4 gives 6.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ClsPub.isDoule(oTable.Rows[0]["数量"]) - ClsPub.isDoule(oTable.Rows[0]["关联数量"]));
            // 单价 and 金额 are passed to isDoule with 4 and 2 as the second argument.
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"],4);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"], 2);
            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            // The source IDs, type and number are kept on the line, and the save copies them into
            // the detail record.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

        }
        private void fj_Click(object sender, EventArgs e)
        {
            // Opens the attachment window for this bill, keyed by the module code and the bill
            // number.
            Xt_File oOpt = new Xt_File();
            oOpt.HBillType = ModName;
            oOpt.HBillNo = txtHBillNo.Text;
            oOpt.ShowDialog();
        }

        private void msg_Click(object sender, EventArgs e)
        {
            OA_EmpMessageBill oOpt;
            long PtypeID = 0;
            // When BillOld's HInterID is 0, no message window opens.
            PtypeID = ClsPub.isLong(BillOld.omodel.HInterID);
            if (PtypeID == 0)
            {
                return;
            }
            oOpt = new OA_EmpMessageBill();
            oOpt.HMainID = PtypeID;
            oOpt.HBillType = ModName;
            // Show is used rather than ShowDialog, so the message window stays open beside this
            // form.
            oOpt.Show();
        }

    
    }
}
