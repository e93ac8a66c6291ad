/*
 * Drives a single-record editing form for contact entries. BillOld holds the record currently
 * loaded from the data layer, and BillNew is rebuilt from the header controls on each save.
 * BillStatus (list, add or edit) decides, through Sub_OperStatus, which toolbar buttons and input
 * controls are enabled. Startup runs once from timer1, which either shows the current record or
 * starts a new one. Navigation and the check, close and void actions all work on BillOld by its
 * HInterID, then refresh the audit labels and button states. Saving validates the header, calls
 * AddBill or ModifyBill and returns to list mode, while a line grid, a summary grid and a report
 * preview are wired through shared helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using BLL;
using DAL;
using Model;
using DBUtility;
using SQLHelper;
using System.Data.SqlClient;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Crm_LinkManBill : System.Windows.Forms.Form
    {
        #region 窗体设计器生成的代码
        /// <summary>
        /// Column indexes of grdMain. initGrid sets ColumnCount to 9, so these run from 0 to 8.
        /// HTagCol is hidden and receives the "*" row marker from CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        /// <summary>
        /// ModName and ModCaption are handed to the template picker in yl_Click. ModCaption also
        /// becomes the window text and the caption label text in the load handler.
        /// </summary>
        public string ModName = "4005";
        public string ModCaption = "联系人";
        /// <summary>
        /// Set true after every delete, save, check, close or void call that reaches the data
        /// layer, including a failed delete. The form itself never sets it back to false.
        /// </summary>
        public bool BillChange;

        /// <summary>
        /// Current mode. Sub_OperStatus reads it to set the buttons, and Sub_SaveBill and
        /// Sub_AllowSave read it to choose between adding and modifying.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in add and edit mode, as set by Sub_OperStatus. The grid key and cell-leave
        /// handlers return early while it is false.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// BillNew is replaced by a fresh object at the start of each save and filled from the
        /// controls. BillOld is the record shown on screen; it is replaced on first, last, add and
        /// after a delete.
        /// </summary>
        public DAL.ClsCrm_LinkManBill BillNew = new DAL.ClsCrm_LinkManBill();
        public DAL.ClsCrm_LinkManBill BillOld = new DAL.ClsCrm_LinkManBill();
        /// <summary>
        /// Links grdMain with grdSum in the load handler, so the shared helpers can keep the sum
        /// row aligned and track the current and previous cell.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Text box of the cell being edited. It is held so that its KeyDown handler can be removed
        /// when editing ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview and used by both report callbacks.
        /// </summary>
        private GridppReport Report;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripButton xg;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblCaption;
        private ToolStripButton fq;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton gb;
        private ToolStripButton hf;
        private ToolStripButton zf;
        private ToolStripButton zc;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHEngName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private TextBox txtHName;
        private Label label16;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHRemark;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private ComboBox cmbHFstLinkMan;
        private Label label18;
        private TextBox txtHManager;
        private Panel panel4;
        private ComboBox cmbHCusFrom;
        private Label label30;
        private TextBox txtHLead;
        private Label label29;
        private TextBox txtHQQ;
        private Label label28;
        private TextBox txtHDept;
        private Label label22;
        private Label label24;
        private Label label26;
        private TextBox txtHHomePhone;
        private TextBox txtHEmail;
        private Label label7;
        private TextBox txtHMovePhone;
        private Label label12;
        private Label label14;
        private TextBox txtHFax;
        private TextBox txtHPost;
        private Label label5;
        private Label label6;
        private TextBox txtHLinkPhone;
        private TextBox txtHCallName;
        private Label label1;
        private Button cmdHCusID;
        private Label label3;
        private TextBox txtHCusID;
        #endregion

        public Crm_LinkManBill()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清空单据
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears the header group box through the shared helper before the audit labels are
            // reset below. The maker label is then filled with the current user, so a new record
            // shows who creates it.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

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

            // Rebuilds the line grid columns on every call, so each display or new bill starts
            // with the nine configured columns.
            initGrid();
        }
        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sMessage = "";
            bool Result;
            // Reloads the record from the data layer first, so the checked test below sees the
            // stored state rather than what the form last showed.
            Result = BillOld.ShowBill(BillOld.omodel.HInterID, ref sMessage);
            if (!Result)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty HChecker means the record is checked. Editing is then refused and the
            // mode stays as it was.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Edit mode enables the header, and then txtHBillNo is disabled so the bill number
            // cannot change while editing. Sub_AddBill and Sub_CopyBill enable it again.
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_Edit;
            Sub_OperStatus();

            // Only the updater name is filled here; the update date label keeps whatever value the
            // record showed.
            this.txtHUpDater.Text = ClsPub.CurUserName;

            this.txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sMessage = "";
            bool Result;
            // Reloads before deleting, so the checked test uses the stored state.
            Result = BillOld.ShowBill(BillOld.omodel.HInterID, ref sMessage);
            if (!Result)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A checked record cannot be deleted; the method returns before asking for
            // confirmation.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            // The delete runs only after the user confirms with OK.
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
                // After a successful delete, BillOld is replaced with an empty object while
                // txtHBillNo still shows the deleted bill number. Sub_Next and Sub_Prev use that
                // number as their anchor to find a neighbour.
                BillOld = new DAL.ClsCrm_LinkManBill();

                Sub_Next();
                // The HInterID == 0 tests detect that no neighbour was loaded. The form falls back
                // from the next record to the previous one, and finally to a cleared form when
                // neither exists.
                if (BillOld.omodel.HInterID == 0)
                    Sub_Prev();
                if (BillOld.omodel.HInterID == 0)
                    Sub_ClearBill();

                // The form returns to list mode whatever was found, so the buttons match the
                // displayed or cleared record.
                BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
                Sub_OperStatus();
            }
        }
        /// <summary>
        /// 保存表格列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column layout under the form's Name. The same key is used by mrlk
            // to restore the defaults and by FormClosing to save again.
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        //增加行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row changes go through oSumGrid so the summary grid stays tied to grdMain. The row
            // buttons are enabled only in add and edit mode.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删除行
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //默认
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }
        /// <summary>
        /// 放弃
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Acts only in add or edit mode, and only after the user confirms with OK. The changes
            // are not written, and Sub_First then loads the first record rather than the one being
            // edited, or starts a new bill when no record exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Xz_Bill_Add ||
                BillStatus == ClsPub.Enum_BillStatus.Xz_Bill_Edit)
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
        }

        private void xDesignBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a one-pixel gray line under each audit label in panel2, from the label's left
            // edge to its right edge, at its bottom. For a label at Left 71 and Top 13, sized 98
            // by 15, the line runs from (71,28) to (169,28).
            Graphics graph = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            graph.DrawLine(p, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));

            graph.DrawLine(p, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        /// <summary>
        /// 布局控件
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        private void xListBill_Load(object sender, System.EventArgs e)
        {
            // Defaults the date to today. oSumGrid.NoCol 1 matches HSnoCol, and both grids are
            // attached here so that later SetSumGrid calls have them.
            dtpHDate.Value = System.DateTime.Today;
            this.oSumGrid.NoCol = 1;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// 定位到第一张单据
        /// </summary>
        private void Sub_First()
        {
            // Starts from a fresh BillOld. When no record exists at all, the form switches to
            // adding a new one instead of showing an empty form.
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
            BillOld = new DAL.ClsCrm_LinkManBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }
        /// <summary>
        /// 定位到上一张
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
            // Looks up the record before the one whose number is in txtHBillNo. If none is found
            // nothing is reloaded and the current display stays, although BillStatus has already
            // been set to list.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        /// <summary>
        /// 定位下一张
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
            // Works like Sub_Prev in the other direction. Sub_DeleteBill relies on it showing
            // nothing when there is no next record.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        /// <summary>
        /// 定位最后一张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
            // Unlike Sub_First, a missing last record leaves the form as it was rather than
            // starting a new bill.
            BillOld = new DAL.ClsCrm_LinkManBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // The check, close and void actions share one pattern. Each calls the data layer with
            // BillOld's HInterID; on success it sets BillChange, updates the audit labels and
            // reruns Sub_OperStatus, and on failure it shows the reason from
            // ClsPub.sExeReturnInfo.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // The checker label must be filled before Sub_OperStatus runs, because a non-empty
                // checker is what moves the buttons to the checked state. The date is taken from
                // BillOld.omodel.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;

                Sub_OperStatus();
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // Clearing the checker label makes Sub_OperStatus return to the unchecked state,
                // with the check button enabled again.
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // With both checker and closer filled, Sub_OperStatus shows the closed stamp and
                // leaves only the restore button enabled among the state actions.
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");

        }
        /// <summary>
        /// 关闭恢复
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // Clearing the closer brings the form back to the checked but open state.
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // A filled void label overrides the other states in Sub_OperStatus. It disables
                // edit, delete and the check and close actions.
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 作废恢复
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                // Clearing the void labels re-enables the void button and lets the checked or
                // closed state decide the rest.
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 处理工具栏点击
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
            //新增
            Sub_AddBill();
        }

        private void xg_Click(object sender, System.EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void bc_Click(object sender, System.EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonBill();
        }
        private void sh_Click(object sender, System.EventArgs e)
        {
            this.Sub_CheckBill();
        }
        private void qsh_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonCheck();
        }
        private void gb_Click(object sender, System.EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, System.EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, System.EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, System.EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, System.EventArgs e)
        {
            // Navigation buttons are enabled only in list mode by Sub_OperStatus, so these
            // handlers are not reachable while add or edit mode is active.
            this.Sub_First();
        }

        private void syz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, System.EventArgs e)
        {
            this.Sub_Last();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, which saves the grid layout.
            this.Close();
        }


        private void Crm_LinkManBill_Resize(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 除最上面的单据号以外的文本框状态
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or locks the whole header group box at once, including grdMain inside it.
            // The grid is coloured with the shared edit or view colour so the mode is visible.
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
            // Keeps every header value currently shown and only assigns a fresh bill number and
            // new audit data, so saving creates another record with the same contact details.
            // BillOld is left unchanged.
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_Add;
            Sub_OperStatus();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server date helper. The check, close, void and update
            // labels are cleared so the copy starts unchecked and open.
            this.txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            this.txtHChecker.Text = "";

            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";

            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";

            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }
        private void fz_Click(object sender, System.EventArgs e)
        {
            this.Sub_CopyBill();
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is disabled first so that the startup work below runs only once.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // If BillStatus is list at this point, the record in BillOld is loaded by its
            // HInterID. Any other value starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Xz_Bill_List)
                this.Sub_ShowBill();
            else
                this.Sub_AddBill();

            // Aligns the summary grid with grdMain after the first display.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Crm_LinkManBill_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Sets BillStatus to add, then stores the grid column layout under the form's Name.
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);

        }
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no identifier from a previous record carries into
            // the new one. The mode switch comes before clearing, so the header is already enabled
            // when it is cleared.
            BillNew = new DAL.ClsCrm_LinkManBill();
            BillOld = new DAL.ClsCrm_LinkManBill();
            BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // A new number is generated from the bill type. txtHBillNo is re-enabled because
            // Sub_EditBill leaves it disabled.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// 根据窗体状态设置工具栏按钮
        /// </summary>
        public void Sub_OperStatus()
        {
            // Sets each toolbar button for the mode. List mode also reads the checker, closer and
            // void labels, so callers must fill those labels before calling.
            switch (BillStatus)
            {
                // List mode allows preview, add, edit, delete, copy and navigation. Row edits,
                // save and abandon are off.
                case ClsPub.Enum_BillStatus.Xz_Bill_List:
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
                    // Three states follow from the labels. No checker means unchecked: check, edit
                    // and delete are allowed. A checker without a closer means checked: uncheck
                    // and close are allowed, edit and delete are blocked, and the Checked.jpg
                    // stamp is shown. Checker and closer together mean closed: only restore is
                    // allowed, and the Closed.jpg stamp is shown.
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
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Stamp images are loaded from the Pic folder under ClsPub.AppPath each
                        // time the state is set.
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
                    // The void check runs after the checked and closed branch, so a voided record
                    // overrides it. Only restore-from-void stays enabled among the state actions,
                    // and the Deleted.jpg stamp replaces the earlier one.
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
                    // The header and grid are locked in list mode, and grdStatus turns off grid
                    // key handling.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and edit mode set the same buttons. Row actions, save and abandon are on;
                // preview, add, edit, delete, navigation, copy and the state actions are off; exit
                // stays available.
                case ClsPub.Enum_BillStatus.Xz_Bill_Add:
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

                case ClsPub.Enum_BillStatus.Xz_Bill_Edit:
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
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsIF_Customer_View CusView = new DAL.ClsIF_Customer_View();
            bool Result;
            // Reloads BillOld by its current HInterID. On failure the message is shown, and the
            // form keeps its previous contents and mode.
            Result = BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            if (!Result)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first resets the header and the grid, so values from the previously shown
            // record are not left behind.
            Sub_ClearBill();
            // The stored customer ID is resolved to a name through the customer view. Tag receives
            // the ID before Text receives the name, and Sub_AllowSave later reads the ID from Tag.
            // If the lookup fails, only the text is blanked.
            if (CusView.GetInfoByID(BillOld.omodel.HCusID))
            {
                this.txtHCusID.Tag = CusView.omodel.HItemID.ToString();
                this.txtHCusID.Text = CusView.omodel.HName;
            }
            else
                this.txtHCusID.Text = "";

            // Header fields are copied from the model one to one, mirroring the assignments in
            // Sub_SaveBill.
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHName.Text = BillOld.omodel.HName;                 
            this.txtHCallName.Text = BillOld.omodel.HCallName;             
            this.txtHEngName.Text = BillOld.omodel.HEngName;            
            this.txtHPost.Text = BillOld.omodel.HPost;
            this.txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            this.txtHMovePhone.Text =BillOld.omodel.HMovePhone;
            this.txtHEmail.Text = BillOld.omodel.HEmail;
            this.txtHFax.Text = BillOld.omodel.HFax;
            this.cmbHCusFrom.Text = BillOld.omodel.HCusFrom;            
            this.cmbHFstLinkMan.Text =BillOld.omodel.HFstLinkMan;
            this.txtHHomePhone.Text = BillOld.omodel.HHomePhone;
            this.txtHManager.Text = BillOld.omodel.HManager;
            this.txtHDept.Text =BillOld.omodel.HDept;
            this.txtHQQ.Text = BillOld.omodel.HQQ;
            this.txtHLead.Text = BillOld.omodel.HLead;
             
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            // The audit labels come from the stored record, and Sub_OperStatus reads them at the
            // end of this method.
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
           
            // The summary grid is realigned and the buttons are reset last, after all labels are
            // filled.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // Report values are supplied through these two handlers: BeforePostRecord fills the
            // header values and FetchRecord fills the detail rows.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// 如果单据Check错误,则返回FALSE
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // The checks run in order and stop at the first failure with a message. txtHName must
            // not be blank, and txtHCusID.Tag must parse to an ID other than 0 (the designer
            // default is "0"). The bill number must not already be in use.
            if (txtHName.Text.Trim() == "")
            {
                MessageBox.Show("负责人不能为空！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            // The trimmed number is passed to the duplicate check together with the current mode
            // and BillOld's HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存，如果移动了定位，则需要保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            Model.ClsCrm_LinkManBillSub modelsub = new Model.ClsCrm_LinkManBillSub();
          // A fresh BillNew is built on every attempt, so nothing from an earlier failed save
          // carries over.
          BillNew = new DAL.ClsCrm_LinkManBill();

            lblCaption.Focus();
          if (!Sub_AllowSave())
          {
              return false;
          }
          // Only in edit mode does the new model take BillOld's HInterID, which ModifyBill then
          // targets. In add mode the HInterID stays as the fresh object created it.
          if(BillStatus == ClsPub.Enum_BillStatus.Xz_Bill_Edit)
            BillNew.omodel.HInterID = BillOld.omodel.HInterID;
          //表头数据
          BillNew.omodel.HYear = dtpHDate.Value.Year;
          // Year and period are derived from the chosen date. A date in month 3 gives HPeriod 3,
          // and HYear is that date's year.
          BillNew.omodel.HPeriod = dtpHDate.Value.Month;
          // All text values are trimmed before they are stored.
          BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
          BillNew.omodel.HDate = dtpHDate.Value;
          
          BillNew.omodel.HName = txtHName.Text.Trim();                 
          BillNew.omodel.HCallName = txtHCallName.Text.Trim();             
          BillNew.omodel.HEngName = txtHEngName.Text.Trim();            
          BillNew.omodel.HPost = txtHPost.Text.Trim();
          // The customer ID is parsed from txtHCusID.Tag, the same value Sub_AllowSave has already
          // checked is not 0.
          BillNew.omodel.HCusID  = ClsPub.isLong(txtHCusID.Tag);
          BillNew.omodel.HLinkPhone = txtHLinkPhone.Text.Trim();
          BillNew.omodel.HMovePhone = txtHMovePhone.Text.Trim();
          BillNew.omodel.HEmail = txtHEmail.Text.Trim();
          BillNew.omodel.HFax = txtHFax.Text.Trim();
          BillNew.omodel.HCusFrom = cmbHCusFrom.Text.Trim();            
          BillNew.omodel.HFstLinkMan = cmbHFstLinkMan.Text.Trim();
          BillNew.omodel.HHomePhone = txtHHomePhone.Text.Trim();
          BillNew.omodel.HManager = txtHManager.Text.Trim();
          BillNew.omodel.HDept = txtHDept.Text.Trim();
          BillNew.omodel.HQQ = txtHQQ.Text.Trim();
          BillNew.omodel.HLead = txtHLead.Text.Trim();

          BillNew.omodel.HRemark = txtHRemark.Text.Trim();
          bool Result;
          // Add mode inserts a new record. Edit mode modifies the record with the HInterID set
          // above.
          if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Xz_Bill_Add)
          {
              Result = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
          }
          else
          {
              Result = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
          }

            if (Result)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the new model's HInterID and the record is reloaded
                // through Sub_ShowBill, so the labels show the stored values.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Xz_Bill_Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Xz_Bill_Edit)
                {
                    // After an edit, the form goes back to list mode without reloading. The header
                    // still shows the typed values and the updater name set in Sub_EditBill.
                    BillStatus = ClsPub.Enum_BillStatus.Xz_Bill_List;
                }
                Sub_OperStatus();
                return true;
            }
            else
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            // Reached only on failure. The mode is unchanged, so the entered values stay editable
            // for another attempt.
            return false;

        }
        #region 初始化grid
        /// <summary>
        /// 初始化基本数据
        /// </summary>
        private void initGrid()
        {
            // Nine columns match the column constants. initGridFst receives the form's Name, the
            // same key that SaveGrid and DefaultGridView use.
            grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // The tag column is hidden; it only carries the row marker written by CheckGridCell.
            grdMain.Columns[HTagCol].Visible = false;

            // The remark and relation quantity column indexes are passed as the strings "2" and
            // "7".
            DBUtility.Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);
        }
        #endregion
        /// <summary>
        /// 修改行数
        /// </summary>
        /// <param name="sRow"></param>
        /// <param name="sTag"></param>
        private void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// (GRID)当cell移到前一项的时候
        /// </summary>
        /// <param name="oCell">当前行列</param>
        /// <returns></returns>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int RRow, RCol;
            RRow = oCell.Row;
            RCol = oCell.Col;
            // The sequence-number column is refused. Any other cell marks its row with "*" in the
            // hidden tag column and resets oSumGrid.EditStatus.
            if (RCol == HSnoCol)
                return false;
            grdMain.Rows[RRow].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// 行是否为空
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // Whether a row counts as empty is decided by the shared helper, judged on the remark
            // column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        /// <summary>
        /// 检查整行是否正确
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell RCell = new Pub_Class.Cell();
            int ci = 0;
            for (ci = 0; ci < grdMain.ColumnCount; ci++)
            {
                RCell.Row = Row;
                RCell.Col = ci;
            }
            return true;
        }

        /// <summary>
        /// GRID上处理按键
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Key handling is ignored outside add and edit mode. Otherwise oSumGrid.EditStatus is
            // set before the key code is examined.
            if (!grdStatus)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    int ci = sCol;
                    switch (sCol)
                    {
                        case HSnoCol:

                            break;
                        default:

                            break;

                    }
                    break;
                case 117:
                    break;
                default:

                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
            if (cmbHFstLinkMan.Text.Trim() == "")
            {
            }
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        #region GridView事件处理函数

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int myCol = this.grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled when the shared AllowEdit check returns true for this column
            // and grid state.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, myCol))
                e.Cancel = true;
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ending an edit realigns the summary grid and removes the KeyDown hook added in
            // grdMain_EditingControlShowing. The grid can show the same editing control again for
            // another cell, and without this it would receive a second subscription.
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
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, and only when a current cell exists.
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
            // Passes the key value with the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Any layout change of grdMain realigns the summary grid; on scroll the current row
            // display is also refreshed.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion
        #region 报表打印
        /// <summary>
        /// 预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog is modal. Only when it reports OK is the chosen template loaded
            // and a preview opened.
            BLL.Gy_OpenTmp RFormModal = new BLL.Gy_OpenTmp();
            RFormModal.sBillName = ModName;
            RFormModal.sBillModel = ModCaption;

            RFormModal.ShowDialog();

            if (RFormModal.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(RFormModal.sOpenTmp);

                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Header values are read from the controls at print time, so the preview reflects what
            // is on screen, including unsaved edits.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            // The date is printed with DateTime.ToString, so it includes the time part, in the
            // current culture's format.
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString() ;
            Report.FieldByName("部门").AsString = txtHDept.Text;
            Report.FieldByName("业务员").AsString = txtHName.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Detail rows are filled from grdMain through the shared helper, with grdPrint and 2
            // passed along.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }
        #endregion

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Customer_View MV = new DAL.ClsIF_Customer_View();
            // Opens the customer view. On success the name goes to Text and the ID to Tag;
            // otherwise only the text is blanked and Tag keeps its old value. Text is assigned
            // before Tag here, so the TextChanged handler runs before the new ID is stored, the
            // opposite order from Sub_ShowBill.
            if (MV.RefreshView())
            {
                this.txtHCusID.Text = MV.oModel.HName;
                txtHCusID.Tag = MV.oModel.HItemID.ToString();
            }
            else
                this.txtHCusID.Text = "";
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Every text change passes the box to the shared Sub_ClearText helper.
            BLL.ClsPub_BLL.Sub_ClearText((TextBox)sender);
        }

        #region Windows.Forms 窗体设计器生成的代码


        

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components owned by the container, such as timer1, are disposed only on explicit
            // disposal, before the base form releases its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Crm_LinkManBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.hf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zf = new System.Windows.Forms.ToolStripButton();
            this.zc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHEngName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmbHCusFrom = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHLead = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHQQ = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHDept = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHHomePhone = new System.Windows.Forms.TextBox();
            this.txtHEmail = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHMovePhone = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHFax = new System.Windows.Forms.TextBox();
            this.txtHPost = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHLinkPhone = new System.Windows.Forms.TextBox();
            this.txtHCallName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.cmbHFstLinkMan = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHManager = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.gb,
            this.hf,
            this.toolStripSeparator7,
            this.zf,
            this.zc,
            this.toolStripSeparator6,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // gb
            // 
            this.gb.AutoSize = false;
            this.gb.Image = ((System.Drawing.Image)(resources.GetObject("gb.Image")));
            this.gb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gb.ImageTransparentColor = System.Drawing.Color.White;
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(35, 47);
            this.gb.Text = "关闭";
            this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gb.Click += new System.EventHandler(this.gb_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
            this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = System.Drawing.Color.White;
            this.hf.Name = "hf";
            this.hf.Size = new System.Drawing.Size(35, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
            this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new System.Drawing.Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zf.Click += new System.EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
            this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new System.Drawing.Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
            this.fz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = System.Drawing.Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new System.Drawing.Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fz.Click += new System.EventHandler(this.fz_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(457, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(40, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(112, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHEngName
            // 
            this.txtHEngName.BackColor = System.Drawing.SystemColors.Window;
            this.txtHEngName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEngName.Location = new System.Drawing.Point(695, 59);
            this.txtHEngName.Name = "txtHEngName";
            this.txtHEngName.Size = new System.Drawing.Size(189, 21);
            this.txtHEngName.TabIndex = 24;
            this.txtHEngName.Tag = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(623, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "英 文 名";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 599);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.cmbHCusFrom);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHLead);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHQQ);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHDept);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHHomePhone);
            this.gbUp.Controls.Add(this.txtHEmail);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHMovePhone);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHFax);
            this.gbUp.Controls.Add(this.txtHPost);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHLinkPhone);
            this.gbUp.Controls.Add(this.txtHCallName);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.grdMain);
            this.gbUp.Controls.Add(this.grdSum);
            this.gbUp.Controls.Add(this.cmbHFstLinkMan);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHManager);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHName);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHEngName);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 535);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmbHCusFrom
            // 
            this.cmbHCusFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHCusFrom.FormattingEnabled = true;
            this.cmbHCusFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHCusFrom.Items.AddRange(new object[] {
            "电话来访",
            "老客户",
            "客户介绍",
            "独立开发",
            "媒体宣传",
            "促销活动",
            "代理商",
            "合作伙伴",
            "公开招标",
            "直邮",
            "EMAIL群发",
            "网站",
            "会议",
            "展会",
            "口碑",
            "其他"});
            this.cmbHCusFrom.Location = new System.Drawing.Point(112, 175);
            this.cmbHCusFrom.Name = "cmbHCusFrom";
            this.cmbHCusFrom.Size = new System.Drawing.Size(184, 20);
            this.cmbHCusFrom.TabIndex = 141;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(623, 217);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 139;
            this.label30.Text = "上    级";
            // 
            // txtHLead
            // 
            this.txtHLead.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLead.Location = new System.Drawing.Point(695, 214);
            this.txtHLead.Name = "txtHLead";
            this.txtHLead.Size = new System.Drawing.Size(188, 21);
            this.txtHLead.TabIndex = 140;
            this.txtHLead.Tag = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(334, 217);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 137;
            this.label29.Text = "Q    Q";
            // 
            // txtHQQ
            // 
            this.txtHQQ.BackColor = System.Drawing.SystemColors.Window;
            this.txtHQQ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHQQ.Location = new System.Drawing.Point(409, 214);
            this.txtHQQ.Name = "txtHQQ";
            this.txtHQQ.Size = new System.Drawing.Size(188, 21);
            this.txtHQQ.TabIndex = 138;
            this.txtHQQ.Tag = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(40, 217);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 135;
            this.label28.Text = "部    门";
            // 
            // txtHDept
            // 
            this.txtHDept.BackColor = System.Drawing.SystemColors.Window;
            this.txtHDept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDept.Location = new System.Drawing.Point(112, 214);
            this.txtHDept.Name = "txtHDept";
            this.txtHDept.Size = new System.Drawing.Size(188, 21);
            this.txtHDept.TabIndex = 136;
            this.txtHDept.Tag = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(334, 179);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 133;
            this.label22.Text = "首要联系人";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(40, 178);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 131;
            this.label24.Text = "客户来源";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(623, 179);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 129;
            this.label26.Text = "家庭电话";
            // 
            // txtHHomePhone
            // 
            this.txtHHomePhone.BackColor = System.Drawing.SystemColors.Window;
            this.txtHHomePhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHHomePhone.Location = new System.Drawing.Point(695, 176);
            this.txtHHomePhone.Name = "txtHHomePhone";
            this.txtHHomePhone.Size = new System.Drawing.Size(189, 21);
            this.txtHHomePhone.TabIndex = 130;
            this.txtHHomePhone.Tag = "0";
            // 
            // txtHEmail
            // 
            this.txtHEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmail.Location = new System.Drawing.Point(409, 136);
            this.txtHEmail.Name = "txtHEmail";
            this.txtHEmail.Size = new System.Drawing.Size(188, 21);
            this.txtHEmail.TabIndex = 128;
            this.txtHEmail.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(334, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 127;
            this.label7.Text = "邮    箱";
            // 
            // txtHMovePhone
            // 
            this.txtHMovePhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMovePhone.Location = new System.Drawing.Point(112, 137);
            this.txtHMovePhone.Name = "txtHMovePhone";
            this.txtHMovePhone.Size = new System.Drawing.Size(188, 21);
            this.txtHMovePhone.TabIndex = 126;
            this.txtHMovePhone.Tag = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(40, 139);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 125;
            this.label12.Text = "手    机";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(623, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 123;
            this.label14.Text = "传    真";
            // 
            // txtHFax
            // 
            this.txtHFax.BackColor = System.Drawing.SystemColors.Window;
            this.txtHFax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFax.Location = new System.Drawing.Point(695, 137);
            this.txtHFax.Name = "txtHFax";
            this.txtHFax.Size = new System.Drawing.Size(189, 21);
            this.txtHFax.TabIndex = 124;
            this.txtHFax.Tag = "0";
            // 
            // txtHPost
            // 
            this.txtHPost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPost.Location = new System.Drawing.Point(112, 98);
            this.txtHPost.Name = "txtHPost";
            this.txtHPost.Size = new System.Drawing.Size(188, 21);
            this.txtHPost.TabIndex = 120;
            this.txtHPost.Tag = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(40, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 119;
            this.label5.Text = "职    位";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(623, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 117;
            this.label6.Text = "办公电话";
            // 
            // txtHLinkPhone
            // 
            this.txtHLinkPhone.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLinkPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkPhone.Location = new System.Drawing.Point(695, 98);
            this.txtHLinkPhone.Name = "txtHLinkPhone";
            this.txtHLinkPhone.Size = new System.Drawing.Size(189, 21);
            this.txtHLinkPhone.TabIndex = 118;
            this.txtHLinkPhone.Tag = "0";
            // 
            // txtHCallName
            // 
            this.txtHCallName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCallName.Location = new System.Drawing.Point(409, 58);
            this.txtHCallName.Name = "txtHCallName";
            this.txtHCallName.Size = new System.Drawing.Size(188, 21);
            this.txtHCallName.TabIndex = 116;
            this.txtHCallName.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(334, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 115;
            this.label1.Text = "称    呼";
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(3, 512);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(931, 10);
            this.grdMain.TabIndex = 44;
            this.grdMain.Visible = false;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(3, 522);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(931, 10);
            this.grdSum.TabIndex = 45;
            this.grdSum.Visible = false;
            // 
            // cmbHFstLinkMan
            // 
            this.cmbHFstLinkMan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHFstLinkMan.FormattingEnabled = true;
            this.cmbHFstLinkMan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHFstLinkMan.Items.AddRange(new object[] {
            "一般",
            "弱",
            "强"});
            this.cmbHFstLinkMan.Location = new System.Drawing.Point(409, 175);
            this.cmbHFstLinkMan.Name = "cmbHFstLinkMan";
            this.cmbHFstLinkMan.Size = new System.Drawing.Size(188, 20);
            this.cmbHFstLinkMan.TabIndex = 114;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(623, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 90;
            this.label18.Text = "负 责 人";
            // 
            // txtHManager
            // 
            this.txtHManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManager.Location = new System.Drawing.Point(695, 20);
            this.txtHManager.Name = "txtHManager";
            this.txtHManager.Size = new System.Drawing.Size(188, 21);
            this.txtHManager.TabIndex = 91;
            this.txtHManager.Tag = "0";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(112, 252);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(772, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(40, 255);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHName
            // 
            this.txtHName.BackColor = System.Drawing.Color.Beige;
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(112, 59);
            this.txtHName.Name = "txtHName";
            this.txtHName.Size = new System.Drawing.Size(188, 21);
            this.txtHName.TabIndex = 44;
            this.txtHName.Tag = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(40, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "姓    名";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(409, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(334, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCaption);
            this.panel4.Controls.Add(this.pic1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(937, 64);
            this.panel4.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(306, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(575, 96);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 144;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(334, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 142;
            this.label3.Text = "客    户";
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(409, 98);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(169, 21);
            this.txtHCusID.TabIndex = 143;
            this.txtHCusID.Tag = "0";
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // Crm_LinkManBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Tool);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Crm_LinkManBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.xListBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.xDesignBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Crm_LinkManBill_FormClosing);
            this.Resize += new System.EventHandler(this.Crm_LinkManBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}
