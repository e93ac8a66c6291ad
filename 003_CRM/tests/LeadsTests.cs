/*
 * Tests the Leads window against the lead database. LeadDb inserts users, clients, leads and tasks
 * with parameterised SQL, reads single values back, and collects message boxes. LeadsTests opens
 * Leads from a MainWindow as a given user, then drives its cards, buttons and child dialogs. Each
 * test user gets a random last name, so tests in the shared database see only their own leads. A
 * button handler leaves the dialog it made in a field of the Leads form, and the test then calls
 * that dialog's Save, Apply, Find or Transfer directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CRM.MdlLeads;
using CRM.MdlLeads.UCLeads;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The lead database seen by the tests, and the message boxes a form shows meanwhile.</summary>
    static class LeadDb
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new SqlConnection(new common().cs))
            {
                var cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A new user with a name no other test uses; returns its id and "First Last".</summary>
        public static (string id, string name) User(string first, int rp = 8)
        {
            // Eight hex characters of a new Guid make the last name unique, so a lookup by full
            // name, as in the transfer picker, finds one user.
            string last = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // SCOPE_IDENTITY in the same batch returns the new user's id, which is kept as text
            // because the forms compare ids as strings.
            string id = Scalar("INSERT INTO USERS (FIRST_NAME, LAST_NAME, RP) VALUES (@p0, @p1, @p2); SELECT SCOPE_IDENTITY()", first, last, rp).ToString();
            return (id, first + " " + last);
        }

        /// <summary>
        /// Both inserts run in one batch: the client first, then the lead, whose CLIENT_ID is the
        /// client's SCOPE_IDENTITY, and the final SELECT returns the lead's id. Every lead gets
        /// last name X and TYPE 3, which the header and type tests rely on.
        /// </summary>
        public static string Lead(string user, string client, int status = 0, int project = 0) =>
            Scalar(@"INSERT INTO CLIENTS (FIRSTNAME, LASTNAME, MOBILE) VALUES (@p0, 'X', '0555');
                INSERT INTO LEADS (CLIENT_ID, USER_ID, [STATUS], [TYPE], LEADDATE, PROJECT_ID) VALUES (SCOPE_IDENTITY(), @p1, @p2, 3, GETDATE(), @p3);
                SELECT SCOPE_IDENTITY()", client, user, status, project).ToString();

        /// <summary>Runs a job and closes each message box it shows, returning their texts.</summary>
        public static List<string> Boxes(Action job)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            // A message box blocks the job on this thread, but a Windows Forms timer still ticks
            // inside the box's modal loop. So every 50 ms open MessageBoxForm windows are found,
            // their private msgbox_text is read, and they are closed.
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a box changes Application.OpenForms
                // while the loop is running.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // The timer is disposed even if the job throws, so it closes no box shown later.
            try { job(); } finally { timer.Dispose(); }
            return texts;
        }
    }

    /// <summary>
    /// All lead tests share this collection, so xUnit runs them one after another and not in
    /// parallel.
    /// </summary>
    [Collection("Leads")]
    public class LeadsTests : IDisposable
    {
        /// <summary>
        /// Every form Open makes is kept here and disposed in Dispose, which xUnit calls after each
        /// test.
        /// </summary>
        readonly List<Form> opened = new List<Form>();

        /// <summary>Opens Leads from the main window as the given user.</summary>
        Leads Open((string id, string name) user, string rp = "8", bool admin = false)
        {
            StandIn.Use();
            var main = new MainWindow { user_id = user.id, user_name = user.name, rp = rp };
            // Setting admin_id to the user's own id makes that user the admin; otherwise admin_id
            // is 1.
            main.cmain.admin_id = admin ? user.id : "1";
            opened.Add(main);
            var leads = (Leads)main.Open("Leads");
            opened.Add(leads);
            return leads;
        }

        static T F<T>(object form, string name) => StandIn.Field<T>(form, name);

        static IEnumerable<T> In<T>(Leads leads, string panel) => F<FlowLayoutPanel>(leads, panel).Controls.OfType<T>();

        /// <summary>
        /// Setting the selector's index lists that category's leads in the card panel.
        /// </summary>
        static void Show(Leads leads, int category) => F<ComboBox>(leads, "cbSelector").SelectedIndex = category;

        /// <summary>
        /// The card whose id field equals the lead id is found in the list panel and its OnClick is
        /// raised, as a click would. Single fails if the lead is not listed in the current
        /// category.
        /// </summary>
        static void OpenCard(Leads leads, string lid) =>
            StandIn.Call(In<UCLeadTemplate>(leads, "flowLayoutPanel1").Single(c => F<string>(c, "id") == lid), "OnClick", EventArgs.Empty);

        /// <summary>Clicks a button of the lead form, then returns the dialog that it opened in the named field.</summary>
        static T Click<T>(Leads leads, string handler, string dialog)
        {
            // The handler is called with the Leads form as sender. The dialog is then read from
            // the named field, so it is the instance the handler created.
            StandIn.Call(leads, handler, leads, EventArgs.Empty);
            return F<T>(leads, dialog);
        }

        /// <summary>
        /// Selects by LookupItem.Name, and Single fails on a missing or repeated name.
        /// </summary>
        static void Pick(ComboBox cb, string name) => cb.SelectedItem = cb.Items.Cast<LookupItem>().Single(i => i.Name == name);

        static string Column(string column, string lid) => LeadDb.Scalar("SELECT " + column + " FROM LEADS WHERE LEAD_ID=@p0", lid).ToString();

        public void Dispose()
        {
            foreach (Form form in opened)
                form.Dispose();
        }

        [Fact]
        public void A_category_lists_its_leads_a_hundred_to_a_page()
        {
            var user = LeadDb.User("Pager");
            for (int i = 0; i < 150; i++)
                LeadDb.Lead(user.id, "Client" + i);
            var leads = Open(user);
            // 150 leads listed under category 2: the first page shows 100 cards, the count label
            // shows all 150, and lblPage shows 2 pages.
            Show(leads, 2);
            Assert.Equal(100, In<UCLeadTemplate>(leads, "flowLayoutPanel1").Count());
            Assert.Equal("150 Leads in", F<Label>(leads, "lblcount").Text);
            Assert.Equal("2", F<Label>(leads, "lblPage").Text);
            // btnNext shows the remaining 50 cards, and the current-page box reads 2.
            StandIn.Call(leads, "btnNext_Click", leads, EventArgs.Empty);
            Assert.Equal(50, In<UCLeadTemplate>(leads, "flowLayoutPanel1").Count());
            Assert.Equal("2", F<TextBox>(leads, "lblCPage").Text);
            // The page box does not keep 1a2; it shows 1.
            F<TextBox>(leads, "lblCPage").Text = "1a2";
            Assert.Equal("1", F<TextBox>(leads, "lblCPage").Text);
            // A lead with two open tasks today is one lead of today's category.
            string lid = LeadDb.Lead(user.id, "Twice");
            // Both tasks are open (no COMPLETED value), belong to the same user and use LTaskID 1.
            foreach (int hour in new[] { 10, 15 })
                LeadDb.Scalar("INSERT INTO tasks (LEAD_ID, USER_ID, LTaskID, TASKDATE) VALUES (@p0, @p1, 1, @p2)", lid, user.id, DateTime.Today.AddHours(hour));
            Show(leads, 1);
            Assert.Equal("1 Leads in", F<Label>(leads, "lblcount").Text);
        }

        [Fact]
        public void A_card_opens_the_lead_header_with_its_project_and_next_task()
        {
            var user = LeadDb.User("Header");
            string lid = LeadDb.Lead(user.id, "Hakan", 1, 2);
            // The lead has status 1 and project 2, and one type-6 task due now.
            LeadDb.Scalar("INSERT INTO tasks (LEAD_ID, USER_ID, LTaskID, TASKDATE) VALUES (@p0, @p1, 6, GETDATE())", lid, user.id);
            var leads = Open(user);
            Show(leads, 9);
            OpenCard(leads, lid);
            // The header joins first name, the X last name every test lead has, and the id. Status
            // 1 shows as In Progress with a yellow status panel, project 2 shows its name on the
            // project button, and the single task is one activity card.
            Assert.Equal("Hakan X - (#" + lid + ")", F<Label>(leads, "lblCustName").Text);
            Assert.Equal(user.name, F<Label>(leads, "lblAssignedUser").Text);
            Assert.Equal("In Progress", F<Label>(leads, "lbLStatus").Text);
            Assert.Equal("City Towers", F<Button>(leads, "btnProject").Text);
            Assert.Equal(Color.Yellow, F<Panel>(leads, "pnlStatus").BackColor);
            Assert.Single(In<UCActivity>(leads, "flowLayoutPanel2"));
        }

        [Fact]
        public void A_task_added_to_a_lead_shows_next_and_completing_it_lists_it_with_its_message()
        {
            var user = LeadDb.User("Tasker");
            string lid = LeadDb.Lead(user.id, "Tamer");
            var leads = Open(user);
            Show(leads, 9);
            OpenCard(leads, lid);
            // btnTask_Click leaves the new LeadActivity in the field la. Picking Call Connected
            // stores the task with LTaskID 4.
            var la = Click<LeadActivity>(leads, "btnTask_Click", "la");
            Pick(F<ComboBox>(la, "cbTask"), "Call Connected");
            F<TextBox>(la, "txtTitle").Text = "Call back";
            StandIn.Call(la, "Save");
            var next = In<UCActivity>(leads, "flowLayoutPanel2").Single();
            // The id of the next-task card is read through its task_id field to look the row up in
            // tasks.
            Assert.Equal("4", LeadDb.Scalar("SELECT LTaskID FROM tasks WHERE TASK_ID=@p0", F<string>(next, "task_id")).ToString());

            // Completion goes through the card's own button, which leaves a completeActivity in
            // the Leads field ca. After its Save, COMPLETED reads True and the panel holds one
            // comment card.
            F<Button>(next, "btnComplete").PerformClick();
            var ca = F<completeActivity>(leads, "ca");
            F<TextBox>(ca, "txtMessage").Text = "Will visit";
            StandIn.Call(ca, "Save");
            Assert.Equal("True", LeadDb.Scalar("SELECT COMPLETED FROM tasks WHERE TASK_ID=@p0", F<string>(next, "task_id")).ToString());
            Assert.Single(In<UCComments>(leads, "flowLayoutPanel2"));
            // Once its task is completed, the lead is listed under category 0.
            Show(leads, 0);
            Assert.Contains(In<UCLeadTemplate>(leads, "flowLayoutPanel1"), c => F<string>(c, "id") == lid);
        }

        [Fact]
        public void Status_changes_and_a_closed_lead_is_refused_to_a_non_admin()
        {
            var user = LeadDb.User("Closer");
            string lid = LeadDb.Lead(user.id, "Cem");
            var leads = Open(user);
            Show(leads, 9);
            OpenCard(leads, lid);
            var cls = Click<ChangeLeadStatus>(leads, "lbLStatus_Click", "cls");
            Pick(F<ComboBox>(cls, "cbStatus"), "Closed Won");
            StandIn.Call(cls, "Save");
            // Closed Won is stored as STATUS 4, and the header label follows.
            Assert.Equal("4", Column("[STATUS]", lid));
            Assert.Equal("Closed Won", F<Label>(leads, "lbLStatus").Text);

            // A second status click on the now-closed lead, by a user who is not admin, shows one
            // permission box, and the dialog left in cls ends up disposed.
            var boxes = LeadDb.Boxes(() => StandIn.Call(leads, "lbLStatus_Click", leads, EventArgs.Empty));
            Assert.StartsWith("YOU NEED ADMINISTRATIVE PERMISSION", Assert.Single(boxes));
            Assert.True(F<ChangeLeadStatus>(leads, "cls").IsDisposed);
        }

        [Fact]
        public void The_type_icon_changes_the_leads_type()
        {
            var user = LeadDb.User("Typer");
            string lid = LeadDb.Lead(user.id, "Tuna");
            var leads = Open(user);
            Show(leads, 9);
            OpenCard(leads, lid);
            var clt = Click<ChangeLeadType>(leads, "pbltype_Click", "clt");
            Pick(F<ComboBox>(clt, "cbType"), "Very Hot");
            StandIn.Call(clt, "Save");
            // Very Hot is stored as TYPE 5, replacing the 3 every test lead starts with.
            Assert.Equal("5", Column("[TYPE]", lid));
        }

        [Fact]
        public void A_new_lead_is_saved_for_the_user_and_opened()
        {
            var user = LeadDb.User("Newer");
            var leads = Open(user);
            var nl = Click<New_Lead>(leads, "btnNewLead_Click", "nl");
            F<TextBox>(nl, "txtFirstName").Text = "Nil";
            F<TextBox>(nl, "txtLastName").Text = "Ak";
            Pick(F<ComboBox>(nl, "cbProject"), "Garden Homes");
            // The new lead is saved for the opening user, and the chosen project is stored as
            // PROJECT_ID 1. The user is new, so category 2 lists exactly this card.
            StandIn.Call(nl, "Save");
            Show(leads, 2);
            var card = In<UCLeadTemplate>(leads, "flowLayoutPanel1").Single();
            Assert.Equal("Nil Ak", F<string>(card, "name"));
            Assert.Equal(user.id, Column("USER_ID", F<string>(card, "id")));
            Assert.Equal("1", Column("PROJECT_ID", F<string>(card, "id")));
        }

        [Fact]
        public void Search_lists_the_users_matching_leads()
        {
            var user = LeadDb.User("Seeker");
            LeadDb.Lead(user.id, "Orhan");
            string lid = LeadDb.Lead(user.id, "Selim");
            // The same client name under another user must not appear. Only this user's lead is
            // found, and the lower-case query matches the capitalised name.
            LeadDb.Lead(LeadDb.User("Other").id, "Selim");
            var leads = Open(user);
            var s = Click<Search>(leads, "btnSearch_Click", "s");
            F<TextBox>(s, "txtSearch").Text = "selim";
            StandIn.Call(s, "Find");
            Assert.Equal(lid, F<string>(In<UCLeadTemplate>(leads, "flowLayoutPanel1").Single(), "id"));
            Assert.Equal("1 Leads in", F<Label>(leads, "lblcount").Text);
            // The search result belongs to no category, so the selector is left at -1.
            Assert.Equal(-1, F<ComboBox>(leads, "cbSelector").SelectedIndex);
        }

        [Fact]
        public void Bulk_status_sets_the_ticked_listed_leads()
        {
            var user = LeadDb.User("Bulker");
            string a = LeadDb.Lead(user.id, "Ada"), b = LeadDb.Lead(user.id, "Bora"), c = LeadDb.Lead(user.id, "Cansu");
            // With rp 5 the bulk status button is visible for this user.
            var leads = Open(user, rp: "5");
            Assert.True(F<Button>(leads, "btnBStatus").Visible);
            Show(leads, 9);
            var bs = Click<BulkStatus>(leads, "btnBStatus_Click", "bs");
            var clb = F<CheckedListBox>(bs, "clbLeads");
            // All listed leads start ticked. Unticking b leaves it at status 0, while a and c get
            // Token, stored as 2.
            clb.SetItemChecked(clb.Items.Cast<LookupItem>().ToList().FindIndex(i => i.Id == b), false);
            Pick(F<ComboBox>(bs, "cbStatus"), "Token");
            StandIn.Call(bs, "Apply");
            Assert.Equal(new[] { "2", "0", "2" }, new[] { a, b, c }.Select(l => Column("[STATUS]", l)));
        }

        [Fact]
        public void The_admin_transfers_the_selected_lead_and_others_are_refused()
        {
            var user = LeadDb.User("Admin");
            var to = LeadDb.User("Taker");
            string lid = LeadDb.Lead(user.id, "Tolga");
            var leads = Open(user, admin: true);
            // Before any card is opened, the transfer button shows only the select-first box.
            Assert.Equal("PLEASE SELECT ANY LEAD FIRST TO TRANSFER", LeadDb.Boxes(() => StandIn.Call(leads, "btnTransfer_Click", leads, EventArgs.Empty)).Single());
            Show(leads, 2);
            OpenCard(leads, lid);
            // The transfer moves USER_ID to the chosen user and updates the assigned-user label.
            var lt = Click<LeadTransfer>(leads, "btnTransfer_Click", "lt");
            Pick(F<ComboBox>(lt, "cbUser"), to.name);
            StandIn.Call(lt, "Transfer");
            Assert.Equal(to.id, Column("USER_ID", lid));
            Assert.Equal(to.name, F<Label>(leads, "lblAssignedUser").Text);

            // The receiving user is not admin, so the same button shows only Access Denied.
            var other = Open(to);
            Assert.Equal("Access Denied", LeadDb.Boxes(() => StandIn.Call(other, "btnTransfer_Click", other, EventArgs.Empty)).Single());
        }

        [Fact]
        public void The_project_button_sets_the_selected_leads_project()
        {
            var user = LeadDb.User("Planner");
            string lid = LeadDb.Lead(user.id, "Pelin");
            var leads = Open(user);
            Show(leads, 9);
            OpenCard(leads, lid);
            var p = Click<Projects>(leads, "btnProject_Click", "p");
            F<TextBox>(p, "txtNew").Text = "Sea View " + lid;
            StandIn.Call(p, "Save");
            Assert.Equal("Sea View " + lid, F<Button>(leads, "btnProject").Text);
            // The project name ends with the lead id, so it is unique. Substring(9) cuts the
            // 9-character prefix "Sea View " and leaves the id, which shows that the lead's
            // PROJECT_ID points at the new project.
            Assert.Equal(lid, LeadDb.Scalar("SELECT NAME FROM PROJECT WHERE ID=@p0", Column("PROJECT_ID", lid)).ToString().Substring(9));
        }
    }
}
