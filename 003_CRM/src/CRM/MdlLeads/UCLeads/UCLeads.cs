/*
 * Builds the lead screens for the Leads form. New_Lead collects a client and its lead, saves them
 * through AddLead with the signed-in user's id, reloads the new lead, and closes. UCLeadTemplate
 * is one entry in the lead list; a click on it loads that lead's header and its activity back into
 * parent. UCComments only shows a completed task. UCActivity shows the next open task, and its
 * Complete button passes the task id to the parent's shared completeActivity form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRM.MdlLeads.UCLeads
{
    /// <summary>Enters a client and its new lead for the signed-in user.</summary>
    public class New_Lead : LeadDialog
    {
        internal TextBox txtFirstName, txtLastName, txtMobile, txtClientType, txtDetails;
        internal ComboBox cbType, cbProject;

        /// <summary>
        /// The form is sized to 360 by 520 first, and the fields are then added in the order they
        /// appear, ending with the Save button.
        /// </summary>
        public New_Lead(Leads parent) : base(parent, "New Lead")
        {
            ClientSize = new Size(360, 520);
            txtFirstName = Add("First name", new TextBox());
            txtLastName = Add("Last name", new TextBox());
            txtMobile = Add("Mobile", new TextBox());
            txtClientType = Add("Client type", new TextBox());
            cbType = Combo("Lead type", "SELECT LTypeID, LTypeName FROM LType ORDER BY LTypeID");
            // The project list is given an extra LookupItem with value "0" labelled "(none)", so a
            // lead can be saved with no project.
            cbProject = Combo("Project", "SELECT ID, NAME FROM PROJECT ORDER BY NAME", new LookupItem("0", "(none)"));
            txtDetails = Add("Details", new TextBox { Multiline = true, Height = 60 });
            AddButton("Save", Save);
        }

        internal void Save()
        {
            // AddLead receives the raw text of each box and the selected values of both lists, and
            // its returned id is used to reload. For example, "Ann" and "Lee" become the display
            // name "Ann Lee". A blank first name leaves a leading space in that name.
            string lid = AddLead(txtFirstName.Text, txtLastName.Text, txtMobile.Text, txtClientType.Text, parent.mainform.user_id,
                Selected(cbType), Selected(cbProject), txtDetails.Text);
            Reload(lid, txtFirstName.Text + " " + txtLastName.Text);
            // The dialog closes only after Reload has run for the new id.
            Close();
        }
    }

    /// <summary>A lead in the list: a click opens it in Leads' header with its next task.</summary>
    public class UCLeadTemplate : UserControl
    {
        internal static readonly Color[] StatusColors = { Color.FloralWhite, Color.Yellow, Color.Blue, Color.Red, Color.Green };
        internal readonly string id, name;
        private readonly Leads parent;

        public UCLeadTemplate(string id, string name, string date, int status, Leads parent)
        {
            this.id = id;
            this.name = name;
            this.parent = parent;
            Size = new Size(320, 52);
            BackColor = Color.WhiteSmoke;
            Cursor = Cursors.Hand;
            DateTime d;
            // The 6-pixel strip on the left edge shows the status colour. Its range check keeps a
            // status of -1 or 5 from throwing.
            Controls.Add(new Panel { Location = new Point(0, 0), Size = new Size(6, 52), BackColor = status >= 0 && status < StatusColors.Length ? StatusColors[status] : Color.White });
            Controls.Add(new Label { Text = name, Location = new Point(12, 6), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            // If the date parses in the current culture it is shown as a short date. Otherwise the
            // raw string is shown unchanged.
            Controls.Add(new Label { Text = "#" + id + "   " + (DateTime.TryParse(date, out d) ? d.ToShortDateString() : date), Location = new Point(12, 28), AutoSize = true });
            Click += (s, e) => Open();
            // The labels and the strip cover the control, so each child gets the same handler.
            // Without it, a click on the name would not open the lead. Only children added before
            // this loop are wired.
            foreach (Control c in Controls)
                c.Click += (s, e) => Open();
        }

        internal void Open()
        {
            parent.load_header(id, name);
            // The panel is emptied between load_header and loadactivity, so the previous lead's
            // entries do not stay next to the new one's.
            parent.flowLayoutPanel2.Controls.Clear();
            parent.loadactivity(id);
        }
    }

    /// <summary>A completed task: title, description, when, and the message it was completed with.</summary>
    public class UCComments : UserControl
    {
        public UCComments(string title, string description, string ago, string message)
        {
            Size = new Size(560, 86);
            BackColor = Color.WhiteSmoke;
            Controls.Add(new Label { Text = title, Location = new Point(8, 6), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Text = ago, Location = new Point(300, 6), AutoSize = true, ForeColor = Color.Gray });
            Controls.Add(new Label { Text = description, Location = new Point(8, 28), Size = new Size(545, 20) });
            Controls.Add(new Label { Text = message, Location = new Point(8, 52), Size = new Size(545, 28), ForeColor = Color.DarkGreen });
        }
    }

    /// <summary>The lead's next open task; Complete opens Leads' completeActivity for it.</summary>
    public class UCActivity : UserControl
    {
        internal readonly string task_id;
        internal readonly Button btnComplete = new Button { Text = "Complete", Location = new Point(450, 14), Size = new Size(100, 30) };
        private readonly Leads parent;

        public UCActivity(string taskId, string taskName, string taskDate, string completed, string completedAt, Leads parent)
        {
            task_id = taskId;
            this.parent = parent;
            Size = new Size(560, 58);
            BackColor = Color.Beige;
            Controls.Add(new Label { Text = "What's Next?  " + taskName, Location = new Point(8, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Text = taskDate, Location = new Point(8, 32), AutoSize = true });
            Controls.Add(btnComplete);
            btnComplete.Click += (s, e) => Complete();
        }

        internal void Complete()
        {
            // A closed form is disposed and cannot be shown again, so a new completeActivity
            // replaces it in parent.ca.
            if (parent.ca.IsDisposed)
                parent.ca = new completeActivity(parent);
            // task_id is set before Show, so the form opens on this task.
            parent.ca.task_id = task_id;
            parent.ca.Show();
        }
    }
}
