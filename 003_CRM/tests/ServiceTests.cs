/*
 * Drives the CRM service and complaint bills end to end through their own event handlers. Each
 * test opens a form, fills its header by picking from selection dialogs or typing, and calls the
 * save handler. It then reloads the stored bill through its DAL class and reopens it in a viewing
 * state to check, uncheck, close or edit it. Open builds either a fresh form from the main window
 * by caption or a form around a loaded bill. Run and Pick wrap each handler call in StandIn.Modal,
 * and the list it returns is compared with expected prompt texts. ClsPub.CurUserName is shared
 * state that decides who saves and checks, and some tests switch it and switch it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Complaint and service bills, each driven through its own handlers on the stand-in.</summary>
    public class ServiceTests
    {
        /// <summary>A new bill from the main window, or a loaded one shown the way its openers show it.</summary>
        static T Open<T>(string caption, Action<T> show = null) where T : Form, new()
        {
            // Runs first on both paths, before any form or main window is created.
            StandIn.Use();
            // The user is set before the form exists, so anything done while building it sees
            // admin.
            ClsPub.CurUserName = "admin";
            T form;
            // Without a show callback the form is a new bill opened by caption from the main
            // window. The cast assumes the caption maps to a form of type T, and a wrong caption
            // fails with an InvalidCastException.
            if (show == null)
                form = (T)new MainWindow().Open(caption);
            else
            {
                // With a callback, the bill and status are set on a bare form before StandIn.Load,
                // so loading already sees BillOld and BillStatus. Callers pass a null caption on
                // this path.
                form = new T();
                show(form);
                StandIn.Load(form);
            }
            // Set again after the form is built, so the current user is admin when timer1_Tick and
            // the test's later handlers run.
            ClsPub.CurUserName = "admin";
            // timer1_Tick is invoked once by hand on every opened form before it is returned, so
            // each test starts after that tick.
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>
        /// Dialog handler that picks the first row of a FrmSelect list and confirms it. It assumes
        /// the list has at least one row, and an empty list throws on Rows[0].
        /// </summary>
        static void PickFirst(Form dialog)
        {
            var pick = (DAL.FrmSelect)dialog;
            pick.grdMain.Rows[0].Selected = true;
            pick.cmdOK.PerformClick();
        }

        /// <summary>
        /// Dialog handler that selects every row of a FrmSelect list before confirming, so a source
        /// list can hand over all of its lines in one go.
        /// </summary>
        static void PickAll(Form dialog)
        {
            var pick = (DAL.FrmSelect)dialog;
            foreach (DataGridViewRow r in pick.grdMain.Rows) r.Selected = true;
            pick.cmdOK.PerformClick();
        }

        /// <summary>
        /// Calls a picker button's handler and answers the FrmSelect it opens with its first row.
        /// </summary>
        static void Pick(Form form, string handler) => StandIn.Modal(() => StandIn.Click(form, handler), PickFirst);

        /// <summary>
        /// Reads a private form field by name through StandIn.Field. T must match the field's type
        /// or a base of it.
        /// </summary>
        static T Get<T>(Form form, string name) => StandIn.Field<T>(form, name);

        /// <summary>
        /// Text of any named control; Control is enough because only Text is read.
        /// </summary>
        static string Text(Form form, string name) => Get<Control>(form, name).Text;

        /// <summary>
        /// Calls a handler with no dialog handler; answer is passed on as the reply to any prompt
        /// (OK by default). The returned list is what the tests compare with expected message
        /// texts, and an empty list means no message was expected.
        /// </summary>
        static List<string> Run(Form form, string handler, DialogResult answer = DialogResult.OK) => StandIn.Modal(() => StandIn.Click(form, handler), null, answer);

        /// <summary>
        /// Expected save message: fixed prefix plus the bill number shown in txtHBillNo. Inside
        /// Assert.Equal this argument is evaluated before Run, so the number must already be shown
        /// before saving and must be the one reported.
        /// </summary>
        static string Saved(Form form) => "单据存盘完毕!单据号:" + Text(form, "txtHBillNo");

        [Fact]
        public void Service_record_is_saved_reloaded_checked_and_unchecked()
        {
            // Held outside the using block so the second half can reload the bill after the first
            // form is disposed.
            string billNo;
            using (var form = Open<Crm_CusServiceBill>("服务记录单"))
            {
                // A new bill gets its number when the form opens; the test checks only the FWJL
                // prefix.
                billNo = Text(form, "txtHBillNo");
                Assert.StartsWith("FWJL", billNo);
                // The manager, customer and contact are picked in this order, each taking the
                // first row its dialog lists.
                Pick(form, "cmdHManager_Click");
                Pick(form, "cmdHCusID_Click");
                Pick(form, "cmdHLinkManID_Click");
                Get<ComboBox>(form, "cmbHServiceType").Text = "故障排除";
                Get<TextBox>(form, "txtHServiceContent").Text = "更换滤芯";
                Get<DateTimePicker>(form, "dtpHDate").Value = new DateTime(2024, 5, 10);
                // Saving must produce exactly one message, the save confirmation, and nothing
                // else.
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            // Reloads through the DAL class independently of the form, so the stored record is
            // read back rather than form state.
            var bill = new DAL.ClsCrm_CusServiceBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // Year and period are derived from the bill date set above, its year and its month
            // number.
            Assert.Equal(2024, bill.omodel.HYear);
            Assert.Equal(5, bill.omodel.HPeriod);
            // The reload path gives the form the loaded bill and a show status, so it displays
            // instead of starting a new number.
            using (var form = Open<Crm_CusServiceBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.iShowStatus; }))
            {
                // The picked ids come back displayed as names, so the display-name lookup runs on
                // load.
                Assert.Equal("张三", Text(form, "txtHManager"));
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("陈经理", Text(form, "txtHLinkManID"));
                Assert.Equal("故障排除", Text(form, "cmbHServiceType"));
                Assert.Equal("更换滤芯", Text(form, "txtHServiceContent"));
                // Checking produces no message, and the checker field then holds the current user.
                Assert.Empty(Run(form, "sh_Click"));
                Assert.Equal("admin", Text(form, "txtHChecker"));
                // While checked, the edit handler is refused with the already-checked message.
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, Run(form, "xg_Click"));
                // Unchecking also produces no message, and it clears the checker field to an empty
                // string.
                Assert.Empty(Run(form, "qsh_Click"));
                Assert.Equal("", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Service_record_needs_a_manager()
        {
            // Save is refused when no manager has been picked; the single expected message is the
            // only result.
            using (var form = Open<Crm_CusServiceBill>("服务记录单"))
                Assert.Equal(new[] { "负责人没有选择！" }, Run(form, "bc_Click"));
        }

        [Fact]
        public void Complaint_visit_is_saved_reloaded_checked_closed_and_reopened()
        {
            string billNo;
            // The visit bill sits in the SolreVel namespace but is opened by caption like the
            // others.
            using (var form = Open<SolreVel.Crm_ComplainBackVisitBill>("客户回访记录单"))
            {
                billNo = Text(form, "txtHBillNo");
                // Customer, visit employee and department are each taken as the first row of their
                // pickers; the reload below expects them back as names.
                Pick(form, "cmdHCusID_Click");
                Pick(form, "cmdHVisitEmpID_Click");
                Pick(form, "cmdHDeptID_Click");
                Get<TextBox>(form, "txtHComplainTopic").Text = "滤芯漏气";
                Get<ComboBox>(form, "cmbHGrade").Text = "紧急";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsCrm_ComplainBackVisitBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // This form is reopened with BillStatus.Show; each bill type is reloaded with its own
            // status value.
            using (var form = Open<SolreVel.Crm_ComplainBackVisitBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.Show; }))
            {
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("张三", Text(form, "txtHVisitEmpID"));
                Assert.Equal("销售部", Text(form, "txtHDeptID"));
                Assert.Equal("滤芯漏气", Text(form, "txtHComplainTopic"));
                Assert.Equal("紧急", Text(form, "cmbHGrade"));
                // Check and close results are not asserted as messages; only the effects on the
                // close-man field and the uncheck button are.
                Run(form, "sh_Click");
                Run(form, "gb_Click");
                Assert.Equal("admin", Text(form, "txtHCloseMan"));
                // After closing, the uncheck button is disabled.
                Assert.False(Get<ToolStripButton>(form, "qsh").Enabled);
                // The reopen handler clears the close-man field again.
                Run(form, "hf_Click");
                Assert.Equal("", Text(form, "txtHCloseMan"));
            }
        }

        [Fact]
        public void Complaint_visit_needs_a_customer()
        {
            // A fresh visit with nothing picked is refused on save, and that single message is the
            // whole result.
            using (var form = Open<SolreVel.Crm_ComplainBackVisitBill>("客户回访记录单"))
                Assert.Equal(new[] { "生产车间没有选择！" }, Run(form, "bc_Click"));
        }

        [Fact]
        public void Complaint_takes_two_return_lines_which_are_then_no_longer_offered()
        {
            string billNo;
            using (var form = Open<Crm_CusAppealBill>("客户投诉记录"))
            {
                billNo = Text(form, "txtHBillNo");
                Pick(form, "cmdHManager_Click");
                // The source type must be chosen before the source-number button is clicked, since
                // the button opens the list for the chosen type.
                Get<ComboBox>(form, "cmbHSourceBillType").Text = "KD退货通知单";
                // PickAll takes every offered return line; the customer is then filled from the
                // source without a customer pick.
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click_1"), PickAll);
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Get<ComboBox>(form, "cmbHLev").Text = "紧急";
                Get<DateTimePicker>(form, "dtpHDate").Value = new DateTime(2024, 5, 10);
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsCrm_CusAppealBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(2024, bill.omodel.HYear);
            Assert.Equal(5, bill.omodel.HPeriod);
            // Reopened with InitialStatus, and the lines are read straight from the grid.
            using (var form = Open<Crm_CusAppealBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.InitialStatus; }))
            {
                var grid = Get<DataGridView>(form, "grdMain");
                // Counts only rows whose material cell holds a string other than "" and "0", so
                // blank grid rows are left out; exactly two lines are expected.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[Crm_CusAppealBill.HMaterIDCol].Value as string is string v && v != "0" && v != ""));
                Assert.Equal("滤芯", grid.Rows[0].Cells[Crm_CusAppealBill.HMaterNameCol].Value);
                // Row order follows the source list: the second line keeps its source bill number.
                Assert.Equal("SEOUT000001", grid.Rows[1].Cells[Crm_CusAppealBill.HSourceBillNoCol].Value);
                Assert.Equal("紧急", Text(form, "cmbHLev"));
                Assert.Equal("王五", Text(form, "txtHManager"));
            }
            // Counts rows in the return-notice view where quantity exceeds linked quantity. Zero
            // after saving means every return line was fully linked and is no longer offered.
            var offered = new SQLHelper.ClsCN().Query("select count(*) from h_v_Xs_SeOutStockBackBillList_K3 where 数量>关联数量");
            Assert.Equal(0L, Convert.ToInt64(offered.Tables[0].Rows[0][0]));
            // The complaint is deleted at the end through its DAL class; the assertion requires
            // the delete to succeed.
            Assert.True(bill.DeleteBill(bill.omodel.HInterID, ref err), err);
        }

        [Fact]
        public void Complaint_without_lines_is_not_saved()
        {
            using (var form = Open<Crm_CusAppealBill>("客户投诉记录"))
            {
                // Header pickers are filled but no line is added, so saving is refused only for
                // the missing lines.
                Pick(form, "cmdHManager_Click");
                Pick(form, "cmdHCusID_Click");
                Assert.Equal(new[] { "明细行不存在！" }, Run(form, "bc_Click"));
            }
        }

        /// <summary>A complaint with one line of 5 filters (material 2), stored through its DAL class.</summary>
        static DAL.ClsCrm_CusAppealBill Complaint()
        {
            // Builds the bill without any form, so only DAL rules apply.
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            var bill = new DAL.ClsCrm_CusAppealBill();
            string err = "";
            // The bill number comes from ClsPub.CreateBillCode for this bill type; err receives
            // any failure text.
            bill.omodel.HBillNo = ClsPub.CreateBillCode(bill.BillType, ref err, true);
            // Manager id 1 and material id 2 come through later as the handling bill's manager and
            // the verdict's tags.
            bill.omodel.HManager = 1;
            bill.omodel.HCusID = 1;
            bill.omodel.HLev = "紧急";
            // One line: 5 units at price 10, so money 5 × 10 = 50; a split of 2 later gives 2 × 10
            // = 20.
            bill.DetailColl.Add(new Model.ClsCrm_CusAppealBillSub { HMaterID = 2, HUnitID = 1, HQty = 5, HPrice = 10, HMoney = 50 });
            // The bill is stored before returning, so callers can find it by number in source
            // lists.
            Assert.True(bill.AddBill(ref err), err);
            return bill;
        }

        /// <summary>Picks, in a source list, the rows whose 单据号 is billNo.</summary>
        static Action<Form> PickBill(string billNo) => dialog =>
        {
            var pick = (DAL.FrmSelect)dialog;
            // Every row is set explicitly, so rows that are preselected but do not match are
            // deselected. The static Equals allows a null cell value without throwing.
            foreach (DataGridViewRow r in pick.grdMain.Rows) r.Selected = Equals(r.Cells["单据号"].Value, billNo);
            pick.cmdOK.PerformClick();
        };

        /// <summary>A handling bill taken from a new complaint, with two defect lines and admin as the one to sign.</summary>
        static string SaveHandling()
        {
            // Each call stores a fresh complaint and uses its number as the source, so tests that
            // call this do not share source lines.
            string source = Complaint().omodel.HBillNo;
            using (var form = Open<Crm_CusAppealDisposeBill>("客户投诉处理单"))
            {
                // Taking the source complaint fills quantity and manager from it, as the two
                // asserts check.
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), PickBill(source));
                // Quantity shows as "5.00", the 5 units of the complaint line with two decimals.
                Assert.Equal("5.00", Text(form, "txtHQty"));
                Assert.Equal("王五", Text(form, "txtHMangerID"));
                var grid = Get<DataGridView>(form, "grdMain");
                // AddRow_Click adds to the focused grid, so the main grid is made active before
                // the two rows are added.
                form.ActiveControl = grid;
                StandIn.Click(form, "AddRow_Click");
                StandIn.Click(form, "AddRow_Click");
                // Cells hold ids as strings. Row 0 gets a defect reason and quantity 3; row 1 gets
                // a reason and department, and their names appear on reload.
                grid.Rows[0].Cells[Crm_CusAppealDisposeBill.HBadReasonIDCol].Value = "1";
                grid.Rows[0].Cells[Crm_CusAppealDisposeBill.HQtyCol].Value = "3";
                grid.Rows[1].Cells[Crm_CusAppealDisposeBill.HBadReasonIDCol].Value = "2";
                grid.Rows[1].Cells[Crm_CusAppealDisposeBill.HDeptIDCol].Value = "1";
                var sec = Get<DataGridView>(form, "grdMainSec");
                // Focus moves to the signing grid so the next AddRow_Click adds its row there.
                form.ActiveControl = sec;
                StandIn.Click(form, "AddRow_Click");
                // Calls the second grid's key routine on row 0 of the signer column with a bare
                // editing control. The picker it opens is answered with its first row, which puts
                // the user into that cell.
                StandIn.Modal(() => StandIn.Call(form, "Sub_GridKeySec", 118, 0, (int)Crm_CusAppealDisposeBill.SecHNeedCheckSubManCol, new DataGridViewTextBoxEditingControl()), PickFirst);
                Assert.Equal("admin", sec.Rows[0].Cells[Crm_CusAppealDisposeBill.SecHNeedCheckSubManCol].Value);
                // Saving must give only the save message; the new bill's number is returned for
                // reloading.
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
                return Text(form, "txtHBillNo");
            }
        }

        static Crm_CusAppealDisposeBill ShowHandling(string billNo)
        {
            // Reloads the handling bill by number and fails the test with err if it is not found.
            var bill = new DAL.ClsCrm_CusAppealDisposeBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // Reopened with Bill_Fst status, and the caller must dispose the returned form.
            return Open<Crm_CusAppealDisposeBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.Bill_Fst; });
        }

        [Fact]
        public void Handling_bill_takes_a_complaint_line_and_is_checked_through_a_two_level_flow()
        {
            var cn = new SQLHelper.ClsCN();
            // Adds a two-level check flow for the module, admin at level 1 and a second user at
            // level 2. The rows exist only for this test and are removed in finally.
            cn.Execute("insert into Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) values ('3032', 0, 1, 'admin'), ('3032', 0, 2, '张三')");
            // The try guarantees the flow rows are deleted even when an assertion fails, so later
            // checks are not forced through two levels.
            try
            {
                string billNo = SaveHandling();
                using (var form = ShowHandling(billNo))
                {
                    Assert.Equal("滤芯", Text(form, "txtHMaterID"));
                    var grid = Get<DataGridView>(form, "grdMain");
                    Assert.Equal("尺寸不良", grid.Rows[0].Cells[Crm_CusAppealDisposeBill.HBadReasonNameCol].Value);
                    Assert.Equal("品质部", grid.Rows[1].Cells[Crm_CusAppealDisposeBill.HDeptNameCol].Value);
                    Assert.Equal("admin", Get<DataGridView>(form, "grdMainSec").Rows[0].Cells[Crm_CusAppealDisposeBill.SecHNeedCheckSubManCol].Value);
                    // Closing before the bill is checked is refused with a single message.
                    Assert.Equal(new[] { "单据未审核或已关闭，不允许关闭！，不允许关闭" }, Run(form, "gb_Click"));
                    // Admin's check only completes level 1, so the checker field stays empty.
                    Assert.Equal(new[] { "第1级审核完成！" }, Run(form, "sh_Click"));
                    Assert.Equal("", Text(form, "txtHChecker"));
                    // Only when the level-2 user checks does the checker field get a name, with no
                    // message.
                    ClsPub.CurUserName = "张三";
                    Assert.Empty(Run(form, "sh_Click"));
                    Assert.Equal("张三", Text(form, "txtHChecker"));
                    // Back as admin: editing a checked bill is refused, and so is unchecking,
                    // because level 2 was done by another user. The checker field keeps that user.
                    ClsPub.CurUserName = "admin";
                    Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, Run(form, "xg_Click"));
                    Assert.Equal(new[] { "第2级由[张三]审核，不能反审核！" }, Run(form, "qsh_Click"));
                    Assert.Equal("张三", Text(form, "txtHChecker"));
                }
                // Among the complaints named as source by this handling bill, none still has
                // linked quantity below quantity, so the 5 units are fully taken.
                var offered = cn.Query("select count(*) from h_v_Crm_CusAppealBillList where 关联数量<数量 and 单据号 in (select HSourceBillNo from Crm_CusAppealDisposeBillMain where HBillNo=@p0)", billNo);
                Assert.Equal(0L, Convert.ToInt64(offered.Tables[0].Rows[0][0]));
            }
            finally
            {
                // Runs on success and failure alike, removing every flow row for the module.
                cn.Execute("delete from Xt_CheckFlow where HModName='3032'");
            }
        }

        [Fact]
        public void Handling_bill_needs_a_line_to_sign()
        {
            using (var form = Open<Crm_CusAppealDisposeBill>("客户投诉处理单"))
            {
                // Manager and material are picked directly instead of from a source complaint.
                Pick(form, "cmdHMangerID_Click");
                Pick(form, "cmdHMaterID_Click");
                var grid = Get<DataGridView>(form, "grdMain");
                form.ActiveControl = grid;
                StandIn.Click(form, "AddRow_Click");
                grid.Rows[0].Cells[Crm_CusAppealDisposeBill.HBadReasonIDCol].Value = "1";
                // One defect line exists but the signing grid is empty, so saving is refused with
                // the missing signing-line message.
                Assert.Equal(new[] { "审核流明细行不存在！请录入！" }, Run(form, "bc_Click"));
            }
        }

        [Fact]
        public void Split_moves_part_of_a_handling_bill_into_a_new_one_with_its_lines()
        {
            // Uses a fresh handling bill of 5 units and reads back its internal id for the split
            // form.
            string billNo = SaveHandling();
            var bill = new DAL.ClsCrm_CusAppealDisposeBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The split form is given only the internal id and loads the bill number and quantity
            // itself.
            using (var form = new Crm_CusAppealDisposeBillList_CF { HInterID = bill.omodel.HInterID })
            {
                StandIn.Load(form);
                Assert.Equal(billNo, Text(form, "txtHBillNo"));
                Assert.Equal("5.00", Text(form, "txtHQty_CF"));
                // 6 is more than the bill's 5, so the split is refused and nothing is saved.
                Get<TextBox>(form, "txtHQty_CF").Text = "6";
                Assert.Equal(new[] { "拆分数量不能大于本单数量!" }, Run(form, "cmdOK_Click"));
                // 2 is accepted. Reloading shows 5 − 2 = 3 left on the original bill.
                Get<TextBox>(form, "txtHQty_CF").Text = "2";
                Assert.Equal(new[] { "单据拆分成功!" }, Run(form, "cmdOK_Click"));
            }
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(3, bill.omodel.HQty);
            var part = new DAL.ClsCrm_CusAppealDisposeBill();
            // The new bill's number is the original number, a dash and the highest HInterID in the
            // main table. This assumes the split bill is the most recently inserted one.
            Assert.True(part.ShowBill(billNo + "-" + ClsPub.isLong(new SQLHelper.ClsCN().Query("select max(HInterID) from Crm_CusAppealDisposeBillMain").Tables[0].Rows[0][0]), ref err), err);
            // Worked numbers: quantity 2 at the complaint price of 10 gives money 2 × 10 = 20.
            // Both defect lines and the single signing line are carried over.
            Assert.Equal(2, part.omodel.HQty);
            Assert.Equal(20, part.omodel.HMoney);
            Assert.Equal(2, part.DetailColl.Count);
            Assert.Single(part.DetailEmpColl);
        }

        [Fact]
        public void Verdict_takes_its_manager_and_product_from_a_handling_bill()
        {
            // A fresh handling bill is the source; its number is checked on the stored verdict
            // below.
            string source = SaveHandling();
            string billNo;
            using (var form = Open<Crm_CusAppealResultBill>("客户投诉判定单"))
            {
                billNo = Text(form, "txtHBillNo");
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), PickBill(source));
                // Tags hold ids: manager 1 and material 2 are the ids set on the complaint by
                // Complaint(), passed on through the handling bill.
                Assert.Equal("1", Get<TextBox>(form, "txtHManagerID").Tag);
                Assert.Equal("2", Get<TextBox>(form, "txtHMaterID").Tag);
                // The publisher is picked separately, so its name shows in txtHEmpID as well as
                // txtHManagerID.
                Pick(form, "cmdHEmpID_Click_1");
                var grid = Get<DataGridView>(form, "grdMain");
                // No focus is set before these AddRow_Click calls; the rows are expected in
                // grdMain.
                StandIn.Click(form, "AddRow_Click");
                StandIn.Click(form, "AddRow_Click");
                grid.Rows[0].Cells[Crm_CusAppealResultBill.HBadReasonIDCol].Value = "1";
                grid.Rows[1].Cells[Crm_CusAppealResultBill.HBadReasonIDCol].Value = "2";
                // Row 1 gets reason 2 and group 2; on reload they come back as names from the two
                // lookups.
                grid.Rows[1].Cells[Crm_CusAppealResultBill.HGroupIDCol].Value = "2";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsCrm_CusAppealResultBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The verdict keeps the handling bill's number as its source.
            Assert.Equal(source, bill.omodel.HSourceBillNo);
            using (var form = Open<Crm_CusAppealResultBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.Show; }))
            {
                Assert.Equal("王五", Text(form, "txtHManagerID"));
                Assert.Equal("王五", Text(form, "txtHEmpID"));
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("表面划伤", grid.Rows[1].Cells[Crm_CusAppealResultBill.HBadReasonNameCol].Value);
                Assert.Equal("二组", grid.Rows[1].Cells[Crm_CusAppealResultBill.HGroupNameCol].Value);
                // The check result is not asserted, only that the checker field becomes admin.
                Run(form, "sh_Click");
                Assert.Equal("admin", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Verdict_needs_its_publisher()
        {
            // A new verdict with nothing picked is refused on save for the missing publisher.
            using (var form = Open<Crm_CusAppealResultBill>("客户投诉判定单"))
                Assert.Equal(new[] { "发布人没有选择！" }, Run(form, "bc_Click"));
        }

        /// <summary>
        /// Two lines of main bill 1, sub ids 1 and 2, both with bill type "41". They are handed to
        /// FillSelectData without a selection dialog.
        /// </summary>
        static List<DBUtility.BillSelect> MoveStockLines() => new List<DBUtility.BillSelect>
        {
            new DBUtility.BillSelect { BillMainID = 1, BillSubID = 1, BillType = "41" },
            new DBUtility.BillSelect { BillMainID = 1, BillSubID = 2, BillType = "41" },
        };

        /// <summary>Adds a row to one of a form's grids the way its AddRow button does for the focused grid.</summary>
        static DataGridView AddRow(Form form, string grid)
        {
            // Focuses the named grid first, because AddRow_Click works on the active control. The
            // grid is returned so callers can set its cells.
            var g = Get<DataGridView>(form, grid);
            form.ActiveControl = g;
            StandIn.Click(form, "AddRow_Click");
            return g;
        }

        [Fact]
        public void Service_order_takes_two_stock_move_lines_a_repair_and_a_worker_and_is_checked()
        {
            string billNo;
            using (var form = Open<Sec_ServiceBill>("服务单"))
            {
                billNo = Text(form, "txtHBillNo");
                // Calls FillSelectData directly with the two lines, as if they had been chosen.
                // Department and customer tags and the first warehouse name are filled from them.
                StandIn.Call(form, "FillSelectData", MoveStockLines());
                Assert.Equal("2", Get<TextBox>(form, "txtHDeptID").Tag);
                Assert.Equal("1", Get<TextBox>(form, "txtHCusID").Tag);
                Assert.Equal("配件仓", Get<DataGridView>(form, "grdMain").Rows[0].Cells[Sec_ServiceBill.HWHNameCol].Value);
                // One repair line with maintain id 1 goes into the third grid; on reload it shows
                // as a name.
                AddRow(form, "grdMainThr").Rows[0].Cells[Sec_ServiceBill.ThrHMaintainIDCol].Value = "1";
                var workers = AddRow(form, "grdMainSec");
                // Employee id 2 on the first worker row comes back as a name on reload.
                workers.Rows[0].Cells[Sec_ServiceBill.SecHEmpIDCol].Value = "2";
                var parts = Get<DataGridView>(form, "grdMain");
                while (workers.RowCount <= parts.RowCount) StandIn.Click(form, "AddRow_Click");
                // StandIn.Type returns a bool that is asserted true for both typed cells.
                Assert.True(StandIn.Type(workers, parts.RowCount, Sec_ServiceBill.SecHAreaCol, "浦东"));
                Assert.True(StandIn.Type(parts, 0, Sec_ServiceBill.HRemarkCol, "换滤芯"));
                // The barcode field stays empty after the lines are filled.
                Assert.Equal("", Text(form, "txtHBarCode"));
                Get<TextBox>(form, "txtHExhaust").Text = "正常";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsSec_ServiceBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The first line's money is expected to be 50 after reload.
            Assert.Equal(50, bill.DetailColl[0].HMoney);
            // bmsNormal is the status this form is reopened with.
            using (var form = Open<Sec_ServiceBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.bmsNormal; }))
            {
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("滤芯", grid.Rows[0].Cells[Sec_ServiceBill.HMaterNameCol].Value);
                Assert.Equal("空压机", grid.Rows[1].Cells[Sec_ServiceBill.HMaterNameCol].Value);
                Assert.Equal("成品仓", grid.Rows[1].Cells[Sec_ServiceBill.HWHNameCol].Value);
                Assert.Equal("更换配件", Get<DataGridView>(form, "grdMainThr").Rows[0].Cells[Sec_ServiceBill.ThrHMaintainNameCol].Value);
                Assert.Equal("李四", Get<DataGridView>(form, "grdMainSec").Rows[0].Cells[Sec_ServiceBill.SecHEmpNameCol].Value);
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("正常", Text(form, "txtHExhaust"));
                Run(form, "sh_Click");
                Assert.Equal("admin", Text(form, "txtHChecker"));
                // Voiding a checked bill is refused; the message is produced without the bill
                // changing state.
                Assert.Equal(new[] { "单据已审核或已作废，不允许作废！，不允许作废" }, Run(form, "zf_Click"));
                // After void is refused, uncheck still works and clears the checker field.
                Run(form, "qsh_Click");
                Assert.Equal("", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Service_order_needs_a_customer()
        {
            using (var form = Open<Sec_ServiceBill>("服务单"))
            {
                // A phone number is entered but no customer is picked, so the customer check
                // refuses the save.
                Get<TextBox>(form, "txtHLinkPhone").Text = "021-62880000";
                Assert.Equal(new[] { "客户没有选择！" }, Run(form, "bc_Click"));
            }
        }

        [Fact]
        public void Dispatch_takes_two_stock_move_lines_and_a_worker_and_is_checked_and_closed()
        {
            string billNo;
            using (var form = Open<Sec_ServiceSendWorkBill>("服务派工单"))
            {
                billNo = Text(form, "txtHBillNo");
                // Same two lines as the service order, passed straight to FillSelectData.
                StandIn.Call(form, "FillSelectData", MoveStockLines());
                Assert.True(StandIn.Type(Get<DataGridView>(form, "grdMain"), 0, Sec_ServiceSendWorkBill.HRemarkCol, "带滤芯"));
                // F7 pressed on the employee-number cell of a new worker row opens a picker,
                // answered with its first row.
                StandIn.Press(AddRow(form, "grdMainSec"), 0, Sec_ServiceSendWorkBill.SecHEmpNumberCol, Keys.F7, PickFirst);
                Get<TextBox>(form, "txtHAddress").Text = "上海市";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsSec_ServiceSendWorkBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The first line's stock quantity is expected to be 30 after reload.
            Assert.Equal(30, bill.DetailColl[0].HStockQty);
            using (var form = Open<Sec_ServiceSendWorkBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.bsNone; }))
            {
                Assert.Equal("服务部", Text(form, "txtHDeptID"));
                Assert.Equal("上海市", Text(form, "txtHAddress"));
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("KY-100", grid.Rows[1].Cells[Sec_ServiceSendWorkBill.HMaterModelCol].Value);
                Assert.Equal("配件仓", grid.Rows[0].Cells[Sec_ServiceSendWorkBill.HWHNameCol].Value);
                Assert.Equal("带滤芯", grid.Rows[0].Cells[Sec_ServiceSendWorkBill.HRemarkCol].Value);
                Assert.Equal("张三", Get<DataGridView>(form, "grdMainSec").Rows[0].Cells[Sec_ServiceSendWorkBill.SecHEmpNameCol].Value);
                // The second user has no edit right for this form: both edit and delete report the
                // same permission message.
                ClsPub.CurUserName = "张三";
                Assert.Equal(new[] { "您没有[Sec_ServiceSendWorkBill_Edit]的权限！" }, Run(form, "xg_Click"));
                Assert.Equal(new[] { "您没有[Sec_ServiceSendWorkBill_Edit]的权限！" }, Run(form, "sc_Click"));
                // Back as admin, checking and then closing sets the close-man field.
                ClsPub.CurUserName = "admin";
                Run(form, "sh_Click");
                Run(form, "gb_Click");
                Assert.Equal("admin", Text(form, "txtHCloseMan"));
            }
        }

        [Fact]
        public void Dispatch_needs_a_department()
        {
            using (var form = Open<Sec_ServiceSendWorkBill>("服务派工单"))
            {
                // Customer and address are given but no department, so the department check
                // refuses the save.
                Pick(form, "cmdHCusID_Click");
                Get<TextBox>(form, "txtHAddress").Text = "上海市";
                Assert.Equal(new[] { "部门没有选择！" }, Run(form, "bc_Click"));
            }
        }

        /// <summary>Customer, department and two lines (filters 2 x 10, compressor 1 x 200) on a settlement or invoicing form.</summary>
        static void FillSettlement(Form form, short materCol, short unitCol, short qtyCol, short priceCol, short moneyCol)
        {
            // Customer and department are taken as the first row of their pickers; these handler
            // names are shared by the settlement and invoicing forms.
            Pick(form, "cmdHCusID_Click_1");
            Pick(form, "cmdHDeptID_Click");
            // No grid is focused here; both rows are expected in grdMain.
            StandIn.Click(form, "AddRow_Click");
            StandIn.Click(form, "AddRow_Click");
            var grid = Get<DataGridView>(form, "grdMain");
            // Each array is material, unit, quantity, price and money as strings. Line one is 2 ×
            // 10 = 20, line two 1 × 200 = 200.
            object[][] lines = { new object[] { "2", "1", "2", "10", "20" }, new object[] { "1", "2", "1", "200", "200" } };
            // Column indexes come in as parameters because each form declares its own column
            // constants.
            for (int i = 0; i < 2; i++)
            {
                grid.Rows[i].Cells[materCol].Value = lines[i][0];
                grid.Rows[i].Cells[unitCol].Value = lines[i][1];
                grid.Rows[i].Cells[qtyCol].Value = lines[i][2];
                grid.Rows[i].Cells[priceCol].Value = lines[i][3];
                grid.Rows[i].Cells[moneyCol].Value = lines[i][4];
            }
            // Total 20 + 200 = 220, typed into textBox6; the reload expects 220 as HRelMoney.
            Get<TextBox>(form, "textBox6").Text = "220";
        }

        [Fact]
        public void Settlement_is_saved_with_two_lines_reloaded_and_checked()
        {
            string billNo;
            using (var form = Open<WarM.Sec_ServiceBalBill>("服务结算单"))
            {
                billNo = Text(form, "txtHBillNo");
                FillSettlement(form, WarM.Sec_ServiceBalBill.HMaterIDCol, WarM.Sec_ServiceBalBill.HUnitIDCol, WarM.Sec_ServiceBalBill.HQtyCol, WarM.Sec_ServiceBalBill.HPriceCol, WarM.Sec_ServiceBalBill.HMoneyCol);
                // The first line's price is changed to 10.5 after filling, and reload checks that
                // the price is stored.
                Get<DataGridView>(form, "grdMain").Rows[0].Cells[WarM.Sec_ServiceBalBill.HPriceCol].Value = "10.5";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsSec_ServiceBalBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The price comes back as 10.5 and HRelMoney as 220, the amount typed into textBox6.
            Assert.Equal(10.5, bill.DetailColl[0].HPrice);
            Assert.Equal(220, bill.omodel.HRelMoney);
            // BrowStatus is this form's reload status.
            using (var form = Open<WarM.Sec_ServiceBalBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.BrowStatus; }))
            {
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("滤芯", grid.Rows[0].Cells[WarM.Sec_ServiceBalBill.HMaterNameCol].Value);
                Assert.Equal("台", grid.Rows[1].Cells[WarM.Sec_ServiceBalBill.HUnitNameCol].Value);
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Run(form, "sh_Click");
                Assert.Equal("admin", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Settlement_line_without_quantity_is_refused()
        {
            using (var form = Open<WarM.Sec_ServiceBalBill>("服务结算单"))
            {
                FillSettlement(form, WarM.Sec_ServiceBalBill.HMaterIDCol, WarM.Sec_ServiceBalBill.HUnitIDCol, WarM.Sec_ServiceBalBill.HQtyCol, WarM.Sec_ServiceBalBill.HPriceCol, WarM.Sec_ServiceBalBill.HMoneyCol);
                Get<DataGridView>(form, "grdMain").Rows[1].Cells[WarM.Sec_ServiceBalBill.HQtyCol].Value = "0";
                Assert.Equal(new[] { "第2行，申请数量不能为0或者小于0" }, Run(form, "bc_Click"));
            }
        }

        [Fact]
        public void Invoicing_keeps_its_settled_amount_and_lines()
        {
            string billNo;
            using (var form = Open<WarM.Sec_ServiceBilling>("服务开票"))
            {
                billNo = Text(form, "txtHBillNo");
                FillSettlement(form, WarM.Sec_ServiceBilling.HMaterIDCol, WarM.Sec_ServiceBilling.HUnitIDCol, WarM.Sec_ServiceBilling.HQtyCol, WarM.Sec_ServiceBilling.HPriceCol, WarM.Sec_ServiceBilling.HMoneyCol);
                // The invoice number is extra to the shared fill; it is checked on reload.
                Get<TextBox>(form, "txtHInvoiceNo").Text = "FP0001";
                Get<DataGridView>(form, "grdMain").Rows[0].Cells[WarM.Sec_ServiceBilling.HPriceCol].Value = "10.5";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsSec_ServiceBilling();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(10.5, bill.DetailColl[0].HPrice);
            Assert.Equal(220, bill.omodel.HRelMoney);
            // Reopened with View status; the stored invoice number, total and second line's
            // material are shown.
            using (var form = Open<WarM.Sec_ServiceBilling>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.View; }))
            {
                Assert.Equal("FP0001", Text(form, "txtHInvoiceNo"));
                Assert.Equal("220", Text(form, "textBox6"));
                Assert.Equal("空压机", Get<DataGridView>(form, "grdMain").Rows[1].Cells[WarM.Sec_ServiceBilling.HMaterNameCol].Value);
                Run(form, "sh_Click");
                // Once checked, edit is refused with the already-checked message.
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, Run(form, "xg_Click"));
            }
        }

        [Fact]
        public void Invoicing_needs_a_customer()
        {
            // A new invoice with nothing picked is refused for the missing customer.
            using (var form = Open<WarM.Sec_ServiceBilling>("服务开票"))
                Assert.Equal(new[] { "客户没有选择！" }, Run(form, "bc_Click"));
        }

        [Fact]
        public void Repair_list_takes_a_production_order_and_two_parts_and_is_checked()
        {
            string billNo;
            using (var form = Open<PayM.Sec_ProductRepairBill>("产品维修清单"))
            {
                billNo = Text(form, "txtHBillNo");
                // The source list is answered by selecting the row with this order number; the
                // product name is then filled into txtHMaterID.
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), PickBill("WORK000001"));
                Assert.Equal("空压机", Text(form, "txtHMaterID"));
                Pick(form, "cmdHEmpID_Click");
                // AddRow focuses grdMain, so the extra AddRow_Click adds a second row to the same
                // grid.
                var grid = AddRow(form, "grdMain");
                StandIn.Click(form, "AddRow_Click");
                grid.Rows[0].Cells[PayM.Sec_ProductRepairBill.HMaterIDCol].Value = "2";
                grid.Rows[0].Cells[PayM.Sec_ProductRepairBill.HQtyCol].Value = "2";
                grid.Rows[1].Cells[PayM.Sec_ProductRepairBill.HMaterIDCol].Value = "1";
                grid.Rows[1].Cells[PayM.Sec_ProductRepairBill.HQtyCol].Value = "1";
                // Typing price 12.5 on row 0 with quantity 2 gives a total of 2 × 12.5 = 25. Row 1
                // has no price typed.
                Assert.True(StandIn.Type(grid, 0, PayM.Sec_ProductRepairBill.HPriceCol, "12.5"));
                Assert.Equal("25", Text(form, "txtHSumMoney"));
                // One repairer row with employee id 1 fills the second grid.
                AddRow(form, "grdMainSec").Rows[0].Cells[PayM.Sec_ProductRepairBill.SecHEmpIDCol].Value = "1";
                Assert.Equal(new[] { Saved(form) }, Run(form, "bc_Click"));
            }
            var bill = new DAL.ClsSec_ProductRepairBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The department id 2 stored on the bill is not picked by the test; it comes with the
            // source order.
            Assert.Equal(2, bill.omodel.HDeptID);
            // Bill_Show is this form's reload status; check and uncheck set and then clear the
            // checker field.
            using (var form = Open<PayM.Sec_ProductRepairBill>(null, f => { f.BillOld = bill; f.BillStatus = ClsPub.Enum_BillStatus.Bill_Show; }))
            {
                Assert.Equal("王五", Text(form, "txtHEmpID"));
                Assert.Equal("滤芯", Get<DataGridView>(form, "grdMain").Rows[0].Cells[PayM.Sec_ProductRepairBill.HMaterNameCol].Value);
                Assert.Equal("王五", Get<DataGridView>(form, "grdMainSec").Rows[0].Cells[PayM.Sec_ProductRepairBill.SecHEmpNameCol].Value);
                Run(form, "sh_Click");
                Assert.Equal("admin", Text(form, "txtHChecker"));
                Run(form, "qsh_Click");
                Assert.Equal("", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Repair_list_needs_its_repairer()
        {
            // A new repair list with nothing picked is refused for the missing repairer.
            using (var form = Open<PayM.Sec_ProductRepairBill>("产品维修清单"))
                Assert.Equal(new[] { "维修人员没有选择！" }, Run(form, "bc_Click"));
        }

        [Fact]
        public void Handling_bill_toolbar_previews_shows_attachments_messages_dates_and_column_choice()
        {
            // Works on a saved handling bill reopened as for viewing, and the toolbar handlers are
            // called in turn.
            string billNo = SaveHandling();
            using (var form = ShowHandling(billNo))
            {
                string preview = "";
                // The same handler answers every dialog the preview opens. The template picker
                // must offer this bill's template and is confirmed; the next dialog's first
                // control text is captured and the dialog is cancelled.
                StandIn.Modal(() => StandIn.Click(form, "yl_Click"), d =>
                {
                    if (d is BLL.Gy_OpenTmp open) { Assert.Equal("3032客户投诉处理单", open.lstTmp.SelectedItem); open.cmdOK.PerformClick(); }
                    else { preview = d.Controls[0].Text; d.DialogResult = DialogResult.Cancel; }
                });
                // The captured preview text must contain the bill number and a defect reason name
                // from the lines.
                Assert.Contains(billNo, preview);
                Assert.Contains("表面划伤", preview);

                string source = Text(form, "txtHSourceBillNo");
                // The attachment dialog is tied to the source bill's type and number, not to the
                // handling bill's own.
                StandIn.Modal(() => StandIn.Click(form, "fj_Click"), d =>
                {
                    var file = (BLL.Xt_File)d;
                    Assert.Equal(new[] { "3030", source }, new[] { file.HBillType, file.HBillNo });
                    d.DialogResult = DialogResult.Cancel;
                });

                // The message form is not modal, so it is found among open forms. Single requires
                // exactly one, and it is closed before the test moves on.
                StandIn.Click(form, "msg_Click");
                var msg = Application.OpenForms.OfType<BLL.OA_EmpMessageBill>().Single();
                // The message form carries the handling bill's internal id as its main id.
                Assert.Equal(form.BillOld.omodel.HInterID, msg.HMainID);
                msg.Close();

                // Unticking the defect-reason code column in the column chooser and confirming
                // hides that column in the main grid.
                StandIn.Modal(() => StandIn.Click(form, "隐藏列设置ToolStripMenuItem_Click"), d =>
                {
                    var hide = (BLL.Gy_GridView_Hide)d;
                    hide.lstCols.SetItemChecked(hide.lstCols.Items.IndexOf("不良原因代码"), false);
                    hide.cmdOK.PerformClick();
                });
                Assert.False(Get<DataGridView>(form, "grdMain").Columns[Crm_CusAppealDisposeBill.HBadReasonNumberCol].Visible);

                // Edit mode comes first; after that the key routine on the signing date cell opens
                // a calendar.
                Run(form, "xg_Click");
                // The calendar is answered by setting its date, flagging isSelected and returning
                // OK.
                StandIn.Modal(() => StandIn.Call(form, "Sub_GridKeySec", 118, 0, (int)Crm_CusAppealDisposeBill.SecHCheckSubDateCol, new DataGridViewTextBoxEditingControl()), d =>
                {
                    var cal = (BLL.FrmMonthCalendar)d;
                    cal.MC1.SetDate(new DateTime(2024, 5, 6));
                    cal.isSelected = true;
                    cal.DialogResult = DialogResult.OK;
                });
                // The cell holds the chosen date as ToShortDateString text, so the expectation
                // follows the current culture's format.
                Assert.Equal(new DateTime(2024, 5, 6).ToShortDateString(), Get<DataGridView>(form, "grdMainSec").Rows[0].Cells[Crm_CusAppealDisposeBill.SecHCheckSubDateCol].Value);
            }
        }
    }
}
