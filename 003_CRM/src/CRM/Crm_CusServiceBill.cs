/*
 * Edits one customer service record at a time: customer, contact, person in charge, service type
 * and way, start and end time, minutes spent, status, content, feedback and remark. BillStatus
 * (show, add or modify) drives the form, and Sub_OperStatus turns it into enabled toolbar buttons,
 * an editable or locked header group and a status stamp picture. Navigation and lifecycle actions
 * work through BillOld and its omodel.HInterID. Sub_ShowBill reloads that record and copies it
 * into the controls. Sub_SaveBill does the reverse: it builds a fresh BillNew from the controls
 * and either adds or modifies it. A one-shot timer decides, after Load, whether to show a bill or
 * start a new one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using grproLib;
using DBUtility;
using BLL;
using DAL;

namespace CRM
{
    public partial class Crm_CusServiceBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed as sBillName to the template picker in yl_Click so it can offer the print
        /// templates for this bill type.
        /// </summary>
        public string ModName = "3031";
        /// <summary>
        /// Used as the window title, as the big caption label and as sBillModel for the template
        /// picker.
        /// </summary>
        public string ModCaption = "服务记录单";
        /// <summary>
        /// Rebuilt from the controls on every save. Sub_CopyBill and Sub_AddBill also use it for
        /// BillType when generating a bill number, and Sub_AllowSave uses it for the
        /// duplicate-number check.
        /// </summary>
        public DAL.ClsCrm_CusServiceBill BillNew = new DAL.ClsCrm_CusServiceBill();
        /// <summary>
        /// The bill currently on screen. Its omodel.HInterID is the key for the reload, delete,
        /// check, close and void calls. Sub_First, Sub_Last, Sub_AddBill and a successful delete
        /// replace it with a fresh instance.
        /// </summary>
        public DAL.ClsCrm_CusServiceBill BillOld = new DAL.ClsCrm_CusServiceBill();

        /// <summary>
        /// Set to true after each successful save, check, close, void or delete, and after their
        /// reversals.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Read by Sub_OperStatus, timer1_Tick, Sub_AbandonBill and Sub_SaveBill. Every state
        /// change must be followed by Sub_OperStatus, or the toolbar will not match the status.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;

        public long KeyID;
        /// <summary>
        /// True only in add and modify status, as set by Sub_OperStatus. The grid key, cell-leave
        /// and row-change handlers return early when it is false, and it is handed to AllowEdit
        /// before any cell edit.
        /// </summary>
        public bool grdStatus;
        public const Int16 HTagCol = 0;//对应数据中的行状态 
        public const Int16 HSnoCol = 1;//对应数据中的明细内码
        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 9, so these constants cover
        /// columns 0 through 8.
        /// </summary>
        public const Int16 HRemarkCol = 2;
        public const Int16 HSourceInterIDCol = 3;
        public const Int16 HSourceEntryIDCol = 4;
        public const Int16 HSourceBillNoCol = 5;
        public const Int16 HSourceBillTypeCol = 6;
        public const Int16 HRelationQtyCol = 7;
        public const Int16 HRelationMoneyCol = 8;
        /// <summary>
        /// Pairs the detail grid with its total grid. Load wires in grdMain and grdSum and sets
        /// NoCol to 1, and every SetSumGrid call works on it.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        public Crm_CusServiceBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the header through the shared helper and blanks the footer audit labels except
        /// the maker, who becomes the current user. It then rebuilds the grid columns. Sub_ShowBill
        /// calls this first and afterwards overwrites the maker with the stored value.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            
            initGrid();
        }
        /// <summary>
        /// Reloads BillOld from the database so the checker test sees the current stored state, not
        /// what the screen shows. A checked bill cannot enter modify status. The displayed controls
        /// are not refreshed here; only the status, the updater label and the locked bill number
        /// change.
        /// </summary>
        private void Sub_EditBill()
        {
            string sShowReturn = "";
            if (!BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sShowReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iModiStauts;
            Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHBillNo.Enabled = false;//不允许修改单据号 
        }
        /// <summary>
        /// Uses the same reload and checked-bill gate as Sub_EditBill, then asks for confirmation
        /// before deleting by HInterID.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sShowReturn = "";
            if (!BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sShowReturn))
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
                if (!BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a successful delete, the form moves to a neighbour. txtHBillNo still holds
                // the deleted bill's number, so Sub_Next looks for the bill after it. If that
                // fails, Sub_Prev looks for the one before. If both fail, the form is cleared. A
                // HInterID of 0 is treated as meaning no bill was loaded.
                this.BillOld = new DAL.ClsCrm_CusServiceBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
                Sub_OperStatus();
            }
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column layout of grdMain under the form's Name. FormClosing does
            // the same automatically.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //恢复列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout stored for this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);

        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing in show status. Otherwise it realigns the total grid with the main grid and
        /// then runs the row check on the row just left, taken from oSumGrid.OldCell.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {

            //切换单元格，刷新状态

            if (grdStatus == false)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);


            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {

                return;
            }

        }

        /// <summary>
        /// Only acts in add or modify status and after the user confirms. Edits are discarded by
        /// jumping to the first bill, not by restoring BillOld. Sub_First itself falls back to a
        /// new blank bill when none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAddStatus || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModiStauts)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a grey underline along the bottom edge of each of the ten footer value labels on
        /// panel2. For example, txtHMaker at (71,13) with size 98x15 gets a line from (71,28) to
        /// (169,28). The drawing goes through panel2's own Graphics, so it lands on the panel even
        /// though this is the form's Paint event.
        /// </summary>
        private void Crm_CusServiceBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            Pen drawPen;
            g = this.panel2.CreateGraphics();
            drawPen = new Pen(Color.Gray);
            drawPen.Width = 1;
            g.DrawLine(drawPen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(drawPen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(drawPen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(drawPen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(drawPen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(drawPen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(drawPen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(drawPen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(drawPen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(drawPen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }
        /// <summary>
        /// Reloads BillOld by its HInterID and, on failure, shows the returned message and leaves
        /// the screen unchanged. On success it clears the form and then fills it. Each lookup field
        /// shows a name and keeps its database id in Tag. Tag is assigned after Text, so it ends up
        /// set after the TextChanged handler, which Text assignment triggers, has run.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsCrm_LinkManBill_View oLink = new DAL.ClsCrm_LinkManBill_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            if (oEmp.GetInfoByID(BillOld.omodel.HManager))
            {
                this.txtHManager.Text = oEmp.omodel.HName;
                this.txtHManager.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHManager.Text = "";
            }
            if (oCus.GetInfoByID(BillOld.omodel.HCusID))
            {
                this.txtHCusID.Text = oCus.omodel.HName;
                this.txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHCusID.Text = "";
            }
            if (oLink.GetInfoByID(BillOld.omodel.HLinkManID))
            {
                this.txtHLinkManID.Text = oLink.omodel.HName;
                this.txtHLinkManID.Tag = oLink.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHLinkManID.Text = "";
            }
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHContext.Text = BillOld.omodel.HConText;
            this.txtHManagerNumber.Text = BillOld.omodel.HManagerNumber;
            this.txtHCusNumber.Text = BillOld.omodel.HCusNumber;
            this.cmbHServiceType.Text = BillOld.omodel.HServiceType;
            this.cmbHServiceWay.Text = BillOld.omodel.HServiceWay;
            // The start and end times are each split across two pickers: a date-only picker and a
            // time-only picker. Both get the full stored value, and Sub_SaveBill joins them back
            // together.
            this.dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            this.dtpHBeginDate1.Value = BillOld.omodel.HBeginDate;
            this.dtpHEndDate.Value = BillOld.omodel.HEndDate;
            this.dtpHEndDate1.Value = BillOld.omodel.HEndDate;
            this.txtHUseTime.Text = BillOld.omodel.HUseTime.ToString();
            this.cmbHServiceStatus.Text = BillOld.omodel.HServiceStatus;
            this.txtHServiceContent.Text = BillOld.omodel.HServiceContent;
            this.txtHCusFeedback.Text = BillOld.omodel.HCusFeedback;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            // Must come after the footer labels are filled, because Sub_OperStatus picks buttons
            // and the stamp from the checker, close and void labels.
            Sub_OperStatus();
        }
        /// <summary>
        /// Builds a new report object for each preview from the chosen template file.
        /// BeforePostRecord fills the header fields and FetchRecord supplies the detail rows.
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
        /// The oSumGrid wiring must be in place before timer1's first tick calls SetSumGrid. The
        /// timer is enabled in the designer, so it fires shortly after Load, with the WinForms
        /// default interval of 100 ms.
        /// </summary>
        private void Crm_CusServiceBill_Load(object sender, EventArgs e)
        {
            this.dtpHDate.Value = System.DateTime.Today;
            this.oSumGrid.NoCol = 1;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        
        /// <summary>
        /// Switches to show status on a fresh bill object and loads the first stored bill. If there
        /// is none, the form falls into add mode, so it never sits empty in show status.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
            BillOld = new DAL.ClsCrm_CusServiceBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            Sub_AddBill();
        }
        /// <summary>
        /// Uses the on-screen bill number as the anchor. When there is no earlier bill, BillOld and
        /// the controls are left as they were, but BillStatus is still set to show.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Same as Sub_Prev, but moves forward from the current bill number.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Like Sub_First, but when nothing is found there is no fallback to add mode.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
            BillOld = new DAL.ClsCrm_CusServiceBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// There is no status test here; the toolbar enables sh only for unchecked, non-void bills.
        /// On success the checker becomes the current user and the date is read back from
        /// BillOld.omodel. The non-empty checker then moves Sub_OperStatus into its checked branch.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Clearing both check labels sends Sub_OperStatus back to the unchecked branch, so edit,
        /// delete and check become available again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Closing needs a checked bill, since gb is enabled only in the checked-but-open branch. A
        /// non-empty close man makes Sub_OperStatus choose the closed branch and its stamp.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Reopens a closed bill. With the close labels blank and the checker still set,
        /// Sub_OperStatus returns to the checked branch.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Voids the bill. A non-empty void label makes Sub_OperStatus disable every edit and
        /// lifecycle button except zc, and show the void stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Un-voids the bill. Blanking the void labels lets Sub_OperStatus use its normal check and
        /// close branches again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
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

        /// <summary>
        /// The four navigation buttons are only enabled in show status, so they never run over
        /// unsaved edits.
        /// </summary>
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
            // Closing raises FormClosing, which saves the grid layout.
            Close();
        }

        private void Crm_CusServiceBill_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enabling or disabling gbUp locks or unlocks every header input at once, together with
        /// the grids placed inside it. The grid back colour switches between the shared edit and
        /// view colours.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            //启用edit box控件供录入或将edit box转成label供查看

            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }
        /// <summary>
        /// Keeps all header values currently on screen and only switches to add status, issues a
        /// new bill number and resets the footer. BillOld still points at the source bill. Saving
        /// in add status calls AddBill, so a new record is created rather than the source being
        /// changed.
        /// </summary>
        private void Sub_CopyBill()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAddStatus;
            Sub_OperStatus();
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Disables itself first so it runs only once. A caller can set BillStatus to show and
        /// BillOld's HInterID before the form appears, and a specific bill will then be displayed.
        /// Any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iShowStatus)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Sets BillStatus to add before saving the column layout of grdMain under this form's
        /// Name.
        /// </summary>
        private void Crm_CusServiceBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            //程序关闭时调用

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAddStatus;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced, so BillOld no longer refers to a saved record. That
        /// matters for the duplicate-number check in Sub_AllowSave. The bill number is generated
        /// after Sub_ClearBill, because the clear would otherwise erase it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsCrm_CusServiceBill();
            BillOld = new ClsCrm_CusServiceBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iAddStatus;
            Sub_OperStatus();
            Sub_ClearBill();
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        /// <summary>
        /// Show status is resolved in three layers. First the default buttons are set. Then the
        /// checker and close labels pick one of three cases: unchecked, checked but open, or
        /// closed. Finally a non-empty void label overrides the lifecycle and edit buttons. For
        /// example, checker set, close man blank and void blank gives sh off, qsh and gb on, xg and
        /// sc off, and the Checked stamp loaded from AppPath/Pic. Add and modify status set the
        /// same layout, and any other status changes nothing.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.iShowStatus:
                    {
                        this.yl.Enabled = true;
                        this.xz.Enabled = true;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sz.Enabled = true;
                        this.syz.Enabled = true;
                        this.xyz.Enabled = true;
                        this.mz.Enabled = true;
                        this.tc.Enabled = true;
                        this.fz.Enabled = true;
                        if (this.txtHChecker.Text.Trim() == "")//审核
                        {
                            this.sh.Enabled = true;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = false;
                            this.xg.Enabled = true;
                            this.sc.Enabled = true;
                            this.pic1.Visible = false;
                            this.pic1.Image = null;
                        }
                        else if ((this.txtHCloseMan.Text.Trim() == "") && (this.txtHChecker.Text.Trim() != ""))//关闭
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = true;
                            this.gb.Enabled = true;
                            this.hf.Enabled = false;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = true;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                        if (this.txtHDeleteMan.Text.Trim() == "")//作废
                        {
                            this.zf.Enabled = true;
                            this.zc.Enabled = false;
                        }
                        else
                        {
                            this.zf.Enabled = false;
                            this.zc.Enabled = true;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            this.AddRow.Enabled = false;
                            this.DelRow.Enabled = false;
                            this.bc.Enabled = false;
                            this.fq.Enabled = false;
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = false;
                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                        break;
                    }
                case Pub_Class.ClsPub.Enum_BillStatus.iAddStatus:
                    {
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
                        this.sz.Enabled = false;
                        this.syz.Enabled = false;
                        this.xyz.Enabled = false;
                        this.mz.Enabled = false;
                        this.tc.Enabled = true;
                        Sub_LrtextStatus(true);
                        grdStatus = true;
                        this.fz.Enabled = false;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                        break;
                    }
                case Pub_Class.ClsPub.Enum_BillStatus.iModiStauts:
                    {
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
                        this.sz.Enabled = false;
                        this.syz.Enabled = false;
                        this.xyz.Enabled = false;
                        this.mz.Enabled = false;
                        this.tc.Enabled = true;
                        Sub_LrtextStatus(true);
                        grdStatus = true;
                        this.fz.Enabled = false;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Checks run in order: person in charge, customer, contact, then bill number. The first
        /// failure shows a message and stops. A lookup that was never picked keeps the designer Tag
        /// "0" and fails here. The number check receives the status and BillOld's HInterID along
        /// with the trimmed number.
        /// </summary>
        private bool Sub_AllowSave()
        {

            if (Pub_Class.ClsPub.isLong(txtHManager.Tag) == 0)
            {
                MessageBox.Show("负责人没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }
            if (this.BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            };

            return true;
        }
        /// <summary>
        /// BillNew is rebuilt from the controls on every save. Moving focus to the caption label
        /// first makes any text box or grid cell being edited lose focus before values are read.
        /// HInterID is copied only in modify status, so an add starts without one.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsCrm_CusServiceBillSub BillSubOld;
            BillSubOld = new ClsCrm_CusServiceBillSub();
            BillNew = new DAL.ClsCrm_CusServiceBill();

            lblCaption.Focus();
            if (Sub_AllowSave() == false)
            {
                return false;
            }
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModiStauts)
            {
                BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            // Year and period both come from the bill date's year and month.
            BillNew.omodel.HYear = this.dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HConText = this.txtHContext.Text.Trim();
            BillNew.omodel.HManager = Pub_Class.ClsPub.isLong(this.txtHManager.Tag);
            BillNew.omodel.HManagerNumber =this.txtHManagerNumber.Text.Trim();
            BillNew.omodel.HCusID = Pub_Class.ClsPub.isLong(this.txtHCusID.Tag);
            BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID = Pub_Class.ClsPub.isLong(this.txtHLinkManID.Tag);
            BillNew.omodel.HServiceType = this.cmbHServiceType.Text.Trim();
            BillNew.omodel.HServiceWay = this.cmbHServiceWay.Text.Trim();
            // Joins the date picker's short date text, a space and the time picker's long time
            // text, then parses the result back with isDate. Both strings follow the current
            // culture, so the same culture must parse them.
            BillNew.omodel.HBeginDate =Pub_Class.ClsPub.isDate(this.dtpHBeginDate.Value.ToShortDateString()
                +" "+this.dtpHBeginDate1.Value.ToLongTimeString());
            BillNew.omodel.HEndDate = Pub_Class.ClsPub.isDate(this.dtpHEndDate.Value.ToShortDateString()
                + " " + this.dtpHEndDate1.Value.ToLongTimeString());
            BillNew.omodel.HUseTime = Pub_Class.ClsPub.isDoule(this.txtHUseTime.Text.Trim());
            BillNew.omodel.HServiceStatus = this.cmbHServiceStatus.Text.Trim();
            BillNew.omodel.HServiceContent = this.txtHServiceContent.Text.Trim();
            BillNew.omodel.HCusFeedback = this.txtHCusFeedback.Text.Trim();
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAddStatus)
            {
                if (BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            else
            {
                if (BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
            // After an add, the new HInterID from BillNew is moved into BillOld and the record is
            // reloaded from the database. After a modify, only the status returns to show and the
            // screen keeps what was typed.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iAddStatus)
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;
                this.BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            }
            else if(this.BillStatus==Pub_Class.ClsPub.Enum_BillStatus.iModiStauts)
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iShowStatus;                
            }
            Sub_OperStatus();
            return true;
        }
        /// <summary>
        /// Sets nine columns, lets the shared helper prepare them with the form's stored layout,
        /// labels them by the column constants and hides the row-state column. The remark and
        /// relation-quantity column indexes are passed to initGridLast as strings.
        /// </summary>
        private void initGrid()
        {

            //初始化表格
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HTagCol].Visible = false;
            Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), this.oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Refuses any edit of the serial-number column. For other columns it marks the row as
        /// changed by writing "*" into the hidden row-state column, and resets EditStatus.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            if (sCol == HSnoCol)
            {
                return false;
            }
            this.grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            this.oSumGrid.EditStatus = false;
            return true;
        }
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, 2, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int I;

            for (I = 0; I < grdMain.ColumnCount; I++)
            {
                oCell.Row = Row;
                oCell.Col = I;

            }
            return true;
        }
        /// <summary>
        /// Ignored in show status. In add or modify status, any key pressed in a grid editor sets
        /// EditStatus to true before the key is examined.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (Int32)Pub_Class.ClsPub.KeyCode.VK_F6:
                    if (sCol == HSnoCol)
                    {
                    }
                    break;
                case (Int32)Pub_Class.ClsPub.KeyCode.VK_F7:
                    if (sCol == HSnoCol)
                    {
                    }
                    break;
                default:
                    break;
            }
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (this.cmbHServiceWay.Text.Trim() == "")
            {
                
            }
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

        }

        /// <summary>
        /// The edit is cancelled when AllowEdit returns true for the current column, given the
        /// grid's editable flag.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol)) e.Cancel = true;
        }

        /// <summary>
        /// Each KeyDown subscription added in EditingControlShowing is removed here. The grid
        /// reuses its editing control, so without this each later edit would fire Sub_GridKey once
        /// per earlier subscription.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            //窗体关闭时EditingControl不为空,必须移动数据库控制句柄
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Same flow as grdMain_RowColChange: skipped in show status, otherwise the total grid is
        /// realigned and the row just left is checked.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors are hooked. The subscription lasts until CellEndEdit removes it
        /// and clears EditingControl.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (grdMain.CurrentCell == null)
            {
                return;
            }

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Forwards the key with the grid's current row and column indexes.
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
        /// Keeps the total grid aligned with the scrolled main grid and then redisplays the current
        /// row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Lets the user choose a print template for this bill type. Only a confirmed choice builds
        /// the report and opens the preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();

            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();
            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(openTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills header fields addressed by name in the loaded template, so each of these field
        /// names must exist in that template.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHManager.Text;
            Report.FieldByName("业务员").AsString = this.txtHContext.Text;                                                                                                                       
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;  

        }
        /// <summary>
        /// Detail records come from grdMain, passing through the hidden grdPrint.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }

        /// <summary>
        /// Opens the contact lookup. A confirmed pick sets the name and then the id in Tag. On
        /// cancel only the text is blanked. The contact has no code box, unlike the customer and
        /// the person in charge.
        /// </summary>
        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            DAL.ClsCrm_LinkManBill_View tForm = new DAL.ClsCrm_LinkManBill_View();
            if (tForm.RefreshView())
            {
                this.txtHLinkManID.Text = tForm.oModel.HName;
                this.txtHLinkManID.Tag = tForm.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHLinkManID.Text = "";
            }
        }

        /// <summary>
        /// Runs whenever Text changes, including the assignments made in Sub_ShowBill and the
        /// lookup buttons. Those assign Tag afterwards, so whatever this call does cannot undo
        /// their id.
        /// </summary>
        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHLinkManID);
        }

        /// <summary>
        /// Opens the customer lookup. A confirmed pick fills the name, the id in Tag and the
        /// read-only customer code. On cancel both texts are blanked and Tag is left as it was.
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Customer_View tForm = new DAL.ClsGy_Customer_View();
            if (tForm.RefreshView())
            {
                this.txtHCusID.Text = tForm.oModel.HName;
                this.txtHCusID.Tag = tForm.oModel.HItemID.ToString();
                this.txtHCusNumber.Text = tForm.oModel.HNumber;
            }
            else
            {
                this.txtHCusID.Text = "";
                this.txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        /// <summary>
        /// Opens the employee lookup for the person in charge. It fills the name, id and code just
        /// as the customer lookup does, and on cancel it blanks both texts.
        /// </summary>
        private void cmdHManager_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View tForm = new DAL.ClsGy_Employee_View();
            if (tForm.RefreshView())
            {
                this.txtHManager.Text = tForm.oModel.HName;
                this.txtHManager.Tag = tForm.oModel.HItemID.ToString();
                this.txtHManagerNumber.Text = tForm.oModel.HNumber;
            }
            else
            {
                this.txtHManager.Text = "";
                this.txtHManagerNumber.Text = "";
            }
        }

        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHManager);
        }

    }
}
