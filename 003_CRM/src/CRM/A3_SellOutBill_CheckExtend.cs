/*
 * Runs the review countersign form for a single bill, keyed by the order number held in SeBillNo.
 * BillOld holds the record loaded from the database, while BillNew is rebuilt from the screen at
 * save time. BillStatus, either adding or operating, decides which toolbar buttons Sub_OperStatus
 * enables. A caller sets the public fields before the form shows; one timer tick after load then
 * reloads an existing bill or starts a new request prefilled from those fields. Approval, return
 * and delete go through BillOld after a Security_Log rights check, and failure text comes back
 * through the shared ClsPub.sExeReturnInfo. Other toolbar buttons open the linked sales order or
 * extract and open stored attachments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace CRM
{
    public partial class A3_SellOutBill_CheckExtend : Form
    {
        /// <summary>
        /// Module code kept as a fixed string; nothing in this form reads it.
        /// </summary>
        public string ModName = "4510";
        /// <summary>
        /// Copied into the window title and the caption label by the Load handler.
        /// </summary>
        public string ModCaption = "发货评审会签表";
        /// <summary>
        /// Key for every database call by number: ShowBill, CheckBill and CloseBill receive it.
        /// Save and the record-moving methods overwrite it with the bill number they reach.
        /// </summary>
        public string SeBillNo = "";     //外调订单号
        /// <summary>
        /// Shown in the read-only inner number box by both display paths. It is never read back
        /// from the loaded record, so it must be set by the caller.
        /// </summary>
        public string sHInnerBillNo="";  //内部编号;
        /// <summary>
        /// Customer code used only by Sub_ShowBillByID to look up the number and name for a new
        /// request.
        /// </summary>
        public string HCusNumber="" ;  //客户代码;
        public string HCommDate = "";  //审核要求回复日期
        /// <summary>
        /// Set true after each successful save, approval, return or delete, so an opener can tell
        /// that the data changed.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Read by the timer tick to choose between reloading an existing bill (operating) and
        /// starting a new one (any other value).
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;            // 单据状态
        public long KeyID;                                // 单据ID                 
        public bool grdStatus;							  // 是否保存列位置和宽度                     
        /// <summary>
        /// Rebuilt from the screen fields at every save; its AddBill does the write.
        /// </summary>
        public DAL.ClsA3_SellOutBill_CheckExtend_Ctl BillNew = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
        /// <summary>
        /// The bill currently shown; its omodel.HItemID and HStatus drive delete, approval and
        /// restore.
        /// </summary>
        public DAL.ClsA3_SellOutBill_CheckExtend_Ctl BillOld = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
        /// <summary>
        /// Holds the sales order form last opened by the order button.
        /// </summary>
        public A3_SeOrderBill oFrm;
        public const string ModRightName = "A3_SellOutBill_CheckExtend";
        public const string ModRightNameEdit = "A3_SellOutBill_CheckExtend_Edit";
        public const string ModRightNameCheck = "A3_SellOutBill_CheckExtend_Check";
        public const string ModRightNameClose = "A3_SellOutBill_CheckExtend_Close";
        public const string ModRightNameDelete = "A3_SellOutBill_CheckExtend_Delete";
        public A3_SellOutBill_CheckExtend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 清除界面
        /// </summary>
        public void Sub_ClearBill()
        {
            // Only direct children of gbUp are visited, so the text boxes inside the two approval
            // group boxes are not reset here. Each case matches the exact runtime type name, so a
            // subclass of TextBox would be skipped.
            foreach (Control kj in this.gbUp.Controls)
            {
                switch (kj.GetType().Name)
                {
                    case "ListBox":
                        ((ListBox)kj).Items.Clear();
                        break;
                    case "CheckBox":
                        ((CheckBox)kj).Checked = false;
                        break;
                    // Index 0 selects the first receive status item; this needs the combo to have
                    // at least one item, and the designer gives it two.
                    case "ComboBox":
                        ((ComboBox)kj).SelectedIndex = 0;
                        break;
                    case "TextBox":
                        ((TextBox)kj).Text = "";
                        break;
                    case "DateTimePicker":
                        ((DateTimePicker)kj).Value = System.DateTime.Today;
                        break;
                }
            }
            // The audit labels in the bottom panel are reset, with the maker set to the current
            // user.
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
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            // Returns silently when the edit right check fails; otherwise the screen switches to
            // operating mode and the current user is recorded as updater.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            this.Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            // On a confirmed delete, the form moves to a neighbouring bill. It tries the next one
            // first, then the previous one, and clears the form if neither exists.
            if ((MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                // The record is deleted by its item id, not by its bill number.
                if (!this.BillOld.DeleteBill(this.BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                this.BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh control object is used so that a zero HItemID afterwards means no
                // neighbour could be loaded. Sub_Next and Sub_Prev still search from the deleted
                // number, which remains in txtHBillNo.
                this.BillOld = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
                this.Sub_Next();
                if (this.BillOld.omodel.HItemID == 0)
                {
                    this.Sub_Prev();
                }
                if (this.BillOld.omodel.HItemID == 0)
                {
                    this.Sub_ClearBill();
                }
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
                this.Sub_OperStatus();
            }
        }
   
        private void bclk_Click(object sender, EventArgs e)
        {
            
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// 放弃编辑单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Asks only while a bill is being added or edited; Sub_First then replaces the screen
            // with a new blank bill.
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billAdding) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billOperating))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        private void A3_SellOutBill_CheckExtend_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray underline one pixel wide beneath the close-person and close-date labels
            // on the bottom panel. The drawing is redone on every form paint.
            Graphics g = this.panel2.CreateGraphics();

            Pen P = new Pen(Color.Gray);
            P.Width = 1f;
            for (int i = 0; i <= 1; i++)
            {
                switch (i)
                {
                    case 0:
                        g.DrawLine(P, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
                        break;
                    case 1:
                        g.DrawLine(P, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
                        break;
                }
            }
        }
        private void Sub_ControlLocation()
        {
         
        }

        /// <summary>
        /// Only the titles are set here; loading the data waits for the first timer tick.
        /// </summary>
        private void A3_SellOutBill_CheckExtend_Load(object sender, EventArgs e)
        {
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
      
        }

        #region 移动
        /// <summary>
        /// 第一单
        /// </summary>
        private void Sub_First()
        {
            // The operating status set here is replaced right away, because Sub_AddBill switches
            // to adding and clears the form. So this command starts a blank bill and does not load
            // one.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            BillOld = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
            Sub_AddBill();
        }
        /// <summary>
        /// 上一单
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            // The search starts from the bill number on screen, and the displayed bill changes
            // only if a previous one was found.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.SeBillNo = BillOld.omodel.HBillNo;
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// 下一单
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            // Same as Sub_Prev, but it moves forward from the number in txtHBillNo.
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.SeBillNo = BillOld.omodel.HBillNo;
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// 最后一单
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            // A fresh control object is used before asking for the last bill, so no state from the
            // previous bill carries over.
            BillOld = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.SeBillNo = BillOld.omodel.HBillNo;
                this.Sub_ShowBill();
            }
        }
        #endregion


        #region 操作
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            DateTime dCheckDate;
            string sCheckNote;
            string gHDateBack;
            string sReturnInfo = "";
            // The stored status picks whose opinion goes with the approval. At 2 (the value every
            // save writes), the finance note is sent; at 3, the general manager note; at 99,
            // approval is refused as already final; any other status sends an empty note.
            if (this.BillOld.omodel.HStatus == 2)
            {
                dCheckDate = DateTime.Today;
                sCheckNote = this.txtHAccManagerNote.Text.Trim();
                gHDateBack = "";
            }
            else if (this.BillOld.omodel.HStatus == 3)
            {
                dCheckDate = DateTime.Today;
                sCheckNote = this.txtHLstManagerNote.Text.Trim();
                gHDateBack = "";
            }
            else if (BillOld.omodel.HStatus == 99)
            {
                MessageBox.Show("单据已经终审！", "提示");
                return;
            }
            else
            {
                dCheckDate = DateTime.Today;
                sCheckNote = "";
                gHDateBack = "";
            }

            // Approval is looked up by SeBillNo. The check date is always today, and the date-back
            // argument is always empty.
            if (BillOld.CheckBill(SeBillNo, dCheckDate, gHDateBack, sCheckNote, ref sReturnInfo))
            {
                // After success, the bill is reloaded so the new status and approval fields
                // appear. The message shown is the result text returned by CheckBill.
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
        /// 弃审
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Approving, undoing approval, returning, restoring and voiding check the matching
            // right through Security_Log before acting.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            // Undoes approval by item id, then clears the checker labels on screen and refreshes
            // the buttons.
            if (BillOld.AbandonCheck(BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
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
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            // This is the action behind the return button. On success the current user is placed
            // in the close-person label, which makes Sub_OperStatus lock the approval buttons and
            // show the closed picture.
            if (BillOld.CloseBill(this.SeBillNo, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true,Pub_Class.ClsPub.CurUserName))
            {return;}
            // Restores a returned bill by item id. Clearing the close-person label lets
            // Sub_OperStatus unlock the buttons again.
            if (BillOld.CancelClose(BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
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
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {return;}
            // Voids by item id and records the current user in the hidden void-person label.
            if (BillOld.Cancelltion(BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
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
        /// 作废取消
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            // Reverses a void; on failure it shows the same void-failure wording as
            // Sub_Cancelltion.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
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
        #endregion
        /// <summary>
        /// These click handlers forward one-to-one to the bill operations above.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.Sub_AddBill();
        }
        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }
        private void sc_Click(object sender, EventArgs e)
        {
            
            this.Sub_DeleteBill();
        }
        private void bc_Click(object sender, EventArgs e)
        {
            
            this.Sub_SaveBill();
        }
        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }
        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }
        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }
        private void hf_Click(object sender, EventArgs e)
        {
            
            this.Sub_Cancel();
        }
        private void zf_Click(object sender, EventArgs e)
        {
            
            this.Sub_Cancelltion();
        }
        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }
        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }
        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }
        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }
        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void A3_SellOutBill_CheckExtend_Resize(object sender, EventArgs e)
        {
            Sub_ControlLocation();
        }

        #region 自定义方法
        /// <summary>
        /// The whole header group box is enabled or disabled as one unit; individual controls keep
        /// their own Enabled and ReadOnly settings.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
            }
            else
            {
                this.gbUp.Enabled = false;
            }
        }
        private void Sub_CopyBill()
        {
            // The screen values are kept and a new bill number is generated, so saving afterwards
            // writes a copy under that number. Only the audit labels are reset.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billAdding;
            this.Sub_OperStatus();
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // Formats the server date with GetServerDate(-1), the same call Sub_ShowBillByID uses
            // for the request date.
            this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }
        #endregion
        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }
        /// <summary>
        /// Turning the timer off first makes this a one-time deferred load. It runs after the
        /// caller has set BillStatus, SeBillNo and the other public fields.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billOperating)
            {
                this.Sub_ShowBill();
            }
            else
            {
                // A new request starts blank, and then the order number, inner number, customer
                // and requester from the caller are filled in.
                this.Sub_AddBill();
                this.Sub_ShowBillByID();
            }
        }
        private void A3_SellOutBill_CheckExtend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves the form in adding status once it closes.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billAdding;
        }
        /// <summary>
        /// 新增单据
        /// </summary>
        private void Sub_AddBill()
        {
            // Both control objects are replaced so that no item id from a previous bill can leak
            // into the new save.
            this.BillNew = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
            this.BillOld = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billAdding;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            // A new bill number is generated from the bill type, although Sub_ShowBillByID
            // overwrites it with SeBillNo when one is given.
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        //菜单按钮状态
        public void Sub_OperStatus()
        {
            // Only adding and operating have cases; any other status leaves the toolbar as it was.
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.billAdding:
                    // While adding, only save and exit are usable, because approval needs a stored
                    // bill.
                    this.yl.Enabled = false;
                    this.bc.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                  
                    this.grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.billOperating:
                    // While operating, save is off and approve, undo and return are on, unless the
                    // bill has been returned.
                    this.yl.Enabled = false;
                    this.bc.Enabled = false;
                    this.sh.Enabled = true;
                    this.qsh.Enabled = true;
                    this.gb.Enabled = true;
                    
                    this.Sub_LrtextStatus(true);
                   
                    
                    this.grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    // A non-empty close-person label, filled from HBacker on load or set after a
                    // return, marks the bill as returned. That disables every action button and
                    // shows Closed.jpg from the application folder.
                    if (this.txtHCloseMan.Text.Trim() != "")
                    {
                        
                        this.sh.Enabled = false;
                        this.bc.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        pic1.Visible = true;
                   
                        pic1.Image = Image.FromFile((Pub_Class.ClsPub.AppPath + @"/Pic/Closed.jpg"));
                    }
                    break;
            }
        }

        public void Sub_ShowBill()
        {
            
            DAL.ClsA3_Customer_View CustomerOld = new DAL.ClsA3_Customer_View();

            // If the load fails, the message is shown and the screen is left unchanged, because
            // clearing happens only after a successful load.
            if (!this.BillOld.ShowBill(this.SeBillNo, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
               
            this.Sub_ClearBill();

            // The customer number and name come from the customer lookup, not from the bill; an
            // unknown code blanks both.
            if (CustomerOld.GetInfoByNumber(BillOld.omodel.HCusNumber))
            {
                this.txtHCusNumber.Text = CustomerOld.omodel.HNumber;
                this.txtHCusName.Text = CustomerOld.omodel.HName;
            }
            else
            {
                this.txtHCusNumber.Text = "";
                this.txtHCusName.Text = "";
            }
            
            this.txtHBillNo.Text = this.BillOld.omodel.HBillNo;
            this.txtHRequester.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HRequester);
            // A stored date before 1950-01-01 is shown as empty. For example, an unset date that
            // converts to an early default shows a blank box instead of that value.
            if (Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.isStr(BillOld.omodel.HRequesterDate)) < Pub_Class.ClsPub.isDate("1950-01-01"))
            { this.txtHRequestDate.Text = ""; }
            else { this.txtHRequestDate.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HRequesterDate); }
            this.txtHRequestNote.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HRequesterNote);

            this.txtHAccManager.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HAccManager);
            if (Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.isStr(BillOld.omodel.HAccManagerDate)) < Pub_Class.ClsPub.isDate("1950-01-01"))
            { this.txtHAccManagerDate.Text = ""; }
            else { this.txtHAccManagerDate.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HAccManagerDate); }
            this.txtHAccManagerNote.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HAccManagerNote);

            this.txtHLstManager.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HLstManager);
            if (Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.isStr(BillOld.omodel.HLstManagerDate)) < Pub_Class.ClsPub.isDate("1950-01-01"))
            { this.txtHLstManagerDate.Text = ""; }
            else { this.txtHLstManagerDate.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HLstManagerDate); }
            this.txtHLstManagerNote.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HLstManagerNote);

            // Setting Text on the drop-down-list combo selects the matching item, either 全款 or
            // 未收全款.
            this.cmbHReceiveStatus.Text = Pub_Class.ClsPub.isStr(BillOld.omodel.HReceiveStatus); 
            this.txtHInnerBillNo.Text = this.sHInnerBillNo;
            // The return person and date are mapped into the close labels, which Sub_OperStatus
            // checks at the end of this method.
            this.txtHCloseMan.Text = this.BillOld.omodel.HBacker;
            if (this.BillOld.omodel.HBackDate > Pub_Class.ClsPub.isDate("1950-01-01"))
            {
                this.txtHCloseDate.Text = this.BillOld.omodel.HBackDate.ToShortDateString();
            }

            this.dd.Enabled = true;
            this.Sub_OperStatus();
        }
        public void Sub_ShowBillByID()
        {
           
            // Nothing is filled in without an order number from the caller.
            if (this.SeBillNo == "")  return;
   
            DAL.ClsA3_Customer_View CustomerOld = new DAL.ClsA3_Customer_View();
            
            if (CustomerOld.GetInfoByNumber(HCusNumber))
            {
                this.txtHCusNumber.Text = CustomerOld.omodel.HNumber;
                this.txtHCusName.Text = CustomerOld.omodel.HName;
            }
            else
            {
                this.txtHCusNumber.Text = "";
                this.txtHCusName.Text = "";
            }
           
            this.txtHBillNo.Text = this.SeBillNo;
            this.txtHInnerBillNo.Text = this.sHInnerBillNo;
            this.txtHRequester.Text = Pub_Class.ClsPub.CurUserName;
            // The request date is taken from the server rather than the local clock.
            this.txtHRequestDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            this.Sub_OperStatus();
        }
        /// <summary>
        /// 允许保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            return true;
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            this.txtHBillNo.Focus();
            this.BillNew = new DAL.ClsA3_SellOutBill_CheckExtend_Ctl();
            if (!Sub_AllowSave()) return false;

            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billOperating)
            {
                // When editing, the existing item id and bill number carry over into the new
                // object, so AddBill gets the key of the shown record.
                this.BillNew.omodel.HItemID = this.BillOld.omodel.HItemID;
                this.SeBillNo = this.BillOld.omodel.HBillNo;
            }
            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HCusNumber = this.txtHCusNumber.Text;
            this.BillNew.omodel.HReceiveStatus = this.cmbHReceiveStatus.Text;
            this.BillNew.omodel.HReceiveType = this.txtHReceiveType.Text;
            // The amount text is converted to a number by ClsPub.isDoule before it is stored.
            this.BillNew.omodel.HReceiveMoney = Pub_Class.ClsPub.isDoule(this.txtHReceiveMoney.Text);
            this.BillNew.omodel.HRequester = this.txtHRequester.Text;
            this.BillNew.omodel.HRequesterDate = this.txtHRequestDate.Text;
            this.BillNew.omodel.HRequesterNote = this.txtHRequestNote.Text;
            // Each save sets status 2, which is the stage where Sub_CheckBill next sends the
            // finance note.
            this.BillNew.omodel.HStatus = 2;

            
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billAdding)
            {
                // Both branches call AddBill; the operating branch differs only in the item id
                // copied in above.
                if ((!(this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo))))
                {
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return false;

                }
                
            }
            else
            {
                if (!(this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo)))
                {
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return false;

                }
            }
            this.BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");

            // A new bill is reloaded by number while still in adding status, and then switched to
            // operating. The final Sub_OperStatus call then applies the operating button rules.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billAdding)
            {
                    this.SeBillNo = BillNew.omodel.HBillNo;
                this.Sub_ShowBill();
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
            }
            else
            {
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billOperating)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billOperating;
                }                
            }
            this.Sub_OperStatus();
            return true;
        }

     
        private void initGrid()
        {
        }

        private void dd_Click(object sender, EventArgs e)
        {
            string sBillNo = "";
            // The review bill number is also used as the sales order number to look up.
            sBillNo = this.txtHBillNo.Text;
            if (sBillNo == "") { return; }

            DAL.ClsA3_SeOrderBill vSeOrderOld = new DAL.ClsA3_SeOrderBill();


            // The order loads into a separate DAL object and is shown modally in view mode; the
            // call returns once the order form closes.
            if (vSeOrderOld.ShowBill(sBillNo, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                oFrm = new A3_SeOrderBill();
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.billView;
                oFrm.BillOld = vSeOrderOld;
                oFrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            vSeOrderOld = null;
        }

        private void ht_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN vCN = new SQLHelper.ClsCN();

            string sBillNo = "";
            sBillNo = this.txtHBillNo.Text;
            if (sBillNo == "")
            { return; }

            BLL.ClsXt_FileCtrl vheaderOld = new BLL.ClsXt_FileCtrl();
            // Looks up the attachment record by bill number and type code "10". It extracts the
            // stored file into the folder "a" under AppPath and opens it only if extraction
            // succeeds.
            if (vheaderOld.ShowBill(sBillNo, "10", ref Pub_Class.ClsPub.sExeReturnInfo, vCN))
            {
                if (vheaderOld.CompressBackFile(Pub_Class.ClsPub.AppPath + @"\a", vheaderOld.HBillNo, "10", vCN))
                {
                    this.ShowFile(vheaderOld.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            vheaderOld = null;
        }

        private void db_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN vCN = new SQLHelper.ClsCN();

            string sBillNo = "";
            sBillNo = this.txtHBillNo.Text;
            if (sBillNo == "")
            { return; }

            BLL.ClsXt_FileCtrl vheaderOld = new BLL.ClsXt_FileCtrl();
            // Same flow as the contract button, using type code "20".
            if (vheaderOld.ShowBill(sBillNo, "20", ref Pub_Class.ClsPub.sExeReturnInfo, vCN))
            {
                if (vheaderOld.CompressBackFile(Pub_Class.ClsPub.AppPath + @"\a", vheaderOld.HBillNo, "20", vCN))
                {
                    this.ShowFile(vheaderOld.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            vheaderOld = null;
        }
        private void ShowFile(string FileName)
        {
            string filePath = "";
            // The name must match the file extracted into AppPath\a by CompressBackFile.
            filePath = Pub_Class.ClsPub.AppPath + @"\a\" + FileName;
            System.Diagnostics.Process pro = new System.Diagnostics.Process();
            // The process is started on the file path itself, so the system decides which program
            // opens the document.
            pro.StartInfo.FileName = filePath;
            pro.Start();
        }

        private void xq_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN vCN = new SQLHelper.ClsCN();

            string sBillNo = "";
            sBillNo = this.txtHBillNo.Text;
            if (sBillNo == "")
            { return; }

            BLL.ClsXt_FileCtrl vheaderOld = new BLL.ClsXt_FileCtrl();
            // Same attachment flow as the contract button, using type code "30".
            if (vheaderOld.ShowBill(sBillNo, "30", ref Pub_Class.ClsPub.sExeReturnInfo, vCN))
            {
                if (vheaderOld.CompressBackFile(Pub_Class.ClsPub.AppPath + @"\a", vheaderOld.HBillNo, "30", vCN))
                {
                    this.ShowFile(vheaderOld.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            vheaderOld = null;
        }

        private void jg2_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN vCN = new SQLHelper.ClsCN();

            string sBillNo = "";
            sBillNo = this.txtHBillNo.Text;
            if (sBillNo == "")
            { return; }

            BLL.ClsXt_FileCtrl vheaderOld = new BLL.ClsXt_FileCtrl();
            // Same attachment flow as the contract button, using type code "40".
            if (vheaderOld.ShowBill(sBillNo, "40", ref Pub_Class.ClsPub.sExeReturnInfo, vCN))
            {
                if (vheaderOld.CompressBackFile(Pub_Class.ClsPub.AppPath + @"\a", vheaderOld.HBillNo, "40", vCN))
                {
                    this.ShowFile(vheaderOld.HFileName);
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            vheaderOld = null;
        }
    }
}
