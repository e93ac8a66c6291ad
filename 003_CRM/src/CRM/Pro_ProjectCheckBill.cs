/*
 * Runs a Windows form for viewing, entering and maintaining project acceptance bills, each made of
 * header fields and a detail grid, with DAL.ClsPro_ProjectCheckBill doing the loading and storing.
 * After Load, timer1 fires once and either shows the bill in BillOld or starts a new one. From
 * then on, each toolbar button calls one Sub_ method, and that method works on BillOld or BillNew.
 * Each of these methods then calls Sub_OperStatus, which enables buttons according to BillStatus
 * and the checker, closer and voider labels. BillStatus, grdStatus and the shared error text
 * ClsPub.sExeReturnInfo tie these methods together. Print preview loads a chosen template into a
 * grid report, and the report's callbacks read the form's fields and rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Pub_Class;

namespace CRM
{
	/// <summary>
	/// 项目验收单 的摘要说明。
	/// </summary>
	public partial class Pro_ProjectCheckBill : System.Windows.Forms.Form
	{
		/// <summary>
		/// Editor of the grid cell being edited. It is kept so that its KeyDown handler can be
		/// detached in grdMain_CellEndEdit, and it is null whenever no text cell is being edited.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;
		#region 定义列
		/// <summary>
		/// Column indexes into grdMain. initGrid sets ColumnCount to 9, so the indexes must stay
		/// within 0 to 8. HTagCol is hidden, and CheckGridCell writes "*" into it to mark a row
		/// whose cell was edited.
		/// </summary>
		public const short HTagCol=0;
		//序号
		public const short HSnoCol=1;
		//备注
		public const short HRemarkCol=2;
		//源单内码
		public const short HSourceInterIDCol=3;
		//源单内码
		public const short HSourceEntryIDCol=4;
		//源单单号
		public const short HSourceBillNoCol=5;
		//源单类型
		public const short HSourceBillTypeCol=6;
		//关联数量
		public const short HRelationQtyCol=7;
        //关联金额
        public const short HRelationMoneyCol = 8;
		#endregion
		#region Windows 窗体设计器生成的代码
		#region System内容/变量
		/// <summary>
		/// Holds timer1, which is created with this container, so Dispose releases the timer
		/// through components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//模块名称
		public string ModName="4720";
		//标题		
		public string ModCaption="项目验收单";
		//新单据
		public DAL.ClsPro_ProjectCheckBill BillNew=new DAL.ClsPro_ProjectCheckBill();
		//旧单据
		public DAL.ClsPro_ProjectCheckBill BillOld=new DAL.ClsPro_ProjectCheckBill();
		//单据状态发生变化
		public bool BillChange=false;
		//单据状态标志
		public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
		//单据主键
		public long KeyID;
		//获焦表格
		public bool grdStatus=false;
		//打印精度
		private Pub_Class.ClsGridViewSum oSumGrid=new Pub_Class.ClsGridViewSum();
		#endregion
		#region  定义控件
		#region 系统控件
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
		private System.Windows.Forms.TextBox txtHManagerID;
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
		/// <summary>
		/// Enabled in the designer, so it ticks once after Load. Its handler turns itself off and
		/// builds the first display.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripButton AddRow;
		private System.Windows.Forms.ToolStripButton DelRow;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		#endregion

		#region 通用变量
		private System.Windows.Forms.DateTimePicker dtpHDate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox gbUp;
		private System.Windows.Forms.TextBox txtHProjectNo;
		private System.Windows.Forms.Label label16;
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
		#endregion
		private System.Windows.Forms.PictureBox pic1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Detail grid. Sub_ShowBill fills it from BillOld.DetailColl, and Sub_SaveBill reads it
		/// back into BillNew.DetailColl.
		/// </summary>
		private System.Windows.Forms.DataGridView grdMain;
		private System.Windows.Forms.DataGridView grdSum;
		private System.Windows.Forms.DataGridView grdPrint;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtHArtManagerID;
        private Panel panel4;
        private Button cmdHArtManagerID;
        private DateTimePicker dtpHPlanBeginDate;
        private Label label6;
        private Button cmdHManagerID;
        private DateTimePicker dtpHPlanEndDate;
        private Label label26;
        private TextBox txtHArtManagerNumber;
        private Label label24;
        private TextBox txtHManagerNumber;
        private TextBox txtHResult;
        private Label label5;
        private Label label29;
        private TextBox txtHDeptNumber;
        private Button cmdHDeptID;
        private Label label30;
        private TextBox txtHDeptID;
        private TextBox txtHProjectName;
        private Label label28;
        private TextBox txtHRelMoney;
        private Label label31;
        private TextBox txtHProjectMoney;
        private Label label10;
        private Label label1;
        private DateTimePicker dtpHEndDate;
        private DateTimePicker dtpHBeginDate;
        private Label label7;
        private Label label3;
        #endregion
		#endregion
		/// <summary>
		/// Only builds the designer controls. Loading a bill waits for the Load event and the first
		/// timer1 tick.
		/// </summary>
		public Pro_ProjectCheckBill()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}
		/// <summary>
		///窗体中控件的内容清空处理
		/// </summary>
		public void Sub_ClearBill()
		{
			// The shared helper empties the inputs inside gbUp, and the audit labels in panel2 are
			// reset by hand because they sit outside gbUp. The maker label gets the current user
			// so that a bill being started shows who is creating it.
			DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
			txtHMaker.Text=Pub_Class.ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
			// Rebuilds the grid columns and totals set-up each time the form is cleared.
			// Sub_ShowBill depends on this running before it writes rows.
			initGrid();
		}
		/// <summary>
		/// 修改单据
		/// </summary>
		private void Sub_EditBill()
		{
			string sTemp="";
			// Reloads the stored bill before the check below, so the decision rests on the stored
			// checker value rather than on the label on screen.
			if(!BillOld.ShowBill(BillOld.omodel.HInterID,ref sTemp))
			{
				MessageBox.Show("此单据有错误！","提示");
				return;
			}
			if(BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许修改","提示");
				return;
			}
			// Edit status makes Sub_OperStatus unlock gbUp and the grid. The bill number stays
			// locked in Edit, whereas Add and Copy enable it.
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.Edit;
			Sub_OperStatus();
			txtHUpDater.Text=Pub_Class.ClsPub.CurUserName;
			txtHBillNo.Enabled=false;
		}
		/// <summary>
		/// 单据删除
		/// </summary>
		private void Sub_DeleteBill()
		{
			string sTemp="";
			// Reloads the stored bill first, and deleting a bill that has been checked is refused.
			if(!BillOld.ShowBill(BillOld.omodel.HInterID,ref sTemp))
			{
				MessageBox.Show("此单据有错误！","提示");
				return;
			}
			if(BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许审核","提示");
				return;
			}
			
			// Deletes only after the user confirms. BillChange is set whether DeleteBill succeeds
			// or fails.
			if(MessageBox.Show("确定要删除当前单据？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				if(!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
				{
					BillChange=true;
					MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示");
					return;
				}
				BillChange=true;
				MessageBox.Show("删除成功","提示");
				// After a successful delete, BillOld is replaced with an empty object. Sub_Next
				// then moves on from the number still shown in txtHBillNo. If that finds nothing,
				// so HInterID is still 0, Sub_Prev is tried; if that also finds nothing, the form
				// is cleared. For example, deleting the last bill in order makes Next fail and
				// Prev show the bill before it.
				BillOld=new DAL.ClsPro_ProjectCheckBill();
				Sub_Next();
				if(BillOld.omodel.HInterID==0)
				{
					Sub_Prev();
				}
				if(BillOld.omodel.HInterID==0)
				{
					Sub_ClearBill();
				}
				BillStatus=Pub_Class.ClsPub.Enum_BillStatus.View;
				Sub_OperStatus();
			}
		}
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under the form's Name. mrlk_Click uses the
            // same key to return to defaults, and FormClosing saves the layout again.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row adding and removing go through oSumGrid, which Load attached to grdMain and
            // grdSum.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();  //离开单元格处理 
        }
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Returns at once while the grid is read-only; grdStatus is false in View. Otherwise
            // it refreshes oSumGrid and checks the row that was just left.
            if (grdStatus != true)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度,行切换事件发生时
            //检查行
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        #region 单据控制
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Acts only while a bill is being added or edited. When the user confirms, Sub_First
            // throws away the unsaved input by loading the first stored bill, or by starting a new
            // bill if none exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Add
                || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        
        #endregion
        #region 窗体相关函数
        /// <summary>
        /// 窗体重绘
        /// </summary>

        private void Pro_ProjectCheckBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a gray line under each of the ten audit labels in panel2, along the label's
            // bottom edge. For example, a label with Left 71, Top 13, Width 98 and Height 15 gets
            // a line from (71,28) to (169,28).
            Graphics mygraphics = panel2.CreateGraphics();
            Pen mypen = new Pen(Color.Gray);
            mypen.Width = 1;
            mygraphics.DrawLine(mypen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            mygraphics.DrawLine(mypen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            mygraphics.DrawLine(mypen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            mygraphics.DrawLine(mypen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            mygraphics.DrawLine(mypen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            mygraphics.DrawLine(mypen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            mygraphics.DrawLine(mypen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            mygraphics.DrawLine(mypen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            mygraphics.DrawLine(mypen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            mygraphics.DrawLine(mypen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
		/// <summary>
		/// 控件自动定位处理
		/// </summary>
		private void Sub_ControlLocation()
		{
		}  	
		/// <summary>
		/// 窗体加载
		/// </summary>

		private void Pro_ProjectCheckBill_Load(object sender, System.EventArgs e)
		{
			// Sets up oSumGrid before timer1's tick calls SetSumGrid. oSumGrid fills row numbers
			// into HSnoCol and is linked to grdMain and grdSum.
			dtpHDate.Value=DateTime.Today;
			oSumGrid.NoCol=HSnoCol;							//设置自动生成行号的列
			oSumGrid.ogrdMain=grdMain;						//设置打印精度用的列表对象1
			oSumGrid.oGridsum=grdSum;						//设置打印精度用的列表对象2
			this.Text=ModCaption;
			lblCaption.Text=ModCaption;
		}
		#endregion
		#region 单据导航
		/// <summary>
		/// 显示第一张主表
		/// </summary>
		private void Sub_First()
		{
			// Starts from a fresh BillOld and loads the first bill. If no bill exists, it starts a
			// new one, so the form never stays empty.
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.View;
			BillOld=new DAL.ClsPro_ProjectCheckBill();
			if(BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
			}
            else
            {
                Sub_AddBill();
            }
		}
		/// <summary>
		/// 显示前一张
		/// </summary>
		private void Sub_Prev()
		{
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.View;
			// Moves relative to the bill number on screen and keeps the current BillOld. If
			// nothing is found, the display stays as it was, but BillStatus is still set to View.
			if(BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// 显示下一张
		/// </summary>
		private void Sub_Next()
		{
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.View;
			if(BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// 显示最后一张
		/// </summary>
		private void Sub_Last()
		{
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.View;
			// Like Sub_First, but when no bill exists it leaves the form unchanged instead of
			// starting a new one.
			BillOld=new DAL.ClsPro_ProjectCheckBill();
			if(BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>		
		/// 审核单据
		/// </summary>
		private void Sub_CheckBill() //审核单据
		{
			//判断该张单据是否被禁止审核
			if(BillOld.CheckBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// The labels are updated before Sub_OperStatus because that method decides which
				// buttons to enable from the label text, not from the model. The check date is
				// copied from BillOld.omodel.
				BillChange=true;
				txtHChecker.Text=ClsPub.CurUserName;
				txtHCheckDate.Text=BillOld.omodel.HCheckDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}
		
		//反审单据
		private void Sub_AbandonCheck()
		{
			//判断该张单据能被反审
			if(BillOld.AbandonCheck(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// Clearing the checker label is what lets Sub_OperStatus re-enable editing,
				// deleting and checking.
				BillChange=true;
				txtHChecker.Text="";
				txtHCheckDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("反审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}	
	
		private void Sub_CloseBill()			//关闭单据
		{
			//判断该张单据是否被中止
			if(BillOld.CloseBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// Filling the closer label moves Sub_OperStatus into its checked-and-closed
				// branch, which enables only Restore among the workflow buttons and shows
				// Closed.jpg.
				BillChange=true;
				txtHCloseMan.Text=ClsPub.CurUserName;
				txtHCloseDate.Text=BillOld.omodel.HCloseDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("关闭失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}
		
		private void Sub_Cancel()				//取消单据
		{
			//判断该张单据能否恢复
			if(BillOld.CancelClose(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// Clearing the closer labels returns a checked bill to the branch where Uncheck
				// and Close are enabled.
				BillChange=true;
				txtHCloseMan.Text="";
				txtHCloseDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("恢复失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}		

		private void Sub_Cancelltion()				//作废
		{
			if(BillOld.Cancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// Filling the voider label makes Sub_OperStatus disable editing and workflow
				// buttons and show Deleted.jpg, whatever the check and close state.
				BillChange=true;
				txtHDeleteMan.Text=ClsPub.CurUserName;
				txtHDeleteDate.Text=BillOld.omodel.HDeleteDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}		

		private void Sub_AbandonCancelltion()				//取消作废
		{
			if(BillOld.AbandonCancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				// Clearing the voider labels drops the void override, so the check and close
				// branches apply again.
				BillChange=true;
				txtHDeleteMan.Text="";
				txtHDeleteDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}		
		#endregion
		#region 监听按钮事件
        /// <summary>
        /// Each toolbar handler forwards to exactly one Sub_ method. Sub_OperStatus controls which
        /// of these buttons can be clicked.
        /// </summary>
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
            // Closing raises FormClosing, which saves the grid column layout.
            this.Close();
        }
        private void Pro_ProjectCheckBill_Resize(object sender, EventArgs e)
        {

        }
        #endregion
		#region 状态控制
		/// <summary>
		///所有可编辑对象的可视性控制
		/// </summary>
		/// <param name="TextEnabled"></param>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			// gbUp holds the header inputs as well as grdMain and grdSum, so disabling it also
			// locks the grid. The grid background color tells edit and view apart.
			if(TextEnabled)
			{
				gbUp.Enabled=true;
				grdMain.BackColor=ClsPub.EditColor;
			}
			else
			{
				gbUp.Enabled=false;
				grdMain.BackColor=ClsPub.ViewColor;
			}
		}
		#endregion

		private void Sub_CopyBill()
		{
			// Switches to Add without clearing the fields or replacing BillOld and BillNew. The
			// displayed header values and grid rows therefore become the content of the new bill,
			// and it gets a new bill number and fresh audit labels. Saving then goes through
			// AddBill, because the status is Add.
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.Add;
			Sub_OperStatus();
			txtHBillNo.Text=Pub_Class.ClsPub.CreateBillCode(BillNew.BillType,ref Pub_Class.ClsPub.sExeReturnInfo);
			txtHBillNo.Enabled=true;
			txtHBillNo.Focus();
			txtHMaker.Text=Pub_Class.ClsPub.CurUserName;
			txtHMakeDate.Text=Pub_Class.ClsPub.GetServerDate();
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
		}

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }


		#region 系统函数
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is switched off first so the set-up runs only once. BillStatus and BillOld
			// are public fields, so their values here come either from the field initializers or
			// from code outside this file. In View the bill in BillOld is shown; in any other
			// state a new bill is started.
			timer1.Enabled=false;
			Sub_ControlLocation();
			if(BillStatus==Pub_Class.ClsPub.Enum_BillStatus.View)
			{
				Sub_ShowBill();
			}
			else
			{
				Sub_AddBill();
			}
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度
		}
        private void Pro_ProjectCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets BillStatus to Add and then saves the column layout under the form's Name.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
		#endregion
		/// <summary>
		/// 增加单据
		/// </summary>
		private void Sub_AddBill()
		{
			//新单据
			BillNew=new DAL.ClsPro_ProjectCheckBill();
            // Both bill objects are replaced, so no ID from an earlier bill carries into the new
            // one. The Add branch of Sub_OperStatus does not read the labels, so it can safely run
            // before Sub_ClearBill resets them.
            BillOld = new DAL.ClsPro_ProjectCheckBill();
			BillStatus=Pub_Class.ClsPub.Enum_BillStatus.Add;
			Sub_OperStatus();
            Sub_ClearBill();                            //表头单据清空
			// Gets a new bill number for this bill type. Any error text goes into
			// ClsPub.sExeReturnInfo, and the number box is enabled so it can be changed.
			txtHBillNo.Text=Pub_Class.ClsPub.CreateBillCode(BillNew.BillType,ref Pub_Class.ClsPub.sExeReturnInfo);
			txtHBillNo.Enabled=true;
			txtHBillNo.Focus();
		}
		/// <summary>
		/// 单据状态即时控制
		/// </summary>
		public void Sub_OperStatus()
		{
			// In View, the state comes from the label text. With no checker, Check, Edit and
			// Delete are enabled. With a checker but no closer, Uncheck and Close are enabled and
			// Checked.jpg is shown. With both, only Restore is enabled and Closed.jpg is shown.
			// Add and Edit both unlock input, row buttons, Save and Abandon, and lock navigation
			// and workflow buttons.
			switch(BillStatus)
			{
				case Pub_Class.ClsPub.Enum_BillStatus.View:		//单据为浏览
					yl.Enabled=true;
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
					if(txtHChecker.Text.Trim()=="")
					{
						sh.Enabled=true;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=false;
						xg.Enabled=true;
						sc.Enabled=true;
						pic1.Visible=false;
						pic1.Image=null;
					}
					else if(txtHCloseMan.Text.Trim()=="" && txtHChecker.Text.Trim()!="")
					{
						sh.Enabled=false;
						qsh.Enabled=true;
						gb.Enabled=true;
						hf.Enabled=false;
						xg.Enabled=false;
						sc.Enabled=false;
						pic1.Visible=true;
						// Image.FromFile reads from a Pic folder under ClsPub.AppPath and throws
						// if the file is missing, so the same applies to Closed.jpg and
						// Deleted.jpg.
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath+"/Pic/Checked.jpg");
					}
					else
					{
						sh.Enabled=false;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=true;
						xg.Enabled=false;
						sc.Enabled=false;
						pic1.Visible=true;
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath+"/Pic/Closed.jpg");
					}
					// Voiding overrides the check and close result above. For example, a bill that
					// is checked, closed and voided ends with only Restore-from-void (zc) enabled
					// among the workflow buttons, and with Deleted.jpg replacing Closed.jpg.
					if(txtHDeleteMan.Text.Trim()=="")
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
						pic1.Visible=true;
						pic1.Image=System.Drawing.Image.FromFile(ClsPub.AppPath+"/Pic/Deleted.jpg");
					}
					// View always locks gbUp and clears grdStatus, which stops grid key handling
					// and row-change checks.
					Sub_LrtextStatus(false);
					grdStatus=false;
					break;
					// 单据为新增  
				case Pub_Class.ClsPub.Enum_BillStatus.Add:
					yl.Enabled=false;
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
					grdStatus=true;
					fz.Enabled=false;
					pic1.Visible=false;
					pic1.Image=null;
					break;
					// 单据为修改
				case Pub_Class.ClsPub.Enum_BillStatus.Edit:
					yl.Enabled=false;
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
					grdStatus=true;
					fz.Enabled=false;
					pic1.Visible=false;
					pic1.Image=null;
					break;
			}
		}
		/// <summary>
		/// 显示单据
		/// </summary>
		public void Sub_ShowBill()
		{
			// One employee lookup object is reused for the manager and then the technical lead.
			// Each lookup overwrites its omodel before the values are copied.
			DAL.ClsGy_Department_View oDepartment=new DAL.ClsGy_Department_View();
			DAL.ClsGy_Employee_View oEmployee=new DAL.ClsGy_Employee_View();
			// Reloads BillOld by its HInterID. On failure the stored message is shown and the form
			// is left untouched.
			if(!BillOld.ShowBill(BillOld.omodel.HInterID,ref Pub_Class.ClsPub.sExeReturnInfo))
			{
				MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo,"提示");
				return;
			}
			// Clears the form before filling it, so fields for a lookup that finds nothing stay
			// empty.
			Sub_ClearBill();
            //公用单据头信息
            if (oDepartment.GetInfoByID(BillOld.omodel.HDeptID))
            {
                // The Tag carries the numeric ID that Sub_AllowSave and Sub_SaveBill read back
                // with ClsPub.isLong. The Text shows the name, and the number box shows the code.
                txtHDeptID.Tag = oDepartment.omodel.HItemID.ToString();
                txtHDeptID.Text = oDepartment.omodel.HName;
                txtHDeptNumber.Text = oDepartment.omodel.HNumber;
            }
            else
            {
                // Blanking the name text makes txtHDeptID_TextChanged set the Tag to "0" when the
                // text actually changes.
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
			if(oEmployee.GetInfoByID(BillOld.omodel.HManagerID))
			{
				txtHManagerID.Tag=oEmployee.omodel.HItemID.ToString();
				txtHManagerID.Text=oEmployee.omodel.HName;
				txtHManagerNumber.Text=oEmployee.omodel.HNumber;
			}
			else
			{
				txtHManagerID.Text="";
				txtHManagerNumber.Text="";
			}
			if(oEmployee.GetInfoByID(BillOld.omodel.HArtManagerID))
			{
				txtHArtManagerID.Tag=oEmployee.omodel.HItemID.ToString();
				txtHArtManagerID.Text=oEmployee.omodel.HName;
				txtHArtManagerNumber.Text=oEmployee.omodel.HNumber;
			}
			else
			{
				txtHArtManagerID.Text="";
				txtHArtManagerNumber.Text="";
			}
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHProjectNo.Text = BillOld.omodel.HProjectNo;
            txtHProjectName.Text = BillOld.omodel.HProjectName;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            dtpHEndDate.Value = BillOld.omodel.HEndDate;
            // The amounts are written with ToString, and Sub_SaveBill parses them back with
            // ClsPub.isDoule.
            txtHProjectMoney.Text = BillOld.omodel.HProjectMoney.ToString();
            txtHRelMoney.Text = BillOld.omodel.HRelMoney.ToString();
            txtHResult.Text = BillOld.omodel.HResult;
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
            // Changelock stays true while rows are written in bulk and is released after the loop.
            oSumGrid.Changelock = true;
            int n = 0;
            foreach (Model.ClsPro_ProjectCheckBillSub oSub in BillOld.DetailColl)
            {
                // A row is added when i reaches RowCount minus 1, which always leaves one spare
                // row at the end. For example, with RowCount 3, entries 0 and 1 use existing rows,
                // and entry 2 first adds a row, making RowCount 4. Sequence numbers are i + 1.
                int i = n++; if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HSnoCol].Value = i + 1;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
            }
            oSumGrid.Changelock = false;
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);		//设置打印精度	
			// Runs last so the buttons and stamp image match the audit labels that were just
			// filled.
			Sub_OperStatus();
		}
		/// <summary>
		///是否允许保存
		/// </summary>
		/// <returns></returns>
		private bool Sub_AllowSave()
		{
			// Checks run in this order, and the first failure shows its message and stops. A Tag
			// that parses to 0 means no department or employee was picked; the designer sets Tag
			// "0", and the TextChanged handlers reset it to "0" when the name is blanked.
			if(txtHProjectNo.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("项目编号不能为空！","提示");
				return false;
			}
            if (txtHProjectName.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("项目名称不能为空！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("项目单位没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHManagerID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("项目经理没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHArtManagerID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("技术负责人没有选择！", "提示");
                return false;
            }
			// Passes the trimmed number, the current BillStatus and BillOld's HInterID to the
			// duplicate check.
			if(BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo,txtHBillNo.Text.Trim(),BillStatus,BillOld.omodel.HInterID))
			{
				System.Windows.Forms.MessageBox.Show("单据号重复！","提示");
				return false;
			}
			return true;
		}
		/// <summary>
		/// 保存单据
		/// </summary>
		private bool Sub_SaveBill()
		{
			// Gets a fresh BillNew on every save, so detail rows from an earlier attempt are not
			// added again.
			Model.ClsPro_ProjectCheckBillSub ListOld=new Model.ClsPro_ProjectCheckBillSub();
			BillNew=new DAL.ClsPro_ProjectCheckBill();
			// Moves focus off grdMain and the text boxes so that any open cell edit ends before
			// values are read.
			lblCaption.Focus();
			if(!Sub_AllowSave())
			{
				return false;
			}
			//单据新内码
			if(BillStatus==ClsPub.Enum_BillStatus.Edit)
			{
				// Edit keeps the stored HInterID, and ModifyBill receives it below. In Add, the
				// new object's own value is left for AddBill, and the Add branch below then reads
				// BillNew.omodel.HInterID back after the call.
				BillNew.omodel.HInterID=BillOld.omodel.HInterID;
			}
			//表头
			BillNew.omodel.HYear=dtpHDate.Value.Year;
			BillNew.omodel.HPeriod=dtpHDate.Value.Month;
			BillNew.omodel.HBillNo=txtHBillNo.Text.Trim();
			BillNew.omodel.HDate=dtpHDate.Value;
            BillNew.omodel.HProjectNo = txtHProjectNo.Text.Trim();
            BillNew.omodel.HProjectName = txtHProjectName.Text.Trim();
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HManagerNumber = txtHManagerNumber.Text.Trim();
            BillNew.omodel.HArtManagerID = ClsPub.isLong(txtHArtManagerID.Tag);
            BillNew.omodel.HArtManagerNumber = txtHArtManagerNumber.Text.Trim();
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HProjectMoney = ClsPub.isDoule(txtHProjectMoney.Text);
            BillNew.omodel.HBeginDate = dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = dtpHEndDate.Value;
            BillNew.omodel.HRelMoney = ClsPub.isDoule(txtHRelMoney.Text);
            BillNew.omodel.HResult = txtHResult.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Every grid row is read, and rows that IsNullRow reports as empty are skipped.
            // HEntryID comes from the grid position, so skipped rows leave gaps: if rows 0 and 2
            // are filled and row 1 is empty, the entry IDs are 1 and 3.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i)) continue;
                ListOld = new Model.ClsPro_ProjectCheckBillSub();
                ListOld.HEntryID = i + 1;
                ListOld.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                ListOld.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                ListOld.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                ListOld.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                ListOld.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                ListOld.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                ListOld.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                BillNew.DetailColl.Add(ListOld);
            }
			bool ReturnFlag=false;
			// BillStatus chooses between adding and modifying; any status other than Add is sent
			// to ModifyBill.
			if(BillStatus==ClsPub.Enum_BillStatus.Add)
			{
				ReturnFlag=BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
			}
			else
			{
				ReturnFlag=BillNew.ModifyBill(BillNew.omodel.HInterID,ref Pub_Class.ClsPub.sExeReturnInfo);
			}
			if(ReturnFlag)
			{
				BillChange=true;
				MessageBox.Show("单据存盘完毕!单据号:"+txtHBillNo.Text.Trim(),"提示");
                // After an add, BillOld is pointed at the new HInterID and reloaded through
                // Sub_ShowBill. After an edit, only the status changes, and the screen keeps the
                // values that were entered.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;
                }
			    Sub_OperStatus();
				return true;
			}
			else
			{
				// On failure the status stays Add or Edit, so the input can be corrected and saved
				// again.
				MessageBox.Show("保存失败!原因:"+ClsPub.sExeReturnInfo,"提示");
				return false;
			}
            
		}
        #region 表格
        private void initGrid()
        {
            // Nine columns match the constants 0 to 8. The form's Name is passed as the layout
            // key, the same key SaveGrid and DefaultGridView use.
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
            // The tag column is set up but never shown.
            grdMain.Columns[HTagCol].Visible = false;
            //表格合计
            DBUtility.Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);
        }


        #region 表格行函数
        /// <summary>
        /// <para>sRow 要控制的行</para>
        /// <para>sTag 1表示新增或者设置默认值 (Add过程中调用)</para>
        /// <para>sTag 2表示计算总量      (Compute 调用</para>
        /// </summary>
        /// <param name="sRow"></param>
        /// <param name="sTag"></param>
        /// <returns></returns>
        private void RowCount(int sRow, int sTag)
        {

        }
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            // The sequence column is filled by oSumGrid and cannot be edited. Any other cell marks
            // its row with "*" in HTagCol and clears oSumGrid.EditStatus.
            if (iCol == HSnoCol)					//不允许修改的单元格
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;

        }
        #endregion

        #region 表格函数
        /// <summary>
        /// 检查当前行是否为空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty or not according to HRemarkCol, as judged by the shared
            // helper.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        /// <summary>
        /// 检查Grid行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        #endregion
        #endregion
        #region 扩展

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Key handling runs only while the bill is editable. Otherwise EditStatus is set on
            // oSumGrid before the key code is checked.
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 117:	//F6 按键处理
                    break;
                case 118:	//F7 按键处理
                    switch(sCol)
                    {
                        case HSnoCol:
                            break;
                    }
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }
        #region cell事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when AllowEdit returns true, so as this code stands a true
            // result blocks editing of that column.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {

                e.Cancel = true;
            }
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes oSumGrid once an edit is committed.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度,表格内容改变时
            RowCount(e.RowIndex, 0);
            //清除Edit事件
            if (EditingControl != null)
            {
                // DataGridView reuses its editing controls, so the KeyDown handler is removed
                // here. Without this, each new edit would stack another handler onto the same
                // control, and one key press would call Sub_GridKey several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Same guard and refresh as grdMain_RowColChange, run when a cell loses focus.
            if (grdStatus != true)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度,单元格改变时
            //检查行
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Each layout change to grdMain calls SetSumGrid again so oSumGrid stays in step.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text box editors get the KeyDown hook. It is attached here and detached in
                // grdMain_CellEndEdit.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key value along with the current row and column of grdMain.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);  //设置打印精度
            // After scrolling, oSumGrid is refreshed and the current row is shown.
            oSumGrid.DisplayCurRow();
        }
        #endregion

    #region 打印
    /// <summary>
    /// 预览打印
    /// </summary>


    private grproLib.GridppReport Report;
        private void yl_Click(object sender, System.EventArgs e)
        {
            // A template chooser opens, keyed by ModName and ModCaption. The report is built and
            // previewed only when the dialog returns OK.
            BLL.Gy_OpenTmp FormTmp = new BLL.Gy_OpenTmp();
            FormTmp.sBillName = ModName;
            FormTmp.sBillModel = ModCaption;
            FormTmp.ShowDialog();
            if ((FormTmp.OKTag == ClsPub.Enum_OKTag.OK))
            {
                Sub_SetReport(FormTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Fills the report's header fields from the controls on screen, so these field names
            // must exist in the chosen template.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHProjectNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Rows are copied from grdMain through grdPrint, and HRemarkCol is passed to the
            // helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }

        /// <summary>Loads the chosen template into a new report and wires the form's report handlers to it.</summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for each preview, so the two handlers are never
            // attached twice to the same report.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

    #endregion

        #region 基础信息
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // This handler is wired to cmdHArtManagerID. If the picker returns a choice, the name,
            // numeric ID (in Tag) and number are filled. Otherwise the name is blanked, and
            // txtHCusID_TextChanged then resets the Tag to "0", which Sub_AllowSave rejects.
            DAL.ClsGy_Employee_View formView = new DAL.ClsGy_Employee_View();
            if (formView.RefreshView())
            {
                txtHArtManagerID.Text = formView.oModel.HName;
                txtHArtManagerID.Tag = formView.oModel.HItemID.ToString();
                txtHArtManagerNumber.Text = formView.oModel.HNumber;
            }
            else
            {
                txtHArtManagerID.Text = "";
                txtHArtManagerNumber.Text = "";
            }
        }
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Only blank text resets the ID. A name typed by hand keeps whatever Tag was there
            // before.
            if (txtHArtManagerID.Text.Trim() == "")
            {
                txtHArtManagerID.Tag = "0";
                txtHArtManagerNumber.Text = "";
            }
        }
        private void cmdHManager_Click(object sender, EventArgs e)
        {
            // Same picker flow as cmdHCusID_Click, but it fills the project manager fields.
            DAL.ClsGy_Employee_View formView = new DAL.ClsGy_Employee_View();
            if (formView.RefreshView())
            {
                txtHManagerID.Text = formView.oModel.HName;
                txtHManagerID.Tag = formView.oModel.HItemID.ToString();
                txtHManagerNumber.Text = formView.oModel.HNumber;
            }
            else
            {
                txtHManagerID.Text = "";
                txtHManagerNumber.Text = "";
            }
        }
        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            // Blank manager text resets the Tag to "0", so Sub_AllowSave reports that no manager
            // was chosen.
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
                txtHManagerNumber.Text = "";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same picker flow, but it uses the department view and fills the project unit fields.
            DAL.ClsGy_Department_View formView = new DAL.ClsGy_Department_View();
            if (formView.RefreshView())
            {
                txtHDeptID.Text = formView.oModel.HName;
                txtHDeptID.Tag = formView.oModel.HItemID.ToString();
                txtHDeptNumber.Text = formView.oModel.HNumber;
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Blank department text resets the Tag to "0" and clears the department number.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }
        #endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, and timer1 with it, only when called from Dispose
			// rather than from a finalizer.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pro_ProjectCheckBill));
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
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHRelMoney = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHProjectMoney = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpHEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpHBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHDeptNumber = new System.Windows.Forms.TextBox();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.txtHProjectName = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHResult = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHArtManagerNumber = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHManagerNumber = new System.Windows.Forms.TextBox();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdHArtManagerID = new System.Windows.Forms.Button();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHArtManagerID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHProjectNo = new System.Windows.Forms.TextBox();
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
            // txtHManagerID
            // 
            this.txtHManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(112, 128);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(169, 21);
            this.txtHManagerID.TabIndex = 24;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new System.EventHandler(this.txtHManager_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(38, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "项目经理";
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
            this.gbUp.Controls.Add(this.txtHRelMoney);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHProjectMoney);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.dtpHEndDate);
            this.gbUp.Controls.Add(this.dtpHBeginDate);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHDeptNumber);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.txtHProjectName);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHResult);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHArtManagerNumber);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHManagerNumber);
            this.gbUp.Controls.Add(this.dtpHPlanEndDate);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.dtpHPlanBeginDate);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.cmdHArtManagerID);
            this.gbUp.Controls.Add(this.grdMain);
            this.gbUp.Controls.Add(this.grdSum);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHArtManagerID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHProjectNo);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 535);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHRelMoney
            // 
            this.txtHRelMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHRelMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRelMoney.Location = new System.Drawing.Point(409, 207);
            this.txtHRelMoney.Name = "txtHRelMoney";
            this.txtHRelMoney.Size = new System.Drawing.Size(188, 21);
            this.txtHRelMoney.TabIndex = 164;
            this.txtHRelMoney.Tag = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(334, 210);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 163;
            this.label31.Text = "实际金额";
            // 
            // txtHProjectMoney
            // 
            this.txtHProjectMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProjectMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProjectMoney.Location = new System.Drawing.Point(112, 207);
            this.txtHProjectMoney.Name = "txtHProjectMoney";
            this.txtHProjectMoney.Size = new System.Drawing.Size(188, 21);
            this.txtHProjectMoney.TabIndex = 162;
            this.txtHProjectMoney.Tag = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(37, 210);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 161;
            this.label10.Text = "预估金额";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(620, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 160;
            this.label1.Text = "竣工日期";
            // 
            // dtpHEndDate
            // 
            this.dtpHEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHEndDate.Location = new System.Drawing.Point(696, 164);
            this.dtpHEndDate.Name = "dtpHEndDate";
            this.dtpHEndDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHEndDate.TabIndex = 159;
            this.dtpHEndDate.Value = new System.DateTime(2014, 4, 8, 19, 34, 0, 0);
            // 
            // dtpHBeginDate
            // 
            this.dtpHBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHBeginDate.Location = new System.Drawing.Point(696, 128);
            this.dtpHBeginDate.Name = "dtpHBeginDate";
            this.dtpHBeginDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHBeginDate.TabIndex = 158;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(620, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 157;
            this.label7.Text = "开工日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(613, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 156;
            this.label3.Text = "预计竣工日期";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(334, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 154;
            this.label29.Text = "单位代码";
            // 
            // txtHDeptNumber
            // 
            this.txtHDeptNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHDeptNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptNumber.Location = new System.Drawing.Point(409, 91);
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
            this.cmdHDeptID.Location = new System.Drawing.Point(278, 89);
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
            this.label30.Location = new System.Drawing.Point(38, 93);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 151;
            this.label30.Text = "项目单位";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(112, 90);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(169, 21);
            this.txtHDeptID.TabIndex = 152;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // txtHProjectName
            // 
            this.txtHProjectName.BackColor = System.Drawing.Color.Beige;
            this.txtHProjectName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProjectName.Location = new System.Drawing.Point(409, 54);
            this.txtHProjectName.Name = "txtHProjectName";
            this.txtHProjectName.Size = new System.Drawing.Size(188, 21);
            this.txtHProjectName.TabIndex = 150;
            this.txtHProjectName.Tag = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(334, 56);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 149;
            this.label28.Text = "项目名称";
            // 
            // txtHResult
            // 
            this.txtHResult.BackColor = System.Drawing.SystemColors.Window;
            this.txtHResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHResult.Location = new System.Drawing.Point(696, 207);
            this.txtHResult.Name = "txtHResult";
            this.txtHResult.Size = new System.Drawing.Size(188, 21);
            this.txtHResult.TabIndex = 148;
            this.txtHResult.Tag = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(620, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 147;
            this.label5.Text = "完成情况";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(335, 170);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 145;
            this.label26.Text = "负责人代码";
            // 
            // txtHArtManagerNumber
            // 
            this.txtHArtManagerNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHArtManagerNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHArtManagerNumber.Location = new System.Drawing.Point(409, 167);
            this.txtHArtManagerNumber.Name = "txtHArtManagerNumber";
            this.txtHArtManagerNumber.ReadOnly = true;
            this.txtHArtManagerNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHArtManagerNumber.TabIndex = 146;
            this.txtHArtManagerNumber.Tag = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(326, 132);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 143;
            this.label24.Text = "项目经理代码";
            // 
            // txtHManagerNumber
            // 
            this.txtHManagerNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHManagerNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerNumber.Location = new System.Drawing.Point(409, 129);
            this.txtHManagerNumber.Name = "txtHManagerNumber";
            this.txtHManagerNumber.ReadOnly = true;
            this.txtHManagerNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHManagerNumber.TabIndex = 144;
            this.txtHManagerNumber.Tag = "0";
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(696, 90);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanEndDate.TabIndex = 141;
            this.dtpHPlanEndDate.Value = new System.DateTime(2014, 4, 8, 19, 34, 0, 0);
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(278, 127);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 135;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManager_Click);
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(696, 54);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanBeginDate.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(613, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 131;
            this.label6.Text = "预计开工日期";
            // 
            // cmdHArtManagerID
            // 
            this.cmdHArtManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHArtManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHArtManagerID.Image")));
            this.cmdHArtManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHArtManagerID.Location = new System.Drawing.Point(278, 165);
            this.cmdHArtManagerID.Name = "cmdHArtManagerID";
            this.cmdHArtManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHArtManagerID.TabIndex = 128;
            this.cmdHArtManagerID.UseVisualStyleBackColor = false;
            this.cmdHArtManagerID.Click += new System.EventHandler(this.cmdHCusID_Click);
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
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(37, 170);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 90;
            this.label18.Text = "技术负责人";
            // 
            // txtHArtManagerID
            // 
            this.txtHArtManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHArtManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHArtManagerID.Location = new System.Drawing.Point(112, 167);
            this.txtHArtManagerID.Name = "txtHArtManagerID";
            this.txtHArtManagerID.Size = new System.Drawing.Size(169, 21);
            this.txtHArtManagerID.TabIndex = 91;
            this.txtHArtManagerID.Tag = "0";
            this.txtHArtManagerID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(112, 243);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(772, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(38, 246);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHProjectNo
            // 
            this.txtHProjectNo.BackColor = System.Drawing.Color.Beige;
            this.txtHProjectNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProjectNo.Location = new System.Drawing.Point(112, 54);
            this.txtHProjectNo.Name = "txtHProjectNo";
            this.txtHProjectNo.Size = new System.Drawing.Size(188, 21);
            this.txtHProjectNo.TabIndex = 44;
            this.txtHProjectNo.Tag = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(37, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "项目编号";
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
            // Pro_ProjectCheckBill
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
            this.Name = "Pro_ProjectCheckBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Pro_ProjectCheckBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Pro_ProjectCheckBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pro_ProjectCheckBill_FormClosing);
            this.Resize += new System.EventHandler(this.Pro_ProjectCheckBill_Resize);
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
	}
}
