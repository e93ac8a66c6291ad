/*
 * Runs a window for entering and managing service bills. A bill has header fields in gbUp and
 * three detail grids, each paired with a summary grid through a ClsGridViewSum: materials and
 * parts in grdMain, maintenance items in grdMainThr, and employees in grdMainSec. BillOld is the
 * stored bill on screen and is reloaded by its HInterID through ShowBill. Each save rebuilds
 * BillNew from the controls and passes it to AddBill or ModifyBill. BillStatus drives
 * Sub_OperStatus, which decides which toolbar buttons and inputs are live; navigation, check,
 * close and void actions all finish by redisplaying through Sub_ShowBill. A one-shot timer does
 * the first display after Load, so an opener must set BillStatus and BillOld.omodel.HInterID
 * before that tick.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using SQLHelper;
using Pub_Class;
using DBUtility;
using BLL;
using DAL;
using Model;
using grproLib;
using ClsPub = Pub_Class.ClsPub;

namespace CRM
{
    public partial class Sec_ServiceBill : Form
    {
        #region '模块定义
        /// <summary>
        /// Built from scratch by Sub_AddBill and again at the start of every Sub_SaveBill, so it
        /// never carries data between saves. Outside saving, only its BillType (for new bill
        /// numbers) and IsExistBillNo are used.
        /// </summary>
        public ClsSec_ServiceBill BillNew = new ClsSec_ServiceBill();
        /// <summary>
        /// The bill currently shown. Its omodel.HInterID is the key that edit, delete, check, close
        /// and void all act on, and the navigation methods move it from bill to bill.
        /// </summary>
        public ClsSec_ServiceBill BillOld = new ClsSec_ServiceBill();
        /// <summary>
        /// Tied to grdMain and grdSum in Sec_ServiceBill_Load. The Xt_BaseBillFun row and summary
        /// helpers reach the grids through this object, so it must be bound before any of them run.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Same role as oSumGrid, for grdMainThr and grdSumThr.
        /// </summary>
        private ClsGridViewSum oSumGridThr = new ClsGridViewSum();
        /// <summary>
        /// Same role as oSumGrid, for grdMainSec and grdSumSec.
        /// </summary>
        private ClsGridViewSum oSumGridSec = new ClsGridViewSum();
        #region 'Sec_ServiceBill表头列定义
        /// <summary>
        /// Cell indexes for grdMain. initGrid sets ColumnCount to 39, so valid indexes are 0 to 38,
        /// and a new column needs the count raised as well. HTagCol is hidden and gets "*" on rows
        /// that are loaded or selected.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        /// <summary>
        /// A non-zero value in this column is what marks a grdMain row as real. Saving, the money
        /// total, IsNullRow and report filling all test it.
        /// </summary>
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
        /// <summary>
        /// A row's quantity must be above zero when saving, or the whole save stops at that row.
        /// </summary>
        public const short HQtyCol = 12;
        /// <summary>
        /// RowCount multiplies price by quantity into HMoneyCol whenever a grdMain cell finishes
        /// editing.
        /// </summary>
        public const short HPriceCol = 13;
        public const short HMoneyCol = 14;
        public const short HExpenseStatusIDCol = 15;
        public const short HExpenseStatusNumberCol = 16;
        public const short HExpenseStatusNameCol = 17;
        public const short HBarCodeCol = 18;
        public const short HBatchNoCol = 19;
        public const short HRelMoneyCol = 20;
        public const short HCloseManLCol = 21;
        public const short HRelationQtyLCol = 22;
        public const short HCloseTypeLCol = 23;
        public const short HQtyBackCol = 24;
        public const short HBackMaterIDCol = 25;
        public const short HBackMaterNumberCol =26;
        public const short HBackMaterNameCol = 27;
        public const short HBackBatchNoCol = 28;
        public const short HRemarkCol = 29;
        public const short HSourceInterIDCol = 30;
        public const short HSourceEntryIDCol = 31;
        public const short HSourceBillNoCol = 32;
        public const short HSourceBillTypeCol = 33;
        public const short HRelationQtyCol = 34;
        public const short HRelationMoneyCol = 35;
        public const short HCloseManCol = 36;
        public const short HEntryCloseDateCol = 37;
        public const short HCloseTypeCol = 38;
        
        /// <summary>
        /// Cell indexes for grdMainThr. initGridThr sets 15 columns (0 to 14). A row is saved only
        /// when ThrHMaintainIDCol holds a non-zero ID.
        /// </summary>
        public const short ThrHTagCol = 0;
        public const short ThrHSnoCol = 1;
        public const short ThrHMaintainIDCol = 2;
        public const short ThrHMaintainNumberCol = 3;
        public const short ThrHMaintainNameCol = 4;
        public const short ThrHRemarkCol = 5;
        public const short ThrHSourceInterIDCol = 6;
        public const short ThrHSourceEntryIDCol = 7;
        public const short ThrHSourceBillNoCol = 8;
        public const short ThrHSourceBillTypeCol = 9;
        public const short ThrHRelationQtyCol = 10;
        public const short ThrHRelationMoneyCol = 11;
        public const short ThrHCloseManCol = 12;
        public const short ThrHEntryCloseDateCol = 13;
        public const short ThrHCloseTypeCol = 14;

        /// <summary>
        /// Cell indexes for grdMainSec. initGridSec sets 18 columns (0 to 17). A row is saved only
        /// when SecHEmpIDCol holds a non-zero ID.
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
        public const short SecHSourceInterIDCol = 9;
        public const short SecHSourceEntryIDCol = 10;
        public const short SecHSourceBillNoCol = 11;
        public const short SecHSourceBillTypeCol = 12;
        public const short SecHRelationQtyCol = 13;
        public const short SecHRelationMoneyCol = 14;
        public const short SecHCloseManCol = 15;
        public const short SecHEntryCloseDateCol = 16;
        public const short SecHCloseTypeCol = 17;
        #endregion '模块定义

        #region '模块常量
        /// <summary>
        /// Passed with ModCaption to Gy_OpenTmp so the print dialogs list templates for this bill.
        /// ModCaption also becomes the window title and heading in Sec_ServiceBill_Load.
        /// </summary>
        public const string ModName = "3001";
        public const string ModCaption = "服务单";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log before edit, delete, check, close and void
        /// actions.
        /// </summary>
        public const string ModRightName = "Sec_ServiceBill";
        /// <summary>
        /// Sub_EditBill checks this right before switching to modify mode.
        /// </summary>
        public const string ModRightNameEdit = "Sec_ServiceBill_Edit";
        /// <summary>
        /// Checked by both Sub_CheckBill and Sub_AbandonCheck.
        /// </summary>
        public const string ModRightNameCheck = "Sec_ServiceBill_Check";
        /// <summary>
        /// Checked by both Sub_CloseBill and Sub_Cancel, so one right covers closing and reopening.
        /// </summary>
        public const string ModRightNameClose = "Sec_ServiceBill_Close";
        /// <summary>
        /// Checked by Sub_Cancelltion and Sub_AbandonCancelltion.
        /// </summary>
        public const string ModRightNameDelete = "Sec_ServiceBill_Delete";
        public const string ModRightNameMoney = "Sec_ServiceBill_Money";
        public const string ModRightNameQty = "Sec_ServiceBill_Qty";
        #endregion

        #region '定义控件
        private System.ComponentModel.IContainer components;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripButton xg;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton fq;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private ToolStripSeparator toolStripSeparator6;
        private Label lblCaption;
        private Panel P1;
        private Panel panel2;
        private Label txtHMaker;
        private Label label8;
        private Label txtHUpDateDate;
        private Label label23;
        private Label txtHUpDater;
        private Label label21;
        private Label txtHCloseDate;
        private Label label19;
        private Label txtHCloseMan;
        private Label label17;
        private Label txtHCheckDate;
        private Label label15;
        private Label txtHChecker;
        private Label label13;
        private Label txtHMakeDate;
        private Label label11;
        private Label txtHDeleteDate;
        private Label label25;
        private Label txtHDeleteMan;
        private Label label27;
        private System.Windows.Forms.Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private GroupBox gbUp;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdPrint;
        private ToolStripButton @set;
        private ToolStripButton dy;
        private Button cmdHDeptID;
        private TextBox txtHAddress;
        private Label label6;
        private Label label5;
        private TextBox txtHLinkPhone;
        private Label label3;
        private TextBox txtHInnerBillNo;
        private Label label22;
        private TextBox txtHRemark;
        private Label label20;
        private Button cmdHCusID;
        private Label label18;
        private TextBox txtHCusID;
        private Label label1;
        private Button cmdHEmpID;
        private TextBox txtHEmpID;
        private Label label14;
        private DateTimePicker dtpHDate;
        private Label label9;
        private TextBox txtHExplanation;
        private Label label7;
        private Label label2;
        private TextBox txtHBillNo;
        private Label label4;
        private TextBox txtHDeptID;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private TabPage tabPage2;
        private DataGridView grdMainSec;
        private DataGridView grdSumSec;
        private ToolStripDropDownButton qt;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 反关闭ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 审核ToolStripMenuItem;
        private ToolStripMenuItem 反审核ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 作废ToolStripMenuItem;
        private ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private Button cmdHMangerID;
        private Label label10;
        private TextBox txtHMangerID;
        private Button cmdHSecTypeID;
        private TextBox txtHSecTypeID;
        private Label label12;
        private Button cmdHSSID;
        private Label label16;
        private TextBox txtHSSID;
        private Button cmdHUnitID;
        private Label label26;
        private TextBox txtHUnitID;
        private Button cmdHMaterID;
        private Label label24;
        private TextBox txtHMaterID;
        private Button cmdHRepairTypeID;
        private Label label30;
        private TextBox txtHRepairTypeID;
        private Button cmdHEvaluateStatusID;
        private Label label29;
        private TextBox txtHEvaluateStatusID;
        private Button cmdHWorkCompID;
        private Label label28;
        private TextBox txtHWorkCompID;
        private Label txtHCheckDate2;
        private Label label34;
        private Label txtHChecker2;
        private Label label32;
        private TextBox txtHCusAdvice;
        private Label label45;
        private TextBox txtHServiceType;
        private Label label44;
        private TextBox txtHXCBY;
        private Label label43;
        private TextBox txtHRebate;
        private Label label42;
        private TextBox txtHRelMoney;
        private Label label41;
        private TextBox txtHName;
        private Label label40;
        private TextBox txtHSumMoney;
        private Label label39;
        private TextBox txtHTemperature;
        private Label label38;
        private TextBox txtHFrequency;
        private Label label37;
        private TextBox txtHExhaust;
        private Label label36;
        private TextBox txtHEveExpense;
        private Label label35;
        private TextBox txtHSecTimes;
        private Label label33;
        private TextBox txtHRunTimes;
        private Label label31;
        private CheckBox chkHDLZS;
        private TabPage tabPage3;
        private DataGridView grdMainThr;
        private DataGridView grdSumThr;
        private TextBox txtHFax;
        private TextBox txtHBarCode;
        #endregion
        #endregion

        #region '窗体控件
        /// <summary>
        /// Set to true after a save, a delete attempt, or a check, close or void action reaches the
        /// data layer. It is public, so the code that opened the form can read it after the form
        /// closes.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// bmsNormal while a stored bill is shown; bmsAdd or bmsModify while editing.
        /// Sub_OperStatus, Sub_SaveBill and timer1_Tick all branch on it, so set it before calling
        /// them.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only in add and modify mode, as set by Sub_OperStatus. The key handlers and
        /// CellLeave handlers return at once when it is false, and grdMain_CellBeginEdit passes it
        /// to AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// One shared field for all three grids. Each EditingControlShowing handler stores the text
        /// editor and attaches that grid's KeyDown handler. The matching CellEndEdit detaches it
        /// and sets the field to null, so handlers do not pile up on the editor control that
        /// DataGridView reuses.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt by Sub_SetReport on every preview or print, so each run gets a fresh report
        /// object with its own event handlers.
        /// </summary>
        private GridppReport Report;
        #endregion

        #region "窗体初始化"
        /// <summary>
        /// Only builds the controls. Data is filled in later by timer1_Tick, after Load has bound
        /// the summary grids.
        /// </summary>
        public Sec_ServiceBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the events. Toolbar buttons and menu items
        /// go to their click handlers, the three detail grids to their scroll, edit and resize
        /// handlers, and txtHAddress and txtHLinkPhone TextChanged go to handlers that recompute
        /// the money total. timer1 starts enabled at the WinForms default interval of 100 ms, so
        /// its first tick performs the initial display.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sec_ServiceBill));
            this.Tool = new ToolStrip();
            this.@set = new ToolStripButton();
            this.dy = new ToolStripButton();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xz = new ToolStripButton();
            this.xg = new ToolStripButton();
            this.sc = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.AddRow = new ToolStripButton();
            this.DelRow = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bc = new ToolStripButton();
            this.fq = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.sh = new ToolStripButton();
            this.qsh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.sz = new ToolStripButton();
            this.syz = new ToolStripButton();
            this.xyz = new ToolStripButton();
            this.mz = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.fz = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.qt = new ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.审核ToolStripMenuItem = new ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.作废ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.lblCaption = new Label();
            this.P1 = new Panel();
            this.pic1 = new PictureBox();
            this.gbUp = new GroupBox();
            this.chkHDLZS = new CheckBox();
            this.txtHCusAdvice = new TextBox();
            this.label45 = new Label();
            this.txtHServiceType = new TextBox();
            this.label44 = new Label();
            this.txtHXCBY = new TextBox();
            this.label43 = new Label();
            this.txtHRebate = new TextBox();
            this.label42 = new Label();
            this.txtHRelMoney = new TextBox();
            this.label41 = new Label();
            this.txtHName = new TextBox();
            this.label40 = new Label();
            this.txtHSumMoney = new TextBox();
            this.label39 = new Label();
            this.txtHTemperature = new TextBox();
            this.label38 = new Label();
            this.txtHFrequency = new TextBox();
            this.label37 = new Label();
            this.txtHExhaust = new TextBox();
            this.label36 = new Label();
            this.txtHEveExpense = new TextBox();
            this.label35 = new Label();
            this.txtHSecTimes = new TextBox();
            this.label33 = new Label();
            this.txtHRunTimes = new TextBox();
            this.label31 = new Label();
            this.cmdHRepairTypeID = new Button();
            this.label30 = new Label();
            this.txtHRepairTypeID = new TextBox();
            this.cmdHEvaluateStatusID = new Button();
            this.label29 = new Label();
            this.txtHEvaluateStatusID = new TextBox();
            this.cmdHWorkCompID = new Button();
            this.label28 = new Label();
            this.txtHWorkCompID = new TextBox();
            this.cmdHUnitID = new Button();
            this.label26 = new Label();
            this.txtHUnitID = new TextBox();
            this.cmdHMaterID = new Button();
            this.label24 = new Label();
            this.txtHMaterID = new TextBox();
            this.cmdHSSID = new Button();
            this.label16 = new Label();
            this.txtHSSID = new TextBox();
            this.cmdHSecTypeID = new Button();
            this.txtHDeptID = new TextBox();
            this.label4 = new Label();
            this.txtHSecTypeID = new TextBox();
            this.cmdHDeptID = new Button();
            this.label12 = new Label();
            this.cmdHMangerID = new Button();
            this.label10 = new Label();
            this.txtHMangerID = new TextBox();
            this.txtHAddress = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.txtHLinkPhone = new TextBox();
            this.label3 = new Label();
            this.txtHInnerBillNo = new TextBox();
            this.label22 = new Label();
            this.txtHRemark = new TextBox();
            this.label20 = new Label();
            this.cmdHCusID = new Button();
            this.label18 = new Label();
            this.txtHCusID = new TextBox();
            this.label1 = new Label();
            this.cmdHEmpID = new Button();
            this.txtHEmpID = new TextBox();
            this.label14 = new Label();
            this.dtpHDate = new DateTimePicker();
            this.label9 = new Label();
            this.txtHExplanation = new TextBox();
            this.label7 = new Label();
            this.label2 = new Label();
            this.txtHBillNo = new TextBox();
            this.panel2 = new Panel();
            this.txtHCheckDate2 = new Label();
            this.label34 = new Label();
            this.txtHChecker2 = new Label();
            this.label32 = new Label();
            this.txtHDeleteDate = new Label();
            this.label25 = new Label();
            this.txtHDeleteMan = new Label();
            this.label27 = new Label();
            this.txtHUpDateDate = new Label();
            this.label23 = new Label();
            this.txtHUpDater = new Label();
            this.label21 = new Label();
            this.txtHCloseDate = new Label();
            this.label19 = new Label();
            this.txtHCloseMan = new Label();
            this.label17 = new Label();
            this.txtHCheckDate = new Label();
            this.label15 = new Label();
            this.txtHChecker = new Label();
            this.label13 = new Label();
            this.txtHMakeDate = new Label();
            this.label11 = new Label();
            this.txtHMaker = new Label();
            this.label8 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.grdPrint = new DataGridView();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.grdMain = new DataGridView();
            this.grdSum = new DataGridView();
            this.tabPage3 = new TabPage();
            this.grdSumThr = new DataGridView();
            this.grdMainThr = new DataGridView();
            this.tabPage2 = new TabPage();
            this.grdMainSec = new DataGridView();
            this.grdSumSec = new DataGridView();
            this.txtHBarCode = new TextBox();
            this.txtHFax = new TextBox();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumThr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainThr)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSec)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(22, 22);
            this.Tool.Items.AddRange(new ToolStripItem[] {
            this.@set,
            this.dy,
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
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator6,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // set
            // 
            this.@set.AutoSize = false;
            this.@set.Image = ((Image)(resources.GetObject("set.Image")));
            this.@set.ImageAlign = ContentAlignment.BottomCenter;
            this.@set.ImageScaling = ToolStripItemImageScaling.None;
            this.@set.ImageTransparentColor = Color.White;
            this.@set.Name = "set";
            this.@set.Size = new Size(35, 47);
            this.@set.Text = "设置";
            this.@set.TextAlign = ContentAlignment.BottomCenter;
            this.@set.TextImageRelation = TextImageRelation.ImageAboveText;
            this.@set.Click += new EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Click += new EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Click += new EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = ContentAlignment.BottomCenter;
            this.xg.ImageScaling = ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xg.Click += new EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = ContentAlignment.BottomCenter;
            this.sc.ImageScaling = ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sc.Click += new EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddRow.Click += new EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DelRow.Click += new EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = ContentAlignment.BottomCenter;
            this.bc.ImageScaling = ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bc.Click += new EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = ContentAlignment.BottomCenter;
            this.fq.ImageScaling = ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fq.Click += new EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = ContentAlignment.BottomCenter;
            this.sh.ImageScaling = ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sh.Click += new EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.qsh.Click += new EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = ContentAlignment.BottomCenter;
            this.sz.ImageScaling = ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sz.Click += new EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = ContentAlignment.BottomCenter;
            this.syz.ImageScaling = ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.syz.Click += new EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xyz.Click += new EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = ContentAlignment.BottomCenter;
            this.mz.ImageScaling = ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mz.Click += new EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = ((Image)(resources.GetObject("fz.Image")));
            this.fz.ImageAlign = ContentAlignment.BottomCenter;
            this.fz.ImageScaling = ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fz.Click += new EventHandler(this.fz_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 50);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = ContentAlignment.BottomCenter;
            this.qt.ImageScaling = ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = ((Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = ((Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(89, 19);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // P1
            // 
            this.P1.BackColor = Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new Size(937, 384);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(78, 41);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = Color.Transparent;
            this.gbUp.Controls.Add(this.txtHFax);
            this.gbUp.Controls.Add(this.txtHBarCode);
            this.gbUp.Controls.Add(this.chkHDLZS);
            this.gbUp.Controls.Add(this.txtHCusAdvice);
            this.gbUp.Controls.Add(this.label45);
            this.gbUp.Controls.Add(this.txtHServiceType);
            this.gbUp.Controls.Add(this.label44);
            this.gbUp.Controls.Add(this.txtHXCBY);
            this.gbUp.Controls.Add(this.label43);
            this.gbUp.Controls.Add(this.txtHRebate);
            this.gbUp.Controls.Add(this.label42);
            this.gbUp.Controls.Add(this.txtHRelMoney);
            this.gbUp.Controls.Add(this.label41);
            this.gbUp.Controls.Add(this.txtHName);
            this.gbUp.Controls.Add(this.label40);
            this.gbUp.Controls.Add(this.txtHSumMoney);
            this.gbUp.Controls.Add(this.label39);
            this.gbUp.Controls.Add(this.txtHTemperature);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.txtHFrequency);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.txtHExhaust);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.txtHEveExpense);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.txtHSecTimes);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.txtHRunTimes);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.cmdHRepairTypeID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHRepairTypeID);
            this.gbUp.Controls.Add(this.cmdHEvaluateStatusID);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHEvaluateStatusID);
            this.gbUp.Controls.Add(this.cmdHWorkCompID);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHWorkCompID);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.cmdHSSID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHSSID);
            this.gbUp.Controls.Add(this.cmdHSecTypeID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecTypeID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.cmdHMangerID);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHMangerID);
            this.gbUp.Controls.Add(this.txtHAddress);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHLinkPhone);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Location = new Point(14, 34);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new Size(892, 344);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // chkHDLZS
            // 
            this.chkHDLZS.AutoSize = true;
            this.chkHDLZS.Location = new Point(679, 293);
            this.chkHDLZS.Name = "chkHDLZS";
            this.chkHDLZS.Size = new Size(72, 16);
            this.chkHDLZS.TabIndex = 148;
            this.chkHDLZS.Text = "大力赠送";
            this.chkHDLZS.UseVisualStyleBackColor = true;
            // 
            // txtHCusAdvice
            // 
            this.txtHCusAdvice.ImeMode = ImeMode.NoControl;
            this.txtHCusAdvice.Location = new Point(100, 261);
            this.txtHCusAdvice.Name = "txtHCusAdvice";
            this.txtHCusAdvice.Size = new Size(184, 21);
            this.txtHCusAdvice.TabIndex = 147;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = Color.Black;
            this.label45.Location = new Point(32, 266);
            this.label45.Name = "label45";
            this.label45.Size = new Size(53, 12);
            this.label45.TabIndex = 146;
            this.label45.Text = "客户建议";
            // 
            // txtHServiceType
            // 
            this.txtHServiceType.ImeMode = ImeMode.NoControl;
            this.txtHServiceType.Location = new Point(679, 237);
            this.txtHServiceType.Name = "txtHServiceType";
            this.txtHServiceType.Size = new Size(184, 21);
            this.txtHServiceType.TabIndex = 145;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(603, 241);
            this.label44.Name = "label44";
            this.label44.Size = new Size(53, 12);
            this.label44.TabIndex = 144;
            this.label44.Text = "服务范围";
            // 
            // txtHXCBY
            // 
            this.txtHXCBY.ImeMode = ImeMode.NoControl;
            this.txtHXCBY.Location = new Point(396, 237);
            this.txtHXCBY.Name = "txtHXCBY";
            this.txtHXCBY.Size = new Size(184, 21);
            this.txtHXCBY.TabIndex = 143;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = Color.Black;
            this.label43.Location = new Point(313, 241);
            this.label43.Name = "label43";
            this.label43.Size = new Size(77, 12);
            this.label43.TabIndex = 142;
            this.label43.Text = "下次保养时间";
            // 
            // txtHRebate
            // 
            this.txtHRebate.ImeMode = ImeMode.NoControl;
            this.txtHRebate.Location = new Point(679, 210);
            this.txtHRebate.Name = "txtHRebate";
            this.txtHRebate.Size = new Size(184, 21);
            this.txtHRebate.TabIndex = 141;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = Color.Black;
            this.label42.Location = new Point(603, 214);
            this.label42.Name = "label42";
            this.label42.Size = new Size(65, 12);
            this.label42.TabIndex = 140;
            this.label42.Text = "整单折扣率";
            // 
            // txtHRelMoney
            // 
            this.txtHRelMoney.ImeMode = ImeMode.NoControl;
            this.txtHRelMoney.Location = new Point(396, 210);
            this.txtHRelMoney.Name = "txtHRelMoney";
            this.txtHRelMoney.Size = new Size(184, 21);
            this.txtHRelMoney.TabIndex = 139;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = Color.Black;
            this.label41.Location = new Point(320, 214);
            this.label41.Name = "label41";
            this.label41.Size = new Size(65, 12);
            this.label41.TabIndex = 138;
            this.label41.Text = "折扣后金额";
            // 
            // txtHName
            // 
            this.txtHName.ImeMode = ImeMode.NoControl;
            this.txtHName.Location = new Point(100, 237);
            this.txtHName.Name = "txtHName";
            this.txtHName.Size = new Size(184, 21);
            this.txtHName.TabIndex = 139;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = Color.Black;
            this.label40.Location = new Point(32, 240);
            this.label40.Name = "label40";
            this.label40.Size = new Size(53, 12);
            this.label40.TabIndex = 138;
            this.label40.Text = "公    司";
            // 
            // txtHSumMoney
            // 
            this.txtHSumMoney.ImeMode = ImeMode.NoControl;
            this.txtHSumMoney.Location = new Point(100, 210);
            this.txtHSumMoney.Name = "txtHSumMoney";
            this.txtHSumMoney.Size = new Size(184, 21);
            this.txtHSumMoney.TabIndex = 137;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = Color.Black;
            this.label39.Location = new Point(32, 213);
            this.label39.Name = "label39";
            this.label39.Size = new Size(53, 12);
            this.label39.TabIndex = 136;
            this.label39.Text = "总 金 额";
            // 
            // txtHTemperature
            // 
            this.txtHTemperature.ImeMode = ImeMode.NoControl;
            this.txtHTemperature.Location = new Point(679, 183);
            this.txtHTemperature.Name = "txtHTemperature";
            this.txtHTemperature.Size = new Size(184, 21);
            this.txtHTemperature.TabIndex = 135;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = Color.Black;
            this.label38.Location = new Point(603, 187);
            this.label38.Name = "label38";
            this.label38.Size = new Size(53, 12);
            this.label38.TabIndex = 134;
            this.label38.Text = "温    度";
            // 
            // txtHFrequency
            // 
            this.txtHFrequency.ImeMode = ImeMode.NoControl;
            this.txtHFrequency.Location = new Point(396, 183);
            this.txtHFrequency.Name = "txtHFrequency";
            this.txtHFrequency.Size = new Size(184, 21);
            this.txtHFrequency.TabIndex = 133;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = Color.Black;
            this.label37.Location = new Point(320, 187);
            this.label37.Name = "label37";
            this.label37.Size = new Size(53, 12);
            this.label37.TabIndex = 132;
            this.label37.Text = "频    率";
            // 
            // txtHExhaust
            // 
            this.txtHExhaust.ImeMode = ImeMode.NoControl;
            this.txtHExhaust.Location = new Point(100, 183);
            this.txtHExhaust.Name = "txtHExhaust";
            this.txtHExhaust.Size = new Size(184, 21);
            this.txtHExhaust.TabIndex = 131;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = Color.Black;
            this.label36.Location = new Point(32, 186);
            this.label36.Name = "label36";
            this.label36.Size = new Size(53, 12);
            this.label36.TabIndex = 130;
            this.label36.Text = "排气压力";
            // 
            // txtHEveExpense
            // 
            this.txtHEveExpense.ImeMode = ImeMode.NoControl;
            this.txtHEveExpense.Location = new Point(679, 156);
            this.txtHEveExpense.Name = "txtHEveExpense";
            this.txtHEveExpense.Size = new Size(184, 21);
            this.txtHEveExpense.TabIndex = 129;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = Color.Black;
            this.label35.Location = new Point(603, 160);
            this.label35.Name = "label35";
            this.label35.Size = new Size(53, 12);
            this.label35.TabIndex = 128;
            this.label35.Text = "差旅费用";
            // 
            // txtHSecTimes
            // 
            this.txtHSecTimes.ImeMode = ImeMode.NoControl;
            this.txtHSecTimes.Location = new Point(396, 156);
            this.txtHSecTimes.Name = "txtHSecTimes";
            this.txtHSecTimes.Size = new Size(184, 21);
            this.txtHSecTimes.TabIndex = 127;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Black;
            this.label33.Location = new Point(320, 160);
            this.label33.Name = "label33";
            this.label33.Size = new Size(53, 12);
            this.label33.TabIndex = 126;
            this.label33.Text = "服务时间";
            // 
            // txtHRunTimes
            // 
            this.txtHRunTimes.ImeMode = ImeMode.NoControl;
            this.txtHRunTimes.Location = new Point(100, 156);
            this.txtHRunTimes.Name = "txtHRunTimes";
            this.txtHRunTimes.Size = new Size(184, 21);
            this.txtHRunTimes.TabIndex = 125;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = Color.Black;
            this.label31.Location = new Point(32, 159);
            this.label31.Name = "label31";
            this.label31.Size = new Size(53, 12);
            this.label31.TabIndex = 124;
            this.label31.Text = "运行时间";
            // 
            // cmdHRepairTypeID
            // 
            this.cmdHRepairTypeID.BackColor = Color.Transparent;
            this.cmdHRepairTypeID.Image = ((Image)(resources.GetObject("cmdHRepairTypeID.Image")));
            this.cmdHRepairTypeID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHRepairTypeID.Location = new Point(267, 102);
            this.cmdHRepairTypeID.Name = "cmdHRepairTypeID";
            this.cmdHRepairTypeID.Size = new Size(22, 22);
            this.cmdHRepairTypeID.TabIndex = 123;
            this.cmdHRepairTypeID.UseVisualStyleBackColor = false;
            this.cmdHRepairTypeID.Click += new EventHandler(this.cmdHRepairTypeID_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = Color.Black;
            this.label30.Location = new Point(32, 107);
            this.label30.Name = "label30";
            this.label30.Size = new Size(53, 12);
            this.label30.TabIndex = 121;
            this.label30.Text = "维修方式";
            // 
            // txtHRepairTypeID
            // 
            this.txtHRepairTypeID.BackColor = Color.Beige;
            this.txtHRepairTypeID.ImeMode = ImeMode.NoControl;
            this.txtHRepairTypeID.Location = new Point(100, 102);
            this.txtHRepairTypeID.Name = "txtHRepairTypeID";
            this.txtHRepairTypeID.Size = new Size(166, 21);
            this.txtHRepairTypeID.TabIndex = 122;
            this.txtHRepairTypeID.Tag = "0";
            // 
            // cmdHEvaluateStatusID
            // 
            this.cmdHEvaluateStatusID.BackColor = Color.Transparent;
            this.cmdHEvaluateStatusID.Image = ((Image)(resources.GetObject("cmdHEvaluateStatusID.Image")));
            this.cmdHEvaluateStatusID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEvaluateStatusID.Location = new Point(844, 102);
            this.cmdHEvaluateStatusID.Name = "cmdHEvaluateStatusID";
            this.cmdHEvaluateStatusID.Size = new Size(22, 22);
            this.cmdHEvaluateStatusID.TabIndex = 120;
            this.cmdHEvaluateStatusID.UseVisualStyleBackColor = false;
            this.cmdHEvaluateStatusID.Click += new EventHandler(this.cmdHEvaluateStatusID_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.Black;
            this.label29.Location = new Point(603, 107);
            this.label29.Name = "label29";
            this.label29.Size = new Size(53, 12);
            this.label29.TabIndex = 118;
            this.label29.Text = "客户评价";
            // 
            // txtHEvaluateStatusID
            // 
            this.txtHEvaluateStatusID.BackColor = Color.Beige;
            this.txtHEvaluateStatusID.ImeMode = ImeMode.NoControl;
            this.txtHEvaluateStatusID.Location = new Point(679, 102);
            this.txtHEvaluateStatusID.Name = "txtHEvaluateStatusID";
            this.txtHEvaluateStatusID.Size = new Size(166, 21);
            this.txtHEvaluateStatusID.TabIndex = 119;
            this.txtHEvaluateStatusID.Tag = "0";
            // 
            // cmdHWorkCompID
            // 
            this.cmdHWorkCompID.BackColor = Color.Transparent;
            this.cmdHWorkCompID.Image = ((Image)(resources.GetObject("cmdHWorkCompID.Image")));
            this.cmdHWorkCompID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHWorkCompID.Location = new Point(844, 75);
            this.cmdHWorkCompID.Name = "cmdHWorkCompID";
            this.cmdHWorkCompID.Size = new Size(22, 22);
            this.cmdHWorkCompID.TabIndex = 117;
            this.cmdHWorkCompID.UseVisualStyleBackColor = false;
            this.cmdHWorkCompID.Click += new EventHandler(this.cmdHWorkCompID_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(603, 80);
            this.label28.Name = "label28";
            this.label28.Size = new Size(53, 12);
            this.label28.TabIndex = 115;
            this.label28.Text = "经 办 商";
            // 
            // txtHWorkCompID
            // 
            this.txtHWorkCompID.BackColor = Color.Beige;
            this.txtHWorkCompID.ImeMode = ImeMode.NoControl;
            this.txtHWorkCompID.Location = new Point(679, 75);
            this.txtHWorkCompID.Name = "txtHWorkCompID";
            this.txtHWorkCompID.Size = new Size(166, 21);
            this.txtHWorkCompID.TabIndex = 116;
            this.txtHWorkCompID.Tag = "0";
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = Color.Transparent;
            this.cmdHUnitID.Image = ((Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new Point(843, 48);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new Size(22, 22);
            this.cmdHUnitID.TabIndex = 114;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new EventHandler(this.cmdHUnitID_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new Point(603, 53);
            this.label26.Name = "label26";
            this.label26.Size = new Size(53, 12);
            this.label26.TabIndex = 112;
            this.label26.Text = "计量单位";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = Color.Beige;
            this.txtHUnitID.ImeMode = ImeMode.NoControl;
            this.txtHUnitID.Location = new Point(679, 48);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new Size(166, 21);
            this.txtHUnitID.TabIndex = 113;
            this.txtHUnitID.Tag = "0";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = Color.Transparent;
            this.cmdHMaterID.Image = ((Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new Point(564, 48);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new Size(22, 22);
            this.cmdHMaterID.TabIndex = 111;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new EventHandler(this.cmdHMaterID_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(320, 51);
            this.label24.Name = "label24";
            this.label24.Size = new Size(53, 12);
            this.label24.TabIndex = 109;
            this.label24.Text = "物    料";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = Color.Beige;
            this.txtHMaterID.ImeMode = ImeMode.NoControl;
            this.txtHMaterID.Location = new Point(396, 48);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new Size(166, 21);
            this.txtHMaterID.TabIndex = 110;
            this.txtHMaterID.Tag = "0";
            // 
            // cmdHSSID
            // 
            this.cmdHSSID.BackColor = Color.Transparent;
            this.cmdHSSID.Image = ((Image)(resources.GetObject("cmdHSSID.Image")));
            this.cmdHSSID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSSID.Location = new Point(564, 100);
            this.cmdHSSID.Name = "cmdHSSID";
            this.cmdHSSID.Size = new Size(22, 22);
            this.cmdHSSID.TabIndex = 103;
            this.cmdHSSID.UseVisualStyleBackColor = false;
            this.cmdHSSID.Click += new EventHandler(this.cmdHSSID_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(320, 105);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 101;
            this.label16.Text = "结算方式";
            // 
            // txtHSSID
            // 
            this.txtHSSID.BackColor = Color.Beige;
            this.txtHSSID.ImeMode = ImeMode.NoControl;
            this.txtHSSID.Location = new Point(396, 102);
            this.txtHSSID.Name = "txtHSSID";
            this.txtHSSID.Size = new Size(166, 21);
            this.txtHSSID.TabIndex = 102;
            this.txtHSSID.Tag = "0";
            // 
            // cmdHSecTypeID
            // 
            this.cmdHSecTypeID.Image = ((Image)(resources.GetObject("cmdHSecTypeID.Image")));
            this.cmdHSecTypeID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSecTypeID.Location = new Point(563, 73);
            this.cmdHSecTypeID.Name = "cmdHSecTypeID";
            this.cmdHSecTypeID.Size = new Size(22, 22);
            this.cmdHSecTypeID.TabIndex = 100;
            this.cmdHSecTypeID.UseVisualStyleBackColor = true;
            this.cmdHSecTypeID.Click += new EventHandler(this.cmdHSecTypeID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = Color.Beige;
            this.txtHDeptID.ImeMode = ImeMode.NoControl;
            this.txtHDeptID.Location = new Point(679, 129);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new Size(166, 21);
            this.txtHDeptID.TabIndex = 69;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(603, 134);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 68;
            this.label4.Text = "部    门";
            // 
            // txtHSecTypeID
            // 
            this.txtHSecTypeID.ImeMode = ImeMode.NoControl;
            this.txtHSecTypeID.Location = new Point(396, 75);
            this.txtHSecTypeID.Name = "txtHSecTypeID";
            this.txtHSecTypeID.Size = new Size(166, 21);
            this.txtHSecTypeID.TabIndex = 99;
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = Color.Transparent;
            this.cmdHDeptID.Image = ((Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new Point(844, 128);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new Size(22, 22);
            this.cmdHDeptID.TabIndex = 94;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(320, 79);
            this.label12.Name = "label12";
            this.label12.Size = new Size(53, 12);
            this.label12.TabIndex = 98;
            this.label12.Text = "服务类型";
            // 
            // cmdHMangerID
            // 
            this.cmdHMangerID.BackColor = Color.Transparent;
            this.cmdHMangerID.Image = ((Image)(resources.GetObject("cmdHMangerID.Image")));
            this.cmdHMangerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHMangerID.Location = new Point(564, 128);
            this.cmdHMangerID.Name = "cmdHMangerID";
            this.cmdHMangerID.Size = new Size(22, 22);
            this.cmdHMangerID.TabIndex = 97;
            this.cmdHMangerID.UseVisualStyleBackColor = false;
            this.cmdHMangerID.Click += new EventHandler(this.cmdHMangerID_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(320, 134);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 95;
            this.label10.Text = "主    管";
            // 
            // txtHMangerID
            // 
            this.txtHMangerID.BackColor = Color.Beige;
            this.txtHMangerID.ImeMode = ImeMode.NoControl;
            this.txtHMangerID.Location = new Point(396, 129);
            this.txtHMangerID.Name = "txtHMangerID";
            this.txtHMangerID.Size = new Size(166, 21);
            this.txtHMangerID.TabIndex = 96;
            this.txtHMangerID.Tag = "0";
            // 
            // txtHAddress
            // 
            this.txtHAddress.ImeMode = ImeMode.NoControl;
            this.txtHAddress.Location = new Point(396, 263);
            this.txtHAddress.Name = "txtHAddress";
            this.txtHAddress.Size = new Size(184, 21);
            this.txtHAddress.TabIndex = 93;
            this.txtHAddress.TextChanged += new EventHandler(this.txtHOtherDeduct_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(320, 267);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 92;
            this.label6.Text = "客户地址";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(32, 292);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 90;
            this.label5.Text = "传    真";
            // 
            // txtHLinkPhone
            // 
            this.txtHLinkPhone.ImeMode = ImeMode.NoControl;
            this.txtHLinkPhone.Location = new Point(679, 265);
            this.txtHLinkPhone.Name = "txtHLinkPhone";
            this.txtHLinkPhone.Size = new Size(184, 21);
            this.txtHLinkPhone.TabIndex = 89;
            this.txtHLinkPhone.TextChanged += new EventHandler(this.txtHOtherSubsidy_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(603, 271);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "联系电话";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new Point(679, 20);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new Size(187, 21);
            this.txtHInnerBillNo.TabIndex = 87;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(603, 23);
            this.label22.Name = "label22";
            this.label22.Size = new Size(65, 12);
            this.label22.TabIndex = 86;
            this.label22.Text = "内部单据号";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = ImeMode.NoControl;
            this.txtHRemark.Location = new Point(100, 315);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new Size(762, 21);
            this.txtHRemark.TabIndex = 85;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(32, 318);
            this.label20.Name = "label20";
            this.label20.Size = new Size(53, 12);
            this.label20.TabIndex = 84;
            this.label20.Text = "备    注";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = Color.Transparent;
            this.cmdHCusID.Image = ((Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHCusID.Location = new Point(266, 44);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new Size(22, 22);
            this.cmdHCusID.TabIndex = 83;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new EventHandler(this.cmdHCusID_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(32, 51);
            this.label18.Name = "label18";
            this.label18.Size = new Size(53, 12);
            this.label18.TabIndex = 81;
            this.label18.Text = "客    户";
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = Color.Beige;
            this.txtHCusID.ImeMode = ImeMode.NoControl;
            this.txtHCusID.Location = new Point(100, 46);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new Size(166, 21);
            this.txtHCusID.TabIndex = 82;
            this.txtHCusID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(32, 79);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 79;
            this.label1.Text = "物料条码";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.Image = ((Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new Point(266, 127);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new Size(22, 22);
            this.cmdHEmpID.TabIndex = 78;
            this.cmdHEmpID.UseVisualStyleBackColor = true;
            this.cmdHEmpID.Click += new EventHandler(this.cmdHEmpID_Click);
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = ImeMode.NoControl;
            this.txtHEmpID.Location = new Point(100, 129);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new Size(166, 21);
            this.txtHEmpID.TabIndex = 77;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(32, 133);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 76;
            this.label14.Text = "服务人员";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = ImeMode.NoControl;
            this.dtpHDate.Location = new Point(396, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new Size(184, 21);
            this.dtpHDate.TabIndex = 73;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(320, 23);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 72;
            this.label9.Text = "日    期";
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = ImeMode.NoControl;
            this.txtHExplanation.Location = new Point(396, 291);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new Size(184, 21);
            this.txtHExplanation.TabIndex = 71;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(320, 296);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 70;
            this.label7.Text = "服务内容";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(32, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 66;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = Color.Beige;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(100, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(188, 21);
            this.txtHBillNo.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Lavender;
            this.panel2.Controls.Add(this.txtHCheckDate2);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.txtHChecker2);
            this.panel2.Controls.Add(this.label32);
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
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(41, 629);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(937, 113);
            this.panel2.TabIndex = 32;
            // 
            // txtHCheckDate2
            // 
            this.txtHCheckDate2.BackColor = Color.Transparent;
            this.txtHCheckDate2.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate2.Location = new Point(234, 80);
            this.txtHCheckDate2.Name = "txtHCheckDate2";
            this.txtHCheckDate2.Size = new Size(98, 15);
            this.txtHCheckDate2.TabIndex = 23;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = Color.Transparent;
            this.label34.ForeColor = SystemColors.ControlDarkDark;
            this.label34.Location = new Point(175, 83);
            this.label34.Name = "label34";
            this.label34.Size = new Size(53, 12);
            this.label34.TabIndex = 22;
            this.label34.Text = "二审日期";
            // 
            // txtHChecker2
            // 
            this.txtHChecker2.BackColor = Color.Transparent;
            this.txtHChecker2.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker2.Location = new Point(71, 80);
            this.txtHChecker2.Name = "txtHChecker2";
            this.txtHChecker2.Size = new Size(98, 15);
            this.txtHChecker2.TabIndex = 21;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = Color.Transparent;
            this.label32.ForeColor = SystemColors.ControlDarkDark;
            this.label32.Location = new Point(12, 83);
            this.label32.Name = "label32";
            this.label32.Size = new Size(41, 12);
            this.label32.TabIndex = 20;
            this.label32.Text = "二审人";
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = Color.Transparent;
            this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.ForeColor = SystemColors.ControlDarkDark;
            this.label25.Location = new Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = Color.Transparent;
            this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.ForeColor = SystemColors.ControlDarkDark;
            this.label27.Location = new Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = Color.Transparent;
            this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = SystemColors.ControlDarkDark;
            this.label23.Location = new Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = Color.Transparent;
            this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = SystemColors.ControlDarkDark;
            this.label21.Location = new Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = Color.Transparent;
            this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = SystemColors.ControlDarkDark;
            this.label19.Location = new Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = Color.Transparent;
            this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = SystemColors.ControlDarkDark;
            this.label17.Location = new Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = Color.Transparent;
            this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = SystemColors.ControlDarkDark;
            this.label15.Location = new Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = Color.Transparent;
            this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = SystemColors.ControlDarkDark;
            this.label13.Location = new Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = Color.Transparent;
            this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = SystemColors.ControlDarkDark;
            this.label11.Location = new Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = Color.Transparent;
            this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(41, 434);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(937, 195);
            this.tabControl1.TabIndex = 47;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(929, 169);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "服务1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.WhiteSmoke;
            this.grdMain.BorderStyle = BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.ImeMode = ImeMode.NoControl;
            this.grdMain.Location = new Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new Size(923, 144);
            this.grdMain.TabIndex = 45;
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(3, 147);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(923, 19);
            this.grdSum.TabIndex = 46;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grdSumThr);
            this.tabPage3.Controls.Add(this.grdMainThr);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(929, 169);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "服务2";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grdSumThr
            // 
            this.grdSumThr.AllowUserToAddRows = false;
            this.grdSumThr.AllowUserToDeleteRows = false;
            this.grdSumThr.BackgroundColor = Color.Khaki;
            this.grdSumThr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSumThr.Dock = DockStyle.Bottom;
            this.grdSumThr.Location = new Point(0, 150);
            this.grdSumThr.Name = "grdSumThr";
            this.grdSumThr.ReadOnly = true;
            this.grdSumThr.RowTemplate.Height = 23;
            this.grdSumThr.ScrollBars = ScrollBars.None;
            this.grdSumThr.Size = new Size(929, 19);
            this.grdSumThr.TabIndex = 48;
            // 
            // grdMainThr
            // 
            this.grdMainThr.AllowUserToAddRows = false;
            this.grdMainThr.AllowUserToDeleteRows = false;
            this.grdMainThr.BackgroundColor = Color.WhiteSmoke;
            this.grdMainThr.BorderStyle = BorderStyle.Fixed3D;
            this.grdMainThr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMainThr.Dock = DockStyle.Fill;
            this.grdMainThr.ImeMode = ImeMode.NoControl;
            this.grdMainThr.Location = new Point(0, 0);
            this.grdMainThr.Name = "grdMainThr";
            this.grdMainThr.ReadOnly = true;
            this.grdMainThr.RowHeadersWidth = 30;
            this.grdMainThr.RowTemplate.Height = 23;
            this.grdMainThr.Size = new Size(929, 169);
            this.grdMainThr.TabIndex = 47;
            this.grdMainThr.Scroll += new ScrollEventHandler(this.grdMainThr_Scroll);
            this.grdMainThr.CellLeave += new DataGridViewCellEventHandler(this.grdMainThr_CellLeave);
            this.grdMainThr.CellEndEdit += new DataGridViewCellEventHandler(this.grdMainThr_CellEndEdit);
            this.grdMainThr.RowHeadersWidthChanged += new EventHandler(this.grdMainThr_RowHeadersWidthChanged);
            this.grdMainThr.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMainThr_EditingControlShowing);
            this.grdMainThr.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMainThr_ColumnWidthChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdMainSec);
            this.tabPage2.Controls.Add(this.grdSumSec);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(929, 169);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "服务3";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdMainSec
            // 
            this.grdMainSec.AllowUserToAddRows = false;
            this.grdMainSec.AllowUserToDeleteRows = false;
            this.grdMainSec.BackgroundColor = Color.WhiteSmoke;
            this.grdMainSec.BorderStyle = BorderStyle.Fixed3D;
            this.grdMainSec.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMainSec.Dock = DockStyle.Fill;
            this.grdMainSec.ImeMode = ImeMode.NoControl;
            this.grdMainSec.Location = new Point(3, 3);
            this.grdMainSec.Name = "grdMainSec";
            this.grdMainSec.ReadOnly = true;
            this.grdMainSec.RowHeadersWidth = 30;
            this.grdMainSec.RowTemplate.Height = 23;
            this.grdMainSec.Size = new Size(923, 144);
            this.grdMainSec.TabIndex = 46;
            this.grdMainSec.Scroll += new ScrollEventHandler(this.grdMainSec_Scroll);
            this.grdMainSec.CellLeave += new DataGridViewCellEventHandler(this.grdMainSec_CellLeave);
            this.grdMainSec.CellEndEdit += new DataGridViewCellEventHandler(this.grdMainSec_CellEndEdit);
            this.grdMainSec.RowHeadersWidthChanged += new EventHandler(this.grdMainSec_RowHeadersWidthChanged);
            this.grdMainSec.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMainSec_EditingControlShowing);
            this.grdMainSec.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMainSec_ColumnWidthChanged);
            // 
            // grdSumSec
            // 
            this.grdSumSec.AllowUserToAddRows = false;
            this.grdSumSec.AllowUserToDeleteRows = false;
            this.grdSumSec.BackgroundColor = Color.Khaki;
            this.grdSumSec.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSumSec.Dock = DockStyle.Bottom;
            this.grdSumSec.Location = new Point(3, 147);
            this.grdSumSec.Name = "grdSumSec";
            this.grdSumSec.ReadOnly = true;
            this.grdSumSec.RowTemplate.Height = 23;
            this.grdSumSec.ScrollBars = ScrollBars.None;
            this.grdSumSec.Size = new Size(923, 19);
            this.grdSumSec.TabIndex = 47;
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.ImeMode = ImeMode.NoControl;
            this.txtHBarCode.Location = new Point(100, 75);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new Size(187, 21);
            this.txtHBarCode.TabIndex = 149;
            // 
            // txtHFax
            // 
            this.txtHFax.ImeMode = ImeMode.NoControl;
            this.txtHFax.Location = new Point(100, 289);
            this.txtHFax.Name = "txtHFax";
            this.txtHFax.Size = new Size(184, 21);
            this.txtHFax.TabIndex = 150;
            // 
            // Sec_ServiceBill
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(1017, 742);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            this.Name = "Sec_ServiceBill";
            this.Text = "服务单编辑";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Sec_ServiceBill_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSumThr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainThr)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMainSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSec)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region "模块加载事件"
        /// <summary>
        /// Puts the form back into add status and stores grdMain's column layout under this.Name.
        /// That is the same key initGrid and the width buttons use.
        /// </summary>
        private void Sec_ServiceBill_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
           BillStatus = ClsPub.Enum_BillStatus.bmsAdd;
            
		    Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion
        #region "窗体方法"
        #region "显示"
        /// <summary>
        /// Resets the screen for a new or reloaded bill. The shared helper blanks the header group
        /// box, then the audit labels are cleared, the maker is set to the signed-in user, and all
        /// three grids are set up again.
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
            // Running the three grid set-ups here is what removes the previous bill's detail rows
            // before Sub_ShowBill or Sub_AddBill fills new ones.
            initGrid();
            initGridThr();
            initGridSec();
        }
        /// <summary>
        /// Switches the shown bill into modify mode. Before doing so it checks the right, reloads
        /// the bill from storage so the checks see its current state rather than the screen, then
        /// refuses checked bills, bills with HBillStatus above 1 (for example 2), and bills that
        /// fail Fun_AllowEditBill.
        /// </summary>
        private void Sub_EditBill()
        {
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";

            // This reload refreshes BillOld's data only. The screen is not redrawn, so edits start
            // from what is already displayed.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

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

            if (Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许修改", "提示");
                return;
            }

            // BillStatus has to change before Sub_OperStatus, because that switch reads it to
            // unlock the header and the grids.
            BillStatus = ClsPub.Enum_BillStatus.bmsModify;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked in modify mode, so it cannot be changed while HInterID
            // stays the same.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the shown bill after the right check, a fresh reload, the same checked and
        /// status gates as editing, Fun_AllowDeleteBill and a confirmation prompt. It then moves to
        /// a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";

            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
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
            if (Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许删除", "提示");
                return;
            }

            // Only OK continues; Cancel leaves the bill and the screen as they are.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // BillOld is replaced by a new instance, and txtHBillNo still shows the deleted
                // number. Sub_Next therefore looks for the bill after it, Sub_Prev for the one
                // before, and an HInterID of 0 afterwards means nothing was found, which leads to
                // a cleared form.
                BillOld = new ClsSec_ServiceBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                    Sub_Prev();
                if (BillOld.omodel.HInterID == 0)
                    Sub_ClearBill();
                // Puts the form back in normal mode and refreshes the buttons for whatever is now
                // shown.
                BillStatus = ClsPub.Enum_BillStatus.bmsNormal;
                Sub_OperStatus();
            }
        }
        /// <summary>
        /// Stores the current column widths of grdMain under this.Name and grdMainSec under
        /// this.Name + "Sec".
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(grdMainSec, this.Name + "Sec");
        }
        /// <summary>
        /// Picks the grid by the name of the form's active control. If none of the three detail
        /// grids is active, no row is added.
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            if (ActiveControl.Name == "grdMain")
                Xt_BaseBillFun.AddRow(oSumGrid);
            else if (ActiveControl.Name == "grdMainThr")
                Xt_BaseBillFun.AddRow(oSumGridThr);
            else if (ActiveControl.Name == "grdMainSec")
                Xt_BaseBillFun.AddRow(oSumGridSec);
         
        }
        /// <summary>
        /// Same routing as AddRow_Click; if none of the three grids is active, nothing is deleted.
        /// </summary>
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            if (ActiveControl.Name == "grdMain")
                Xt_BaseBillFun.DelRow(oSumGrid);
            else if (ActiveControl.Name == "grdMainThr")
                Xt_BaseBillFun.DelRow(oSumGridThr);
            else if (ActiveControl.Name == "grdMainSec")
                Xt_BaseBillFun.DelRow(oSumGridSec);
        }
        /// <summary>
        /// Restores the default column widths for grdMain and grdMainSec under the same keys
        /// bclk_Click saves to.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            Xt_BaseBillFun.DefaultGridView(grdMainSec, this.Name + "Sec");
		}

        /// <summary>
        /// In add or modify mode, asks for confirmation and then throws the edits away by loading
        /// the first bill, or starting a new bill if none exists. It does not return to the bill
        /// that was being edited. In normal mode it does nothing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsAdd || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsModify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
            }
        }

        /// <summary>
        /// Underlines each audit label on panel2 with a one-pixel gray line along its bottom edge.
        /// For example, txtHMaker at (71,13) with size 98×15 gets a line from (71,28) to (169,28).
        /// </summary>
        private void Sec_ServiceBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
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
        #endregion
        #region "单据定位,状态切换"
        //初始化控件
        public void Sub_ShowBill()
        {
            // Redisplays BillOld from storage. The lookup views turn each stored ID into a name
            // for its text box. The ID always goes into the box's Tag, so a failed lookup shows
            // empty text but still keeps the ID.
            ClsGy_Customer_View oCus = new ClsGy_Customer_View();
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_SecType_View oSecType = new ClsGy_SecType_View();
            ClsGy_RepairType_View oRepairType = new ClsGy_RepairType_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_EvaluateStatus_View oEvaluate = new ClsGy_EvaluateStatus_View();
            ClsGy_SettleStyle_View oSS = new ClsGy_SettleStyle_View();
            ClsGy_Warehouse_View oWH = new ClsGy_Warehouse_View();
            ClsGy_Repair_View oRepair = new ClsGy_Repair_View();
            // If the load fails, the method returns before Sub_ClearBill, so the previous screen
            // stays as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first rebuilds the grids, so the loops below fill rows starting from index
            // 0.
            Sub_ClearBill();
            // oCus serves both the customer and the work company. Each GetInfoByID replaces
            // omodel, so the name is read right after each lookup.
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            txtHWorkCompID.Text = oCus.GetInfoByID(BillOld.omodel.HWorkCompID) ? oCus.omodel.HName : "";
            txtHWorkCompID.Tag = BillOld.omodel.HWorkCompID.ToString();
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            // oEmp is reused for the manager here and later for each employee row, for the same
            // reason.
            txtHMangerID.Text = oEmp.GetInfoByID(BillOld.omodel.HMangerID) ? oEmp.omodel.HName : "";
            txtHMangerID.Tag = BillOld.omodel.HMangerID.ToString();
            txtHSecTypeID.Text = oSecType.GetInfoByID(BillOld.omodel.HSecTypeID) ? oSecType.omodel.HName : "";
            txtHSecTypeID.Tag = BillOld.omodel.HSecTypeID.ToString();
            txtHRepairTypeID.Text = oRepairType.GetInfoByID(BillOld.omodel.HRepairTypeID) ? oRepairType.omodel.HName : "";
            txtHRepairTypeID.Tag = BillOld.omodel.HRepairTypeID.ToString();
            txtHMaterID.Text = oMater.GetInfoByID(BillOld.omodel.HMaterID) ? oMater.omodel.HName : "";
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            txtHUnitID.Text = oUnit.GetInfoByID(BillOld.omodel.HUnitID) ? oUnit.omodel.HName : "";
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHEvaluateStatusID.Text = oEvaluate.GetInfoByID(BillOld.omodel.HEvaluateStatusID) ? oEvaluate.omodel.HName : "";
            txtHEvaluateStatusID.Tag = BillOld.omodel.HEvaluateStatusID.ToString();
            txtHSSID.Text = oSS.GetInfoByID(BillOld.omodel.HSSID) ? oSS.omodel.HName : "";
            txtHSSID.Tag = BillOld.omodel.HSSID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHFax.Text = BillOld.omodel.HFax;
            txtHRunTimes.Text = BillOld.omodel.HRunTimes.ToString();
            txtHSecTimes.Text = BillOld.omodel.HSecTimes.ToString();
            txtHEveExpense.Text = BillOld.omodel.HEveExpense.ToString();
            txtHExhaust.Text = BillOld.omodel.HExhaust;
            txtHFrequency.Text = BillOld.omodel.HFrequency;
            txtHTemperature.Text = BillOld.omodel.HTemperature;
            txtHSumMoney.Text = BillOld.omodel.HSumMoney.ToString();
            txtHCusAdvice.Text = BillOld.omodel.HCusAdvice;
            txtHRebate.Text = BillOld.omodel.HRebate.ToString();
            txtHRelMoney.Text = BillOld.omodel.HRelMoney.ToString();
            txtHName.Text = BillOld.omodel.HName;
            txtHXCBY.Text = BillOld.omodel.HXCBY.ToString();
            txtHServiceType.Text = BillOld.omodel.HServiceType;
            chkHDLZS.Checked = BillOld.omodel.HDLZS;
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
            // Rows are added only when i reaches RowCount - 1, so the grid always keeps one blank
            // row after the data. For example, starting from one row: the first detail adds a row
            // (RowCount 2) and fills row 0, the second adds another (RowCount 3) and fills row 1.
            int i = 0;
            foreach (ClsSec_ServiceBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // The "*" tag marks rows that come from the stored bill.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // If the material lookup fails, the code, name and model cells stay blank, but the
                // ID cell still holds the stored ID, so the row still counts when saving.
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
                oRow.Cells[HExpenseStatusIDCol].Value = oSub.HExpenseStatusID.ToString();
                oRow.Cells[HBarCodeCol].Value = oSub.HBarCode;
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                oRow.Cells[HRelMoneyCol].Value = oSub.HRelMoney;
                oRow.Cells[HCloseManLCol].Value = oSub.HCloseManL;
                oRow.Cells[HRelationQtyLCol].Value = oSub.HRelationQtyL;
                oRow.Cells[HCloseTypeLCol].Value = oSub.HCloseTypeL;
                oRow.Cells[HQtyBackCol].Value = oSub.HQtyBack;
                oRow.Cells[HBackMaterIDCol].Value = oSub.HBackMaterID.ToString();
                // oMater is reused for the returned-material columns, after the main material's
                // values have already been copied.
                if (oMater.GetInfoByID(oSub.HBackMaterID))
                {
                    oRow.Cells[HBackMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HBackMaterNameCol].Value = oMater.omodel.HName;
                }
                oRow.Cells[HBackBatchNoCol].Value = oSub.HBackBatchNo;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                i++;
            }
            // Same fill pattern for maintenance items, resolved through the repair view.
            i = 0;
            foreach (ClsSec_ServiceBillSub1 oSub in BillOld.DetailColl2)
            {
                if (i >= grdMainThr.RowCount - 1)
                {
                    grdMainThr.Rows.Add();
                }
                DataGridViewRow oRow = grdMainThr.Rows[i];
                oRow.Cells[ThrHTagCol].Value = "*";
                oRow.Cells[ThrHMaintainIDCol].Value = oSub.HMaintainID.ToString();
                if (oRepair.GetInfoByID(oSub.HMaintainID))
                {
                    oRow.Cells[ThrHMaintainNumberCol].Value = oRepair.omodel.HNumber;
                    oRow.Cells[ThrHMaintainNameCol].Value = oRepair.omodel.HName;
                }
                oRow.Cells[ThrHRemarkCol].Value = oSub.HRemark;
                oRow.Cells[ThrHSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[ThrHSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[ThrHSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[ThrHSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[ThrHRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[ThrHRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[ThrHCloseManCol].Value = oSub.HCloseMan;
                // The close date is stored as short-date text; Sub_SaveBill reads it back with
                // ClsPub.isDate.
                oRow.Cells[ThrHEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[ThrHCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Same fill pattern for the employee grid. Names come from the employee view.
            i = 0;
            foreach (ClsSec_ServiceBillEmp oSub in BillOld.DetailEmpColl)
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
                oRow.Cells[SecHSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[SecHSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[SecHSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[SecHSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[SecHRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[SecHRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[SecHCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[SecHEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[SecHCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Both boxes have TextChanged handlers that call RowCount(1, 0) when the value
            // changes. That recomputes row 1's money and rewrites txtHSumMoney from grdMain, so
            // the total shown can be the grid total rather than the stored HSumMoney loaded above.
            txtHAddress.Text = BillOld.omodel.HAddress;
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            // Realigns the three summary grids now that the rows are filled.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            // Must run after the audit labels are filled, because Sub_OperStatus reads the
            // checker, close and void labels to choose the buttons and the stamp image.
            Sub_OperStatus();
        }
        /// <summary>
        /// Loads the chosen template into a new GridppReport. BeforePostRecord supplies the header
        /// fields and FetchRecord supplies the detail rows from grdMain.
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
        //单据定位，及单据状态切换
        private void Sec_ServiceBill_Load(object sender, System.EventArgs e)
        {
            // Binds each ClsGridViewSum to its detail and summary grid. NoCol 1 is the same index
            // as the sequence-number columns. These bindings must exist before timer1_Tick reaches
            // the grid helpers through them.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGridThr.NoCol = 1;
            oSumGridThr.ogrdMain = grdMainThr;
            oSumGridThr.oGridsum = grdSumThr;

            oSumGridSec.NoCol = 1;
            oSumGridSec.ogrdMain = grdMainSec;
            oSumGridSec.oGridsum = grdSumSec;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Replaces BillOld and loads the first stored bill. If none exists it starts a new bill,
        /// so the form never sits in normal mode with nothing loaded.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.bmsNormal;
            BillOld = new ClsSec_ServiceBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }

        /// <summary>
        /// Uses the number in txtHBillNo as the anchor. BillOld is kept, and the screen is only
        /// redrawn when a previous bill exists.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.bmsNormal;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }

        /// <summary>
        /// Same as Sub_Prev but moves forward. Sub_DeleteBill relies on this to step past a deleted
        /// bill.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.bmsNormal;

            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        /// <summary>
        /// Replaces BillOld and loads the last stored bill. The screen is redrawn only when one is
        /// found.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.bmsNormal;
            BillOld = new ClsSec_ServiceBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }
        /// <summary>
        /// Checks the right, applies Fun_AllowCheckBill to the in-memory BillOld, then calls
        /// CheckBill by ID. On success it reloads, so the checker labels, the stamp and the buttons
        /// all update.
        /// </summary>
        private void Sub_CheckBill()
        {

            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;

            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许审核", "提示");
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reverses a check with the same right, gated by Fun_AllowAbandonCheckBill, and reloads on
        /// success so edit and delete become available again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Closes the bill using the close right and Fun_AllowCloseBill. On success the reload
        /// shows the Closed stamp and disables check, uncheck, edit and delete.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reopens a closed bill through CancelClose, under the same close right, once
        /// Fun_AllowCancelBill allows it.
        /// </summary>
        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Voids the bill under the delete right once Fun_AllowCancelltionBill allows it. After the
        /// reload, a non-empty void-by label makes Sub_OperStatus lock every editing button.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
                return;

            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许作废", "提示");
                return;
            }

            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Restores a voided bill under the delete right, gated by Fun_AllowAbandonCancelltionBill,
        /// and reloads on success.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
                return;
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //工具条功能 控制 单据增加，修改，删除。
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

        /// <summary>
        /// The navigation buttons map one to one onto Sub_First, Sub_Prev, Sub_Next and Sub_Last.
        /// </summary>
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
        /// <summary>
        /// Closes the form; no prompt about unsaved edits is shown here.
        /// </summary>
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //工具条录入控制
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables the header group box and gives grdMain the edit colour when editing;
            // otherwise disables the box and gives grdMain the view colour. Whether grid cells
            // accept edits depends on grdStatus, not on this.
            if (TextEnabled == true){
				gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
				return;}
            gbUp.Enabled = false;
			grdMain.BackColor = ClsPub.ViewColor;
		}
        /// <summary>
        /// Starts a new bill from the one on screen. All header fields and grid rows stay, a fresh
        /// bill number is generated, and the audit labels are reset. In add mode, Sub_SaveBill
        /// calls AddBill, so the copy is stored as a separate record.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.bmsAdd;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // Unlike modify mode, the number stays editable, because the copy is a new bill.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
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
        }
        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion
        #region " 增加修改保存单据 "

        //增加单据
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabling the timer first makes this a one-shot start-up step.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // In normal status the bill whose HInterID was put into BillOld is shown; any other
            // status starts a new bill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsNormal)
            {
                Sub_ShowBill( );   
            }
            else
            {
                Sub_AddBill();
                // Only grdMain's summary is realigned here; Sub_AddBill has already rebuilt all
                // three grids.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// Starts an empty bill. Both bill objects are replaced, add mode is set and the buttons
        /// updated, and then the form is cleared.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsSec_ServiceBill();
            BillOld = new ClsSec_ServiceBill();
            BillStatus = ClsPub.Enum_BillStatus.bmsAdd;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated after Sub_ClearBill, because clearing gbUp would blank
            // txtHBillNo as well.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        //工具条状态
        public void Sub_OperStatus()
        {
            // Enables toolbar items for the current status. In normal mode the screen labels
            // decide: no checker means check, edit and delete are allowed; a checker but no closer
            // allows uncheck only and shows Checked.jpg; a checker and a closer allow none of
            // these and show Closed.jpg.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.bmsNormal:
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
                        xg.Enabled = true;
                        sc.Enabled = true;

                        pic1.Visible = false;
                        pic1.Image =null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        // A checked bill that is still open can only be unchecked; edit and delete
                        // stay off until then.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;


                        pic1.Visible = true;
                         // Stamp images are read from the Pic folder under ClsPub.AppPath each
                         // time the status is refreshed.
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
                    // Runs after the checker and closer branches, so a voided bill always ends
                    // locked with the Deleted stamp, whatever its check state.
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

                    // Normal mode locks the header and turns grid key handling off.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // While adding, navigation, preview, check and copy are all off, so the only ways
                // out are save, abandon or exit.
                case ClsPub.Enum_BillStatus.bmsAdd:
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                // Modify mode enables the same set of buttons as add mode; only Sub_SaveBill tells
                // the two apart.
                case ClsPub.Enum_BillStatus.bmsModify:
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.bmsDoQuit:
                    //Reserved 保留 
                    break;
            }
        }

        /// <summary>
        /// Checks that must pass before saving, in this order: a customer and a department are
        /// chosen (their Tag parses to a non-zero ID), the bill number is not a duplicate, and
        /// grdMain has at least one row with a material.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHCusID.Tag)== 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag)== 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            // The current status and BillOld's ID are passed along with the number, so the
            // duplicate test knows which bill is being saved.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                //增加时查询是否存在 ，如果存在 返回false 不存在 getbillcode 返回 true
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            //如果主体没有明细内容，不许保存
            bool blnNotNull = false;
            // Only grdMain is required to have rows; the maintenance and employee grids may be
            // empty.
            for (int iRow = 0; iRow < grdMain.RowCount; iRow++)
            {
                if (IsNullRow(iRow) == false)
                {
                    blnNotNull = true;
                    break;
                }
            }
            if (blnNotNull == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds BillNew from the screen and stores it. After validation it fixes the year and
        /// period from the date, copies the header, collects the non-empty rows of each grid, then
        /// calls AddBill or ModifyBill. It returns true only when storage succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSec_ServiceBillSub DetailRecord;
            ClsSec_ServiceBillSub1 DetailRecord2;
            ClsSec_ServiceBillEmp DetailRecord3;

            BillNew = new ClsSec_ServiceBill();

          
            lblCaption.Focus();

            if (Sub_AllowSave() == false)
                return false;

            //修改赋InterID
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsModify)
            {
                // In modify mode the existing HInterID is copied so ModifyBill updates the same
                // record. In add mode the new instance keeps its own ID, which is read back after
                // AddBill.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsSaveOther)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            //单据主体赋值

            int iYear = 0;
            int iPeriod = 0;
            string sInfo = "";
            // The bill date must fall into an accounting year and period that Fun_AllowYearPeriod
            // accepts; otherwise nothing is stored.
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sInfo) == false)
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;   
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            
            // Every reference ID is read from the Tag of its text box, which the pickers and
            // Sub_ShowBill set, not from the displayed name.
            BillNew.omodel.HCusID  =ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HSecTypeID = ClsPub.isLong(txtHSecTypeID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HAddress = ClsPub.isStrNull(txtHAddress.Text);
            BillNew.omodel.HLinkPhone = ClsPub.isStrNull(txtHLinkPhone.Text);
            BillNew.omodel.HFax = ClsPub.isStrNull(txtHFax.Text);
            BillNew.omodel.HWorkCompID = ClsPub.isLong(txtHWorkCompID.Tag);
            BillNew.omodel.HRepairTypeID = ClsPub.isLong(txtHRepairTypeID.Tag);
            BillNew.omodel.HSSID = ClsPub.isLong(txtHSSID.Tag);
            BillNew.omodel.HEvaluateStatusID = ClsPub.isLong(txtHEvaluateStatusID.Tag);
            BillNew.omodel.HRunTimes = ClsPub.isDoule(txtHRunTimes.Text);
            BillNew.omodel.HSecTimes = ClsPub.isDoule(txtHSecTimes.Text);
            BillNew.omodel.HEveExpense = ClsPub.isDoule(txtHEveExpense.Text);
            BillNew.omodel.HExhaust = ClsPub.isStrNull(txtHExhaust.Text);
            BillNew.omodel.HFrequency = ClsPub.isStrNull(txtHFrequency.Text);
            BillNew.omodel.HTemperature = ClsPub.isStrNull(txtHTemperature.Text);
            BillNew.omodel.HSumMoney = ClsPub.isDoule(txtHSumMoney.Text);
            BillNew.omodel.HCusAdvice = ClsPub.isStrNull(txtHCusAdvice.Text);
            BillNew.omodel.HRebate = ClsPub.isDoule(txtHRebate.Text);
            BillNew.omodel.HRelMoney = ClsPub.isDoule(txtHRelMoney.Text);
            BillNew.omodel.HName = ClsPub.isStrNull(txtHName.Text);
            BillNew.omodel.HXCBY = ClsPub.isDoule(txtHXCBY.Text);
            BillNew.omodel.HServiceType = ClsPub.isStrNull(txtHServiceType.Text);
            // The check box is stored as a plain bool; all text fields go through
            // ClsPub.isStrNull.
            BillNew.omodel.HDLZS = chkHDLZS.Checked;
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

           
            // Rows whose material ID is zero are skipped.
            BillNew.DetailColl = new List<ClsSec_ServiceBillSub>();
   
            int iRow = 0;
            for (iRow = 0; iRow <= grdMain.RowCount - 1; iRow++)
            {
                if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value) != 0)
                {
                    DetailRecord = new ClsSec_ServiceBillSub();
                    // HEntryID is the grid position plus one, so blank rows leave gaps. For
                    // example, materials on rows 0 and 2 are stored as entries 1 and 3.
                    DetailRecord.HEntryID = iRow + 1;
                    DetailRecord.HRemark = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HRemarkCol].Value);
                    DetailRecord.HSourceInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value);
                    DetailRecord.HSourceEntryID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value);
                    DetailRecord.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value);
                    DetailRecord.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value);
                    DetailRecord.HRelationQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationQtyCol].Value);
                    DetailRecord.HRelationMoney = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value);
                    
                    DetailRecord.HMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                    DetailRecord.HWHID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HWHIDCol].Value);
                    DetailRecord.HUnitID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value);
                    DetailRecord.HQtyMust = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyMustCol].Value);
                   
                    DetailRecord.HQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                    // One row with a zero or negative quantity stops the whole save. A bad third
                    // row, for example, reports "第3行" and nothing is written.
                    if (DetailRecord.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull((iRow + 1)) + "行，数量不能为0或者小于0");
                        return false;
                    }
                    DetailRecord.HPrice = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HPriceCol].Value);
                    DetailRecord.HMoney = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HMoneyCol].Value);
                    DetailRecord.HBatchNo =ClsPub.isStrNull( grdMain.Rows[iRow].Cells[HBatchNoCol].Value);
                    DetailRecord.HRelMoney = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelMoneyCol].Value);
                    DetailRecord.HExpenseStatusID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HExpenseStatusIDCol].Value);
                    DetailRecord.HBarCode = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HBarCodeCol].Value);
                    DetailRecord.HCloseManL = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HCloseManLCol].Value);
                    DetailRecord.HRelationQtyL = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationQtyLCol].Value);
                    DetailRecord.HCloseTypeL = ClsPub.isBool(grdMain.Rows[iRow].Cells[HCloseTypeLCol].Value);
                    DetailRecord.HQtyBack = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyBackCol].Value);
                    DetailRecord.HBackMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HBackMaterIDCol].Value);
                    DetailRecord.HBackBatchNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HBackBatchNoCol].Value);
                    BillNew.DetailColl.Add(DetailRecord);
                }
            }

            // Maintenance rows are kept only when they have a non-zero item ID, with entry numbers
            // taken from grid position in the same way.
            BillNew.DetailColl2 = new List<ClsSec_ServiceBillSub1>();
            for (iRow = 0; iRow <= grdMainThr.RowCount - 1; iRow++)
            {
                if (ClsPub.isLong(grdMainThr.Rows[iRow].Cells[ThrHMaintainIDCol].Value) != 0)
                {
                    DetailRecord2 = new ClsSec_ServiceBillSub1();
                    DetailRecord2.HEntryID = iRow + 1;
                    DetailRecord2.HRemark = ClsPub.isStrNull(grdMainThr.Rows[iRow].Cells[ThrHRemarkCol].Value);
                    DetailRecord2.HSourceInterID = ClsPub.isLong(grdMainThr.Rows[iRow].Cells[ThrHSourceInterIDCol].Value);
                    DetailRecord2.HSourceEntryID = ClsPub.isLong(grdMainThr.Rows[iRow].Cells[ThrHSourceEntryIDCol].Value);
                    DetailRecord2.HSourceBillType = ClsPub.isStrNull(grdMainThr.Rows[iRow].Cells[ThrHSourceBillTypeCol].Value);
                    DetailRecord2.HSourceBillNo = ClsPub.isStrNull(grdMainThr.Rows[iRow].Cells[ThrHSourceBillNoCol].Value);
                    DetailRecord2.HRelationQty = ClsPub.isDoule(grdMainThr.Rows[iRow].Cells[ThrHRelationQtyCol].Value);
                    DetailRecord2.HRelationMoney = ClsPub.isDoule(grdMainThr.Rows[iRow].Cells[ThrHRelationMoneyCol].Value);
                    DetailRecord2.HCloseMan = ClsPub.isStrNull(grdMainThr.Rows[iRow].Cells[ThrHCloseManCol].Value);
                    // Reads back the short-date text that Sub_ShowBill wrote into this cell.
                    DetailRecord2.HEntryCloseDate = ClsPub.isDate(grdMainThr.Rows[iRow].Cells[ThrHEntryCloseDateCol].Value);
                    DetailRecord2.HCloseType = ClsPub.isBool(grdMainThr.Rows[iRow].Cells[ThrHCloseTypeCol].Value);

                    DetailRecord2.HMaintainID = ClsPub.isLong(grdMainThr.Rows[iRow].Cells[ThrHMaintainIDCol].Value);
                    BillNew.DetailColl2.Add(DetailRecord2);
                }
            }

            // Employee rows are kept only when they have a non-zero employee ID.
            BillNew.DetailEmpColl = new List<ClsSec_ServiceBillEmp>();
            for (iRow = 0; iRow <= grdMainSec.RowCount - 1; iRow++)
            {
                if (ClsPub.isLong(grdMainSec.Rows[iRow].Cells[SecHEmpIDCol].Value) != 0)
                {
                    DetailRecord3 = new ClsSec_ServiceBillEmp();

                    DetailRecord3.HEntryID = iRow + 1;
                    DetailRecord3.HRemark = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHRemarkCol].Value);
                    DetailRecord3.HSourceInterID = ClsPub.isLong(grdMainSec.Rows[iRow].Cells[SecHSourceInterIDCol].Value);
                    DetailRecord3.HSourceEntryID = ClsPub.isLong(grdMainSec.Rows[iRow].Cells[SecHSourceEntryIDCol].Value);
                    DetailRecord3.HSourceBillType = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHSourceBillTypeCol].Value);
                    DetailRecord3.HSourceBillNo = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHSourceBillNoCol].Value);
                    DetailRecord3.HRelationQty = ClsPub.isDoule(grdMainSec.Rows[iRow].Cells[SecHRelationQtyCol].Value);
                    DetailRecord3.HRelationMoney = ClsPub.isDoule(grdMainSec.Rows[iRow].Cells[SecHRelationMoneyCol].Value);
                    DetailRecord3.HCloseMan = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHCloseManCol].Value);
                    DetailRecord3.HEntryCloseDate = ClsPub.isDate(grdMainSec.Rows[iRow].Cells[SecHEntryCloseDateCol].Value);
                    DetailRecord3.HCloseType = ClsPub.isBool(grdMainSec.Rows[iRow].Cells[SecHCloseTypeCol].Value);

                    DetailRecord3.HEmpID = ClsPub.isLong(grdMainSec.Rows[iRow].Cells[SecHEmpIDCol].Value);
                    DetailRecord3.HManagerFlag = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHManagerFlagCol].Value);
                    DetailRecord3.HArea = ClsPub.isStrNull(grdMainSec.Rows[iRow].Cells[SecHAreaCol].Value);

                    BillNew.DetailEmpColl.Add(DetailRecord3);
                }
            }




            bool isSucess;
            //增加
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsAdd)
            {
                // Only add mode calls AddBill; every other status, including bmsSaveOther, goes
                // through ModifyBill.
                isSucess = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            { 
            //修改
                isSucess = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (isSucess == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After adding, the new ID is copied into BillOld and the bill is reloaded, so the
                // screen shows what was stored, including the audit fields. After modifying, only
                // the status is reset and the screen is not reloaded.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsAdd)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bmsNormal;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bmsModify)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bmsNormal;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the form stays in add or modify mode, so the user can correct and
                // save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }

        /// <summary>
        /// Sets up grdMain with 39 columns, one for each H*Col constant. The shared helper applies
        /// the layout saved under this.Name.
        /// </summary>
        private void initGrid()
        {
            //设置表格属性
            grdMain.ColumnCount = 39;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            //设置数据列标题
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
            
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HExpenseStatusIDCol].HeaderText = "费用情况ID";
            grdMain.Columns[HExpenseStatusNumberCol].HeaderText = "费用情况代码";
            grdMain.Columns[HExpenseStatusNameCol].HeaderText = "费用情况名称";
            grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            grdMain.Columns[HRelMoneyCol].HeaderText = "折扣金额";
            grdMain.Columns[HCloseManLCol].HeaderText = "开票关闭人";
            grdMain.Columns[HRelationQtyLCol].HeaderText = "开票关联数量";
            grdMain.Columns[HCloseTypeLCol].HeaderText = "开票关闭类型";
            grdMain.Columns[HQtyBackCol].HeaderText = "旧料数量";
            grdMain.Columns[HBackMaterIDCol].HeaderText = "旧料ID";
            grdMain.Columns[HBackMaterNumberCol].HeaderText = "旧料代码";
            grdMain.Columns[HBackMaterNameCol].HeaderText = "旧料名称";
            grdMain.Columns[HBackBatchNoCol].HeaderText = "旧料批号";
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
          
         
           //设置不可见
            grdMain.Columns[HTagCol].Visible = false;
            // The ID columns stay hidden; users see codes and names, and saving reads the hidden
            // IDs.
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;

            grdMain.Columns[HExpenseStatusIDCol].Visible = false;
            grdMain.Columns[HBackMaterIDCol].Visible = false;
            // The first list names columns 3, 7, 9, 11 to 14, 16, 18, 20, 24 and 27 to 29
            // (material code, unit name, warehouse code, quantities, price, money, and so on). The
            // second list, 12 and 14, names HQtyCol and HMoneyCol. Both lists are passed to the
            // shared helper together with oSumGrid.
            Xt_BaseBillFun.initGridLast("12,3,9,16,18,20,24,27,28,7,11,13,14,29", "12,14", oSumGrid);
        }

        /// <summary>
        /// Sets up grdMainThr with 15 columns, using the layout key this.Name + "2".
        /// </summary>
        private void initGridThr()
        {
            //设置表格属性
            grdMainThr.ColumnCount = 15;
            Xt_BaseBillFun.initGridFst(grdMainThr, this.Name + "2");

            //设置数据列标题
            grdMainThr.Columns[ThrHMaintainIDCol].HeaderText = "维修项目ID";
            grdMainThr.Columns[ThrHMaintainNumberCol].HeaderText = "维修项目代码";
            grdMainThr.Columns[ThrHMaintainNameCol].HeaderText = "维修项目名称";
            grdMainThr.Columns[ThrHSnoCol].HeaderText = "序号";
            grdMainThr.Columns[ThrHRemarkCol].HeaderText = "备注";
            grdMainThr.Columns[ThrHSourceInterIDCol].HeaderText = "源单主内码";
            grdMainThr.Columns[ThrHSourceBillNoCol].HeaderText = "源单单号";
            grdMainThr.Columns[ThrHSourceEntryIDCol].HeaderText = "源单子内码";
            grdMainThr.Columns[ThrHSourceBillTypeCol].HeaderText = "源单类型";
            grdMainThr.Columns[ThrHRelationQtyCol].HeaderText = "关联数量";
            grdMainThr.Columns[ThrHRelationMoneyCol].HeaderText = "关联金额";
            grdMainThr.Columns[ThrHCloseManCol].HeaderText = "行关闭人";
            grdMainThr.Columns[ThrHEntryCloseDateCol].HeaderText = "关闭时间";
            grdMainThr.Columns[ThrHCloseTypeCol].HeaderText = "手工关闭";
           

            //设置不可见
            grdMainThr.Columns[ThrHTagCol].Visible = false;
            grdMainThr.Columns[ThrHMaintainIDCol].Visible = false;
            // "3,5" names the maintenance code and remark columns; "2,5" names the maintenance ID
            // and remark columns.
            Xt_BaseBillFun.initGridLast("3,5", "2,5", oSumGridThr);
        }

        /// <summary>
        /// Sets up grdMainSec with 18 columns, using the layout key this.Name + "3".
        /// </summary>
        private void initGridSec()
        {
            //设置表格属性
            grdMainSec.ColumnCount = 18;
            Xt_BaseBillFun.initGridFst(grdMainSec, this.Name + "3");

            //设置数据列标题
            grdMainSec.Columns[SecHEmpIDCol].HeaderText = "职员ID";
            grdMainSec.Columns[SecHEmpNumberCol].HeaderText = "职员代码";
            grdMainSec.Columns[SecHEmpNameCol].HeaderText = "职员名称";
            grdMainSec.Columns[SecHEmpRateCol].HeaderText = "职员系数";
            grdMainSec.Columns[SecHManagerFlagCol].HeaderText = "保管标记";
            grdMainSec.Columns[SecHAreaCol].HeaderText = "片区";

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
            
            //设置不可见
            grdMainSec.Columns[SecHTagCol].Visible = false;
            grdMainSec.Columns[SecHEmpIDCol].Visible = false;
            // "3,6,7,8" names the employee code, keeper flag, area and remark columns; "6,7" names
            // the keeper flag and area columns.
            Xt_BaseBillFun.initGridLast("3,6,7,8", "6,7", oSumGridSec);

        }
        /// <summary>
        /// With sTag 0, first recomputes money for row sRow of grdMain; then it always totals
        /// grdMain into txtHSumMoney. The other two grids pass 1, so they only refresh the total.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            double dQty;
            if (sTag == 0)
            {
                dQty = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) != 0 || ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) != 0)
                {
                    // Money is price times quantity; for example, price 12.5 and quantity 4 give
                    // "50".
                    dQty = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                    grdMain.Rows[sRow].Cells[HMoneyCol].Value = dQty.ToString();
                }
                else
                {
                    // A zero price blanks the money cell instead of writing 0.
                    grdMain.Rows[sRow].Cells[HMoneyCol].Value = "";
                }

            }

            double dSumMoney;
            dSumMoney = 0;
            // Only rows with a material ID count toward the total, so leftover money in an empty
            // row is ignored.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0 )
                    if ( ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value) != 0)
                        dSumMoney = dSumMoney + ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
            }

            // Rounds the total to two decimals; for example, 50 + 30.333 shows as 80.33.
            txtHSumMoney.Text =ClsPub.isDoule( dSumMoney.ToString(), 2);
        }

        /// <summary>
        /// Refuses the material code column by returning false. For every other column it clears
        /// oSumGrid's edit flag and returns true.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            switch (sCol)
            {
                case Sec_ServiceBill.HMaterNumberCol :
                    {
                        return false;
                    }
            }
            oSumGrid.EditStatus = false;
            return true;

        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            return true;
        }


        /// <summary>
        /// Handles keys typed in a grdMain cell editor. It does nothing unless grdStatus is true,
        /// and acts only on key code 118, opening the picker that belongs to the current column.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            ClsGy_Warehouse_View oBill = new ClsGy_Warehouse_View();
            if (grdStatus == false)
                return;
            // The edit flag is raised for every key, not only key code 118.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        case Sec_ServiceBill .HMaterNumberCol:
                            // The selection helper fills material ID, code, name, model, unit ID
                            // and unit name on the row.
                            ClsBaseSelect.SetGridByMater(grdMain, sRow, Sec_ServiceBill.HMaterIDCol, Sec_ServiceBill.HMaterNumberCol, Sec_ServiceBill.HMaterNameCol, Sec_ServiceBill.HMaterModelCol, Sec_ServiceBill.HUnitIDCol, Sec_ServiceBill.HUnitNameCol, Sec_ServiceBill.HUnitNameCol);
                            // The editor's text is set to the chosen code, because the editor's
                            // text is committed to the cell when editing ends; otherwise the typed
                            // text would overwrite the chosen value.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Sec_ServiceBill.HMaterNumberCol].Value);
                            Sub_LoadProcPrice(sRow);
                            break;
                        case Sec_ServiceBill.HUnitNameCol:
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, Sec_ServiceBill.HUnitIDCol, Sec_ServiceBill.HUnitNameCol, Sec_ServiceBill.HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Sec_ServiceBill.HUnitNameCol].Value);
                            
                            break;
                        case Sec_ServiceBill.HWHNumberCol:
                            // RefreshView opens the warehouse picker with no filter. The chosen
                            // item is looked up again to fill ID, code and name.
                            oBill.WherePart = "";
                            if( oBill.RefreshView() )
                            {
                                if (oBill.GetInfoByID( oBill.oModel.HItemID) == true)
                                {
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHIDCol].Value = oBill.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNumberCol].Value = oBill.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNameCol].Value = oBill.omodel.HName;
                                    oEdit.Text = oBill.omodel.HNumber;
                                }
                                else
                                {
                                    // A failed lookup, or a cancelled picker below, resets the
                                    // warehouse ID to 0 and blanks its code and name, which clears
                                    // any warehouse chosen before.
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sec_ServiceBill.HWHNameCol].Value = "";
                            
                            }
                            break;
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Same pattern for grdMainThr: key code 118 in the maintenance code column opens the
        /// repair picker and fills ID, code and name, or clears all three when nothing is chosen.
        /// </summary>
        private void Sub_GridKeyThr(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            ClsGy_Repair_View oBill = new ClsGy_Repair_View();
            if (grdStatus == false)
                return;
            oSumGridThr.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        case Sec_ServiceBill.ThrHMaintainNumberCol:
                            oBill.WherePart = "";
                            if (oBill.RefreshView())
                            {
                                if (oBill.GetInfoByID(oBill.oModel.HItemID) == true)
                                {
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainIDCol].Value = oBill.omodel.HItemID.ToString();
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNumberCol].Value = oBill.omodel.HNumber;
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNameCol].Value = oBill.omodel.HName;
                                    oEdit.Text = oBill.omodel.HNumber;
                                }
                                else
                                {
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainIDCol].Value = 0;
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNumberCol].Value = "";
                                    grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainIDCol].Value = 0;
                                grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNumberCol].Value = "";
                                grdMainThr.Rows[sRow].Cells[Sec_ServiceBill.ThrHMaintainNameCol].Value = "";
                            }
                            break;

                    }
                    break;
            }
        }

        /// <summary>
        /// Same pattern for grdMainSec: key code 118 in the employee code column fills the employee
        /// through the shared selection helper.
        /// </summary>
        private void Sub_GridKeySec(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            if (grdStatus == false)
                return;
            oSumGridSec.EditStatus = true;
            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        case Sec_ServiceBill.SecHEmpNumberCol:
                            ClsBaseSelect.SetGridByEmp(grdMainSec, sRow, Sec_ServiceBill.SecHEmpIDCol, Sec_ServiceBill.SecHEmpNumberCol, Sec_ServiceBill.SecHEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMainSec.Rows[sRow].Cells[Sec_ServiceBill.SecHEmpNumberCol].Value);
                           
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// A row counts as empty only by its material ID; text in other cells does not matter.
        /// </summary>
        private bool IsNullRow(int Row)
        {

            return Xt_BaseBillFun.IsNullRow(Row, Sec_ServiceBill.HMaterIDCol, grdMain);
        }

        #region " 表格事件处理 主表"

        /// <summary>
        /// The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
        /// grdStatus, the summary state and the column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
                e.Cancel = true;
        }

        /// <summary>
        /// Keeps the summary grid lined up with the scrolled main grid and redraws the current-row
        /// marker.
        /// </summary>
        private void grdMain_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Refreshes the summary and recomputes this row's money and the bill total. Detaching
        /// KeyDown stops the reused editor from collecting handlers, which would run Sub_GridKey
        /// several times per key.
        /// </summary>
        private void grdMain_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {

            }
        }

        private void grdMain_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text editors get the key hook; other editor types are ignored.
        /// </summary>
        private void grdMain_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell == null)
                return;

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += EditingControl_KeyDown;
            }
        }

        /// <summary>
        /// Uses the grid's current row and column at key time, plus the shared editor, so chosen
        /// values go into the cell being edited.
        /// </summary>
        private void EditingControl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// The same forwarding for grdMainSec, attached by grdMainSec_EditingControlShowing.
        /// </summary>
        private void EditingControl_KeyDownSec(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Sub_GridKeySec(e.KeyValue, grdMainSec.CurrentRow.Index, grdMainSec.CurrentCell.ColumnIndex, EditingControl);
        }
        /// <summary>
        /// The same forwarding for grdMainThr, attached by grdMainThr_EditingControlShowing.
        /// </summary>
        private void EditingControl_KeyDownThr(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Sub_GridKeyThr(e.KeyValue, grdMainThr.CurrentRow.Index, grdMainThr.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// Summary columns depend on the row-header width, so they are realigned when it changes.
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(System.Object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region " 打印 "
        /// <summary>
        /// Lets the user pick a template and previews it only when the dialog returns OK.
        /// </summary>
        private void yl_Click(object sender, System.EventArgs e)
        {
			Gy_OpenTmp Par = new Gy_OpenTmp();
			Par.sBillName = ModName;
			Par.sBillModel = ModCaption;
			Par.ShowDialog();
			if (Par.OKTag == ClsPub.Enum_OKTag.bmsOK) {
				Sub_SetReport(Par.sOpenTmp);
				Report.PrintPreview(true);
			}
		}

		/// <summary>
		/// Header fields come from the on-screen controls, not from BillOld, so unsaved edits show
		/// up in the output. The date uses DateTime.ToString with the current culture.
		/// </summary>
		private void ReportBeforePostRecord()
		{
			Report.FieldByName("单据号").AsString =txtHBillNo.Text;
			Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
			Report.FieldByName("部门").AsString = txtHDeptID.Text;
			Report.FieldByName("表头备注").AsString = txtHRemark.Text;
		}
		/// <summary>
		/// Detail rows come from grdMain through the hidden grdPrint grid, with HMaterIDCol passed
		/// as the column the helper keys on.
		/// </summary>
		private void ReportFetchRecordByDataTable ()
		{
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, Sec_ServiceBill.HMaterIDCol);
		}

        /// <summary>
        /// Opens the template dialog for this bill type; its result is not used here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            //---------------
            // 读取打印设置
            //---------------
            // 与系统类别有关!
            Gy_OpenTmp Par = new Gy_OpenTmp();
            Par.sBillName = ModName;
            Par.sBillModel = ModCaption;
            Par.ShowDialog();
        }

        /// <summary>
        /// Same as preview, but sends the report straight to the printer.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            //---------------
            // 读取打印设置
            //---------------
            // 与系统类别有关!
            Gy_OpenTmp Par = new Gy_OpenTmp();
            Par.sBillName = ModName;
            Par.sBillModel = ModCaption;
            Par.ShowDialog();
            if (Par.OKTag == ClsPub.Enum_OKTag.bmsOK)
            {
                Sub_SetReport(Par.sOpenTmp);
                Report.Print(true);
            }

        }
#endregion
#region " 参照选择处理 "

        /// <summary>
        /// Rebuilds grdMain from rows selected on other bills. For each entry whose BillType is
        /// "41", a grid row is added and filled from the matching view row by main and sub ID.
        /// </summary>
        private void FillSelectData(List <DBUtility.BillSelect> oList)
        {
            DataSet DS;
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            // Changelock stays true while rows are written and is released before the summary is
            // refreshed.
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect Bill in oList)
            {
                i = i + 1;
                // 设置过滤条件
                if (Bill.BillType == "41")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();

                    // Both IDs go through ClsPub.isLong before being placed into the query text.
                    DS = cn.RunProcReturn("select * from h_v_Kf_MoveStockBillList_K3 where hmainid=" + ClsPub.isLong(Bill.BillMainID) + " and hsubid=" + ClsPub.isLong(Bill.BillSubID), "h_v_Kf_MoveStockBillList_K3");
                    Sub_WriteInForm(DS.Tables[0],  i);
                    Application.DoEvents();
                    
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// Copies the first row of a source view into grid row i. Department and customer are
        /// written to the header on every call, so the last selected entry decides them.
        /// </summary>
        private void Sub_WriteInForm(System.Data.DataTable oTable, int  i)
        {
          
            txtHDeptID.Tag =oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();
            txtHCusID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHCusID.Text = oTable.Rows[0]["客户名称"].ToString();

            grdMain.Rows[i].Cells[Sec_ServiceBill.HTagCol].Value = "*";

            grdMain.Rows[i].Cells[Sec_ServiceBill.HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();

            grdMain.Rows[i].Cells[Sec_ServiceBill.HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HWHNumberCol].Value = oTable.Rows[0]["旧料仓库代码"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HWHNameCol].Value = oTable.Rows[0]["旧料仓库名称"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[Sec_ServiceBill.HQtyMustCol].Value = ClsPub.isDoule( oTable.Rows[0]["应收数量"] );
            grdMain.Rows[i].Cells[Sec_ServiceBill.HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[Sec_ServiceBill.HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["工价"]);
            // Money is computed here as quantity times price, for example 3 × 20 = 60, instead of
            // being copied from the source.
            grdMain.Rows[i].Cells[Sec_ServiceBill.HMoneyCol].Value = ClsPub.isDoule( oTable.Rows[0]["数量"] )* ClsPub.isDoule( oTable.Rows[0]["工价"]);
            
            grdMain.Rows[i].Cells[Sec_ServiceBill.HBatchNoCol].Value =ClsPub.isStrNull( oTable.Rows[0]["批号"]);
        
        }
#endregion
#region '其他事件处理
        /// <summary>
        /// After a pick, fills name and ID. On cancel only the text is cleared and the old Tag
        /// stays.
        /// </summary>
        private void cmdHCusID_Click(object sender, System.EventArgs e)
        {
            ClsGy_Customer_View oBill = new ClsGy_Customer_View();
            if (oBill.RefreshView() == true)
            {
                txtHCusID.Text = oBill.oModel.HName;
                txtHCusID.Tag =oBill.oModel.HItemID.ToString();
            }else
                txtHCusID.Text = "";
        }
        /// <summary>
        /// Resets the customer Tag to "0" when the text is cleared, so the ID cannot outlive the
        /// visible name.
        /// </summary>
        private void txtHCusID_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }
        /// <summary>
        /// Department picker. Clearing the text on cancel fires txtHDeptID_TextChanged, which also
        /// resets the Tag to "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, System.EventArgs e)
        {
            ClsGy_Department_View oBill = new ClsGy_Department_View();
            if (oBill.RefreshView() == true)
            {
                txtHDeptID.Text = oBill.oModel.HName;
                txtHDeptID.Tag =oBill.oModel.HItemID.ToString();
            }else
                txtHDeptID.Text = "";
        }
        /// <summary>
        /// Keeps Tag in step with the text, so clearing the department makes the department check
        /// in Sub_AllowSave fail.
        /// </summary>
        private void txtHDeptID_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
        /// <summary>
        /// Passing 1 to RowCount only refreshes the money total. The employee editor hook is then
        /// detached, as for grdMain.
        /// </summary>
        private void grdMainSec_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            RowCount(e.RowIndex, 1);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDownSec;
                EditingControl = null;
            }
        }

        /// <summary>
        /// Same as grdMainSec_CellEndEdit, but detaches the maintenance-grid key hook.
        /// </summary>
        private void grdMainThr_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            RowCount(e.RowIndex, 1);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDownThr;
                EditingControl = null;
            }
        }

        /// <summary>
        /// Only realigns the employee summary while editing.
        /// </summary>
        private void grdMainSec_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            if (CheckGridRow(oSumGridSec.OldCell.Row) == false)
            {

            }
        }


        private void grdMainThr_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            if (CheckGridRow(oSumGridThr.OldCell.Row) == false)
            {

            }
        }

        /// <summary>
        /// Summary columns follow the main grid's widths, so each width change realigns them.
        /// </summary>
        private void grdMainSec_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);

        }

        private void grdMainThr_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);

        }

        /// <summary>
        /// Attaches the employee-grid key hook to the shared editor field.
        /// </summary>
        private void grdMainSec_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMainSec.CurrentCell == null)
                return;

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += EditingControl_KeyDownSec;
            }
        }
        /// <summary>
        /// Attaches the maintenance-grid key hook to the shared editor field.
        /// </summary>
        private void grdMainThr_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMainThr.CurrentCell == null)
                return;

            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += EditingControl_KeyDownThr;
            }
        }

        private void grdMainSec_RowHeadersWidthChanged(System.Object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec); 
        }

        private void grdMainThr_RowHeadersWidthChanged(System.Object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
        }

        private void grdMainSec_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            oSumGridSec.DisplayCurRow();
        }

        private void grdMainThr_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            oSumGridThr.DisplayCurRow();
        }

        /// <summary>
        /// Fired by txtHLinkPhone. Recomputes money for grid row index 1 (the second row) and then
        /// the bill total.
        /// </summary>
        private void txtHOtherSubsidy_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

       

        /// <summary>
        /// Fired by txtHAddress, with the same effect: row index 1 is recomputed and the total
        /// rewritten.
        /// </summary>
        private void txtHOtherDeduct_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

        /// <summary>
        /// Asks for confirmation when employee row index 1 already has an ID; Cancel returns early.
        /// </summary>
        private void Sub_LoadEmployee()
        {
            if (ClsPub.isLong(grdMainSec.Rows[1].Cells[SecHEmpIDCol].Value) != 0)
                if (MessageBox.Show("列表中已经存在职员,是否要覆盖？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
        }
        private void Sub_LoadProcPrice(int i)
        {
        }
        #endregion

#endregion

#endregion
#region '工具条按钮处理
        /// <summary>
        /// The Other menu items call the same Sub_* methods that the rights checks and status gates
        /// protect.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void 作废ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Opens the column-hiding dialog for grdMain under this.Name, then applies the saved
        /// hidden-column settings read from AppPath.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Gy_GridView_Hide Par = new Gy_GridView_Hide();
            Par.KeyItem = this.Name;
            Par.oGrd = this.grdMain;
            Par.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name,Pub_Class.ClsPub.AppPath) ;
        }


        /// <summary>
        /// Employee picker for the header. On cancel only the text is cleared, and the previous ID
        /// stays in Tag, which Sub_SaveBill reads.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View oBill = new ClsGy_Employee_View();
            if (oBill.RefreshView() == true)
            {
                txtHEmpID.Text = oBill.oModel.HName;
                txtHEmpID.Tag =oBill.oModel.HItemID.ToString();
            }
            else
                txtHEmpID.Text = "";
        }

        /// <summary>
        /// Manager picker; cancel clears only the text, as for the employee.
        /// </summary>
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View oBill = new ClsGy_Employee_View();
            if (oBill.RefreshView() == true)
            {
                txtHMangerID.Text = oBill.oModel.HName;
                txtHMangerID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHMangerID.Text = "";
        }

        /// <summary>
        /// Service type picker; fills name and Tag ID, or clears only the text on cancel.
        /// </summary>
        private void cmdHSecTypeID_Click(object sender, EventArgs e)
        {
            ClsGy_SecType_View oBill = new ClsGy_SecType_View();
            if (oBill.RefreshView() == true)
            {
                txtHSecTypeID.Text = oBill.oModel.HName;
                txtHSecTypeID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHSecTypeID.Text = "";
        }

        /// <summary>
        /// Repair method picker; same text and Tag handling.
        /// </summary>
        private void cmdHRepairTypeID_Click(object sender, EventArgs e)
        {
            ClsGy_RepairType_View oBill = new ClsGy_RepairType_View();
            if (oBill.RefreshView() == true)
            {
                txtHRepairTypeID.Text = oBill.oModel.HName;
                txtHRepairTypeID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHRepairTypeID.Text = "";
        }

        /// <summary>
        /// Header material picker; same text and Tag handling.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oBill = new ClsGy_Material_View();
            if (oBill.RefreshView() == true)
            {
                txtHMaterID.Text = oBill.oModel.HName;
                txtHMaterID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHMaterID.Text = "";
        }

        /// <summary>
        /// Header unit picker; same text and Tag handling.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            ClsGy_Unit_View oBill = new ClsGy_Unit_View();
            if (oBill.RefreshView() == true)
            {
                txtHUnitID.Text = oBill.oModel.HName;
                txtHUnitID.Tag =oBill.oModel.HItemID.ToString();
            }
            else
                txtHUnitID.Text = "";
        }

        /// <summary>
        /// Work company picker. It uses the customer view, so the company is stored as a customer
        /// ID.
        /// </summary>
        private void cmdHWorkCompID_Click(object sender, EventArgs e)
        {
            ClsGy_Customer_View oBill = new ClsGy_Customer_View();
            if (oBill.RefreshView() == true)
            {
                txtHWorkCompID.Text = oBill.oModel.HName;
                txtHWorkCompID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHWorkCompID.Text = "";
        }

        /// <summary>
        /// Evaluation status picker; same text and Tag handling.
        /// </summary>
        private void cmdHEvaluateStatusID_Click(object sender, EventArgs e)
        {
            ClsGy_EvaluateStatus_View oBill = new ClsGy_EvaluateStatus_View();
            if (oBill.RefreshView() == true)
            {
                txtHEvaluateStatusID.Text = oBill.oModel.HName;
                txtHEvaluateStatusID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHEvaluateStatusID.Text = "";
        }

        /// <summary>
        /// Settlement method picker; same text and Tag handling.
        /// </summary>
        private void cmdHSSID_Click(object sender, EventArgs e)
        {
            ClsGy_SettleStyle_View oBill = new ClsGy_SettleStyle_View();
            if (oBill.RefreshView() == true)
            {
                txtHSSID.Text = oBill.oModel.HName;
                txtHSSID.Tag = oBill.oModel.HItemID.ToString();
            }
            else
                txtHSSID.Text = "";
        }
#endregion
    }
}
