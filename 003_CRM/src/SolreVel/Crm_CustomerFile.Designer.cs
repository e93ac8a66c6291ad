using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using Model;
using Pub_Class;
using Pub_Control;
using grproLib;

namespace SolreVel
{
    public partial class Crm_CustomerFile : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Crm_CustomerFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Crm_CustomerFile));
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
            this.txtHComERPStatus = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHSellProduct = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtHComTradeNo = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHTurnover = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtHBankroll = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtHFax = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtHLinkPhone = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtHLinkMan = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtHLawMan = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtHComTarget = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtHAreaID = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmdHAreaID = new System.Windows.Forms.Button();
            this.txtHComScopeID = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmdHComScopeID = new System.Windows.Forms.Button();
            this.txtHComKindID = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmdHComKindID = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbHCreditLevel = new System.Windows.Forms.ComboBox();
            this.cmbHEvaluate = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbHStatus = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbHCusForm = new System.Windows.Forms.ComboBox();
            this.dtpHFoundDate = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHComAddress = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHCountry = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHCity = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHPostNo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHEmpCount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHProvince = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHShortName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHHelpCode = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHComNote = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHCusTypeID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdHCusTypeID = new System.Windows.Forms.Button();
            this.txtHComTradeID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdHComTradeID = new System.Windows.Forms.Button();
            this.txtHComSortID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHComSortID = new System.Windows.Forms.Button();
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
            this.label2.Location = new System.Drawing.Point(49, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(108, 12);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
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
            this.gbUp.Controls.Add(this.txtHComERPStatus);
            this.gbUp.Controls.Add(this.label48);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label47);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHSellProduct);
            this.gbUp.Controls.Add(this.label43);
            this.gbUp.Controls.Add(this.txtHComTradeNo);
            this.gbUp.Controls.Add(this.label44);
            this.gbUp.Controls.Add(this.txtHTurnover);
            this.gbUp.Controls.Add(this.label45);
            this.gbUp.Controls.Add(this.txtHBankroll);
            this.gbUp.Controls.Add(this.label46);
            this.gbUp.Controls.Add(this.txtHFax);
            this.gbUp.Controls.Add(this.label42);
            this.gbUp.Controls.Add(this.txtHLinkPhone);
            this.gbUp.Controls.Add(this.label41);
            this.gbUp.Controls.Add(this.txtHLinkMan);
            this.gbUp.Controls.Add(this.label40);
            this.gbUp.Controls.Add(this.txtHLawMan);
            this.gbUp.Controls.Add(this.label39);
            this.gbUp.Controls.Add(this.txtHComTarget);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.txtHAreaID);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.cmdHAreaID);
            this.gbUp.Controls.Add(this.txtHComScopeID);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.cmdHComScopeID);
            this.gbUp.Controls.Add(this.txtHComKindID);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.cmdHComKindID);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.cmbHCreditLevel);
            this.gbUp.Controls.Add(this.cmbHEvaluate);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.cmbHStatus);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.cmbHCusForm);
            this.gbUp.Controls.Add(this.dtpHFoundDate);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHComAddress);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHCountry);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHCity);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHPostNo);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHEmpCount);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHProvince);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHShortName);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.txtHHelpCode);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHName);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHNumber);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHComNote);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHCusTypeID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdHCusTypeID);
            this.gbUp.Controls.Add(this.txtHComTradeID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.cmdHComTradeID);
            this.gbUp.Controls.Add(this.txtHComSortID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHComSortID);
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
            // txtHComERPStatus
            // 
            this.txtHComERPStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComERPStatus.Location = new System.Drawing.Point(144, 338);
            this.txtHComERPStatus.Multiline = true;
            this.txtHComERPStatus.Name = "txtHComERPStatus";
            this.txtHComERPStatus.Size = new System.Drawing.Size(742, 34);
            this.txtHComERPStatus.TabIndex = 291;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(49, 350);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(89, 12);
            this.label48.TabIndex = 290;
            this.label48.Text = "企业信息化状况";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(534, 284);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(125, 21);
            this.txtHManagerID.TabIndex = 289;
            this.txtHManagerID.Tag = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(475, 287);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 288;
            this.label37.Text = "负 责 人";
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(656, 284);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 287;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(306, 282);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(122, 21);
            this.txtHDeptID.TabIndex = 286;
            this.txtHDeptID.Tag = "0";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(255, 287);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 285;
            this.label47.Text = "负责部门";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(429, 281);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 284;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHSellProduct
            // 
            this.txtHSellProduct.BackColor = System.Drawing.Color.White;
            this.txtHSellProduct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSellProduct.Location = new System.Drawing.Point(749, 283);
            this.txtHSellProduct.Name = "txtHSellProduct";
            this.txtHSellProduct.Size = new System.Drawing.Size(132, 21);
            this.txtHSellProduct.TabIndex = 283;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(690, 286);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 282;
            this.label43.Text = "主营产品";
            // 
            // txtHComTradeNo
            // 
            this.txtHComTradeNo.BackColor = System.Drawing.Color.White;
            this.txtHComTradeNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComTradeNo.Location = new System.Drawing.Point(534, 312);
            this.txtHComTradeNo.Name = "txtHComTradeNo";
            this.txtHComTradeNo.Size = new System.Drawing.Size(347, 21);
            this.txtHComTradeNo.TabIndex = 281;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(475, 315);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 280;
            this.label44.Text = "行业排名";
            // 
            // txtHTurnover
            // 
            this.txtHTurnover.BackColor = System.Drawing.Color.White;
            this.txtHTurnover.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHTurnover.Location = new System.Drawing.Point(108, 312);
            this.txtHTurnover.Name = "txtHTurnover";
            this.txtHTurnover.Size = new System.Drawing.Size(343, 21);
            this.txtHTurnover.TabIndex = 279;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(49, 315);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 278;
            this.label45.Text = "年营业额";
            // 
            // txtHBankroll
            // 
            this.txtHBankroll.BackColor = System.Drawing.Color.White;
            this.txtHBankroll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBankroll.Location = new System.Drawing.Point(108, 280);
            this.txtHBankroll.Name = "txtHBankroll";
            this.txtHBankroll.Size = new System.Drawing.Size(129, 21);
            this.txtHBankroll.TabIndex = 277;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(49, 283);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 276;
            this.label46.Text = "注册资金";
            // 
            // txtHFax
            // 
            this.txtHFax.BackColor = System.Drawing.Color.White;
            this.txtHFax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFax.Location = new System.Drawing.Point(749, 252);
            this.txtHFax.Name = "txtHFax";
            this.txtHFax.Size = new System.Drawing.Size(132, 21);
            this.txtHFax.TabIndex = 275;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(690, 258);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 274;
            this.label42.Text = "公司传真";
            // 
            // txtHLinkPhone
            // 
            this.txtHLinkPhone.BackColor = System.Drawing.Color.White;
            this.txtHLinkPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkPhone.Location = new System.Drawing.Point(534, 252);
            this.txtHLinkPhone.Name = "txtHLinkPhone";
            this.txtHLinkPhone.Size = new System.Drawing.Size(143, 21);
            this.txtHLinkPhone.TabIndex = 273;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(475, 255);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 12);
            this.label41.TabIndex = 272;
            this.label41.Text = "联系电话";
            // 
            // txtHLinkMan
            // 
            this.txtHLinkMan.BackColor = System.Drawing.Color.White;
            this.txtHLinkMan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkMan.Location = new System.Drawing.Point(307, 252);
            this.txtHLinkMan.Name = "txtHLinkMan";
            this.txtHLinkMan.Size = new System.Drawing.Size(144, 21);
            this.txtHLinkMan.TabIndex = 271;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(255, 255);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 270;
            this.label40.Text = "联 系 人";
            // 
            // txtHLawMan
            // 
            this.txtHLawMan.BackColor = System.Drawing.Color.White;
            this.txtHLawMan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLawMan.Location = new System.Drawing.Point(108, 252);
            this.txtHLawMan.Name = "txtHLawMan";
            this.txtHLawMan.Size = new System.Drawing.Size(129, 21);
            this.txtHLawMan.TabIndex = 269;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(49, 255);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 268;
            this.label39.Text = "法人代表";
            // 
            // txtHComTarget
            // 
            this.txtHComTarget.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComTarget.Location = new System.Drawing.Point(144, 378);
            this.txtHComTarget.Multiline = true;
            this.txtHComTarget.Name = "txtHComTarget";
            this.txtHComTarget.Size = new System.Drawing.Size(742, 33);
            this.txtHComTarget.TabIndex = 267;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(49, 390);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 12);
            this.label38.TabIndex = 266;
            this.label38.Text = "企业战略目标";
            // 
            // txtHAreaID
            // 
            this.txtHAreaID.BackColor = System.Drawing.Color.Beige;
            this.txtHAreaID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAreaID.Location = new System.Drawing.Point(518, 164);
            this.txtHAreaID.Name = "txtHAreaID";
            this.txtHAreaID.Size = new System.Drawing.Size(114, 21);
            this.txtHAreaID.TabIndex = 263;
            this.txtHAreaID.Tag = "0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(459, 168);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 262;
            this.label36.Text = "国别地区";
            // 
            // cmdHAreaID
            // 
            this.cmdHAreaID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHAreaID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHAreaID.Image")));
            this.cmdHAreaID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHAreaID.Location = new System.Drawing.Point(629, 163);
            this.cmdHAreaID.Name = "cmdHAreaID";
            this.cmdHAreaID.Size = new System.Drawing.Size(22, 22);
            this.cmdHAreaID.TabIndex = 261;
            this.cmdHAreaID.UseVisualStyleBackColor = false;
            this.cmdHAreaID.Click += new System.EventHandler(this.cmdHAreaID_Click);
            // 
            // txtHComScopeID
            // 
            this.txtHComScopeID.BackColor = System.Drawing.Color.Beige;
            this.txtHComScopeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComScopeID.Location = new System.Drawing.Point(684, 129);
            this.txtHComScopeID.Name = "txtHComScopeID";
            this.txtHComScopeID.Size = new System.Drawing.Size(178, 21);
            this.txtHComScopeID.TabIndex = 260;
            this.txtHComScopeID.Tag = "0";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(625, 134);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 259;
            this.label35.Text = "公司规模";
            // 
            // cmdHComScopeID
            // 
            this.cmdHComScopeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHComScopeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHComScopeID.Image")));
            this.cmdHComScopeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHComScopeID.Location = new System.Drawing.Point(862, 129);
            this.cmdHComScopeID.Name = "cmdHComScopeID";
            this.cmdHComScopeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHComScopeID.TabIndex = 258;
            this.cmdHComScopeID.UseVisualStyleBackColor = false;
            this.cmdHComScopeID.Click += new System.EventHandler(this.cmdHComScopeID_Click);
            // 
            // txtHComKindID
            // 
            this.txtHComKindID.BackColor = System.Drawing.Color.Beige;
            this.txtHComKindID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComKindID.Location = new System.Drawing.Point(397, 133);
            this.txtHComKindID.Name = "txtHComKindID";
            this.txtHComKindID.Size = new System.Drawing.Size(178, 21);
            this.txtHComKindID.TabIndex = 257;
            this.txtHComKindID.Tag = "0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(340, 136);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 256;
            this.label34.Text = "公司性质";
            // 
            // cmdHComKindID
            // 
            this.cmdHComKindID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHComKindID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHComKindID.Image")));
            this.cmdHComKindID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHComKindID.Location = new System.Drawing.Point(575, 132);
            this.cmdHComKindID.Name = "cmdHComKindID";
            this.cmdHComKindID.Size = new System.Drawing.Size(22, 22);
            this.cmdHComKindID.TabIndex = 255;
            this.cmdHComKindID.UseVisualStyleBackColor = false;
            this.cmdHComKindID.Click += new System.EventHandler(this.cmdHComKindID_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(749, 103);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 253;
            this.label33.Text = "客户来源";
            // 
            // cmbHCreditLevel
            // 
            this.cmbHCreditLevel.AutoCompleteCustomSource.AddRange(new string[] {
            "低",
            "中",
            "高"});
            this.cmbHCreditLevel.FormattingEnabled = true;
            this.cmbHCreditLevel.Items.AddRange(new object[] {
            "低",
            "中",
            "高"});
            this.cmbHCreditLevel.Location = new System.Drawing.Point(808, 100);
            this.cmbHCreditLevel.Name = "cmbHCreditLevel";
            this.cmbHCreditLevel.Size = new System.Drawing.Size(78, 20);
            this.cmbHCreditLevel.TabIndex = 254;
            // 
            // cmbHEvaluate
            // 
            this.cmbHEvaluate.AutoCompleteCustomSource.AddRange(new string[] {
            "低",
            "中",
            "高"});
            this.cmbHEvaluate.FormattingEnabled = true;
            this.cmbHEvaluate.Items.AddRange(new object[] {
            "低",
            "中",
            "高"});
            this.cmbHEvaluate.Location = new System.Drawing.Point(665, 100);
            this.cmbHEvaluate.Name = "cmbHEvaluate";
            this.cmbHEvaluate.Size = new System.Drawing.Size(78, 20);
            this.cmbHEvaluate.TabIndex = 252;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(255, 168);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 250;
            this.label29.Text = "阶    段";
            // 
            // cmbHStatus
            // 
            this.cmbHStatus.FormattingEnabled = true;
            this.cmbHStatus.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbHStatus.Location = new System.Drawing.Point(314, 165);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new System.Drawing.Size(122, 20);
            this.cmbHStatus.TabIndex = 251;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(49, 103);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 248;
            this.label28.Text = "客户来源";
            // 
            // cmbHCusForm
            // 
            this.cmbHCusForm.FormattingEnabled = true;
            this.cmbHCusForm.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbHCusForm.Location = new System.Drawing.Point(108, 100);
            this.cmbHCusForm.Name = "cmbHCusForm";
            this.cmbHCusForm.Size = new System.Drawing.Size(129, 20);
            this.cmbHCusForm.TabIndex = 249;
            // 
            // dtpHFoundDate
            // 
            this.dtpHFoundDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHFoundDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHFoundDate.Location = new System.Drawing.Point(397, 70);
            this.dtpHFoundDate.Name = "dtpHFoundDate";
            this.dtpHFoundDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHFoundDate.TabIndex = 247;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(340, 74);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 246;
            this.label26.Text = "创立日期";
            // 
            // txtHComAddress
            // 
            this.txtHComAddress.BackColor = System.Drawing.Color.White;
            this.txtHComAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComAddress.Location = new System.Drawing.Point(108, 221);
            this.txtHComAddress.Name = "txtHComAddress";
            this.txtHComAddress.Size = new System.Drawing.Size(776, 21);
            this.txtHComAddress.TabIndex = 245;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(49, 224);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 244;
            this.label24.Text = "公司地址";
            // 
            // txtHCountry
            // 
            this.txtHCountry.BackColor = System.Drawing.Color.White;
            this.txtHCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCountry.Location = new System.Drawing.Point(108, 191);
            this.txtHCountry.Name = "txtHCountry";
            this.txtHCountry.Size = new System.Drawing.Size(188, 21);
            this.txtHCountry.TabIndex = 243;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(49, 194);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 242;
            this.label22.Text = "国    家";
            // 
            // txtHCity
            // 
            this.txtHCity.BackColor = System.Drawing.Color.White;
            this.txtHCity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCity.Location = new System.Drawing.Point(684, 191);
            this.txtHCity.Name = "txtHCity";
            this.txtHCity.Size = new System.Drawing.Size(200, 21);
            this.txtHCity.TabIndex = 241;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(625, 199);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 240;
            this.label18.Text = "城    市";
            // 
            // txtHPostNo
            // 
            this.txtHPostNo.BackColor = System.Drawing.Color.White;
            this.txtHPostNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPostNo.Location = new System.Drawing.Point(741, 163);
            this.txtHPostNo.Name = "txtHPostNo";
            this.txtHPostNo.Size = new System.Drawing.Size(143, 21);
            this.txtHPostNo.TabIndex = 239;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(682, 168);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 238;
            this.label16.Text = "邮    编";
            // 
            // txtHEmpCount
            // 
            this.txtHEmpCount.BackColor = System.Drawing.Color.White;
            this.txtHEmpCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpCount.Location = new System.Drawing.Point(108, 165);
            this.txtHEmpCount.Name = "txtHEmpCount";
            this.txtHEmpCount.Size = new System.Drawing.Size(129, 21);
            this.txtHEmpCount.TabIndex = 237;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(49, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 236;
            this.label10.Text = "企业人数";
            // 
            // txtHProvince
            // 
            this.txtHProvince.BackColor = System.Drawing.Color.White;
            this.txtHProvince.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProvince.Location = new System.Drawing.Point(397, 191);
            this.txtHProvince.Name = "txtHProvince";
            this.txtHProvince.Size = new System.Drawing.Size(188, 21);
            this.txtHProvince.TabIndex = 235;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(340, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 234;
            this.label6.Text = "省    份";
            // 
            // txtHShortName
            // 
            this.txtHShortName.BackColor = System.Drawing.Color.White;
            this.txtHShortName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHShortName.Location = new System.Drawing.Point(741, 41);
            this.txtHShortName.Name = "txtHShortName";
            this.txtHShortName.Size = new System.Drawing.Size(143, 21);
            this.txtHShortName.TabIndex = 230;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(682, 44);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 229;
            this.label32.Text = "客户简称";
            // 
            // txtHHelpCode
            // 
            this.txtHHelpCode.BackColor = System.Drawing.Color.White;
            this.txtHHelpCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHHelpCode.Location = new System.Drawing.Point(550, 41);
            this.txtHHelpCode.Name = "txtHHelpCode";
            this.txtHHelpCode.Size = new System.Drawing.Size(114, 21);
            this.txtHHelpCode.TabIndex = 228;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(491, 44);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 227;
            this.label31.Text = "助 记 码";
            // 
            // txtHName
            // 
            this.txtHName.BackColor = System.Drawing.Color.White;
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(314, 41);
            this.txtHName.Name = "txtHName";
            this.txtHName.Size = new System.Drawing.Size(171, 21);
            this.txtHName.TabIndex = 226;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(255, 44);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 225;
            this.label30.Text = "客户名称";
            // 
            // txtHNumber
            // 
            this.txtHNumber.BackColor = System.Drawing.Color.White;
            this.txtHNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHNumber.Location = new System.Drawing.Point(108, 41);
            this.txtHNumber.Name = "txtHNumber";
            this.txtHNumber.Size = new System.Drawing.Size(129, 21);
            this.txtHNumber.TabIndex = 224;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(49, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 223;
            this.label4.Text = "客户代码";
            // 
            // txtHComNote
            // 
            this.txtHComNote.BackColor = System.Drawing.Color.White;
            this.txtHComNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComNote.Location = new System.Drawing.Point(313, 100);
            this.txtHComNote.Name = "txtHComNote";
            this.txtHComNote.Size = new System.Drawing.Size(275, 21);
            this.txtHComNote.TabIndex = 206;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(255, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 205;
            this.label14.Text = "公司简介";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(606, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 203;
            this.label12.Text = "价值评估";
            // 
            // txtHCusTypeID
            // 
            this.txtHCusTypeID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusTypeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusTypeID.Location = new System.Drawing.Point(684, 70);
            this.txtHCusTypeID.Name = "txtHCusTypeID";
            this.txtHCusTypeID.Size = new System.Drawing.Size(178, 21);
            this.txtHCusTypeID.TabIndex = 199;
            this.txtHCusTypeID.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(625, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 198;
            this.label7.Text = "客户分类";
            // 
            // cmdHCusTypeID
            // 
            this.cmdHCusTypeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusTypeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusTypeID.Image")));
            this.cmdHCusTypeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusTypeID.Location = new System.Drawing.Point(862, 70);
            this.cmdHCusTypeID.Name = "cmdHCusTypeID";
            this.cmdHCusTypeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusTypeID.TabIndex = 197;
            this.cmdHCusTypeID.UseVisualStyleBackColor = false;
            // 
            // txtHComTradeID
            // 
            this.txtHComTradeID.BackColor = System.Drawing.Color.Beige;
            this.txtHComTradeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComTradeID.Location = new System.Drawing.Point(108, 131);
            this.txtHComTradeID.Name = "txtHComTradeID";
            this.txtHComTradeID.Size = new System.Drawing.Size(178, 21);
            this.txtHComTradeID.TabIndex = 196;
            this.txtHComTradeID.Tag = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(49, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 195;
            this.label5.Text = "所属行业";
            // 
            // cmdHComTradeID
            // 
            this.cmdHComTradeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHComTradeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHComTradeID.Image")));
            this.cmdHComTradeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHComTradeID.Location = new System.Drawing.Point(286, 131);
            this.cmdHComTradeID.Name = "cmdHComTradeID";
            this.cmdHComTradeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHComTradeID.TabIndex = 194;
            this.cmdHComTradeID.UseVisualStyleBackColor = false;
            this.cmdHComTradeID.Click += new System.EventHandler(this.cmdHComTradeID_Click);
            // 
            // txtHComSortID
            // 
            this.txtHComSortID.BackColor = System.Drawing.Color.Beige;
            this.txtHComSortID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHComSortID.Location = new System.Drawing.Point(108, 70);
            this.txtHComSortID.Name = "txtHComSortID";
            this.txtHComSortID.Size = new System.Drawing.Size(166, 21);
            this.txtHComSortID.TabIndex = 193;
            this.txtHComSortID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(49, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 192;
            this.label1.Text = "公司类别";
            // 
            // cmdHComSortID
            // 
            this.cmdHComSortID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHComSortID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHComSortID.Image")));
            this.cmdHComSortID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHComSortID.Location = new System.Drawing.Point(274, 70);
            this.cmdHComSortID.Name = "cmdHComSortID";
            this.cmdHComSortID.Size = new System.Drawing.Size(22, 22);
            this.cmdHComSortID.TabIndex = 191;
            this.cmdHComSortID.UseVisualStyleBackColor = false;
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(684, 12);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(178, 21);
            this.txtHCusID.TabIndex = 188;
            this.txtHCusID.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(625, 17);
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
            this.cmdHCusID.Location = new System.Drawing.Point(862, 12);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 186;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(108, 415);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(778, 25);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(49, 418);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(397, 12);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(340, 17);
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
            // Crm_CustomerFile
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
            this.Name = "Crm_CustomerFile";
            this.Text = "产品档案编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Crm_CustomerFile_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Crm_CustomerFile_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Crm_CustomerFile_FormClosing);
            this.Resize += new System.EventHandler(this.Crm_CustomerFile_Resize);
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            this.txtHComSortID.TextChanged += new System.EventHandler(this.txtHComSortID_TextChanged);
            this.txtHCusTypeID.TextChanged += new System.EventHandler(this.txtHCusTypeID_TextChanged);
            this.txtHComKindID.TextChanged += new System.EventHandler(this.txtHComKindID_TextChanged);
            this.txtHComScopeID.TextChanged += new System.EventHandler(this.txtHComScopeID_TextChanged);
            this.txtHAreaID.TextChanged += new System.EventHandler(this.txtHAreaID_TextChanged);
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.txtHManagerID.TextChanged += new System.EventHandler(this.txtHManagerID_TextChanged);
            this.txtHComTradeID.TextChanged += new System.EventHandler(this.txtHComTradeID_TextChanged);
            this.cmdHComSortID.Click += new System.EventHandler(this.cmdHComSortID_Click);
            this.cmdHCusTypeID.Click += new System.EventHandler(this.cmdHCusTypeID_Click);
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

        public DAL.ClsCrm_CustomerFile BillNew = new DAL.ClsCrm_CustomerFile();
        public DAL.ClsCrm_CustomerFile BillOld = new DAL.ClsCrm_CustomerFile();
        public bool BillChange = false;
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        public string ModName = "4021";
        public string ModCaption = "客户档案单";
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public bool grdStatus;

        //表身单元格
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        private ToolStrip Tool;
        private Label lblCaption;
        private Label label2;
        private TextBox txtHBillNo;
        private Panel P1;
        private ToolStripButton yl;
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
        private Panel panel1;
        private Panel panel3;
        private Timer timer1;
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
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        private GroupBox gbUp;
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
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private Panel panel4;
        private TextBox txtHComNote;
        private Label label14;
        private Label label12;
        private TextBox txtHCusTypeID;
        private Label label7;
        private Button cmdHCusTypeID;
        private TextBox txtHComTradeID;
        private Label label5;
        private Button cmdHComTradeID;
        private TextBox txtHComSortID;
        private Label label1;
        private Button cmdHComSortID;
        private TextBox txtHCusID;
        private Label label3;
        private Button cmdHCusID;
        private TextBox txtHNumber;
        private Label label4;
        private Timer timer2;
        private TextBox txtHShortName;
        private Label label32;
        private TextBox txtHHelpCode;
        private Label label31;
        private TextBox txtHName;
        private Label label30;
        private TextBox txtHComAddress;
        private Label label24;
        private TextBox txtHCountry;
        private Label label22;
        private TextBox txtHCity;
        private Label label18;
        private TextBox txtHPostNo;
        private Label label16;
        private TextBox txtHEmpCount;
        private Label label10;
        private TextBox txtHProvince;
        private Label label6;
        private DateTimePicker dtpHFoundDate;
        private Label label26;
        private TextBox txtHComKindID;
        private Label label34;
        private Button cmdHComKindID;
        private Label label33;
        private ComboBox cmbHCreditLevel;
        private ComboBox cmbHEvaluate;
        private Label label29;
        private ComboBox cmbHStatus;
        private Label label28;
        private ComboBox cmbHCusForm;
        private TextBox txtHComTarget;
        private Label label38;
        private TextBox txtHAreaID;
        private Label label36;
        private Button cmdHAreaID;
        private TextBox txtHComScopeID;
        private Label label35;
        private Button cmdHComScopeID;
        private TextBox txtHFax;
        private Label label42;
        private TextBox txtHLinkPhone;
        private Label label41;
        private TextBox txtHLinkMan;
        private Label label40;
        private TextBox txtHLawMan;
        private Label label39;
        private TextBox txtHManagerID;
        private Label label37;
        private Button cmdHManagerID;
        private TextBox txtHDeptID;
        private Label label47;
        private Button cmdHDeptID;
        private TextBox txtHSellProduct;
        private Label label43;
        private TextBox txtHComTradeNo;
        private Label label44;
        private TextBox txtHTurnover;
        private Label label45;
        private TextBox txtHBankroll;
        private Label label46;
        private TextBox txtHComERPStatus;
        private Label label48;
        private DataGridViewTextBoxEditingControl EditingControl;
        private GridppReport Report;

        #region 窗体加载
        private void Crm_CustomerFile_Load(object sender, System.EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #endregion

        #region 单次操作函数
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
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
        #endregion

        #region 操作函数
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browers;
            BillOld = new DAL.ClsCrm_CustomerFile();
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
            BillStatus = ClsPub.Enum_BillStatus.Browers;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browers;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browers;
            BillOld = new DAL.ClsCrm_CustomerFile();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
                return;
            }

            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        #endregion

        #region 按钮函数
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
            this.Close();
        }

        private void AddRow_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void Sub_AbandonBill()
        {
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.AddBill) || (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.EditBill))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void Crm_CustomerFile_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen mypen = new Pen(Color.Gray);
            mypen.Width = 1;
            g.DrawLine(mypen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(mypen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(mypen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(mypen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(mypen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(mypen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(mypen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(mypen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(mypen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(mypen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Crm_CustomerFile_Resize(object sender, EventArgs e)
        {
        }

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

        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.AddBill;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browers)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        private void Crm_CustomerFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.AddBill;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsCrm_CustomerFile();
            BillOld = new DAL.ClsCrm_CustomerFile();

            BillStatus = ClsPub.Enum_BillStatus.AddBill;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browers:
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
                        //没关闭且没有审核，则可以进行审核操作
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
                        //没关闭但审核过单据，则可以进行关闭操作
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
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

                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        //没作废，则可以作废
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        //已作废，则可以恢复正常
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

                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;


                case ClsPub.Enum_BillStatus.AddBill:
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

                case ClsPub.Enum_BillStatus.EditBill:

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

        public void Sub_ShowBill()
        {
            DAL.ClsGy_Customer_View bllcus = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_ComSort_View bllcomsort = new DAL.ClsGy_ComSort_View();
            DAL.ClsGy_CusType_View bllcustype = new DAL.ClsGy_CusType_View();
            DAL.ClsGy_Trade_View bllcomtarde = new DAL.ClsGy_Trade_View();
            DAL.ClsGy_ComKind_View bllcomkind = new DAL.ClsGy_ComKind_View();
            DAL.ClsGy_ComScope_View bllcomsco = new DAL.ClsGy_ComScope_View();
            DAL.ClsGy_Department_View bligdept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Employee_View blliemp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_AreaSet_View bllarea = new DAL.ClsGy_AreaSet_View();

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //表头
            if (bllcus.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Tag = bllcus.omodel.HItemID.ToString().Trim();
                txtHCusID.Text = bllcus.omodel.HName;
                txtHNumber.Text = bllcus.omodel.HNumber;
                txtHName.Text = bllcus.omodel.HName;
            }
            else
            {
                txtHCusID.Text = "";
            }

            if (bllcomsort.GetInfoByID(BillOld.omodel.HComSortID))
            {
                txtHComSortID.Tag = bllcomsort.omodel.HItemID.ToString().Trim();
                txtHComSortID.Text = bllcomsort.omodel.HName;
            }
            else
            {
                txtHComSortID.Text = "";
            }

            if (bllcustype.GetInfoByID(BillOld.omodel.HCusTypeID))
            {
                txtHCusTypeID.Tag = bllcustype.omodel.HItemID.ToString().Trim();
                txtHCusTypeID.Text = bllcustype.omodel.HName;
            }
            else
            {
                txtHCusTypeID.Text = "";
            }

            if (bllcomkind.GetInfoByID(BillOld.omodel.HComKindID))
            {
                txtHComKindID.Tag = bllcomkind.omodel.HItemID.ToString().Trim();
                txtHComKindID.Text = bllcomkind.omodel.HName;
            }
            else
            {
                txtHComKindID.Text = "";
            }

            if (bllcomsco.GetInfoByID(BillOld.omodel.HComScopeID))
            {
                txtHComScopeID.Tag = bllcomsco.omodel.HItemID.ToString().Trim();
                txtHComScopeID.Text = bllcomsco.omodel.HName;
            }
            else
            {
                txtHComScopeID.Text = "";
            }

            if (blliemp.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Tag = blliemp.omodel.HItemID.ToString().Trim();
                txtHManagerID.Text = blliemp.omodel.HName;
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (bllarea.GetInfoByID(BillOld.omodel.HAreaID))
            {
                txtHAreaID.Tag = bllarea.omodel.HItemID.ToString().Trim();
                txtHAreaID.Text = bllarea.omodel.HName;
            }
            else
            {
                txtHAreaID.Text = "";
            }

            if (bllcomtarde.GetInfoByID(BillOld.omodel.HComTradeID))
            {
                txtHComTradeID.Tag = bllcomtarde.omodel.HItemID.ToString().Trim();
                txtHComTradeID.Text = bllcomtarde.omodel.HName;
            }
            else
            {
                txtHComTradeID.Text = "";
            }

            if (bligdept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = bligdept.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = bligdept.omodel.HName;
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

            dtpHFoundDate.Value = BillOld.omodel.HFoundDate;
            cmbHCusForm.Text = BillOld.omodel.HCusForm;
            txtHComNote.Text = BillOld.omodel.HComNote;
            cmbHEvaluate.Text = BillOld.omodel.HEvaluate;
            cmbHCreditLevel.Text = BillOld.omodel.HCreditLevel;
            txtHEmpCount.Text = BillOld.omodel.HEmpCount.ToString();
            cmbHStatus.Text = BillOld.omodel.HStatus;
            txtHPostNo.Text = BillOld.omodel.HPostNo;
            txtHCountry.Text = BillOld.omodel.HCountry;
            txtHProvince.Text = BillOld.omodel.HProvince;
            txtHCity.Text = BillOld.omodel.HCity;
            txtHComAddress.Text = BillOld.omodel.HComAddress;
            txtHLawMan.Text = BillOld.omodel.HLawMan;
            txtHLinkMan.Text = BillOld.omodel.HLinkMan;
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            txtHFax.Text = BillOld.omodel.HFax;
            txtHBankroll.Text = BillOld.omodel.HBankroll;
            txtHSellProduct.Text = BillOld.omodel.HSellProduct;
            txtHTurnover.Text = BillOld.omodel.HTurnover;
            txtHComTradeNo.Text = BillOld.omodel.HComTradeNo;
            txtHComERPStatus.Text = BillOld.omodel.HComERPStatus;
            txtHComTarget.Text = BillOld.omodel.HComTarget;
            txtHHelpCode.Text = BillOld.omodel.HHelpCode;
            txtHShortName.Text = BillOld.omodel.HShortName;
            txtHCusID.Text = BillOld.omodel.HCusName;
            txtHName.Text = BillOld.omodel.HName;
            txtHNumber.Text = BillOld.omodel.HNumber;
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

        private bool Sub_AllowSave()
        {
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }

        private bool Sub_SaveBill()
        {
            Model.ClsCrm_CustomerFileSub smodel = new Model.ClsCrm_CustomerFileSub();
            BillNew = new DAL.ClsCrm_CustomerFile();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            string sReturnInfo = "";
            int iYear = 0;
            int iPeriod = 0;
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo, "提示");
                return false;

            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HComSortID = ClsPub.isLong(txtHComSortID.Tag);
            BillNew.omodel.HFoundDate = ClsPub.isDate(dtpHFoundDate.Value);
            BillNew.omodel.HCusTypeID = ClsPub.isLong(txtHCusTypeID.Tag);
            BillNew.omodel.HCusForm = ClsPub.isStrNull(cmbHCusForm.Text);
            BillNew.omodel.HComNote = ClsPub.isStrNull(txtHComNote.Text);
            BillNew.omodel.HEvaluate = ClsPub.isStrNull(cmbHEvaluate.Text);
            BillNew.omodel.HCreditLevel = ClsPub.isStrNull(cmbHCreditLevel.Text);
            BillNew.omodel.HComTradeID = ClsPub.isLong(txtHComTradeID.Tag);
            BillNew.omodel.HComKindID = ClsPub.isLong(txtHComKindID.Tag);
            BillNew.omodel.HComScopeID = ClsPub.isLong(txtHComScopeID.Tag);
            BillNew.omodel.HEmpCount = ClsPub.isLong(txtHEmpCount.Text);
            BillNew.omodel.HStatus = ClsPub.isStrNull(cmbHStatus.Text);
            BillNew.omodel.HAreaID = ClsPub.isLong(txtHAreaID.Tag);
            BillNew.omodel.HPostNo = ClsPub.isStrNull(txtHPostNo.Text);
            BillNew.omodel.HCountry = ClsPub.isStrNull(txtHCountry.Text);
            BillNew.omodel.HProvince = ClsPub.isStrNull(txtHProvince.Text);
            BillNew.omodel.HCity = ClsPub.isStrNull(txtHCity.Text);
            BillNew.omodel.HComAddress = ClsPub.isStrNull(txtHComAddress.Text);
            BillNew.omodel.HLawMan = ClsPub.isStrNull(txtHLawMan.Text);
            BillNew.omodel.HLinkMan = ClsPub.isStrNull(txtHLinkMan.Text);
            BillNew.omodel.HLinkPhone = ClsPub.isStrNull(txtHLinkPhone.Text);
            BillNew.omodel.HFax = ClsPub.isStrNull(txtHFax.Text);
            BillNew.omodel.HBankroll = ClsPub.isStrNull(txtHBankroll.Text);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSellProduct = ClsPub.isStrNull(txtHSellProduct.Text);
            BillNew.omodel.HTurnover = ClsPub.isStrNull(txtHTurnover.Text);
            BillNew.omodel.HComTradeNo = ClsPub.isStrNull(txtHComTradeNo.Text);
            BillNew.omodel.HComERPStatus = ClsPub.isStrNull(txtHComERPStatus.Text);
            BillNew.omodel.HComTarget = ClsPub.isStrNull(txtHComTarget.Text);
            BillNew.omodel.HHelpCode = ClsPub.isStrNull(txtHHelpCode.Text);
            BillNew.omodel.HShortName = ClsPub.isStrNull(txtHShortName.Text);
            BillNew.omodel.HCusName = ClsPub.isStrNull(txtHCusID.Text);
            BillNew.omodel.HName = ClsPub.isStrNull(txtHName.Text);
            BillNew.omodel.HNumber = ClsPub.isStrNull(txtHNumber.Text);

            bool bSave;
            if (BillStatus == ClsPub.Enum_BillStatus.AddBill)
            {
                bSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (bSave)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                if (BillStatus == ClsPub.Enum_BillStatus.AddBill)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browers;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browers;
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

        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.EditBill;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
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
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    BillOld = new DAL.ClsCrm_CustomerFile();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }

                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    BillStatus = ClsPub.Enum_BillStatus.Browers;
                    Sub_OperStatus();
                }
            }
        }

        private void initGrid()
        {
            grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[1].HeaderText = "序号";
            grdMain.Columns[2].HeaderText = "备注";
            grdMain.Columns[3].HeaderText = "源单主内码";
            grdMain.Columns[5].HeaderText = "源单单号";
            grdMain.Columns[4].HeaderText = "源单子内码";
            grdMain.Columns[6].HeaderText = "源单类型";
            grdMain.Columns[7].HeaderText = "关联数量";
            grdMain.Columns[8].HeaderText = "关联金额";

            grdMain.Columns[0].Visible = false;
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == 1)
            {
                return false;
            }

            grdMain.Rows[Row].Cells[0].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, 2, grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int Col = 0;

            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Row = Row;
                oCell.Col = Col;
            }

            return true;
        }

        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (grdStatus == false) return;

            oSumGrid.EditStatus = true;
        }

        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm;
            ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            if (ofrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ofrm = new BLL.Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = grdMain;
            ofrm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Customer_View bllGrd = new DAL.ClsGy_Customer_View();
            if (bllGrd.RefreshView())
            {
                txtHCusID.Text = bllGrd.oModel.HName;
                txtHCusID.Tag = bllGrd.oModel.HItemID.ToString();
                txtHNumber.Text = bllGrd.oModel.HNumber;
                txtHName.Text = bllGrd.oModel.HName;
            }
            else
            {
                txtHCusID.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }

        private void cmdHComSortID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ComSort_View bllGrd = new DAL.ClsGy_ComSort_View();
            if (bllGrd.RefreshView())
            {
                txtHComSortID.Text = bllGrd.oModel.HName;
                txtHComSortID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHComSortID.Text = "";
            }
        }

        private void txtHComSortID_TextChanged(object sender, EventArgs e)
        {
            if (txtHComSortID.Text.Trim() == "")
            {
                txtHComSortID.Tag = "0";
            }
        }

        private void cmdHCusTypeID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_CusType_View bllGrd = new DAL.ClsGy_CusType_View();
            if (bllGrd.RefreshView())
            {
                txtHCusTypeID.Text = bllGrd.oModel.HName;
                txtHCusTypeID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusTypeID.Text = "";
            }
        }

        private void txtHCusTypeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusTypeID.Text.Trim() == "")
            {
                txtHCusTypeID.Tag = "0";
            }
        }



        private void cmdHComKindID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ComKind_View bllGrd = new DAL.ClsGy_ComKind_View();
            if (bllGrd.RefreshView())
            {
                txtHComKindID.Text = bllGrd.oModel.HName;
                txtHComKindID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHComKindID.Text = "";
            }
        }

        private void txtHComKindID_TextChanged(object sender, EventArgs e)
        {
            if (txtHComKindID.Text.Trim() == "")
            {
                txtHComKindID.Tag = "0";
            }
        }

        private void cmdHComScopeID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ComScope_View bllGrd = new DAL.ClsGy_ComScope_View();
            if (bllGrd.RefreshView())
            {
                txtHComScopeID.Text = bllGrd.oModel.HName;
                txtHComScopeID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHComScopeID.Text = "";
            }
        }

        private void txtHComScopeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHComScopeID.Text.Trim() == "")
            {
                txtHComScopeID.Tag = "0";
            }
        }

        private void cmdHAreaID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_AreaSet_View bllGrd = new DAL.ClsGy_AreaSet_View();
            if (bllGrd.RefreshView())
            {
                txtHAreaID.Text = bllGrd.oModel.HName;
                txtHAreaID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHAreaID.Text = "";
            }
        }

        private void txtHAreaID_TextChanged(object sender, EventArgs e)
        {
            if (txtHAreaID.Text.Trim() == "")
            {
                txtHAreaID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View bllGrd = new DAL.ClsGy_Department_View();
            if (bllGrd.RefreshView())
            {
                txtHDeptID.Text = bllGrd.oModel.HName;
                txtHDeptID.Tag = bllGrd.oModel.HItemID.ToString();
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

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View bllGrd = new DAL.ClsGy_Employee_View();
            if (bllGrd.RefreshView())
            {
                txtHManagerID.Text = bllGrd.oModel.HName;
                txtHManagerID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }

        private void cmdHComTradeID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Trade_View bllGrd = new DAL.ClsGy_Trade_View();
            if (bllGrd.RefreshView())
            {
                txtHComTradeID.Text = bllGrd.oModel.HName;
                txtHComTradeID.Tag = bllGrd.oModel.HItemID.ToString();
            }
            else
            {
                txtHComTradeID.Text = "";
            }
        }

        private void txtHComTradeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHComTradeID.Text.Trim() == "")
            {
                txtHComTradeID.Tag = "0";
            }
        }


    }

}
