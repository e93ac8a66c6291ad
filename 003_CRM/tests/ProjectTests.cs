/*
 * Drives the project bills (request, check and design request, plus the design request list)
 * through their own event handlers by reflection, then reads the stored result back through the
 * DAL bill classes. A new bill is opened through MainWindow or built directly, given admin as
 * current user and a timer1_Tick run before anything is typed, and each picker is answered with
 * the first row of DAL.FrmSelect. Each saved bill is reloaded by number with ShowBill, shown again
 * through Show, and taken through check, close, reopen or delete, with the exact messages of every
 * step asserted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The project bills (立项申请单, 项目验收单, 设计图纸申请单 and its list), driven by their own handlers.</summary>
    public class ProjectTests
    {
        /// <summary>
        /// Opens the form by caption through a new MainWindow; the user is set before the first
        /// timer1_Tick, so the tick that sets up the new bill already runs as admin.
        /// </summary>
        static T Open<T>(string caption) where T : Form
        {
            StandIn.Use();
            var form = (T)new MainWindow().Open(caption);
            ClsPub.CurUserName = "admin";
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>Shows a loaded bill as its openers do: BillOld set, status the form's view name.</summary>
        static T Show<T>(T form, object bill, ClsPub.Enum_BillStatus view) where T : Form
        {
            // GetField finds only public fields, so BillOld and BillStatus must be public fields;
            // both are set before Load so the tick that follows shows the loaded bill.
            form.GetType().GetField("BillOld").SetValue(form, bill);
            form.GetType().GetField("BillStatus").SetValue(form, view);
            StandIn.Load(form);
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        static void PickFirst(Form dialog)
        {
            // The cast throws if any other dialog comes up, and row 0 must exist, so a picker with
            // an empty list fails the test here.
            var pick = (DAL.FrmSelect)dialog;
            pick.grdMain.Rows[0].Selected = true;
            pick.cmdOK.PerformClick();
        }

        static void Pick(Form form, params string[] handlers)
        {
            // Each handler gets its own StandIn.Modal, so exactly one picker is answered per
            // click, in the order given.
            foreach (string h in handlers) StandIn.Modal(() => StandIn.Click(form, h), PickFirst);
        }

        static T Get<T>(Form form, string name) => StandIn.Field<T>(form, name);

        static void TwoLines(Form form, int remarkCol)
        {
            var grid = Get<DataGridView>(form, "grdMain");
            // Two AddRow_Click calls are expected to give rows 0 and 1; the reload checks count
            // exactly two rows with a remark.
            StandIn.Click(form, "AddRow_Click");
            StandIn.Click(form, "AddRow_Click");
            grid.Rows[0].Cells[remarkCol].Value = "第一行";
            grid.Rows[1].Cells[remarkCol].Value = "第二行";
        }

        static string Text(Form form, string name) => Get<Control>(form, name).Text;

        [Fact]
        public void Project_request_is_saved_with_two_lines_reloaded_checked_closed_and_reopened()
        {
            // The number is read before saving because the save message and every reload use the
            // number the new form showed.
            string billNo;
            using (var form = Open<Pro_ProjectRequestBill>("立项申请单"))
            {
                billNo = Text(form, "txtHBillNo");
                Assert.StartsWith("LXSQ", billNo);
                Get<TextBox>(form, "txtHProjectNo").Text = "XM-01";
                Get<TextBox>(form, "txtHProjectName").Text = "新厂房";
                Get<TextBox>(form, "txtHProjectMoney").Text = "1500.5";
                Pick(form, "cmdHDeptID_Click", "cmdHEmpID_Click", "cmdHManager_Click", "cmdHCusID_Click");
                TwoLines(form, Pro_ProjectRequestBill.HRemarkCol);
                // Saving must show only the done message, and it carries the same number as the
                // box.
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }

            var bill = new DAL.ClsPro_ProjectRequestBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // HYear is never typed on the form, so the save sets it to the current year.
            Assert.Equal(DateTime.Today.Year, bill.omodel.HYear);
            using (var form = Show(new Pro_ProjectRequestBill(), bill, ClsPub.Enum_BillStatus.iBrow))
            {
                Assert.Equal("新厂房", Text(form, "txtHProjectName"));
                string preview = StandIn.Preview(form, "4701立项申请单");
                Assert.Contains("部门：销售部", preview);
                // The trailing \r pins the salesperson line of the preview to end right after the
                // name the form shows.
                Assert.Contains("业务员：" + Text(form, "txtHEmpID") + "\r", preview);
                Assert.Equal("1500.5", Text(form, "txtHProjectMoney"));
                Assert.Equal("销售部", Text(form, "txtHDeptID"));
                Assert.Equal("张三", Text(form, "txtHArtManagerID"));
                var grid = Get<DataGridView>(form, "grdMain");
                // Rows without a remark, such as a blank new row, are not counted.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[Pro_ProjectRequestBill.HRemarkCol].Value != null));
                Assert.Equal("第二行", grid.Rows[1].Cells[Pro_ProjectRequestBill.HRemarkCol].Value);

                // Checking shows no message and writes the current user as checker; a checked bill
                // refuses deletion, while close and reopen both run silently, setting and then
                // clearing the close man.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Text(form, "txtHChecker"));
                Assert.Equal(new[] { "此单据已经被审核，不允许删除" }, StandIn.Modal(() => StandIn.Click(form, "sc_Click")));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "gb_Click")));
                Assert.Equal("admin", Text(form, "txtHCloseMan"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "hf_Click")));
                Assert.Equal("", Text(form, "txtHCloseMan"));
            }
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // The stored HBillStatus is 2 once the form has checked, closed and reopened the bill.
            Assert.Equal(2, bill.omodel.HBillStatus);
        }

        [Fact]
        public void Project_request_without_project_number_is_not_saved()
        {
            using (var form = Open<Pro_ProjectRequestBill>("立项申请单"))
            {
                Get<TextBox>(form, "txtHProjectName").Text = "新厂房";
                // The only message is the missing project number; a name alone is not enough.
                Assert.Equal(new[] { "项目编号不能为空！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                string err = "";
                // Nothing is stored under the number the form showed.
                Assert.False(new DAL.ClsPro_ProjectRequestBill().ShowBill(Text(form, "txtHBillNo"), ref err));
            }
        }

        /// <summary>
        /// Opens a check bill and fills every header field its save needs; the caller owns the
        /// returned form and disposes it.
        /// </summary>
        static Pro_ProjectCheckBill NewCheckBill()
        {
            var form = Open<Pro_ProjectCheckBill>("项目验收单");
            Get<TextBox>(form, "txtHProjectNo").Text = "XM-02";
            Get<TextBox>(form, "txtHProjectName").Text = "仓库改造";
            Get<TextBox>(form, "txtHResult").Text = "合格";
            Pick(form, "cmdHDeptID_Click", "cmdHManager_Click", "cmdHCusID_Click");
            return form;
        }

        [Fact]
        public void Project_check_is_saved_with_two_lines_reloaded_checked_and_unchecked_and_a_second_bill_under_its_number_is_refused()
        {
            string billNo;
            using (var form = NewCheckBill())
            {
                billNo = Text(form, "txtHBillNo");
                // Check bills take the XMYS prefix, while request bills take LXSQ.
                Assert.StartsWith("XMYS", billNo);
                TwoLines(form, Pro_ProjectCheckBill.HRemarkCol);
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }

            var bill = new DAL.ClsPro_ProjectCheckBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            // HPeriod is set at save to the current month, in the same way as HYear on the request
            // bill.
            Assert.Equal(DateTime.Today.Month, bill.omodel.HPeriod);
            using (var form = Show(new Pro_ProjectCheckBill(), bill, ClsPub.Enum_BillStatus.View))
            {
                Assert.Equal("仓库改造", Text(form, "txtHProjectName"));
                Assert.Contains("部门：销售部", StandIn.Preview(form, "4720项目验收单"));
                Assert.Equal("合格", Text(form, "txtHResult"));
                Assert.Equal("张三", Text(form, "txtHManagerID"));
                Assert.Equal(2, Get<DataGridView>(form, "grdMain").Rows.Cast<DataGridViewRow>().Count(r => r.Cells[Pro_ProjectCheckBill.HRemarkCol].Value != null));

                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                // After the check, editing is refused; qsh_Click then unchecks silently and clears
                // the checker.
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, StandIn.Modal(() => StandIn.Click(form, "xg_Click")));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "qsh_Click")));
                Assert.Equal("", Text(form, "txtHChecker"));
            }

            using (var form = NewCheckBill())
            {
                // A second bill that is otherwise complete gets the saved number typed over its
                // own, and the save refuses it as a duplicate.
                Get<TextBox>(form, "txtHBillNo").Text = billNo;
                Assert.Equal(new[] { "单据号重复！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }
        }

        /// <summary>
        /// Builds a design request bill directly, not through MainWindow, and saves it. With
        /// pickAll false only the department is chosen and the save messages come back joined by |,
        /// so a single message compares equal to its own text. With pickAll true the bill is
        /// completed with customer, contact, manager, note and two lines, and its number is
        /// returned.
        /// </summary>
        static string NewDesignRequest(bool pickAll)
        {
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            using (var form = new Pro_DesignBlueRequestBill())
            {
                StandIn.Load(form);
                StandIn.Click(form, "timer1_Tick");
                string billNo = Text(form, "txtHBillNo");
                Pick(form, "cmdHDeptID_Click");
                if (!pickAll)
                    return string.Join("|", StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                Pick(form, "cmdHCusID_Click", "cmdHLinkManID_Click", "cmdHManager_Click");
                Get<TextBox>(form, "txtHDesignNote").Text = "三号线改造图纸";
                TwoLines(form, Pro_DesignBlueRequestBill.HRemarkCol);
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                // The contact text is read after the save, from the same form.
                Assert.Equal("陈经理", Text(form, "txtHLinkManID"));
                return billNo;
            }
        }

        /// <summary>Runs the list's query dialog on one bill number, then the load it starts.</summary>
        static void Query(Pro_DesignBlueRequestBillList list, string billNo)
        {
            // timer2_Tick opens the query condition dialog modally, but the list is filled only by
            // the following timer1_Tick, so the two ticks must run in this order.
            StandIn.Modal(() => StandIn.Click(list, "timer2_Tick"), d =>
            {
                var cond = (DBUtility.frmBillQueryCondition_New)d;
                cond.txtBillNo.Text = billNo;
                cond.cmdOK.PerformClick();
            });
            StandIn.Click(list, "timer1_Tick");
        }

        [Fact]
        public void Design_request_list_finds_the_saved_bill_opens_it_and_runs_its_check_flow()
        {
            string billNo = NewDesignRequest(true);
            using (var list = Open<Pro_DesignBlueRequestBillList>("设计图纸申请单列表"))
            {
                Query(list, billNo);
                var grid = Get<DataGridView>(list, "grdMain");
                // One bill with two lines gives two grid rows, while the label counts bills.
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(billNo, grid.Rows[0].Cells["单据号"].Value);
                Assert.Equal("查询出 1 张单据", Text(list, "lbldj"));

                string shown = null, note = null;
                // dj_Click opens the bill modally; its tick must run inside the dialog handler
                // before the fields hold the bill, and closing the dialog ends the modal call.
                StandIn.Modal(() => StandIn.Click(list, "dj_Click"), d =>
                {
                    StandIn.Click(d, "timer1_Tick");
                    shown = Text(d, "txtHBillNo");
                    note = Text(d, "txtHDesignNote");
                    d.Close();
                });
                Assert.Equal(billNo, shown);
                Assert.Equal("三号线改造图纸", note);

                // The first check by admin completes level 1; switching the current user lets the
                // second-level user check silently, and status_Click then lists that level with
                // its signer.
                Assert.Equal(new[] { "第1级审核完成！" }, StandIn.Modal(() => StandIn.Click(list, "sh_Click")));
                ClsPub.CurUserName = "张三";
                Assert.Empty(StandIn.Modal(() => StandIn.Click(list, "sh_Click")));
                var status = StandIn.Modal(() => StandIn.Click(list, "status_Click"));
                Assert.Contains("第2级 张三：张三", status[0]);
                // Unchecking removes level 2 only; that user still cannot delete without the edit
                // right, while admin is asked to confirm and the grid is emptied.
                Assert.Equal(new[] { "第2级反审核完成！" }, StandIn.Modal(() => StandIn.Click(list, "qsh_Click")));
                Assert.Equal(new[] { "您没有[Pro_DesignBlueRequestBill_Edit]的权限！" }, StandIn.Modal(() => StandIn.Click(list, "sc_Click")));

                ClsPub.CurUserName = "admin";
                Assert.Equal(new[] { "确定要删除当前单据？" }, StandIn.Modal(() => StandIn.Click(list, "sc_Click")));
                Assert.Equal(0, grid.RowCount);
            }
        }

        [Fact]
        public void Design_request_without_a_customer_is_not_saved_and_a_checked_one_is_not_deleted_from_the_list()
        {
            // When only the department is chosen, the customer check is the only one that fails.
            Assert.Equal("客户没有选择！", NewDesignRequest(false));

            string billNo = NewDesignRequest(true);
            var bill = new DAL.ClsPro_DesignBlueRequestBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(DateTime.Today.Year, bill.omodel.HYear);
            // Bill_Show is the status used to show the stored bill, and sh_Click on the form
            // checks it silently.
            using (var form = Show(new Pro_DesignBlueRequestBill(), bill, ClsPub.Enum_BillStatus.Bill_Show))
            {
                Assert.Contains("部门：销售部", StandIn.Preview(form, "4720设计图纸申请单"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
            }
            using (var list = Open<Pro_DesignBlueRequestBillList>("设计图纸申请单列表"))
            {
                Query(list, billNo);
                // The list asks for confirmation first and only then refuses because the bill is
                // checked; the reload after it shows the bill is still stored.
                Assert.Equal(new[] { "确定要删除当前单据？", "单据已经审核,不能删除！" }, StandIn.Modal(() => StandIn.Click(list, "sc_Click")));
            }
            Assert.True(bill.ShowBill(billNo, ref err), err);
        }
    }
}
