/*
 * Drives each CRM bill form as a user would. Open builds the form, can inject a loaded bill and a
 * status by reflection, and runs Load and one timer tick through StandIn; tests then click
 * handlers by name, answer pick dialogs with a callback and compare the message texts that
 * StandIn.Modal returns, where an empty result means no message. A typical test fills a new bill,
 * saves it with Save, reloads it by number through Reopen and checks its fields, grid lines and
 * follow-up actions such as checking, closing or voiding. NewChance saves a sales opportunity
 * directly through its DAL class so later tests have a source bill to pick.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CRM.Tests
{
    /// <summary>CRM sales, contact and master-file bills, each bill through its own form's handlers.</summary>
    public class CrmSalesTests
    {
        /// <summary>Opens a bill form as the main window does, or, given a loaded bill and the form's view status, as an opener shows it.</summary>
        static T Open<T>(DBUtility.ClsXt_BaseBill shown = null, ClsPub.Enum_BillStatus view = 0) where T : Form, new()
        {
            // CurUserName is set before the form exists, which is why checker, closer and voider
            // fields later read "admin".
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            var form = new T();
            // Both fields are set before Load so the form sees them while loading; they are found
            // by name, so a form without a public BillOld or BillStatus field fails here.
            if (shown != null) typeof(T).GetField("BillOld").SetValue(form, shown);
            // 0 is no form's view value, so the default leaves the form's own status in place; the
            // reopen calls pass the spelling each form tests, several of which share a value.
            if (view != 0) typeof(T).GetField("BillStatus").SetValue(form, view);
            StandIn.Load(form);
            // One tick runs before the test goes on, so whatever the form does on its first tick
            // has already happened.
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>Reopens a saved bill by its number.</summary>
        static T Reopen<T>(DBUtility.ClsXt_BaseBill bill, string billNo, ClsPub.Enum_BillStatus view) where T : Form, new()
        {
            string err = "";
            // The bill is loaded by number before the form opens, and the assert shows the load
            // error if it fails.
            Assert.True(bill.ShowBill(billNo, ref err), err);
            return Open<T>(bill, view);
        }

        static void PickFirst(Form dialog) => Pick(dialog, 0);

        static void Pick(Form dialog, int row)
        {
            // Every pick dialog here is a DAL.FrmSelect; selecting a row and pressing OK returns
            // it to the form.
            var pick = (DAL.FrmSelect)dialog;
            pick.grdMain.Rows[row].Selected = true;
            pick.cmdOK.PerformClick();
        }

        static T Get<T>(Form form, string name) => StandIn.Field<T>(form, name);

        /// <summary>Narrows a pick dialog to the rows holding this text and takes the first.</summary>
        static Action<Form> Filter(string text) => dialog =>
        {
            ((DAL.FrmSelect)dialog).txtFilter.Text = text;
            // Takes the first row left after the filter text is set, so the pick depends on the
            // filter matching.
            PickFirst(dialog);
        };

        /// <summary>A sales opportunity (customer 2, contact 2) saved through its DAL class, as a source to pick.</summary>
        static DAL.ClsCrm_SellChanceBill NewChance(string name)
        {
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            var bill = new DAL.ClsCrm_SellChanceBill();
            string err = "";
            // bSave true advances the counter, so the number is not handed out again to a form
            // opened later.
            bill.omodel.HBillNo = ClsPub.CreateBillCode(bill.BillType, ref err, true);
            bill.omodel.HChanceName = name;
            // These ids are what the stage-change test later sees in txtHCusID.Tag as "2".
            bill.omodel.HCusID = 2;
            bill.omodel.HLinkManID = 2;
            bill.omodel.HSellStatus = "初期沟通";
            Assert.True(bill.AddBill(ref err), err);
            return bill;
        }

        static string Text(Form form, string name) => Get<Control>(form, name).Text;

        /// <summary>Two grid lines with these remarks, added through the form's own row button.</summary>
        static void TwoLines(Form form, int remarkCol, string first, string second)
        {
            var grid = Get<DataGridView>(form, "grdMain");
            // Both rows must exist before rows 0 and 1 can be written.
            StandIn.Click(form, "AddRow_Click");
            StandIn.Click(form, "AddRow_Click");
            grid.Rows[0].Cells[remarkCol].Value = first;
            grid.Rows[1].Cells[remarkCol].Value = second;
        }

        /// <summary>Saves through the save button; returns the bill number after checking the form's message.</summary>
        static string Save(Form form)
        {
            string billNo = Text(form, "txtHBillNo");
            // The number is read before the click because the expected single message quotes it;
            // any other or extra message fails the test.
            Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            return billNo;
        }

        static void AssertLines(Form form, int remarkCol, params string[] remarks)
        {
            var grid = Get<DataGridView>(form, "grdMain");
            // Only the listed rows are compared; later rows are ignored.
            for (int i = 0; i < remarks.Length; i++)
                Assert.Equal(remarks[i], grid.Rows[i].Cells[remarkCol].Value);
        }

        [Fact]
        public void Work_plan_is_saved_with_lines_reloaded_printed_checked_closed_and_reopened()
        {
            string billNo;
            using (var form = Open<Crm_WorkPlanBill>())
            {
                // The first row of each dialog supplies the customer and then the contact.
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHLinkManID_Click"), PickFirst);
                Get<TextBox>(form, "txtHAddr").Text = "上海浦东";
                TwoLines(form, Crm_WorkPlanBill.HRemarkCol, "上门拜访", "方案讲解");
                billNo = Save(form);
            }
            // enumShow is the status this form opens read-only with.
            using (var form = Reopen<Crm_WorkPlanBill>(new DAL.ClsCrm_WorkPlanBill(), billNo, ClsPub.Enum_BillStatus.enumShow))
            {
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("陈经理", Text(form, "txtHLinkManID"));
                Assert.Equal("上海浦东", Text(form, "txtHAddr"));
                AssertLines(form, Crm_WorkPlanBill.HRemarkCol, "上门拜访", "方案讲解");
                // The preview text must carry both the header bill number and a grid line.
                string preview = StandIn.Preview(form);
                Assert.Contains("单据号：" + billNo, preview);
                Assert.Contains("方案讲解", preview);
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                // Closing stamps the current user as closer.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "gb_Click")));
                Assert.Equal("admin", Text(form, "txtHCloseMan"));
                // Once checked, editing is refused with this one message.
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, StandIn.Modal(() => StandIn.Click(form, "xg_Click")));
                // hf_Click clears the closer again.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "hf_Click")));
                Assert.Equal("", Text(form, "txtHCloseMan"));
            }
        }

        [Fact]
        public void Work_plan_without_a_contact_is_not_saved()
        {
            using (var form = Open<Crm_WorkPlanBill>())
            {
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                // Only the customer is picked, so the save stops at the contact check.
                Assert.Equal(new[] { "联系人没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }
        }

        [Fact]
        public void Group_b_forms_open_from_the_main_window_under_their_own_captions()
        {
            // Each caption opens its form through the main window, and that form must show the
            // caption as its title.
            StandIn.Use();
            using (var main = new MainWindow())
                foreach (string caption in new[] { "销售机会", "销售机会变更", "联系人", "联系记录", "工作计划", "市场活动", "营销活动", "客户档案单", "产品档案单", "客户关怀" })
                    using (Form form = main.Open(caption))
                        Assert.Equal(caption, form.Text);
        }

        [Fact]
        public void Sales_chance_takes_its_clue_is_saved_with_lines_reloaded_and_marked_won()
        {
            string billNo;
            using (var form = Open<Crm_SellChanceBill>())
            {
                // The source type is set first so that the source dialog offers rows of that type;
                // Filter then takes the one with this number.
                Get<ComboBox>(form, "cmbSourceBillNo").Text = "线索";
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), Filter("XSXS000001"));
                Assert.Equal("张三", Text(form, "txtHManager"));
                Assert.Equal("生产线改造需求", Text(form, "txtHChanceName"));
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                StandIn.Modal(() => StandIn.Click(form, "cmdHLinkManID_Click"), PickFirst);
                TwoLines(form, Crm_SellChanceBill.HRemarkCol, "需求调研", "报价");
                // The date drives the year and period checked after reload: 10 May 2024 gives
                // HYear 2024 and HPeriod 5.
                Get<DateTimePicker>(form, "dtpHDate").Value = new DateTime(2024, 5, 10);
                billNo = Save(form);
            }
            using (var form = Reopen<Crm_SellChanceBill>(new DAL.ClsCrm_SellChanceBill(), billNo, ClsPub.Enum_BillStatus.billBrow))
            {
                Assert.Equal("生产线改造需求", Text(form, "txtHChanceName"));
                // lblHMainID holds the internal id of the picked source bill, as the contact-note
                // test shows by comparing it with the chance's HInterID.
                Assert.Equal("1", Text(form, "lblHMainID"));
                Assert.Equal(2024, form.BillOld.omodel.HYear);
                Assert.Equal(5, form.BillOld.omodel.HPeriod);
                AssertLines(form, Crm_SellChanceBill.HRemarkCol, "需求调研", "报价");
                // cg_Click sets the chance status in both the model and the combo box.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "cg_Click")));
                Assert.Equal("成功", form.BillOld.omodel.HChanceStatus);
                Assert.Equal("成功", Text(form, "cmbHChanceStatus"));
            }
        }

        [Fact]
        public void Sales_chance_without_a_contact_is_not_saved()
        {
            using (var form = Open<Crm_SellChanceBill>())
            {
                // With a manager filled in, the contact check is the one that fails.
                Get<TextBox>(form, "txtHManager").Text = "张三";
                Assert.Equal(new[] { "联系人没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }
        }

        [Fact]
        public void Contact_note_and_work_plan_take_customer_and_contact_from_the_picked_chance()
        {
            var chance = NewChance("扩产项目");
            string noteNo;
            // No bill is passed, only the AddNew status, which is the spelling this form tests for
            // a new bill.
            using (var form = Open<Crm_LinkNoteBill>(null, ClsPub.Enum_BillStatus.AddNew))
            {
                // Picking the chance fills the customer and contact from it.
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), Filter(chance.omodel.HBillNo));
                Assert.Equal("广州南方电器有限公司", Text(form, "txtHCusID"));
                Assert.Equal("林主管", Text(form, "txtHLinkManID"));
                Get<TextBox>(form, "txtHManager").Text = "李四";
                noteNo = Save(form);
            }
            using (var form = Reopen<Crm_LinkNoteBill>(new DAL.ClsCrm_LinkNoteBill(), noteNo, ClsPub.Enum_BillStatus.Browse))
            {
                Assert.Equal("林主管", Text(form, "txtHLinkManID"));
                Assert.Equal("李四", Text(form, "txtHManager"));
                // The note keeps the chance's internal id as its source.
                Assert.Equal(chance.omodel.HInterID.ToString(), Text(form, "lblHMainID"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Text(form, "txtHChecker"));
            }
            using (var form = Open<Crm_WorkPlanBill>())
            {
                // The work plan needs its source type set before it offers chances.
                Get<ComboBox>(form, "cmbSourceBillType").Text = "销售机会";
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), Filter(chance.omodel.HBillNo));
                Assert.Equal("广州南方电器有限公司", Text(form, "txtHCusID"));
                Assert.Equal("林主管", Text(form, "txtHLinkManID"));
                Save(form);
            }
        }

        [Fact]
        public void Contact_note_without_a_manager_is_not_saved()
        {
            // An untouched new note is refused at the manager check.
            using (var form = Open<Crm_LinkNoteBill>(null, ClsPub.Enum_BillStatus.AddNew))
                Assert.Equal(new[] { "负责人不能为空！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
        }

        [Fact]
        public void Checked_stage_change_moves_its_chance_to_the_new_stage_and_keeps_its_number_unique()
        {
            var chance = NewChance("改造项目");
            string changeNo;
            using (var form = Open<Crm_SellChanceChangeBill>())
            {
                StandIn.Modal(() => StandIn.Click(form, "cmdSourceBillNo_Click"), Filter(chance.omodel.HBillNo));
                Assert.Equal("改造项目", Text(form, "txtHChanceName"));
                // The customer id travels in the text box's Tag and matches the HCusID that
                // NewChance set.
                Assert.Equal("2", Get<TextBox>(form, "txtHCusID").Tag);
                Get<ComboBox>(form, "cmbHSellStatus").Text = "方案制定";
                Get<TextBox>(form, "txtHChangeNote").Text = "客户确认需求";
                changeNo = Save(form);
            }
            using (var form = Reopen<Crm_SellChanceChangeBill>(new DAL.ClsCrm_SellChanceChangeBill(), changeNo, ClsPub.Enum_BillStatus.View))
            {
                Assert.Equal("客户确认需求", Text(form, "txtHChangeNote"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
            }
            string err = "";
            // Reloading the chance by internal id shows that checking the change bill moved the
            // chance to the stage chosen on the change.
            Assert.True(chance.ShowBill(chance.omodel.HInterID, ref err), err);
            Assert.Equal("方案制定", chance.omodel.HSellStatus);
            using (var form = Open<Crm_SellChanceChangeBill>())
            {
                // Typing an existing number into a new bill makes the save stop at the duplicate
                // check.
                Get<TextBox>(form, "txtHBillNo").Text = changeNo;
                Assert.Equal(new[] { "单据号重复！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }
        }

        [Fact]
        public void Campaign_is_saved_reloaded_activated_and_checked()
        {
            string billNo;
            using (var form = Open<Crm_CampaignBill>())
            {
                // The empty form is refused first; the same form is then filled and saved.
                Assert.Equal(new[] { "负责人不能为空！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                Get<TextBox>(form, "txtHCampaignName").Text = "春季展会";
                Get<TextBox>(form, "txtHPlanCost").Text = "5000";
                billNo = Save(form);
            }
            using (var form = Reopen<Crm_CampaignBill>(new DAL.ClsCrm_CampaignBill(), billNo, ClsPub.Enum_BillStatus.BillBrowse))
            {
                Assert.Equal("春季展会", Text(form, "txtHCampaignName"));
                Assert.Equal("5000", Text(form, "txtHPlanCost"));
                // jh_Click sets the campaign status in both the model and the combo box.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "jh_Click")));
                Assert.Equal("激活", form.BillOld.omodel.HCampaignStatus);
                Assert.Equal("激活", Text(form, "cmbHCampaignStatus"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Sales_campaign_is_saved_with_its_customer_lines_reloaded_and_checked()
        {
            string billNo;
            using (var form = Open<DORRENOR.Crm_SellCampaignBill>())
            {
                // The sales campaign form reports a missing manager with its own wording.
                Assert.Equal(new[] { "负责人没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                StandIn.Modal(() => StandIn.Click(form, "cmdHEmpID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHDeptID_Click"), PickFirst);
                Get<TextBox>(form, "txtHName").Text = "新品推广";
                var grid = Get<DataGridView>(form, "grdMain");
                StandIn.Click(form, "AddRow_Click");
                StandIn.Click(form, "AddRow_Click");
                string[] notes = { "产品演示", "上门拜访" }, customers = { "上海华联", "广州南方" }, workers = { "张三", "李四" };
                for (int i = 0; i < 2; i++)
                {
                    // Type returns whether the cell accepted the text; after checking, the same
                    // call must return false.
                    Assert.True(StandIn.Type(grid, i, DORRENOR.Crm_SellCampaignBill.HNoteCol, notes[i]));
                    // F7 in a cell opens its pick dialog, and the filter uses a short name; the
                    // reload then shows the full names.
                    StandIn.Press(grid, i, DORRENOR.Crm_SellCampaignBill.HCusNameCol, Keys.F7, Filter(customers[i]));
                    StandIn.Press(grid, i, DORRENOR.Crm_SellCampaignBill.HEmpNameCol, Keys.F7, Filter(workers[i]));
                }
                billNo = Save(form);
            }
            using (var form = Reopen<DORRENOR.Crm_SellCampaignBill>(new DAL.ClsCrm_SellCampaignBill(), billNo, ClsPub.Enum_BillStatus.BillShowOld))
            {
                Assert.Equal("张三", Text(form, "txtHEmpID"));
                Assert.Equal("新品推广", Text(form, "txtHName"));
                AssertLines(form, DORRENOR.Crm_SellCampaignBill.HNoteCol, "产品演示", "上门拜访");
                AssertLines(form, DORRENOR.Crm_SellCampaignBill.HCusNameCol, "上海华联机械有限公司", "广州南方电器有限公司");
                AssertLines(form, DORRENOR.Crm_SellCampaignBill.HEmpNameCol, "张三", "李四");
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, StandIn.Modal(() => StandIn.Click(form, "xg_Click")));
                Assert.False(StandIn.Type(Get<DataGridView>(form, "grdMain"), 0, DORRENOR.Crm_SellCampaignBill.HNoteCol, "x"));
            }
        }

        [Fact]
        public void Contact_card_is_saved_reloaded_offered_to_the_contact_pickers_and_checked()
        {
            string billNo;
            using (var form = Open<Crm_LinkManBill>())
            {
                Get<TextBox>(form, "txtHName").Text = "王经理";
                // A name alone is not enough; saving waits for a customer.
                Assert.Equal(new[] { "客户没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                Get<TextBox>(form, "txtHMovePhone").Text = "13800000000";
                billNo = Save(form);
            }
            using (var form = Reopen<Crm_LinkManBill>(new DAL.ClsCrm_LinkManBill(), billNo, ClsPub.Enum_BillStatus.Xz_Bill_List))
            {
                Assert.Equal("王经理", Text(form, "txtHName"));
                Assert.Equal("13800000000", Text(form, "txtHMovePhone"));
                Assert.NotEqual("", Text(form, "txtHCusID"));
                // The lookup class used by contact pickers must find the saved card by its number.
                var picker = new DAL.ClsCrm_LinkManBill_View();
                Assert.True(picker.GetInfoByNumber(billNo));
                Assert.Equal("王经理", picker.omodel.HName);
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Text(form, "txtHChecker"));
                // qsh_Click clears the checker again.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "qsh_Click")));
                Assert.Equal("", Text(form, "txtHChecker"));
            }
        }

        [Fact]
        public void Customer_file_is_saved_reloaded_checked_closed_and_keeps_its_number_unique()
        {
            string billNo;
            using (var form = Open<SolreVel.Crm_CustomerFile>())
            {
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHAreaID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHComTradeID_Click"), PickFirst);
                Get<TextBox>(form, "txtHLawMan").Text = "赵总";
                billNo = Save(form);
            }
            using (var form = Reopen<SolreVel.Crm_CustomerFile>(new DAL.ClsCrm_CustomerFile(), billNo, ClsPub.Enum_BillStatus.Browers))
            {
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("赵总", Text(form, "txtHLawMan"));
                Assert.NotEqual("", Text(form, "txtHAreaID"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "gb_Click")));
                Assert.Equal("admin", Text(form, "txtHCloseMan"));
            }
            // A second customer file with the saved number is refused.
            using (var form = Open<SolreVel.Crm_CustomerFile>())
            {
                Get<TextBox>(form, "txtHBillNo").Text = billNo;
                Assert.Equal(new[] { "单据号重复！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
            }
        }

        [Fact]
        public void Product_file_is_saved_reloaded_voided_and_restored()
        {
            string billNo;
            using (var form = Open<SolreVel.Crm_ProductFile>())
            {
                // An empty product file is refused with this form's own missing-selection message
                // before anything is picked.
                Assert.Equal(new[] { "生产车间没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHMaterID_Click"), PickFirst);
                Get<TextBox>(form, "txtHModel").Text = "KY-30";
                Get<TextBox>(form, "txtHWorkTimes").Text = "120.5";
                billNo = Save(form);
            }
            using (var form = Reopen<SolreVel.Crm_ProductFile>(new DAL.ClsCrm_ProductFile(), billNo, ClsPub.Enum_BillStatus.Show))
            {
                Assert.Equal("KY-30", Text(form, "txtHModel"));
                Assert.Equal("120.5", Text(form, "txtHWorkTimes"));
                Assert.NotEqual("", Text(form, "txtHMaterID"));
                // zf_Click stamps the user as voider and zc_Click clears the field again.
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "zf_Click")));
                Assert.Equal("admin", Text(form, "txtHDeleteMan"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "zc_Click")));
                Assert.Equal("", Text(form, "txtHDeleteMan"));
            }
        }

        [Fact]
        public void Customer_care_is_saved_reloaded_and_checked()
        {
            string billNo;
            using (var form = Open<SolreVel.Crm_CusCareForBill>())
            {
                Assert.Equal(new[] { "生产车间没有选择！" }, StandIn.Modal(() => StandIn.Click(form, "bc_Click")));
                StandIn.Modal(() => StandIn.Click(form, "cmdHCusID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHUnitID_Click"), PickFirst);
                StandIn.Modal(() => StandIn.Click(form, "cmdHEmpID_Click"), PickFirst);
                Get<TextBox>(form, "txtHFrequency").Text = "3";
                billNo = Save(form);
            }
            // 浏览 shares its value with NotCommit, which is the status this form is opened with
            // here.
            using (var form = Reopen<SolreVel.Crm_CusCareForBill>(new DAL.ClsCrm_CusCareForBill(), billNo, ClsPub.Enum_BillStatus.浏览))
            {
                Assert.Equal("上海华联机械有限公司", Text(form, "txtHCusID"));
                Assert.Equal("3", Text(form, "txtHFrequency"));
                Assert.NotEqual("", Text(form, "txtHCareForID"));
                Assert.Empty(StandIn.Modal(() => StandIn.Click(form, "sh_Click")));
                Assert.Equal("admin", Text(form, "txtHChecker"));
            }
        }
    }
}
