/*
 * Builds a per-employee activity report from SQL Server into a grid that is filled by hand rather
 * than bound. The constructor calls loadEmployees, which fills the checklist and the autocomplete
 * list `col` with the names of the current user's team members. btnSearch_Click then runs one
 * report query per name, using either every name in `col` or only the checked ones that getTeam
 * copies into `team`. cbRange switches every query between a date-filtered and an all-time
 * version. The remaining handlers only enable or disable controls, or tick a checklist item typed
 * into the search box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CRM.MdlReports
{
    public partial class MReports : Form
    {
        /// <summary>
        /// A single connection is shared by every method here. Each method opens it only if it is
        /// closed and closes it when finished, so nothing stays open between clicks.
        /// </summary>
        SqlConnection conn = new SqlConnection(new common().getDatabase("cs"));
        private string uid = string.Empty;
        MainWindow mainform = null;
        /// <summary>
        /// This holds the same names as clbExecutive, in the same order, because loadEmployees adds
        /// each name to both. The search loops walk this collection, not the checklist.
        /// </summary>
        internal AutoCompleteStringCollection col = new AutoCompleteStringCollection();
        /// <summary>
        /// Rebuilt by getTeam on every custom search, so it only ever holds the names that were
        /// checked at the last click.
        /// </summary>
        internal List<string> team = new List<string>();
        /// <summary>
        /// loadEmployees reads mainform.user_id and user_name, so mainform must be assigned before
        /// that call.
        /// </summary>
        public MReports(MainWindow callingform)
        {
            InitializeComponent();
            mainform = callingform;
            loadEmployees();
        }
        /// <summary>
        /// Lists the members of every team whose TEAMS.USER_ID is the current user. It skips the
        /// user's own name, then wires autocomplete and sets the default filter state.
        /// </summary>
        internal void loadEmployees()
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            SqlCommand emp = new SqlCommand("SELECT CONCAT(U.FIRST_NAME,' ',U.LAST_NAME)'NAME' FROM USER_TEAMS UT INNER JOIN TEAMS T ON T.TEAM_ID=UT.TEAM_ID INNER JOIN USERS U ON U.USER_ID=UT.USER_ID WHERE T.USER_ID=@uid", conn);
            emp.Parameters.AddWithValue("@uid", mainform.user_id);
            SqlDataReader dra = emp.ExecuteReader();
            if (dra.HasRows)
            {
                while (dra.Read())
                {
                    // The comparison is an exact, case-sensitive string match against the
                    // concatenated first and last name. Only a name that is identical to user_name
                    // is left out.
                    if (dra["NAME"].ToString() != mainform.user_name)
                    {
                        clbExecutive.Items.Add(dra["NAME"].ToString());
                        col.Add(dra["NAME"].ToString());
                    }
                }
            }
            conn.Close();
            // Autocomplete is assigned after the read loop so that the text box gets the filled
            // collection.
            tbSearch.AutoCompleteCustomSource = col;
            tbSearch.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Both controls start unchecked in the designer, so these assignments fire
            // cbRange_CheckedChanged and rbAll_CheckedChanged. The date pickers open enabled and
            // the custom-selection controls open disabled.
            cbRange.Checked = true;
            rbAll.Checked = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                string id = string.Empty;
                string emp_qry = string.Empty;
                SqlDataReader dr1=null;
                // Rows are added manually, so without this clear each search would append to the
                // previous results.
                dataGridView1.Rows.Clear();
                if (rbAll.Checked)//if all employees selected who are shown in checklistbox 
                {
                    // Adds one grid row per name in `col`, in the order loadEmployees read them.
                    for (var j = 0; j < col.Count; j++)
                    {
                        // The user id is found again by matching the concatenated full name. If
                        // two users share a name, ExecuteScalar returns the id from the first row
                        // the server gives back.
                        SqlCommand idcmd = new SqlCommand("select user_id from users where concat(first_name,' ',last_name)=@name", conn);
                        idcmd.Parameters.AddWithValue("@name", col[j].ToString());
                        id = idcmd.ExecuteScalar().ToString();
                        if (cbRange.Checked)
                        {
                            // The SELECT has no FROM, so it returns exactly one row of scalar
                            // counts. LEADS counts joined task rows, so a lead with three matching
                            // tasks adds 3. TCALLS uses count(t.lead_id), which skips tasks with a
                            // null lead_id. Here CA is the raw count of task kind 2, while CC is
                            // kind-4 tasks minus kind-4 Duplicate_Calls rows. For example, 10
                            // kind-4 tasks and 3 duplicates give CC 7 and DC 3. OVERDUE ignores
                            // the range and counts every incomplete task.
                            emp_qry = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@id  and L.LEADDATE between @from and @to /* and t.taskdate between @from and @to*/ )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@id  and t.taskdate between @from and @to )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@id  and t.taskdate between @from and @to)/*-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@id  and dc.date between @from and @to)'CA'*/)'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@id  and t.taskdate between @from and @to)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id  and dc.date between @from and @to)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id  and dc.date between @from and @to)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@id  and t.taskdate between @from and @to)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@id  and t.taskdate between @from and @to)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@id)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@id  and L.LEADDATE between @from and @to)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@id  and L.LEADDATE between @from and @to)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@id  and L.LEADDATE between @from and @to)'T'--Token'";
                        }
                        else
                        {
                            // This is the all-time form, with the same columns and no date
                            // filters. Unlike the ranged form, CA here subtracts the kind-2
                            // Duplicate_Calls rows, so 8 kind-2 tasks and 2 such rows give CA 6.
                            // @from and @to are still added below, but this text does not use
                            // them.
                            emp_qry = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@id )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@id )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@id)-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@id)'CA')'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@id)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@id)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@id)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@id)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@id)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@id)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@id)'T'--Token'";
                        }
                        SqlCommand rpt = new SqlCommand(emp_qry, conn);
                        // The same three parameters are added whichever query text was chosen.
                        rpt.Parameters.AddWithValue("@id", id);
                        rpt.Parameters.AddWithValue("@from", dtpFrom.Value.Date);
                        // The end date is pushed to 23:59:59.997 so that BETWEEN takes in the
                        // whole last day. Picking 5 Mar to 7 Mar gives @from 5 Mar 00:00 and @to 7
                        // Mar 23:59:59.997, so a task at 7 Mar 18:00 is counted.
                        rpt.Parameters.AddWithValue("@to", dtpTo.Value.Date.Add(new TimeSpan(0, 23, 59, 59, 997)));
                        dr1 = rpt.ExecuteReader();
                        if (dr1.HasRows)
                        {
                            while (dr1.Read())
                            {
                                // Values go in by position, so their order must match the
                                // designer's AddRange order: id, NAMES, LA, TC, CC, CA, DC, MA,
                                // MD, O, CL, CW, T. The name gets " (Executive)" when the
                                // checklist holds it, and " (Manager)" otherwise.
                                dataGridView1.Rows.Add(new object[] {
                                id,
                                "" + (clbExecutive.Items.Contains(col[j].ToString())?col[j] + " (Executive)": col[j] + " (Manager)") + "",
                                "" + dr1["LEADS"] + "",
                                "" + dr1["TCALLS"] + "",
                                "" + dr1["CC"] + "",
                                "" + dr1["CA"] + "",
                                "" + dr1["DC"] + "",
                                "" + dr1["MA"] + "",
                                "" + dr1["MD"] + "",
                                "" + dr1["OVERDUE"] + "",
                                "" + dr1["CL"] + "",
                                "" + dr1["CW"] + "",
                                "" + dr1["T"] + ""});
                            }
                        }
                        // The reader has to be closed before the next ExecuteScalar on the same
                        // connection. Otherwise that call fails unless the connection string
                        // enables multiple active result sets.
                        dr1.Close();
                    }
                }
                else//custom search
                {
                    // Refreshes `team` from the checklist's current ticks before the loop reads
                    // it.
                    getTeam();
                    // If nothing is ticked, `team` is empty and the grid stays cleared.
                    for (var k = 0; k < team.Count; k++)
                    {
                        SqlCommand idcmd = new SqlCommand("select user_id from users where concat(first_name,' ',last_name)=@name", conn);
                        idcmd.Parameters.AddWithValue("@name", team[k].ToString());
                        id = idcmd.ExecuteScalar().ToString();
                        if (cbRange.Checked)
                        {
                            // This is the same ranged query as in the All branch, so any change to
                            // one copy must be made to the other as well.
                            emp_qry = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@id  and L.LEADDATE between @from and @to /* and t.taskdate between @from and @to*/ )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@id  and t.taskdate between @from and @to )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@id  and t.taskdate between @from and @to)/*-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@id  and dc.date between @from and @to)'CA'*/)'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@id  and t.taskdate between @from and @to)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id  and dc.date between @from and @to)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id  and dc.date between @from and @to)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@id  and t.taskdate between @from and @to)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@id  and t.taskdate between @from and @to)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@id)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@id  and L.LEADDATE between @from and @to)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@id  and L.LEADDATE between @from and @to)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@id  and L.LEADDATE between @from and @to)'T'--Token'";
                        }
                        else
                        {
                            emp_qry = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@id )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@id )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@id)-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@id)'CA')'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@id)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@id)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@id)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@id)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@id)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@id)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@id)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@id)'T'--Token'";
                        }
                        SqlCommand rpt = new SqlCommand(emp_qry, conn);
                        rpt.Parameters.AddWithValue("@id", id);
                        rpt.Parameters.AddWithValue("@from", dtpFrom.Value.Date);
                        // This uses the same end-of-day bound as the All branch, so the last
                        // picked day is fully included.
                        rpt.Parameters.AddWithValue("@to", dtpTo.Value.Date.Add(new TimeSpan(0, 23, 59, 59, 997)));
                        dr1 = rpt.ExecuteReader();
                        if (dr1.HasRows)
                        {
                            while (dr1.Read())
                            {
                                dataGridView1.Rows.Add(new object[] {
                                id,
                                "" + (clbExecutive.Items.Contains(team[k].ToString())?team[k] + " (Executive)": team[k] + " (Manager)") + "",
                                "" + dr1["LEADS"] + "",
                                "" + dr1["TCALLS"] + "",
                                "" + dr1["CC"] + "",
                                "" + dr1["CA"] + "",
                                "" + dr1["DC"] + "",
                                "" + dr1["MA"] + "",
                                "" + dr1["MD"] + "",
                                "" + dr1["OVERDUE"] + "",
                                "" + dr1["CL"] + "",
                                "" + dr1["CW"] + "",
                                "" + dr1["T"] + ""});
                            }
                        }
                        // Closed for the same reason as in the All branch, before the next name's
                        // id lookup reuses the connection.
                        dr1.Close();
                    }
                }
                conn.Close();
                // Column widths are fitted after all rows are in, so the longest value in each
                // column is measured.
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Walks `col`, not the checklist, so `team` keeps loadEmployees' order. For example, if
        /// col is [A, B, C] and C and A are checked, team becomes [A, C].
        /// </summary>
        private void getTeam()
        {
            if (team.Count > 0)
            {
                team.Clear();
            }
            for (int i = 0; i < col.Count; i++)
            {
                if (clbExecutive.Items.Contains(col[i].ToString()))
                {
                    // IndexOf returns the first matching item, so with duplicate names only the
                    // tick on the first copy counts.
                    if (clbExecutive.GetItemCheckState(clbExecutive.Items.IndexOf(col[i].ToString())) == CheckState.Checked)
                    {
                        team.Add(col[i].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Only enables or disables the date controls. The actual choice between ranged and
        /// all-time queries is made by reading cbRange.Checked at search time.
        /// </summary>
        private void cbRange_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRange.Checked)
            {
                label1.Enabled = true;
                label2.Enabled = true;
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
            else
            {
                label1.Enabled = false;
                label2.Enabled = false;
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        /// <summary>
        /// With All selected, the search box and checklist are greyed out because the All search
        /// ignores them.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                label3.Enabled = false;
                tbSearch.Enabled = false;
                clbExecutive.Enabled = false;
            }
            else
            {
                label3.Enabled = true;
                tbSearch.Enabled = true;
                clbExecutive.Enabled = true;
            }
        }

        /// <summary>
        /// This decides by rbAll rather than rbCustom. For two radio buttons in the same container,
        /// one is unchecked whenever the other is checked, so both handlers leave the controls in
        /// the same state.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                label3.Enabled = false;
                tbSearch.Enabled = false;
                clbExecutive.Enabled = false;
            }
            else
            {
                label3.Enabled = true;
                tbSearch.Enabled = true;
                clbExecutive.Enabled = true;
            }
        }

        /// <summary>
        /// On Enter, this ticks the checklist item whose text equals the typed text exactly. It
        /// never unticks anything, and the box is cleared either way, even when nothing matched.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Items.Contains compares strings by value, so the typed text has to match in case
                // and spacing. That includes the single space between first and last name.
                if (clbExecutive.Items.Contains(tbSearch.Text))
                {
                    clbExecutive.SetItemCheckState(clbExecutive.Items.IndexOf(tbSearch.Text), CheckState.Checked);
                }
                tbSearch.Text = string.Empty;
            }
        }
    }
}
