/*
 * Small dialogs that edit the leads shown in the Leads form. LeadDialog stacks labelled controls
 * top-down, fills drop-downs from id/name queries, and runs parameterized statements through
 * Scalar on a new connection each call. Each subclass reads the selected lead from parent.lid and
 * parent.name and writes to LEADS, CLIENTS, tasks or PROJECT. It then calls back into Leads to
 * reload the list, header, activities or comments before closing. Fields such as lid, mode or
 * task_id must be set before the dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CRM.MdlLeads
{
    /// <summary>A row of a lookup list: its id and the name shown.</summary>
    public class LookupItem
    {
        public readonly string Id, Name;
        public LookupItem(string id, string name) { Id = id; Name = name; }
        /// <summary>
        /// List controls display an item through ToString, so the user sees Name while Id stays
        /// available for the queries.
        /// </summary>
        public override string ToString() => Name;
    }

    /// <summary>
    /// What the lead dialogs share: a column of labelled fields, the lead database, and the
    /// reloads of the Leads form that opened them.
    /// </summary>
    public class LeadDialog : Form
    {
        protected readonly Leads parent;
        /// <summary>
        /// WrapContents false keeps the controls in a single column, and AutoScroll lets tall
        /// dialogs scroll instead of growing.
        /// </summary>
        private readonly FlowLayoutPanel body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8) };

        public LeadDialog(Leads parent, string caption)
        {
            this.parent = parent;
            Text = caption;
            ClientSize = new System.Drawing.Size(360, 320);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Controls.Add(body);
        }

        /// <summary>
        /// A null label adds the control alone. Every control gets a width of 330 so it fits the
        /// 360-wide client area inside the padding.
        /// </summary>
        protected T Add<T>(string label, T control) where T : Control
        {
            if (label != null)
                body.Controls.Add(new Label { Text = label, AutoSize = true });
            control.Width = 330;
            body.Controls.Add(control);
            return control;
        }

        protected Button AddButton(string text, Action click)
        {
            var button = new Button { Text = text, Width = 120, Height = 30 };
            button.Click += (s, e) => click();
            body.Controls.Add(button);
            return button;
        }

        /// <summary>A drop-down list of the rows of a query returning id and name.</summary>
        protected ComboBox Combo(string label, string sql, params LookupItem[] first)
        {
            // Items passed in come ahead of the query rows, such as "(none)" with id "0" in
            // Projects. The first item is selected, so Selected has a value whenever the list is
            // not empty.
            var cb = Add(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cb.Items.AddRange(first);
            using (var conn = new SqlConnection(new common().cs))
            {
                conn.Open();
                using (var rdr = new SqlCommand(sql, conn).ExecuteReader())
                    while (rdr.Read())
                        cb.Items.Add(new LookupItem(rdr[0].ToString(), rdr[1].ToString()));
            }
            if (cb.Items.Count > 0)
                cb.SelectedIndex = 0;
            return cb;
        }

        /// <summary>
        /// The cast gives null when nothing is selected, and reading Id then throws; this happens
        /// when the combo got no items.
        /// </summary>
        protected static string Selected(ComboBox cb) => ((LookupItem)cb.SelectedItem).Id;

        /// <summary>Runs a statement on the lead database with its values as @p0, @p1, ...</summary>
        protected static object Scalar(string sql, params object[] values)
        {
            using (var conn = new SqlConnection(new common().cs))
            {
                var cmd = new SqlCommand(sql, conn);
                // Values bind by position: @p0 is values[0], @p1 is values[1], and so on.
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // Returns the first column of the first row. It returns null for a statement with
                // no result set, such as a plain UPDATE.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Adds a client and its new lead (status 0) and returns the lead's id.</summary>
        protected static string AddLead(string first, string last, string mobile, string ctype, string user, string type, string project, string details)
        {
            // Both inserts run in one batch. The first SCOPE_IDENTITY is the new client's id and
            // the last one the new lead's, so client 120 and lead 455 return "455". The lead
            // starts with status 0 and today's server date.
            return Scalar(@"INSERT INTO CLIENTS (FIRSTNAME, LASTNAME, MOBILE, [TYPE]) VALUES (@p0, @p1, @p2, @p3);
                INSERT INTO LEADS (CLIENT_ID, USER_ID, [STATUS], [TYPE], LEADDATE, PROJECT_ID, DETAILS) VALUES (SCOPE_IDENTITY(), @p4, 0, @p5, GETDATE(), @p6, @p7);
                SELECT SCOPE_IDENTITY()", first, last, mobile, ctype, user, type, project, details).ToString();
        }

        /// <summary>Reloads the lead list, then shows lead lid again when given.</summary>
        protected void Reload(string lid = null, string name = null)
        {
            // Passing this as sender reuses the Leads list handler to requery the current category
            // before the header is shown again.
            parent.cbSelector_SelectedIndexChanged(this, EventArgs.Empty);
            if (!string.IsNullOrEmpty(lid))
                parent.load_header(lid, name);
        }
    }

    public class ChangeLeadType : LeadDialog
    {
        internal ComboBox cbType;

        public ChangeLeadType(Leads parent) : base(parent, "Lead Type")
        {
            cbType = Combo("Type", "SELECT LTypeID, LTypeName FROM LType ORDER BY LTypeID");
            AddButton("Save", Save);
        }

        internal void Save()
        {
            // Only the header's type shape is refreshed, not the list. The selected LTypeID must
            // be numeric for Convert.ToInt32.
            Scalar("UPDATE LEADS SET [TYPE]=@p0 WHERE LEAD_ID=@p1", Selected(cbType), parent.lid);
            parent.setTypeShape(Convert.ToInt32(Selected(cbType)));
            Close();
        }
    }

    public class ChangeLeadStatus : LeadDialog
    {
        internal ComboBox cbStatus;

        public ChangeLeadStatus(Leads parent) : base(parent, "Lead Status")
        {
            cbStatus = Combo("Status", "SELECT LSID, LSNAME FROM LStatus ORDER BY LSID");
            AddButton("Save", Save);
        }

        internal void Save()
        {
            // A full Reload is used because the list also shows the lead's status.
            Scalar("UPDATE LEADS SET [STATUS]=@p0 WHERE LEAD_ID=@p1", Selected(cbStatus), parent.lid);
            Reload(parent.lid, parent.name);
            Close();
        }
    }

    /// <summary>Adds a task to lead lid. mode: 0 for a new lead (status 0), 1 from Task "+", 2 from Activity "+".</summary>
    public class LeadActivity : LeadDialog
    {
        internal int mode;
        internal string lid;
        internal ComboBox cbTask;
        internal DateTimePicker dtpDate;
        internal TextBox txtTitle, txtDescription;

        public LeadActivity(string lid, Leads parent) : base(parent, "New Task")
        {
            this.lid = lid;
            cbTask = Combo("Task", "SELECT LTaskID, LTaskName FROM LTask ORDER BY LTaskID");
            dtpDate = Add("Date", new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm" });
            txtTitle = Add("Title", new TextBox());
            txtDescription = Add("Description", new TextBox { Multiline = true, Height = 60 });
            AddButton("Save", Save);
            // VisibleChanged fires after the caller has set mode, so the caption is chosen then:
            // mode 2 gives New Activity, any other value New Task.
            VisibleChanged += (s, e) => Text = mode == 2 ? "New Activity" : "New Task";
        }

        internal void Save()
        {
            // The task starts with COMPLETED 0 and belongs to the signed-in user
            // (mainform.user_id), not necessarily to the lead's owner.
            Scalar("INSERT INTO tasks (LEAD_ID, USER_ID, LTaskID, TASKDATE, COMPLETED, TITLE, DESCRIPTION) VALUES (@p0, @p1, @p2, @p3, 0, @p4, @p5)",
                lid, parent.mainform.user_id, Selected(cbTask), dtpDate.Value, txtTitle.Text, txtDescription.Text);
            Reload(lid, parent.name);
            parent.loadactivity(lid);
            Close();
        }
    }

    /// <summary>Completes the open task task_id (set by the UCActivity card that opens it) with a message.</summary>
    public class completeActivity : LeadDialog
    {
        internal string task_id = string.Empty;
        internal TextBox txtMessage;

        public completeActivity(Leads parent) : base(parent, "Complete Task")
        {
            txtMessage = Add("Message", new TextBox { Multiline = true, Height = 80 });
            AddButton("Complete", Save);
        }

        internal void Save()
        {
            // COMPLETEDAT is stamped with the server's clock. The comments are reloaded after the
            // list so the completion message appears.
            Scalar("UPDATE tasks SET COMPLETED=1, COMPLETEDAT=GETDATE(), COM_MESSAGE=@p0 WHERE TASK_ID=@p1", txtMessage.Text, task_id);
            Reload(parent.lid, parent.name);
            parent.loadcomments(parent.lid, parent.name);
            Close();
        }
    }

    /// <summary>Edits the selected lead's details and its client's mobile number.</summary>
    public class NewDetails : LeadDialog
    {
        internal TextBox txtDetails, txtMobile;

        public NewDetails(Leads parent) : base(parent, "Details")
        {
            txtDetails = Add("Details", new TextBox { Multiline = true, Height = 80 });
            txtMobile = Add("Mobile", new TextBox());
            AddButton("Save", Save);
            VisibleChanged += (s, e) =>
            {
                if (!Visible) return;
                // The fields are refilled each time the dialog becomes visible, so they show the
                // lead selected now. The mobile is taken from the header label rather than the
                // database.
                txtDetails.Text = Convert.ToString(Scalar("SELECT DETAILS FROM LEADS WHERE LEAD_ID=@p0", parent.lid));
                txtMobile.Text = parent.lblPhone.Text;
            };
        }

        internal void Save()
        {
            Scalar("UPDATE LEADS SET DETAILS=@p0 WHERE LEAD_ID=@p1", txtDetails.Text, parent.lid);
            // The client is found through the lead, and the mobile lives on the client row, so it
            // changes for every lead of that client.
            Scalar("UPDATE CLIENTS SET MOBILE=@p0 WHERE CLIENT_ID=(SELECT CLIENT_ID FROM LEADS WHERE LEAD_ID=@p1)", txtMobile.Text, parent.lid);
            parent.load_header(parent.lid, parent.name);
            Close();
        }
    }

    /// <summary>
    /// Finds the user's leads by client name or mobile, then hands Leads the list query (te) and
    /// count query (te1) for them and reloads it with no category selected.
    /// </summary>
    public class Search : LeadDialog
    {
        internal TextBox txtSearch;

        public Search(Leads parent) : base(parent, "Search")
        {
            txtSearch = Add("Name or mobile", new TextBox());
            AddButton("Search", Find);
        }

        internal void Find()
        {
            var ids = new List<string>();
            using (var conn = new SqlConnection(new common().cs))
            {
                var cmd = new SqlCommand(@"SELECT L.LEAD_ID FROM LEADS L INNER JOIN CLIENTS C ON C.CLIENT_ID=L.CLIENT_ID
                    WHERE (CONCAT(C.FIRSTNAME,' ',C.LASTNAME) LIKE @text OR C.MOBILE LIKE @text) AND (@all=1 OR L.USER_ID=@uid)", conn);
                cmd.Parameters.AddWithValue("@text", "%" + txtSearch.Text + "%");
                // The admin (user_id equal to cmain.admin_id) searches all leads; any other user
                // searches only their own.
                cmd.Parameters.AddWithValue("@all", parent.mainform.user_id == parent.mainform.cmain.admin_id ? 1 : 0);
                cmd.Parameters.AddWithValue("@uid", parent.mainform.user_id);
                conn.Open();
                using (var rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                        ids.Add(Convert.ToInt32(rdr[0]).ToString());
            }
            // With no match the list becomes IN (0) rather than IN (), which would not parse; this
            // matches no lead unless one has id 0.
            string found = ids.Count == 0 ? "0" : string.Join(",", ids);
            parent.te = @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status'
                FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID WHERE l.LEAD_ID IN (" + found + ") ORDER BY l.LEAD_ID DESC";
            parent.te1 = "SELECT COUNT(*) FROM LEADS WHERE LEAD_ID IN (" + found + ")";
            // The page resets to 1. Setting SelectedIndex raises SelectedIndexChanged only when
            // the value changes, so when it is already -1 the handler is called directly.
            parent.lblCPage.Text = "1";
            if (parent.cbSelector.SelectedIndex == -1)
                parent.cbSelector_SelectedIndexChanged(this, EventArgs.Empty);
            else
                parent.cbSelector.SelectedIndex = -1;
            Close();
        }
    }

    /// <summary>Sets one status on the ticked leads of those listed in Leads.</summary>
    public class BulkStatus : LeadDialog
    {
        internal CheckedListBox clbLeads;
        internal ComboBox cbStatus;

        public BulkStatus(Leads parent) : base(parent, "Bulk Status")
        {
            clbLeads = Add("Leads", new CheckedListBox { Height = 150, CheckOnClick = true });
            cbStatus = Combo("Status", "SELECT LSID, LSNAME FROM LStatus ORDER BY LSID");
            AddButton("Apply", Apply);
            VisibleChanged += (s, e) =>
            {
                if (!Visible) return;
                clbLeads.Items.Clear();
                // Every lead card in the panel is listed and ticked, so Apply changes all of them
                // unless some are unticked.
                foreach (var card in parent.flowLayoutPanel1.Controls.OfType<UCLeads.UCLeadTemplate>())
                    clbLeads.Items.Add(new LookupItem(card.id, card.name + " (#" + card.id + ")"), true);
            };
        }

        internal void Apply()
        {
            foreach (LookupItem lead in clbLeads.CheckedItems)
                Scalar("UPDATE LEADS SET [STATUS]=@p0 WHERE LEAD_ID=@p1", Selected(cbStatus), lead.Id);
            Reload();
            Close();
        }
    }

    /// <summary>Imports leads for a user from a text file, one per line: first name, last name, mobile, client type (comma, semicolon or tab between).</summary>
    public class BulkImport : LeadDialog
    {
        internal TextBox txtFile;
        internal ComboBox cbUser;

        public BulkImport(Leads parent) : base(parent, "Bulk Import")
        {
            txtFile = Add("File", new TextBox());
            AddButton("Browse...", () =>
            {
                using (var dlg = new OpenFileDialog { Filter = "Text files|*.csv;*.txt|All files|*.*" })
                    if (dlg.ShowDialog() == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
            });
            cbUser = Combo("Assign to", "SELECT USER_ID, CONCAT(FIRST_NAME,' ',LAST_NAME) FROM USERS ORDER BY FIRST_NAME");
            AddButton("Import", Import);
        }

        internal void Import()
        {
            // ReadAllLines reads the whole file first, so a missing or unreadable file throws
            // before any lead is added. Blank lines are skipped.
            foreach (string line in File.ReadAllLines(txtFile.Text).Where(l => l.Trim() != string.Empty))
            {
                // Four empty strings are appended so that short lines still index f[0] to f[3];
                // "Ann;Lee" gives Ann, Lee, "", "". Fields after the fourth are ignored, and each
                // lead gets type "3", project "0" and no details.
                string[] f = line.Split(',', ';', '\t').Select(x => x.Trim()).Concat(Enumerable.Repeat(string.Empty, 4)).ToArray();
                AddLead(f[0], f[1], f[2], f[3], Selected(cbUser), "3", "0", string.Empty);
            }
            Reload();
            Close();
        }
    }

    /// <summary>Gives the selected lead to another user.</summary>
    public class LeadTransfer : LeadDialog
    {
        internal ComboBox cbUser;

        public LeadTransfer(Leads parent) : base(parent, "Transfer Lead")
        {
            cbUser = Combo("Transfer to", "SELECT USER_ID, CONCAT(FIRST_NAME,' ',LAST_NAME) FROM USERS ORDER BY FIRST_NAME");
            AddButton("Transfer", Transfer);
        }

        internal void Transfer()
        {
            Scalar("UPDATE LEADS SET USER_ID=@p0 WHERE LEAD_ID=@p1", Selected(cbUser), parent.lid);
            Reload(parent.lid, parent.name);
            Close();
        }
    }

    /// <summary>Sets lead lid's project, picked from the list or added by name.</summary>
    public class Projects : LeadDialog
    {
        internal string lid;
        internal ComboBox cbProject;
        internal TextBox txtNew;

        public Projects(Leads parent, string lid) : base(parent, "Project")
        {
            this.lid = lid;
            cbProject = Combo("Project", "SELECT ID, NAME FROM PROJECT ORDER BY NAME", new LookupItem("0", "(none)"));
            txtNew = Add("or a new project", new TextBox());
            AddButton("Save", Save);
        }

        internal void Save()
        {
            // A non-blank new name takes precedence: it is inserted and its new id used. Otherwise
            // the picked id is used, which is "0" for (none).
            string pid = txtNew.Text.Trim() == string.Empty ? Selected(cbProject)
                : Scalar("INSERT INTO PROJECT (NAME) VALUES (@p0); SELECT SCOPE_IDENTITY()", txtNew.Text.Trim()).ToString();
            Scalar("UPDATE LEADS SET PROJECT_ID=@p0 WHERE LEAD_ID=@p1", pid, lid);
            // Only the header is reloaded, since the project is shown there and not in the list.
            parent.load_header(lid, parent.name);
            Close();
        }
    }
}
