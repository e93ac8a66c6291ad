/*
 * Edits one repair bill, made of a header, a product-parts grid (grdMain), a repair-item cost grid
 * (grdMainThr) and a labour grid (grdMainSec), and moves it through add, edit, save, delete,
 * check, close and void states. BillOld holds the bill as last read from the data layer, and every
 * navigation and status action works from its HInterID; Sub_SaveBill builds a fresh BillNew from
 * the controls each time it runs. BillStatus drives Sub_OperStatus, which sets the toolbar
 * buttons, the header group box and grdStatus, and grdStatus in turn gates grid edits and F7
 * lookups. Each grid is paired with a ClsGridViewSum that the Load handler links to its totals
 * grid and serial column. One timer tick after load either shows the bill whose HInterID is
 * already in BillOld or starts a blank bill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DBUtility;
using SQLHelper;
using Pub_Class;
using DAL;
using BLL;
using Model;
using grproLib;
using ClsPub = Pub_Class.ClsPub;


namespace PayM
{
	public partial class Sec_ProductRepairBill : Form
    {
        #region 定义自己的公用方法
        
                //产品KDGrid数据列定义
                public const short HTagCol = 0;
				/// <summary>
				/// Together with HTagCol at 0, these constants are grdMain's column positions.
				/// initGrid sets ColumnCount to 22, so the set must stay a dense 0–21 range.
				/// Sub_ShowBill, Sub_SaveBill, RowCount and the F7 lookup reach cells only through
				/// these names, so renumbering one moves its data into a different column with no
				/// other code change.
				/// </summary>
				public const short HSnoCol = 1;
				public const short HMaterIDCol = 2;
				public const short HMaterNumberCol = 3;
				public const short HMaterNameCol = 4;
				public const short HMaterModelCol = 5;
				public const short HUnitIDCol = 6;
				public const short HUnitNameCol = 7;
				/// <summary>
				/// Quantity, price and money feed RowCount, which writes price times quantity into
				/// the money column and re-totals the header. Sub_SaveBill rejects any kept product
				/// row whose quantity is zero or less.
				/// </summary>
				public const short HQtyCol = 8;
				public const short HPriceCol = 9;
				public const short HMoneyCol = 10;
				public const short HBatchNoCol = 11;
				public const short HRemarkCol = 12;
				public const short HSourceInterIDCol = 13;
				public const short HSourceEntryIDCol = 14;
				public const short HSourceBillNoCol = 15;
				public const short HSourceBillTypeCol = 16;
				public const short HRelationQtyCol = 17;
				public const short HRelationMoneyCol = 18;
				public const short HCloseManCol = 19;
				public const short HEntryCloseDateCol = 20;
				public const short HCloseTypeCol = 21;
                //产品确定的数据列结束
                //维修成本KDGrid数据列定义
                public const short ThrHTagCol = 0;
				/// <summary>
				/// Positions for grdMainThr, with ThrHTagCol at 0; initGridThr sets 18 columns, so
				/// these cover 0–17. ThrHMaintainIDCol is the key column: Sub_SaveBill keeps only
				/// rows whose value there parses to a nonzero number.
				/// </summary>
				public const short ThrHSnoCol = 1;
				public const short ThrHMaintainIDCol = 2;
				public const short ThrHMaintainNumberCol = 3;
				public const short ThrHMaintainNameCol = 4;
				public const short ThrHMaintainNoteCol = 5;
				public const short ThrHResultCol = 6;
				public const short ThrHMoneyCol = 7;
				public const short ThrHRemarkCol = 8;
				public const short ThrHSourceInterIDCol = 9;
				public const short ThrHSourceEntryIDCol = 10;
				public const short ThrHSourceBillNoCol = 11;
				public const short ThrHSourceBillTypeCol = 12;
				public const short ThrHRelationQtyCol = 13;
				public const short ThrHRelationMoneyCol = 14;
				public const short ThrHCloseManCol = 15;
				public const short ThrHEntryCloseDateCol = 16;
				public const short ThrHCloseTypeCol = 17;
                //维修成本确定的数据列结束
                //服务人工KDGrid数据列定义
                public const short SecHTagCol = 0;
				/// <summary>
				/// Positions for grdMainSec, with SecHTagCol at 0; initGridSec sets 16 columns, so
				/// these cover 0–15. A labour row is saved only when SecHEmpIDCol holds a nonzero
				/// ID.
				/// </summary>
				public const short SecHSnoCol = 1;
				public const short SecHEmpIDCol = 2;
				public const short SecHEmpNumberCol = 3;
				public const short SecHEmpNameCol = 4;
				public const short SecHMoneyCol = 5;
				public const short SecHRemarkCol = 6;
				public const short SecHSourceInterIDCol = 7;
				public const short SecHSourceEntryIDCol = 8;
				public const short SecHSourceBillNoCol = 9;
				public const short SecHSourceBillTypeCol = 10;
				public const short SecHRelationQtyCol = 11;
				public const short SecHRelationMoneyCol = 12;
				public const short SecHCloseManCol = 13;
				public const short SecHEntryCloseDateCol = 14;
				public const short SecHCloseTypeCol = 15;
                //服务人工确定的数据列结束
        
                public const string ModName = "3026";        //模块名称
                /// <summary>
                /// ModName above and this caption are handed to Gy_OpenTmp by the preview, print
                /// and template-setup handlers. The caption also becomes the window title and the
                /// lblCaption text in the Load handler.
                /// </summary>
                public const string ModCaption = "产品维修清单";//模块中文名称 //只读属性
                public const string ModRightName = "Sec_ProductRepairBill"; //模块权限名称 //只读属性
				/// <summary>
				/// These names go to ClsPub.Security_Log. The Edit name guards both editing and
				/// deleting, Check guards checking and unchecking, Close guards closing and
				/// reopening, and Delete guards voiding and un-voiding.
				/// </summary>
				public const string ModRightNameEdit = "Sec_ProductRepairBill_Edit";//编辑单据权限名称 //只读属性
				public const string ModRightNameCheck = "Sec_ProductRepairBill_Check";//审核单据权限名称 //只读属性
				public const string ModRightNameClose = "Sec_ProductRepairBill_Close";//关闭单据权限名称 //只读属性
				public const string ModRightNameDelete = "Sec_ProductRepairBill_Delete";//作废单据权限名称 //只读属性
				public const string ModRightNameMoney = "Sec_ProductRepairBill_Money";//浏览金额权限名称 //只读属性
				public const string ModRightNameQty = "Sec_ProductRepairBill_Qty";//浏览数量权限名称 //只读属性

        /// <summary>
        /// 这是业务模块公共的内存区，比如存盘的结果集
        /// </summary>
        //主要业务逻辑对象
        public ClsSec_ProductRepairBill BillNew = new ClsSec_ProductRepairBill();//单据新版
        /// <summary>
        /// BillOld is the bill as last loaded. Edit, delete, navigation and the status actions all
        /// read its omodel.HInterID, and several methods replace it with a new instance before
        /// loading. BillNew is replaced at the start of every save and refilled from the controls,
        /// so values set on it elsewhere do not carry into Sub_SaveBill.
        /// </summary>
        public ClsSec_ProductRepairBill BillOld = new ClsSec_ProductRepairBill();//单据原版

        /// <summary>
        /// Set to true after each change this form makes to stored data. Nothing in this class
        /// reads it.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Holds the current mode. Sub_OperStatus switches on it, and the save path treats every
        /// value other than Bill_Add as a modify of BillOld's record.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only while the mode is Add or Edit, as set by Sub_OperStatus. The F7 key handlers,
        /// the CellLeave handlers and the AllowEdit checks read it, so the grids stay locked while
        /// a bill is only shown.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// The text editor of whichever grid cell is being edited, shared by all three grids. The
        /// EditingControlShowing handlers attach a KeyDown handler to it, and the CellEndEdit
        /// handlers detach that handler and set this field to null, so only one editor is hooked at
        /// a time.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Built anew by Sub_SetReport for each preview or print. Its event handlers read the
        /// controls at the moment the report pulls data, not when the report is built.
        /// </summary>
        private GridppReport Report;
        #endregion

        #region 数据源定义
        //定义自己的排序实例  
        ClsGridViewSum oSumGrid = new ClsGridViewSum();//from
        /// <summary>
        /// Each ClsGridViewSum pairs one editing grid with its totals grid and serial column, all
        /// set in the Load handler. The grid helpers and the AddRow and DelRow buttons take these
        /// objects rather than the grids themselves.
        /// </summary>
        ClsGridViewSum oSumGridThr = new ClsGridViewSum();//thr
        ClsGridViewSum oSumGridSec = new ClsGridViewSum();//sec
        #endregion


        #region 窗体初始化
        /// <summary>
        /// Only builds the controls. Loading a bill waits for the first timer1 tick, which reads
        /// BillStatus and BillOld.omodel.HInterID as they stand at that moment.
        /// </summary>
        public Sec_ProductRepairBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空硬件文本框内容
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears the header input controls inside gbUp. The audit labels sit in panel2,
            // outside gbUp, so each needs its own reset. The maker label gets the current user
            // because a cleared form is about to hold a new bill.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);//清空列表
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
            // Each grid's columns and headers are set up again through its init function.
            // Sub_ShowBill calls this method before filling, so its loops always start at row 0 of
            // freshly set-up grids.
            initGrid();    //产品
            initGridThr();	//维修成本
            initGridSec();	//服务人工
        }
        /// <summary>
        /// 显示编辑
        /// </summary>
        private void Sub_EditBill()
        {
            // The edit right is checked first. When Security_Log returns false, the method ends
            // without any message of its own.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            // The bill is reloaded from storage before any test, so a check, close or void made
            // since it was shown is seen here. A bill that fails to load, already has a checker,
            // has HBillStatus above 1, or is refused by Fun_AllowEditBill stays read-only, and the
            // matching message says why.
            string ReturnMess = "";
            //Begin 单据编辑功能功能
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnMess))
            {
                MessageBox.Show("此单据有错误！", ClsPub.mTiShi);
                return;
            }
            if (BillOld.omodel.HChecker != "")//被别人审核了
            {
                MessageBox.Show("此单据已经被审核，不允许修改", ClsPub.mTiShi);
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", ClsPub.mTiShi);
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许修改", ClsPub.mTiShi);
                return;
            }
                // Switching to Bill_Edit first lets Sub_OperStatus enable gbUp and the grids. The
                // bill number box is then disabled, so the number of an existing bill cannot
                // change while it is edited.
                BillStatus = ClsPub.Enum_BillStatus.Bill_Edit;
                Sub_OperStatus();

            // The updater label shows the current user on screen only. Sub_SaveBill does not read
            // it into the model.
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
            //End 单据编辑功能
        }
        #endregion


        #region 数据网格事件


        /// <summary>
        /// Passes through the same gates as editing: the Edit right, a fresh reload, no checker,
        /// HBillStatus of 1 or less, and Fun_AllowDeleteBill. It then asks for confirmation before
        /// DeleteBill is called.
        /// </summary>
        private void Sub_DeleteBill()//删除单据
        {
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnMess))
            {
                MessageBox.Show("此单据有错误！", ClsPub.mTiShi);
                return;
            }
            if (BillOld.omodel.HChecker != "")//被别人审核了
            {
                MessageBox.Show("此单据已经被审核，不允许删除", ClsPub.mTiShi);
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", ClsPub.mTiShi);
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许删除", ClsPub.mTiShi);
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", ClsPub.mTiShi, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
                    return;
                    //载入数据失败 退出
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", ClsPub.mTiShi);
                    // After a successful delete, BillOld is replaced and Sub_Next searches from
                    // the number still shown in txtHBillNo, which is the deleted one. A zero
                    // HInterID afterwards is taken to mean no later bill was loaded, so Sub_Prev
                    // tries the earlier side. If that also leaves zero, the form is cleared.
                    // Example: deleting the last of three bills finds no next one, so the second
                    // is loaded through Sub_Prev.
                    BillOld = new ClsSec_ProductRepairBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)//最后一张单据
                    {
                        Sub_Prev();
                    }
                    //如果没有单据了就清空界面
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Sub_Next, Sub_Prev and Sub_ShowBill may already have refreshed the buttons.
                    // This final call still matters when no bill was found, because Sub_ClearBill
                    // does not call Sub_OperStatus.
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Show;

                    Sub_OperStatus();
                }
            }
            //End 单据删除功能
        }
		private void bclk_Click(object sender, EventArgs e)//保存列宽
        {
            // Column layouts of grdMain and grdMainSec are saved under keys built from the form
            // name. mrlk_Click resets the same two grids under the same keys.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);  //from
            Xt_BaseBillFun.SaveGrid(grdMainSec, this.Name + "Sec");  //sec
        }
        private void AddRow_Click(object sender, EventArgs e)//增行
        {
             // Rows are added to whichever of the three grids is the active control, matched by
             // its Name. When focus is anywhere else, nothing happens. Sub_OperStatus enables this
             // button only in Add and Edit.
             if (this.ActiveControl.Name == "grdMain")
            {
                    Xt_BaseBillFun.AddRow(oSumGrid);    //form
            }
             else if (this.ActiveControl.Name == "grdMainThr")//增行
             {
                 Xt_BaseBillFun.AddRow(oSumGridThr);      
             }
             else if (this.ActiveControl.Name == "grdMainSec")//增行
             {
                 Xt_BaseBillFun.AddRow(oSumGridSec);
             }
        }

        private void DelRow_Click(object sender, EventArgs e)//删行
        {
            // Uses the same name match as AddRow_Click, so a row is removed only from the grid
            // that is currently active.
            if (this.ActiveControl.Name == "grdMain")
            {
                Xt_BaseBillFun.DelRow(oSumGrid); 
            }
            else if (this.ActiveControl.Name == "grdMainThr")//删行
            {
                Xt_BaseBillFun.DelRow(oSumGridThr);
            }
            else if (this.ActiveControl.Name == "grdMainSec")//删行
            {
                Xt_BaseBillFun.DelRow(oSumGridSec);
            }
        }

        private void mrlk_Click(object sender, EventArgs e)//默认列宽
        {
            // Restores default column layouts for grdMain and grdMainSec, using the same keys that
            // bclk_Click saves under.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);	 //from
            Xt_BaseBillFun.DefaultGridView(grdMainSec, this.Name + "Sec");	//sec
        }
        /// <summary>
        /// 放弃上次未保存的单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Unsaved Add or Edit work is discarded only after confirmation, and the form then
            // jumps to the first bill rather than reloading the one being edited. When no bill
            // exists, Sub_First starts a new one. In Show mode the call does nothing.
            if ((BillStatus == ClsPub.Enum_BillStatus.Bill_Add) || (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", ClsPub.mTiShi, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
            //End 放弃功能
        }
        //画线（通过重绘Panel2的Paint事件来画制细线）
        private void Sec_ProductRepairBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1.0f;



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
        /// <summary>
        /// Timer1 用于界面位置控制
        /// </summary>
        public void Sub_ShowBill()
        {
            // BillOld is reloaded by its HInterID before the form is cleared, so a failed load
            // leaves the current display as it was and only reports the message. Names for
            // department, employees, product and unit are looked up by ID and shown blank when a
            // lookup fails. Each ID goes into the matching Tag, which is what Sub_SaveBill reads
            // back.
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Employee_View oEmp = new ClsIF_Employee_View();
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsGy_Repair_View oRepair = new ClsGy_Repair_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, ClsPub.mTiShi);
                return;
            }
            Sub_ClearBill();
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHMangerID.Text = oEmp.GetInfoByID(BillOld.omodel.HMangerID) ? oEmp.omodel.HName : "";
            txtHMangerID.Tag = BillOld.omodel.HMangerID.ToString();
            txtHMaterID.Text = oMater.GetInfoByID(BillOld.omodel.HMaterID) ? oMater.omodel.HName : "";
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            txtHUnitID.Text = oUnit.GetInfoByID(BillOld.omodel.HUnitID) ? oUnit.omodel.HName : "";
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            txtHRunTimes.Text = BillOld.omodel.HRunTimes.ToString();
            txtHSumMoney.Text = BillOld.omodel.HSumMoney.ToString();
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
            // Each loop fills rows from index 0 and adds a row whenever the index reaches the last
            // existing row, so one unfilled row stays at the bottom as long as the grid starts
            // with at least one row. With 3 rows present and 3 details, details 0 and 1 use
            // existing rows and detail 2 triggers an add, leaving 4 rows with the last one empty.
            int i = 0;
            foreach (ClsSec_ProductRepairBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Number, name and model are written only when the material lookup succeeds. When
                // it fails, those cells keep whatever the row held before.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HQtyCol].Value = oSub.HQty;
                oRow.Cells[HPriceCol].Value = oSub.HPrice;
                oRow.Cells[HMoneyCol].Value = oSub.HMoney;
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                i++;
            }
            i = 0;
            // Unlike the product loop, repair rows also get the row close man, close date and
            // close type. The date is cut to its short form, and Sub_SaveBill parses it back with
            // isDate.
            foreach (ClsSec_ProductRepairBillSub1 oSub in BillOld.DetailColl2)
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
                oRow.Cells[ThrHMaintainNoteCol].Value = oSub.HMaintainNote;
                oRow.Cells[ThrHResultCol].Value = oSub.HResult;
                oRow.Cells[ThrHMoneyCol].Value = oSub.HMoney;
                oRow.Cells[ThrHRemarkCol].Value = oSub.HRemark;
                oRow.Cells[ThrHSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[ThrHSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[ThrHSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[ThrHSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[ThrHRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[ThrHRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[ThrHCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[ThrHEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[ThrHCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            i = 0;
            // oEmp is shared with the header lookups above. Each GetInfoByID call refills its
            // omodel, so each row reads the values for its own employee.
            foreach (ClsSec_ProductRepairBillEmp oSub in BillOld.DetailEmpColl)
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
                oRow.Cells[SecHMoneyCol].Value = oSub.HMoney;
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
            // Totals grids are refreshed only after all rows are filled. Sub_OperStatus runs last
            // because it decides the Checked, Closed or Deleted picture and the locked buttons
            // from the audit labels written above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            Sub_OperStatus();
        }
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built from the template path picked in Gy_OpenTmp. The two
            // handlers fill header fields before each record is posted and stream the product grid
            // rows in as records.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
        private void Sub_ControlLocation()
        {

          
        }

 

        private void Sec_ProductRepairBill_Load(object sender, EventArgs e)
        {

            // Each ClsGridViewSum is tied here to its editing grid, totals grid and serial column.
            // The timer handler, the scroll and edit events, and AddRow and DelRow all rely on
            // these links being set.
            oSumGrid.NoCol = Sec_ProductRepairBill.HSnoCol;    //form
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGridThr.NoCol = Sec_ProductRepairBill.ThrHSnoCol;	//thr
            oSumGridThr.ogrdMain = grdMainThr;
            oSumGridThr.oGridsum = grdSumThr;

            oSumGridSec.NoCol = Sec_ProductRepairBill.SecHSnoCol;	//sec
            oSumGridSec.ogrdMain = grdMainSec;
            oSumGridSec.oGridsum = grdSumSec;
            this.Text = Sec_ProductRepairBill.ModCaption;
            lblCaption.Text = Sec_ProductRepairBill.ModCaption;
        }

        #region 移动按钮操作
        /// <summary>
        /// 第一张
        /// </summary>
        private void Sub_First()
        {
            // A fresh BillOld means the query is not tied to the bill now shown. When no bill
            // exists at all, a new blank bill is started instead.
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            BillOld = new ClsSec_ProductRepairBill();

            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                //载入数据失败 建立新的单据
                Sub_AddBill();
            }
        }
        /// <summary>
        /// 上一张
        /// </summary>
        private void Sub_Prev()
        {
            // Searches from the bill number in txtHBillNo, not from BillOld's ID. When there is
            // nothing earlier, BillStatus is still set to Bill_Show, but the display and buttons
            // are left as they were.
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 下一张
        /// </summary>
        private void Sub_Next()
        {
            // Mirrors Sub_Prev in the forward direction, also taking the shown bill number as the
            // starting point.
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 最后一张
        /// </summary>
        private void Sub_Last()
        {
            // Unlike Sub_First, finding no bill leaves the form as it was instead of starting a
            // new bill.
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            BillOld = new ClsSec_ProductRepairBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 审核相关
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {

            // Checking needs the Check right and Fun_AllowCheckBill's approval. On success the
            // bill is reloaded, which refills the checker label, so Sub_OperStatus shows the
            // Checked picture and turns off edit and delete.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许审核", ClsPub.mTiShi);
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Uses the same right name as checking, with Fun_AllowAbandonCheckBill as the gate. On
            // success the reload lets Sub_OperStatus recompute the buttons from the stored checker
            // and close fields.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许反审核", ClsPub.mTiShi);
                return;
            }

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }
        #endregion
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // Closing needs the Close right and Fun_AllowCloseBill's approval. On success the
            // reload refills the close labels, which Sub_OperStatus reads to pick the Closed case.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许关闭", ClsPub.mTiShi);
                return;
            }

            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();

            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }

        /// <summary>
        /// 恢复（关闭单据）
        /// </summary>
        private void Sub_Cancel()
        {

            // Reopens a closed bill under the same Close right, gated by Fun_AllowCancelBill. On
            // success the bill is reloaded so the buttons follow the stored state.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许恢复", ClsPub.mTiShi);
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();

            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }
        //作废
        private void Sub_Cancelltion()
        {

            // Voiding needs the Delete right and Fun_AllowCancelltionBill's approval. On success
            // the reload refreshes the void labels, which Sub_OperStatus checks last.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许作废", ClsPub.mTiShi);
                return;
            }


            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();

            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }
        /// <summary>
        /// 撤销作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Un-voiding uses the same Delete right, gated by Fun_AllowAbandonCancelltionBill. On
            // success the reload refreshes the void labels and the buttons.
            if (!ClsPub.Security_Log(Sec_ProductRepairBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ReturnMess = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess + "，不允许恢复正常", ClsPub.mTiShi);
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();

            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
            }
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        /// <summary>
        /// 放弃
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        /// <summary>
        /// 作废
        /// </summary>
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        /// <summary>
        /// 撤销作废
        /// </summary>
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        /// <summary>
        /// 首张
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        /// <summary>
        /// 上张
        /// </summary>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        /// <summary>
        /// 下张
        /// </summary>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        /// <summary>
        /// 末张
        /// </summary>
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 其他基本操作

        /// <summary>
        /// 字段状态
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            // Only the header group box and grdMain's background colour change here. Whether the
            // three grids accept edits is decided by grdStatus through the CellBeginEdit handlers.
            if (TextEnabled)
            {
                gbUp.Enabled = true;//录入框的数据可编辑   新增时候使用
                grdMain.BackColor = ClsPub.EditColor;	//from
            }
            else
            {
                gbUp.Enabled = false;//不可编辑
                grdMain.BackColor = ClsPub.ViewColor;	//from
            }


        }
        /// <summary>
        /// 复制
        /// </summary>
        private void Sub_CopyBill()
        {
            // Copying keeps the header and all grid rows on screen and only switches to Add mode
            // with a new number, so saving inserts them as a new bill. BillOld is left pointing at
            // the source bill. Audit labels are cleared so the copy starts unchecked, with the
            // current user as maker.
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();
            // A fresh number comes from ClsPub.CreateBillCode for this bill type. The box stays
            // enabled so the user can change it, and Sub_AllowSave rejects a number that already
            // exists.
            txtHBillNo.Text =ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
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
        /// 自动索引
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled in the designer, so this runs soon after the form appears and
            // switches itself off at once, so no later ticks run. If BillStatus is Bill_Show at
            // that point, the bill whose HInterID is already in BillOld is loaded and the method
            // returns. Any other status starts a blank bill and then refreshes the product totals
            // grid.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Show)
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                Sub_AddBill();
            }
          
            Xt_BaseBillFun.SetSumGrid(oSumGrid);//形体列表的合计框自适应列宽
        }
        #endregion

        private void Sec_ProductRepairBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);   //from
        }
        /// <summary>
        /// 建立新的单据
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced so that no ID from an earlier bill reaches the save,
            // where BillOld's HInterID is passed to IsExistBillNo. Sub_OperStatus runs before
            // Sub_ClearBill, and then a generated number goes into the enabled, focused number
            // box.
            BillNew = new ClsSec_ProductRepairBill();
            BillOld = new ClsSec_ProductRepairBill();
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();//操作状态改变
            Sub_ClearBill();//清空模块单据号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();//将焦点传递给单据号
        }
        /// <summary>
        /// 操作状态改变
        /// </summary>
        public void Sub_OperStatus()
        {

            // Sets the buttons as a whole for each mode. In Show mode the audit labels decide the
            // rest, so txtHChecker, txtHCloseMan and txtHDeleteMan must already hold the bill's
            // values when this runs.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Bill_Show:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;		//增行 
                    DelRow.Enabled = false;		//删行 
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // There are three exclusive cases, chosen by checker and close man. An
                    // unchecked bill can be checked, edited and deleted. A checked, open bill can
                    // only be unchecked. A checked, closed bill allows none of these. A bill with
                    // a close man but no checker falls into the first case.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;

                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")  //审核未关闭
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;   //审核以后不能删除修改
                        sc.Enabled = false;  	//审核以后不能删除修改


                        pic1.Visible = true;
                        // Image.FromFile throws when the file is missing, so the Pic folder under
                        // ClsPub.AppPath must hold these pictures for a checked, closed or voided
                        // bill to display.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");


                    }
                    else //审核关闭
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;


                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");


                    }
                    // The void test runs after the check and close cases and overrides them. A
                    // voided bill shows the Deleted picture and has edit, delete, check and
                    // uncheck turned off whatever its check state, while navigation, copy and new
                    // stay enabled.
                    if (txtHDeleteMan.Text.Trim() != "")//作废
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;		//增行 
                        DelRow.Enabled = false;		//删行 
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");


                    }
                    // Show mode locks the header and sets grdStatus to false, which the grid
                    // handlers read to refuse edits and lookups.
                    Sub_LrtextStatus(false);//字段状态
                    grdStatus = false;



                    break;
                // Add and Edit set the same buttons. Save, abandon and row changes are on.
                // Navigation, new, edit, delete, check, preview and copy are off. The stamp
                // picture is hidden.
                case ClsPub.Enum_BillStatus.Bill_Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;		//增行 
                    DelRow.Enabled = true;		//删行 
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);//字段状态
                    grdStatus = true;
                    fz.Enabled = false;

                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                case ClsPub.Enum_BillStatus.Bill_Edit://edit
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;		//增行 
                    DelRow.Enabled = true;		//删行 
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);//字段状态
                    grdStatus = true;
                    fz.Enabled = false;

                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 保存前检查
        /// </summary>
        private bool Sub_AllowSave()
        {
            // Employee and department must hold nonzero IDs in their Tags, as set by the picker
            // buttons, Sub_ShowBill or Sub_WriteInForm. Blanking the department text resets its
            // Tag to 0 through txtHDeptID_TextChanged, so a cleared department fails here.
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("维修人员没有选择！", ClsPub.mTiShi);
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", ClsPub.mTiShi);
                return false;
            }
            // IsExistBillNo receives the trimmed number together with the current status and
            // BillOld's HInterID. A true result blocks the save.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", ClsPub.mTiShi);
                return false;
            }
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSec_ProductRepairBillSub modProduct = new ClsSec_ProductRepairBillSub();				//产品	
            ClsSec_ProductRepairBillSub1 modThr = new ClsSec_ProductRepairBillSub1();				//维修成本	
            ClsSec_ProductRepairBillEmp modSec = new ClsSec_ProductRepairBillEmp();				//服务人工	
    
            // A fresh BillNew means every header field not assigned below keeps its default value.
            BillNew = new ClsSec_ProductRepairBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            //单据状态如果是编辑则将单据号指定到新创建的MOdel里面去
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
            {
                // Edit and Bill_CloseEdit carry BillOld's HInterID over, so ModifyBill updates the
                // existing record. In Add mode the ID is left as created, and after a successful
                // AddBill it is copied back into BillOld for reloading.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Bill_CloseEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
        
            //将单据头的属性初始化到新的MODel
            int ck_Year = 0, ck_Period = 0;
            string ReturnMess = "";
            // The bill date must fall in an allowed year and period. The returned year and period
            // are stored on the header, and a refusal ends the save with the returned message
            // before anything is written.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref ck_Year, ref ck_Period, ref ReturnMess))
            {
                MessageBox.Show(ReturnMess, ClsPub.mTiShi);
                return false;
            }
            else
            {
                BillNew.omodel.HYear = ck_Year;
                BillNew.omodel.HPeriod = ck_Period;
            }
			// Header IDs come from control Tags, not from the shown text, through ClsPub.isLong.
			// Numbers go through isDoule and strings through isStrNull.
			BillNew.omodel.HBillNo=txtHBillNo.Text.Trim();
			BillNew.omodel.HDate=dtpHDate.Value;
			BillNew.omodel.HRemark=txtHRemark.Text.Trim();
			BillNew.omodel.HDeptID=ClsPub.isLong(txtHDeptID.Tag);
			BillNew.omodel.HEmpID=ClsPub.isLong(txtHEmpID.Tag);
			BillNew.omodel.HMangerID=ClsPub.isLong(txtHMangerID.Tag);
			BillNew.omodel.HMaterID=ClsPub.isLong(txtHMaterID.Tag);
			BillNew.omodel.HUnitID=ClsPub.isLong(txtHUnitID.Tag);
			BillNew.omodel.HBarCode=ClsPub.isStrNull(txtHBarCode.Text);
			BillNew.omodel.HBatchNo=ClsPub.isStrNull(txtHBatchNo.Text);
			BillNew.omodel.HRunTimes=ClsPub.isDoule(txtHRunTimes.Text);
			BillNew.omodel.HSumMoney=ClsPub.isDoule(txtHSumMoney.Text);
			BillNew.omodel.HExplanation=ClsPub.isStrNull(txtHExplanation.Text);
			BillNew.omodel.HInnerBillNo=ClsPub.isStrNull(txtHInnerBillNo.Text);

            //根据哪个Grid导入数据 每个Grid只能有一行状态确定

            #region 产品
            BillNew.DetailColl = new List<ClsSec_ProductRepairBillSub>();
            // A product row is saved only when its hidden material ID cell is set and parses to a
            // nonzero value. Other rows, including the trailing blank one, are skipped without a
            // message.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMaterIDCol].Value == null)
                    continue;
                if (ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMaterIDCol].Value) != 0)
                {
                    ClsSec_ProductRepairBillSub modInfo = new ClsSec_ProductRepairBillSub();
                    // HEntryID is the grid row number plus one, not a running count, so skipped
                    // rows leave gaps. Material in rows 0 and 2 only gives entry IDs 1 and 3.
                    modInfo.HEntryID = i+1;
					modInfo.HRemark=ClsPub.isStrNull(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HRemarkCol].Value);
					modInfo.HSourceInterID=ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HSourceInterIDCol].Value);
					modInfo.HSourceEntryID=ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HSourceEntryIDCol].Value);
					modInfo.HSourceBillType=ClsPub.isStrNull(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HSourceBillTypeCol].Value);
					modInfo.HSourceBillNo=ClsPub.isStrNull(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HSourceBillNoCol].Value);
					modInfo.HRelationQty=ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HRelationQtyCol].Value);
					modInfo.HRelationMoney=ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HRelationMoneyCol].Value);
					modInfo.HMaterID=ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMaterIDCol].Value);
					modInfo.HUnitID=ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HUnitIDCol].Value);
					modInfo.HQty=ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HQtyCol].Value);
                    // A kept row with quantity 0 or less stops the whole save with its 1-based row
                    // number; row index 4 is reported as row 5. Nothing has been written yet at
                    // this point, so the stored bill is unchanged.
                    if (modInfo.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，数量不能为0或者小于0");
                        return false;
                    }
					// Price and money are taken as they stand in the cells. Money is whatever
					// RowCount last wrote or the user typed; it is not recomputed here.
					modInfo.HPrice=ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HPriceCol].Value);
					modInfo.HMoney=ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMoneyCol].Value);
					modInfo.HBatchNo=ClsPub.isStrNull(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HBatchNoCol].Value);
		

                    BillNew.DetailColl.Add(modInfo);
                }
            }
            #endregion
            #region 维修成本
            BillNew.DetailColl2 = new List<ClsSec_ProductRepairBillSub1>();
            // Repair rows are keyed by the maintain-ID column. The row close fields are read back
            // with isDate and isBool, and no quantity or money test is applied.
            for (int i = 0; i <= grdMainThr.RowCount - 1; i++)
            {
                if (grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value == null)
                    continue;
                if (ClsPub.isLong(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value) != 0)
                {
                    ClsSec_ProductRepairBillSub1 modInfo = new ClsSec_ProductRepairBillSub1();
                    modInfo.HEntryID = i+1;
					modInfo.HRemark=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHRemarkCol].Value);
					modInfo.HSourceInterID=ClsPub.isLong(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHSourceInterIDCol].Value);
					modInfo.HSourceEntryID=ClsPub.isLong(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHSourceEntryIDCol].Value);
					modInfo.HSourceBillType=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHSourceBillTypeCol].Value);
					modInfo.HSourceBillNo=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHSourceBillNoCol].Value);
					modInfo.HRelationQty=ClsPub.isDoule(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHRelationQtyCol].Value);
					modInfo.HRelationMoney=ClsPub.isDoule(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHRelationMoneyCol].Value);
					modInfo.HCloseMan=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHCloseManCol].Value);
					modInfo.HEntryCloseDate=ClsPub.isDate(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHEntryCloseDateCol].Value);
					modInfo.HCloseType=ClsPub.isBool(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHCloseTypeCol].Value);
					modInfo.HMaintainID=ClsPub.isLong(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value);
					modInfo.HMaintainNote=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHMaintainNoteCol].Value);
					modInfo.HResult=ClsPub.isStrNull(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHResultCol].Value);
					modInfo.HMoney=ClsPub.isDoule(grdMainThr.Rows[i].Cells[Sec_ProductRepairBill.ThrHMoneyCol].Value);
		

                    BillNew.DetailColl2.Add(modInfo);
                }
            }
            #endregion
            #region 服务人工
            BillNew.DetailEmpColl = new List<ClsSec_ProductRepairBillEmp>();
            // Labour rows are keyed by the employee ID column and carry the same source and
            // row-close fields as repair rows.
            for (int i = 0; i <= grdMainSec.RowCount - 1; i++)
            {
                if (grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHEmpIDCol].Value == null)
                    continue;
                if (ClsPub.isLong(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHEmpIDCol].Value) != 0)
                {
                    ClsSec_ProductRepairBillEmp modInfo = new ClsSec_ProductRepairBillEmp();
                    modInfo.HEntryID = i+1;
					modInfo.HRemark=ClsPub.isStrNull(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHRemarkCol].Value);
					modInfo.HSourceInterID=ClsPub.isLong(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHSourceInterIDCol].Value);
					modInfo.HSourceEntryID=ClsPub.isLong(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHSourceEntryIDCol].Value);
					modInfo.HSourceBillType=ClsPub.isStrNull(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHSourceBillTypeCol].Value);
					modInfo.HSourceBillNo=ClsPub.isStrNull(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHSourceBillNoCol].Value);
					modInfo.HRelationQty=ClsPub.isDoule(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHRelationQtyCol].Value);
					modInfo.HRelationMoney=ClsPub.isDoule(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHRelationMoneyCol].Value);
					modInfo.HCloseMan=ClsPub.isStrNull(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHCloseManCol].Value);
					modInfo.HEntryCloseDate=ClsPub.isDate(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHEntryCloseDateCol].Value);
					modInfo.HCloseType=ClsPub.isBool(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHCloseTypeCol].Value);
					modInfo.HEmpID=ClsPub.isLong(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHEmpIDCol].Value);
					modInfo.HMoney=ClsPub.isDoule(grdMainSec.Rows[i].Cells[Sec_ProductRepairBill.SecHMoneyCol].Value);
		

                    BillNew.DetailEmpColl.Add(modInfo);
                }
            }
            #endregion
            bool result;
            // Only Bill_Add inserts. Edit and Bill_CloseEdit update the record whose ID was copied
            // in earlier.
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
            {
                result = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                result = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (result == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), ClsPub.mTiShi);

                // After an insert, BillOld takes the new ID and Sub_ShowBill reloads the bill from
                // storage. After an edit, the screen keeps what was typed and only the mode
                // returns to Show.
                if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
                }
                Sub_OperStatus();//操作状态改变
                return true;
            }
            else
            {
                // On failure BillStatus is unchanged, so the form stays editable and the user can
                // correct the data and save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, ClsPub.mTiShi);
                return false;
            }

          
        }

        #region 自定义控件
        #region 自定义产品Grid
        private void initGrid()
        {
            //读取自定义产品Grid数据网格
            grdMain.ColumnCount = 22;	//from	
			// The 22 columns set just above match product constants 0–21. initGridFst receives the
			// grid and the form name as its key, while the repair and labour grids use the name
			// followed by 2 and 3.
			Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //end
            //模板自动生成以下语句
			grdMain.Columns[Sec_ProductRepairBill.HMaterIDCol].HeaderText = "配件ID";
			grdMain.Columns[Sec_ProductRepairBill.HMaterNumberCol].HeaderText = "配件代码";
			grdMain.Columns[Sec_ProductRepairBill.HMaterNameCol].HeaderText = "配件名称";
			grdMain.Columns[Sec_ProductRepairBill.HMaterModelCol].HeaderText = "规格型号";
			grdMain.Columns[Sec_ProductRepairBill.HUnitIDCol].HeaderText = "单位ID";
			grdMain.Columns[Sec_ProductRepairBill.HUnitNameCol].HeaderText = "计量单位";
			grdMain.Columns[Sec_ProductRepairBill.HQtyCol].HeaderText = "数量";
			grdMain.Columns[Sec_ProductRepairBill.HPriceCol].HeaderText = "单价";
			grdMain.Columns[Sec_ProductRepairBill.HMoneyCol].HeaderText = "配件成本";
			grdMain.Columns[Sec_ProductRepairBill.HBatchNoCol].HeaderText = "批号";
			grdMain.Columns[Sec_ProductRepairBill.HSnoCol].HeaderText = "序号";
			grdMain.Columns[Sec_ProductRepairBill.HRemarkCol].HeaderText = "备注";
			grdMain.Columns[Sec_ProductRepairBill.HSourceInterIDCol].HeaderText = "源单主内码";
			grdMain.Columns[Sec_ProductRepairBill.HSourceBillNoCol].HeaderText = "源单单号";
			grdMain.Columns[Sec_ProductRepairBill.HSourceEntryIDCol].HeaderText = "源单子内码";
			grdMain.Columns[Sec_ProductRepairBill.HSourceBillTypeCol].HeaderText = "源单类型";
			grdMain.Columns[Sec_ProductRepairBill.HRelationQtyCol].HeaderText = "关联数量";
			grdMain.Columns[Sec_ProductRepairBill.HRelationMoneyCol].HeaderText = "关联金额";
			grdMain.Columns[Sec_ProductRepairBill.HCloseManCol].HeaderText = "行关闭人";
			grdMain.Columns[Sec_ProductRepairBill.HEntryCloseDateCol].HeaderText = "关闭时间";
			grdMain.Columns[Sec_ProductRepairBill.HCloseTypeCol].HeaderText = "手工关闭";
			// The tag, material ID and unit ID columns are hidden. Users see only numbers and
			// names, while save, reload and the header total use the hidden ID columns.
			grdMain.Columns[Sec_ProductRepairBill.HTagCol].Visible = false; //生成是否可用字段
			grdMain.Columns[Sec_ProductRepairBill.HMaterIDCol].Visible = false;
			grdMain.Columns[Sec_ProductRepairBill.HUnitIDCol].Visible = false;

            string AllowCol = "";
            string SumCol = "";
            // From the constants, AllowCol becomes "8,3,7,9,10,12" (quantity, number, unit name,
            // price, money, remark) and SumCol becomes "8,10" (quantity and money). Both are
            // comma-separated column indexes handed to initGridLast with oSumGrid.
            AllowCol = Sec_ProductRepairBill.HQtyCol.ToString() + "," + Sec_ProductRepairBill.HMaterNumberCol.ToString() + ","
                + Sec_ProductRepairBill.HUnitNameCol.ToString() + "," + Sec_ProductRepairBill.HPriceCol.ToString() + ","
                + Sec_ProductRepairBill.HMoneyCol.ToString() + "," + Sec_ProductRepairBill.HRemarkCol.ToString();
            SumCol = Sec_ProductRepairBill.HQtyCol.ToString() + "," + Sec_ProductRepairBill.HMoneyCol.ToString();
 
            Xt_BaseBillFun.initGridLast(AllowCol, SumCol, oSumGrid);
        }
        #endregion	//from
        #region 自定义维修成本Grid
        private void initGridThr()
        {
            //读取自定义维修成本Grid数据网格
            grdMainThr.ColumnCount = 18;	//thr	
			// The 18 columns set just above match the repair constants 0–17, keyed by the form
			// name plus 2.
			Xt_BaseBillFun.initGridFst(grdMainThr, this.Name + "2");
            //end
            //模板自动生成以下语句
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMaintainIDCol].HeaderText = "维修项目ID";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMaintainNumberCol].HeaderText = "维修项目代码";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMaintainNameCol].HeaderText = "维修项目名称";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMaintainNoteCol].HeaderText = "维修内容";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHResultCol].HeaderText = "结果";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMoneyCol].HeaderText = "项目成本";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHSnoCol].HeaderText = "序号";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHRemarkCol].HeaderText = "备注";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHSourceInterIDCol].HeaderText = "源单主内码";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHSourceBillNoCol].HeaderText = "源单单号";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHSourceEntryIDCol].HeaderText = "源单子内码";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHSourceBillTypeCol].HeaderText = "源单类型";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHRelationQtyCol].HeaderText = "关联数量";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHRelationMoneyCol].HeaderText = "关联金额";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHCloseManCol].HeaderText = "行关闭人";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHEntryCloseDateCol].HeaderText = "关闭时间";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHCloseTypeCol].HeaderText = "手工关闭";
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHTagCol].Visible = false; //生成是否可用字段
			grdMainThr.Columns[Sec_ProductRepairBill.ThrHMaintainIDCol].Visible = false;

            string AllowCol = "";
            string SumCol = "";
            // AllowCol becomes "3,5,6,7,8" (number, note, result, money, remark) and SumCol
            // becomes "2,8" (maintain ID and remark).
            AllowCol = Sec_ProductRepairBill.ThrHMaintainNumberCol.ToString() + "," + Sec_ProductRepairBill.ThrHMaintainNoteCol.ToString() + ","
                + Sec_ProductRepairBill.ThrHResultCol.ToString() + "," + Sec_ProductRepairBill.ThrHMoneyCol.ToString() + ","
                + Sec_ProductRepairBill.ThrHRemarkCol.ToString();
            SumCol = Sec_ProductRepairBill.ThrHMaintainIDCol.ToString() + "," + Sec_ProductRepairBill.ThrHRemarkCol.ToString();
 
            Xt_BaseBillFun.initGridLast(AllowCol, SumCol, oSumGridThr);
        }
        #endregion	//thr
        #region 自定义服务人工Grid
        private void initGridSec()
        {
            //读取自定义服务人工Grid数据网格
            grdMainSec.ColumnCount = 16;	//sec	
			// The 16 columns set just above match the labour constants 0–15, keyed by the form
			// name plus 3.
			Xt_BaseBillFun.initGridFst(grdMainSec, this.Name + "3");
            //end
            //模板自动生成以下语句
			grdMainSec.Columns[Sec_ProductRepairBill.SecHEmpIDCol].HeaderText = "维修员工ID";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHEmpNumberCol].HeaderText = "维修员工代码";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHEmpNameCol].HeaderText = "维修员工名称";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHMoneyCol].HeaderText = "工时成本";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHSnoCol].HeaderText = "序号";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHRemarkCol].HeaderText = "备注";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHSourceInterIDCol].HeaderText = "源单主内码";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHSourceBillNoCol].HeaderText = "源单单号";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHSourceEntryIDCol].HeaderText = "源单子内码";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHSourceBillTypeCol].HeaderText = "源单类型";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHRelationQtyCol].HeaderText = "关联数量";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHRelationMoneyCol].HeaderText = "关联金额";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHCloseManCol].HeaderText = "行关闭人";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHEntryCloseDateCol].HeaderText = "关闭时间";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHCloseTypeCol].HeaderText = "手工关闭";
			grdMainSec.Columns[Sec_ProductRepairBill.SecHTagCol].Visible = false; //生成是否可用字段
			grdMainSec.Columns[Sec_ProductRepairBill.SecHEmpIDCol].Visible = false;

            string AllowCol = "";
            string SumCol = "";
            // AllowCol becomes "3,5,6" (employee number, money, remark) and SumCol becomes "0",
            // the hidden tag column.
            AllowCol = Sec_ProductRepairBill.SecHEmpNumberCol.ToString() + "," + Sec_ProductRepairBill.SecHMoneyCol.ToString() + ","
                + Sec_ProductRepairBill.SecHRemarkCol.ToString();
            SumCol = Sec_ProductRepairBill.SecHTagCol.ToString();
 
            Xt_BaseBillFun.initGridLast(AllowCol, SumCol, oSumGridSec);
        }
        #endregion	//sec


        #endregion
        /// <summary>
        /// 自动计算
        /// </summary>
        /// <param name="iRow"></param>
        private void RowCount(int sRow, int sTag)
        {
            //sTag, 0:计算金额,1：根据金额计算单价
            double StdAmount = 0;
            //计算产品金额
            if (sTag == 0) //计算产品金额
            {
                // In tag 0, the row's money is price times quantity, stored as text: a price of
                // 12.5 and a quantity of 4 give "50". A zero price blanks the money cell instead.
                // Any other tag skips this step and only re-totals.
                StdAmount = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HPriceCol].Value) != 0 ||
                    ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HPriceCol].Value) != 0)
                {
                    StdAmount = ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HQtyCol].Value);
                    grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HMoneyCol].Value = StdAmount.ToString();
                }
                else
                {
                    grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HMoneyCol].Value = "";
                }
            }
            //计算表头金额
            double SumMoney = 0;

            // The header total sums money over every product row with a nonzero material ID and
            // nonzero money. Rows of 50 and 30 plus a row without material set txtHSumMoney to 80,
            // replacing anything typed there.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMaterIDCol].Value) != 0 && ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMoneyCol].Value) != 0)
                {
                    SumMoney = SumMoney + ClsPub.isDoule(grdMain.Rows[i].Cells[Sec_ProductRepairBill.HMoneyCol].Value);
                }
            }
            txtHSumMoney.Text = SumMoney.ToString();

        }
        /// <summary>
        /// Refuses the product-number column. For any other column it clears oSumGrid.EditStatus,
        /// which the F7 handler sets to true, and accepts.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == Sec_ProductRepairBill.HMaterNumberCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }

        /// <summary>
        /// 按键触发事件
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Key presses in grdMain's cell editor arrive here, and outside Add or Edit nothing
            // happens. EditStatus is set for every key, but only key code 118, F7 by the case
            // comment, opens a lookup, and only on the product-number or unit-name column.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
               case 118://F7
                    switch (sCol)
                    {
                        //产品资料
                        case Sec_ProductRepairBill.HMaterNumberCol:
                            // SetGridByMater fills the row's ID, number, name, model and unit
                            // columns. The editor text is then set to the new number because the
                            // open editor's text is what the cell receives when the edit ends;
                            // otherwise the typed text would overwrite the looked-up number.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, Sec_ProductRepairBill.HMaterIDCol
                                                              , Sec_ProductRepairBill.HMaterNumberCol,Sec_ProductRepairBill.HMaterNameCol
                                                              , Sec_ProductRepairBill.HMaterModelCol
                                                              , Sec_ProductRepairBill.HUnitIDCol
                                                              , Sec_ProductRepairBill.HUnitNameCol, Sec_ProductRepairBill.HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HMaterNumberCol].Value);
                            Sub_LoadProcPrice(sRow); //也要载入工序价格
                            break;
                        //计量单位	
                        case Sec_ProductRepairBill.HUnitNameCol:
                            // The unit lookup fills the unit ID and name. The editor text is then
                            // synced in the same way, so ending the edit keeps the chosen name.
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, Sec_ProductRepairBill.HUnitIDCol
                                                             , Sec_ProductRepairBill.HUnitNameCol, Sec_ProductRepairBill.HUnitNameCol);//
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Sec_ProductRepairBill.HUnitNameCol].Value);
                            break;

                        default: break;
                    }
                    break;
                default: break;
            }
        }
        private void Sub_GridKeyThr(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)//出初始化列表选定键
        {
            // Repair items are looked up through ClsGy_Repair_View. When RefreshView succeeds, the
            // picked HItemID is looked up again to fill ID, number and name. A failed lookup
            // resets the ID to 0 and blanks number and name, so Sub_SaveBill then skips the row.
            ClsGy_Repair_View oIF_Material_View = new ClsGy_Repair_View();
            if (!grdStatus)
            {
                return;
            }
            oSumGridThr.EditStatus = true;//编辑状态
            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        case Sec_ProductRepairBill.ThrHMaintainNumberCol:
                            oIF_Material_View.WherePart = "";
                            if (oIF_Material_View.RefreshView())
                            {
                                if (oIF_Material_View.GetInfoByID(oIF_Material_View.oModel.HItemID))
                                {
                                    grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value = oIF_Material_View.omodel.HItemID.ToString();
                                    grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNumberCol].Value = oIF_Material_View.omodel.HNumber;
									grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNameCol].Value = oIF_Material_View.omodel.HName;
                                    oEdit.Text = oIF_Material_View.omodel.HNumber;
                                }
                                else
                                {
                                    grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value = 0;
                                    grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNumberCol].Value = "";
                                    grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainIDCol].Value = 0;
                                grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNumberCol].Value = "";
                                grdMainThr.Rows[sRow].Cells[Sec_ProductRepairBill.ThrHMaintainNameCol].Value = "";
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default: break;
            }
        }
        private void Sub_GridKeySec(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)  //该功能为员工时所用到
        {
            if (!grdStatus)
            {
                return;
            }
            oSumGridSec.EditStatus = true;  //编辑状态
            switch (sKeyCode)
            {

                case 118:
                    switch (sCol)
                    {

                        //员工档案	
                        case Sec_ProductRepairBill.SecHEmpNumberCol:
                            // SetGridByEmp fills the employee ID, number and name of the row. The
                            // editor text is synced to the number so ending the edit keeps it.
                            BLL.ClsBaseSelect_InterFace.SetGridByEmp(grdMainSec, sRow, Sec_ProductRepairBill.SecHEmpIDCol
                                                              , Sec_ProductRepairBill.SecHEmpNumberCol, Sec_ProductRepairBill.SecHEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMainSec.Rows[sRow].Cells[Sec_ProductRepairBill.SecHEmpNumberCol].Value);
                            break;
                        default:
                            break;
                    }
                    break;
                default: break;
            }
        }
        /// <summary>
        /// 是否空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, Sec_ProductRepairBill.HMaterIDCol, this.grdMain);//from
        }
        #region 自定义表体的事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // AllowEdit decides from grdStatus, the grid's ClsGridViewSum and the column index. A
            // true result cancels the edit, so the cell stays read-only.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,iCol))//根据返回值决定是否可以编辑
            {
                e.Cancel = true;//此单元格只读
            }
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals grid lined up with the scrolled main grid and lets the summary
            // object show the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);			//form
            oSumGrid.DisplayCurRow();
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes totals and recomputes the edited row's money and the header total. It then
            // detaches the KeyDown handler, so the next edit session attaches it only once.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);	//form
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            // Outside Add or Edit, leaving a cell does nothing. Otherwise the product totals grid
            // is refreshed.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);		//form
            if (CheckGridRow(oSumGrid.OldCell.Row))
            {

            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);				//form
        }
        /// <summary>
        /// Grid对编辑控件的输入进行控制
        /// </summary>
        private void grdMain_EditingControlShowing(object sender
            , DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses its text editor across cells, which is why CellEndEdit removes
            // the handler added here. Without that removal, each edit would add another
            // subscription, and one F7 press would run the lookup several times.
            if ((grdMain.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Row and column are read from the grid when the key is pressed, so the lookup writes
            // to the cell being edited at that moment.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index
                , grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        void EditingControl_KeyDownSec(object sender, KeyEventArgs e)
        {
            Sub_GridKeySec(e.KeyValue, grdMainSec.CurrentRow.Index
                , grdMainSec.CurrentCell.ColumnIndex, EditingControl);
        }
        void EditingControl_KeyDownThr(object sender, KeyEventArgs e)
        {
            Sub_GridKeyThr(e.KeyValue, grdMainThr.CurrentRow.Index
                , grdMainThr.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);				//form
        }
        #endregion

        #region 打印
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview runs only when the template dialog returns OK. The chosen template path is
            // loaded into a new report before PrintPreview is called.
            Gy_OpenTmp oShowForm = new Gy_OpenTmp();
            oShowForm.sBillName = Sec_ProductRepairBill.ModName;
            oShowForm.sBillModel = Sec_ProductRepairBill.ModCaption;
            oShowForm.ShowDialog();
            if (oShowForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oShowForm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()		//PostRecord事件代码
        {
            // These four field names must match fields in the chosen template. The date uses
            // DateTime's default ToString, so its format follows the current culture, and the
            // department is sent as its shown name, not its ID.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            //以下为主表控件
			Report.FieldByName("日期").AsString =  dtpHDate.Value.ToString();
			Report.FieldByName("部门").AsString =  txtHDeptID.Text;
			Report.FieldByName("表头备注").AsString =  txtHRemark.Text;

        }
        /// <summary>
        /// 填充打印数据集
        /// </summary>
        private void ReportFetchRecordByDataTable() 
        {
            // Only grdMain rows are fed to the report, through the hidden grdPrint grid, with the
            // material ID column passed to FillRecordToReport.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, Sec_ProductRepairBill.HMaterIDCol);	//from
        }
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog for this module without printing or previewing afterwards.
            Gy_OpenTmp oShowForm = new Gy_OpenTmp();
            oShowForm.sBillName = Sec_ProductRepairBill.ModName;
            oShowForm.sBillModel = Sec_ProductRepairBill.ModCaption;
            oShowForm.ShowDialog();
        }
        private void dy_Click(object sender, EventArgs e)
        {
            // Follows the same flow as preview but sends the report straight to the printer when
            // the dialog returns OK.
            Gy_OpenTmp oShowForm = new Gy_OpenTmp();
            oShowForm.sBillName = Sec_ProductRepairBill.ModName;
            oShowForm.sBillModel = Sec_ProductRepairBill.ModCaption;
            oShowForm.ShowDialog();
            if (oShowForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oShowForm.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion
        /// <summary>
        /// 生产订单选单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // A single-space filter string is passed to Refresh on the source-bill selector. When
            // Refresh returns true, the selected entries go to FillSelectData.
            string sFilter = " ";
            Cls_S_K3_ICMOBill oK3_000 = new Cls_S_K3_ICMOBill();
            if (oK3_000.Refresh(sFilter))
            {
                FillSelectData(oK3_000.oBillSelectColl);
            }
        }
        /// <summary>
        /// 传入视图的表体集合 用于按条件选择源单明细，读取钩稽表的信息
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet Ds = new DataSet();
            ClsCN oClsCN = new ClsCN();

            // Changelock stays on while the product grid is set up again by initGrid and refilled,
            // and is released before the totals refresh. iRow counts every selected entry,
            // including those skipped for another bill type; only entries of type "3710" add a
            // grid row.
            oSumGrid.Changelock = true;
            initGrid();//from

            int iRow = -1;
            foreach (BillSelect oInfo in oList)
            {
                iRow = iRow + 1;
                if (oInfo.BillType == "3710")
                {
                    //从单据视图赋值给到表体
                    grdMain.Rows.Add();
                    // DoEvents lets pending window messages run between steps, so other handlers
                    // can run in the middle of this loop.
                    System.Windows.Forms.Application.DoEvents();
                    // Each entry is looked up in the view by its main and sub IDs, and only the
                    // first returned row is used. An empty result throws when Sub_WriteInForm
                    // reads Rows[0].
                    Ds = oClsCN.RunProcReturn("select * from h_v_K3_ICMOBillList_add where hmainid=" + oInfo.BillMainID + " and hsubid=" + oInfo.BillSubID, "h_v_K3_ICMOBillList_add");
                    Sub_WriteInForm(Ds.Tables[0], iRow);

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Writes header fields only: department, product and unit, each with the ID in Tag and the
        /// name in Text. With several selected entries, the last one processed wins. For the
        /// department, Tag is set before Text, so a blank name resets the Tag to "0" through
        /// TextChanged.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //部门
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();

            //其他属性
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // On a successful pick, Text is set before Tag, so the Tag assignment that follows is
            // the one that stays. A cancelled pick blanks the text, which resets the Tag to 0
            // through TextChanged.
            ClsIF_Department_View oSel = new ClsIF_Department_View();
            if (oSel.RefreshView())
            {
                txtHDeptID.Text = oSel.oModel.HName;
                txtHDeptID.Tag = oSel.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Keeps the Tag at 0 whenever the department text is blank, so Sub_AllowSave rejects
            // it. For non-blank text the Tag is left as is, so typing a name by hand keeps the
            // previous ID.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        private void grdMainSec_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the labour totals and runs RowCount in tag 1 mode, which skips the money
            // formula and only re-totals the product money into txtHSumMoney. It then removes the
            // labour KeyDown handler attached when the editor was shown.
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);
            RowCount(e.RowIndex, 1);

            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDownSec);
                EditingControl = null;
            }
        }

        private void grdMainThr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the repair totals, re-totals the header money through RowCount in tag 1
            // mode, and removes the repair KeyDown handler attached when the editor was shown.
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            RowCount(e.RowIndex, 1);

            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDownThr);
                EditingControl = null;
            }
        }

        /// <summary>
        /// As with grdMain, leaving a cell outside Add or Edit does nothing; otherwise only the
        /// labour totals are refreshed.
        /// </summary>
        private void grdMainSec_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);		//form
            if (CheckGridRow(oSumGridSec.OldCell.Row))
            {

            }
        }

        private void grdMainThr_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);		//form
            if (CheckGridRow(oSumGridThr.OldCell.Row))
            {

            }
        }

        private void grdMainSec_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);				//form
        }

        private void grdMainThr_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);				//form
        }

        private void grdMainSec_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the labour key handler. grdMainSec_CellEndEdit removes the same method, so
            // subscriptions stay balanced across edits.
            if ((grdMainSec.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDownSec);
            }
        }

        private void grdMainThr_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if ((grdMainThr.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDownThr);
            }
        }

        private void grdMainSec_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);				//form
        }

        private void grdMainThr_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);				//form
        }

        private void grdMainSec_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the labour totals grid aligned with the scrolled grid and shows the current
            // row through its summary object.
            Xt_BaseBillFun.SetSumGrid(oSumGridSec);			//form
            oSumGridSec.DisplayCurRow();
        }

        private void grdMainThr_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGridThr);
            oSumGridThr.DisplayCurRow();
        }

        private void txtHOtherSubsidy_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

        private void txtHOtherDeduct_TextChanged(object sender, EventArgs e)
        {
            RowCount(1, 0);
        }

        private void Sub_LoadEmployee()
        {
            if (ClsPub.isLong(grdMainSec.Rows[1].Cells[Sec_ProductRepairBill.SecHEmpIDCol].Value) != 0)
            {
                if (MessageBox.Show("列表中已经存在职员,是否要覆盖？", ClsPub.mTiShi, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }
        }

        private void Sub_LoadProcPrice(int i)
        {
        }

		#region 其他菜单上面的东西
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Other menu items call the same methods as the toolbar buttons, so rights checks
            // and refusal messages are identical either way.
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
            // Column hiding applies to grdMain only and is keyed by the form name. After the
            // dialog closes, ClsPub.HideGridView is run on grdMain with the same key and the
            // application path.
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;	//from
            oHide.oGrd = grdMain;			//from
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);			//from
        }
		#endregion

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // A successful pick sets the employee name and its ID in Tag. A cancelled pick blanks
            // only the text; this box has no TextChanged handler, so the previous ID stays in Tag,
            // and Sub_AllowSave reads only that Tag.
            ClsIF_Employee_View oSel = new ClsIF_Employee_View();
            if (oSel.RefreshView())
            {
                txtHEmpID.Text = oSel.oModel.HName;
                txtHEmpID.Tag = oSel.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            // Works like the employee picker, but for the manager field, which Sub_AllowSave does
            // not require.
            ClsIF_Employee_View oSel = new ClsIF_Employee_View();
            if (oSel.RefreshView())
            {
            txtHMangerID.Text = oSel.oModel.HName;
            txtHMangerID.Tag = oSel.oModel.HItemID.ToString();
                }
            else
            {
                txtHMangerID.Text = "";
            }
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // Sets the header product name and its ID in Tag. Sub_SaveBill reads that Tag into
            // HMaterID.
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            if (oMater.RefreshView())
            {
                txtHMaterID.Text = oMater.omodel.HName;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // Sets the header unit name and its ID in Tag. Sub_SaveBill reads that Tag into
            // HUnitID.
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            if (oUnit.RefreshView())
            {
                txtHUnitID.Text = oUnit.oModel.HName;
                txtHUnitID.Tag = oUnit.oModel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
        }

        private void grdMainThr_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Applies the same AllowEdit rule to the repair grid, using oSumGridThr. A true result
            // keeps the cell read-only.
            int iCol = grdMainThr.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGridThr, iCol))//根据返回值决定是否可以编辑
            {
                e.Cancel = true;//此单元格只读
            }
        }

        private void grdMainSec_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMainSec.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGridSec, iCol))//根据返回值决定是否可以编辑
            {
                e.Cancel = true;//此单元格只读
            }
        }
    }
}
