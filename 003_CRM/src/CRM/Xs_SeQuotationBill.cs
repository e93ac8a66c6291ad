/*
 * Runs a Windows Forms editor for sales quotation bills. Each bill has a header (customer,
 * contact, currency, staff, fees, export charges) and two detail grids: grdMain for material lines
 * and grdSub for accessory lines. BillOld holds the bill loaded from the database. BillNew is
 * rebuilt from the controls on each save, and both go through DAL.ClsXs_SeQuotationBill for
 * loading, navigation, saving, checking, closing and voiding. BillStatus (Add, Modify, or Null for
 * viewing) is the shared state that Sub_OperStatus turns into toolbar and editing permissions.
 * Start-up runs from a one-shot timer, and lines come from F7 lookups or from selected sales order
 * lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using DAL;
using BLL;
using Model;
using DBUtility;
using grproLib;
using Pub_Control;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;


namespace CRM
{
    public partial class Xs_SeQuotationBill : System.Windows.Forms.Form
    {

  
        /// <summary>
        /// Column indices for grdMain. initGrid creates 25 columns, so these run from 0 to 24.
        /// Sub_SaveBill reads the same positions by literal numbers, so moving a column here also
        /// means changing the numbers there.
        /// </summary>
        public const Int16 HTagCol = 0;
        public const Int16 HSnoCol = 1;
        public const Int16 HMaterIDCol = 2;
        public const Int16 HMaterNumberCol = 3;
        public const Int16 HMaterNameCol = 4;
        public const Int16 HMaterModelCol = 5;
        public const Int16 HUnitIDCol = 6;
        public const Int16 HUnitNumberCol = 7;
        public const Int16 HUnitNameCol = 8;
        /// <summary>
        /// Headed as unprocessed weight per metre; when a line comes from an order it is filled
        /// from the order view's metre weight.
        /// </summary>
        public const Int16 HDisposeRateCol = 9;
        /// <summary>
        /// Headed as contract quotation per ton; for order lines it holds the view's unit price
        /// multiplied by 1000.
        /// </summary>
        public const Int16 HRateCol = 10;
        public const Int16 HPriceCol = 11;
        public const Int16 HRelPriceCol = 12;
        public const Int16 HAllMoneyCol = 13;
        /// <summary>
        /// In grdMain this index is headed as total weight in kilograms and takes the order view's
        /// quantity. In grdSub the same index is headed as quantity and is one factor of the
        /// RowCount product.
        /// </summary>
        public const Int16 HMoneyCol = 14;
        /// <summary>
        /// Set to 1 when a material is picked with F7; for order lines it is filled from the view's
        /// auxiliary quantity. Hidden in grdSub.
        /// </summary>
        public const Int16 HQtyCol = 15;
        public const Int16 HDateCol = 16;
        public const Int16 HRemarkCol = 17;
        /// <summary>
        /// The four source columns record the sales order line a row was pulled from: its main ID,
        /// line ID, bill number, and a bill type that Sub_WriteInForm leaves empty.
        /// </summary>
        public const Int16 HSourceInterIDCol = 18;
        public const Int16 HSourceEntryIDCol = 19;
        public const Int16 HSourceBillNoCol = 20;
        public const Int16 HSourceBillTypeCol = 21;
        /// <summary>
        /// The relation quantity and money columns are hidden in both grids; they are saved and
        /// reloaded but not filled from the order selection.
        /// </summary>
        public const Int16 HRelationQtyCol = 22;
        public const Int16 HRelationMoneyCol = 23;
        /// <summary>
        /// Set to the material text by the grdMain F7 lookup and order fill, and to the accessory
        /// text in grdSub; only the grdSub save loop writes it back to the model.
        /// </summary>
        public const Int16 HTypeCol = 24;

        /// <summary>
        /// Column indices for grdSub. They have the same numbers as the grdMain set, which is why
        /// Sub_ShowBill and Sub_GridKey_Sub can address grdSub cells with the grdMain names.
        /// </summary>
        public const Int16 HSubTagCol = 0;
        public const Int16 HSubSnoCol = 1;
        public const Int16 HSubMaterIDCol = 2;
        public const Int16 HSubMaterNumberCol = 3;
        public const Int16 HSubMaterNameCol = 4;
        public const Int16 HSubMaterModelCol = 5;
        public const Int16 HSubUnitIDCol = 6;
        public const Int16 HSubUnitNumberCol = 7;
        public const Int16 HSubUnitNameCol = 8;
        public const Int16 HSubDisposeRateCol = 9;
        public const Int16 HSubRateCol = 10;
        public const Int16 HSubPriceCol = 11;
        public const Int16 HSubRelPriceCol = 12;
        public const Int16 HSubAllMoneyCol = 13;
        public const Int16 HSubMoneyCol = 14;
        public const Int16 HSubQtyCol = 15;
        public const Int16 HSubDateCol = 16;
        public const Int16 HSubRemarkCol = 17;
        public const Int16 HSubSourceInterIDCol = 18;
        public const Int16 HSubSourceEntryIDCol = 19;
        public const Int16 HSubSourceBillNoCol = 20;
        public const Int16 HSubSourceBillTypeCol = 21;
        public const Int16 HSubRelationQtyCol = 22;
        public const Int16 HSubRelationMoneyCol = 23;
        public const Int16 HSubTypeCol = 24;
      

        /// <summary>
        /// Passed to the print template dialog as the bill name. ModCaption becomes the window
        /// title, the caption label text and the template model name.
        /// </summary>
        public string ModName = "1410";
        public string ModCaption = "销售报价单";

        /// <summary>
        /// Set true by save, delete, check, uncheck, close, restore, void and unvoid. It is public,
        /// so the code that opens this form can read it after the form closes.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts as Add, so the first timer tick opens a blank new bill unless BillStatus has been
        /// set to Null beforehand. Sub_OperStatus reads it to decide which buttons and controls are
        /// enabled.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;

        public long KeyID = 0;
        /// <summary>
        /// True only while adding or modifying. The F7 key handlers and the cell-leave handlers
        /// return early when it is false, and AllowEdit receives it when deciding whether a cell
        /// edit is cancelled.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// BillNew is replaced on every save and also supplies the bill type for new numbers and
        /// the duplicate-number check. BillOld is the bill on screen and supplies the HInterID for
        /// every load, delete and status operation.
        /// </summary>
        public DAL.ClsXs_SeQuotationBill BillNew = new DAL.ClsXs_SeQuotationBill();
        public DAL.ClsXs_SeQuotationBill BillOld = new DAL.ClsXs_SeQuotationBill();

        /// <summary>
        /// oSumGrid pairs grdMain with its totals row grdSum, and oSumGrid1 pairs grdSub with
        /// grdSum1. Both pairings are set in the Load handler.
        /// </summary>
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        Pub_Class.ClsGridViewSum oSumGrid1 = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// Designer controls. In each txtH...ID lookup box the Text shows the looked-up name and
        /// the Tag holds the numeric ID as a string, with "0" meaning none. The labels in panel2
        /// show who made, checked, closed, voided and last updated the bill, and with what dates.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Label label4;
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
        private grproLib.GridppReport Report;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.DateTimePicker dtpHQuotationDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdHEmpID;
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
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtHCarriage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHCusNumber;
        private System.Windows.Forms.Button cmdHCusID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtHCusID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHCurNumber;
        private System.Windows.Forms.Button cmdHCurID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHCurID;
        private System.Windows.Forms.ComboBox cmbHQuotationStatus;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtHMangerNumber;
        private System.Windows.Forms.Button cmdHMangerID;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtHMangerID;
        private System.Windows.Forms.TextBox txtHExRate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtHCondition;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtHContractName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHSellSNumber;
        private System.Windows.Forms.Button cmdHSellSID;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtHSellSID;
        private System.Windows.Forms.TextBox txtHOtherMoney;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtHSellBonus;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtHCommision;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHArkModel;
        private System.Windows.Forms.TextBox txtHExportRemark2;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtHExportRemark1;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtHArkQty;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtHSumMoney;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtHFileMoney;
        private System.Windows.Forms.TextBox txtHORC;
        private System.Windows.Forms.TextBox txtHTrailerMoney;
        private System.Windows.Forms.TextBox txtHExportOtherMoney;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.TextBox txtHSurrogateMoney;
        private System.Windows.Forms.TextBox txtHCarryBillMoney;
        private System.Windows.Forms.TextBox txtHProduceAreaCard;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtHApplyMoney;
        private System.Windows.Forms.TextBox txtHPackMoney;
        private System.Windows.Forms.TextBox txtHBuildMoney;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button cmdSourceBillNo;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button cmdSourceBillNo1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView grdSub;
        private System.Windows.Forms.DataGridView grdSum1;
        private System.Windows.Forms.DataGridView grdMain;

        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.TextBox txtHInnerBillNo2;
        private System.Windows.Forms.Label label41;
        #region 构造函数

        /// <summary>
        /// Only builds the designer controls. Grid layouts, totals helpers and the first bill are
        /// set up later by the Load handler and the first timer tick.
        /// </summary>
        public Xs_SeQuotationBill()
        {
            InitializeComponent();
        }

        #endregion
        #region  基本控制区
        
        /// <summary>
        /// 窗体删除清除
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears every control in the header group through the shared helper. It then resets
            // all audit labels except the maker, which becomes the current user, and rebuilds both
            // grid layouts so no rows from the previous bill remain.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;

            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            this.initGrid();

            this.initGrid_Sub();

        }

        /// <summary>
        /// 编辑表头
        /// </summary>
        private void Sub_EditBill()
        {
            // Reloads the bill by its HInterID before editing, so the checked state comes from the
            // database and not from the labels on screen. A bill that fails to load or already has
            // a checker stays in view mode.
            string ReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            };

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Modify mode enables the header group and grids through Sub_OperStatus. The bill
            // number box is then locked, and Sub_SaveBill reuses BillOld's HInterID, so the stored
            // bill is updated in place.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Modify;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;

            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Applies the same reload-and-checker guard as editing, so a checked bill cannot be
            // deleted. After that the user must still confirm with OK before anything is removed.
            string ReturnInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            };

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // DeleteBill reports its reason through the shared ClsPub.sExeReturnInfo string,
                // which the failure message appends.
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
                    // After a delete, the fresh BillOld has HInterID 0 while the number box still
                    // shows the deleted number. Sub_Next therefore looks for the following bill;
                    // if none loads, HInterID stays 0 and Sub_Prev tries the preceding one. If
                    // both fail, the form is cleared. Example: deleting the last of three bills
                    // finds no next bill and lands on the second.
                    BillOld = new ClsXs_SeQuotationBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0 )
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Whatever was found, the form ends in view mode with the buttons recomputed.
                    BillStatus = ClsPub.Enum_BillStatus.Null;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// 保存列宽
        /// </summary>

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column widths under the form name; grdSub's layout is not
            // included.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }

        /// <summary>
        /// 增行
        /// </summary>

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion goes through oSumGrid, so it acts on grdMain only.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);

        }

        /// <summary>
        /// 删行
        /// </summary>

        private void DelRow_Click(object sender, EventArgs e)
        {
            // Also works through oSumGrid, so only grdMain rows can be removed this way.
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);

        }


        /// <summary>
        /// 默认列宽
        /// </summary>

        private void mrlk_Click(object sender, EventArgs e)
        {

            // Restores grdMain's default column layout for this form name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

    

        /// <summary>
        /// 处理列
        /// </summary>

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            // Hands the cell-leave event to the grdMain totals helper.
            oSumGrid.LeaveCell();
        }

       /// <summary>
       /// 切换行
       /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Does nothing in view mode. Otherwise it realigns the totals row and runs the row
            // check on the cell the helper last recorded.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// 放弃
        /// </summary>

        private void Sub_AbandonBill()
        {
            // Acts only while adding or modifying. After the user confirms, nothing is saved and
            // the form moves to the first stored bill, or to a new blank bill if none exists. In
            // view mode the call has no effect.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Modify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    Sub_First();
                }
                return;
            }
        }


        private void Xs_SeQuotationBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a one-pixel grey underline beneath each of the ten audit labels in panel2,
            // along the label's bottom edge. Example: a label at Left 71, Top 6, Width 98 and
            // Height 15 gets a line from (71,21) to (169,21).
            System.Drawing.Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p.Width = 1;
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


        /// <summary>
        /// 窗体Load定位信息
        /// </summary>

        private void Sub_ControlLocation()
        {
        }
        

        private void Xs_SeQuotationBill_Load(object sender, EventArgs e)
        {
            // Defaults the bill date to today. It then links each detail grid to its totals grid,
            // with column 1 (the serial column) as the numbering column, and copies the caption to
            // the title and label.
            dtpHDate.Value = System.DateTime.Today;

            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGrid1.NoCol = 1;
            oSumGrid1.ogrdMain = grdSub;
            oSumGrid1.oGridsum = grdSum1;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }
       
        /// <summary>
        /// 首张
        /// </summary>

        private void Sub_First()
        {
            // Starts from a fresh BillOld so the lookup does not depend on the bill on screen.
            // When no first bill exists, the form opens a new bill instead of staying empty.
            BillStatus = ClsPub.Enum_BillStatus.Null;
            BillOld = new ClsXs_SeQuotationBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// 上张
        /// </summary>

        private void Sub_Prev()
        {
            // Unlike First and Last, this keeps BillOld and searches relative to the number in the
            // bill number box. If nothing earlier is found, the state is set to Null and the
            // current bill stays on screen.
            BillStatus = ClsPub.Enum_BillStatus.Null;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text ))
            {
                Sub_ShowBill();
                return;
            }
        }

        /// <summary>
        /// 下张
        /// </summary>

        private void Sub_Next()
        {
            // Searches relative to the number shown in the box, keeping the current BillOld. When
            // there is no later bill, only the state changes to Null.
            BillStatus = ClsPub.Enum_BillStatus.Null;

           if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
           {
                Sub_ShowBill();
                return;
           }
        }

        /// <summary>
        /// 末张
        /// </summary>

        private void Sub_Last()
        {
            // Starts from a fresh BillOld and shows the last stored bill when one exists;
            // otherwise only the state changes.
            BillStatus = ClsPub.Enum_BillStatus.Null;

            BillOld = new ClsXs_SeQuotationBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }

        }
        /// <summary>
        ///  审核
        /// </summary>

        private void Sub_CheckBill()
        {
           
            // On success, the checker label gets the current user and the check date comes from
            // BillOld's model. Sub_OperStatus then sees a non-empty checker, shows the checked
            // picture, and allows uncheck and close while blocking edit and delete.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
                return;
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            } 

          
        }
        /// <summary>
        ///  反审核
        /// </summary>

        private void Sub_AbandonCheck()
        {
            // Clearing both check labels is what makes Sub_OperStatus treat the bill as unchecked
            // again, which re-enables edit, delete and check.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
                return;
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            } 
        }

        /// <summary>
        /// 关闭单据
        /// </summary>

        private void Sub_CloseBill()
        {
            // Filling the close labels moves Sub_OperStatus into its closed branch, where only
            // restore stays enabled among the status buttons and the closed picture is shown.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
                return;
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 恢复单据
        /// </summary>

        private void Sub_Cancel()
        {
            // Restores a closed bill by clearing the close labels, which returns Sub_OperStatus to
            // the checked branch.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text ="";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
                return;
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废
        /// </summary>

        private void Sub_Cancelltion()
        {
            // A non-empty void label overrides the check and close branches in Sub_OperStatus.
            // Only unvoid, navigation, copy, preview, new and exit remain enabled, and the deleted
            // picture is shown.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
                return;
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废恢复
        /// </summary>

        private void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets the check and close labels alone decide the buttons
            // again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
                return;
                
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 新增
        /// </summary>

        private void xz_Click(object sender, EventArgs e)
        {
            // Each toolbar handler below forwards to one Sub_ method. Which ones can be reached is
            // governed by the enabled state that Sub_OperStatus gives the buttons.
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
            // The result of Sub_SaveBill is not used here; all success and failure messages are
            // shown inside it.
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
        /// 作废恢复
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
            // Saves the header group's control settings under the form name before closing.
            // timer1_Tick reads them back when the form opens on a new bill.
            Gy_BaseFun.SaveControlInfoBill(gbUp, this.Name);
            this.Close();
        }

        private void Xs_SeQuotationBill_Resize(object sender, EventArgs e)
        {
        }
        
        #region  界面置状态
        /// <summary>
        /// 单据文本框是否可编辑
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables the whole header group at once and gives grdMain the shared edit
            // or view background colour.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
                return;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
                return;
            }
        }

        /// <summary>
        /// 复制单据
        /// </summary>

        private void Sub_CopyBill()
        {
            // Keeps every header value and detail row on screen and switches to Add with a freshly
            // generated bill number, so saving inserts a new bill. The audit labels restart with
            // the current user as maker and the date from the server-date helper.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            txtHBillNo.Enabled = true;

            txtHBillNo.Focus();

            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }
        #endregion

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled at design time. Disabling it on entry makes this run once, after
            // the form has loaded.
            timer1.Enabled = false;
            Sub_ControlLocation();
           
            // Null means a stored bill was requested, so the bill whose HInterID is in BillOld is
            // shown. Any other state opens a new bill and restores the saved header control
            // settings.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Null)
            {
                Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                DBUtility.Gy_BaseFun.GetControlInfoBill(gbUp, this.Name);
            }
            // The grdMain totals row is aligned last, after the grid has been laid out by the show
            // or add path.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid); 
        }


        private void Xs_SeQuotationBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On every close, including one started from the exit button, the state is set to Add
            // and grdMain's column widths are saved.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #endregion
        
        #region 方法
        /// <summary>
        /// 新增表头
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no HInterID from a previous bill reaches the
            // save. The new number is generated from BillNew's bill type, and the number box is
            // left editable and focused so it can be changed.
            BillNew = new ClsXs_SeQuotationBill();
            BillOld = new ClsXs_SeQuotationBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();
           
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            txtHBillNo.Enabled = true;

            txtHBillNo.Focus();
        }
        

        /// <summary>
        /// 列操作
        /// </summary>
        public void Sub_OperStatus()
        {
         
            // Turns BillStatus into toolbar, header and grid permissions. In view mode the result
            // depends on the audit labels rather than on the model, so callers update those labels
            // before calling this.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Null: //显示　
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
                   
                    // Three cases by audit label. No checker: editable and checkable. A checker
                    // but no closer: checked, allowing uncheck and close. Both set: closed,
                    // allowing only restore. Example: checker filled and closer empty picks the
                    // second branch and shows the checked picture.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The stamp picture is read from the Pic folder under the application path
                        // each time this branch runs.
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + ("/Pic/Checked.jpg"));
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + ("/Pic/Closed.jpg"));
                    }
                    // Voiding is tested after the check and close branches and switches off
                    // everything they enabled except navigation, so a voided bill can only be
                    // unvoided.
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
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + ("/Pic/Deleted.jpg"));
                    }
                    // View mode always locks the header group and clears grdStatus, which stops
                    // the grid key handlers from opening lookups.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Modify share one layout: editing, row and save controls on; navigation,
                // status and copy controls off; exit stays available.
                case Pub_Class.ClsPub.Enum_BillStatus.Add: //增加
                case Pub_Class.ClsPub.Enum_BillStatus.Modify: //修改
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
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

       
        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // Loads BillOld by its own HInterID. On failure it shows the shared return message and
            // leaves the form as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The form is cleared only after a successful load, then every header control is
            // filled from BillOld's model. Lookup IDs are turned back into names through the view
            // classes. A failed lookup leaves the name empty while the Tag still holds the stored
            // ID.
            Sub_ClearBill();
            ClsA3_Department_View oDept = new ClsA3_Department_View();
            ClsA3_Customer_View oCus = new ClsA3_Customer_View();
            ClsA3_Employee_View oEmp = new ClsA3_Employee_View();
            ClsA3_Currency_View oCur = new ClsA3_Currency_View();
            ClsGy_SellStyle_View oSellS = new ClsGy_SellStyle_View();
            ClsCrm_LinkManBill_View oLink = new ClsCrm_LinkManBill_View();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHCusID.Text = oCus.GetInfoByID(BillOld.omodel.HCusID) ? oCus.omodel.HName : "";
            txtHCusID.Tag = BillOld.omodel.HCusID.ToString();
            txtHCusNumber.Text = BillOld.omodel.HCusNumber;
            txtHLinkManID.Text = oLink.GetInfoByID(BillOld.omodel.HLinkManID) ? oLink.omodel.HName : "";
            txtHLinkManID.Tag = BillOld.omodel.HLinkManID.ToString();
            txtHCurID.Text = oCur.GetInfoByID(BillOld.omodel.HCurID) ? oCur.omodel.HName : "";
            txtHCurID.Tag = BillOld.omodel.HCurID.ToString();
            txtHCurNumber.Text = BillOld.omodel.HCurNumber;
            txtHExRate.Text = BillOld.omodel.HExRate.ToString();
            txtHEmpID.Text = oEmp.GetInfoByID(BillOld.omodel.HEmpID) ? oEmp.omodel.HName : "";
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHEmpNumber.Text = BillOld.omodel.HEmpNumber;
            // One employee view object serves both the salesperson and the manager lookups; each
            // GetInfoByID call replaces its model before the name is read.
            txtHMangerID.Text = oEmp.GetInfoByID(BillOld.omodel.HMangerID) ? oEmp.omodel.HName : "";
            txtHMangerID.Tag = BillOld.omodel.HMangerID.ToString();
            txtHMangerNumber.Text = BillOld.omodel.HMangerNumber;
            txtHDeptID.Text = oDept.GetInfoByID(BillOld.omodel.HDeptID) ? oDept.omodel.HName : "";
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            txtHDeptNumber.Text = BillOld.omodel.HDeptNumber;
            txtHSellSID.Text = oSellS.GetInfoByID(BillOld.omodel.HSellSID) ? oSellS.omodel.HName : "";
            txtHSellSID.Tag = BillOld.omodel.HSellSID.ToString();
            txtHSellSNumber.Text = BillOld.omodel.HSellSNumber;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHInnerBillNo2.Text = BillOld.omodel.HInnerBillNo2;
            txtHContractName.Text = BillOld.omodel.HContractName;
            dtpHQuotationDate.Value = BillOld.omodel.HQuotationDate;
            txtHCondition.Text = BillOld.omodel.HCondition;
            cmbHQuotationStatus.Text = BillOld.omodel.HQuotationStatus;
            txtHCarriage.Text = BillOld.omodel.HCarriage.ToString();
            txtHCommision.Text = BillOld.omodel.HCommision.ToString();
            txtHSellBonus.Text = BillOld.omodel.HSellBonus.ToString();
            txtHOtherMoney.Text = BillOld.omodel.HOtherMoney.ToString();
            txtHExportRemark1.Text = BillOld.omodel.HExportRemark1;
            txtHExportRemark2.Text = BillOld.omodel.HExportRemark2;
            txtHPackMoney.Text = BillOld.omodel.HPackMoney.ToString();
            txtHCarryBillMoney.Text = BillOld.omodel.HCarryBillMoney.ToString();
            txtHTrailerMoney.Text = BillOld.omodel.HTrailerMoney.ToString();
            txtHFileMoney.Text = BillOld.omodel.HFileMoney.ToString();
            txtHORC.Text = BillOld.omodel.HORC.ToString();
            txtHSurrogateMoney.Text = BillOld.omodel.HSurrogateMoney.ToString();
            txtHApplyMoney.Text = BillOld.omodel.HApplyMoney.ToString();
            txtHBuildMoney.Text = BillOld.omodel.HBuildMoney.ToString();
            txtHProduceAreaCard.Text = BillOld.omodel.HProduceAreaCard.ToString();
            txtHExportOtherMoney.Text = BillOld.omodel.HExportOtherMoney.ToString();
            txtHSumMoney.Text = BillOld.omodel.HSumMoney.ToString();
            txtHArkModel.Text = BillOld.omodel.HArkModel;
            txtHArkQty.Text = BillOld.omodel.HArkQty.ToString();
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

            ClsA3_Material_View oMater = new ClsA3_Material_View();
            ClsA3_Unit_View oUnit = new ClsA3_Unit_View();
            // Separate counters let material lines and accessory lines each start at row 0 of
            // their own grid.
            int iMain = 0, iSub = 0;
            foreach (ClsXs_SeQuotationBillSub oSub in BillOld.DetailColl)
            {
                // Accessory lines were saved with entry IDs from 500 up (see Sub_SaveBill).
                DataGridView oGrid = oSub.HEntryID >= 500 ? grdSub : grdMain;
                int i = oSub.HEntryID >= 500 ? iSub++ : iMain++;
                // Keeps one spare row after the last filled one. Example: with one row present,
                // the first line sees 0 >= 0, adds a row and fills row 0; the second sees 1 >= 1,
                // adds again and fills row 1.
                if (i >= oGrid.RowCount - 1)
                {
                    oGrid.Rows.Add();
                }
                DataGridViewRow oRow = oGrid.Rows[i];
                // The grdMain column names serve both grids because the grdSub constants have the
                // same values.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                oRow.Cells[HMaterNumberCol].Value = oSub.HMaterNumber;
                // Name and model are written only when the material is found; otherwise those
                // cells stay empty after the grid rebuild.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                oRow.Cells[HUnitNumberCol].Value = oSub.HUnitNumber;
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HDisposeRateCol].Value = oSub.HDisposeRate.ToString();
                oRow.Cells[HRateCol].Value = oSub.HRate.ToString();
                oRow.Cells[HPriceCol].Value = oSub.HPrice.ToString();
                oRow.Cells[HRelPriceCol].Value = oSub.HRelPrice.ToString();
                oRow.Cells[HAllMoneyCol].Value = oSub.HAllMoney.ToString();
                oRow.Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HDateCol].Value = oSub.HDate.ToShortDateString();
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HTypeCol].Value = oSub.HType;
            }
            // Totals for both grids are refreshed once all rows are written, and the buttons are
            // then set for the loaded state.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
            Sub_OperStatus();
        }

        private bool Sub_AllowSave()
        {
            // Checks run in a fixed order and stop at the first failure with its own message. The
            // department is tested by its displayed name, while currency and customer are tested
            // by the numeric ID in Tag, where isLong gives 0 for none.
            if (ClsPub.isStrNull(txtHDeptID.Text) == "")
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHCurID.Tag) == 0)
            {
                MessageBox.Show("币别没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            // The contact and the other lookups are checked by numeric ID, 0 meaning none.
            if (ClsPub.isLong(txtHLinkManID.Tag) == 0)
            {
                MessageBox.Show("联系人没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("业务员没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMangerID.Tag) == 0)
            {
                MessageBox.Show("负责人没有选择！", "提示");
                return false;
            }

            // The trimmed number is checked together with the current state and BillOld's
            // HInterID, so the same call serves new and modified bills.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            // At least one line with a material ID in either grid is required. Each loop stops at
            // its first non-empty row.
            bool CanSave = false;

            for (int i = 0; i < grdMain.RowCount; i++)
            {

                if (!IsNullRow(i))
                {
                    CanSave = true;
                    break;
                }
            }for (int i = 0; i < grdSub.RowCount; i++)
            {

                if (!IsNullRow_Sub(i))
                {
                    CanSave = true;
                    break;
                }
            }

            if (!CanSave)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;
        }
       


        #endregion
        
        private bool Sub_SaveBill()
        {
            ClsXs_SeQuotationBillSub models = new ClsXs_SeQuotationBillSub();
            // BillNew is rebuilt on every save, so it holds only what the controls show at this
            // moment.
            BillNew = new DAL.ClsXs_SeQuotationBill();
          
            //先把鼠标放开,以免在存数据时，影响数据差错

            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Only a modified bill carries its HInterID into BillNew. In Add mode the ID stays at
            // the new object's default and AddBill is called instead.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // The year and period are taken from the bill date.
            this.BillNew.omodel.HYear = this.dtpHDate.Value.Year;
            this.BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;
            // Text fields are trimmed, amounts go through isDoule, and lookup IDs come from each
            // box's Tag rather than its text.
            this.BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            this.BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            this.BillNew.omodel.HCusNumber = txtHCusNumber.Text.Trim();
            this.BillNew.omodel.HLinkManID = ClsPub.isLong(txtHLinkManID.Tag);
            this.BillNew.omodel.HCurID = ClsPub.isLong(txtHCurID.Tag);
            this.BillNew.omodel.HCurNumber = txtHCurNumber.Text.Trim();
            this.BillNew.omodel.HExRate = ClsPub.isDoule(txtHExRate.Text.Trim());
            this.BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            this.BillNew.omodel.HEmpNumber = txtHEmpNumber.Text.Trim();
            this.BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            this.BillNew.omodel.HMangerNumber = txtHMangerNumber.Text.Trim();
            this.BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            this.BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            this.BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            this.BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            this.BillNew.omodel.HInnerBillNo2 = txtHInnerBillNo2.Text.Trim();
            this.BillNew.omodel.HContractName = txtHContractName.Text.Trim();
            this.BillNew.omodel.HQuotationDate = dtpHQuotationDate.Value;
            this.BillNew.omodel.HCondition = txtHCondition.Text.Trim();
            this.BillNew.omodel.HQuotationStatus = cmbHQuotationStatus.Text.Trim();
            this.BillNew.omodel.HSellSID = ClsPub.isLong(txtHSellSID.Tag);
            this.BillNew.omodel.HSellSNumber = txtHSellSNumber.Text.Trim();
            this.BillNew.omodel.HCarriage = ClsPub.isDoule(txtHCarriage.Text.Trim());
            this.BillNew.omodel.HCommision = ClsPub.isDoule(txtHCommision.Text.Trim());
            this.BillNew.omodel.HSellBonus = ClsPub.isDoule(txtHSellBonus.Text.Trim());
            this.BillNew.omodel.HOtherMoney = ClsPub.isDoule(txtHOtherMoney.Text.Trim());
            this.BillNew.omodel.HExportRemark1 = txtHExportRemark1.Text.Trim();
            this.BillNew.omodel.HExportRemark2 = txtHExportRemark2.Text.Trim();
            this.BillNew.omodel.HPackMoney = ClsPub.isDoule(txtHPackMoney.Text.Trim());
            this.BillNew.omodel.HCarryBillMoney = ClsPub.isDoule(txtHCarryBillMoney.Text.Trim());
            this.BillNew.omodel.HTrailerMoney = ClsPub.isDoule(txtHTrailerMoney.Text.Trim());
            this.BillNew.omodel.HFileMoney = ClsPub.isDoule(txtHFileMoney.Text.Trim());
            this.BillNew.omodel.HORC = ClsPub.isDoule(txtHORC.Text.Trim());
            this.BillNew.omodel.HSurrogateMoney = ClsPub.isDoule(txtHSurrogateMoney.Text.Trim());
            this.BillNew.omodel.HApplyMoney = ClsPub.isDoule(txtHApplyMoney.Text.Trim());
            this.BillNew.omodel.HBuildMoney = ClsPub.isDoule(txtHBuildMoney.Text.Trim());
            this.BillNew.omodel.HProduceAreaCard = ClsPub.isDoule(txtHProduceAreaCard.Text.Trim());
            this.BillNew.omodel.HExportOtherMoney = ClsPub.isDoule(txtHExportOtherMoney.Text.Trim());
            this.BillNew.omodel.HSumMoney = ClsPub.isDoule(txtHSumMoney.Text.Trim());
            this.BillNew.omodel.HArkModel = this.txtHArkModel.Text.Trim();
            this.BillNew.omodel.HArkQty = ClsPub.isDoule(txtHArkQty.Text.Trim());
            this.BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.DetailColl = new List<ClsXs_SeQuotationBillSub>();
            //先保存详细数据
            
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
           {
               if (ClsPub.isStrNull(grdMain.Rows[i].Cells[2].Value) != "")
                {
                  
                    ClsXs_SeQuotationBillSub model = new ClsXs_SeQuotationBillSub();
                    model.HEntryID = i;
                    model.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[2].Value);
                    model.HMaterNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[3].Value);
                    model.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[6].Value);
                    model.HUnitNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[7].Value);
                    model.HDisposeRate = ClsPub.isDoule(grdMain.Rows[i].Cells[9].Value);
                    model.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[15].Value);
                    model.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[11].Value);
                    model.HRelPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[12].Value);
                    model.HRate = ClsPub.isDoule(grdMain.Rows[i].Cells[10].Value);
                    model.HAllMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[13].Value);
                    model.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[14].Value);
                    model.HDate = ClsPub.isDate(grdMain.Rows[i].Cells[16].Value);
                    model.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[17].Value);
                    model.HSourceInterID = ClsPub.isStrNull(grdMain.Rows[i].Cells[18].Value);
                    model.HSourceEntryID = ClsPub.isStrNull(grdMain.Rows[i].Cells[19].Value);
                    model.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[21].Value);
                    model.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[20].Value);
                    model.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[22].Value);
                    model.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[23].Value);
                    
                    BillNew.DetailColl.Add(model);
                }
            }

            // Accessory rows take their row index plus 500 as entry ID, so grdSub row 2 becomes
            // 502; Sub_ShowBill uses this to route them back to grdSub. This loop also stores the
            // type column.
            for (int i = 0; i <= grdSub.RowCount - 1; i++)
            {
                if (ClsPub.isStrNull(grdSub.Rows[i].Cells[2].Value) != "")
                {

                    ClsXs_SeQuotationBillSub model = new ClsXs_SeQuotationBillSub();
                    model.HEntryID = i + 500;
                    model.HMaterID = ClsPub.isLong(grdSub.Rows[i].Cells[2].Value);
                    model.HMaterNumber = ClsPub.isStrNull(grdSub.Rows[i].Cells[3].Value);
                    model.HUnitID = ClsPub.isLong(grdSub.Rows[i].Cells[6].Value);
                    model.HUnitNumber = ClsPub.isStrNull(grdSub.Rows[i].Cells[7].Value);
                    model.HDisposeRate = ClsPub.isDoule(grdSub.Rows[i].Cells[9].Value);
                    model.HQty = ClsPub.isDoule(grdSub.Rows[i].Cells[15].Value);
                    model.HPrice = ClsPub.isDoule(grdSub.Rows[i].Cells[11].Value);
                    model.HRelPrice = ClsPub.isDoule(grdSub.Rows[i].Cells[12].Value);
                    model.HRate = ClsPub.isDoule(grdSub.Rows[i].Cells[10].Value);
                    model.HAllMoney = ClsPub.isDoule(grdSub.Rows[i].Cells[13].Value);
                    model.HMoney = ClsPub.isDoule(grdSub.Rows[i].Cells[14].Value);
                    model.HDate = ClsPub.isDate(grdSub.Rows[i].Cells[16].Value);
                    model.HType = ClsPub.isStrNull(grdSub.Rows[i].Cells[24].Value);
                    model.HRemark = ClsPub.isStrNull(grdSub.Rows[i].Cells[17].Value);
                    model.HSourceInterID = ClsPub.isStrNull(grdSub.Rows[i].Cells[18].Value);
                    model.HSourceEntryID = ClsPub.isStrNull(grdSub.Rows[i].Cells[19].Value);
                    model.HSourceBillType = ClsPub.isStrNull(grdSub.Rows[i].Cells[21].Value);
                    model.HSourceBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[20].Value);
                    model.HRelationQty = ClsPub.isDoule(grdSub.Rows[i].Cells[22].Value);
                    model.HRelationMoney = ClsPub.isDoule(grdSub.Rows[i].Cells[23].Value);
      
                    BillNew.DetailColl.Add(model);
                }
            }
           

            // AddBill or ModifyBill is chosen by the state; both report a failure reason through
            // sExeReturnInfo.
            bool flag;
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add )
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
                System.Windows.Forms.MessageBox.Show("单据存盘完毕!" + "单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes BillNew's HInterID and the bill is reloaded, so the
                // audit labels show stored values. After a modify, the on-screen values are kept
                // and only the state changes.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                { 
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Null;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Null;
                    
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


        private void initGrid()
        {
            // Resets grdMain to 25 columns and applies the layout saved under the form name plus
            // "grdMain". It then sets headers and hides the ID, number, unit, date, relation,
            // source and all-money columns.
            grdMain.ColumnCount = 25;

            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name + "grdMain");

            grdMain.AllowUserToResizeRows = true;
            grdMain.ColumnHeadersHeight = 20;
            grdMain.AllowUserToResizeRows = false;
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterNameCol].HeaderText = "品名";
            grdMain.Columns[HMaterModelCol].HeaderText = "型号";
            grdMain.Columns[HDisposeRateCol].HeaderText = "未处理比重(KG/M)";
            grdMain.Columns[HPriceCol].HeaderText = "合同单价（元/米）";
            grdMain.Columns[HRateCol].HeaderText = "合同报价（元/吨）";
            grdMain.Columns[HRelPriceCol].HeaderText = "实际出厂价（元/吨）";
            grdMain.Columns[HQtyCol].HeaderText = "总长度（米）";
            grdMain.Columns[HMoneyCol].HeaderText = "总重量(千克)";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HTypeCol].HeaderText = "类型";

            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HMaterNumberCol].Visible = false;

            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HUnitNumberCol].Visible = false;
            grdMain.Columns[HUnitNameCol].Visible = false;

            grdMain.Columns[HDateCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;

            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;

            grdMain.Columns[HAllMoneyCol].Visible = false; 

           
            string sCalcCol, sSumCol;
            // The column lists go to initGridLast as comma-joined index strings: sCalcCol becomes
            // "3,7,9,15,11,12,13,14,16,17" and sSumCol becomes "15,13,9,11,10,12,14".
            sCalcCol = HMaterNumberCol + "," + HUnitNumberCol + "," + HDisposeRateCol + "," + HQtyCol + ","
                       + HPriceCol + "," + HRelPriceCol + "," + HAllMoneyCol + "," + HMoneyCol + ","
                       + HDateCol + "," + HRemarkCol;
            sSumCol = HQtyCol + ","
                      + HAllMoneyCol + "," + HDisposeRateCol + "," + HPriceCol + ","
                      + HRateCol + "," + HRelPriceCol + "," + HMoneyCol;

            DBUtility.Xt_BaseBillFun.initGridLast(sCalcCol,sSumCol, oSumGrid);
        }

        private void initGrid_Sub()
        {
            // Builds grdSub the same way as grdMain, with its own saved layout key of the form
            // name plus "grdSub".
            grdSub.ColumnCount = 25;

            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "grdSub");

            grdSub.AllowUserToResizeRows = true;
            grdSub.ColumnHeadersHeight = 20;
            grdSub.AllowUserToResizeRows = false;
            grdSub.Columns[HSubSnoCol].HeaderText = "序号";
            grdSub.Columns[HSubMaterNameCol].HeaderText = "品名";
            grdSub.Columns[HSubMaterModelCol].HeaderText = "型号";
            // In grdSub the money column is headed as quantity and the all-money column as the
            // tax-inclusive amount. Dispose rate, quantity, rate and real price are hidden.
            grdSub.Columns[HSubMoneyCol].HeaderText = "数量";
            grdSub.Columns[HSubPriceCol].HeaderText = "单价";
            grdSub.Columns[HSubAllMoneyCol].HeaderText = "含税金额";
            grdSub.Columns[HSubRemarkCol].HeaderText = "备注";
            grdSub.Columns[HSubTypeCol].HeaderText = "类型";

            grdSub.Columns[HSubTagCol].Visible = false;
            grdSub.Columns[HSubMaterIDCol].Visible = false;
            grdSub.Columns[HSubMaterNumberCol].Visible = false;

            grdSub.Columns[HSubUnitIDCol].Visible = false;
            grdSub.Columns[HSubUnitNumberCol].Visible = false;
            grdSub.Columns[HSubUnitNameCol].Visible = false;

            grdSub.Columns[HSubDisposeRateCol].Visible = false;
            grdSub.Columns[HSubQtyCol].Visible = false;

            grdSub.Columns[HSubRateCol].Visible = false;
            grdSub.Columns[HSubRelPriceCol].Visible = false;
          
            grdSub.Columns[HSubDateCol].Visible = false;
            grdSub.Columns[HSubRelationQtyCol].Visible = false;
            grdSub.Columns[HSubRelationMoneyCol].Visible = false;

            grdSub.Columns[HSubSourceInterIDCol].Visible = false;
            grdSub.Columns[HSubSourceEntryIDCol].Visible = false;
            grdSub.Columns[HSubSourceBillNoCol].Visible = false;
            grdSub.Columns[HSubSourceBillTypeCol].Visible = false;


            string sCalcCol, sSumCol;
            // For grdSub, sCalcCol becomes "3,7,9,15,11,12,10,13,14,16,17" and sSumCol becomes
            // "15,13,11,14".
            sCalcCol = HSubMaterNumberCol + "," + HSubUnitNumberCol + "," 
                       + HSubDisposeRateCol + "," + HSubQtyCol + ","
                       + HSubPriceCol + "," + HSubRelPriceCol + "," + HSubRateCol + ","
                       + HSubAllMoneyCol + "," + HSubMoneyCol + "," + HSubDateCol + ","
                       + HSubRemarkCol;
            sSumCol = HSubQtyCol + ","
                      + HSubAllMoneyCol + "," + HSubPriceCol + "," + HSubMoneyCol;

            DBUtility.Xt_BaseBillFun.initGridLast(sCalcCol, sSumCol, oSumGrid1);
        }

        /// <summary>
        /// 计算行
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            // A tag of 0, used for grdMain, skips the calculation. Otherwise the grdSub amount is
            // the quantity-headed column times the unit price, stored as text. Example: 3 and 12.5
            // store "37.5".
            if (sTag == 0)
            {
                return;
            }
            double Money=0;
            Money = ClsPub.isDoule(grdSub.Rows[sRow].Cells[HSubMoneyCol].Value) * ClsPub.isDoule(grdSub.Rows[sRow].Cells[HSubPriceCol].Value);

            grdSub.Rows[sRow].Cells[HSubAllMoneyCol].Value = Money.ToString();
        }

        /// <summary>
        /// 处理列
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {

            // Returns false for the serial column. Any other cell marks its row with "*" in the
            // tag column and clears the helper's edit flag.
            int r = oCell.Row;
            int c = oCell.Col;

            if (c == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[r].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// 判断是否空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty when its material ID cell is blank, whatever the other cells
            // hold.
            if (ClsPub.isStrNull(grdMain.Rows[Row].Cells[HMaterIDCol].Value) == "")
            {
                return true;
            }
            return false;
        }

        private bool IsNullRow_Sub(int Row)
        {
            if (ClsPub.isStrNull(grdSub.Rows[Row].Cells[HSubMaterIDCol].Value) == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 切换行时的处理
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            // Walks the column indices of the given row and returns true for any row.
            Cell oCell = new Cell();
            int i;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
                
            }
            return true;
        }

        /// <summary>
        /// 热键设置
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol,
           DataGridViewTextBoxEditingControl oEdit)
        {
            // Runs only while editing. It flags the totals helper as editing, then on F7 opens a
            // lookup for the column being edited, either material number or unit number; other
            // keys and columns do nothing.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            { 
                case (Int32)Keys.F7:
                    switch (sCol)
                    { 
                        case HMaterNumberCol:
                            // After the material lookup fills the ID, number, name, model and unit
                            // cells, the row gets quantity 1, today's date and the material type.
                            // The editor text is set to the chosen number because the editor's
                            // text is written back to the cell when editing ends.
                            BLL.ClsBaseSelect.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);//物料
                            grdMain.Rows[sRow].Cells[HQtyCol].Value=1;
                            grdMain.Rows[sRow].Cells[HDateCol].Value = System.DateTime.Today.ToShortDateString();
                            grdMain.Rows[sRow].Cells[HTypeCol].Value = "材料";
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                    }
                    break;
            
            }

        }

        private void Sub_GridKey_Sub(int sKeyCode, int sRow, int sCol,
          DataGridViewTextBoxEditingControl oEdit)
        {
            if (!grdStatus)
            {
                return;
            }
            // Works like Sub_GridKey but for grdSub, and picked materials are typed as
            // accessories. HQtyCol and HDateCol have the same indices as the grdSub quantity and
            // date columns.
            oSumGrid1.EditStatus = true;

            switch (sKeyCode)
            {
                case (Int32)Keys.F7:
                    switch (sCol)
                    {
                        case HSubMaterNumberCol:
                            BLL.ClsBaseSelect.SetGridByMater(grdSub, sRow, HSubMaterIDCol, HSubMaterNumberCol, HSubMaterNameCol, HSubMaterModelCol, HSubUnitIDCol, HSubUnitNumberCol, HSubUnitNameCol);//物料
                            grdSub.Rows[sRow].Cells[HQtyCol].Value = 1;
                            grdSub.Rows[sRow].Cells[HDateCol].Value = System.DateTime.Today.ToShortDateString();
                            grdSub.Rows[sRow].Cells[HSubTypeCol].Value = "配件";
                            oEdit.Text = ClsPub.isStrNull(grdSub.Rows[sRow].Cells[HSubMaterNumberCol].Value);
                            break;
                        case HSubUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdSub, sRow, HSubUnitIDCol, HSubUnitNumberCol, HSubUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdSub.Rows[sRow].Cells[HSubUnitNumberCol].Value);
                            break;
                    }
                    break;

            }

        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Opens the sales order line selection with a blank filter. When it returns true, the
            // selected lines replace grdMain's contents.
            DAL.Cls_S_Xs_SeOrderBill opara = new DAL.Cls_S_Xs_SeOrderBill();
            string sWhere = "  ";


            if (opara.Refresh_A3(sWhere))
            {
                FillSelectData(opara.oBillSelectColl2);
            }
        }

        /// <summary>
        /// SQL文本值转义
        /// </summary>
        private string SqlValue(string sValue)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // gives an empty string. Example: O'Hara becomes O''Hara.
            if (sValue == null)
            {
                return "";
            }
            return sValue.Replace("'", "''");
        }
    
        private void FillSelectData(List<DBUtility.BillSelect_A3> oList)
        {
            // Locks the totals helper and rebuilds grdMain empty. It then adds one row per
            // A3_Order entry and fills it from the matching order view row. The lock is released
            // and the totals refreshed after the loop.
            System.Data.DataSet oDataSet;
            int i = -1;
            SQLHelper.ClsCN o = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            foreach (DBUtility.BillSelect_A3 oPara in oList)
            {
                i++;
                if (oPara.BillType == "A3_Order")
                {                   
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                 

                  
                    // The query picks the view row by main ID and line ID, both escaped by
                    // SqlValue; Sub_WriteInForm reads only the first row of the result.
                    oDataSet = o.RunProcReturn("select * from h_v_Xs_SeOrderBillList_A3 where hmainid='" + SqlValue(oPara.BillMainID) + "' and hsubid='" + SqlValue(oPara.BillSubID) + "'",
                        "h_v_Xs_SeOrderBillList_A3");
                    Sub_WriteInForm(oDataSet.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void FillSelectData1(List<DBUtility.BillSelect_A3> oList)
        {
            // Follows the same flow as FillSelectData but rebuilds and fills grdSub through
            // oSumGrid1.
            System.Data.DataSet oDataSet;
            int i = -1;
            SQLHelper.ClsCN o = new ClsCN();
            oSumGrid1.Changelock = true;
            initGrid_Sub();
            foreach (DBUtility.BillSelect_A3 oPara in oList)
            {
                i++;
                if (oPara.BillType == "A3_Order")
                {                   
                    
                    grdSub.Rows.Add();
                    grdSub.Rows[i].Cells[HSubTagCol].Value = "*";


                  
                    oDataSet = o.RunProcReturn("select * from h_v_Xs_SeOrderBillList_A3 where hmainid='" + SqlValue(oPara.BillMainID) + "' and hsubid='" + SqlValue(oPara.BillSubID) + "'",
                        "h_v_Xs_SeOrderBillList_A3");
                    Sub_WriteInForm1(oDataSet.Tables[0], i);
                }
            }
            oSumGrid1.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable ,int i)
        {

            // Every selected line overwrites the header's customer, department, salesperson, inner
            // number, currency and exchange rate. After several lines, the header holds the values
            // of the last one.
            this.txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            this.txtHCusID.Tag = oTable.Rows[0]["hcusid"].ToString();
            this.txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();

            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptNumber.Text = oTable.Rows[0]["部门代码"].ToString();

            
            this.txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            this.txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            this.txtHEmpNumber.Text = oTable.Rows[0]["业务员代码"].ToString();

            this.txtHInnerBillNo2.Text = oTable.Rows[0]["内部编号"].ToString();


            this.txtHCurID.Text = oTable.Rows[0]["币别"].ToString();
            this.txtHCurID.Tag = oTable.Rows[0]["hcurid"].ToString();
            this.txtHCurNumber.Text = oTable.Rows[0]["币别代码"].ToString();

            this.txtHExRate.Text = oTable.Rows[0]["汇率"].ToString();

         

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString(); 
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString(); 
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();

            // Quantity takes the view's auxiliary quantity, dispose rate its metre weight, and the
            // money column its quantity.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["辅助数量"], 2);
            grdMain.Rows[i].Cells[HDisposeRateCol].Value = ClsPub.isDoule(oTable.Rows[0]["米重"], 2);
            // The unit price is multiplied by 1000 before going into the rate column, headed per
            // ton; a price of 8.5 shows as 8500.
            grdMain.Rows[i].Cells[HRateCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]) * 1000;
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"], 2);

            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "";
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HTypeCol].Value = "材料";
          
         
            // With tag 0, RowCount returns at once, so no amount is computed for material lines.
            RowCount(i, 0);
       
        }

        private void Sub_WriteInForm1(System.Data.DataTable oTable, int i)
        {

            // Applies the same header overwrite as Sub_WriteInForm. The line part puts the view's
            // quantity and price into the grdSub columns that RowCount multiplies.
            this.txtHCusID.Text = oTable.Rows[0]["客户"].ToString();
            this.txtHCusID.Tag = oTable.Rows[0]["hcusid"].ToString();
            this.txtHCusNumber.Text = oTable.Rows[0]["客户代码"].ToString();

            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptNumber.Text = oTable.Rows[0]["部门代码"].ToString();


            this.txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            this.txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            this.txtHEmpNumber.Text = oTable.Rows[0]["业务员代码"].ToString();

            this.txtHInnerBillNo2.Text = oTable.Rows[0]["内部编号"].ToString();


            this.txtHCurID.Text = oTable.Rows[0]["币别"].ToString();
            this.txtHCurID.Tag = oTable.Rows[0]["hcurid"].ToString();
            this.txtHCurNumber.Text = oTable.Rows[0]["币别代码"].ToString();

            this.txtHExRate.Text = oTable.Rows[0]["汇率"].ToString();



            grdSub.Rows[i].Cells[HSubTagCol].Value = "*";
            grdSub.Rows[i].Cells[HSubMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdSub.Rows[i].Cells[HSubMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdSub.Rows[i].Cells[HSubMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdSub.Rows[i].Cells[HSubMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdSub.Rows[i].Cells[HSubUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdSub.Rows[i].Cells[HSubUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdSub.Rows[i].Cells[HSubUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();

            
            grdSub.Rows[i].Cells[HSubMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"], 2);
            grdSub.Rows[i].Cells[HSubPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
          

            grdSub.Rows[i].Cells[HSubSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdSub.Rows[i].Cells[HSubSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdSub.Rows[i].Cells[HSubSourceBillTypeCol].Value = "";
            grdSub.Rows[i].Cells[HSubSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdSub.Rows[i].Cells[HSubTypeCol].Value = "配件";


            // Tag 1 makes RowCount put quantity times price into the all-money column; 20 at 3.25
            // stores 65.
            RowCount(i, 1);

        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and the grdMain helper.
            int c = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, c))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the totals, recomputes the row (a no-op for grdMain), and detaches the F7
            // handler added in EditingControlShowing. The grid reuses its editing control, so
            // without this the handler would be attached again on each edit.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            RowCount(e.RowIndex, 0);

            if (EditingControl != null)
            {
                // Remove the keydown event handler from the control.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// The text editor currently shown by either grid. One field serves both grids, each
        /// attaching and removing its own KeyDown handler.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;



        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing in view mode. Otherwise it realigns the totals and runs the row check
            // on the cell the helper last recorded.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
           // Column width changes are mirrored in the totals row below grdMain.
           DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only text box editors get the F7 handler; other editor types are ignored.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private  void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
                    // Passes the key code and the current row and column to Sub_GridKey, together
                    // with the editor so its text can be updated.
                    Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
                    grdMain.CurrentCell.ColumnIndex, EditingControl);

        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
           // Keeps the totals row aligned with the scrolled columns, then lets the helper
           // redisplay the current row.
           DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

     
     
        private void yl_Click(object sender, EventArgs e)
        {
            // Shows the template chooser with this bill's name and caption. Only an OK result
            // loads the chosen template and opens a print preview.
            BLL.Gy_OpenTmp Show = new BLL.Gy_OpenTmp();
            Show.sBillName = ModName;
            Show.sBillModel = ModCaption;
            Show.ShowDialog();
            if (Show.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(Show.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Fills the report's header fields from the form before each record is posted: bill
            // number, the date as DateTime.ToString text, department name and header remark.
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();

            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;

        }

        /// <summary>
        /// 设置打印模板
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Creates a new report object on each preview, loads the chosen template file and
            // hooks the two record events.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain only, passed along with grdPrint and the remark
            // column index.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }



     

      

        private void cmdHLinkManID_Click(object sender, EventArgs e)
        {
            // Shows the contact picker. A pick sets the name and ID tag; a cancel clears the name,
            // which fires the text-changed handler.
            DAL.ClsCrm_LinkManBill_View oView = new ClsCrm_LinkManBill_View();
            if (oView.RefreshView())
            {
                txtHLinkManID.Text = oView.oModel.HName;
                txtHLinkManID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHLinkManID.Text = "";
            }
        }

        private void txtHLinkManID_TextChanged(object sender, EventArgs e)
        {
            // The reset of the contact box on text change is delegated to a shared helper.
            BLL.ClsPub_BLL .Sub_ClearText(txtHLinkManID);
        }
        private void cmdHManager_Click(object sender, EventArgs e)
        {
            // Bound to the salesperson button. A pick fills the name, ID tag and code; a cancel
            // clears the name and code, and the cleared name makes txtHManager_TextChanged reset
            // the tag to "0".
            DAL.ClsA3_Employee_View oView = new ClsA3_Employee_View();
            if (oView.RefreshView())
            {
                txtHEmpID.Text = oView.oModel.HName;
                txtHEmpID.Tag = oView.oModel.HItemID.ToString();
                txtHEmpNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpNumber.Text = "";
            }
        }

        private void txtHManager_TextChanged(object sender, EventArgs e)
        {
            // Bound to the salesperson box. Clearing the name resets the tag to "0" and blanks the
            // code, so Sub_AllowSave then reports no salesperson. A name typed by hand keeps the
            // old tag.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
                txtHEmpNumber.Text = "";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsA3_Department_View oView = new ClsA3_Department_View();
            // The department picker is opened with an empty filter string; a cancel clears the
            // name and code.
            if (oView.RefreshView(""))
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();
                txtHDeptNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // An empty department name resets the tag to "0" and blanks the code.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }

        private void cmdHCurID_Click(object sender, EventArgs e)
        {
            // A cancelled currency pick also clears the exchange rate.
            DAL.ClsA3_Currency_View oView = new ClsA3_Currency_View();
            if (oView.RefreshView())
            {
                txtHCurID.Text = oView.oModel.HName;
                txtHCurID.Tag = oView.oModel.HItemID.ToString();
                txtHCurNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHCurID.Text = "";
                txtHCurNumber.Text = "";
                txtHExRate.Text = "";
            }
        }

        private void txtHCurID_TextChanged(object sender, EventArgs e)
        {
            // An empty currency name resets the tag and clears both the code and the exchange
            // rate.
            if (txtHCurID.Text.Trim() == "")
            {
                txtHCurID.Tag = "0";
                txtHCurNumber.Text = "";
                txtHExRate.Text = "";
            }
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // A pick fills the customer name, ID tag and code; a cancel clears the name and code.
            DAL.ClsA3_Customer_View oView = new ClsA3_Customer_View();
            if (oView.RefreshView())
            {
                txtHCusID.Text = oView.oModel.HName;
                txtHCusID.Tag = oView.oModel.HItemID.ToString();
                txtHCusNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusNumber.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // An empty customer name resets the tag to "0", which Sub_AllowSave reports as no
            // customer.
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
                txtHCusNumber.Text = "";
            }
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            // Fills the manager from the employee picker in the same way as the salesperson.
            DAL.ClsA3_Employee_View oView = new ClsA3_Employee_View();
            if (oView.RefreshView())
            {
                txtHMangerID.Text = oView.oModel.HName;
                txtHMangerID.Tag = oView.oModel.HItemID.ToString();
                txtHMangerNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHMangerID.Text = "";
                txtHMangerNumber.Text = "";
            }
        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            // An empty manager name resets the tag to "0" and blanks the code.
            if (txtHMangerID.Text.Trim() == "")
            {
                txtHMangerID.Tag = "0";
                txtHMangerNumber.Text = "";
            }
        }

        private void cmdHSellSID_Click(object sender, EventArgs e)
        {
            // Fills the sales style name, ID tag and code from its picker; a cancel clears the
            // name and code.
            DAL.ClsGy_SellStyle_View oView = new ClsGy_SellStyle_View();
            if (oView.RefreshView())
            {
                txtHSellSID.Text = oView.oModel.HName;
                txtHSellSID.Tag = oView.oModel.HItemID.ToString();
                txtHSellSNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHSellSID.Text = "";
                txtHSellSNumber.Text = "";
            }
        }

        private void txtHSellSID_TextChanged(object sender, EventArgs e)
        {
            // An empty sales style name resets the tag to "0" and blanks the code.
            if (txtHSellSID.Text.Trim() == "")
            {
                txtHSellSID.Tag = "0";
                txtHSellSNumber.Text = "";
            }
        }

        private void cmdSourceBillNo1_Click(object sender, EventArgs e)
        {
            // Opens the same order line selection as the material button, but the chosen lines
            // replace grdSub's contents as accessory lines.
            DAL.Cls_S_Xs_SeOrderBill  opara = new DAL.Cls_S_Xs_SeOrderBill();
            string sWhere = "  ";


            if (opara.Refresh_A3(sWhere))
            {
                FillSelectData1(opara.oBillSelectColl2);
            }
        }

        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and the grdSub helper.
            int c = grdSub.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid1, c))
            {
                e.Cancel = true;
            }
        }

        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the grdSub totals, recomputes the edited row's tax-inclusive amount, and
            // detaches the F7 handler from the editor.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);

            RowCount(e.RowIndex, 1);

            if (EditingControl != null)
            {
                // Remove the keydown event handler from the control.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown1);
                EditingControl = null;
            }
        }

      

        private void grdSub_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing in view mode. Otherwise it realigns the grdSub totals and runs the row
            // check on the cell recorded by the grdMain helper.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }

           
        }

        private void grdSub_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes are mirrored in the totals row below grdSub.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
        }

        private void grdSub_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only text box editors get the accessory F7 handler.
            if (grdSub.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown1);
            }
        }

        private void EditingControl_KeyDown1(object sender, KeyEventArgs e)
        {
            // Passes the key code and grdSub's current row and column to Sub_GridKey_Sub.
            Sub_GridKey_Sub(e.KeyValue, grdSub.CurrentRow.Index,
            grdSub.CurrentCell.ColumnIndex, EditingControl);

        }

        private void grdSub_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
        }

        private void grdSub_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps grdSum1 aligned with grdSub's scrolled columns, then redisplays the current
            // row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid1);
            oSumGrid1.DisplayCurRow();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds timer1, before the base class disposes
            // the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It makes all four detail and totals grids read-only with no
        /// user-added rows and fills the status list with five fixed stages in drop-down-list
        /// style. timer1 is left enabled so start-up runs on its first tick. The salesperson button
        /// and box are bound to the handlers named for the manager, and grdPrint is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs_SeQuotationBill));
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
            this.grdSub = new System.Windows.Forms.DataGridView();
            this.grdSum1 = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHInnerBillNo2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmdSourceBillNo1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHArkModel = new System.Windows.Forms.TextBox();
            this.txtHExportRemark2 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtHExportRemark1 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.txtHArkQty = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtHSumMoney = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txtHFileMoney = new System.Windows.Forms.TextBox();
            this.txtHORC = new System.Windows.Forms.TextBox();
            this.txtHTrailerMoney = new System.Windows.Forms.TextBox();
            this.txtHExportOtherMoney = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.txtHSurrogateMoney = new System.Windows.Forms.TextBox();
            this.txtHCarryBillMoney = new System.Windows.Forms.TextBox();
            this.txtHProduceAreaCard = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.txtHApplyMoney = new System.Windows.Forms.TextBox();
            this.txtHPackMoney = new System.Windows.Forms.TextBox();
            this.txtHBuildMoney = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHOtherMoney = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtHSellBonus = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtHCommision = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHSellSNumber = new System.Windows.Forms.TextBox();
            this.cmdHSellSID = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHSellSID = new System.Windows.Forms.TextBox();
            this.txtHCondition = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtHContractName = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHMangerNumber = new System.Windows.Forms.TextBox();
            this.cmdHMangerID = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHMangerID = new System.Windows.Forms.TextBox();
            this.txtHExRate = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbHQuotationStatus = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHCurNumber = new System.Windows.Forms.TextBox();
            this.cmdHCurID = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHCurID = new System.Windows.Forms.TextBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHCarriage = new System.Windows.Forms.TextBox();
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
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.dtpHQuotationDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.gbUp.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(455, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(33, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(107, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(130, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.BackColor = System.Drawing.Color.Beige;
            this.txtHEmpID.ForeColor = System.Drawing.Color.Blue;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(107, 105);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(108, 21);
            this.txtHEmpID.TabIndex = 24;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHManager_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(33, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "业 务 员";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.grdSub);
            this.P1.Controls.Add(this.grdSum1);
            this.P1.Controls.Add(this.panel5);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 643);
            this.P1.TabIndex = 31;
            // 
            // grdSub
            // 
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdSub.Location = new System.Drawing.Point(0, 476);
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.RowHeadersWidth = 30;
            this.grdSub.RowTemplate.Height = 23;
            this.grdSub.Size = new System.Drawing.Size(937, 148);
            this.grdSub.TabIndex = 52;
            this.grdSub.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdSub_Scroll);
            this.grdSub.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdSub_CellBeginEdit);
            this.grdSub.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSub_CellLeave);
            this.grdSub.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSub_CellEndEdit);
            this.grdSub.RowHeadersWidthChanged += new System.EventHandler(this.grdSub_RowHeadersWidthChanged);
            this.grdSub.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdSub_EditingControlShowing);
            this.grdSub.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdSub_ColumnWidthChanged);
            // 
            // grdSum1
            // 
            this.grdSum1.AllowUserToAddRows = false;
            this.grdSum1.AllowUserToDeleteRows = false;
            this.grdSum1.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum1.Location = new System.Drawing.Point(0, 624);
            this.grdSum1.Name = "grdSum1";
            this.grdSum1.ReadOnly = true;
            this.grdSum1.RowTemplate.Height = 23;
            this.grdSum1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum1.Size = new System.Drawing.Size(937, 19);
            this.grdSum1.TabIndex = 51;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grdMain);
            this.panel5.Controls.Add(this.grdSum);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 348);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(937, 128);
            this.panel5.TabIndex = 49;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(0, 0);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 109);
            this.grdMain.TabIndex = 49;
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
            this.grdSum.Location = new System.Drawing.Point(0, 109);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 47;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHInnerBillNo2);
            this.gbUp.Controls.Add(this.label41);
            this.gbUp.Controls.Add(this.cmdSourceBillNo1);
            this.gbUp.Controls.Add(this.textBox1);
            this.gbUp.Controls.Add(this.label39);
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.groupBox1);
            this.gbUp.Controls.Add(this.txtHOtherMoney);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.txtHSellBonus);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.txtHCommision);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHSellSNumber);
            this.gbUp.Controls.Add(this.cmdHSellSID);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.txtHSellSID);
            this.gbUp.Controls.Add(this.txtHCondition);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.txtHContractName);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHMangerNumber);
            this.gbUp.Controls.Add(this.cmdHMangerID);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHMangerID);
            this.gbUp.Controls.Add(this.txtHExRate);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.cmbHQuotationStatus);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHCurNumber);
            this.gbUp.Controls.Add(this.cmdHCurID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHCurID);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHCarriage);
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
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.dtpHQuotationDate);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUp.Location = new System.Drawing.Point(0, 26);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 322);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHInnerBillNo2
            // 
            this.txtHInnerBillNo2.BackColor = System.Drawing.SystemColors.Window;
            this.txtHInnerBillNo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo2.Location = new System.Drawing.Point(786, 17);
            this.txtHInnerBillNo2.Name = "txtHInnerBillNo2";
            this.txtHInnerBillNo2.Size = new System.Drawing.Size(130, 21);
            this.txtHInnerBillNo2.TabIndex = 221;
            this.txtHInnerBillNo2.Tag = "0";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(712, 21);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 12);
            this.label41.TabIndex = 220;
            this.label41.Text = "内部编码";
            // 
            // cmdSourceBillNo1
            // 
            this.cmdSourceBillNo1.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo1.Image")));
            this.cmdSourceBillNo1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo1.Location = new System.Drawing.Point(893, 174);
            this.cmdSourceBillNo1.Name = "cmdSourceBillNo1";
            this.cmdSourceBillNo1.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo1.TabIndex = 219;
            this.cmdSourceBillNo1.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo1.Click += new System.EventHandler(this.cmdSourceBillNo1_Click);
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox1.Location = new System.Drawing.Point(786, 173);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(107, 21);
            this.textBox1.TabIndex = 218;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(712, 176);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 217;
            this.label39.Text = "选 配 件";
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(669, 174);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 216;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox2.Location = new System.Drawing.Point(562, 173);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(107, 21);
            this.textBox2.TabIndex = 215;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(488, 176);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 214;
            this.label38.Text = "选 材 料";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHArkModel);
            this.groupBox1.Controls.Add(this.txtHExportRemark2);
            this.groupBox1.Controls.Add(this.label89);
            this.groupBox1.Controls.Add(this.txtHExportRemark1);
            this.groupBox1.Controls.Add(this.label87);
            this.groupBox1.Controls.Add(this.txtHArkQty);
            this.groupBox1.Controls.Add(this.label85);
            this.groupBox1.Controls.Add(this.txtHSumMoney);
            this.groupBox1.Controls.Add(this.label83);
            this.groupBox1.Controls.Add(this.label54);
            this.groupBox1.Controls.Add(this.label53);
            this.groupBox1.Controls.Add(this.txtHFileMoney);
            this.groupBox1.Controls.Add(this.txtHORC);
            this.groupBox1.Controls.Add(this.txtHTrailerMoney);
            this.groupBox1.Controls.Add(this.txtHExportOtherMoney);
            this.groupBox1.Controls.Add(this.label55);
            this.groupBox1.Controls.Add(this.label66);
            this.groupBox1.Controls.Add(this.textBox55);
            this.groupBox1.Controls.Add(this.txtHSurrogateMoney);
            this.groupBox1.Controls.Add(this.txtHCarryBillMoney);
            this.groupBox1.Controls.Add(this.txtHProduceAreaCard);
            this.groupBox1.Controls.Add(this.label57);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.label64);
            this.groupBox1.Controls.Add(this.txtHApplyMoney);
            this.groupBox1.Controls.Add(this.txtHPackMoney);
            this.groupBox1.Controls.Add(this.txtHBuildMoney);
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Location = new System.Drawing.Point(9, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(917, 99);
            this.groupBox1.TabIndex = 213;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "外    销";
            // 
            // txtHArkModel
            // 
            this.txtHArkModel.BackColor = System.Drawing.SystemColors.Window;
            this.txtHArkModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHArkModel.Location = new System.Drawing.Point(553, 79);
            this.txtHArkModel.Name = "txtHArkModel";
            this.txtHArkModel.Size = new System.Drawing.Size(130, 21);
            this.txtHArkModel.TabIndex = 331;
            this.txtHArkModel.Tag = "0";
            // 
            // txtHExportRemark2
            // 
            this.txtHExportRemark2.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExportRemark2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExportRemark2.Location = new System.Drawing.Point(332, 79);
            this.txtHExportRemark2.Name = "txtHExportRemark2";
            this.txtHExportRemark2.Size = new System.Drawing.Size(130, 21);
            this.txtHExportRemark2.TabIndex = 327;
            this.txtHExportRemark2.Tag = "0";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.Location = new System.Drawing.Point(479, 82);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(53, 12);
            this.label89.TabIndex = 330;
            this.label89.Text = "柜    型";
            // 
            // txtHExportRemark1
            // 
            this.txtHExportRemark1.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExportRemark1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExportRemark1.Location = new System.Drawing.Point(98, 79);
            this.txtHExportRemark1.Name = "txtHExportRemark1";
            this.txtHExportRemark1.Size = new System.Drawing.Size(130, 21);
            this.txtHExportRemark1.TabIndex = 323;
            this.txtHExportRemark1.Tag = "0";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.ForeColor = System.Drawing.Color.Black;
            this.label87.Location = new System.Drawing.Point(258, 82);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(59, 12);
            this.label87.TabIndex = 326;
            this.label87.Text = "外销备注2";
            // 
            // txtHArkQty
            // 
            this.txtHArkQty.BackColor = System.Drawing.SystemColors.Window;
            this.txtHArkQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHArkQty.Location = new System.Drawing.Point(777, 56);
            this.txtHArkQty.Name = "txtHArkQty";
            this.txtHArkQty.Size = new System.Drawing.Size(130, 21);
            this.txtHArkQty.TabIndex = 319;
            this.txtHArkQty.Tag = "0";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.Location = new System.Drawing.Point(24, 82);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(59, 12);
            this.label85.TabIndex = 322;
            this.label85.Text = "外销备注1";
            // 
            // txtHSumMoney
            // 
            this.txtHSumMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSumMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSumMoney.Location = new System.Drawing.Point(553, 56);
            this.txtHSumMoney.Name = "txtHSumMoney";
            this.txtHSumMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHSumMoney.TabIndex = 316;
            this.txtHSumMoney.Tag = "0";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(703, 59);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(53, 12);
            this.label83.TabIndex = 318;
            this.label83.Text = "柜    数";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(33, 38);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 12);
            this.label54.TabIndex = 289;
            this.label54.Text = "O R C";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Location = new System.Drawing.Point(703, 17);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(53, 12);
            this.label53.TabIndex = 286;
            this.label53.Text = "文 件 费";
            // 
            // txtHFileMoney
            // 
            this.txtHFileMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHFileMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFileMoney.Location = new System.Drawing.Point(777, 14);
            this.txtHFileMoney.Name = "txtHFileMoney";
            this.txtHFileMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHFileMoney.TabIndex = 287;
            this.txtHFileMoney.Tag = "0";
            // 
            // txtHORC
            // 
            this.txtHORC.BackColor = System.Drawing.SystemColors.Window;
            this.txtHORC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHORC.Location = new System.Drawing.Point(98, 35);
            this.txtHORC.Name = "txtHORC";
            this.txtHORC.Size = new System.Drawing.Size(130, 21);
            this.txtHORC.TabIndex = 291;
            this.txtHORC.Tag = "0";
            // 
            // txtHTrailerMoney
            // 
            this.txtHTrailerMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHTrailerMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHTrailerMoney.Location = new System.Drawing.Point(553, 14);
            this.txtHTrailerMoney.Name = "txtHTrailerMoney";
            this.txtHTrailerMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHTrailerMoney.TabIndex = 284;
            this.txtHTrailerMoney.Tag = "0";
            // 
            // txtHExportOtherMoney
            // 
            this.txtHExportOtherMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExportOtherMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExportOtherMoney.Location = new System.Drawing.Point(332, 56);
            this.txtHExportOtherMoney.Name = "txtHExportOtherMoney";
            this.txtHExportOtherMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHExportOtherMoney.TabIndex = 312;
            this.txtHExportOtherMoney.Tag = "0";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(33, 38);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 12);
            this.label55.TabIndex = 290;
            this.label55.Text = "O R C";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(479, 59);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(53, 12);
            this.label66.TabIndex = 313;
            this.label66.Text = "合    计";
            // 
            // textBox55
            // 
            this.textBox55.BackColor = System.Drawing.SystemColors.Window;
            this.textBox55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox55.Location = new System.Drawing.Point(98, 35);
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(130, 21);
            this.textBox55.TabIndex = 292;
            this.textBox55.Tag = "0";
            // 
            // txtHSurrogateMoney
            // 
            this.txtHSurrogateMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSurrogateMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSurrogateMoney.Location = new System.Drawing.Point(332, 35);
            this.txtHSurrogateMoney.Name = "txtHSurrogateMoney";
            this.txtHSurrogateMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHSurrogateMoney.TabIndex = 295;
            this.txtHSurrogateMoney.Tag = "0";
            // 
            // txtHCarryBillMoney
            // 
            this.txtHCarryBillMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCarryBillMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCarryBillMoney.Location = new System.Drawing.Point(332, 14);
            this.txtHCarryBillMoney.Name = "txtHCarryBillMoney";
            this.txtHCarryBillMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHCarryBillMoney.TabIndex = 280;
            this.txtHCarryBillMoney.Tag = "0";
            // 
            // txtHProduceAreaCard
            // 
            this.txtHProduceAreaCard.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProduceAreaCard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProduceAreaCard.Location = new System.Drawing.Point(98, 56);
            this.txtHProduceAreaCard.Name = "txtHProduceAreaCard";
            this.txtHProduceAreaCard.Size = new System.Drawing.Size(130, 21);
            this.txtHProduceAreaCard.TabIndex = 307;
            this.txtHProduceAreaCard.Tag = "0";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(258, 38);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(53, 12);
            this.label57.TabIndex = 294;
            this.label57.Text = "代 理 费";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(479, 17);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 282;
            this.label40.Text = "拖 车 费";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(249, 59);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(77, 12);
            this.label64.TabIndex = 309;
            this.label64.Text = "外销其他费用";
            // 
            // txtHApplyMoney
            // 
            this.txtHApplyMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHApplyMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHApplyMoney.Location = new System.Drawing.Point(553, 35);
            this.txtHApplyMoney.Name = "txtHApplyMoney";
            this.txtHApplyMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHApplyMoney.TabIndex = 300;
            this.txtHApplyMoney.Tag = "0";
            // 
            // txtHPackMoney
            // 
            this.txtHPackMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHPackMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPackMoney.Location = new System.Drawing.Point(98, 14);
            this.txtHPackMoney.Name = "txtHPackMoney";
            this.txtHPackMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHPackMoney.TabIndex = 275;
            this.txtHPackMoney.Tag = "0";
            // 
            // txtHBuildMoney
            // 
            this.txtHBuildMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHBuildMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBuildMoney.Location = new System.Drawing.Point(805, 35);
            this.txtHBuildMoney.Name = "txtHBuildMoney";
            this.txtHBuildMoney.Size = new System.Drawing.Size(102, 21);
            this.txtHBuildMoney.TabIndex = 303;
            this.txtHBuildMoney.Tag = "0";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Location = new System.Drawing.Point(479, 38);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 298;
            this.label59.Text = "报 关 费";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(258, 17);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 277;
            this.label42.Text = "提 单 费";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(24, 59);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(53, 12);
            this.label62.TabIndex = 305;
            this.label62.Text = "产 地 证";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(682, 38);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(125, 12);
            this.label61.TabIndex = 301;
            this.label61.Text = "港口建设、保安、打单";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(24, 17);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 274;
            this.label44.Text = "包 装 费";
            // 
            // txtHOtherMoney
            // 
            this.txtHOtherMoney.BackColor = System.Drawing.SystemColors.Window;
            this.txtHOtherMoney.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHOtherMoney.Location = new System.Drawing.Point(341, 170);
            this.txtHOtherMoney.Name = "txtHOtherMoney";
            this.txtHOtherMoney.Size = new System.Drawing.Size(130, 21);
            this.txtHOtherMoney.TabIndex = 212;
            this.txtHOtherMoney.Tag = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(258, 173);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 211;
            this.label37.Text = "内销其他费用";
            // 
            // txtHSellBonus
            // 
            this.txtHSellBonus.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSellBonus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSellBonus.Location = new System.Drawing.Point(107, 170);
            this.txtHSellBonus.Name = "txtHSellBonus";
            this.txtHSellBonus.Size = new System.Drawing.Size(130, 21);
            this.txtHSellBonus.TabIndex = 210;
            this.txtHSellBonus.Tag = "0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(33, 173);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 209;
            this.label36.Text = "提    成";
            // 
            // txtHCommision
            // 
            this.txtHCommision.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCommision.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCommision.Location = new System.Drawing.Point(786, 151);
            this.txtHCommision.Name = "txtHCommision";
            this.txtHCommision.Size = new System.Drawing.Size(130, 21);
            this.txtHCommision.TabIndex = 208;
            this.txtHCommision.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(712, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 207;
            this.label1.Text = "佣    金";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(258, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 205;
            this.label10.Text = "销售方式代码";
            // 
            // txtHSellSNumber
            // 
            this.txtHSellSNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSellSNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHSellSNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSellSNumber.Location = new System.Drawing.Point(341, 149);
            this.txtHSellSNumber.Name = "txtHSellSNumber";
            this.txtHSellSNumber.ReadOnly = true;
            this.txtHSellSNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHSellSNumber.TabIndex = 206;
            this.txtHSellSNumber.Tag = "0";
            // 
            // cmdHSellSID
            // 
            this.cmdHSellSID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSellSID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSellSID.Image")));
            this.cmdHSellSID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSellSID.Location = new System.Drawing.Point(214, 147);
            this.cmdHSellSID.Name = "cmdHSellSID";
            this.cmdHSellSID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSellSID.TabIndex = 204;
            this.cmdHSellSID.UseVisualStyleBackColor = false;
            this.cmdHSellSID.Click += new System.EventHandler(this.cmdHSellSID_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(33, 151);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 202;
            this.label35.Text = "销售方式";
            // 
            // txtHSellSID
            // 
            this.txtHSellSID.BackColor = System.Drawing.Color.Beige;
            this.txtHSellSID.ForeColor = System.Drawing.Color.Blue;
            this.txtHSellSID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSellSID.Location = new System.Drawing.Point(107, 148);
            this.txtHSellSID.Name = "txtHSellSID";
            this.txtHSellSID.Size = new System.Drawing.Size(108, 21);
            this.txtHSellSID.TabIndex = 203;
            this.txtHSellSID.Tag = "0";
            this.txtHSellSID.TextChanged += new System.EventHandler(this.txtHSellSID_TextChanged);
            // 
            // txtHCondition
            // 
            this.txtHCondition.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCondition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCondition.Location = new System.Drawing.Point(107, 127);
            this.txtHCondition.Name = "txtHCondition";
            this.txtHCondition.Size = new System.Drawing.Size(584, 21);
            this.txtHCondition.TabIndex = 201;
            this.txtHCondition.Tag = "0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(33, 130);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 200;
            this.label34.Text = "付款条件";
            // 
            // txtHContractName
            // 
            this.txtHContractName.BackColor = System.Drawing.SystemColors.Window;
            this.txtHContractName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHContractName.Location = new System.Drawing.Point(786, 64);
            this.txtHContractName.Name = "txtHContractName";
            this.txtHContractName.Size = new System.Drawing.Size(130, 21);
            this.txtHContractName.TabIndex = 199;
            this.txtHContractName.Tag = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(712, 67);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 198;
            this.label33.Text = "合同名称";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(786, 41);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(130, 21);
            this.txtHInnerBillNo.TabIndex = 197;
            this.txtHInnerBillNo.Tag = "0";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(712, 45);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 196;
            this.label32.Text = "合同编号";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(703, 89);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 194;
            this.label28.Text = "负责人代码";
            // 
            // txtHMangerNumber
            // 
            this.txtHMangerNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHMangerNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHMangerNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMangerNumber.Location = new System.Drawing.Point(786, 86);
            this.txtHMangerNumber.Name = "txtHMangerNumber";
            this.txtHMangerNumber.ReadOnly = true;
            this.txtHMangerNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHMangerNumber.TabIndex = 195;
            this.txtHMangerNumber.Tag = "0";
            // 
            // cmdHMangerID
            // 
            this.cmdHMangerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMangerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMangerID.Image")));
            this.cmdHMangerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMangerID.Location = new System.Drawing.Point(669, 86);
            this.cmdHMangerID.Name = "cmdHMangerID";
            this.cmdHMangerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMangerID.TabIndex = 193;
            this.cmdHMangerID.UseVisualStyleBackColor = false;
            this.cmdHMangerID.Click += new System.EventHandler(this.cmdHMangerID_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(488, 90);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 191;
            this.label31.Text = "负 责 人";
            // 
            // txtHMangerID
            // 
            this.txtHMangerID.BackColor = System.Drawing.Color.Beige;
            this.txtHMangerID.ForeColor = System.Drawing.Color.Blue;
            this.txtHMangerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMangerID.Location = new System.Drawing.Point(562, 87);
            this.txtHMangerID.Name = "txtHMangerID";
            this.txtHMangerID.Size = new System.Drawing.Size(108, 21);
            this.txtHMangerID.TabIndex = 192;
            this.txtHMangerID.Tag = "0";
            this.txtHMangerID.TextChanged += new System.EventHandler(this.txtHMangerID_TextChanged);
            // 
            // txtHExRate
            // 
            this.txtHExRate.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExRate.ForeColor = System.Drawing.Color.Blue;
            this.txtHExRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExRate.Location = new System.Drawing.Point(562, 64);
            this.txtHExRate.Name = "txtHExRate";
            this.txtHExRate.ReadOnly = true;
            this.txtHExRate.Size = new System.Drawing.Size(130, 21);
            this.txtHExRate.TabIndex = 190;
            this.txtHExRate.Tag = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(488, 67);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 189;
            this.label26.Text = "汇    率";
            // 
            // cmbHQuotationStatus
            // 
            this.cmbHQuotationStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHQuotationStatus.FormattingEnabled = true;
            this.cmbHQuotationStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHQuotationStatus.Items.AddRange(new object[] {
            "已创建",
            "已发送",
            "已审阅",
            "已接受",
            "已拒绝"});
            this.cmbHQuotationStatus.Location = new System.Drawing.Point(786, 130);
            this.cmbHQuotationStatus.Name = "cmbHQuotationStatus";
            this.cmbHQuotationStatus.Size = new System.Drawing.Size(130, 20);
            this.cmbHQuotationStatus.TabIndex = 187;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(712, 133);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 186;
            this.label18.Text = "阶    段";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(266, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 182;
            this.label5.Text = "币别代码";
            // 
            // txtHCurNumber
            // 
            this.txtHCurNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCurNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHCurNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCurNumber.Location = new System.Drawing.Point(341, 64);
            this.txtHCurNumber.Name = "txtHCurNumber";
            this.txtHCurNumber.ReadOnly = true;
            this.txtHCurNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHCurNumber.TabIndex = 183;
            this.txtHCurNumber.Tag = "0";
            // 
            // cmdHCurID
            // 
            this.cmdHCurID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCurID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCurID.Image")));
            this.cmdHCurID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCurID.Location = new System.Drawing.Point(214, 62);
            this.cmdHCurID.Name = "cmdHCurID";
            this.cmdHCurID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCurID.TabIndex = 181;
            this.cmdHCurID.UseVisualStyleBackColor = false;
            this.cmdHCurID.Click += new System.EventHandler(this.cmdHCurID_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(33, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 179;
            this.label7.Text = "币    别";
            // 
            // txtHCurID
            // 
            this.txtHCurID.BackColor = System.Drawing.Color.Beige;
            this.txtHCurID.ForeColor = System.Drawing.Color.Blue;
            this.txtHCurID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCurID.Location = new System.Drawing.Point(107, 63);
            this.txtHCurID.Name = "txtHCurID";
            this.txtHCurID.Size = new System.Drawing.Size(108, 21);
            this.txtHCurID.TabIndex = 180;
            this.txtHCurID.Tag = "0";
            this.txtHCurID.TextChanged += new System.EventHandler(this.txtHCurID_TextChanged);
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(562, 109);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(354, 21);
            this.txtHExplanation.TabIndex = 176;
            this.txtHExplanation.Tag = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(488, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 175;
            this.label22.Text = "摘    要";
            // 
            // txtHCarriage
            // 
            this.txtHCarriage.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCarriage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCarriage.Location = new System.Drawing.Point(562, 151);
            this.txtHCarriage.Name = "txtHCarriage";
            this.txtHCarriage.Size = new System.Drawing.Size(130, 21);
            this.txtHCarriage.TabIndex = 174;
            this.txtHCarriage.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(488, 154);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 173;
            this.label3.Text = "运    费";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(266, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 171;
            this.label14.Text = "客户代码";
            // 
            // txtHCusNumber
            // 
            this.txtHCusNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHCusNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusNumber.Location = new System.Drawing.Point(341, 84);
            this.txtHCusNumber.Name = "txtHCusNumber";
            this.txtHCusNumber.ReadOnly = true;
            this.txtHCusNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHCusNumber.TabIndex = 172;
            this.txtHCusNumber.Tag = "0";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(214, 82);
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
            this.label16.Location = new System.Drawing.Point(33, 87);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 168;
            this.label16.Text = "客    户";
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.Color.Beige;
            this.txtHCusID.ForeColor = System.Drawing.Color.Blue;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(107, 84);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(108, 21);
            this.txtHCusID.TabIndex = 169;
            this.txtHCusID.Tag = "0";
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // cmdHLinkManID
            // 
            this.cmdHLinkManID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHLinkManID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHLinkManID.Image")));
            this.cmdHLinkManID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHLinkManID.Location = new System.Drawing.Point(669, 19);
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
            this.label12.Location = new System.Drawing.Point(487, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 165;
            this.label12.Text = "联 系 人";
            // 
            // txtHLinkManID
            // 
            this.txtHLinkManID.BackColor = System.Drawing.Color.Beige;
            this.txtHLinkManID.ForeColor = System.Drawing.Color.Blue;
            this.txtHLinkManID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkManID.Location = new System.Drawing.Point(561, 20);
            this.txtHLinkManID.Name = "txtHLinkManID";
            this.txtHLinkManID.Size = new System.Drawing.Size(108, 21);
            this.txtHLinkManID.TabIndex = 166;
            this.txtHLinkManID.Tag = "0";
            this.txtHLinkManID.TextChanged += new System.EventHandler(this.txtHLinkManID_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(266, 45);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 154;
            this.label29.Text = "部门代码";
            // 
            // txtHDeptNumber
            // 
            this.txtHDeptNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHDeptNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHDeptNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptNumber.Location = new System.Drawing.Point(341, 42);
            this.txtHDeptNumber.Name = "txtHDeptNumber";
            this.txtHDeptNumber.ReadOnly = true;
            this.txtHDeptNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHDeptNumber.TabIndex = 155;
            this.txtHDeptNumber.Tag = "0";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(214, 40);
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
            this.label30.Location = new System.Drawing.Point(33, 44);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 151;
            this.label30.Text = "部    门";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ForeColor = System.Drawing.Color.Blue;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(107, 41);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(108, 21);
            this.txtHDeptID.TabIndex = 152;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(258, 109);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 143;
            this.label24.Text = "业务员代码";
            // 
            // txtHEmpNumber
            // 
            this.txtHEmpNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHEmpNumber.ForeColor = System.Drawing.Color.Blue;
            this.txtHEmpNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpNumber.Location = new System.Drawing.Point(341, 106);
            this.txtHEmpNumber.Name = "txtHEmpNumber";
            this.txtHEmpNumber.ReadOnly = true;
            this.txtHEmpNumber.Size = new System.Drawing.Size(130, 21);
            this.txtHEmpNumber.TabIndex = 144;
            this.txtHEmpNumber.Tag = "0";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(214, 104);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 135;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHManager_Click);
            // 
            // dtpHQuotationDate
            // 
            this.dtpHQuotationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHQuotationDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHQuotationDate.Location = new System.Drawing.Point(562, 42);
            this.dtpHQuotationDate.Name = "dtpHQuotationDate";
            this.dtpHQuotationDate.Size = new System.Drawing.Size(130, 21);
            this.dtpHQuotationDate.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(488, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 131;
            this.label6.Text = "报价日期";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(107, 297);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(809, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(33, 300);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(341, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(130, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(266, 23);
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
            this.panel4.Size = new System.Drawing.Size(937, 26);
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
            this.panel2.Location = new System.Drawing.Point(41, 693);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 49);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 28);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 31);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 5);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 28);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 5);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 5);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 28);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 6);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 28);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 6);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 28);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 6);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 9);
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
            // Xs_SeQuotationBill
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
            this.Name = "Xs_SeQuotationBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Xs_SeQuotationBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Xs_SeQuotationBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Xs_SeQuotationBill_FormClosing);
            this.Resize += new System.EventHandler(this.Xs_SeQuotationBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }
      
    
    }
}
