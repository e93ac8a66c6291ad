/*
 * A small WinForms dialog that links one order number to a quote number through a row in the
 * A3_SeOrderBill_Extend table. The caller sets HBillNo_A3 and HStatus before showing the form.
 * Load fills the read-only order box and calls ShowDate, which reads any existing row and records
 * in HBool whether one was found. OK runs Sub_Save, which chooses update or insert from HBool, and
 * from HStatus either writes the typed quote number or blanks the link. The form is then hidden
 * rather than closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using System.Data.SqlClient;
using SQLHelper;

namespace CRM
{
    public class A3_SeOrderBill_Extend : Form
    {
        #region   变量

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtHBillNo_A3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblHQty;
        private System.Windows.Forms.TextBox txtHBillNo;
        
        /// <summary>
        /// Order number the dialog works on. The caller must set it before the form loads, because
        /// Load and Sub_Save both read it.
        /// </summary>
        public string HBillNo_A3;
        /// <summary>
        /// True means link: save the typed quote number with the current user and time. False means
        /// clear the link, and Load then empties the quote box and makes it read-only.
        /// </summary>
        public bool HStatus;
        /// <summary>
        /// Set by ShowDate. True when a row already exists for HBillNo_A3, which makes Sub_Save
        /// update instead of insert.
        /// </summary>
        public bool HBool;
        
        #endregion
          
        #region   初始化

        public A3_SeOrderBill_Extend()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtHBillNo_A3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.lblHQty = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHBillNo_A3
            // 
            this.txtHBillNo_A3.Location = new System.Drawing.Point(97, 12);
            this.txtHBillNo_A3.Name = "txtHBillNo_A3";
            this.txtHBillNo_A3.ReadOnly = true;
            this.txtHBillNo_A3.Size = new System.Drawing.Size(184, 21);
            this.txtHBillNo_A3.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(22, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "订 单 号";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(219, 85);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(62, 23);
            this.cmdCancel.TabIndex = 56;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(133, 85);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 55;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // lblHQty
            // 
            this.lblHQty.AutoSize = true;
            this.lblHQty.ForeColor = System.Drawing.Color.Black;
            this.lblHQty.Location = new System.Drawing.Point(22, 52);
            this.lblHQty.Name = "lblHQty";
            this.lblHQty.Size = new System.Drawing.Size(53, 12);
            this.lblHQty.TabIndex = 53;
            this.lblHQty.Text = "报价单号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(97, 49);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(184, 21);
            this.txtHBillNo.TabIndex = 54;
            // 
            // A3_SeOrderBill_Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 117);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtHBillNo);
            this.Controls.Add(this.lblHQty);
            this.Controls.Add(this.txtHBillNo_A3);
            this.Controls.Add(this.label1);
            this.Name = "A3_SeOrderBill_Extend";
            this.Text = "报价单勾稽";
            this.Load += new System.EventHandler(this.A3_SeOrderBill_Extend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region   方法

        #region   事件
        
        private void A3_SeOrderBill_Extend_Load(object sender, EventArgs e)
        {
            txtHBillNo_A3.Text = HBillNo_A3;
            ShowDate(HBillNo_A3);
            // In unlink mode the box is blanked after ShowDate has filled it, because Sub_Save
            // ignores its text in that mode.
            if (HStatus == false)
            {
                txtHBillNo.Text = "";
                txtHBillNo.ReadOnly = true;
            }
        }
        
         private void cmdOK_Click(object sender, EventArgs e)
        {
            Sub_Save();
            // Hides the form even when Sub_Save reported a failure, so the caller can still read
            // the public fields.
            this.Visible = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        #endregion

        #region   功能

        /// <summary>
        /// Doubles single quotes so a value can sit inside the quoted SQL literals below, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        
        /// <summary>
        /// 载入明细内容
        /// </summary>
        public void ShowDate(string sBillNo)
        {
            ClsCN Sqlcn = new ClsCN();
            try
            {             
                DataSet ds = Sqlcn.RunProcReturn("Select * from A3_SeOrderBill_Extend Where HBillNo_A3='" + SqlText(sBillNo) + "'", "A3_SeOrderBill_Extend");
                // If several rows match, only the first one is used.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    txtHBillNo.Text = "";                    
                    HBool = false;
                }
                else
                {
                    txtHBillNo.Text = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HBillNo"]);
                    HBool = true;
                }
            }
            catch (Exception e)
            {
                // On a query error HBool keeps its previous value, which is false by default, so a
                // later save would insert.
                MessageBox.Show("单据未找到，原因： " + e.Message, "提示");
            }

        }

        /// <summary>
        /// 保存更新
        /// </summary>
        private void Sub_Save()
        { 
            ClsCN Sqlcn = new ClsCN();
            try
            {
                // There are four cases. When a row exists, it is updated either with the link or
                // with empty fields. When no row exists, one is inserted, and in unlink mode that
                // new row is blank.
                if (HBool)
                {
                    if (HStatus)
                    {
                        Sqlcn.RunProc("update A3_SeOrderBill_Extend set HGJMaker='" + SqlText(ClsPub.CurUserName) + "', HGJDate=getdate(),HBillNo='" + SqlText(txtHBillNo.Text.Trim()) + "' where HBillNo_A3='" + SqlText(HBillNo_A3) + "'");
                    }
                    else
                    {
                        Sqlcn.RunProc("update A3_SeOrderBill_Extend set HGJMaker='', HGJDate=null, HBillNo='' where HBillNo_A3='" + SqlText(HBillNo_A3) + "'");
                    }
                }
                else
                {
                    if (HStatus)
                    {
                        Sqlcn.RunProc("Insert into A3_SeOrderBill_Extend  (HBillNo_A3,HBillNo,HGJMaker,HGJDate) values('" + SqlText(HBillNo_A3) + "','" + SqlText(txtHBillNo.Text.Trim()) + "','" + SqlText(ClsPub.CurUserName) + "',getdate())");
                    }
                    else
                    {
                        Sqlcn.RunProc("Insert into A3_SeOrderBill_Extend  (HBillNo_A3,HBillNo,HGJMaker,HGJDate) values('" + SqlText(HBillNo_A3) + "','','',null)");
                    }
                }
                // Shown whenever RunProc does not throw, even if the update matched no row.
                MessageBox.Show("勾稽成功！", "提示");
            }
            catch (Exception e)
            {
                MessageBox.Show("勾稽失败，原因： " + e.Message, "提示");
            }
        }

        #endregion

        #endregion
        
    }
}
