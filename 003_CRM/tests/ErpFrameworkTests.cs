/*
 * Takes one work-log bill through its whole life in the bill framework. A new form from the main
 * window draws a number, is filled and saved, then is reloaded into a fresh DAL object and shown
 * in view status. The reopened form is previewed, checked, unchecked, edited, saved again and
 * deleted, and each step is judged by the messages it shows and the stored values. Open sets the
 * current user to admin after the form exists and before its first timer tick, so the checker
 * stamp reads admin. A second test shows that a refused save leaves nothing stored under the drawn
 * number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The bill framework through the work-log bill (工作日志), driven by the form's own handlers.</summary>
    public class ErpFrameworkTests
    {
        /// <summary>A new bill opens from the main window; a loaded one as its openers show it.</summary>
        static Crm_WorkNoteBill Open(DAL.ClsCrm_WorkNoteBill shown = null)
        {
            StandIn.Use();
            Crm_WorkNoteBill form;
            // With no bill, the form comes from MainWindow.Open under its caption, as a user
            // starts a new one. With a bill, BillOld and BillStatus are set before Load so the
            // form opens on that bill in view status.
            if (shown == null)
                form = (Crm_WorkNoteBill)new MainWindow().Open("工作日志");
            else
            {
                form = new Crm_WorkNoteBill { BillOld = shown, BillStatus = ClsPub.Enum_BillStatus.bsView };
                StandIn.Load(form);
            }
            // Here the user is set after the form is built but before the first tick, and the
            // checker field must then read admin.
            ClsPub.CurUserName = "admin";
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>Picks the first row of a lookup's pick dialog and confirms it.</summary>
        static void PickFirst(Form dialog)
        {
            var pick = (DAL.FrmSelect)dialog;
            pick.grdMain.Rows[0].Selected = true;
            pick.cmdOK.PerformClick();
        }

        static T Get<T>(Form form, string name) => StandIn.Field<T>(form, name);

        [Fact]
        public void Work_note_is_saved_with_its_lines_reloaded_by_number_printed_checked_unchecked_edited_and_deleted()
        {
            string billNo;
            using (var form = Open())
            {
                billNo = Get<TextBox>(form, "txtHBillNo").Text;
                // The bill number is drawn when the form opens, so it is known before saving and
                // must start with GZRZ.
                Assert.StartsWith("GZRZ", billNo);
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHLinkManID_Click"), PickFirst);
                Get<TextBox>(form, "txtHProblem").Text = "设备异响";
                var grid = Get<DataGridView>(form, "grdMain");
                StandIn.Click(form, "AddRow_Click");
                StandIn.Click(form, "AddRow_Click");
                grid.Rows[0].Cells[Crm_WorkNoteBill.HRemarkCol].Value = "拜访客户";
                grid.Rows[1].Cells[Crm_WorkNoteBill.HRemarkCol].Value = "现场调试";
                Get<DateTimePicker>(form, "dtpHDate").Value = new DateTime(2024, 5, 10);
                var saved = StandIn.Modal(() => StandIn.Click(form, "bc_Click"));
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, saved);
            }

            var bill = new DAL.ClsCrm_WorkNoteBill();
            string err = "";
            // Reloading through a separate DAL object shows the save reached the database. HYear
            // and HPeriod must be 2024 and 5, the year and month of the date set on the form.
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(2024, bill.omodel.HYear);
            Assert.Equal(5, bill.omodel.HPeriod);
            using (var form = Open(bill))
            {
                Assert.Equal(billNo, Get<TextBox>(form, "txtHBillNo").Text);
                Assert.Equal("上海华联机械有限公司", Get<TextBox>(form, "txtHCusID").Text);
                Assert.Equal("陈经理", Get<TextBox>(form, "txtHLinkManID").Text);
                Assert.Equal("设备异响", Get<TextBox>(form, "txtHProblem").Text);
                var grid = Get<DataGridView>(form, "grdMain");
                // Only rows whose remark is not null are counted, so a blank trailing grid row
                // does not count; exactly the two saved lines must come back.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[Crm_WorkNoteBill.HRemarkCol].Value != null));
                Assert.Equal("现场调试", grid.Rows[1].Cells[Crm_WorkNoteBill.HRemarkCol].Value);

                string preview = null;
                // yl_Click first shows a template picker, answered with OK. The next dialog is the
                // preview: its first control holds the print text, and it is cancelled so nothing
                // is printed.
                StandIn.Modal(() => StandIn.Click(form, "yl_Click"), d =>
                {
                    if (d is BLL.Gy_OpenTmp pick) { pick.cmdOK.PerformClick(); return; }
                    preview = d.Controls[0].Text;
                    d.DialogResult = DialogResult.Cancel;
                });
                Assert.Contains("单据号：" + billNo, preview);
                Assert.Contains("拜访客户", preview);
                Assert.Contains("现场调试", preview);

                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Get<Label>(form, "txtHChecker").Text);
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, StandIn.Modal(() => StandIn.Click(form, "xg_Click")));
                // A second sh_Click on an already checked bill fails with its reason message
                // instead of stamping the checker again.
                Assert.Equal(new[] { "审核失败!原因:单据已审核或已作废" }, StandIn.Modal(() => StandIn.Click(form, "sh_Click")));

                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "qsh_Click")));
                Assert.Equal("", Get<Label>(form, "txtHChecker").Text);
                // After qsh_Click unchecks the bill, xg_Click allows editing; its messages are not
                // checked here.
                StandIn.Modal(() => StandIn.Click(form, "xg_Click"));
                Get<TextBox>(form, "txtHProblem").Text = "设备漏油";
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                // The resave kept the same number. Reloading the same DAL object shows the edited
                // problem text, and both detail lines are still there.
                Assert.True(bill.ShowBill(billNo, ref err), err);
                Assert.Equal("设备漏油", bill.omodel.HProblem);
                Assert.Equal(2, bill.DetailColl.Count);

                // sc_Click shows the confirmation and then the success message, and Modal returns
                // both in that order.
                var deleted = StandIn.Modal(() => StandIn.Click(form, "sc_Click"));
                Assert.Equal(new[] { "确定要删除当前单据？", "删除成功" }, deleted);
            }
            // After the delete, a fresh DAL object can no longer load the number.
            Assert.False(new DAL.ClsCrm_WorkNoteBill().ShowBill(billNo, ref err));
        }

        [Fact]
        public void Work_note_without_a_customer_is_not_saved()
        {
            using (var form = Open())
            {
                string billNo = Get<TextBox>(form, "txtHBillNo").Text;
                Assert.Equal(new[] { "客户没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                string err = "";
                // The refused save took nothing: no bill loads under the number the form drew.
                Assert.False(new DAL.ClsCrm_WorkNoteBill().ShowBill(billNo, ref err));
            }
        }
    }
}
