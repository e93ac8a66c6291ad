/*
 * Edits one 设计图纸申请单 record in a Windows Form: header fields tied to department, customer, contact
 * and employee lookups, a detail grid, and audit labels along the bottom. BillOld holds the record
 * on screen and Sub_ShowBill reloads it by its HInterID, while Sub_SaveBill builds a fresh BillNew
 * from the controls and adds or modifies it. BillStatus (Show, Add, Edit) is the shared mode flag.
 * Sub_OperStatus must run after each change to it or to the audit labels, so that the toolbar
 * buttons and the editable group box follow. After Load, timer1 fires once to show a bill or start
 * a new one, and each toolbar button calls one Sub_ routine.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using grproLib;
using DBUtility;
using Pub_Class;
using Model;
using DAL;
using ClsPub = Pub_Class.ClsPub;
namespace CRM
{
	public partial class Pro_DesignBlueRequestBill : System.Windows.Forms.Form
	{
		/// <summary>
		/// Also passed to Gy_OpenTmp as sBillName when a print template is chosen in yl_Click.
		/// </summary>
		public string ModName="4720";  //程序菜单名，必须是主数据库内实际存在的菜单名
		/// <summary>
		/// Load shows it as the window title and in lblCaption, and yl_Click passes it to the
		/// template picker as sBillModel.
		/// </summary>
		public string ModCaption="设计图纸申请单";  //程序显示名
		/// <summary>
		/// Replaced by a new instance on every add and at the start of every save, so lines from an
		/// earlier save attempt never pile up in DetailColl. Its BillType seeds CreateBillCode and
		/// its IsExistBillNo does the duplicate-number check.
		/// </summary>
		public DAL.ClsPro_DesignBlueRequestBill BillNew=new DAL.ClsPro_DesignBlueRequestBill();	//存放新单据的内存
		/// <summary>
		/// The bill on screen: its omodel.HInterID is the key that edit, delete, check, close and
		/// void pass to the data layer. Sub_First, Sub_Last, Sub_AddBill and a successful delete
		/// replace it with an empty instance, and the delete path then treats HInterID 0 as
		/// "nothing loaded".
		/// </summary>
		public DAL.ClsPro_DesignBlueRequestBill BillOld=new DAL.ClsPro_DesignBlueRequestBill();  //存放原单据的内存
		/// <summary>
		/// Wired to grdMain and grdSum in Load, with NoCol 1 matching HSnoCol. Sub_ShowBill sets
		/// its Changelock to true while it writes rows into the grid.
		/// </summary>
		Pub_Class.ClsGridViewSum	oSumGrid=new Pub_Class.ClsGridViewSum();
		
		/// <summary>
		/// Set to true after a successful save, check, close, restore, void or unvoid, and after
		/// any confirmed delete attempt. The form itself never reads it.
		/// </summary>
		public bool BillChange;  //单据存盘状态
		/// <summary>
		/// When it is Bill_Show at the first timer1 tick, the form displays BillOld by its
		/// HInterID; any other value makes that tick start a new bill.
		/// </summary>
		public ClsPub.Enum_BillStatus BillStatus; //单据状态代码，用来区分增修方式
		public long KeyID;
        /// <summary>
        /// True only in Add and Edit mode. The grid cell handlers return early while it is false,
        /// and CellBeginEdit passes it to AllowEdit.
        /// </summary>
        public bool grdStatus;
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
        /// <summary>
        /// The lookup boxes txtHEmpID, txtHDeptID, txtHCusID and txtHLinkManID keep the chosen
        /// item's id as a string in Tag, with "0" meaning none. Only the chooser buttons and
        /// Sub_ShowBill set a real id, so typing a name alone leaves Tag unchanged, and
        /// Sub_AllowSave refuses to save while a Tag is 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// These audit fields are Labels. Sub_ClearBill, Sub_ShowBill and the check, close and void
        /// routines write them, and Sub_OperStatus reads txtHChecker, txtHCloseMan and
        /// txtHDeleteMan to choose which buttons to enable.
        /// </summary>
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
        /// <summary>
        /// Enabled in the designer; the first tick turns it off, so it fires only once.
        /// </summary>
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
        /// <summary>
        /// Shows the Checked, Closed or Deleted stamp image chosen by Sub_OperStatus, and is hidden
        /// in Add and Edit.
        /// </summary>
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        /// <summary>
        /// Hidden grid that BLL.Utility.FillRecordToReport uses as a staging area when the report
        /// fetches detail records.
        /// </summary>
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DateTimePicker dtpHTestDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdHManagerID;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtHEmpNumber;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtHDeptNumber;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Button cmdHLinkManID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHLinkManID;
        private System.Windows.Forms.TextBox txtHAddress;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtHLinkPhone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHCusNumber;
        private System.Windows.Forms.Button cmdHCusID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtHCusID;
        private System.Windows.Forms.TextBox txtHDesignNote;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Column indexes into grdMain, which initGrid sizes to 9 columns (indexes 0 to 8). HTagCol
		/// is hidden and gets "*" when CheckGridCell accepts a cell in that row.
		/// </summary>
		public const short HTagCol=0;
		public const short HSnoCol=1;
		public const short HRemarkCol=2;
		public const short HSourceInterIDCol=3;
		public const short HSourceEntryIDCol=4;
		public const short HSourceBillNoCol=5;
		public const short HSourceBillTypeCol=6;
		public const short HRelationQtyCol=7;
		public const short HRelationMoneyCol=8;
		/// <summary>
		/// The text box the grid is editing right now. Its KeyDown handler is attached in
		/// EditingControlShowing and removed in CellEndEdit. If the grid handed back the same
		/// control without that removal, each new edit would add another subscription and
		/// Sub_GridKey would run once per subscription.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;
		/// <summary>
		/// Rebuilt by Sub_SetReport for each preview.
		/// </summary>
		private GridppReport Report;//报表模版
		public Pro_DesignBlueRequestBill()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            
		}

		/// <summary>
		/// Puts the header and audit area back to a blank bill with the current user as maker, and
		/// rebuilds the grid columns. Sub_ShowBill calls it before filling, so any field it does
		/// not set stays blank rather than keeping the previous bill's value.
		/// </summary>
		public void Sub_ClearBill()
		{
			Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
			txtHMaker.Text=ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
			// Runs initGrid each time, so the column setup is rebuilt along with the cleared
			// header.
			initGrid();
		}


		/// <summary>
		/// Re-reads the bill by HInterID before allowing the edit, so a check made since the bill
		/// was displayed is seen, and a checked bill is refused. The load error text in ErrInfo is
		/// dropped and only a generic message is shown.
		/// </summary>
		private void Sub_EditBill()
		{
			string ErrInfo="";
			if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref ErrInfo))
			{
				MessageBox.Show("此单据有错误！","提示");
				return;
			}
			if (BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许修改","提示");
				return;
			}
			BillStatus=ClsPub.Enum_BillStatus.Bill_Edit;
			Sub_OperStatus();
			txtHUpDater.Text=ClsPub.CurUserName;
			// The bill number stays locked in Edit mode; only Add and Copy enable it.
			txtHBillNo.Enabled=false;
		}

		/// <summary>
		/// Re-reads the bill first and refuses a checked one. After the user confirms and the
		/// delete succeeds, it moves to the next bill, falls back to the previous one, and clears
		/// the form if neither exists.
		/// </summary>
		private void Sub_DeleteBill()
		{
			string ErrInfo="";
			if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref ErrInfo))
			{
				MessageBox.Show("此单据有错误！","提示");
				return;
			}
			if (BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许审核","提示");
				return;
			}
			if (MessageBox.Show("确定要删除当前单据？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				if (!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
				{
					BillChange=true;
					MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示");
					return;
				}
				BillChange=true;
				MessageBox.Show("删除成功","提示");
				// The fresh instance has HInterID 0, and txtHBillNo still holds the deleted
				// number, which Sub_Next and Sub_Prev use as their reference. For example,
				// deleting the last bill finds no next bill, so HInterID stays 0, Sub_Prev loads
				// the one before it, and the form is cleared only when the table is now empty.
				BillOld=new ClsPro_DesignBlueRequestBill();
				Sub_Next();
				if (BillOld.omodel.HInterID==0)
				{
					Sub_Prev();
				}
				if (BillOld.omodel.HInterID==0)
				{
					Sub_ClearBill();
				}
				BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
				Sub_OperStatus();
			}
		}

        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Stores grdMain's current column layout under this form's Name; mrlk_Click restores
            // the default layout and FormClosing saves it again.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
		private void grdMain_LeaveCell(object sender, System.EventArgs e)
		{
			oSumGrid.LeaveCell();
		}

		private void grdMain_RowColChange(object sender, System.EventArgs e)
		{
			if (grdStatus==false){return;}
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			#region '检查并修改前一行
			//检查并修改上一行的格式
			if (!(CheckGridRow(oSumGrid.OldCell.Row)))
			{
			}
			#endregion
		}

		/// <summary>
		/// Only acts in Add or Edit mode. On confirm it discards the typed changes by jumping to
		/// the first bill, not back to the bill that was being edited; if there are no bills,
		/// Sub_First starts a new one.
		/// </summary>
		private void Sub_AbandonBill()
		{
			if (BillStatus==ClsPub.Enum_BillStatus.Bill_Add || BillStatus==ClsPub.Enum_BillStatus.Bill_Edit)
			{
				if (MessageBox.Show("单据尚未保存,是否放弃？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
				{
					Sub_First();
				}
			}
		}

		#region 窗体操作
		#region 设计器生成代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pro_DesignBlueRequestBill));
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
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHDesignNote = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHAddress = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHLinkPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHCusNumber = new System.Windows.Forms.TextBox();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.cmdHLinkManID = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHLinkManID = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHDeptNumber = new System.Windows.Forms.TextBox();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHEmpNumber = new System.Windows.Forms.TextBox();
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.dtpHTestDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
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
            this.grdPrint = new System.Windows.Forms.DataGridView();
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
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(457, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(89, 19);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(37, 20);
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
            // txtHEmpID
            // 
            this.txtHEmpID.BackColor = System.Drawing.Color.Beige;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(112, 167);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(169, 21);
            this.txtHEmpID.TabIndex = 24;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHManager_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(38, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "负 责 人";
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
            this.gbUp.Controls.Add(this.txtHDesignNote);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHAddress);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHLinkPhone);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHCusNumber);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.cmdHLinkManID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHLinkManID);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHDeptNumber);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHEmpNumber);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.dtpHTestDate);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.grdMain);
            this.gbUp.Controls.Add(this.grdSum);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 535);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHDesignNote
            // 
            this.txtHDesignNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDesignNote.Location = new System.Drawing.Point(112, 209);
            this.txtHDesignNote.Multiline = true;
            this.txtHDesignNote.Name = "txtHDesignNote";
            this.txtHDesignNote.Size = new System.Drawing.Size(772, 105);
            this.txtHDesignNote.TabIndex = 178;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 177;
            this.label1.Text = "设计内容及要求";
            // 
            // txtHAddress
            // 
            this.txtHAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAddress.Location = new System.Drawing.Point(409, 127);
            this.txtHAddress.Name = "txtHAddress";
            this.txtHAddress.Size = new System.Drawing.Size(475, 21);
            this.txtHAddress.TabIndex = 176;
            this.txtHAddress.Tag = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(334, 130);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 175;
            this.label22.Text = "地    址";
            // 
            // txtHLinkPhone
            // 
            this.txtHLinkPhone.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLinkPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkPhone.Location = new System.Drawing.Point(112, 127);
            this.txtHLinkPhone.Name = "txtHLinkPhone";
            this.txtHLinkPhone.Size = new System.Drawing.Size(188, 21);
            this.txtHLinkPhone.TabIndex = 174;
            this.txtHLinkPhone.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(37, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 173;
            this.label3.Text = "联系电话";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(335, 93);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 171;
            this.label14.Text = "客户代码";
            // 
            // txtHCusNumber
            // 
            this.txtHCusNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusNumber.Location = new System.Drawing.Point(409, 90);
            this.txtHCusNumber.Name = "txtHCusNumber";
            this.txtHCusNumber.ReadOnly = true;
            this.txtHCusNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHCusNumber.TabIndex = 172;
            this.txtHCusNumber.Tag = "0";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(278, 88);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 170;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(37, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 168;
            this.label16.Text = "客    户";
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(112, 90);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(169, 21);
            this.txtHCusID.TabIndex = 169;
            this.txtHCusID.Tag = "0";
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // cmdHLinkManID
            // 
            this.cmdHLinkManID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHLinkManID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHLinkManID.Image")));
            this.cmdHLinkManID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHLinkManID.Location = new System.Drawing.Point(862, 88);
            this.cmdHLinkManID.Name = "cmdHLinkManID";
            this.cmdHLinkManID.Size = new System.Drawing.Size(22, 22);
            this.cmdHLinkManID.TabIndex = 167;
            this.cmdHLinkManID.UseVisualStyleBackColor = false;
            this.cmdHLinkManID.Click += new System.EventHandler(this.cmdHLinkManID_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(621, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 165;
            this.label12.Text = "联 系 人";
            // 
            // txtHLinkManID
            // 
            this.txtHLinkManID.BackColor = System.Drawing.Color.Beige;
            this.txtHLinkManID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkManID.Location = new System.Drawing.Point(696, 89);
            this.txtHLinkManID.Name = "txtHLinkManID";
            this.txtHLinkManID.Size = new System.Drawing.Size(167, 21);
            this.txtHLinkManID.TabIndex = 166;
            this.txtHLinkManID.Tag = "0";
            this.txtHLinkManID.TextChanged += new System.EventHandler(this.txtHLinkManID_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(334, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 154;
            this.label29.Text = "部门代码";
            // 
            // txtHDeptNumber
            // 
            this.txtHDeptNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHDeptNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptNumber.Location = new System.Drawing.Point(409, 55);
            this.txtHDeptNumber.Name = "txtHDeptNumber";
            this.txtHDeptNumber.ReadOnly = true;
            this.txtHDeptNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHDeptNumber.TabIndex = 155;
            this.txtHDeptNumber.Tag = "0";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(278, 53);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 153;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(38, 57);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 151;
            this.label30.Text = "申请部门";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(112, 54);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(169, 21);
            this.txtHDeptID.TabIndex = 152;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(326, 171);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 143;
            this.label24.Text = "负责人代码";
            // 
            // txtHEmpNumber
            // 
            this.txtHEmpNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHEmpNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpNumber.Location = new System.Drawing.Point(409, 168);
            this.txtHEmpNumber.Name = "txtHEmpNumber";
            this.txtHEmpNumber.ReadOnly = true;
            this.txtHEmpNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHEmpNumber.TabIndex = 144;
            this.txtHEmpNumber.Tag = "0";
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(278, 166);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 135;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManager_Click);
            // 
            // dtpHTestDate
            // 
            this.dtpHTestDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHTestDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHTestDate.Location = new System.Drawing.Point(696, 54);
            this.dtpHTestDate.Name = "dtpHTestDate";
            this.dtpHTestDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHTestDate.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(620, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 131;
            this.label6.Text = "测绘日期";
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
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(112, 334);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(772, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(38, 337);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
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
            // Pro_DesignBlueRequestBill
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
            this.Name = "Pro_DesignBlueRequestBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Pro_DesignBlueRequestBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Pro_DesignBlueRequestBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pro_DesignBlueRequestBill_FormClosing);
            this.Resize += new System.EventHandler(this.Pro_DesignBlueRequestBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#endregion


		#region 单据操作
		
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



		/// <summary>
		/// Starts from an empty BillOld and loads the first bill. When there is none, it falls
		/// through to Sub_AddBill, so an empty table opens in add mode.
		/// </summary>
		private void Sub_First()
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
			BillOld=new DAL.ClsPro_DesignBlueRequestBill();
			if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
				return;
			}
			Sub_AddBill();
		}
		/// <summary>
		/// Keeps BillOld and passes the number in txtHBillNo as the reference point. When there is
		/// no earlier bill, the screen stays as it is.
		/// </summary>
		private void Sub_Prev()
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
			if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		private void Sub_Next()
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
			if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// Unlike Sub_First, finding no bill leaves the form unchanged instead of starting a new
		/// bill.
		/// </summary>
		private void Sub_Last()
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
			BillOld=new DAL.ClsPro_DesignBlueRequestBill();
			if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
			}
		}

		/// <summary>
		/// On success it writes the checker and date into the labels before calling Sub_OperStatus,
		/// because that method decides the button state from txtHChecker. The date comes from
		/// BillOld.omodel after the call, and the bill is not reloaded.
		/// </summary>
		private void Sub_CheckBill()
		{
			if (BillOld.CheckBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHChecker.Text=ClsPub.CurUserName;
				this.txtHCheckDate.Text=BillOld.omodel.HCheckDate;
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}

		/// <summary>
		/// Blanks the checker labels first, so Sub_OperStatus takes the unchecked branch and
		/// enables edit, delete and check again.
		/// </summary>
		private void Sub_AbandonCheck()
		{
			if (BillOld.AbandonCheck(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHChecker.Text="";
				this.txtHCheckDate.Text="";
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("反审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}


		/// <summary>
		/// Same pattern as checking: the close labels are set before Sub_OperStatus, whose third
		/// branch then leaves only restore enabled.
		/// </summary>
		private void Sub_CloseBill()
		{
			if (BillOld.CloseBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHCloseMan.Text=ClsPub.CurUserName;
				this.txtHCloseDate.Text=BillOld.omodel.HCloseDate;
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("关闭失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}

		/// <summary>
		/// Clearing txtHCloseMan lets Sub_OperStatus fall back to the checked-but-open branch.
		/// </summary>
		private void Sub_Cancel()
		{
			if (BillOld.CancelClose(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHCloseMan.Text="";
				this.txtHCloseDate.Text="";
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("恢复失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}

		/// <summary>
		/// Once txtHDeleteMan is filled, Sub_OperStatus disables every edit and state button except
		/// zc.
		/// </summary>
		private void Sub_Cancelltion()
		{
			if (BillOld.Cancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHDeleteMan.Text=ClsPub.CurUserName;
				this.txtHDeleteDate.Text=BillOld.omodel.HDeleteDate;
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}

		/// <summary>
		/// Blanks the void labels so the next Sub_OperStatus re-enables buttons according to the
		/// check and close state.
		/// </summary>
		private void Sub_AbandonCancelltion()
		{
			if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHDeleteMan.Text="";
				this.txtHDeleteDate.Text="";
				Sub_OperStatus();
				return;
			}
			MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
		}
		#endregion

		#region 菜单响应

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

		private void sh_Click(object sender, System.EventArgs e)
		{
			Sub_CheckBill();
		}

		private void qsh_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCheck();
		}

		private void gb_Click(object sender, System.EventArgs e)
		{
			Sub_CloseBill();
		}

		private void hf_Click(object sender, System.EventArgs e)
		{
			Sub_Cancel();
		}

		private void zf_Click(object sender, System.EventArgs e)
		{
			Sub_Cancelltion();
		}

		private void zc_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCancelltion();
		}

		private void tc_Click(object sender, System.EventArgs e)
		{
			// Closing triggers FormClosing, which saves the column layout.
			Close();
		}
		#endregion

		#region 辅助函数
		private void Pro_DesignBlueRequestBill_Resize(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Draws a 1-pixel gray line along the bottom edge of each audit label on panel2. For
		/// txtHMaker at (71,13) with size 98x15, the line runs from (71,28) to (169,28).
		/// </summary>
		private void Pro_DesignBlueRequestBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics oGP=panel2.CreateGraphics();
			Pen oPen=new Pen(Color.Gray);
			oPen.Width=(float)1.0;
			oGP.DrawLine(oPen,new Point(txtHMaker.Left,txtHMaker.Top+txtHMaker.Height),new Point(txtHMaker.Left+txtHMaker.Width,txtHMaker.Top+txtHMaker.Height));
			oGP.DrawLine(oPen,new Point(txtHMakeDate.Left,txtHMakeDate.Top+txtHMakeDate.Height),new Point(txtHMakeDate.Left+txtHMakeDate.Width,txtHMakeDate.Top+txtHMakeDate.Height));
			
			oGP.DrawLine(oPen,new Point(txtHChecker.Left,txtHChecker.Top+txtHChecker.Height),new Point(txtHChecker.Left+txtHChecker.Width,txtHChecker.Top+txtHChecker.Height));
			oGP.DrawLine(oPen,new Point(txtHCheckDate.Left,txtHCheckDate.Top+txtHCheckDate.Height),new Point(txtHCheckDate.Left+txtHCheckDate.Width,txtHCheckDate.Top+txtHCheckDate.Height));
			
			oGP.DrawLine(oPen,new Point(txtHCloseMan.Left,txtHCloseMan.Top+txtHCloseMan.Height),new Point(txtHCloseMan.Left+txtHCloseMan.Width,txtHCloseMan.Top+txtHCloseMan.Height));
			oGP.DrawLine(oPen,new Point(txtHCloseDate.Left,txtHCloseDate.Top+txtHCloseDate.Height),new Point(txtHCloseDate.Left+txtHCloseDate.Width,txtHCloseDate.Top+txtHCloseDate.Height));
			
			oGP.DrawLine(oPen,new Point(txtHDeleteMan.Left,txtHDeleteMan.Top+txtHDeleteMan.Height),new Point(txtHDeleteMan.Left+txtHDeleteMan.Width,txtHDeleteMan.Top+txtHDeleteMan.Height));
			oGP.DrawLine(oPen,new Point(txtHDeleteDate.Left,txtHDeleteDate.Top+txtHDeleteDate.Height),new Point(txtHDeleteDate.Left+txtHDeleteDate.Width,txtHDeleteDate.Top+txtHDeleteDate.Height));
			
			oGP.DrawLine(oPen,new Point(txtHUpDater.Left,txtHUpDater.Top+txtHUpDater.Height),new Point(txtHUpDater.Left+txtHUpDater.Width,txtHUpDater.Top+txtHUpDater.Height));
			oGP.DrawLine(oPen,new Point(txtHUpDateDate.Left,txtHUpDateDate.Top+txtHUpDateDate.Height),new Point(txtHUpDateDate.Left+txtHUpDateDate.Width,txtHUpDateDate.Top+txtHUpDateDate.Height));

		}

		private void Sub_ControlLocation()
		{
		}
		#endregion

		#region 私有过程
		/// <summary>
		/// Only prepares defaults and binds the sum grid here; loading or creating the bill is left
		/// to the first timer1 tick.
		/// </summary>
		private void Pro_DesignBlueRequestBill_Load(object sender, System.EventArgs e)
		{
			dtpHDate.Value=System.DateTime.Today;
			// Index 1 is HSnoCol, the serial-number column.
			oSumGrid.NoCol=1;
			oSumGrid.ogrdMain=grdMain;
			oSumGrid.oGridsum=grdSum;
			this.Text=ModCaption;
			lblCaption.Text=ModCaption;
		}

		/// <summary>
		/// Enables or disables the whole gbUp box, which also holds grdMain, and colors the grid
		/// for edit or view.
		/// </summary>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			if (TextEnabled)
			{
				this.gbUp.Enabled=true;
				grdMain.BackColor=ClsPub.EditColor;
			}
			else
			{
				this.gbUp.Enabled=false;
				grdMain.BackColor=ClsPub.ViewColor;
			}
		}

		/// <summary>
		/// Keeps every header field and grid line currently shown, then switches to Add mode with a
		/// new bill number and blank audit fields. Because Sub_SaveBill copies HInterID only in
		/// Edit mode, saving a copy inserts a new record instead of overwriting the source bill.
		/// </summary>
		private void Sub_CopyBill()
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Add;
			Sub_OperStatus();
			this.txtHBillNo.Text=ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,true);
			this.txtHBillNo.Enabled=true;
			this.txtHBillNo.Focus();
			txtHMaker.Text=ClsPub.CurUserName;
			// The make date comes from the server through ClsPub.GetServerDate, not from the local
			// clock.
			txtHMakeDate.Text=ClsPub.GetServerDate(-1);
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
		}
		#endregion

		private void fz_Click(object sender, System.EventArgs e)
		{
			Sub_CopyBill();
		}




		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so that the show or add below happens only once.
			timer1.Enabled=false;
			Sub_ControlLocation();
			if (BillStatus==ClsPub.Enum_BillStatus.Bill_Show)
			{
				Sub_ShowBill();
			}
			else
			{
				Sub_AddBill();
			}
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}






		private void Pro_DesignBlueRequestBill_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			BillStatus=ClsPub.Enum_BillStatus.Bill_Add;
			// Saves the grid column layout on every close, by this or any other route.
			Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
		}


		/// <summary>
		/// Order matters: Sub_OperStatus enables gbUp before the number is generated and focused,
		/// because txtHBillNo sits inside gbUp and cannot take focus while disabled. Sub_ClearBill
		/// runs after the mode switch, so the cleared form is already editable.
		/// </summary>
		private void Sub_AddBill()
		{
			BillNew=new DAL.ClsPro_DesignBlueRequestBill();
			BillOld=new DAL.ClsPro_DesignBlueRequestBill();
			BillStatus=ClsPub.Enum_BillStatus.Bill_Add;
			Sub_OperStatus();
			Sub_ClearBill();
			this.txtHBillNo.Text=ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,true);
			this.txtHBillNo.Enabled=true;
			this.txtHBillNo.Focus();

		}

		/// <summary>
		/// Sets every toolbar button for the current BillStatus. In Show mode it then narrows the
		/// choice by the audit labels: unchecked, checked and open, or closed. A void overrides all
		/// three, and the stamp assigned last (Deleted) wins. Add and Edit set identical states.
		/// </summary>
		public void Sub_OperStatus()
		{
			switch(BillStatus)
			{
					//操作状态窗口，
					#region 操作状态
				case ClsPub.Enum_BillStatus.Bill_Show:
					this.yl.Enabled=true;
					xz.Enabled=true;
					xg.Enabled=true;
					sc.Enabled=true;
					AddRow.Enabled=false;
					DelRow.Enabled=false;
					bc.Enabled=false;
					fq.Enabled=false;
					sz.Enabled=true;
					syz.Enabled=true;
					xyz.Enabled=true;
					mz.Enabled=true;
					tc.Enabled=true;
					fz.Enabled=true;
					// An empty checker allows check, edit and delete. A non-empty checker with an
					// empty close man allows uncheck and close. Anything else reaches the third
					// branch, where only restore stays enabled.
					if (txtHChecker.Text.Trim()=="")
					{
						sh.Enabled=true;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=false;
						xg.Enabled=true;
						sc.Enabled=true;
						this.pic1.Visible=false;
						pic1.Image=null;

					}
					else if (txtHCloseMan.Text.Trim()=="" && txtHChecker.Text.Trim()!="")
					{
						sh.Enabled=false;
						qsh.Enabled=true;
						gb.Enabled=true;
						hf.Enabled=false;
						xg.Enabled=false;
						sc.Enabled=false;
						this.pic1.Visible=true;
						// The stamp images must exist under AppPath/Pic; Image.FromFile throws
						// when the file is missing.
						pic1.Image=Image.FromFile(ClsPub.AppPath+"/Pic/Checked.jpg");
					}
					else
					{
						sh.Enabled=false;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=true;
						xg.Enabled=false;
						sc.Enabled=false;
						this.pic1.Visible=true;
						pic1.Image=Image.FromFile(ClsPub.AppPath+"/Pic/Closed.jpg");
					}
					// Runs after the check and close branches so that a voided bill loses the
					// buttons they enabled. For example, a checked, closed and voided bill ends
					// with only the navigation buttons, fz, yl, xz, tc and zc enabled, and shows
					// Deleted.jpg.
					if (txtHDeleteMan.Text.Trim()=="")
					{
						zf.Enabled=true;
						zc.Enabled=false;
					}
					else
					{
						zf.Enabled=false;
						zc.Enabled=true;
						xg.Enabled=false;
						sc.Enabled=false;
						AddRow.Enabled=false;
						DelRow.Enabled=false;
						bc.Enabled=false;
						fq.Enabled=false;
						sh.Enabled=false;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=false;
						this.pic1.Visible=true;
						pic1.Image=Image.FromFile(ClsPub.AppPath+"/Pic/Deleted.jpg");
					}
					// In Show mode the header and grid are read-only, and the grid handlers stop
					// through grdStatus.
					Sub_LrtextStatus(false);
					this.grdStatus=false;
					break;
				// New and edited bills lock navigation, state changes and copy, and open the input
				// area.
				case ClsPub.Enum_BillStatus.Bill_Add:
					this.yl.Enabled=false;
					xz.Enabled=false;
					xg.Enabled=false;
					sc.Enabled=false;
					AddRow.Enabled=true;
					DelRow.Enabled=true;
					bc.Enabled=true;
					fq.Enabled=true;
					sh.Enabled=false;
					qsh.Enabled=false;
					gb.Enabled=false;
					hf.Enabled=false;
					zf.Enabled=false;
					zc.Enabled=false;
					sz.Enabled=false;
					syz.Enabled=false;
					xyz.Enabled=false;
					mz.Enabled=false;
					tc.Enabled=true;
					Sub_LrtextStatus(true);
					this.grdStatus=true;
					this.fz.Enabled=false;
					this.pic1.Visible=false;
					pic1.Image=null;
					break;
				case ClsPub.Enum_BillStatus.Bill_Edit:
					this.yl.Enabled=false;
					xz.Enabled=false;
					xg.Enabled=false;
					sc.Enabled=false;
					AddRow.Enabled=true;
					DelRow.Enabled=true;
					bc.Enabled=true;
					fq.Enabled=true;
					sh.Enabled=false;
					qsh.Enabled=false;
					gb.Enabled=false;
					hf.Enabled=false;
					zf.Enabled=false;
					zc.Enabled=false;
					sz.Enabled=false;
					syz.Enabled=false;
					xyz.Enabled=false;
					mz.Enabled=false;
					tc.Enabled=true;
					Sub_LrtextStatus(true);
					this.grdStatus=true;
					this.fz.Enabled=false;
					this.pic1.Visible=false;
					pic1.Image=null;
					break;
					#endregion
			}
		}
		/// <summary>
		/// Reloads BillOld by its HInterID and shows it: header, lookups, audit labels, lines, then
		/// the toolbar for its state.
		/// </summary>
		public void Sub_ShowBill()
		{
			DAL.ClsGy_Department_View oDepartment=new DAL.ClsGy_Department_View();
			DAL.ClsGy_Customer_View oCustomer=new DAL.ClsGy_Customer_View();
			DAL.ClsCrm_LinkManBill_View oLinkMan=new DAL.ClsCrm_LinkManBill_View();
			DAL.ClsGy_Employee_View oEmployee=new DAL.ClsGy_Employee_View();
			// When the reload fails, the data layer's message is shown and the form keeps whatever
			// it displayed before.
			if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
				return;
			}
			Sub_ClearBill();
			// Each lookup turns a stored id into a name and number. Tag is set before Text, so if
			// the name comes back empty, the TextChanged handler resets Tag to "0"; an id that is
			// not found leaves the text blank in the same way.
			if (oDepartment.GetInfoByID(BillOld.omodel.HDeptID))
			{
				txtHDeptID.Tag=oDepartment.omodel.HItemID.ToString();
				txtHDeptID.Text=oDepartment.omodel.HName;
				txtHDeptNumber.Text=oDepartment.omodel.HNumber;
			}
			else
			{
				txtHDeptID.Text="";
				txtHDeptNumber.Text="";
			}
			if (oCustomer.GetInfoByID(BillOld.omodel.HCusID))
			{
				txtHCusID.Tag=oCustomer.omodel.HItemID.ToString();
				txtHCusID.Text=oCustomer.omodel.HName;
				txtHCusNumber.Text=oCustomer.omodel.HNumber;
			}
			else
			{
				txtHCusID.Text="";
				txtHCusNumber.Text="";
			}
			if (oLinkMan.GetInfoByID(BillOld.omodel.HLinkManID))
			{
				txtHLinkManID.Tag=oLinkMan.omodel.HItemID.ToString();
				txtHLinkManID.Text=oLinkMan.omodel.HName;
			}
			else
			{
				txtHLinkManID.Text="";
			}
			if (oEmployee.GetInfoByID(BillOld.omodel.HEmpID))
			{
				txtHEmpID.Tag=oEmployee.omodel.HItemID.ToString();
				txtHEmpID.Text=oEmployee.omodel.HName;
				txtHEmpNumber.Text=oEmployee.omodel.HNumber;
			}
			else
			{
				txtHEmpID.Text="";
				txtHEmpNumber.Text="";
			}
			txtHBillNo.Text=BillOld.omodel.HBillNo;
			dtpHDate.Value=BillOld.omodel.HDate;
			dtpHTestDate.Value=BillOld.omodel.HTestDate;
			txtHLinkPhone.Text=BillOld.omodel.HLinkPhone;
			txtHAddress.Text=BillOld.omodel.HAddress;
			txtHDesignNote.Text=BillOld.omodel.HDesignNote;
			txtHRemark.Text=BillOld.omodel.HRemark;
			txtHMaker.Text=BillOld.omodel.HMaker;
			txtHMakeDate.Text=BillOld.omodel.HMakeDate;
			txtHChecker.Text=BillOld.omodel.HChecker;
			txtHCheckDate.Text=BillOld.omodel.HCheckDate;
			txtHCloseMan.Text=BillOld.omodel.HCloseMan;
			txtHCloseDate.Text=BillOld.omodel.HCloseDate;
			txtHDeleteMan.Text=BillOld.omodel.HDeleteMan;
			txtHDeleteDate.Text=BillOld.omodel.HDeleteDate;
			txtHUpDater.Text=BillOld.omodel.HUpDater;
			txtHUpDateDate.Text=BillOld.omodel.HUpDateDate;
			// Locked while rows are written and unlocked before the sums are refreshed.
			oSumGrid.Changelock=true;
			int n = 0;
			foreach (Model.ClsPro_DesignBlueRequestBillSub oSub in BillOld.DetailColl)
			{
				// A row is added whenever i reaches RowCount-1, so one spare row always stays
				// after the last line. For example, three lines in a one-row grid give four rows,
				// with serial numbers 1 to 3.
				int i = n++; if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
				grdMain.Rows[i].Cells[HSnoCol].Value=i+1;
				grdMain.Rows[i].Cells[HRemarkCol].Value=oSub.HRemark;
				grdMain.Rows[i].Cells[HSourceInterIDCol].Value=oSub.HSourceInterID;
				grdMain.Rows[i].Cells[HSourceEntryIDCol].Value=oSub.HSourceEntryID;
				grdMain.Rows[i].Cells[HSourceBillNoCol].Value=oSub.HSourceBillNo;
				grdMain.Rows[i].Cells[HSourceBillTypeCol].Value=oSub.HSourceBillType;
				grdMain.Rows[i].Cells[HRelationQtyCol].Value=oSub.HRelationQty;
				grdMain.Rows[i].Cells[HRelationMoneyCol].Value=oSub.HRelationMoney;
			}
			oSumGrid.Changelock=false;
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			// Called last because it reads the audit labels filled in just above.
			Sub_OperStatus();
		}
		#region 保存检查
		//保存前检查必填是否全部填上
		private bool Sub_AllowSave()
		{
			#region 表头
			#region 各个核心控件非零性检查
            // The checks run in a fixed order (department, customer, contact, manager), and only
            // the first missing one is reported. A Tag of "0" fails its check.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("申请部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }
			if (ClsPub.isLong(this.txtHEmpID.Tag)==0)
			{
				MessageBox.Show("负责人没有选择！","提示");
				return false;
			}
			#endregion
			#region 单据号重复性检查
			// Passes the trimmed number together with the current mode and BillOld's HInterID to
			// the data layer's duplicate check.
			if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,txtHBillNo.Text.Trim(),BillStatus,BillOld.omodel.HInterID))
			{
				MessageBox.Show("单据号重复！","提示");
				return false;
			}
			#endregion
			#endregion
			return true;
		}
		#endregion
		#region 保存单据
		private bool Sub_SaveBill()
		{
			Model.ClsPro_DesignBlueRequestBillSub oModelsub=new Model.ClsPro_DesignBlueRequestBillSub();
			BillNew=new DAL.ClsPro_DesignBlueRequestBill();
			// Moves focus off the input controls before they are read, so a cell or box still
			// being edited is left first.
			this.lblCaption.Focus();
			#region 保存前检查
			//保存前检查必填项
			if (!Sub_AllowSave())
			{
				return false;
			}
			#endregion
			#region 主单据构建
			// Only Edit mode carries the existing id over; Add and Copy leave it unset, so AddBill
			// creates a new record.
			if (this.BillStatus==ClsPub.Enum_BillStatus.Bill_Edit)
			{
				BillNew.omodel.HInterID=BillOld.omodel.HInterID;
			}
			// Year and period both come from the bill date; a date in March gives HPeriod 3.
			BillNew.omodel.HYear=dtpHDate.Value.Year;
			BillNew.omodel.HPeriod=dtpHDate.Value.Month;
			BillNew.omodel.HBillNo=txtHBillNo.Text.Trim();
			BillNew.omodel.HDate=dtpHDate.Value;
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = this.txtHDeptNumber.Text.Trim();
            BillNew.omodel.HTestDate = dtpHTestDate.Value;
            BillNew.omodel.HCusID = ClsPub.isLong(this.txtHCusID.Tag);
            BillNew.omodel.HCusNumber = this.txtHCusNumber.Text.Trim();
            BillNew.omodel.HLinkManID = ClsPub.isLong(this.txtHLinkManID.Tag);
            BillNew.omodel.HLinkPhone = this.txtHLinkPhone.Text.Trim();
            BillNew.omodel.HAddress = this.txtHAddress.Text.Trim();
			BillNew.omodel.HEmpID=ClsPub.isLong(this.txtHEmpID.Tag);
			BillNew.omodel.HEmpNumber=this.txtHEmpNumber.Text.Trim();
            BillNew.omodel.HDesignNote = this.txtHDesignNote.Text.Trim();
			BillNew.omodel.HRemark=txtHRemark.Text.Trim();
			// Empty rows are skipped, but HEntryID still follows the grid position. With lines in
			// rows 0 and 2 and row 1 empty, the entries saved are 1 and 3.
			for (int i=0;i<grdMain.RowCount;i++)
			{
				if (IsNullRow(i)) continue;
				oModelsub=new Model.ClsPro_DesignBlueRequestBillSub();
				oModelsub.HEntryID=i+1;
				oModelsub.HRemark=ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
				oModelsub.HSourceInterID=ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
				oModelsub.HSourceEntryID=ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
				oModelsub.HSourceBillNo=ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
				oModelsub.HSourceBillType=ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
				oModelsub.HRelationQty=ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
				oModelsub.HRelationMoney=ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
				BillNew.DetailColl.Add(oModelsub);
			}
			#endregion
			#region 单据存盘
			bool mark;
			if (BillStatus==ClsPub.Enum_BillStatus.Bill_Add)
			{
				mark=BillNew.AddBill(ref ClsPub.sExeReturnInfo);
			}
			else
			{
				mark=BillNew.ModifyBill(BillNew.omodel.HInterID,ref ClsPub.sExeReturnInfo);
			}
			#endregion
			#region 回传状态判断
			if (mark)
			{
				BillChange=true;
				MessageBox.Show("单据存盘完毕!单据号:"+txtHBillNo.Text.Trim(),"提示");
				if (BillStatus==ClsPub.Enum_BillStatus.Bill_Add)
				{
					BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
					// Relies on AddBill having stored the new id in BillNew.omodel. The saved bill
					// is then reloaded from the database and shown.
					BillOld.omodel.HInterID=BillNew.omodel.HInterID;
					Sub_ShowBill();
				}
				else if (BillStatus==ClsPub.Enum_BillStatus.Bill_Edit)
				{
					// After an edit, the screen keeps what was typed and BillOld is not reloaded.
					BillStatus=ClsPub.Enum_BillStatus.Bill_Show;
				}
                Sub_OperStatus();
				return true;
			}
			MessageBox.Show("保存失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			return false;
			#endregion
		}
		#endregion
		/// <summary>
		/// Sets up grdMain's nine columns and hides the tag column. The column indexes are then
		/// passed to initGridLast as strings: HRemarkCol gives "2" and HRelationQtyCol gives "7".
		/// </summary>
		private void initGrid()
		{

			grdMain.ColumnCount=9;
			Xt_BaseBillFun.initGridFst(grdMain,this.Name);

			grdMain.Columns[HSnoCol].HeaderText="序号";
			grdMain.Columns[HRemarkCol].HeaderText="备注";
			grdMain.Columns[HSourceInterIDCol].HeaderText="源单主内码";
			grdMain.Columns[HSourceBillNoCol].HeaderText="源单单号";
			grdMain.Columns[HSourceEntryIDCol].HeaderText="源单子内码";
			grdMain.Columns[HSourceBillTypeCol].HeaderText="源单类型";
			grdMain.Columns[HRelationQtyCol].HeaderText="关联数量";
			grdMain.Columns[HRelationMoneyCol].HeaderText="关联金额";

			grdMain.Columns[HTagCol].Visible=false;

			string	sRequsetHeaderText=HRemarkCol.ToString();

			string sRequestBodyText=HRelationQtyCol.ToString();
			//此行不修改
			Xt_BaseBillFun.initGridLast(sRequsetHeaderText,sRequestBodyText,oSumGrid);

		}
		private void RowCount(int sRow,int sTag)
		{
		}

		/// <summary>
		/// Accepts a cell outside the serial-number column by marking its row with "*" in the
		/// hidden tag column and clearing oSumGrid.EditStatus. A serial-number cell returns false
		/// without marking the row.
		/// </summary>
		public bool CheckGridCell(Pub_Class.Cell oCell)
		{
			int Row=oCell.Row;
			int Col=oCell.Col;
			//序号列不检查
			if (Col==HSnoCol) {return false;}
			grdMain.Rows[Row].Cells[HTagCol].Value="*";
			oSumGrid.EditStatus=false;
			return true;
		}

		private bool IsNullRow(int Row)
		{
			// Sub_SaveBill relies on this to skip rows that the shared helper reports as empty.
			return Xt_BaseBillFun.IsNullRow(Row,2,grdMain);

		}

		private bool CheckGridRow(int Row)
		{
			Pub_Class.Cell oCell=new Pub_Class.Cell();
			int j=0;
			for (j=0;j<this.grdMain.ColumnCount;j++)
			{
				oCell.Row=Row;
				oCell.Col=j;
			}
			return true;
		}


		private void Sub_GridKey(int sKeyCode,int sRow,int sCol,DataGridViewTextBoxEditingControl oEdit)
		{
			// Grid keys are ignored in Show mode; otherwise oSumGrid is flagged as editing before
			// the key is examined.
			if (grdStatus==false){return;}

			oSumGrid.EditStatus=true;

			switch(sKeyCode)
			{
				case 118: //F7
					switch(sCol)
					{
						case HSnoCol:
							break;
					}
					break;
				case 117: //F6 
					switch(sCol)
					{
						case HRemarkCol:
							break;
					}
					break;
			}
		}
		private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
		{

		}
		private void Sub_WriteInForm(DataTable oTable,int i)
		{
		}
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			int Col=grdMain.CurrentCell.ColumnIndex;
			// The edit is cancelled when Xt_BaseBillFun.AllowEdit returns true for the current
			// column, given grdStatus and oSumGrid.
			if (Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,Col)) {e.Cancel=true;}
		}

		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			RowCount(e.RowIndex,0);
			// Detaches the KeyDown handler hooked in EditingControlShowing and forgets the
			// control.
			if (EditingControl!=null)
			{
				EditingControl.KeyDown-=
					new KeyEventHandler(EditingControl_KeyDown);
				EditingControl=null;
			}
		}

		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (grdStatus==false){return;}
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			if (!(CheckGridRow(oSumGrid.OldCell.Row)))
			{
			}
		}

		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (grdMain.CurrentCell!=null)
			{
				// Only text-box editors are hooked; other editor types get no key handling.
				if (e.Control is DataGridViewTextBoxEditingControl)
				{
					EditingControl=(DataGridViewTextBoxEditingControl)e.Control;

					EditingControl.KeyDown+=
						new KeyEventHandler(this.EditingControl_KeyDown);
				}
			}
		}

		void EditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			Sub_GridKey(e.KeyValue,grdMain.CurrentRow.Index,
				grdMain.CurrentCell.ColumnIndex,EditingControl);
		}
		







		/// <summary>
		/// Realigns the sum grid under grdMain after a width change; the row-header and scroll
		/// handlers below do the same.
		/// </summary>
		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}



		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}

		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			oSumGrid.DisplayCurRow();
		}

		/// <summary>
		/// Lets the user choose a print template for this module. The report is built and previewed
		/// only when the picker returns Ok.
		/// </summary>
		private void yl_Click(object sender, System.EventArgs e)
		{
			BLL.Gy_OpenTmp frm=new BLL.Gy_OpenTmp();
			frm.sBillName=ModName;
			frm.sBillModel=ModCaption;;
			frm.ShowDialog();
			if (frm.OKTag==ClsPub.Enum_OKTag.Ok)
			{
				Sub_SetReport(frm.sOpenTmp);
				Report.PrintPreview(true);
			}
		}

		private void ReportBeforePostRecord()
		{
			// Header values are written by field name, so the template must define 单据号, 日期, 部门 and
			// 表头备注. The date is written with DateTime.ToString in the current culture.
			Report.FieldByName("单据号").AsString=txtHBillNo.Text;
			Report.FieldByName("日期").AsString=dtpHDate.Value.ToString();
			Report.FieldByName("部门").AsString=txtHDeptID.Text;
			Report.FieldByName("表头备注").AsString=txtHRemark.Text;
			//明细信息存储于grdprint表格中。
		}



		private void ReportFetchRecordByDataTable()
		{
			// Copies the detail lines from grdMain into the report through grdPrint, passing
			// HRemarkCol.
			BLL.Utility.FillRecordToReport(Report,this.grdMain,this.grdPrint,HRemarkCol);
		}

		/// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
		private void Sub_SetReport(string sOpenTmp)
		{
			// A new report object is created each time, so the two handlers are never attached
			// twice to the same report.
			Report=new GridppReport();
			Report.LoadFromFile(sOpenTmp);
			Report.BeforePostRecord+=ReportBeforePostRecord;
			Report.FetchRecord+=ReportFetchRecordByDataTable;
		}





		#region 组1辅助函数
		private void cmdHLinkManID_Click(object sender, System.EventArgs e)
		{
			// On a successful pick, the contact's name goes to Text and its id to Tag. Otherwise
			// the text is blanked, and the TextChanged handler takes care of the rest.
			DAL.ClsCrm_LinkManBill_View oClassView=new DAL.ClsCrm_LinkManBill_View();
			if (oClassView.RefreshView())
			{
                txtHLinkManID.Text = oClassView.oModel.HName;
                txtHLinkManID.Tag = oClassView.oModel.HItemID.ToString();
			}
			else
			{
				txtHLinkManID.Text="";
			}
		}

		private void txtHLinkManID_TextChanged(object sender, System.EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(txtHLinkManID);
		}

		#endregion

		private void cmdHManager_Click(object sender, System.EventArgs e)
		{
			// Fills the manager's name, id and number from the employee chooser, or blanks the
			// name and number when nothing is picked.
			DAL.ClsGy_Employee_View oClassView=new DAL.ClsGy_Employee_View();
			if (oClassView.RefreshView())
			{
                txtHEmpID.Text = oClassView.oModel.HName;
                txtHEmpID.Tag = oClassView.oModel.HItemID.ToString();
                txtHEmpNumber.Text = oClassView.oModel.HNumber;
			}
			else
			{
				txtHEmpID.Text="";
                txtHEmpNumber.Text = "";
			}
		}

		private void txtHManager_TextChanged(object sender, System.EventArgs e)
		{
			// Emptying the manager name resets Tag to "0" and clears the number, so Sub_AllowSave
			// then reports the manager as missing.
			if (txtHEmpID.Text.Trim()=="")
			{
				txtHEmpID.Tag="0";
                txtHEmpNumber.Text = "";
			}
		}

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same pattern for the department: name to Text, id to Tag, code to the read-only
            // number box.
            DAL.ClsGy_Department_View oClassView = new DAL.ClsGy_Department_View();
            if (oClassView.RefreshView())
            {
                txtHDeptID.Text = oClassView.oModel.HName;
                txtHDeptID.Tag = oClassView.oModel.HItemID.ToString();
                txtHDeptNumber.Text = oClassView.oModel.HNumber;
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // A blank department name resets the id and code, so a stale id cannot be saved after
            // the name is cleared.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // Same pattern for the customer: name to Text, id to Tag, code to the read-only number
            // box.
            DAL.ClsGy_Customer_View oClassView = new DAL.ClsGy_Customer_View();
            if (oClassView.RefreshView())
            {
                txtHCusID.Text = oClassView.oModel.HName;
                txtHCusID.Tag = oClassView.oModel.HItemID.ToString();
                txtHCusNumber.Text = oClassView.oModel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // A blank customer name resets the id to "0" and clears the customer code.
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
                txtHCusNumber.Text = "";
            }
        }


	}
}
