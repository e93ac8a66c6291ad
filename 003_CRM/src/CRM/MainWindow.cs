/*
 * The main window opened after login. The constructor looks up the signed-in user by the e-mail in
 * Kullanici.Default.KullaniciAdi and copies that user's name to ClsPub.CurUserName. It then builds
 * the Entries list and one button per entry. A button looks its caption up in Entries and calls
 * the stored factory, so each click opens a new instance of that screen. Closing this window ends
 * the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CRM
{
    /// <summary>
    /// The program's main window after login: it knows the signed-in user and opens the program's screens.
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// These stay empty when no e-mail is stored or no USERS row matches; Leads receives
        /// user_id as it is.
        /// </summary>
        public string user_id = string.Empty;
        public string user_name = string.Empty;
        public string rp = string.Empty;
        public common cmain = new common();

        /// <summary>Caption and opener of every screen, in menu order.</summary>
        public readonly List<KeyValuePair<string, Func<Form>>> Entries = new List<KeyValuePair<string, Func<Form>>>();
        private readonly FlowLayoutPanel pnlEntries = new FlowLayoutPanel();

        public MainWindow()
        {
            Text = "CRM";
            ClientSize = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            pnlEntries.Dock = DockStyle.Fill;
            pnlEntries.AutoScroll = true;
            Controls.Add(pnlEntries);
            LoadUser();
            // LoadUser must run first so that bills record the user's full name as their maker, as
            // AddBill and OA_EmpMessageBill do. With no match the name is empty.
            Pub_Class.ClsPub.CurUserName = user_name;
            AddEntries();
            foreach (var entry in Entries)
            {
                var button = new Button { Text = entry.Key, Width = 240, Height = 32, Tag = entry.Value };
                // Each foreach iteration captures its own entry, so every button opens its own
                // caption.
                button.Click += (s, e) => Open(entry.Key);
                pnlEntries.Controls.Add(button);
            }
            FormClosed += (s, e) => Application.Exit();
        }

        private void Add(string caption, Func<Form> open)
        {
            Entries.Add(new KeyValuePair<string, Func<Form>>(caption, open));
        }

        /// <summary>The lead user whose e-mail is the one Giris signed in with (Kullanici.Default.KullaniciAdi).</summary>
        private void LoadUser()
        {
            if (Kullanici.Default.KullaniciAdi == string.Empty)
                return;
            using (var conn = new System.Data.SqlClient.SqlConnection(cmain.cs))
            {
                // Only the first matching row is read. The name is the first and last name joined
                // by a space.
                var cmd = new System.Data.SqlClient.SqlCommand("SELECT USER_ID, CONCAT(FIRST_NAME,' ',LAST_NAME), RP FROM USERS WHERE EMAIL=@mail", conn);
                cmd.Parameters.AddWithValue("@mail", Kullanici.Default.KullaniciAdi);
                conn.Open();
                using (var rdr = cmd.ExecuteReader())
                    if (rdr.Read())
                    {
                        user_id = rdr[0].ToString();
                        user_name = rdr[1].ToString();
                        rp = rdr[2].ToString();
                    }
            }
        }

        /// <summary>The screens, each under its own caption.</summary>
        private void AddEntries()
        {
            // The factories run only on a click, after LoadUser has filled user_id, so Leads gets
            // the signed-in user's id.
            Add("Leads", () => new MdlLeads.Leads(user_id, this));
            Add("HReports", () => new MdlReports.HReports(this));
            Add("MReports", () => new MdlReports.MReports(this));
            Add("销售订单", () => new A3_SeOrderBillList());
            Add("发货单", () => new A3_SellOutBillList());
            Add("收款单", () => new A3_ReceiveBillList());
            Add("销售报价单列表", () => new Xs_SeQuotationBillList());
            Add("样品需求单", () => new Xs_SeSampleBill());
            Add("产品需求单列表", () => new Xs_SeProdPlanBillList());
            Add("工作日志", () => new Crm_WorkNoteBill());
            Add("工作计划", () => new Crm_WorkPlanBill());
            Add("销售机会", () => new Crm_SellChanceBill());
            Add("销售机会变更", () => new Crm_SellChanceChangeBill());
            Add("联系人", () => new Crm_LinkManBill());
            // Only this entry sets a bill status, opening the bill in add-new mode.
            Add("联系记录", () => new Crm_LinkNoteBill { BillStatus = Pub_Class.ClsPub.Enum_BillStatus.AddNew });
            Add("市场活动", () => new Crm_CampaignBill());
            Add("营销活动", () => new DORRENOR.Crm_SellCampaignBill());
            Add("客户档案单", () => new SolreVel.Crm_CustomerFile());
            Add("产品档案单", () => new SolreVel.Crm_ProductFile());
            Add("客户关怀", () => new SolreVel.Crm_CusCareForBill());
            Add("立项申请单", () => new Pro_ProjectRequestBill());
            Add("项目验收单", () => new Pro_ProjectCheckBill());
            Add("设计图纸申请单列表", () => new Pro_DesignBlueRequestBillList());
            Add("服务记录单", () => new Crm_CusServiceBill());
            Add("客户投诉记录", () => new Crm_CusAppealBill());
            Add("客户投诉处理单", () => new Crm_CusAppealDisposeBill());
            Add("拆分", () => new Crm_CusAppealDisposeBillList_CF());
            Add("客户投诉判定单", () => new Crm_CusAppealResultBill());
            Add("客户回访记录单", () => new SolreVel.Crm_ComplainBackVisitBill());
            Add("服务单", () => new Sec_ServiceBill());
            Add("服务派工单", () => new Sec_ServiceSendWorkBill());
            Add("服务结算单", () => new WarM.Sec_ServiceBalBill());
            Add("服务开票", () => new WarM.Sec_ServiceBilling());
            Add("产品维修清单", () => new PayM.Sec_ProductRepairBill());
        }

        /// <summary>Opens the screen of a caption and returns it.</summary>
        public Form Open(string caption)
        {
            // Captions match exactly and the first match wins. An unknown caption yields a default
            // pair whose Value is null, so calling it throws NullReferenceException.
            Form form = Entries.Find(e => e.Key == caption).Value();
            form.Show();
            return form;
        }
    }

    /// <summary>The name under which Giris opens the main window.</summary>
    public class frm : MainWindow
    {
    }
}
