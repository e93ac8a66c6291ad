/*
 * Drives a single review-and-sign form for one bill, which the code loads and saves through
 * DAL.ClsXs_SeSampleBill_Extend_Ctl. BillOld holds the bill that was loaded last and receives
 * every workflow call: check, un-check, return, restore, void and delete. BillNew is rebuilt on
 * each save from the header fields. The caller sets BillStatus, SeBillNo, HCusNumber and
 * sHInnerBillNo before the form runs. The one-shot timer1 then either loads that bill or starts a
 * new one prefilled from those fields. BillStatus, with Add or NotCommit as the only values
 * handled, decides which toolbar buttons Sub_OperStatus enables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
namespace CRM
{
	public class Xs_SeSampleBill_Extend : System.Windows.Forms.Form
	{
		/// <summary>
		/// Permission keys passed to Security_Log. Modify and delete test the edit key; check, close
		/// and void each test their own key.
		/// </summary>
		public const string ModRightName = "Xs_SeSampleBill_Extend";
		public const string ModRightNameEdit = "Xs_SeSampleBill_Extend_Edit";
		public const string ModRightNameCheck = "Xs_SeSampleBill_Extend_Check";
		public const string ModRightNameClose = "Xs_SeSampleBill_Extend_Close";
		public const string ModRightNameDelete = "Xs_SeSampleBill_Extend_Delete";
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// ModCaption sets both the window title and the caption label on Load, replacing the
		/// designer text.
		/// </summary>
		public string ModName = "4510";
		public string ModCaption = "产品需求评审会签表";
		/// <summary>
		/// Set to true after each server-side action that succeeds, and also when a delete fails;
		/// nothing in this form reads it.
		/// </summary>
		public bool BillChange;
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
		public long KeyID;
		/// <summary>
		/// Key of the current bill: ShowBill, CheckBill and CloseBill look the bill up by this
		/// number, while other actions use BillOld.omodel.HItemID.
		/// </summary>
		public string SeBillNo = "";
		/// <summary>
		/// Customer number and name supplied by the caller; Sub_ShowBillByID looks the number up,
		/// and Sub_ShowBill falls back to both when its lookup of the stored customer fails.
		/// </summary>
		public string HCusNumber = "";
        public string HCusName = "";
        public string HCommDate = "";
        /// <summary>
        /// Shown in txtHInnerBillNo by both show methods; it is never read back from the bill
        /// model.
        /// </summary>
        public string sHInnerBillNo = "";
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
		private System.Windows.Forms.ComboBox cmbHSelType;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbHReceiveStatus;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtHAccManagerDate;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtHAccManager;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtHAccManagerNote;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtHManagerDate;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtHManager;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtHManagerNote;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtHProdManDate;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtHProdMan;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtHProdManNote;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox txtHLstManagerDate;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtHLstManager;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtHLstManagerNote;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox txtHRequestNote;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtHRequestDate;
		private System.Windows.Forms.TextBox txtHReceiveMoney;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtHInnerBillNo;
		private System.Windows.Forms.Label label7;

		public bool grdStatus;
		/// <summary>
		/// Built fresh on every save and on Sub_AddBill; it also supplies BillType when a new bill
		/// number is generated.
		/// </summary>
		public DAL.ClsXs_SeSampleBill_Extend_Ctl BillNew = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
		/// <summary>
		/// The bill currently shown; replaced by a new instance on delete, Sub_First, Sub_Last and
		/// Sub_AddBill, so an HItemID of 0 is treated as no bill loaded.
		/// </summary>
		public DAL.ClsXs_SeSampleBill_Extend_Ctl BillOld = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
		public Xs_SeSampleBill_Extend()
		{
			InitializeComponent();
		}
		public void Sub_ClearBill()
		{
			// Only direct children of gbUp are visited, and types are matched by exact name, so
			// the approval text boxes inside the nested group boxes are not cleared here;
			// Sub_ShowBill overwrites them from the model.
			foreach (Control item in this.gbUp.Controls)
			{
				switch (item.GetType().Name)
				{
					case "ListBox":
						((System.Windows.Forms.ListBox)item).Items.Clear();
						continue;
					case "CheckBox":
						((System.Windows.Forms.CheckBox)item).Checked = false;
						continue;
					// Index 0 is the blank entry of cmbHReceiveStatus, which Sub_AllowSave
					// rejects, and the first sale type of cmbHSelType.
					case "ComboBox":
						((System.Windows.Forms.ComboBox)item).SelectedIndex = 0;
						continue;
					case "TextBox":
						((System.Windows.Forms.TextBox)item).Text = "";
						continue;
					case "DateTimePicker":
						((System.Windows.Forms.DateTimePicker)item).Value = System.DateTime.Today;
						continue;
				}
			}
			// The maker label is set to the current user and all other audit labels are blanked,
			// so a cleared form never shows stamps from the bill before it.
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
			this.initGrid();
		}
        /// <summary>
        /// Needs the edit permission; it switches to NotCommit and stamps the updater label, and
        /// saves nothing by itself.
        /// </summary>
        private void Sub_EditBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
            this.Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
        }
		private void Sub_DeleteBill()
		{
			if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
			if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// The delete is keyed by HItemID, so this only works on a bill that has been
				// loaded.
				if (!this.BillOld.DeleteBill(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
				{
					this.BillChange = true;
					MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
				}
				else
				{
					this.BillChange = true;
					MessageBox.Show("删除成功", "提示");
					// Resetting BillOld before Sub_Next lets HItemID show whether the lookup found
					// a bill; the lookup is anchored on the deleted number still in txtHBillNo. If
					// there is no next bill it tries the previous one, and if neither loads a bill
					// the form is cleared.
					this.BillOld = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
					this.Sub_Next();
					if (this.BillOld.omodel.HItemID == 0L)
					{
						this.Sub_Prev();
					}
					if (this.BillOld.omodel.HItemID == 0L)
					{
						this.Sub_ClearBill();
					}
					this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
					this.Sub_OperStatus();
				}
			}
		}
        private void bclk_Click(object sender, System.EventArgs e)
        {
        }
        private void mrlk_Click(object sender, System.EventArgs e)
        {
        }
		/// <summary>
		/// Only asks for confirmation in Add or NotCommit; confirming calls Sub_First, which starts
		/// a blank new bill rather than reloading the old one.
		/// </summary>
		private void Sub_AbandonBill()
		{
			if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.NotCommit)
			{
				if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					this.Sub_First();
				}
			}
		}
		/// <summary>
		/// Draws a gray underline beneath the closer and close-date labels. Their Left and Top are
		/// relative to panel2, which is why the drawing uses panel2's surface.
		/// </summary>
		private void Xs_SeSampleBill_Extend_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics graphics = this.panel2.CreateGraphics();
			Pen pen = new Pen(System.Drawing.Color.Gray);
			pen.Width = 1f;
			graphics.DrawLine(pen, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
			graphics.DrawLine(pen, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
		}
		private void Sub_ControlLocation()
		{
		}
		private void Xs_SeSampleBill_Extend_Load(object sender, System.EventArgs e)
		{
			this.Text = this.ModCaption;
			this.lblCaption.Text = this.ModCaption;
		}
		/// <summary>
		/// The NotCommit set here is overridden at once, because Sub_AddBill sets BillStatus to
		/// Add.
		/// </summary>
		private void Sub_First()
		{
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
            this.BillOld = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
			this.Sub_AddBill();
		}
		/// <summary>
		/// Looks up the bill before the number shown in txtHBillNo; if the lookup fails nothing
		/// changes on screen and no message appears.
		/// </summary>
		private void Sub_Prev()
		{
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
            if (this.BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
			{
				this.SeBillNo = this.BillOld.omodel.HBillNo;
				this.Sub_ShowBill();
			}
		}
		/// <summary>
		/// Same as Sub_Prev but in the other direction, also anchored on txtHBillNo.
		/// </summary>
		private void Sub_Next()
		{
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
            if (this.BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
			{
				this.SeBillNo = this.BillOld.omodel.HBillNo;
				this.Sub_ShowBill();
			}
		}
		/// <summary>
		/// Unlike Prev and Next, this resets BillOld first, so it does not depend on the bill that
		/// was loaded.
		/// </summary>
		private void Sub_Last()
		{
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
            this.BillOld = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
            if (this.BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.SeBillNo = this.BillOld.omodel.HBillNo;
				this.Sub_ShowBill();
			}
		}
		private void Sub_CheckBill()
		{
			if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            // The approval stage comes from BillOld.omodel.HStatus. At 2 the marketing-manager
            // note is used, at 3 the finance note, at 4 the general-manager note, at 5 the
            // production note, and at 99 the action stops. Any other value sends an empty note.
            string sNote, sReceiveStatus;
            double dReceiveMoney;
			string sReturnInfo = "";
			//判断审批环节
			if (this.BillOld.omodel.HStatus == 2)
			{
                //判断收款信息是否已经录入完整
                if (cmbHReceiveStatus.Text == "")
                {
                    MessageBox.Show("收款状态没有选择！", "提示");
                    return;
                }
                // Receive status and amount are required only at stage 2. Later stages send an
                // empty status and 0, so the amounts typed in at stage 2 are the ones submitted.
                if (txtHReceiveMoney.Text.Trim() == "")
                {
                    MessageBox.Show("收款金额不能为空！", "提示");
                    return;
                }

                sNote = this.txtHManagerNote.Text.Trim();
                sReceiveStatus = cmbHReceiveStatus.Text;
                dReceiveMoney = Pub_Class.ClsPub.isDoule(txtHReceiveMoney.Text);
			}
            else if (this.BillOld.omodel.HStatus == 3)
            {
                sNote = txtHAccManagerNote.Text.Trim();
                sReceiveStatus = "";
                dReceiveMoney = 0;
            }
			else if (this.BillOld.omodel.HStatus == 4)
			{
                sNote = this.txtHLstManagerNote.Text.Trim();
                sReceiveStatus = "";
                dReceiveMoney = 0;
			}
			else if (this.BillOld.omodel.HStatus == 5)
			{
                sNote = this.txtHProdManNote.Text.Trim();
                sReceiveStatus = "";
                dReceiveMoney = 0;
			}
			else if (this.BillOld.omodel.HStatus == 99)
			{
				MessageBox.Show("单据已经终审！", "提示");
				return;
			}
			else
			{
                sNote = "";
                sReceiveStatus = "";
                dReceiveMoney = 0;
			}

            // Unlike the other actions, the result text goes into a local sReturnInfo, and on
            // success it is shown as the message. The bill is reloaded so the signed stage and the
            // new HStatus appear.
            if (this.BillOld.CheckBill(this.SeBillNo, dReceiveMoney, sReceiveStatus, sNote, ref sReturnInfo))
			{
				this.BillChange = true;
				this.txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
				this.Sub_OperStatus();
				this.Sub_ShowBill();
				MessageBox.Show(sReturnInfo, "提示");
			}
			else
			{
				MessageBox.Show("审核失败!原因:" + sReturnInfo, "提示");
			}
		}
		/// <summary>
		/// Needs the check permission. It is keyed by HItemID rather than SeBillNo, and on success
		/// it blanks the checker labels. Its qsh button is hidden by the designer.
		/// </summary>
		private void Sub_AbandonCheck()
		{
			if (!Pub_Class.ClsPub.Security_Log("Xs_SeSampleBill_Extend_Check", 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            if (this.BillOld.AbandonCheck(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHChecker.Text = "";
				this.txtHCheckDate.Text = "";
				this.Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
			}
		}
		private void Sub_CloseBill()
		{
			if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            // On success the closer label gets the current user before Sub_OperStatus runs. A
            // non-empty closer label makes Sub_OperStatus disable the workflow buttons and show
            // the closed image.
            if (this.BillOld.CloseBill(this.SeBillNo, ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
		}
		/// <summary>
		/// Reverses Sub_CloseBill by HItemID. Blanking the closer label first lets Sub_OperStatus
		/// enable the buttons again.
		/// </summary>
		private void Sub_Cancel()
		{
			if (!Pub_Class.ClsPub.Security_Log("Xs_SeSampleBill_Extend_Close", 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            if (this.BillOld.CancelClose(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHCloseMan.Text = "";
				this.txtHCloseDate.Text = "";
				this.Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
			}
		}
		/// <summary>
		/// Voids the loaded bill by HItemID and records the current user in the hidden delete-man
		/// label.
		/// </summary>
		private void Sub_Cancelltion()
		{
			if (!Pub_Class.ClsPub.Security_Log("Xs_SeSampleBill_Extend_Delete", 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            if (this.BillOld.Cancelltion(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
				this.Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
			}
		}
		/// <summary>
		/// Reverses the void by HItemID and blanks both void labels.
		/// </summary>
		private void Sub_AbandonCancelltion()
		{
			if (!Pub_Class.ClsPub.Security_Log("Xs_SeSampleBill_Extend_Delete", 1, true, Pub_Class.ClsPub.CurUserName))
			{
				return;
			}
            if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHDeleteMan.Text = "";
				this.txtHDeleteDate.Text = "";
				this.Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
			}
		}
		private void xz_Click(object sender, System.EventArgs e)
		{
			this.Sub_AddBill();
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
			base.Close();
		}
		private void Xs_SeSampleBill_Extend_Resize(object sender, System.EventArgs e)
		{
			this.Sub_ControlLocation();
		}
		/// <summary>
		/// Disabling gbUp disables every field inside it, nested group boxes included. Both
		/// statuses handled by Sub_OperStatus pass true.
		/// </summary>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			if (TextEnabled)
			{
				this.gbUp.Enabled = true;
				return;
			}
			this.gbUp.Enabled = false;
		}
		/// <summary>
		/// Keeps the entered field values but gives the form a new bill number and the Add status,
		/// so the next save creates a separate bill. BillOld is left as it was.
		/// </summary>
		private void Sub_CopyBill()
		{
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
			this.Sub_OperStatus();
			this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
			this.txtHBillNo.Enabled = true;
			this.txtHBillNo.Focus();
			this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
			this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1L);
			this.txtHChecker.Text = "";
			this.txtHCloseDate.Text = "";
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
		/// <summary>
		/// Disabling the timer on entry makes this run once, after the form is up and the caller
		/// has set its fields.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.timer1.Enabled = false;
			this.Sub_ControlLocation();
            // NotCommit means the caller wants an existing bill opened by SeBillNo. Any other
            // status starts a new bill and prefills it from the caller's fields.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.NotCommit)
			{
				this.Sub_ShowBill();
			}
			else
			{
				// Order matters: Sub_AddBill clears the form and writes a generated number, then
				// Sub_ShowBillByID replaces that number with SeBillNo when SeBillNo is non-empty.
				this.Sub_AddBill();
				this.Sub_ShowBillByID();
			}
		}
		/// <summary>
		/// After closing, BillStatus reads Add, whatever state the form was in.
		/// </summary>
		private void Xs_SeSampleBill_Extend_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
		}
		/// <summary>
		/// Both bill objects are replaced, so any loaded bill is dropped before the form is
		/// cleared.
		/// </summary>
		private void Sub_AddBill()
		{
			this.BillNew = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
			this.BillOld = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
			this.Sub_OperStatus();
			this.Sub_ClearBill();
			// CreateBillCode gets the bill type from the fresh BillNew. Any error text goes into
			// the shared ClsPub.sExeReturnInfo.
			this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
			this.txtHBillNo.Enabled = true;
			this.txtHBillNo.Focus();
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The toolbar is 50 px high, panel1 holds the caption strip, and gbUp
        /// holds the header fields and four approval group boxes whose signer and date boxes are
        /// disabled. panel2 holds the audit labels, most of them hidden. Only the save, check,
        /// return, un-check, exit and two column-width buttons get Click handlers, and timer1
        /// starts enabled so its first tick loads the bill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs_SeSampleBill_Extend));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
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
            this.txtHReceiveMoney = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHRequestNote = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHRequestDate = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtHLstManagerDate = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHLstManager = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtHLstManagerNote = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtHProdManDate = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHProdMan = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHProdManNote = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtHAccManagerDate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHAccManager = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHAccManagerNote = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHManagerDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHManager = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHManagerNote = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbHReceiveStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbHSelType = new System.Windows.Forms.ComboBox();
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
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.toolStripSeparator1,
            this.gb,
            this.qsh,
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
            this.lblCaption.Text = "产品需求评审会签表";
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
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHReceiveMoney);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.txtHRequestNote);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHRequestDate);
            this.gbUp.Controls.Add(this.groupBox6);
            this.gbUp.Controls.Add(this.groupBox3);
            this.gbUp.Controls.Add(this.groupBox2);
            this.gbUp.Controls.Add(this.groupBox1);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.cmbHReceiveStatus);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmbHSelType);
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
            // txtHReceiveMoney
            // 
            this.txtHReceiveMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHReceiveMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHReceiveMoney.Location = new System.Drawing.Point(590, 51);
            this.txtHReceiveMoney.Name = "txtHReceiveMoney";
            this.txtHReceiveMoney.Size = new System.Drawing.Size(160, 21);
            this.txtHReceiveMoney.TabIndex = 240;
            this.txtHReceiveMoney.Tag = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(531, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 239;
            this.label9.Text = "收款金额";
            // 
            // txtHRequestNote
            // 
            this.txtHRequestNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRequestNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRequestNote.Location = new System.Drawing.Point(590, 82);
            this.txtHRequestNote.Name = "txtHRequestNote";
            this.txtHRequestNote.Size = new System.Drawing.Size(160, 21);
            this.txtHRequestNote.TabIndex = 238;
            this.txtHRequestNote.Tag = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(531, 85);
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
            this.txtHRequestDate.Location = new System.Drawing.Point(356, 82);
            this.txtHRequestDate.Name = "txtHRequestDate";
            this.txtHRequestDate.ReadOnly = true;
            this.txtHRequestDate.Size = new System.Drawing.Size(160, 21);
            this.txtHRequestDate.TabIndex = 236;
            this.txtHRequestDate.Tag = "0";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtHLstManagerDate);
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.Controls.Add(this.txtHLstManager);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.txtHLstManagerNote);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Location = new System.Drawing.Point(34, 310);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(236, 165);
            this.groupBox6.TabIndex = 235;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "6.总经理审核";
            // 
            // txtHLstManagerDate
            // 
            this.txtHLstManagerDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManagerDate.Enabled = false;
            this.txtHLstManagerDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManagerDate.Location = new System.Drawing.Point(68, 128);
            this.txtHLstManagerDate.Name = "txtHLstManagerDate";
            this.txtHLstManagerDate.ReadOnly = true;
            this.txtHLstManagerDate.Size = new System.Drawing.Size(160, 21);
            this.txtHLstManagerDate.TabIndex = 237;
            this.txtHLstManagerDate.Tag = "0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(8, 133);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 236;
            this.label44.Text = "审核日期";
            // 
            // txtHLstManager
            // 
            this.txtHLstManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManager.Enabled = false;
            this.txtHLstManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManager.Location = new System.Drawing.Point(68, 101);
            this.txtHLstManager.Name = "txtHLstManager";
            this.txtHLstManager.Size = new System.Drawing.Size(160, 21);
            this.txtHLstManager.TabIndex = 235;
            this.txtHLstManager.Tag = "0";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(8, 106);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 234;
            this.label45.Text = "签    名";
            // 
            // txtHLstManagerNote
            // 
            this.txtHLstManagerNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHLstManagerNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLstManagerNote.Location = new System.Drawing.Point(68, 15);
            this.txtHLstManagerNote.Multiline = true;
            this.txtHLstManagerNote.Name = "txtHLstManagerNote";
            this.txtHLstManagerNote.Size = new System.Drawing.Size(160, 80);
            this.txtHLstManagerNote.TabIndex = 233;
            this.txtHLstManagerNote.Tag = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(8, 20);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 232;
            this.label46.Text = "审核意见";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtHProdManDate);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.txtHProdMan);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.txtHProdManNote);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Location = new System.Drawing.Point(355, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(236, 165);
            this.groupBox3.TabIndex = 235;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3.生管员审核";
            // 
            // txtHProdManDate
            // 
            this.txtHProdManDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProdManDate.Enabled = false;
            this.txtHProdManDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdManDate.Location = new System.Drawing.Point(68, 133);
            this.txtHProdManDate.Name = "txtHProdManDate";
            this.txtHProdManDate.ReadOnly = true;
            this.txtHProdManDate.Size = new System.Drawing.Size(160, 21);
            this.txtHProdManDate.TabIndex = 209;
            this.txtHProdManDate.Tag = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(8, 138);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 208;
            this.label28.Text = "审核日期";
            // 
            // txtHProdMan
            // 
            this.txtHProdMan.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProdMan.Enabled = false;
            this.txtHProdMan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdMan.Location = new System.Drawing.Point(68, 106);
            this.txtHProdMan.Name = "txtHProdMan";
            this.txtHProdMan.Size = new System.Drawing.Size(160, 21);
            this.txtHProdMan.TabIndex = 207;
            this.txtHProdMan.Tag = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(8, 111);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 206;
            this.label29.Text = "签    名";
            // 
            // txtHProdManNote
            // 
            this.txtHProdManNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProdManNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdManNote.Location = new System.Drawing.Point(68, 20);
            this.txtHProdManNote.Multiline = true;
            this.txtHProdManNote.Name = "txtHProdManNote";
            this.txtHProdManNote.Size = new System.Drawing.Size(160, 80);
            this.txtHProdManNote.TabIndex = 205;
            this.txtHProdManNote.Tag = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(8, 25);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 204;
            this.label31.Text = "审核意见";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtHAccManagerDate);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txtHAccManager);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtHAccManagerNote);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(355, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 165);
            this.groupBox2.TabIndex = 234;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2．财务部审批";
            // 
            // txtHAccManagerDate
            // 
            this.txtHAccManagerDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManagerDate.Enabled = false;
            this.txtHAccManagerDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManagerDate.Location = new System.Drawing.Point(68, 133);
            this.txtHAccManagerDate.Name = "txtHAccManagerDate";
            this.txtHAccManagerDate.ReadOnly = true;
            this.txtHAccManagerDate.Size = new System.Drawing.Size(160, 21);
            this.txtHAccManagerDate.TabIndex = 199;
            this.txtHAccManagerDate.Tag = "0";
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
            // txtHAccManager
            // 
            this.txtHAccManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManager.Enabled = false;
            this.txtHAccManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManager.Location = new System.Drawing.Point(68, 106);
            this.txtHAccManager.Name = "txtHAccManager";
            this.txtHAccManager.Size = new System.Drawing.Size(160, 21);
            this.txtHAccManager.TabIndex = 197;
            this.txtHAccManager.Tag = "0";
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
            // txtHAccManagerNote
            // 
            this.txtHAccManagerNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHAccManagerNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAccManagerNote.Location = new System.Drawing.Point(68, 20);
            this.txtHAccManagerNote.Multiline = true;
            this.txtHAccManagerNote.Name = "txtHAccManagerNote";
            this.txtHAccManagerNote.Size = new System.Drawing.Size(160, 80);
            this.txtHAccManagerNote.TabIndex = 195;
            this.txtHAccManagerNote.Tag = "0";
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
            this.groupBox1.Controls.Add(this.txtHManagerDate);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtHManager);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtHManagerNote);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(34, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 165);
            this.groupBox1.TabIndex = 233;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1.营销部经理审核";
            // 
            // txtHManagerDate
            // 
            this.txtHManagerDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHManagerDate.Enabled = false;
            this.txtHManagerDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerDate.Location = new System.Drawing.Point(69, 133);
            this.txtHManagerDate.Name = "txtHManagerDate";
            this.txtHManagerDate.ReadOnly = true;
            this.txtHManagerDate.Size = new System.Drawing.Size(160, 21);
            this.txtHManagerDate.TabIndex = 192;
            this.txtHManagerDate.Tag = "0";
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
            // txtHManager
            // 
            this.txtHManager.BackColor = System.Drawing.SystemColors.Window;
            this.txtHManager.Enabled = false;
            this.txtHManager.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManager.Location = new System.Drawing.Point(69, 106);
            this.txtHManager.Name = "txtHManager";
            this.txtHManager.Size = new System.Drawing.Size(160, 21);
            this.txtHManager.TabIndex = 190;
            this.txtHManager.Tag = "0";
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
            // txtHManagerNote
            // 
            this.txtHManagerNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtHManagerNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerNote.Location = new System.Drawing.Point(69, 20);
            this.txtHManagerNote.Multiline = true;
            this.txtHManagerNote.Name = "txtHManagerNote";
            this.txtHManagerNote.Size = new System.Drawing.Size(160, 80);
            this.txtHManagerNote.TabIndex = 188;
            this.txtHManagerNote.Tag = "0";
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
            this.label4.Location = new System.Drawing.Point(287, 85);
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
            "",
            "已收",
            "未收",
            "部分收款"});
            this.cmbHReceiveStatus.Location = new System.Drawing.Point(355, 51);
            this.cmbHReceiveStatus.Name = "cmbHReceiveStatus";
            this.cmbHReceiveStatus.Size = new System.Drawing.Size(160, 20);
            this.cmbHReceiveStatus.TabIndex = 178;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(287, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 177;
            this.label3.Text = "收款状态";
            // 
            // cmbHSelType
            // 
            this.cmbHSelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHSelType.FormattingEnabled = true;
            this.cmbHSelType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHSelType.Items.AddRange(new object[] {
            "内销",
            "外销"});
            this.cmbHSelType.Location = new System.Drawing.Point(91, 49);
            this.cmbHSelType.Name = "cmbHSelType";
            this.cmbHSelType.Size = new System.Drawing.Size(160, 20);
            this.cmbHSelType.TabIndex = 174;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(32, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 173;
            this.label24.Text = "销售方式";
            // 
            // txtHRequester
            // 
            this.txtHRequester.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRequester.Enabled = false;
            this.txtHRequester.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRequester.Location = new System.Drawing.Point(92, 80);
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
            this.label6.Location = new System.Drawing.Point(531, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 165;
            this.label6.Text = "客户编码";
            // 
            // txtHCusNumber
            // 
            this.txtHCusNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusNumber.Location = new System.Drawing.Point(590, 109);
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
            this.label30.Location = new System.Drawing.Point(32, 85);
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
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHInnerBillNo.Enabled = false;
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(355, 20);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.ReadOnly = true;
            this.txtHInnerBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtHInnerBillNo.TabIndex = 242;
            this.txtHInnerBillNo.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(286, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 241;
            this.label7.Text = "内部编号";
            // 
            // Xs_SeSampleBill_Extend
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
            this.Name = "Xs_SeSampleBill_Extend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单据编辑";
            this.Load += new System.EventHandler(this.Xs_SeSampleBill_Extend_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Xs_SeSampleBill_Extend_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Xs_SeSampleBill_Extend_FormClosing);
            this.Resize += new System.EventHandler(this.Xs_SeSampleBill_Extend_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Called after every state change to set which toolbar buttons are enabled. For any status
        /// other than Add or NotCommit it returns and leaves the buttons as they were.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                // New bill: only save and exit are enabled, and the closed image is removed.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    this.yl.Enabled = false;
                    this.bc.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                // Existing bill: save is disabled, so a loaded bill cannot be saved from the
                // toolbar in this state; check, un-check and return are enabled.
                case Pub_Class.ClsPub.Enum_BillStatus.NotCommit:
                    this.yl.Enabled = false;
                    this.bc.Enabled = false;
                    this.sh.Enabled = true;
                    this.qsh.Enabled = true;
                    this.gb.Enabled = true;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    // A bill counts as closed when the closer label has text, so this check
                    // depends on Sub_ShowBill or Sub_CloseBill having filled that label first. The
                    // image is loaded from the Pic folder under the application path.
                    if (this.txtHCloseMan.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.bc.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    break;
                default:
                    return;
            }
        }
		/// <summary>
		/// If ShowBill fails, the message is shown and the current screen is left untouched.
		/// Otherwise the form is cleared and every field is refilled from BillOld.omodel, and the
		/// buttons are then set for the current BillStatus.
		/// </summary>
		public void Sub_ShowBill()
		{
			DAL.ClsA3_Customer_View clsA3_Customer_View = new DAL.ClsA3_Customer_View();
            if (!this.BillOld.ShowBill(this.SeBillNo, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            this.Sub_ClearBill();
            // The customer number and name come from the customer lookup on the stored number. If
            // the lookup fails, the caller-supplied HCusNumber and HCusName are shown instead.
            if (clsA3_Customer_View.GetInfoByNumber(this.BillOld.omodel.HCusNumber))
            {
                this.txtHCusNumber.Text = clsA3_Customer_View.omodel.HNumber;
                this.txtHCusName.Text = clsA3_Customer_View.omodel.HName;
            }
            else
            {
                this.txtHCusNumber.Text = HCusNumber;
                this.txtHCusName.Text = HCusName;
            }
            this.txtHBillNo.Text = this.BillOld.omodel.HBillNo;
            this.txtHRequester.Text = this.BillOld.omodel.HRequester;
            // A date that isDate ranks before 1950-01-01 is shown blank. For example, an unset
            // date stored as 1900-01-01 appears empty rather than as that date. The same rule
            // applies to each approval date below.
            if (Pub_Class.ClsPub.isDate(this.BillOld.omodel.HRequesterDate) < Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHRequestDate.Text = "";
            }
            else
            {
                this.txtHRequestDate.Text = this.BillOld.omodel.HRequesterDate;
            }
            this.txtHRequestNote.Text = this.BillOld.omodel.HRequesterNote;
            this.txtHManager.Text = this.BillOld.omodel.HManager;
            if (Pub_Class.ClsPub.isDate(this.BillOld.omodel.HManagerDate) < Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHManagerDate.Text = "";
            }
            else
            {
                this.txtHManagerDate.Text = this.BillOld.omodel.HManagerDate;
            }
            this.txtHManagerNote.Text = this.BillOld.omodel.HManagerNote;
            this.txtHAccManager.Text = this.BillOld.omodel.HAccManager;
            if (Pub_Class.ClsPub.isDate(this.BillOld.omodel.HAccManagerDate) < Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHAccManagerDate.Text = "";
            }
            else
            {
                this.txtHAccManagerDate.Text = this.BillOld.omodel.HAccManagerDate;
            }
            this.txtHAccManagerNote.Text = this.BillOld.omodel.HAccManagerNote;
            this.txtHLstManager.Text = this.BillOld.omodel.HLstManager;
            if (Pub_Class.ClsPub.isDate(this.BillOld.omodel.HLstManagerDate) < Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHLstManagerDate.Text = "";
            }
            else
            {
                this.txtHLstManagerDate.Text = this.BillOld.omodel.HLstManagerDate;
            }
            this.txtHLstManagerNote.Text = this.BillOld.omodel.HLstManagerNote;
            this.txtHProdMan.Text = this.BillOld.omodel.HProdMan;
            if (Pub_Class.ClsPub.isDate(this.BillOld.omodel.HProdManDate) < Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHProdManDate.Text = "";
            }
            else
            {
                this.txtHProdManDate.Text = this.BillOld.omodel.HProdManDate;
            }
            this.txtHProdManNote.Text = this.BillOld.omodel.HProdManNote;

            this.cmbHSelType.Text = this.BillOld.omodel.HSelType;
            this.cmbHReceiveStatus.Text = this.BillOld.omodel.HReceiveStatus;
            this.txtHReceiveMoney.Text = this.BillOld.omodel.HReceiveMoney.ToString();

            // The closer comes from HBacker, so a bill that was sent back shows a closer and is
            // locked by Sub_OperStatus.
            this.txtHCloseMan.Text = this.BillOld.omodel.HBacker;
            // Only a later back date is written. Otherwise the label keeps the blank that
            // Sub_ClearBill gave it.
            if (this.BillOld.omodel.HBackDate > Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHCloseDate.Text = this.BillOld.omodel.HBackDate.ToShortDateString();
            }
            this.txtHInnerBillNo.Text = this.sHInnerBillNo;
            this.Sub_OperStatus();
        }
		/// <summary>
		/// Fills a new bill from the caller's fields instead of loading one. It stops early when
		/// SeBillNo is empty, which leaves the generated number from Sub_AddBill in place.
		/// </summary>
		public void Sub_ShowBillByID()
		{
            if (this.SeBillNo == "")
			{
				return;
			}
			DAL.ClsA3_Customer_View clsA3_Customer_View = new DAL.ClsA3_Customer_View();
            if (clsA3_Customer_View.GetInfoByNumber(this.HCusNumber))
			{
                this.txtHCusNumber.Text = clsA3_Customer_View.omodel.HNumber;
                this.txtHCusName.Text = clsA3_Customer_View.omodel.HName;
			}
			else
			{
				this.txtHCusNumber.Text = "";
			    this.txtHCusName.Text = "";
			}
			this.txtHBillNo.Text = this.SeBillNo;
            this.txtHInnerBillNo.Text = this.sHInnerBillNo;
			// The requester and request date are always the current user and the server date. They
			// are not taken from any stored bill.
			this.txtHRequester.Text = Pub_Class.ClsPub.CurUserName;
			this.txtHRequestDate.Text = Pub_Class.ClsPub.GetServerDate(-1L);
			this.Sub_OperStatus();
		}
        /// <summary>
        /// The only rule checked before saving is that the receive status is not the blank first
        /// entry.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (cmbHReceiveStatus.Text == "")
            {
                MessageBox.Show("收款状态没有选择！", "提示");
                return false;
            }
            return true;
        }
		private bool Sub_SaveBill()
		{
			// Moves focus to the bill-number box before the field values are read.
			this.txtHBillNo.Focus();
			this.BillNew = new DAL.ClsXs_SeSampleBill_Extend_Ctl();
            if (!Sub_AllowSave())
            {
                return false;
            }
            //判断修改类型
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.NotCommit)
            {
                // In NotCommit the saved bill carries BillOld's item ID and bill number; in Add
                // the new object keeps its defaults.
                this.BillNew.omodel.HItemID = this.BillOld.omodel.HItemID;
                this.SeBillNo = this.BillOld.omodel.HBillNo;
            }
            //单据信息赋值
			this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HCusNumber = this.txtHCusNumber.Text;
			this.BillNew.omodel.HSelType = this.cmbHSelType.Text;
			this.BillNew.omodel.HReceiveStatus = this.cmbHReceiveStatus.Text;
			this.BillNew.omodel.HRequester = this.txtHRequester.Text;
            this.BillNew.omodel.HRequesterDate = this.txtHRequestDate.Text;
            this.BillNew.omodel.HRequesterNote = this.txtHRequestNote.Text;

            //单据审批状态----发起人(申请人)
            this.BillNew.omodel.HStatus = 2;
			// Every save writes HStatus 2 just above, which puts the bill at the first approval
			// stage that Sub_CheckBill handles.
			bool result;
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
			{
				result = this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
			}
			else
			{
                result = this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
			}
			if (result)
			{
				this.BillChange = true;
				MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After a new bill is saved, it is reloaded by its number so BillOld and the
                // screen show the stored record, and the form then switches to NotCommit.
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
				{
					this.SeBillNo = this.BillNew.omodel.HBillNo;
                    this.Sub_ShowBill();
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
				}
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.NotCommit)
				{
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.NotCommit;
				}
				this.Sub_OperStatus();
				return true;
			}
			MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
			return false;
		}
		private void initGrid()
		{
		}
	}
}
