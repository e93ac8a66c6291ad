/*
 * Runs a Windows Forms editor for one customer-care bill (客户关怀单), loading its header fields from a
 * ClsCrm_CusCareForBill object and saving them back. BillOld holds the bill being browsed,
 * identified by omodel.HInterID, while BillNew is rebuilt from the controls on every save;
 * navigation, check, close and void calls go through BillOld and report errors through the shared
 * ClsPub.sExeReturnInfo string. BillStatus (browse, add, modify) drives Sub_OperStatus, which
 * enables toolbar buttons and the header group. In browse mode it works out the allowed actions
 * from the checker, closer and voider labels, so those labels must be updated before it runs. A
 * one-shot timer tick after load either shows the current bill or starts a new one, and the
 * preview button binds a chosen report template to the header fields and the detail grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using DAL;
using BLL;
using Model;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace SolreVel
{
	/// <summary> 
	/// 客户关怀单
	/// </summary>
	public partial class Crm_CusCareForBill : Form
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ToolStrip Tool;
		private System.Windows.Forms.ToolStripButton yl;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton xz;
		private System.Windows.Forms.ToolStripButton xg;
		private System.Windows.Forms.ToolStripButton sc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton bc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton fq;
		private System.Windows.Forms.ToolStripButton sh;
		private System.Windows.Forms.ToolStripButton qsh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton gb;
		private System.Windows.Forms.ToolStripButton hf;
		private System.Windows.Forms.ToolStripButton zf;
		private System.Windows.Forms.ToolStripButton zc;
		private System.Windows.Forms.ToolStripButton sz;
		private System.Windows.Forms.ToolStripButton syz;
		private System.Windows.Forms.ToolStripButton xyz;
		private System.Windows.Forms.ToolStripButton mz;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHBillNo;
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
		private System.Windows.Forms.ToolStripButton AddRow;
		private System.Windows.Forms.ToolStripButton DelRow;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.DateTimePicker dtpHDate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox gbUp;
		private System.Windows.Forms.ToolStripButton fz;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton tc;
		private System.Windows.Forms.TextBox txtHRemark;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton mrlk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton bclk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.PictureBox pic1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;

		/// <summary>
		/// Column indexes of grdMain, from 0 to 8; initGrid sets ColumnCount to 9 to match, so
		/// adding a column means raising that count too. Column 0 is a hidden marker column that
		/// CheckGridCell sets to "*" on edited rows.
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
		/// Set to true after saves, deletes and status changes, and also when a delete fails. Nothing
		/// here sets it back to false.
		/// </summary>
		public bool BillChange;
		/// <summary>
		/// Current mode of the form. Sub_OperStatus reads it to set every toolbar button,
		/// Sub_SaveBill reads it to choose AddBill or ModifyBill, and timer1_Tick reads it once to
		/// choose between showing a bill and starting a new one.
		/// </summary>
		public ClsPub.Enum_BillStatus BillStatus;
		public long KeyID;
		/// <summary>
		/// True only while adding or modifying, as set by Sub_OperStatus; the grid key, cell-leave
		/// and row-change handlers return at once when it is false.
		/// </summary>
		public bool grdStatus;
		/// <summary>
		/// Text editor the grid is showing at the moment, kept so its KeyDown handler can be
		/// removed when the cell edit ends.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;
		/// <summary>
		/// Passed to the template dialog as sBillName when choosing a print template.
		/// </summary>
		public string ModName = "4023";
		public string ModCaption = "客户关怀";
		/// <summary>
		/// Scratch object rebuilt at the start of each save and filled from the controls; on an
		/// add, its HInterID is copied to BillOld afterwards so the saved bill can be reloaded.
		/// </summary>
		public ClsCrm_CusCareForBill BillNew = new ClsCrm_CusCareForBill();
		/// <summary>
		/// The bill being browsed. Navigation, check, close, void and delete all act on
		/// BillOld.omodel.HInterID, and the code treats an HInterID of 0 as no bill loaded.
		/// </summary>
		public ClsCrm_CusCareForBill BillOld = new ClsCrm_CusCareForBill();
		/// <summary>
		/// Helper that couples grdMain with the grdSum totals row; Crm_CusCareForBill_Load gives it
		/// both grids and the serial column before any grid event uses it.
		/// </summary>
		private ClsGridViewSum oSumGrid = new ClsGridViewSum();
		private GridppReport Report;
		private System.Windows.Forms.DataGridView grdMain;
		private System.Windows.Forms.DataGridView grdSum;
		private System.Windows.Forms.DataGridView grdPrint;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TextBox txtHCareForID;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button cmdHCareForID;
		private System.Windows.Forms.TextBox txtHDeptID;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button cmdHDeptID;
		private System.Windows.Forms.TextBox txtHEmpID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdHEmpID;
		private System.Windows.Forms.TextBox txtHCusID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button cmdHCusID;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.DateTimePicker dtpHNextTime;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtHNote;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtHFrequency;
		private System.Windows.Forms.Label label24;

		public Crm_CusCareForBill()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Resets the header group and the audit labels to a blank bill, fills in the current user
		/// as maker, and rebuilds the grid columns.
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
		/// Reloads the bill from storage before the checked test, so the decision uses the stored
		/// checker and not whatever the label shows. A checked bill is refused and the form stays
		/// in browse mode.
		/// </summary>
		private void Sub_EditBill()	//修改
		{
			string sTemp = "";
			if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTemp))
			{
				MessageBox.Show("此单据有错误！", "提示");
				return;
			}
			if (BillOld.omodel.HChecker != "")
			{
				MessageBox.Show("此单据已经被审核，不允许修改", "提示");
				return;
			}
			BillStatus = ClsPub.Enum_BillStatus.单据修改;
			this.Sub_OperStatus();
			txtHUpDater.Text = ClsPub.CurUserName;
			// The bill number is locked during modification; only add and copy unlock it.
			txtHBillNo.Enabled = false;
		}

		/// <summary>
		/// Deletes the loaded bill after reloading it to refuse checked bills and asking for
		/// confirmation, then moves to a neighbouring bill.
		/// </summary>
		private void Sub_DeleteBill()	//删除
		{
			string sTemp = "";
			if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTemp))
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
				// A failed delete still sets BillChange, shows the reason and leaves the form as
				// it was.
				if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
				{
					BillChange = true;
					MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
					return;
				}
				BillChange = true;
				MessageBox.Show("删除成功", "提示");
				// A fresh BillOld starts with no bill loaded, while txtHBillNo still shows the
				// deleted number, which Sub_Next and Sub_Prev use as the anchor. If neither finds
				// a bill, HInterID stays 0 and the form is cleared.
				BillOld = new ClsCrm_CusCareForBill();
				this.Sub_Next();
				if (BillOld.omodel.HInterID == 0)
				{
					this.Sub_Prev();
				}
				if (BillOld.omodel.HInterID == 0)
				{
					this.Sub_ClearBill();
				}
				BillStatus = ClsPub.Enum_BillStatus.浏览;
				this.Sub_OperStatus();
			}
		}

		/// <summary>
		/// Saves the current grid column layout under the form's name.
		/// </summary>
		private void bclk_Click(object sender, EventArgs e)
		{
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
		private void mrlk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
		}
		/// <summary>
		/// Lets the sum-grid helper react to the cell the user is leaving.
		/// </summary>
		private void grdMain_LeaveCell(object sender, EventArgs e)
		{
			oSumGrid.LeaveCell();
		}

		/// <summary>
		/// Wired in the designer to the grid's RowHeadersWidthChanged event; does nothing unless
		/// the form is in add or modify mode.
		/// </summary>
		private void grdMain_RowColChange(object sender, EventArgs e)
		{
			if (grdStatus == false) return;
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
			return;
		}

		/// <summary>
		/// Only acts while adding or modifying. After confirmation it drops the unsaved input by
		/// going to the first bill, which starts a new blank bill when none exist.
		/// </summary>
		private void Sub_AbandonBill()	//放弃
		{
			if (BillStatus == ClsPub.Enum_BillStatus.单据修改 || BillStatus == ClsPub.Enum_BillStatus.单据新增)
			{
				if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					Sub_First();
				}
			}
		}

		#region 界面方法

		/// <summary>
		/// Draws a one-pixel gray underline below each of the ten audit labels on panel2, using
		/// each label's own position and width.
		/// </summary>
		private void Crm_CusCareForBill_Paint(object sender, PaintEventArgs e)// 描绘画面
		{
			Graphics g = this.panel2.CreateGraphics();
			Pen p = new Pen(Color.Gray);
			p.Width = 1;
			g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height),
				new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
			g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height),
				new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
			g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height),
				new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
			g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height),
				new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
			g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height),
				new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
			g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height),
				new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
			g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height),
				new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
			g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height),
				new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
			g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height),
				new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
			g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height),
				new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
		}

		private void Sub_ControlLocation()
		{
		}

		/// <summary>
		/// Links the sum-grid helper to grdMain, grdSum and the serial column. This must happen
		/// before any grid handler calls Xt_BaseBillFun.SetSumGrid.
		/// </summary>
		private void Crm_CusCareForBill_Load(object sender, EventArgs e)
		{
			dtpHDate.Value = System.DateTime.Today;
			oSumGrid.NoCol = HSnoCol;
			oSumGrid.ogrdMain = grdMain;
			oSumGrid.oGridsum = grdSum;
			this.Text = ModCaption;
			lblCaption.Text = ModCaption;
		}

		#endregion

		#region 自定义单据函数
		/// <summary>
		/// Starts from a fresh BillOld and shows the first stored bill; when there is none, it
		/// falls back to a new blank bill, so the form is never left empty.
		/// </summary>
		private void Sub_First() //首张
		{
			BillStatus = ClsPub.Enum_BillStatus.浏览;
			BillOld = new ClsCrm_CusCareForBill();
			if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
				return;
			}
			Sub_AddBill();
		}
		/// <summary>
		/// Searches relative to the bill number shown in txtHBillNo and keeps the current display
		/// when no earlier bill is found.
		/// </summary>
		private void Sub_Prev()	//上张
		{
			BillStatus = ClsPub.Enum_BillStatus.浏览;
			if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// Same as Sub_Prev but in the other direction; Sub_DeleteBill relies on it leaving
		/// HInterID unchanged when nothing is found.
		/// </summary>
		private void Sub_Next()//下张
		{
			BillStatus = ClsPub.Enum_BillStatus.浏览;
			if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// Unlike Sub_First, it does not start a new bill when none is found; the form keeps its
		/// current display.
		/// </summary>
		private void Sub_Last() //末张
		{
			BillStatus = ClsPub.Enum_BillStatus.浏览;
			BillOld = new ClsCrm_CusCareForBill();
			if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// On success, writes the current user and the check date to the labels before
		/// Sub_OperStatus, because Sub_OperStatus decides the buttons from txtHChecker. The date
		/// comes from BillOld.omodel after the call.
		/// </summary>
		private void Sub_CheckBill()		//审核
		{
			if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				BillChange = true;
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
		/// Clears the checker labels so that Sub_OperStatus re-enables check, modify and delete.
		/// </summary>
		private void Sub_AbandonCheck()		//反审核
		{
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
		/// <summary>
		/// Fills the closer labels so that Sub_OperStatus moves to the closed branch, which offers
		/// only restore and shows the closed image.
		/// </summary>
		private void Sub_CloseBill()		//关闭
		{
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
		/// <summary>
		/// Clears the closer labels; with the checker still set, Sub_OperStatus returns to the
		/// checked branch.
		/// </summary>
		private void Sub_Cancel()			//反关闭
		{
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
		/// <summary>
		/// Fills the voider labels; Sub_OperStatus then disables nearly every action and shows the
		/// void image.
		/// </summary>
		private void Sub_Cancelltion()			//作废
		{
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

		/// <summary>
		/// Clears the voider labels so the check/close state again decides the buttons.
		/// </summary>
		private void Sub_AbandonCancelltion()			//撤销作废
		{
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
		#endregion

		#region 按钮事件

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

		#endregion

		private void Crm_CusCareForBill_Resize(object sender, EventArgs e)
		{
		}

		#region 增删改基本外观

		/// <summary>
		/// Enables or disables the whole header group at once and switches the grid's background
		/// between the edit and view colours.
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

		#endregion

		/// <summary>
		/// Enters add mode but keeps the current header values as the starting content. A new bill
		/// number is generated and the audit labels are reset, with the maker set to the current
		/// user and the make date taken from the server.
		/// </summary>
		private void Sub_CopyBill()	//复制新增
		{
			BillStatus = ClsPub.Enum_BillStatus.单据新增;
			this.Sub_OperStatus();
			txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
			txtHBillNo.Enabled = true;
			txtHBillNo.Focus();
			txtHMaker.Text = ClsPub.CurUserName;
			txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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

		/// <summary>
		/// Runs once: it disables itself on the first tick, so the bill is shown only after the
		/// form has finished loading. Any status other than browse starts a new bill.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			Sub_ControlLocation();
			if (BillStatus == ClsPub.Enum_BillStatus.浏览)
			{
				Sub_ShowBill();
			}
			else
			{
				Sub_AddBill();
			}
		}

		/// <summary>
		/// Sets the status to add before saving the grid column layout, so the layout is saved each
		/// time the form closes.
		/// </summary>
		private void Crm_CusCareForBill_FormClosing(object sender, FormClosingEventArgs e)
		{
			///保存表体的配置信息
			BillStatus = ClsPub.Enum_BillStatus.单据新增;
			Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
		}

		/// <summary>
		/// Replaces both bill objects, so a later save does an add, then clears the form and
		/// proposes a new bill number. Sub_OperStatus runs before Sub_ClearBill here, so the header
		/// group is already enabled when it is cleared.
		/// </summary>
		private void Sub_AddBill()
		{
			BillNew = new ClsCrm_CusCareForBill();
			BillOld = new ClsCrm_CusCareForBill();
			BillStatus = ClsPub.Enum_BillStatus.单据新增;
			Sub_OperStatus();
			Sub_ClearBill();
			txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
			txtHBillNo.Enabled = true;
			txtHBillNo.Focus();
		}

		/// <summary>
		/// Sets every toolbar button from BillStatus. In browse mode the checker and closer labels
		/// pick one of three branches, and a non-empty voider label then overrides them, turning
		/// off editing, check and close buttons and replacing the status image.
		/// </summary>
		public void Sub_OperStatus()
		{
			switch (this.BillStatus)
			{
				case ClsPub.Enum_BillStatus.浏览:
					yl.Enabled = true;
					xz.Enabled = true;
					xg.Enabled = true;
					sc.Enabled = true;
					///下面4个按钮对浏览状态始终不可用
					AddRow.Enabled = false;
					DelRow.Enabled = false;
					bc.Enabled = false;
					fq.Enabled = false;
					sz.Enabled = true;
					syz.Enabled = true;
					xyz.Enabled = true;
					mz.Enabled = true;
					tc.Enabled = true;
					fz.Enabled = true;//复制新增
					// Example: checker empty leads to this branch (check allowed, no image);
					// checker set but closer empty leads to the checked branch; checker and closer
					// both set lead to the closed branch.
					if (txtHChecker.Text.Trim() == "")
					{
						sh.Enabled = true;
						qsh.Enabled = false;
						gb.Enabled = false;
						hf.Enabled = false;
						xg.Enabled = true;
						sc.Enabled = true;
						pic1.Visible=false;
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
						pic1.Visible=true;
						// The image is read from the Pic folder under ClsPub.AppPath on every
						// call, so that file has to be present while browsing checked bills.
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Checked.jpg");
					}
					else
					{
						sh.Enabled = false;
						qsh.Enabled = false;
						gb.Enabled = false;
						hf.Enabled = true;
						xg.Enabled = false;
						sc.Enabled = false;
						pic1.Visible=true;
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Closed.jpg");
					}

					// This test runs after the check/close branches so that a voided bill's
					// settings and image replace theirs.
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
						pic1.Visible=true;
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Deleted.jpg");
					}

					Sub_LrtextStatus(false);
					grdStatus = false;
					break;
				// Add and modify set the same buttons: editing, row and save/abandon buttons on,
				// navigation and status changes off, and the grid handlers unlocked through
				// grdStatus.
				case ClsPub.Enum_BillStatus.单据新增:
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
					pic1.Visible=false;
					pic1.Image = null;
					break;
				case ClsPub.Enum_BillStatus.单据修改:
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
					pic1.Visible=false;
					pic1.Image = null;
					break;
			}
		}

		/// <summary>
		/// Reloads BillOld from storage by its HInterID, clears the form, then fills it. Each
		/// lookup field gets the name in Text and the ID in Tag, because Sub_SaveBill reads the IDs
		/// back from Tag.
		/// </summary>
		public void Sub_ShowBill()
		{
			ClsGy_Customer_View oCusView = new ClsGy_Customer_View();
			ClsGy_CareFor_View oGy_Base_View = new ClsGy_CareFor_View();
			ClsGy_Employee_View VacView = new ClsGy_Employee_View();
			ClsGy_Department_View deptView = new ClsGy_Department_View();
			///刷新单据头内容
			if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
				return;
			}
			Sub_ClearBill();
			#region 单据头
			// A failed lookup, such as a bill with no customer, leaves the name blank.
			if (oCusView.GetInfoByID(BillOld.omodel.HCusID))
			{
				txtHCusID.Tag = oCusView.omodel.HItemID.ToString().Trim();
				txtHCusID.Text = oCusView.omodel.HName;
			}
			else
			{
				txtHCusID.Text = "";
			}
			if (oGy_Base_View.GetInfoByID(BillOld.omodel.HCareForID))
			{
				txtHCareForID.Tag = oGy_Base_View.omodel.HItemID.ToString().Trim();
				txtHCareForID.Text = oGy_Base_View.omodel.HName;
			}
			else
			{
				txtHCareForID.Text = "";
			}
			if (VacView.GetInfoByID(BillOld.omodel.HEmpID))
			{
				txtHEmpID.Tag = VacView.omodel.HItemID.ToString().Trim();
				txtHEmpID.Text = VacView.omodel.HName;
			}
			else
			{
				txtHEmpID.Text = "";
			}
			if (deptView.GetInfoByID(BillOld.omodel.HDeptID))
			{
				txtHDeptID.Tag = deptView.omodel.HItemID.ToString().Trim();
				txtHDeptID.Text = deptView.omodel.HName;
			}
			else
			{
				txtHDeptID.Text = "";
			}
			dtpHDate.Value = BillOld.omodel.HDate;
			txtHBillNo.Text = BillOld.omodel.HBillNo;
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
			dtpHNextTime.Value = BillOld.omodel.HNextTime;
			txtHFrequency.Text = BillOld.omodel.HFrequency.ToString();
			txtHNote.Text = BillOld.omodel.HNote;
			#endregion
			// Runs last so the button states reflect the labels just filled.
			Sub_OperStatus();
		}
		/// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
		private void Sub_SetReport(string sOpenTmp)
		{
			Report = new grproLib.GridppReport();
			Report.LoadFromFile(sOpenTmp);
			Report.BeforePostRecord += ReportBeforePostRecord;
			Report.FetchRecord += ReportFetchRecordByDataTable;
		}

		/// <summary>
		/// Stops the save when the customer Tag parses to 0, meaning no customer was picked, or
		/// when the bill number is reported as already in use. The status and the loaded bill's ID
		/// are passed along with the number.
		/// </summary>
		private bool Sub_AllowSave()
		{
			#region 单据头有效性检查
			if (ClsPub.isLong(txtHCusID.Tag) == 0)
			{
				MessageBox.Show("生产车间没有选择！", "提示");
				return false;
			}
			if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(),
				BillStatus, BillOld.omodel.HInterID))
			{
				MessageBox.Show("单据号重复！", "提示");
				return false;
			}
			#endregion

			return true;
		}

		/// <summary>
		/// Builds a fresh BillNew from the controls and adds or modifies depending on BillStatus. A
		/// successful add then reloads the saved bill into the form.
		/// </summary>
		private bool Sub_SaveBill()
		{
			ClsCrm_CusCareForBillSub DetailModel = new ClsCrm_CusCareForBillSub();//声明一个模型类
			BillNew = new ClsCrm_CusCareForBill();
			// Moves focus to the caption label before the control values are read.
			lblCaption.Focus();

			if (!Sub_AllowSave())
			{
				return false;
			}

			// Only modify and 选单生成 carry over the existing HInterID; a plain add leaves it to
			// AddBill.
			if (BillStatus == ClsPub.Enum_BillStatus.单据修改)
			{
				BillNew.omodel.HInterID = BillOld.omodel.HInterID;
			}
			else if (BillStatus == ClsPub.Enum_BillStatus.选单生成)
			{
				BillNew.omodel.HInterID = BillOld.omodel.HInterID;
			}
			string sReturn = "";
			int nYear = 0;
			int nPeriod = 0;
			// Works out the accounting year and period from the bill date, for example the bill
			// date's month and year go to nPeriod and nYear; if the date is not allowed, the
			// message is shown and nothing is saved.
			if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref nYear, ref nPeriod, ref sReturn))
			{
				MessageBox.Show(sReturn, "提示");
				return false;
			}
			BillNew.omodel.HYear = nYear;
			BillNew.omodel.HPeriod = nPeriod;
			BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
			BillNew.omodel.HDate = dtpHDate.Value;
			BillNew.omodel.HRemark = txtHRemark.Text.Trim();
			#region 单据头
			// IDs come from each lookup box's Tag, which the TextChanged handlers reset to "0"
			// when the box is emptied, so a cleared field is saved as 0.
			BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
			BillNew.omodel.HCareForID = ClsPub.isLong(txtHCareForID.Tag);
			BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
			BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
			// The frequency text is converted with ClsPub.isLong before saving.
			BillNew.omodel.HFrequency = ClsPub.isLong(txtHFrequency.Text);
			BillNew.omodel.HNote = ClsPub.isStrNull(txtHNote.Text);
			BillNew.omodel.HNextTime = ClsPub.isDate(dtpHNextTime.Value);
			#endregion

			bool flag;
			if (BillStatus == ClsPub.Enum_BillStatus.单据新增)
			{
				flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
			}
			else
			{
				flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
			}
			if (flag)
			{
				BillChange = true;
				MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
				// After an add, the new HInterID is copied into BillOld so Sub_ShowBill can reload
				// the saved record. A modify only returns to browse mode without reloading.
				if (BillStatus == ClsPub.Enum_BillStatus.单据新增)
				{
					BillStatus = ClsPub.Enum_BillStatus.浏览;
					//调整单据显示状态
					BillOld.omodel.HInterID = BillNew.omodel.HInterID;
					Sub_ShowBill();
				}
				else if (BillStatus == ClsPub.Enum_BillStatus.单据修改)
				{
					BillStatus = ClsPub.Enum_BillStatus.浏览;
				}
				Sub_OperStatus();
				return true;
			}
			MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
			return false;
		}

		/// <summary>
		/// Sets 9 columns, matching the column constants, and applies the stored column settings
		/// before setting header texts, then hides the marker column.
		/// </summary>
		private void initGrid()
		{
			grdMain.ColumnCount = 9;
			Xt_BaseBillFun.initGridFst(grdMain, this.Name);
			grdMain.Columns[HSnoCol].HeaderText = "序号";
			grdMain.Columns[HRemarkCol].HeaderText = "备注";
			grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
			grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
			grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
			grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
			grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
			grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
			grdMain.Columns[HTagCol].Visible = false;
		}

		private void RowCount(int sRow, int sTag)
		{
		}
		/// <summary>
		/// 对列的验证，当验证通过时返回true，其它情况返回false
		/// </summary>
		/// <param name="oCell"></param>
		/// <returns></returns>
		public bool CheckGridCell(Cell oCell)
		{
			int nRow = oCell.Row;
			int nCol = oCell.Col;
			if (nCol == HSnoCol)
			{
				return false;
			}
			grdMain.Rows[nRow].Cells[HTagCol].Value = "*";
			oSumGrid.EditStatus = false;
			return true;
		}

		/// <summary>
		/// Treats a row as empty based on its remark column.
		/// </summary>
		private bool IsNullRow(int Row)
		{
			return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
		}
		///对有效行的某些列进行验证
		private bool CheckGridRow(int Row)
		{
			Cell oCell = new Cell();
			short nK = 0;
			for (nK = 0; nK < grdMain.ColumnCount; nK++)
			{
				oCell.Row = Row;
				oCell.Col = nK;
			}
			return true;
		}


		/// <summary>
		/// 表格键盘事件
		/// </summary>
		private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
		{
			if (grdStatus == false)
			{
				return;
			}
			oSumGrid.EditStatus = true;
		}

		private void cmdSourceBillNo_Click(object sender, EventArgs e)
		{
		}

		private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
		{
		}

		/// <summary>
		/// Cancels the edit whenever Xt_BaseBillFun.AllowEdit returns true for this column; the
		/// grid is also read-only in the designer.
		/// </summary>
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			int nk = grdMain.CurrentCell.ColumnIndex;
			if ((Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, nk)))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Removes the KeyDown handler added when the editor was shown. DataGridView reuses its
		/// editing controls, so without this a second edit would attach the handler twice.
		/// </summary>
		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			RowCount(e.RowIndex, 0);

			if (EditingControl != null)
			{
				EditingControl.KeyDown -= EditingControl_KeyDown;
				EditingControl = null;
			}

		}

		/// <summary>
		/// Does nothing outside add or modify mode; otherwise it refreshes the sum grid.
		/// </summary>
		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (grdStatus == false)
			{
				return;
			}
			//------设置表格统计行高亮度---------------
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
			return;
		}

		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			//------设置表格统计行高亮度---------------
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			//---------------------------
		}
		/// <summary>
		/// Only text-box editors are hooked; other editor types get no key handling.
		/// </summary>
		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
			{
				EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
				EditingControl.KeyDown += EditingControl_KeyDown;
			}
		}
		private void EditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
		}

		/// <summary>
		/// Wired in the designer to the grid's MarginChanged event.
		/// </summary>
		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			//------设置表格统计行高亮度---------------
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			//---------------------------
		}

		/// <summary>
		/// Keeps the totals row aligned and refreshes the current-row display as the grid scrolls.
		/// </summary>
		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			oSumGrid.DisplayCurRow();

		}

		/// <summary>
		/// Opens the template dialog; only when it returns OK is the chosen template loaded and
		/// previewed. Report fields and rows are filled by the handlers attached in Sub_SetReport.
		/// </summary>
		private void yl_Click(object sender, EventArgs e)
		{
			#region 单据打印

			Gy_OpenTmp FrmOpenTmp;
			FrmOpenTmp = new Gy_OpenTmp();
			FrmOpenTmp.sBillName = ModName;
			FrmOpenTmp.sBillModel = ModCaption;
			FrmOpenTmp.ShowDialog();
			///设置单据相关内容
			if (FrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
			{
				Sub_SetReport(FrmOpenTmp.sOpenTmp);
				this.Report.PrintPreview(true);
			}

			#endregion
		}
		/// <summary>
		/// Fills the report's header fields by name from the on-screen controls, so preview prints
		/// what is displayed, not what is stored. The date uses DateTime.ToString with the current
		/// culture.
		/// </summary>
		private void ReportBeforePostRecord()
		{
			this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
			this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
			this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
			this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;

		}
		/// <summary>
		/// Copies the detail rows from grdMain into the report through grdPrint.
		/// </summary>
		private void ReportFetchRecordByDataTable()
		{
			Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 2);
		}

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
		/// After the hide-column dialog closes, reapplies the saved hidden-column settings to
		/// grdMain.
		/// </summary>
		private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Gy_GridView_Hide oGridviewHide = new Gy_GridView_Hide();
			oGridviewHide.KeyItem = this.Name;
			oGridviewHide.oGrd = this.grdMain;
			oGridviewHide.ShowDialog();
			ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);

		}

		/// <summary>
		/// On a successful pick, stores the customer name in Text and its ID in Tag; otherwise it
		/// clears the text.
		/// </summary>
		private void cmdHCusID_Click(object sender, EventArgs e)
		{
			ClsGy_Customer_View oCusView = new ClsGy_Customer_View();
			if (oCusView.RefreshView())
			{
				txtHCusID.Text = oCusView.oModel.HName;
				txtHCusID.Tag = oCusView.oModel.HItemID.ToString();
			}
			else
			{
				txtHCusID.Text = "";
			}
		}

		/// <summary>
		/// Resets the stored ID to "0" whenever the box is emptied, so clearing the name also
		/// clears the customer for Sub_AllowSave and Sub_SaveBill.
		/// </summary>
		private void txtHCusID_TextChanged(object sender, EventArgs e)
		{
			if (txtHCusID.Text.Trim() == "")
			{
				txtHCusID.Tag = "0";
			}
		}

		private void cmdHEmpID_Click(object sender, EventArgs e)
		{
			ClsGy_Employee_View onscView = new ClsGy_Employee_View();
			if (onscView.RefreshView())
			{
				txtHEmpID.Text = onscView.oModel.HName;
				txtHEmpID.Tag = onscView.oModel.HItemID.ToString();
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

		/// <summary>
		/// Click handler of the care-item button cmdHCareForID, as wired in the designer; it fills
		/// txtHCareForID with the picked name and ID.
		/// </summary>
		private void cmdHUnitID_Click(object sender, EventArgs e)
		{
			ClsGy_CareFor_View oBaseView = new ClsGy_CareFor_View();
			if (oBaseView.RefreshView())
			{
				txtHCareForID.Text = oBaseView.oModel.HName;
				txtHCareForID.Tag = oBaseView.oModel.HItemID.ToString();
			}
			else
			{
				txtHCareForID.Text = "";
			}
		}

		/// <summary>
		/// Same reset as for the customer box, applied to the care-item ID.
		/// </summary>
		private void txtHCareForID_TextChanged(object sender, EventArgs e)
		{
			if (txtHCareForID.Text.Trim() == "")
			{
				txtHCareForID.Tag = "0";
			}
		}

		private void cmdHDeptID_Click(object sender, EventArgs e)
		{
			ClsGy_Department_View oItemView = new ClsGy_Department_View();
			if (oItemView.RefreshView())
			{
				txtHDeptID.Text = oItemView.oModel.HName;
				txtHDeptID.Tag = oItemView.oModel.HItemID.ToString();
			}
			else
			{
				txtHDeptID.Text = "";
			}
		}

		/// <summary>
		/// Same reset as for the customer box, applied to the department ID.
		/// </summary>
		private void txtHDeptID_TextChanged(object sender, EventArgs e)
		{
			if (txtHDeptID.Text.Trim() == "")
			{
				txtHDeptID.Tag = "0";
			}
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Crm_CusCareForBill));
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
			this.P1 = new System.Windows.Forms.Panel();
			this.gbUp = new System.Windows.Forms.GroupBox();
			this.dtpHNextTime = new System.Windows.Forms.DateTimePicker();
			this.label26 = new System.Windows.Forms.Label();
			this.txtHCareForID = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmdHCareForID = new System.Windows.Forms.Button();
			this.txtHDeptID = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmdHDeptID = new System.Windows.Forms.Button();
			this.txtHEmpID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdHEmpID = new System.Windows.Forms.Button();
			this.txtHCusID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdHCusID = new System.Windows.Forms.Button();
			this.txtHRemark = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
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
			this.grdMain = new System.Windows.Forms.DataGridView();
			this.grdSum = new System.Windows.Forms.DataGridView();
			this.grdPrint = new System.Windows.Forms.DataGridView();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.label24 = new System.Windows.Forms.Label();
			this.txtHFrequency = new System.Windows.Forms.TextBox();
			this.txtHNote = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Tool.SuspendLayout();
			this.P1.SuspendLayout();
			this.gbUp.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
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
			this.mrlk.Size = new System.Drawing.Size(57, 47);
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
			this.bclk.Size = new System.Drawing.Size(57, 47);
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
			this.label2.Location = new System.Drawing.Point(49, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 19;
			this.label2.Text = "单 据 号";
			// 
			// txtHBillNo
			// 
			this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
			this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHBillNo.Location = new System.Drawing.Point(108, 29);
			this.txtHBillNo.Name = "txtHBillNo";
			this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
			this.txtHBillNo.TabIndex = 20;
			// 
			// P1
			// 
			this.P1.BackColor = System.Drawing.Color.Lavender;
			this.P1.Controls.Add(this.gbUp);
			this.P1.Controls.Add(this.panel4);
			this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.P1.Location = new System.Drawing.Point(41, 50);
			this.P1.Name = "P1";
			this.P1.Size = new System.Drawing.Size(937, 692);
			this.P1.TabIndex = 31;
			// 
			// gbUp
			// 
			this.gbUp.BackColor = System.Drawing.Color.Transparent;
			this.gbUp.Controls.Add(this.txtHNote);
			this.gbUp.Controls.Add(this.label4);
			this.gbUp.Controls.Add(this.dtpHNextTime);
			this.gbUp.Controls.Add(this.label26);
			this.gbUp.Controls.Add(this.txtHFrequency);
			this.gbUp.Controls.Add(this.label24);
			this.gbUp.Controls.Add(this.txtHCareForID);
			this.gbUp.Controls.Add(this.label7);
			this.gbUp.Controls.Add(this.cmdHCareForID);
			this.gbUp.Controls.Add(this.txtHDeptID);
			this.gbUp.Controls.Add(this.label5);
			this.gbUp.Controls.Add(this.cmdHDeptID);
			this.gbUp.Controls.Add(this.txtHEmpID);
			this.gbUp.Controls.Add(this.label1);
			this.gbUp.Controls.Add(this.cmdHEmpID);
			this.gbUp.Controls.Add(this.txtHCusID);
			this.gbUp.Controls.Add(this.label3);
			this.gbUp.Controls.Add(this.cmdHCusID);
			this.gbUp.Controls.Add(this.txtHRemark);
			this.gbUp.Controls.Add(this.label20);
			this.gbUp.Controls.Add(this.dtpHDate);
			this.gbUp.Controls.Add(this.label9);
			this.gbUp.Controls.Add(this.label2);
			this.gbUp.Controls.Add(this.txtHBillNo);
			this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbUp.Location = new System.Drawing.Point(0, 64);
			this.gbUp.Name = "gbUp";
			this.gbUp.Size = new System.Drawing.Size(937, 628);
			this.gbUp.TabIndex = 33;
			this.gbUp.TabStop = false;
			// 
			// dtpHNextTime
			// 
			this.dtpHNextTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHNextTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dtpHNextTime.Location = new System.Drawing.Point(696, 124);
			this.dtpHNextTime.Name = "dtpHNextTime";
			this.dtpHNextTime.Size = new System.Drawing.Size(188, 21);
			this.dtpHNextTime.TabIndex = 247;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(615, 131);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(77, 12);
			this.label26.TabIndex = 246;
			this.label26.Text = "下次关怀时间";
			// 
			// txtHCareForID
			// 
			this.txtHCareForID.BackColor = System.Drawing.Color.Beige;
			this.txtHCareForID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHCareForID.Location = new System.Drawing.Point(684, 85);
			this.txtHCareForID.Name = "txtHCareForID";
			this.txtHCareForID.Size = new System.Drawing.Size(178, 21);
			this.txtHCareForID.TabIndex = 199;
			this.txtHCareForID.Tag = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(625, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 198;
			this.label7.Text = "关怀项目";
			// 
			// cmdHCareForID
			// 
			this.cmdHCareForID.BackColor = System.Drawing.Color.Transparent;
			this.cmdHCareForID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCareForID.Image")));
			this.cmdHCareForID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHCareForID.Location = new System.Drawing.Point(862, 85);
			this.cmdHCareForID.Name = "cmdHCareForID";
			this.cmdHCareForID.Size = new System.Drawing.Size(22, 22);
			this.cmdHCareForID.TabIndex = 197;
			this.cmdHCareForID.UseVisualStyleBackColor = false;
			this.cmdHCareForID.Click += new System.EventHandler(this.cmdHUnitID_Click);
			// 
			// txtHDeptID
			// 
			this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
			this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHDeptID.Location = new System.Drawing.Point(108, 82);
			this.txtHDeptID.Name = "txtHDeptID";
			this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
			this.txtHDeptID.TabIndex = 196;
			this.txtHDeptID.Tag = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(49, 85);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 195;
			this.label5.Text = "负责部门";
			// 
			// cmdHDeptID
			// 
			this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
			this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
			this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHDeptID.Location = new System.Drawing.Point(274, 82);
			this.cmdHDeptID.Name = "cmdHDeptID";
			this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
			this.cmdHDeptID.TabIndex = 194;
			this.cmdHDeptID.UseVisualStyleBackColor = false;
			this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
			// 
			// txtHEmpID
			// 
			this.txtHEmpID.BackColor = System.Drawing.Color.Beige;
			this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHEmpID.Location = new System.Drawing.Point(399, 84);
			this.txtHEmpID.Name = "txtHEmpID";
			this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
			this.txtHEmpID.TabIndex = 193;
			this.txtHEmpID.Tag = "0";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(340, 87);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 192;
			this.label1.Text = "负 责 人";
			// 
			// cmdHEmpID
			// 
			this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
			this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
			this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHEmpID.Location = new System.Drawing.Point(565, 84);
			this.cmdHEmpID.Name = "cmdHEmpID";
			this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
			this.cmdHEmpID.TabIndex = 191;
			this.cmdHEmpID.UseVisualStyleBackColor = false;
			this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
			// 
			// txtHCusID
			// 
			this.txtHCusID.BackColor = System.Drawing.Color.Beige;
			this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHCusID.Location = new System.Drawing.Point(108, 130);
			this.txtHCusID.Name = "txtHCusID";
			this.txtHCusID.Size = new System.Drawing.Size(166, 21);
			this.txtHCusID.TabIndex = 188;
			this.txtHCusID.Tag = "0";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(49, 133);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 187;
			this.label3.Text = "客    户";
			// 
			// cmdHCusID
			// 
			this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
			this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
			this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHCusID.Location = new System.Drawing.Point(274, 130);
			this.cmdHCusID.Name = "cmdHCusID";
			this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
			this.cmdHCusID.TabIndex = 186;
			this.cmdHCusID.UseVisualStyleBackColor = false;
			this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
			// 
			// txtHRemark
			// 
			this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHRemark.Location = new System.Drawing.Point(112, 370);
			this.txtHRemark.Multiline = true;
			this.txtHRemark.Name = "txtHRemark";
			this.txtHRemark.Size = new System.Drawing.Size(772, 121);
			this.txtHRemark.TabIndex = 57;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(49, 391);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 56;
			this.label20.Text = "备    注";
			// 
			// dtpHDate
			// 
			this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dtpHDate.Location = new System.Drawing.Point(399, 28);
			this.dtpHDate.Name = "dtpHDate";
			this.dtpHDate.Size = new System.Drawing.Size(188, 21);
			this.dtpHDate.TabIndex = 32;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(340, 32);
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
			// grdMain
			// 
			this.grdMain.AllowUserToAddRows = false;
			this.grdMain.AllowUserToDeleteRows = false;
			this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.grdMain.Location = new System.Drawing.Point(41, 629);
			this.grdMain.Name = "grdMain";
			this.grdMain.ReadOnly = true;
			this.grdMain.RowHeadersWidth = 30;
			this.grdMain.RowTemplate.Height = 23;
			this.grdMain.Size = new System.Drawing.Size(937, 10);
			this.grdMain.TabIndex = 44;
			this.grdMain.Visible = false;
			this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
			this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
			this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowColChange);
			this.grdMain.MarginChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
			this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
			this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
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
			this.grdSum.Location = new System.Drawing.Point(41, 639);
			this.grdSum.Name = "grdSum";
			this.grdSum.ReadOnly = true;
			this.grdSum.RowTemplate.Height = 23;
			this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdSum.Size = new System.Drawing.Size(937, 10);
			this.grdSum.TabIndex = 45;
			this.grdSum.Visible = false;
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
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(340, 130);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(53, 12);
			this.label24.TabIndex = 244;
			this.label24.Text = "关怀频率";
			// 
			// txtHFrequency
			// 
			this.txtHFrequency.BackColor = System.Drawing.Color.White;
			this.txtHFrequency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHFrequency.Location = new System.Drawing.Point(399, 125);
			this.txtHFrequency.Name = "txtHFrequency";
			this.txtHFrequency.Size = new System.Drawing.Size(188, 21);
			this.txtHFrequency.TabIndex = 245;
			// 
			// txtHNote
			// 
			this.txtHNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHNote.Location = new System.Drawing.Point(112, 207);
			this.txtHNote.Multiline = true;
			this.txtHNote.Name = "txtHNote";
			this.txtHNote.Size = new System.Drawing.Size(772, 121);
			this.txtHNote.TabIndex = 249;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(49, 228);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 248;
			this.label4.Text = "关怀内容";
			// 
			// Crm_CusCareForBill
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(1017, 742);
			this.Controls.Add(this.grdMain);
			this.Controls.Add(this.grdSum);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.P1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.Tool);
			this.Controls.Add(this.grdPrint);
			this.ForeColor = System.Drawing.Color.Black;
			this.KeyPreview = true;
			this.Name = "Crm_CusCareForBill";
			this.Text = "产品档案编辑";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Crm_CusCareForBill_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Crm_CusCareForBill_Paint);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Crm_CusCareForBill_FormClosing);
			this.Resize += new System.EventHandler(this.Crm_CusCareForBill_Resize);
			this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
			this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
			this.txtHCareForID.TextChanged += new System.EventHandler(this.txtHCareForID_TextChanged);
			this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
			this.Tool.ResumeLayout(false);
			this.Tool.PerformLayout();
			this.P1.ResumeLayout(false);
			this.gbUp.ResumeLayout(false);
			this.gbUp.PerformLayout();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
