/*
 * Lets the user view, create, copy, edit, delete and move through bills, each a header plus a grid
 * of material lines, and check, close or void them through DAL.ClsXs_SeSampleBill. BillStatus
 * (View, Append or Edit) is the shared state: every action sets it and then calls Sub_OperStatus,
 * which enables the toolbar buttons and locks or unlocks the header group box and the grid.
 * BillOld holds the bill on screen and is reloaded by its HInterID in Sub_ShowBill. BillNew is
 * rebuilt from the controls in Sub_SaveBill. Header pickers store the chosen record's ID in each
 * text box's Tag, and the save path reads it back with ClsPub.isLong. After Load, a one-shot timer
 * shows the bill or starts a new one; previewing prints through a report template.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using BLL;
using DAL;
using Model;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;

///单据编辑
namespace CRM
{
    /// <summary>
    /// 单据编辑
    /// </summary>
  
        public partial class Xs_SeSampleBill : Form
        {
              /// <summary>
              /// Passed to the template picker as sBillName when previewing; the value is used as
              /// given.
              /// </summary>
              public string ModName = "1411";///模块名称
              /// <summary>
              /// Used as the form title and lblCaption text on Load, and passed to the template
              /// picker as sBillModel.
              /// </summary>
              public string ModCaption = "样品需求单";///模块名称
              /// <summary>
              /// Set to true after each delete attempt and after each successful save, check,
              /// uncheck, close, reopen, void or unvoid.
              /// </summary>
              public bool BillChange = false;//单据新增或修改
              /// <summary>
              /// Read by timer1_Tick to choose between showing BillOld and starting a new bill, and
              /// by Sub_OperStatus, Sub_AbandonBill, Sub_SaveBill and IsExistBillNo.
              /// </summary>
              public ClsPub.Enum_BillStatus BillStatus;
              public long KeyID;
              /// <summary>
              /// Replaced by a fresh instance in Sub_AddBill and at the start of every
              /// Sub_SaveBill. It supplies BillType for new bill numbers and performs the
              /// duplicate-number check.
              /// </summary>
              public DAL.ClsXs_SeSampleBill BillNew = new DAL.ClsXs_SeSampleBill();
              /// <summary>
              /// 当前显示单据
              /// </summary>
              public DAL.ClsXs_SeSampleBill BillOld = new DAL.ClsXs_SeSampleBill();

              #region 列名对应
              /// <summary>
              /// These are column indexes into grdMain, not widths. initGrid sets ColumnCount to
              /// 25, so 0 through 24 are all valid. HTagCol holds the "*" marker written by
              /// Sub_ShowBill, CheckGridCell and FillSelectData, and it is hidden.
              /// </summary>
              public const Int16 HTagCol = 0;
              public const Int16 HSnoCol = 1;
              public const Int16 HMaterIDCol = 2;
              public const Int16 HMaterNumberCol = 3;
              public const Int16 HMaterNameCol = 4;
              public const Int16 HMaterModelCol = 5;
              public const Int16 HUnitIDCol = 6;
              public const Int16 HUnitNumberCol = 7;
              public const Int16 HUnitNameCol = 8;
              public const Int16 HColorCol = 9;
              public const Int16 HDisposeCol = 10;
              public const Int16 HQtyCol = 11;
              public const Int16 HSecUnitIDCol = 12;
              public const Int16 HSecUnitNumberCol = 13;
              public const Int16 HSecUnitNameCol = 14;
              public const Int16 HSecUnitRateCol = 15;
              public const Int16 HSecQtyCol = 16;
              public const Int16 HOtherQtyCol = 17;
              public const Int16 HRemarkCol = 18;
              public const Int16 HSourceInterIDCol = 19;
              public const Int16 HSourceEntryIDCol = 20;
              public const Int16 HSourceBillNoCol = 21;
              public const Int16 HSourceBillTypeCol = 22;
              public const Int16 HRelationQtyCol = 23;
              public const Int16 HRelationMoneyCol = 24;
              #endregion

              /// <summary>
              /// True only while BillStatus is Append or Edit, as set by Sub_OperStatus. It gates
              /// key lookups in Sub_GridKey, cell-leave handling and the edit check in
              /// grdMain_CellBeginEdit.
              /// </summary>
              public bool grdStatus = false;
              /// <summary>
              /// Links grdMain to the totals grid grdSum. The grids are attached in Load, before
              /// the timer's first call to Xt_BaseBillFun.SetSumGrid.
              /// </summary>
              private ClsGridViewSum oSumGrid = new ClsGridViewSum();
              /// <summary>
              /// Holds the text editor that grdMain is showing. Its KeyDown handler is attached in
              /// EditingControlShowing and detached in CellEndEdit, so each editor carries at most
              /// one handler from this form.
              /// </summary>
              private DataGridViewTextBoxEditingControl EditingControl;
              /// <summary>
              /// Created anew each time a template is chosen in Sub_SetReport; its two event
              /// handlers read this form's controls.
              /// </summary>
              private grproLib.GridppReport Report;
        #region 初始化
              /// <summary>
              /// Builds only the designer controls. Loading data waits for Load and the first timer
              /// tick.
              /// </summary>
              public Xs_SeSampleBill()
              {
                  InitializeComponent();
              }
              /// <summary>
              /// 单据清除
              /// </summary>
              public void Sub_ClearBill()
              {
                  // The shared helper resets the controls inside gbUp only. The audit labels sit
                  // in panel2, outside gbUp, so they are blanked here one by one.
                  Xt_BaseBillFun.Sub_ClearBill(gbUp);

                  // A cleared bill shows the current user as maker, so a new bill already names
                  // its creator before saving.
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
                  // Column headers, hidden columns and totals settings are rebuilt every time the
                  // bill is cleared, so the grid layout always matches the column constants.
                  this.initGrid();
              }
              /// <summary>
              /// 修改单据
              /// </summary>
              private void Sub_EditBill()
              {
                  // Reloads the bill by its ID before allowing edits, so the check below sees the
                  // stored checker and not what the screen last showed.
                  string sError = "";
                  if (!(BillOld.ShowBill(BillOld.omodel.HInterID, ref sError)))
                  {
                      MessageBox.Show("此单据有错误！", "提示");
                      return;
                  }
                  // A non-empty HChecker means the bill is checked. In that case the form stays in
                  // View and nothing is unlocked.
                  if (BillOld.omodel.HChecker != "")
                  {
                      MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                      return;
                  }
                  // Edit status must be set before Sub_OperStatus so that gbUp and the grid
                  // unlock. The bill number box is disabled so the number cannot change during an
                  // edit, and the updater label shows the current user.
                  BillStatus = ClsPub.Enum_BillStatus.FmStatus_Edit;
                  Sub_OperStatus();
                  txtHUpDater.Text = ClsPub.CurUserName;
                  txtHBillNo.Enabled = false;
              }
              /// <summary>
              /// 删除单据
              /// </summary>
              private void Sub_DeleteBill()
              {
                  // As in Sub_EditBill, the bill is reloaded first so a check made elsewhere is
                  // seen before deleting.
                  string sError = "";
                  if (!(BillOld.ShowBill(BillOld.omodel.HInterID, ref sError)))
                  {
                      MessageBox.Show("此单据有错误！", "提示");
                      return;
                  }
                  // Deleting is refused once HChecker is filled; the message shown is the one in
                  // the next line.
                  if (BillOld.omodel.HChecker != "")
                  {
                      MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                      return;
                  }
                  if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                  {
                      // ClsPub.sExeReturnInfo is a shared string passed by ref, and the DAL call
                      // writes the failure reason into it. The message below shows that reason.
                      if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                      {
                          BillChange = true;
                          MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                          return;
                      }
                      BillChange = true;
                      MessageBox.Show("删除成功", "提示");
                      // A fresh BillOld has the ID of a new object, and the code below treats an
                      // ID of 0 as no bill found. txtHBillNo still shows the deleted bill's
                      // number, so Sub_Next searches forward from that number.
                      BillOld = new DAL.ClsXs_SeSampleBill();
                      // Sub_Next reloads only when GetNextBill succeeds. If the deleted bill was
                      // the last one, BillOld keeps the fresh object's ID and the code falls
                      // through to Sub_Prev.
                      Sub_Next();
                      if (BillOld.omodel.HInterID == 0)
                      {
                          Sub_Prev();
                      }
                      //如果向前找不着，就向后移
                      if (BillOld.omodel.HInterID == 0)
                      {
                          // When no bill remains on either side, the form is cleared instead of
                          // showing a neighbour.
                          Sub_ClearBill();
                      }
                      // Whichever branch ran, the form ends in View. An emptied form therefore
                      // shows view-mode buttons with blank fields.
                      BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                      Sub_OperStatus();
                  }
              }

              /// <summary>
              /// 保存表格
              /// </summary>
              private void bclk_Click(object sender, System.EventArgs e)
              {
                  // Stores grdMain's column widths under the form's Name. FormClosing makes the
                  // same call, so widths are also kept on every close.
                  Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
              }
              /// <summary>
              /// 增行
              /// </summary>
              private void AddRow_Click(object sender, System.EventArgs e)
              {
                  // Row insertion goes through oSumGrid, which already holds references to grdMain
                  // and grdSum.
                  Xt_BaseBillFun.AddRow(oSumGrid);
              }
              /// <summary>
              /// 删行
              /// </summary>
              private void DelRow_Click(object sender, System.EventArgs e)
              {
                  Xt_BaseBillFun.DelRow(oSumGrid);
              }
              /// <summary>
              /// 默认列宽
              /// </summary>
              private void mrlk_Click(object sender, System.EventArgs e)
              {
                  // Restores the column widths kept for this form's Name; this is the counterpart
                  // of bclk_Click.
                  Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
              }
              private void grdMain_LeaveCell(object sender, System.EventArgs e)
              {
                  oSumGrid.LeaveCell();
              }
              private void grdMain_RowColChange(object sender, System.EventArgs e)
              {
                  // Skipped in View, where grdStatus is false, so browsing rows does not refresh
                  // the totals.
                  if (!grdStatus) return;
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
                  if (!CheckGridRow(oSumGrid.OldCell.Row))
                  {
                  }
              }
              /// <summary>
              /// 放弃
              /// </summary>
              private void Sub_AbandonBill()
              {
                  // Only Append and Edit ask for confirmation; in View this does nothing.
                  // Confirming drops the unsaved input by jumping to the first bill, and Sub_First
                  // starts a new bill when none exists.
                  if (this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_Edit || this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_Append)
                  {
                      if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.OK)
                      {
                          Sub_First();
                      }
                  }
              }
              private void Xs_SeSampleBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
              {
                  // Draws a gray underline below each audit label in panel2. The Graphics comes
                  // from panel2, so the label coordinates are panel2-relative. For example,
                  // txtHMaker at (71,13), sized 98x15, gets a line from (71,28) to (169,28).
                  Graphics g = panel2.CreateGraphics();

                  System.Drawing.Pen p = new Pen(System.Drawing.Color.Gray);
                  p.Width = 1.0F;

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
              private void Sub_ControlLocation()
              {
              }
              private void Xs_SeSampleBill_Load(object sender, System.EventArgs e)
              {
                  // The bill date defaults to today, so a new bill starts dated today unless a
                  // stored bill replaces it.
                  dtpHDate.Value = DateTime.Today;
                  // NoCol 1 matches HSnoCol, the serial-number column. oSumGrid must have both
                  // grids before timer1_Tick and the grid events call SetSumGrid.
                  oSumGrid.NoCol = 1;
                  oSumGrid.ogrdMain = grdMain;
                  oSumGrid.oGridsum = grdSum;

                  // The title and caption come from ModCaption rather than the designer text.
                  this.Text = this.ModCaption;
                  this.lblCaption.Text = this.ModCaption;
              }
        #endregion
        #region  方法
              private void Sub_First()
              {
                  // Status becomes View before the lookup so that Sub_ShowBill's call to
                  // Sub_OperStatus sets view buttons. A fresh BillOld makes the search independent
                  // of the current bill.
                  this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                  BillOld = new DAL.ClsXs_SeSampleBill();
                  if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                  {
                      Sub_ShowBill();
                  }
                  else
                  {
                      // With no stored bill at all, the first-bill button falls back to starting a
                      // new one.
                      Sub_AddBill();
                  }
              }
              private void Sub_Prev()
              {
                  this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                  // The search starts from the number in txtHBillNo. If there is no earlier bill,
                  // the screen stays as it is, though BillStatus has already been set to View.
                  if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                  {
                      Sub_ShowBill();
                  }
              }
              private void Sub_Next()
              {
                  this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                  // Mirrors Sub_Prev in the other direction and has the same no-result behaviour.
                  if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                  {
                      Sub_ShowBill();
                  }
              }
              private void Sub_Last()
              {
                  this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                  // Unlike Sub_First, nothing is shown and no new bill starts when no bill exists.
                  BillOld = new DAL.ClsXs_SeSampleBill();
                  if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                  {
                      Sub_ShowBill();
                  }
              }
              private void Sub_CheckBill()
              {
                  // The audit labels are written before Sub_OperStatus because that method chooses
                  // the enabled buttons and the status picture from those label texts. The check
                  // date is read from BillOld.omodel after the call.
                  if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHChecker.Text = ClsPub.CurUserName;
                      this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }
              }
              private void Sub_AbandonCheck()
              {
                  // Clearing the checker label makes Sub_OperStatus take its unchecked branch,
                  // which turns edit, delete and check back on.
                  if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHChecker.Text = "";
                      this.txtHCheckDate.Text = "";
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }
              }
              private void Sub_CloseBill()
              {
                  // With both checker and close labels filled, Sub_OperStatus takes its closed
                  // branch: only reopen is offered and the closed picture is shown.
                  if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHCloseMan.Text = ClsPub.CurUserName;
                      this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }
              }
              private void Sub_Cancel()
              {
                  // Blanking the close labels sends a checked bill back to the checked branch of
                  // Sub_OperStatus.
                  if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHCloseMan.Text = "";
                      this.txtHCloseDate.Text = "";
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }
              }
              private void Sub_Cancelltion()
              {
                  // A filled void label makes Sub_OperStatus disable editing, deleting, checking
                  // and closing, and show the voided picture, whatever the check state.
                  if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHDeleteMan.Text = ClsPub.CurUserName;
                      this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }

              }
              private void Sub_AbandonCancelltion()
              {
                  // Clearing the void labels lets Sub_OperStatus fall back to the branch given by
                  // the checker and close labels.
                  if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                  {
                      BillChange = true;
                      this.txtHDeleteMan.Text = "";
                      this.txtHDeleteDate.Text = "";
                      Sub_OperStatus();
                  }
                  else
                  {
                      MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                  }
              }

              /// <summary>
              /// Each toolbar Click handler below only calls one method. Which of them can be
              /// clicked at a given moment is decided by Sub_OperStatus.
              /// </summary>
              private void xz_Click(object sender, System.EventArgs e)
              {
                  Sub_AddBill();
              }

              private void xg_Click(object sender, System.EventArgs e)
              {
                  Sub_EditBill();
              }

              private void sc_Click(object sender, System.EventArgs e)
              {
                  Sub_DeleteBill();
              }

              private void bc_Click(object sender, System.EventArgs e)
              {
                  Sub_SaveBill();
              }

              private void fq_Click(object sender, System.EventArgs e)
              {
                  Sub_AbandonBill();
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
                  Sub_First();
              }
              private void syz_Click(object sender, System.EventArgs e)
              {
                  Sub_Prev();
              }
              private void xyz_Click(object sender, System.EventArgs e)
              {
                  Sub_Next();
              }
              private void mz_Click(object sender, System.EventArgs e)
              {
                  Sub_Last();
              }
              private void tc_Click(object sender, System.EventArgs e)
              {
                  // Closing raises FormClosing, which saves the column widths.
                  this.Close();
              }

              #endregion

              private void Xs_SeSampleBill_Resize(object sender, System.EventArgs e)
              {
              }
              /// <summary>
              /// 设置单据录入面板状态
              /// </summary>
              /// <param name="TextEnabled"></param>
              private void Sub_LrtextStatus(bool TextEnabled)
              {
                  // Disabling gbUp disables every header input inside it at once. The grid stays
                  // enabled and only changes colour; cell edits are blocked through grdStatus in
                  // grdMain_CellBeginEdit.
                  if (TextEnabled)
                  {
                      this.gbUp.Enabled = true;
                      this.grdMain.BackColor = ClsPub.EditColor;
                  }
                  else
                  {
                      this.gbUp.Enabled = false;
                      this.grdMain.BackColor = ClsPub.ViewColor;
                  }
              }

              private void Sub_CopyBill()
              {
                  // Keeps the header and detail values of the shown bill and switches to Append,
                  // so the next save calls AddBill and creates a separate record with these
                  // values.
                  this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_Append;
                  this.Sub_OperStatus();

                  // The copy gets a fresh number from the same generator as Sub_AddBill, and the
                  // number box is enabled and focused so the user can change it.
                  this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo,true);
                  this.txtHBillNo.Enabled = true;
                  this.txtHBillNo.Focus();
                  this.txtHMaker.Text = ClsPub.CurUserName;
                  this.txtHMakeDate.Text = ClsPub.GetServerDate(-1);
                  // Audit data is not copied: the maker becomes the current user and the check,
                  // close, void and update labels are blanked.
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
                  Sub_CopyBill();
              }

              private void timer1_Tick(object sender, System.EventArgs e)
              {
                  // The timer is switched off first, so this start-up work runs exactly once.
                  // Running it from the tick rather than from Load lets it start only after Load
                  // has wired oSumGrid.
                  this.timer1.Enabled = false;
                  Sub_ControlLocation();
                  // A caller that leaves BillStatus at View gets the bill in BillOld shown; any
                  // other status starts a new bill.
                  if (this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_View)
                  {
                      Sub_ShowBill();
                  }
                  else
                  {
                      Sub_AddBill();
                  }

                  // The totals grid is set up once more after the first bill or blank bill is in
                  // place.
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
              }

              private void Xs_SeSampleBill_FormClosing(object sender, FormClosingEventArgs e)
              {
                  BillStatus = ClsPub.Enum_BillStatus.FmStatus_Append;
                  // Column widths are saved on every close, whether or not the user chose to save
                  // them.
                  Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
              }
              #region 子函数
                      /// <summary>
                      /// 增加单据
                      /// </summary>
                      private void Sub_AddBill()
                      {
                          // Both bill objects are replaced, so BillOld.omodel.HInterID is that of
                          // a fresh object, and that ID is what Sub_AllowSave passes to
                          // IsExistBillNo.
                          BillNew = new DAL.ClsXs_SeSampleBill();
                          BillOld = new DAL.ClsXs_SeSampleBill();
                          BillStatus = ClsPub.Enum_BillStatus.FmStatus_Append;
                          // Append status is applied before clearing. Append does not read the
                          // audit labels, so clearing them afterwards does not change the buttons.
                          Sub_OperStatus();

                          Sub_ClearBill();
                          // The generator is keyed by BillNew.BillType, and any message it returns
                          // goes into ClsPub.sExeReturnInfo.
                          txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo,true);
                          txtHBillNo.Enabled = true;
                          txtHBillNo.Focus();
                      }
                      /// <summary>
                      /// 设置单据状态
                      /// </summary>
                      public void Sub_OperStatus()
                      {
                          // View derives its buttons from the audit label texts, while Append and
                          // Edit set fixed states. Every branch also sets pic1, and the View
                          // branch ends by locking the header and the grid.
                          switch (this.BillStatus)
                          {
                              case ClsPub.Enum_BillStatus.FmStatus_View:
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
                                  // The unchecked state wins first. For example, checker "" with a
                                  // filled close label still enables check, edit and delete, hides
                                  // pic1 and shows no picture.
                                  if (txtHChecker.Text.Trim() == "")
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
                                  else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                                  {
                                      this.sh.Enabled = false;
                                      this.qsh.Enabled = true;
                                      this.gb.Enabled = true;
                                      this.hf.Enabled = false;
                                      this.xg.Enabled = false;
                                      this.sc.Enabled = false;
                                      this.pic1.Visible = true;
                                      this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                                  }
                                  else
                                  {
                                      // Reached when both the checker and close labels are filled:
                                      // only reopen is offered, and Pic/Closed.jpg is shown.
                                      this.sh.Enabled = false;
                                      this.qsh.Enabled = false;
                                      this.gb.Enabled = false;
                                      this.hf.Enabled = true;
                                      this.xg.Enabled = false;
                                      this.sc.Enabled = false;
                                      this.pic1.Visible = true;
                                      this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                                  }
                                  // Runs after the check branches and overrides them, so a voided
                                  // bill offers only unvoid, navigation, copy, preview, new and
                                  // exit, whatever its check state.
                                  if (txtHDeleteMan.Text.Trim() == "")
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
                                      this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");

                                  }
                                  // View always ends with the header locked and grid editing
                                  // blocked through grdStatus.
                                  this.Sub_LrtextStatus(false);
                                  this.grdStatus = false;
                                  break;
                              case ClsPub.Enum_BillStatus.FmStatus_Append:
                                  // Append and Edit set the same states: navigation, preview, copy
                                  // and the check, close and void actions are off, while save,
                                  // abandon, row buttons and exit stay on.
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
                                  this.Sub_LrtextStatus(true);
                                  this.grdStatus = true;
                                  fz.Enabled = false;
                
                                  this.pic1.Visible = false;
                                  this.pic1.Image = null;
                                  break;
                              case ClsPub.Enum_BillStatus.FmStatus_Edit:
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
                                  this.Sub_LrtextStatus(true);
                                  this.grdStatus = true;
                                  this.fz.Enabled = false;
                
                                  this.pic1.Visible = false;
                                  this.pic1.Image = null;
                                  break;
                          }
                      }
                      /// <summary>
                      /// 显示单据
                      /// </summary>
                      public void Sub_ShowBill()
                      {
                          // Reloads header and lines by BillOld.omodel.HInterID. On failure the
                          // DAL reason is shown and the previous display is left unchanged.
                          if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                          {
                              MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                              return;
                          }
                          // The bill is cleared before filling, so values from the previous bill
                          // cannot remain in fields this bill leaves empty.
                          Sub_ClearBill();
                          ClsA3_Department_View oDept = new ClsA3_Department_View();
                          ClsA3_Customer_View oCus = new ClsA3_Customer_View();
                          ClsA3_Employee_View oEmp = new ClsA3_Employee_View();
                          ClsCrm_LinkManBill_View oLink = new ClsCrm_LinkManBill_View();
                          txtHBillNo.Text = BillOld.omodel.HBillNo;
                          dtpHDate.Value = BillOld.omodel.HDate;
                          // Each name is looked up by ID; a failed lookup gives "". Text is set
                          // before Tag and the number, so if a TextChanged handler resets Tag and
                          // the number when the name comes back empty, the next two lines still
                          // store the bill's ID and number.
                          txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
                          txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
                          txtHDeptNumber.Text = BillOld.omodel.HDeptNumber;
                          txtHReceDept.Text = oDept.GetInfoByID(BillOld.omodel.HReceDept) ? oDept.omodel.HName : "";
                          txtHReceDept.Tag = BillOld.omodel.HReceDept.ToString();
                          txtHReceDeptNumber.Text = BillOld.omodel.HReceDeptNumber;
                          dtpHRequstDate.Value = BillOld.omodel.HRequstDate;
                          dtpHConsignDate.Value = BillOld.omodel.HConsignDate;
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
                          // The carry-way combo is a drop-down list whose items are fixed in the
                          // designer; the stored text is assigned directly.
                          cmbHCarryWay.Text = BillOld.omodel.HCarryWay;
                          chkHLogo.Checked = BillOld.omodel.HLogo;
                          txtHPackNeed.Text = BillOld.omodel.HPackNeed;
                          txtHRemark.Text = BillOld.omodel.HRemark;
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

                          ClsA3_Material_View oMater = new ClsA3_Material_View();
                          ClsA3_Unit_View oUnit = new ClsA3_Unit_View();
                          // Rows are reused while i < RowCount - 1, and a row is added only at or
                          // past that point. Example: with 3 rows and 3 lines, rows 0 and 1 are
                          // reused, then i=2 adds a fourth row, so one spare row always stays
                          // below the filled ones.
                          int i = 0;
                          foreach (Model.ClsXs_SeSampleBillSub oSub in BillOld.DetailColl)
                          {
                              if (i >= grdMain.RowCount - 1)
                              {
                                  grdMain.Rows.Add();
                              }
                              DataGridViewRow oRow = grdMain.Rows[i];
                              // The "*" in the hidden tag column is the same marker that
                              // CheckGridCell and FillSelectData write.
                              oRow.Cells[HTagCol].Value = "*";
                              oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                              oRow.Cells[HMaterNumberCol].Value = oSub.HMaterNumber;
                              // When the material lookup fails, the name and model cells stay
                              // blank.
                              if (oMater.GetInfoByID(oSub.HMaterID))
                              {
                                  oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                                  oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                              }
                              oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                              oRow.Cells[HUnitNumberCol].Value = oSub.HUnitNumber;
                              // oUnit is reused for both units. Each GetInfoByID call overwrites
                              // oUnit.omodel, so each name is read straight after its own lookup.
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
                              i++;
                          }
                          // The totals are recomputed only after all lines are written.
                          // Sub_OperStatus then uses the audit labels just loaded.
                          Xt_BaseBillFun.SetSumGrid(oSumGrid);
                          Sub_OperStatus();
                      }
                      private bool Sub_AllowSave()
                      {

                          // An ID of 0 in a Tag means nothing was picked: the designer starts each
                          // Tag at "0", and the TextChanged handlers reset it when the name is
                          // blanked. The checks run in a fixed order and only the first failure is
                          // reported.
                          if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
                          {
                              MessageBox.Show("申请部门没有选择！", "提示");
                              return false;
                          }
                          if (ClsPub.isLong(this.txtHReceDept.Tag) == 0)
                          {
                              MessageBox.Show("发放部门没有选择！", "提示");
                              return false;
                          }
                          if (ClsPub.isLong(this.txtHCusID.Tag) == 0)
                          {
                              MessageBox.Show("客户没有选择！", "提示");
                              return false;
                          }
                          if (ClsPub.isLong(txtHLinkManID.Tag) == 0)
                          {
                              MessageBox.Show("联系人没有选择！", "提示");
                              return false;
                          }
                          if (ClsPub.isLong(this.txtHEmpID.Tag) == 0)
                          {
                              MessageBox.Show("业务员没有选择！", "提示");
                              return false;
                          }
                          // The trimmed number, the current status and BillOld's ID all go to the
                          // duplicate check. A true result blocks the save.
                          if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
                          {
                              MessageBox.Show("单据号重复！", "提示");
                              return false;
                          }

                          // At least one line must have a material ID. The scan stops at the first
                          // such row, so blank rows anywhere else are allowed.
                          bool bTag = false;
                          for (int i = 0; i < grdMain.RowCount; i++)
                          {
                              if (!IsNullRow(i))
                              {
                                  bTag = true;
                                  break;
                              }
                          }
                          if (!bTag)
                          {
                              MessageBox.Show("明细行不存在！", "提示");
                              return false;
                          }

                          return true;
                      }

                      private bool Sub_SaveBill()
                      {
                          Model.ClsXs_SeSampleBillSub omodelSub= new Model.ClsXs_SeSampleBillSub();
                          // A fresh BillNew on every save means nothing left over from an earlier
                          // failed attempt is sent again.
                          BillNew = new DAL.ClsXs_SeSampleBill();
                          this.lblCaption.Focus();

                          // When validation fails, nothing is written and the status stays Append
                          // or Edit, so the user can correct the input.
                          if (!Sub_AllowSave())
                              return false;

                          // In Edit the existing ID is kept so ModifyBill updates the same record.
                          // In Append the ID is left as the fresh object has it.
                          if (this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_Edit)
                          {
                              BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                          }

                          // Year and period come from the bill date; for example, a bill dated in
                          // March gets HPeriod 3.
                          BillNew.omodel.HYear = this.dtpHDate.Value.Year;
                          BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;
                          BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
                          BillNew.omodel.HDate = this.dtpHDate.Value;
                          BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
                          BillNew.omodel.HDeptNumber = this.txtHDeptNumber.Text.Trim();
                          BillNew.omodel.HReceDept = ClsPub.isLong(this.txtHReceDept.Tag);
                          BillNew.omodel.HReceDeptNumber = this.txtHReceDeptNumber.Text.Trim();
                          BillNew.omodel.HRequstDate = this.dtpHRequstDate.Value;
                          BillNew.omodel.HConsignDate = this.dtpHConsignDate.Value;
                          BillNew.omodel.HCusID = ClsPub.isLong(this.txtHCusID.Tag);
                          BillNew.omodel.HCusNumber = this.txtHCusNumber.Text.Trim();
                          BillNew.omodel.HLinkManID =ClsPub.isLong(this.txtHLinkManID.Tag);
                          BillNew.omodel.HLinkPhone = this.txtHLinkPhone.Text.Trim();
                          BillNew.omodel.HAddress = this.txtHAddress.Text.Trim();
                          BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
                          BillNew.omodel.HEmpNumber = this.txtHEmpNumber.Text.Trim();
                          BillNew.omodel.HCarryWay = cmbHCarryWay.Text.Trim();
                          BillNew.omodel.HLogo = chkHLogo.Checked;
                          BillNew.omodel.HPackNeed =this.txtHPackNeed.Text.Trim();
                          BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();

                          #region 单据体
                         
                                 // Only rows with a material ID are saved. HEntryID is the grid
                                 // row index, so gaps stay: if rows 0 and 2 are filled and row 1
                                 // is blank, the saved entries carry IDs 0 and 2.
                                 BillNew.DetailColl = new System.Collections.Generic.List<Model.ClsXs_SeSampleBillSub>();
                                 for (int i = 0; i <= grdMain.RowCount - 1; i++)
                                 {
                                     if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterIDCol].Value) != "")
                                     {
                                         omodelSub = new Model.ClsXs_SeSampleBillSub();
                                         omodelSub.HEntryID = i;
                                         // The ID cells hold strings written by Sub_ShowBill, the
                                         // pickers or FillSelectData. isLong and isDoule turn them
                                         // back into numbers for the model.
                                         omodelSub.HMaterID =  ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                                         omodelSub.HMaterNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterNumberCol].Value);
                                         omodelSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                                         omodelSub.HUnitNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HUnitNumberCol].Value);
                                         omodelSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                                         omodelSub.HSecUnitNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSecUnitNumberCol].Value);
                                         omodelSub.HColor = ClsPub.isStrNull(grdMain.Rows[i].Cells[HColorCol].Value);
                                         omodelSub.HDispose = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDisposeCol].Value);
                                         omodelSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                                         omodelSub.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                                         omodelSub.HSecQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecQtyCol].Value);
                                         omodelSub.HOtherQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HOtherQtyCol].Value);
                                         omodelSub.HRemark= ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                                         omodelSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                                         omodelSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                                         // Source bill type and number are saved as they stand in
                                         // the grid; FillSelectData writes an empty type.
                                         omodelSub.HSourceBillType= ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                                         omodelSub.HSourceBillNo= ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                                         omodelSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                                         omodelSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                                         BillNew.DetailColl.Add(omodelSub);

                                         

                                     }
                                 }
                        

                          #endregion

                          bool bSave;
                          // Append inserts a new bill and every other status updates the bill by
                          // the ID set above. The reason for a failure ends up in
                          // ClsPub.sExeReturnInfo.
                          if (BillStatus == ClsPub.Enum_BillStatus.FmStatus_Append)
                          {
                              bSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
                          }
                          else
                          {
                              bSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
                          }

                          if (!bSave)
                          {
                              MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                              return false;
                          }

                          BillChange = true;
                          MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                          // After an insert, BillOld takes BillNew's ID and the bill is reloaded,
                          // so the screen shows what was stored. After an edit, status only
                          // returns to View, and the entered values stay on screen without a
                          // reload.
                          if (this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_Append)
                          {
                              this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                              this.BillOld.omodel.HInterID =this.BillNew.omodel.HInterID;
                              Sub_ShowBill();
                          }
                          else if (this.BillStatus == ClsPub.Enum_BillStatus.FmStatus_Edit)
                          {
                              this.BillStatus = ClsPub.Enum_BillStatus.FmStatus_View;
                          }
                          // Called on both paths so that the buttons and the header lock match
                          // View after saving.
                          this.Sub_OperStatus();
                          return true;
                          
                  }
              #endregion

              /// <summary>
              /// 初始化
              /// </summary>
              private void initGrid()
              {
                  // 25 columns cover the constants 0 through 24. The form's Name is passed so the
                  // helper uses the same key as SaveGrid and DefaultGridView.
                  grdMain.ColumnCount =25;
                  Xt_BaseBillFun.initGridFst(grdMain, this.Name);

                  grdMain.Columns[HSnoCol].HeaderText = "序号";
                  grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
                  grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
                  grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
                  grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
                  grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
                  grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
                  grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
                  grdMain.Columns[HColorCol].HeaderText = "颜色";
                  grdMain.Columns[HDisposeCol].HeaderText = "后处理";
                  grdMain.Columns[HQtyCol].HeaderText = "数量";
                  grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助单位ID";
                  grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助单位代码";
                  grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助单位";
                  grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
                  grdMain.Columns[HSecQtyCol].HeaderText = "辅助单位数量";
                  grdMain.Columns[HOtherQtyCol].HeaderText = "其他单位数量";
                  grdMain.Columns[HRemarkCol].HeaderText = "备注";
                  grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
                  grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
                  grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
                  grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
                  grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
                  grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

                  // The tag and ID columns are hidden, but Sub_SaveBill still reads their values.
                  grdMain.Columns[HTagCol].Visible = false;
                  grdMain.Columns[HMaterIDCol].Visible = false;
                  grdMain.Columns[HUnitIDCol].Visible = false;
                  grdMain.Columns[HSecUnitIDCol].Visible = false;

                  // Built from the column constants, this gives "3,7,9,10,11,13,15,16,17,18" and
                  // is passed as the first argument to initGridLast.
                  string fStrNo = "" + 
                                  HMaterNumberCol.ToString() + "," + 
                                  HUnitNumberCol.ToString() + "," + 
                                  HColorCol.ToString() + "," +
                                  HDisposeCol.ToString() + "," +
                                  HQtyCol.ToString() + "," +
                                  HSecUnitNumberCol.ToString()+ "," +
                                  HSecUnitRateCol.ToString() + "," +
                                  HSecQtyCol.ToString() + "," +
                                  HOtherQtyCol.ToString() + "," +
                                  HRemarkCol.ToString() + "";

                  // The three quantity columns give "11,16,17", which is passed to initGridLast as
                  // the second argument.
                  string fSumWhere = "" + HQtyCol.ToString() + "," + HSecQtyCol.ToString() + "," + HOtherQtyCol.ToString() + "";

                  Xt_BaseBillFun.initGridLast(fStrNo, fSumWhere, oSumGrid);
              }

              private void RowCount(int sRow, int sTag)
              {
              }

              public bool CheckGridCell(Cell oCell)
              {
                  int sRow = oCell.Row;
                  int sCol = oCell.Col;
                  // The serial-number column is refused. Any other cell marks its row with "*" and
                  // clears oSumGrid.EditStatus.
                  if (sCol == HSnoCol) return false;

                  grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
                  oSumGrid.EditStatus = false;
                  return true;
              }
              private bool IsNullRow(int Row)
              {
                  // Only the material ID decides whether a row is empty, so a row with a quantity
                  // but no material counts as empty and is skipped on save.
                  if (ClsPub.isStrNull(grdMain.Rows[Row].Cells[HMaterIDCol].Value) == "")
                  {
                      return true;
                  }
                  return false;
              }
              /// <summary>
              /// 检查明细行的有效性
              /// </summary>
              /// <param name="Row"></param>
              /// <returns></returns>
              private bool CheckGridRow(int Row)
              {
                  Cell oCell = new Cell();
                  for (int j = 0; j < grdMain.ColumnCount; j++)
                  {
                      oCell.Row = Row;
                      oCell.Col = j;
                  }
                  return true;
              }
              /// <summary>
              /// 明细表格快捷键
              /// </summary>
              private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
              {
                  // In View the key is ignored. Otherwise oSumGrid.EditStatus is set before any
                  // lookup runs.
                  if (!grdStatus)
                  {
                      return;
                  }
                  oSumGrid.EditStatus = true;
                  switch (sKeyCode)
                  {
                      // Only key code 118 is handled, and only in the material number and the two
                      // unit number columns. Other keys and columns pass through.
                      case 118:
                          switch (sCol)
                          {
                              case HMaterNumberCol:
                                  // The picker writes ID, number, name, model and unit into the
                                  // row, and the quantity defaults to 1. The number is copied back
                                  // into the open editor because, when editing ends, the editor's
                                  // text is written into the cell and would otherwise replace the
                                  // chosen number. Cells[3] is HMaterNumberCol.
                                  BLL.ClsBaseSelect.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                  grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                                  oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[3].Value);
                                  break;
                              case HUnitNumberCol:
                                  // The main unit number column fills the main unit's ID, number
                                  // and name; the editor is synced for the same reason as above.
                                  BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                  oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                  break;

                              case HSecUnitNumberCol:
                                  // The secondary unit column fills the secondary unit's three
                                  // cells instead of the main ones.
                                  BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                  oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                  break;
                          }
                          break;
                  }
              }
              private void cmdSourceBillNo_Click(object sender, EventArgs e)
              {
                  // Only the sales-order source type is handled; the other list item leaves the
                  // button doing nothing.
                  if (cmbSourceBillType.Text.Trim() == "销售订单")
                  {
                     DAL.Cls_S_Xs_SeOrderBill  formHelper =new DAL.Cls_S_Xs_SeOrderBill();
                      string ReFilter = "  ";
                      // Refresh_A3 is given a filter made only of spaces. The grid is filled only
                      // when it returns true, from the lines in oBillSelectColl2.
                      if (formHelper.Refresh_A3(ReFilter))
                      {
                          FillSelectData(formHelper.oBillSelectColl2);
                      }
                  }
              }
              private void FillSelectData(System.Collections.Generic.List<DBUtility.BillSelect_A3> oList)
              {
                  System.Data.DataSet MyDataSet;
                  SQLHelper.ClsCN ClsCN1 = new SQLHelper.ClsCN();
                  // Changelock is held true while rows are written and released before the totals
                  // refresh. initGrid resets the column layout before the new lines go in.
                  oSumGrid.Changelock = true;
                  initGrid();
                  int i = -1;
                  foreach (DBUtility.BillSelect_A3 oModel in oList)
                  {
                      // Only lines of type "A3_Order" are read from the view. The row index i
                      // advances only for rows actually added.
                      if (oModel.BillType == "A3_Order")
                      {
                          i = i + 1;
                          grdMain.Rows.Add();
                          grdMain.Rows[i].Cells[0].Value = "*";

                          // Single quotes in the IDs are doubled before the IDs are placed inside
                          // the quoted SQL literals.
                          string sMainID = ClsPub.isStrNull(oModel.BillMainID).Replace("'", "''");
                          string sSubID = ClsPub.isStrNull(oModel.BillSubID).Replace("'", "''");
                          // One query runs per selected line. Sub_WriteInForm reads Rows[0] of the
                          // result, so a line with no matching view row throws.
                          MyDataSet = ClsCN1.RunProcReturn("select * from h_v_Xs_SeOrderBillList_A3 where hmainid='" + sMainID + "' and hsubid='" + sSubID + "'", "h_v_Xs_SeOrderBillList_A3");
                          Sub_WriteInForm(MyDataSet.Tables[0], i);
                      }
                  }
                  oSumGrid.Changelock = false;
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
              }

              private void Sub_WriteInForm(DataTable oTable,int i)
              {
                  // Every line overwrites the header customer and address, so with lines from two
                  // different customers the header ends with the last line's customer. The
                  // customer number box is not filled here.
                  txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
                  txtHCusID.Tag = oTable.Rows[0]["hcusid"].ToString();
                  txtHAddress.Text = oTable.Rows[0]["交货地址"].ToString();


                  // The view's columns are read by the names given here, several of them Chinese
                  // aliases; renaming a view column breaks the matching line.
                  grdMain.Rows[i].Cells[HTagCol].Value = "*";
                  grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
                  grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
                  grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
                  grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                  grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                  grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
                  grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
                  grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
                  grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
                  grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
                  // The source bill type cell is always blank for lines filled from orders.
                  grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "";
                  grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
              }
              #region "source"
              private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
              {
                  // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the
                  // current grdStatus, oSumGrid and column.
                  int col = grdMain.CurrentCell.ColumnIndex;
                  if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, col))
                  {
                      e.Cancel = true;
                  }
              }
              private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
              {
                  // Totals are refreshed after each committed edit.
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
                  this.RowCount(e.RowIndex, 0);
                  // The KeyDown handler is removed when editing ends, so a reused editor control
                  // does not collect one handler per edit.
                  if (EditingControl != null)
                  {
                      EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                      EditingControl = null;
                  }
              }

              private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
              {

                  // Same as grdMain_RowColChange: the totals refresh only in Append or Edit.
                  if (!grdStatus) return;
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
                  if (!CheckGridRow(oSumGrid.OldCell.Row))
                  {
                  }

              }

              private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
              {
                  // Column width, row header width and scroll changes all call SetSumGrid so
                  // grdSum, which has no scrollbars, stays in line with grdMain.
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
              }

              private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
              {
                  // Only text-box editors are hooked, so key lookups work only in text cells.
                  if (this.grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
                  {
                      this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                      this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
                  }
              }
              private void EditingControl_KeyDown(object sender, KeyEventArgs e)
              {
                  // KeyValue, the current row and column, and the stored editor are handed to
                  // Sub_GridKey.
                  Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
              }
              private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
              {
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
              }

              private void grdMain_Scroll(object sender, ScrollEventArgs e)
              {
                  Xt_BaseBillFun.SetSumGrid(oSumGrid);
                  // Scrolling also calls DisplayCurRow on oSumGrid after the realignment.
                  oSumGrid.DisplayCurRow();
              }

              #endregion

              private void yl_Click(object sender, EventArgs e)
              {
                  // The template picker is modal. Only an OKTag_List result loads the chosen
                  // template and opens the preview.
                  Gy_OpenTmp oForm = new Gy_OpenTmp();
                  oForm.sBillName = ModName;
                  oForm.sBillModel = ModCaption;
                  oForm.ShowDialog();
                  if (oForm.OKTag == ClsPub.Enum_OKTag.OKTag_List)
                  {
                      Sub_SetReport(oForm.sOpenTmp);
                      Report.PrintPreview(true);
                  }
              }
              private void ReportBeforePostRecord()
              {
                  // Runs before each record is posted and fills four header fields by name from
                  // the controls. The date uses DateTime's default ToString format.
                  Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                  Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
                  Report.FieldByName("部门").AsString = txtHDeptID.Text;
                  Report.FieldByName("表头备注").AsString = txtHRemark.Text;
              }
              /// <summary>
              /// 设置打印模板
              /// </summary>
              private void Sub_SetReport(string sOpenTmp)
              {
                  // A new report object is made for every preview, so handlers attached to earlier
                  // objects are not shared with it.
                  Report = new grproLib.GridppReport();
                  Report.LoadFromFile(sOpenTmp);
                  Report.BeforePostRecord += ReportBeforePostRecord;
                  Report.FetchRecord += ReportFetchRecordByDataTable;
              }

              private void ReportFetchRecordByDataTable()
              {
                  // Rows are copied from grdMain through the hidden grdPrint, with the constant 18
                  // passed as given.
                  BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, 18);
              }
              #region 文本框单击事件
              /// <summary>
              /// 联系人
              /// </summary>
              private void cmdHLinkManID_Click(object sender, EventArgs e)
              {

                  DAL.ClsCrm_LinkManBill_View omodeView = new DAL.ClsCrm_LinkManBill_View();
                  // The picker fills the name and puts the ID in Tag. The phone number is not
                  // filled from the contact. Without a choice only the name is cleared, and its
                  // TextChanged handler then runs.
                  if (omodeView.RefreshView())
                  {
                      this.txtHLinkManID.Text = omodeView.oModel.HName;
                      this.txtHLinkManID.Tag = omodeView.oModel.HItemID.ToString();
                  }
                  else
                  {
                      this.txtHLinkManID.Text = "";
                  }
              }
              private void txtHLinkManID_TextChanged(object sender, EventArgs e)
              {
                  // Called on every text change, typed or set by code.
                  BLL.ClsPub_BLL.Sub_ClearText(txtHLinkManID);
              }
              /// <summary>
              /// 业务员
              /// </summary>
              /// <param name="sender"></param>
              /// <param name="e"></param>
              private void cmdHManager_Click(object sender, EventArgs e)
              {
                  DAL.ClsA3_Employee_View omodeView = new DAL.ClsA3_Employee_View();
                  // A choice fills the name, the ID in Tag and the number. Without a choice both
                  // boxes are cleared, and clearing the name also resets Tag to "0" through
                  // txtHManager_TextChanged.
                  if (omodeView.RefreshView())
                  {
                      this.txtHEmpID.Text = omodeView.oModel.HName;
                      this.txtHEmpID.Tag = omodeView.oModel.HItemID.ToString();
                      this.txtHEmpNumber.Text = omodeView.oModel.HNumber;
                  }
                  else
                  {
                      this.txtHEmpID.Text = "";
                      this.txtHEmpNumber.Text = "";
                  }
              }
              private void txtHManager_TextChanged(object sender, EventArgs e)
              {
                  // Text that is empty or only spaces resets Tag to "0", which makes Sub_AllowSave
                  // reject the save. Typing some other name leaves the old ID in Tag; only the
                  // picker stores a new one.
                  if (this.txtHEmpID.Text.Trim() == "")
                  {
                      this.txtHEmpID.Tag = "0";
                      this.txtHEmpNumber.Text = "";
                  }
              }
              /// <summary>
              /// 申请部门
              /// </summary>
              private void cmdHDeptID_Click(object sender, EventArgs e)
              {

                  DAL.ClsA3_Department_View omodeView = new DAL.ClsA3_Department_View();
                  // Same picker pattern as the salesman field, writing the requesting department's
                  // name, ID and number.
                  if (omodeView.RefreshView())
                  {
                      this.txtHDeptID.Text = omodeView.oModel.HName;
                      this.txtHDeptID.Tag = omodeView.oModel.HItemID.ToString();
                      this.txtHDeptNumber.Text = omodeView.oModel.HNumber;
                  }
                  else
                  {
                      this.txtHDeptID.Text = "";
                      this.txtHDeptNumber.Text = "";
                  }
              }
              private void txtHDeptID_TextChanged(object sender, EventArgs e)
              {
                  // Same reset rule as the salesman box: blanking the name sets Tag to "0" and
                  // clears the number.
                  if (this.txtHDeptID.Text.Trim() == "")
                  {
                      this.txtHDeptID.Tag = "0";
                      this.txtHDeptNumber.Text = "";
                  }
              }


              /// <summary>
              /// 客户
              /// </summary>
              /// <param name="sender"></param>
              /// <param name="e"></param>
              private void cmdHCusID_Click(object sender, EventArgs e)
              {
                  DAL.ClsA3_Customer_View omodeView = new DAL.ClsA3_Customer_View();
                  // Same picker pattern, filling the customer name, ID and number.
                  if (omodeView.RefreshView())
                  {
                      this.txtHCusID.Text = omodeView.oModel.HName;
                      this.txtHCusID.Tag = omodeView.oModel.HItemID.ToString();
                      this.txtHCusNumber.Text = omodeView.oModel.HNumber;
                  }
                  else
                  {
                      this.txtHCusID.Text = "";
                      this.txtHCusNumber.Text = "";
                  }
              }
              private void txtHCusID_TextChanged(object sender, EventArgs e)
              {
                  // Blanking the customer name sets Tag to "0" and clears the customer number, so
                  // the save then stops at the customer check.
                  if (this.txtHCusID.Text.Trim() == "")
                  {
                      this.txtHCusID.Tag = "0";
                      this.txtHCusNumber.Text = "";
                  }
              }
              /// <summary>
              /// 发放部门
              /// </summary>
              private void cmdHReceDept_Click(object sender, EventArgs e)
              {

                  DAL.ClsA3_Department_View omodeView = new DAL.ClsA3_Department_View();
                  // Same picker pattern for the issuing department, which Sub_AllowSave checks
                  // separately from the requesting department.
                  if (omodeView.RefreshView())
                  {
                      this.txtHReceDept.Text = omodeView.oModel.HName;
                      this.txtHReceDept.Tag = omodeView.oModel.HItemID.ToString();
                      this.txtHReceDeptNumber.Text = omodeView.oModel.HNumber;
                  }
                  else
                  {
                      this.txtHReceDept.Text = "";
                      this.txtHReceDeptNumber.Text = "";
                  }
              }
              private void txtHReceDept_TextChanged(object sender, EventArgs e)
              {
                  // Blanking the issuing department name sets Tag to "0" and clears its number.
                  if (this.txtHReceDept.Text.Trim() == "")
                  {
                      this.txtHReceDept.Tag = "0";
                      this.txtHReceDeptNumber.Text = "";
                  }
              }
              #endregion
        }
    }
