namespace CRM
{
    partial class A3_SellOutBill_CheckExtend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A3_SellOutBill_CheckExtend));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ht = new System.Windows.Forms.ToolStripButton();
            this.dd = new System.Windows.Forms.ToolStripButton();
            this.sk = new System.Windows.Forms.ToolStripButton();
            this.db = new System.Windows.Forms.ToolStripButton();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.txtHReceiveMoney = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHReceiveType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHRequestNote = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHRequestDate = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtHLstManagerDate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHLstManager = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHLstManagerNote = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHAccManagerDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHAccManager = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHAccManagerNote = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbHReceiveStatus = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHRequester = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHCusName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHCusNumber = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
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
            this.xq = new System.Windows.Forms.ToolStripButton();
            this.jg2 = new System.Windows.Forms.ToolStripButton();
            this.Tool.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.bc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.gb,
            this.toolStripSeparator3,
            this.ht,
            this.dd,
            this.sk,
            this.db,
            this.xq,
            this.jg2,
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
            this.Tool.Size = new System.Drawing.Size(944, 50);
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
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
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
            this.bc.Text = "申请";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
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
            this.qsh.Visible = false;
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
            this.gb.Text = "退回";
            this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gb.Click += new System.EventHandler(this.gb_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // ht
            // 
            this.ht.AutoSize = false;
            this.ht.Image = ((System.Drawing.Image)(resources.GetObject("ht.Image")));
            this.ht.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ht.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ht.ImageTransparentColor = System.Drawing.Color.White;
            this.ht.Name = "ht";
            this.ht.Size = new System.Drawing.Size(35, 47);
            this.ht.Text = "合同";
            this.ht.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ht.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ht.Click += new System.EventHandler(this.ht_Click);
            // 
            // dd
            // 
            this.dd.AutoSize = false;
            this.dd.Image = ((System.Drawing.Image)(resources.GetObject("dd.Image")));
            this.dd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dd.ImageTransparentColor = System.Drawing.Color.White;
            this.dd.Name = "dd";
            this.dd.Size = new System.Drawing.Size(35, 47);
            this.dd.Text = "订单";
            this.dd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dd.Click += new System.EventHandler(this.dd_Click);
            // 
            // sk
            // 
            this.sk.AutoSize = false;
            this.sk.Image = ((System.Drawing.Image)(resources.GetObject("sk.Image")));
            this.sk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sk.ImageTransparentColor = System.Drawing.Color.White;
            this.sk.Name = "sk";
            this.sk.Size = new System.Drawing.Size(35, 47);
            this.sk.Text = "收款";
            this.sk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // db
            // 
            this.db.AutoSize = false;
            this.db.Image = ((System.Drawing.Image)(resources.GetObject("db.Image")));
            this.db.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.db.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.db.ImageTransparentColor = System.Drawing.Color.White;
            this.db.Name = "db";
            this.db.Size = new System.Drawing.Size(35, 47);
            this.db.Text = "担保";
            this.db.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.db.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.db.Click += new System.EventHandler(this.db_Click);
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
            this.lblCaption.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(0, -1);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(944, 31);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "发货评审会签表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(32, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "订单编号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(91, 18);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
            this.txtHBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.panel1.Controls.Add(this.pic1);
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(944, 30);
            this.panel1.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(619, 0);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.txtHReceiveMoney);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHReceiveType);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHRequestNote);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHRequestDate);
            this.gbUp.Controls.Add(this.groupBox2);
            this.gbUp.Controls.Add(this.groupBox1);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.cmbHReceiveStatus);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHRequester);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHCusName);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHCusNumber);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUp.Location = new System.Drawing.Point(0, 80);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(944, 490);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(287, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 243;
            this.label9.Text = "内部编号";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(355, 21);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.ReadOnly = true;
            this.txtHInnerBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtHInnerBillNo.TabIndex = 244;
            this.txtHInnerBillNo.Tag = "0";
            // 
            // txtHReceiveMoney
            // 
            this.txtHReceiveMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHReceiveMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHReceiveMoney.Location = new System.Drawing.Point(590, 47);
            this.txtHReceiveMoney.Name = "txtHReceiveMoney";
            this.txtHReceiveMoney.Size = new System.Drawing.Size(160, 21);
            this.txtHReceiveMoney.TabIndex = 242;
            this.txtHReceiveMoney.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(531, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 241;
            this.label7.Text = "收款金额";
            // 
            // txtHReceiveType
            // 
            this.txtHReceiveType.BackColor = System.Drawing.SystemColors.Window;
            this.txtHReceiveType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHReceiveType.Location = new System.Drawing.Point(355, 48);
            this.txtHReceiveType.Name = "txtHReceiveType";
            this.txtHReceiveType.Size = new System.Drawing.Size(160, 21);
            this.txtHReceiveType.TabIndex = 240;
            this.txtHReceiveType.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(287, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 239;
            this.label3.Text = "收款类型";
            // 
            // txtHRequestNote
            // 
            this.txtHRequestNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRequestNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRequestNote.Location = new System.Drawing.Point(91, 109);
            this.txtHRequestNote.Name = "txtHRequestNote";
            this.txtHRequestNote.Size = new System.Drawing.Size(659, 21);
            this.txtHRequestNote.TabIndex = 238;
            this.txtHRequestNote.Tag = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(32, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 237;
            this.label14.Text = "申请意见";
            // 
            // txtHRequestDate
            // 
            this.txtHRequestDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRequestDate.Enabled = false;
            this.txtHRequestDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRequestDate.Location = new System.Drawing.Point(355, 79);
            this.txtHRequestDate.Name = "txtHRequestDate";
            this.txtHRequestDate.ReadOnly = true;
            this.txtHRequestDate.Size = new System.Drawing.Size(160, 21);
            this.txtHRequestDate.TabIndex = 236;
            this.txtHRequestDate.Tag = "0";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtHLstManagerDate);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txtHLstManager);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtHLstManagerNote);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(355, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 165);
            this.groupBox2.TabIndex = 234;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2．总经理审批";
            // 
            // txtHLstManagerDate
            // 
            this.txtHLstManagerDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManagerDate.Enabled = false;
            this.txtHLstManagerDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManagerDate.Location = new System.Drawing.Point(68, 133);
            this.txtHLstManagerDate.Name = "txtHLstManagerDate";
            this.txtHLstManagerDate.ReadOnly = true;
            this.txtHLstManagerDate.Size = new System.Drawing.Size(160, 21);
            this.txtHLstManagerDate.TabIndex = 199;
            this.txtHLstManagerDate.Tag = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(8, 138);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 198;
            this.label18.Text = "审核日期";
            // 
            // txtHLstManager
            // 
            this.txtHLstManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManager.Enabled = false;
            this.txtHLstManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManager.Location = new System.Drawing.Point(68, 106);
            this.txtHLstManager.Name = "txtHLstManager";
            this.txtHLstManager.Size = new System.Drawing.Size(160, 21);
            this.txtHLstManager.TabIndex = 197;
            this.txtHLstManager.Tag = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(8, 111);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 196;
            this.label20.Text = "签    名";
            // 
            // txtHLstManagerNote
            // 
            this.txtHLstManagerNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManagerNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManagerNote.Location = new System.Drawing.Point(68, 20);
            this.txtHLstManagerNote.Multiline = true;
            this.txtHLstManagerNote.Name = "txtHLstManagerNote";
            this.txtHLstManagerNote.Size = new System.Drawing.Size(160, 80);
            this.txtHLstManagerNote.TabIndex = 195;
            this.txtHLstManagerNote.Tag = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(8, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 194;
            this.label22.Text = "审核意见";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHAccManagerDate);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtHAccManager);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtHAccManagerNote);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(34, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 165);
            this.groupBox1.TabIndex = 233;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1.财务部确认货款是否收到";
            // 
            // txtHAccManagerDate
            // 
            this.txtHAccManagerDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManagerDate.Enabled = false;
            this.txtHAccManagerDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManagerDate.Location = new System.Drawing.Point(69, 133);
            this.txtHAccManagerDate.Name = "txtHAccManagerDate";
            this.txtHAccManagerDate.ReadOnly = true;
            this.txtHAccManagerDate.Size = new System.Drawing.Size(160, 21);
            this.txtHAccManagerDate.TabIndex = 192;
            this.txtHAccManagerDate.Tag = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(9, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 191;
            this.label12.Text = "审核日期";
            // 
            // txtHAccManager
            // 
            this.txtHAccManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManager.Enabled = false;
            this.txtHAccManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManager.Location = new System.Drawing.Point(69, 106);
            this.txtHAccManager.Name = "txtHAccManager";
            this.txtHAccManager.Size = new System.Drawing.Size(160, 21);
            this.txtHAccManager.TabIndex = 190;
            this.txtHAccManager.Tag = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(9, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 189;
            this.label10.Text = "签    名";
            // 
            // txtHAccManagerNote
            // 
            this.txtHAccManagerNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManagerNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManagerNote.Location = new System.Drawing.Point(69, 20);
            this.txtHAccManagerNote.Multiline = true;
            this.txtHAccManagerNote.Name = "txtHAccManagerNote";
            this.txtHAccManagerNote.Size = new System.Drawing.Size(160, 80);
            this.txtHAccManagerNote.TabIndex = 188;
            this.txtHAccManagerNote.Tag = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(9, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 187;
            this.label5.Text = "审核意见";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(287, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 179;
            this.label4.Text = "申请日期";
            // 
            // cmbHReceiveStatus
            // 
            this.cmbHReceiveStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHReceiveStatus.FormattingEnabled = true;
            this.cmbHReceiveStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHReceiveStatus.Items.AddRange(new object[] {
            "全款",
            "未收全款"});
            this.cmbHReceiveStatus.Location = new System.Drawing.Point(91, 48);
            this.cmbHReceiveStatus.Name = "cmbHReceiveStatus";
            this.cmbHReceiveStatus.Size = new System.Drawing.Size(160, 20);
            this.cmbHReceiveStatus.TabIndex = 174;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(32, 53);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 173;
            this.label24.Text = "收款状态";
            // 
            // txtHRequester
            // 
            this.txtHRequester.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRequester.Enabled = false;
            this.txtHRequester.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRequester.Location = new System.Drawing.Point(91, 79);
            this.txtHRequester.Name = "txtHRequester";
            this.txtHRequester.ReadOnly = true;
            this.txtHRequester.Size = new System.Drawing.Size(160, 21);
            this.txtHRequester.TabIndex = 172;
            this.txtHRequester.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(531, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 169;
            this.label1.Text = "客户名称";
            // 
            // txtHCusName
            // 
            this.txtHCusName.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusName.Location = new System.Drawing.Point(590, 17);
            this.txtHCusName.Name = "txtHCusName";
            this.txtHCusName.ReadOnly = true;
            this.txtHCusName.Size = new System.Drawing.Size(160, 21);
            this.txtHCusName.TabIndex = 170;
            this.txtHCusName.Tag = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(533, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 165;
            this.label6.Text = "客户编码";
            // 
            // txtHCusNumber
            // 
            this.txtHCusNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusNumber.Location = new System.Drawing.Point(592, 77);
            this.txtHCusNumber.Name = "txtHCusNumber";
            this.txtHCusNumber.ReadOnly = true;
            this.txtHCusNumber.Size = new System.Drawing.Size(160, 21);
            this.txtHCusNumber.TabIndex = 166;
            this.txtHCusNumber.Tag = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(31, 83);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 161;
            this.label30.Text = "申 请 人";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
            this.panel2.Location = new System.Drawing.Point(0, 576);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(944, 66);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(445, 43);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            this.txtHDeleteDate.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(386, 46);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            this.label25.Visible = false;
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(445, 9);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            this.txtHDeleteMan.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(386, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            this.label27.Visible = false;
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(282, 43);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            this.txtHUpDateDate.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(223, 46);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            this.label23.Visible = false;
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(282, 9);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            this.txtHUpDater.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(223, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            this.label21.Visible = false;
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(90, 43);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(31, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(89, 9);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(31, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(750, 43);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            this.txtHCheckDate.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(691, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            this.label15.Visible = false;
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(750, 9);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            this.txtHChecker.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(691, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            this.label13.Visible = false;
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(588, 43);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            this.txtHMakeDate.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(529, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            this.label11.Visible = false;
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(588, 9);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            this.txtHMaker.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(529, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            this.label8.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // xq
            // 
            this.xq.AutoSize = false;
            this.xq.Image = ((System.Drawing.Image)(resources.GetObject("xq.Image")));
            this.xq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xq.ImageTransparentColor = System.Drawing.Color.White;
            this.xq.Name = "xq";
            this.xq.Size = new System.Drawing.Size(35, 47);
            this.xq.Text = "需求";
            this.xq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xq.Click += new System.EventHandler(this.xq_Click);
            // 
            // jg2
            // 
            this.jg2.AutoSize = false;
            this.jg2.Image = ((System.Drawing.Image)(resources.GetObject("jg2.Image")));
            this.jg2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jg2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.jg2.ImageTransparentColor = System.Drawing.Color.White;
            this.jg2.Name = "jg2";
            this.jg2.Size = new System.Drawing.Size(35, 47);
            this.jg2.Text = "价格2";
            this.jg2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jg2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.jg2.Click += new System.EventHandler(this.jg2_Click);
            // 
            // A3_SellOutBill_CheckExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(944, 642);
            this.Controls.Add(this.gbUp);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.Tool);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "A3_SellOutBill_CheckExtend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单据编辑";
            this.Load += new System.EventHandler(this.A3_SellOutBill_CheckExtend_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.A3_SellOutBill_CheckExtend_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.A3_SellOutBill_CheckExtend_FormClosing);
            this.Resize += new System.EventHandler(this.A3_SellOutBill_CheckExtend_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton gb;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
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
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHCusNumber;
        private System.Windows.Forms.TextBox txtHRequester;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHCusName;
        private System.Windows.Forms.ComboBox cmbHReceiveStatus;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtHLstManagerDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtHLstManager;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtHLstManagerNote;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHAccManagerDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHAccManager;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHAccManagerNote;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHRequestNote;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHRequestDate;
        private System.Windows.Forms.TextBox txtHReceiveMoney;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHReceiveType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton db;
        private System.Windows.Forms.ToolStripButton dd;
        private System.Windows.Forms.ToolStripButton ht;
        private System.Windows.Forms.ToolStripButton sk;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.ToolStripButton xq;
        private System.Windows.Forms.ToolStripButton jg2;
    }
}
