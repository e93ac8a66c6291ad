/*
 * Splits a customer-appeal disposal bill. The caller sets HInterID; on load the form fills
 * read-only fields and two quantity boxes from the h_v_Crm_CusAppealDisposeBillList view. OK
 * rejects a split quantity larger than the bill's quantity, otherwise a stored procedure runs
 * inside a transaction. Cancel and a successful save hide the form rather than close it.
 */
namespace CRM
{
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Crm_CusAppealDisposeBillList_CF : Form
    {
        private Button cmdCancel;
        private Button cmdOK;
        private IContainer components;
        /// <summary>
        /// Main ID of the bill to split; set it before the form loads, since Load queries by it.
        /// </summary>
        public long HInterID = 0L;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public GroupBox groupBox2;
        private TextBox txtHBillNo;
        private TextBox txtHModel;
        private TextBox txtHName;
        private TextBox txtHNumber;
        /// <summary>
        /// Holds the bill's full quantity for the check in cmdOK_Click; at y=227 it sits below the
        /// 212-pixel client height, out of view.
        /// </summary>
        private TextBox txtHQty;
        private TextBox txtHQty_CF;
        private Timer timer1;

        public Crm_CusAppealDisposeBillList_CF()
        {
            this.InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            base.Visible = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Compares parsed numbers: a split of 5 against a bill of 3 is refused, while 3
            // against 3 passes.
            if (ClsPub.isDoule(this.txtHQty_CF.Text) > ClsPub.isDoule(this.txtHQty.Text))
            {
                MessageBox.Show("拆分数量不能大于本单数量!", "提示");
            }
            else if (this.Sub_Save())
            {
                MessageBox.Show("单据拆分成功!", "提示");
                base.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.txtHBillNo = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.label2 = new Label();
            this.txtHNumber = new TextBox();
            this.label3 = new Label();
            this.txtHName = new TextBox();
            this.label4 = new Label();
            this.txtHModel = new TextBox();
            this.label5 = new Label();
            this.txtHQty_CF = new TextBox();
            this.txtHQty = new TextBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.timer1.Enabled = true;
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtHQty_CF);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtHModel);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtHName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtHNumber);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtHBillNo);
            this.groupBox2.ImeMode = ImeMode.NoControl;
            this.groupBox2.Location = new Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x114, 0xa3);
            this.groupBox2.TabIndex = 0x39;
            this.groupBox2.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "单 据 号";
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(0x41, 0x19);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
            this.txtHBillNo.Size = new Size(0xbc, 0x15);
            this.txtHBillNo.TabIndex = 1;
            this.cmdOK.Location = new Point(150, 0xb3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x42, 0x17);
            this.cmdOK.TabIndex = 0x37;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Location = new Point(0xde, 0xb3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(0x42, 0x17);
            this.cmdCancel.TabIndex = 0x38;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 0x37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "产品代码";
            this.txtHNumber.ImeMode = ImeMode.NoControl;
            this.txtHNumber.Location = new Point(0x41, 0x34);
            this.txtHNumber.Name = "txtHNumber";
            this.txtHNumber.ReadOnly = true;
            this.txtHNumber.Size = new Size(0xbc, 0x15);
            this.txtHNumber.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 0x52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "产品名称";
            this.txtHName.ImeMode = ImeMode.NoControl;
            this.txtHName.Location = new Point(0x41, 0x4f);
            this.txtHName.Name = "txtHName";
            this.txtHName.ReadOnly = true;
            this.txtHName.Size = new Size(0xbc, 0x15);
            this.txtHName.TabIndex = 4;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 0x6d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "规格型号";
            this.txtHModel.ImeMode = ImeMode.NoControl;
            this.txtHModel.Location = new Point(0x41, 0x6a);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new Size(0xbc, 0x15);
            this.txtHModel.TabIndex = 6;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 0x88);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "拆分数量";
            this.txtHQty_CF.ImeMode = ImeMode.NoControl;
            this.txtHQty_CF.Location = new Point(0x41, 0x85);
            this.txtHQty_CF.Name = "txtHQty_CF";
            this.txtHQty_CF.Size = new Size(0xbc, 0x15);
            this.txtHQty_CF.TabIndex = 8;
            this.txtHQty.ImeMode = ImeMode.NoControl;
            this.txtHQty.Location = new Point(12, 0xe3);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new Size(0xbc, 0x15);
            this.txtHQty.TabIndex = 0x3a;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x12f, 0xd4);
            base.ControlBox = false;
            base.Controls.Add(this.txtHQty);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.cmdCancel);
            base.Name = "Crm_CusAppealDisposeBillList_CF";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "拆分";
            base.Load += new EventHandler(this.Crm_CusAppealDisposeBillList_CF_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Sub_Show()
        {
            ClsCN cn = new ClsCN();
            DataSet set = new DataSet();
            // If no row matches, every field stays empty.
            set = cn.RunProcReturn("select * from h_v_Crm_CusAppealDisposeBillList where HMainID=" + this.HInterID.ToString(), "h_v_Crm_CusAppealDisposeBillList");
            if (set.Tables[0].Rows.Count != 0)
            {
                // Sub_Save reads this tag as the source bill's ID.
                this.txtHBillNo.Tag = ClsPub.isStrNull(set.Tables[0].Rows[0]["HMainID"]);
                this.txtHBillNo.Text = ClsPub.isStrNull(set.Tables[0].Rows[0]["单据号"]);
                this.txtHNumber.Tag = ClsPub.isStrNull(set.Tables[0].Rows[0]["HMaterID"]);
                this.txtHNumber.Text = ClsPub.isStrNull(set.Tables[0].Rows[0]["产品代码"]);
                this.txtHName.Text = ClsPub.isStrNull(set.Tables[0].Rows[0]["产品名称"]);
                this.txtHModel.Text = ClsPub.isStrNull(set.Tables[0].Rows[0]["规格型号"]);
                this.txtHQty.Text = ClsPub.isDoule(set.Tables[0].Rows[0]["数量"], 2);
                // The split box starts at the full quantity, so OK without editing passes the
                // whole quantity.
                this.txtHQty_CF.Text = ClsPub.isDoule(set.Tables[0].Rows[0]["数量"], 2);
                set = null;
            }
        }

        private bool Sub_Save()
        {
            ClsCN cn = new ClsCN();
            try
            {
                long HMainID = ClsPub.CreateBillID("3032", ref ClsPub.sExeReturnInfo);
                cn.BeginTran();
                // Quotes are doubled so the name fits inside the quoted SQL literal; a null name
                // becomes empty.
                string userName = (ClsPub.CurUserName ?? "").Replace("'", "''");
                // Arguments in order: source bill ID, new bill ID, split quantity, user name.
                cn.RunProc("exec h_p_Crm_CusAppealDisposeBill_CF " + ClsPub.isLong(this.txtHBillNo.Tag).ToString() + "," + HMainID.ToString() + "," + ClsPub.isDoule(this.txtHQty_CF.Text).ToString() + ",'" + userName + "'");
                cn.Commit();
                return true;
            }
            catch (Exception exception)
            {
                // On failure the transaction is rolled back and false keeps the form open.
                MessageBox.Show("拆分单据失败！原因：" + exception.Message, "提示");
                cn.RollBack();
                return false;
            }
        }

        private void Crm_CusAppealDisposeBillList_CF_Load(object sender, EventArgs e)
        {
            this.Sub_Show();
        }
    }
}
