using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The sales documents (A3 orders and delivery notes, quotations, sample and product requirements) through their own forms.</summary>
    public class SalesBillTests
    {
        static T Open<T>(T form) where T : Form
        {
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            StandIn.Load(form);
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>A member of the form's own class or of the class it extends (Xt_CheckExtend is the delivery review sheet).</summary>
        static System.Reflection.MemberInfo Member(Form form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMember(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (m.Length > 0) return m[0];
            }
            return null;
        }

        static T Get<T>(Form form, string name) => (T)((System.Reflection.FieldInfo)Member(form, name)).GetValue(form);

        static void Handle(Form form, string handler) => ((System.Reflection.MethodInfo)Member(form, handler)).Invoke(form, new object[] { form, EventArgs.Empty });

        static List<string> Click(Form form, string handler, Action<Form> onDialog = null) => StandIn.Modal(() => Handle(form, handler), onDialog);

        static void PickFirst(Form dialog)
        {
            var pick = (DAL.FrmSelect)dialog;
            pick.grdMain.Rows[0].Selected = true;
            pick.cmdOK.PerformClick();
        }

        /// <summary>Chooses, in a selection list, every line of the bill whose hmainid is sMainID.</summary>
        static Action<Form> PickBill(string sMainID) => dialog =>
        {
            var pick = (DAL.FrmSelect)dialog;
            var rows = pick.grdMain.Rows.Cast<DataGridViewRow>().Where(r => ((DataRowView)r.DataBoundItem)["hmainid"].ToString() == sMainID).ToList();
            pick.grdMain.CurrentCell = rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            rows.ForEach(r => r.Selected = true);
            pick.cmdOK.PerformClick();
        };

        /// <summary>Runs the list's query dialog for one bill number.</summary>
        static Action<Form> Query(string sBillNo) => dialog =>
        {
            var cond = (DBUtility.frmBillQueryCondition_New)dialog;
            cond.txtBillNo.Text = sBillNo;
            cond.cmdOK.PerformClick();
        };

        static SQLHelper.ClsCN Cn { get { StandIn.Use(); return new SQLHelper.ClsCN(); } }

        static long NextID(string sTable) => ClsPub.isLong(Cn.Query("select isnull(max(HInterID),0)+1 from " + sTable).Tables[0].Rows[0][0]);

        /// <summary>An A3 sales order (customer 01, two lines: 2 台 空压机, 5 个 滤芯), as the A3 system holds it.</summary>
        static string A3Order()
        {
            long id = NextID("A3_SeOrderBillMain");
            string no = "A3SO" + id.ToString("0000");
            Cn.Execute("insert into A3_SeOrderBillMain (HInterID, HBillNo, HDate, HCusID, HDeptID, HEmpID, HCurID, HExRate, HAddress, HInnerBillNo, HManager, HMaker) values (@p0, @p1, getdate(), '01', '01', '01', '01', 1, N'上海', N'NB-7', N'王经理', N'李会计')", id, no);
            Cn.Execute("insert into A3_SeOrderBillSub (HInterID, HEntryID, HMaterID, HUnitID, HQty, HPrice, HMoney, HColor) values (@p0, 1, '1.01', '02', 2, 100, 200, N'白'), (@p0, 2, '2.01', '01', 5, 10, 50, N'黑')", id);
            return no;
        }

        /// <summary>An A3 delivery note (customer 01, two lines).</summary>
        static string A3Delivery()
        {
            long id = NextID("A3_SellOutBillMain");
            string no = "A3XO" + id.ToString("0000");
            Cn.Execute("insert into A3_SellOutBillMain (HInterID, HBillNo, HDate, HSupID, HDeptID, HEmpID, HInnerBillNo) values (@p0, @p1, getdate(), '01', '01', '01', N'NB-9')", id, no);
            Cn.Execute("insert into A3_SellOutBillSub (HInterID, HEntryID, HMaterID, HUnitID, HWHID, HQty, HQtyMust, HPrice, HMoney) values (@p0, 1, '1.01', '02', '01', 2, 2, 100, 200), (@p0, 2, '2.01', '01', '02', 5, 5, 10, 50)", id);
            return no;
        }

        [Fact]
        public void Sample_bill_takes_the_lines_of_an_A3_order_saves_reloads_and_is_checked()
        {
            string order = A3Order(), billNo;
            using (var form = Open(new Xs_SeSampleBill()))
            {
                billNo = Get<TextBox>(form, "txtHBillNo").Text;
                Assert.Equal(new[] { "联系人没有选择！" }, Fill(form, order, false));
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, Fill(form, order, true, grid =>
                {
                    Assert.True(StandIn.Type(grid, 0, Xs_SeSampleBill.HQtyCol, "3"));
                    Assert.True(StandIn.Type(grid, 1, Xs_SeSampleBill.HRemarkCol, "加急"));
                    Assert.False(StandIn.Type(grid, 1, Xs_SeSampleBill.HMaterNameCol, "x"));
                    StandIn.Press(grid, 2, Xs_SeSampleBill.HMaterNumberCol, Keys.F7, PickFirst);
                }));
            }
            var bill = new DAL.ClsXs_SeSampleBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            Assert.Equal(new[] { 0, 1, 2 }, bill.DetailColl.Select(l => l.HEntryID));
            Assert.Equal(new[] { 3d, 5, 1 }, bill.DetailColl.Select(l => l.HQty));
            Assert.Equal("加急", bill.DetailColl[1].HRemark);
            using (var form = Open(new Xs_SeSampleBill { BillOld = bill, BillStatus = ClsPub.Enum_BillStatus.FmStatus_View }))
            {
                Assert.Equal("上海华联机械有限公司", Get<TextBox>(form, "txtHCusID").Text);
                Assert.Equal("陈经理", Get<TextBox>(form, "txtHLinkManID").Text);
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("空压机", grid.Rows[0].Cells[Xs_SeSampleBill.HMaterNameCol].Value);
                Assert.Equal("滤芯", grid.Rows[1].Cells[Xs_SeSampleBill.HMaterNameCol].Value);
                Assert.Equal("空压机", grid.Rows[2].Cells[Xs_SeSampleBill.HMaterNameCol].Value);
                Assert.Equal(order, grid.Rows[1].Cells[Xs_SeSampleBill.HSourceBillNoCol].Value);
                Assert.Empty(Click(form, "sh_Click"));
                Assert.Equal("admin", Get<Label>(form, "txtHChecker").Text);
                Assert.Equal(new[] { "此单据已经被审核，不允许修改" }, Click(form, "xg_Click"));
                Assert.False(StandIn.Type(grid, 0, Xs_SeSampleBill.HQtyCol, "9"));
            }
        }

        /// <summary>Opens a list form on the bills numbered like sBillNo (its own query dialog, answered as the user would).</summary>
        static T OpenList<T>(T form, string sBillNo) where T : Form
        {
            StandIn.Use();
            ClsPub.CurUserName = "admin";
            StandIn.Load(form);
            StandIn.Modal(() => StandIn.Click(form, "timer2_Tick"), Query(sBillNo));
            StandIn.Click(form, "timer1_Tick");
            return form;
        }

        static DataGridView Rows(Form list) => Get<DataGridView>(list, "grdMain");

        static string Cell(Form list, int row, string col) => ClsPub.isStrNull(((DataRowView)Rows(list).Rows[row].DataBoundItem)[col]);

        /// <summary>A quotation filled from the order (header and 材料 lines), saved; returns its number.</summary>
        static string NewQuotation(string order, Action<Xs_SeQuotationBill> change = null, List<string> msgs = null)
        {
            using (var form = Open(new Xs_SeQuotationBill()))
            {
                Click(form, "cmdSourceBillNo_Click", PickBill(order));
                Click(form, "cmdHLinkManID_Click", PickFirst);
                Click(form, "cmdHMangerID_Click", PickFirst);
                change?.Invoke(form);
                msgs?.AddRange(Click(form, "bc_Click"));
                return Get<TextBox>(form, "txtHBillNo").Text;
            }
        }

        [Fact]
        public void Quotation_from_an_A3_order_is_saved_reloaded_by_its_list_checked_there_and_refuses_a_duplicate_number()
        {
            string order = A3Order();
            var saved = new List<string>();
            string billNo = NewQuotation(order, null, saved);
            Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, saved);
            Assert.Equal(DateTime.Today.Year * 100 + DateTime.Today.Month, ClsPub.isLong(Cn.Query("select HYear * 100 + HPeriod from Xs_SeQuotationBillMain where HBillNo=@p0", billNo).Tables[0].Rows[0][0]));

            using (var list = OpenList(new Xs_SeQuotationBillList(), billNo))
            {
                Assert.Equal(2, Rows(list).Rows.Count);
                Assert.Equal(order, Cell(list, 0, "源单单号"));
                Select(list, 0);
                string shown = null;
                Click(list, "dj_Click", d =>
                {
                    StandIn.Click(d, "timer1_Tick");
                    var grid = Get<DataGridView>(d, "grdMain");
                    shown = Get<TextBox>(d, "txtHBillNo").Text + "|" + Get<TextBox>(d, "txtHCusID").Text + "|" + grid.Rows[1].Cells[Xs_SeQuotationBill.HMaterNameCol].Value + "|" + Get<TextBox>(d, "txtHLinkManID").Text;
                    d.Close();
                });
                Assert.Equal(billNo + "|上海华联机械有限公司|滤芯|陈经理", shown);
                Assert.Equal(new[] { "审核成功!" }, Click(list, "sh_Click"));
                Assert.Equal(new[] { "单据已审核!不能再次审核" }, Click(list, "sh_Click"));
            }

            var dup = new List<string>();
            NewQuotation(order, f => Get<TextBox>(f, "txtHBillNo").Text = billNo, dup);
            Assert.Equal(new[] { "单据号重复！" }, dup);

            var noManager = new List<string>();
            NewQuotation(order, f => Click(f, "cmdHMangerID_Click"), noManager);
            Assert.Equal(new[] { "负责人没有选择！" }, noManager);
        }


        [Fact]
        public void Product_requirement_keeps_material_and_accessory_lines_and_is_checked_by_its_review_sheet()
        {
            string order = A3Order(), billNo;
            using (var form = Open(new Xs_SeProdPlanBill()))
            {
                billNo = Get<TextBox>(form, "txtHBillNo").Text;
                Click(form, "cmdSourceBillNo1_Click", PickBill(order));
                Click(form, "cmdSourceBillNo_Click", PickBill(order));
                Click(form, "cmdHDeptID_Click", PickFirst);
                Click(form, "cmdHReceDept_Click", PickFirst);
                Assert.Equal(new[] { "联系人没有选择！" }, Click(form, "bc_Click"));
                Click(form, "cmdHLinkManID_Click", PickFirst);
                Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, Click(form, "bc_Click"));
            }

            using (var list = OpenList(new Xs_SeProdPlanBillList(), billNo))
            {
                Assert.Equal(4, Rows(list).Rows.Count);
                Assert.Equal("", Cell(list, 0, "待审核"));
                Assert.Equal("01|上海华联机械有限公司", Cell(list, 0, "客户代码") + "|" + Cell(list, 0, "客户名称"));
                Select(list, 0);
                string shown = null;
                Click(list, "dj_Click", d => { StandIn.Click(d, "timer1_Tick"); shown = Get<TextBox>(d, "txtHBillNo").Text + "|" + Get<Label>(d, "txtHMaker").Text; d.Close(); });
                Assert.Equal(billNo + "|admin", shown);
                Assert.Equal(new[] { "单据未审核!不需要反审核!" }, Click(list, "qsh_Click"));
                Click(list, "sh_Click");
                var sheet = Application.OpenForms.OfType<Xs_SeSampleBill_Extend>().Single(f => f.SeBillNo == billNo);
                using (sheet)
                {
                    Assert.Equal(ClsPub.Enum_BillStatus.新增, sheet.BillStatus);
                    StandIn.Click(sheet, "timer1_Tick");
                    Assert.Equal(billNo + "|01", Get<TextBox>(sheet, "txtHBillNo").Text + "|" + Get<TextBox>(sheet, "txtHCusNumber").Text);
                    Assert.Equal(new[] { "收款状态没有选择！" }, Click(sheet, "bc_Click"));
                    Get<ComboBox>(sheet, "cmbHReceiveStatus").SelectedIndex = 1;
                    Assert.Equal(new[] { "单据存盘完毕!单据号:" + billNo }, Click(sheet, "bc_Click"));
                    ClsPub.CurUserName = "李四";
                    Assert.Equal(new[] { "您没有[Xs_SeSampleBill_Extend_Check]的权限！" }, Click(sheet, "sh_Click"));
                    ClsPub.CurUserName = "admin";
                    foreach (string step in new[] { "审核成功！", "审核成功！", "审核成功！", "终审完毕！" })
                        Assert.Equal(new[] { step }, Click(sheet, "sh_Click"));
                    Assert.Equal(new[] { "单据已经终审！" }, Click(sheet, "sh_Click"));
                    string idErr = "";
                    Cn.Execute("insert into Xs_SeSampleBill_Extend (HItemID, HBillNo) values (@p0, @p1)", ClsPub.CreateBillID("4510", ref idErr), billNo + "-2");
                    Click(sheet, "xyz_Click");
                    Assert.Equal(billNo + "-2", Get<TextBox>(sheet, "txtHBillNo").Text);
                    sheet.Close();
                }
            }

            var bill = new DAL.ClsXs_SeProdPlanBill();
            string err = "";
            Assert.True(bill.ShowBill(billNo, ref err), err);
            using (var form = Open(new Xs_SeProdPlanBill { BillOld = bill, BillStatus = ClsPub.Enum_BillStatus.sbsBrowser }))
            {
                Assert.Equal(2, Get<DataGridView>(form, "grdMain").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow && r.Cells[Xs_SeProdPlanBill.HMaterIDCol].Value != null));
                Assert.Equal("滤芯", Get<DataGridView>(form, "grdSub").Rows[1].Cells[Xs_SeProdPlanBill.HSubMaterNameCol].Value);
                Assert.Equal("admin", Get<Label>(form, "txtHChecker").Text);
                Assert.Equal("admin", Get<Label>(form, "txtHProdMan").Text);
                var shown = ClsPub.Enum_BillStatus.sbsAdd;
                int receive = -1;
                Click(form, "sh_Click", d => { Handle(d, "timer1_Tick"); shown = ((Xs_SeSampleBill_Extend)d).BillStatus; receive = Get<ComboBox>(d, "cmbHReceiveStatus").SelectedIndex; d.Close(); });
                Assert.Equal(ClsPub.Enum_BillStatus.浏览, shown);
                Assert.Equal(1, receive);
            }
        }

        /// <summary>Acts on a dialog once the dialog handler has returned, so the message boxes the action shows are answered too; then closes it.</summary>
        static void Later(Form dialog, Action action) => dialog.BeginInvoke((Action)(() => { action(); dialog.Close(); }));

        static int FirstVisible(Form list) => Rows(list).Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;

        static void Select(Form list, int row) => Rows(list).CurrentCell = Rows(list).Rows[row].Cells[FirstVisible(list)];

        /// <summary>The review sheet the last action opened (shown modeless) for a bill number, with its first tick run.</summary>
        static T Sheet<T>(string sBillNo) where T : A3_SellOutBill_CheckExtend
        {
            T sheet = Application.OpenForms.OfType<T>().Single(f => f.SeBillNo == sBillNo);
            Handle(sheet, "timer1_Tick");
            return sheet;
        }

        [Fact]
        public void A3_order_shows_its_lines_prints_opens_its_review_sheet_and_takes_a_K3_number_on_copy()
        {
            string order = A3Order();
            var bill = new DAL.ClsA3_SeOrderBill();
            string err = "";
            Assert.True(bill.ShowBill(order, ref err), err);
            using (var form = Open(new A3_SeOrderBill { BillOld = bill, BillStatus = ClsPub.Enum_BillStatus.查看 }))
            {
                Assert.Equal("上海华联机械有限公司", Get<TextBox>(form, "txtHCusID").Text);
                Assert.Equal("王经理", Get<Label>(form, "txtHManager").Text);
                Assert.Equal("李会计", Get<Control>(form, "txtHMaker").Text);
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("空压机", grid.Rows[0].Cells[A3_SeOrderBill.HMaterNameCol].Value);
                Assert.Equal("个", grid.Rows[1].Cells[A3_SeOrderBill.HUnitNameCol].Value);
                Assert.Equal("100", grid.Rows[0].Cells[A3_SeOrderBill.HTaxPriceCol].Value);
                grid.CurrentCell = grid.Rows[0].Cells[A3_SeOrderBill.HMaterNumberCol];

                string preview = null;
                Click(form, "yl_Click", d =>
                {
                    if (d is BLL.Gy_OpenTmp pick) { pick.cmdOK.PerformClick(); return; }
                    preview = d.Controls[0].Text;
                    d.DialogResult = DialogResult.Cancel;
                });
                Assert.Contains("销售订单号：" + order, preview);
                Assert.Contains("滤芯", preview);

                Click(form, "sh_Click");
                using (var sheet = Sheet<Xt_CheckExtend>(order))
                {
                    Assert.Equal(ClsPub.Enum_BillStatus.billAdding, sheet.BillStatus);
                    Assert.Equal(new[] { "单据存盘完毕!单据号:" + order }, Click(sheet, "bc_Click"));
                    sheet.Close();
                }
                Assert.True(form.BillOld.ShowBill(order, ref err), err);
                Click(form, "sh_Click");
                using (var sheet = Sheet<Xt_CheckExtend>(order))
                {
                    Assert.Equal(ClsPub.Enum_BillStatus.billOperating, sheet.BillStatus);
                    Assert.Equal("admin", Get<TextBox>(sheet, "txtHRequester").Text);
                    sheet.Close();
                }

                Click(form, "fz_Click");
                Assert.StartsWith("SEORD", Get<TextBox>(form, "txtHBillNo").Text);
                Assert.Equal("", Get<Label>(form, "txtHManager").Text);
                Handle(form, "sz_Click");
                Assert.True(Get<ToolStripButton>(form, "sh").Enabled);
            }
            using (var form = new A3_SeOrderBill { BillOld = new DAL.ClsA3_SeOrderBill(), BillStatus = ClsPub.Enum_BillStatus.查看 })
            {
                StandIn.Load(form);
                Assert.Equal(new[] { "单据不存在！" }, Click(form, "timer1_Tick"));
            }
        }

        [Fact]
        public void A3_order_list_queries_opens_the_order_links_a_quotation_shows_its_check_flow_and_refuses_an_upload_under_review()
        {
            string order = A3Order();
            using (var list = OpenList(new A3_SeOrderBillList(), order))
            {
                Assert.Equal(2, Rows(list).Rows.Count);
                Assert.Equal("上海华联机械有限公司", Cell(list, 0, "客户"));
                Select(list, 0);
                string shown = null;
                Click(list, "dj_Click", d => { StandIn.Click(d, "timer1_Tick"); shown = Get<TextBox>(d, "txtHBillNo").Text; d.Close(); });
                Assert.Equal(order, shown);

                Assert.Equal(new[] { "勾稽成功！" }, Click(list, "gj_Click", d => Later(d, () => { Get<TextBox>(d, "txtHBillNo").Text = "XSBJ-7"; StandIn.Click(d, "cmdOK_Click"); })));
                Click(list, "cx_Click", Query(order));
                Assert.Equal("XSBJ-7", Cell(list, 0, "报价单号"));
                Select(list, 0);
                Assert.Equal(new[] { "勾稽成功！" }, Click(list, "fgj_Click", d => Later(d, () => StandIn.Click(d, "cmdOK_Click"))));
                Click(list, "cx_Click", Query(order));
                Assert.Equal("", Cell(list, 0, "报价单号"));

                Select(list, 0);
                Assert.Equal(new[] { "第1级 admin：未审核\n第2级 张三：未审核" }, Click(list, "status_Click"));

                Click(list, "sh_Click");
                using (var sheet = Sheet<Xt_CheckExtend>(order))
                {
                    Assert.Equal(ClsPub.Enum_BillStatus.billAdding, sheet.BillStatus);
                    Click(sheet, "bc_Click");
                    sheet.Close();
                }
                Assert.Equal(new[] { "单据审核中，或审核完毕，不能上传！" }, Click(list, "合同ToolStripMenuItem_Click"));
            }
        }

        [Fact]
        public void A3_delivery_note_shows_its_lines_and_its_review_sheet_is_saved_signed_to_the_end_and_returned()
        {
            string note = A3Delivery();
            var bill = new DAL.ClsA3_SellOutBill();
            string err = "";
            Assert.True(bill.ShowBill(note, ref err), err);
            using (var form = Open(new A3_SellOutBill { BillOld = bill, BillStatus = ClsPub.Enum_BillStatus.Browse }))
            {
                Assert.Equal("上海华联机械有限公司", Get<TextBox>(form, "txtFSupplyID").Text);
                var grid = Get<DataGridView>(form, "grdMain");
                Assert.Equal("配件仓", grid.Rows[1].Cells[A3_SellOutBill.FDCStockNameCol].Value);
                grid.CurrentCell = grid.Rows[0].Cells[A3_SellOutBill.FItemNumberCol];

                Click(form, "sh_Click");
                using (var sheet = Sheet<A3_SellOutBill_CheckExtend>(note))
                {
                    Assert.Equal("上海华联机械有限公司", Get<TextBox>(sheet, "txtHCusName").Text);
                    Assert.Equal(new[] { "单据存盘完毕!单据号:" + note }, Click(sheet, "bc_Click"));
                    Get<TextBox>(sheet, "txtHAccManagerNote").Text = "已收款";
                    ClsPub.CurUserName = "李四";
                    Assert.Equal(new[] { "您没有[A3_SellOutBill_CheckExtend_Check]的权限！" }, Click(sheet, "sh_Click"));
                    ClsPub.CurUserName = "admin";
                    Assert.Equal(new[] { "审核成功！" }, Click(sheet, "sh_Click"));
                    Assert.Equal(new[] { "终审完毕！" }, Click(sheet, "sh_Click"));
                    Assert.Equal(new[] { "单据已经终审！" }, Click(sheet, "sh_Click"));
                    Assert.Empty(Click(sheet, "gb_Click"));
                    Assert.Equal("admin", Get<Label>(sheet, "txtHCloseMan").Text);
                    Cn.Execute("insert into A3_SellOutBill_CheckExtend (HItemID, HBillNo) values (@p0, @p1)", ClsPub.CreateBillID("4510", ref err), note + "-2");
                    Click(sheet, "xyz_Click");
                    Assert.Equal(note + "-2", Get<TextBox>(sheet, "txtHBillNo").Text);
                    sheet.Close();
                }
                form.Sub_ShowBill();
                Assert.Equal("已收款", Get<Label>(form, "txtHAccManagerNote").Text);
                Assert.Equal("admin", Get<Label>(form, "txtHLstManager").Text);
            }
            long id = ClsPub.CreateBillID("3003", ref err);
            Cn.Execute("insert into Sec_ServiceSendWorkBillMain (HInterID, HBillNo, HCusID, HDeptID) values (@p0, @p1, 1, 2)", id, "PG" + id);
            Cn.Execute("insert into Sec_ServiceSendWorkBillSub (HInterID, HEntryID, HMaterID, HUnitID, HWHID, HQty, HPrice, HMoney) values (@p0, 1, 2, 1, 2, 3, 10, 30)", id);
            using (var form = Open(new A3_SellOutBill()))
            {
                StandIn.Call(form, "FillSelectData", new List<DBUtility.BillSelect> { new DBUtility.BillSelect { BillMainID = id, BillSubID = 1, BillType = "3003" } });
                Assert.Equal("上海华联机械有限公司", Get<TextBox>(form, "txtFSupplyID").Text);
                var line = Get<DataGridView>(form, "grdMain").Rows[0];
                Assert.Equal(new object[] { "2.01", "滤芯", 3.0, "PG" + id }, new[] { line.Cells[A3_SellOutBill.FItemNumberCol].Value, line.Cells[A3_SellOutBill.FItemNameCol].Value, line.Cells[A3_SellOutBill.FAuxQtyCol].Value, line.Cells[A3_SellOutBill.FSourceBillNoCol].Value });
                Handle(form, "sz_Click");
                Assert.True(Get<ToolStripButton>(form, "sh").Enabled);
            }
        }

        [Fact]
        public void A3_delivery_list_queries_opens_the_note_and_its_sheet_shows_the_check_flow_and_reports_a_missing_attachment()
        {
            string note = A3Delivery();
            using (var list = OpenList(new A3_SellOutBillList(), note))
            {
                Assert.Equal(2, Rows(list).Rows.Count);
                Select(list, 0);
                string shown = null;
                Click(list, "dj_Click", d => { StandIn.Click(d, "timer1_Tick"); shown = Get<TextBox>(d, "txtFBillNo").Text; d.Close(); });
                Assert.Equal(note, shown);
                Click(list, "sh_Click");
                using (var sheet = Sheet<A3_SellOutBill_CheckExtend>(note))
                {
                    Assert.Equal(ClsPub.Enum_BillStatus.billAdding, sheet.BillStatus);
                    Assert.Equal(note, Get<TextBox>(sheet, "txtHBillNo").Text);
                    sheet.Close();
                }
                Assert.Equal(new[] { "第1级 admin：未审核\n第2级 张三：未审核" }, Click(list, "status_Click"));
                Assert.Equal(new[] { "附件未找到！" }, Click(list, "ck_Click"));
            }
        }

        [Fact]
        public void Receipt_list_confirms_and_unconfirms_a_receipt_and_its_check_flow_wants_the_second_signer()
        {
            string note = A3Delivery();
            using (var list = OpenList(new A3_ReceiveBillList(), note))
            {
                Assert.Equal(2, Rows(list).Rows.Count);
                Select(list, 0);
                Assert.Equal(new[] { "确认成功！" }, Click(list, "qr_Click"));
                Click(list, "cx_Click", Query(note));
                Assert.Equal("admin", Cell(list, 0, "确认人"));
                Select(list, 0);
                Assert.Equal(new[] { "反确认成功！" }, Click(list, "fqr_Click"));
                Click(list, "cx_Click", Query(note));
                Assert.Equal("", Cell(list, 0, "确认人"));

                Select(list, 0);
                Assert.Equal(new[] { "第1级审核完成！" }, Click(list, "sh_Click"));
                Assert.Equal(new[] { "当前为第2级审核，应由[张三]审核！" }, Click(list, "sh_Click"));
                Assert.Empty(Click(list, "qsh_Click"));
            }
        }

        [Fact]
        public void Quotation_link_dialog_links_and_clears_the_quotation_number_of_an_order()
        {
            string order = A3Order();
            using (var dlg = new A3_SeOrderBill_Extend { HBillNo_A3 = order, HStatus = true })
            {
                StandIn.Load(dlg);
                Assert.False(dlg.HBool);
                Get<TextBox>(dlg, "txtHBillNo").Text = "XSBJ-9";
                Assert.Equal(new[] { "勾稽成功！" }, Click(dlg, "cmdOK_Click"));
            }
            using (var dlg = new A3_SeOrderBill_Extend { HBillNo_A3 = order, HStatus = false })
            {
                dlg.ShowDate(order);
                Assert.Equal("XSBJ-9", Get<TextBox>(dlg, "txtHBillNo").Text);
                StandIn.Load(dlg);
                Assert.True(Get<TextBox>(dlg, "txtHBillNo").ReadOnly);
                Assert.Equal(new[] { "勾稽成功！" }, Click(dlg, "cmdOK_Click"));
                dlg.ShowDate(order);
                Assert.Equal("", Get<TextBox>(dlg, "txtHBillNo").Text);
            }
        }

        /// <summary>Fills the sample bill from the order through its own pickers and saves it.</summary>
        static List<string> Fill(Xs_SeSampleBill form, string order, bool withLinkMan, Action<DataGridView> typeLines = null)
        {
            Get<ComboBox>(form, "cmbSourceBillType").Text = "销售订单";
            Click(form, "cmdSourceBillNo_Click", PickBill(order));
            Click(form, "cmdHDeptID_Click", PickFirst);
            Click(form, "cmdHReceDept_Click", PickFirst);
            Click(form, "cmdHManager_Click", PickFirst);
            Click(form, "cmdHCusID_Click", PickFirst);
            if (withLinkMan) Click(form, "cmdHLinkManID_Click", PickFirst);
            typeLines?.Invoke(Get<DataGridView>(form, "grdMain"));
            return Click(form, "bc_Click");
        }
    }
}
