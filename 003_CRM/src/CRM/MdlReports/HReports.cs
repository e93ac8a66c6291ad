/*
 * Builds a per-person activity report in a grid. On construction the form loads two tiers of
 * people: members of teams owned by the signed-in user go into clbManager, and members of each of
 * those people's own teams go into clbExecutive. Every loaded name is also added to col, which
 * feeds the search box's autocomplete. On Search, the names to report come either from all of col
 * or only from the checked list items (via getTeam). Each name is resolved to a user id and one
 * count query runs per user, optionally limited by the date pickers, adding one grid row per user.
 * The Range checkbox and the All/Custom radio buttons only enable or disable the controls that
 * those two choices use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CRM.MdlCalling;

namespace CRM.MdlReports
{
    public partial class HReports : Form
    {
        /// <summary>
        /// Shared by loadEmployees and btnSearch_Click. Each of them opens it only if it is closed
        /// and closes it when finished, so neither leaves it open between calls.
        /// </summary>
        readonly SqlConnection conn = new SqlConnection(new common().getDatabase("cs"));
        string uid = string.Empty;
        readonly MainWindow mainform= null;
        /// <summary>
        /// Every loaded name, in load order: each manager-tier name is followed by the new
        /// executive names found under it. It is the autocomplete source, the list walked by an
        /// "All" search, and the order getTeam follows.
        /// </summary>
        internal AutoCompleteStringCollection col = new AutoCompleteStringCollection();
        /// <summary>
        /// Rebuilt by getTeam on every Custom search; it holds only the names checked at that
        /// moment.
        /// </summary>
        internal List<string> team = new List<string>();
        /// <summary>
        /// InitializeComponent must run first because loadEmployees fills the list boxes and text
        /// box it creates, and mainform must be set before loadEmployees because its query reads
        /// mainform.user_id.
        /// </summary>
        public HReports(MainWindow callingform)
        {
            InitializeComponent();
            mainform = callingform;
            loadEmployees();
        }
        internal void loadEmployees()
        {
            // The shared connection is opened only when needed and is closed again at the end.
            if(conn.State==ConnectionState.Closed)
            {
                conn.Open();
            }
            // A second connection is needed because dr keeps conn busy while the nested cmd2
            // reader runs. By default a SqlConnection cannot have two open readers at once.
            SqlConnection conn2 = new SqlConnection(new common().getDatabase("cs"));
            conn2.Open();
            string uid= string.Empty;
            // Lists the users in every team whose TEAMS.USER_ID is the current user; these become
            // the manager tier.
            SqlCommand cmd = new SqlCommand("SELECT U.USER_ID,CONCAT(U.FIRST_NAME,' ',U.LAST_NAME)'NAME' FROM USER_TEAMS UT INNER JOIN TEAMS T ON T.TEAM_ID=UT.TEAM_ID INNER JOIN USERS U ON U.USER_ID=UT.USER_ID WHERE T.USER_ID=@uid", conn);
            cmd.Parameters.AddWithValue("@uid", mainform.user_id);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // The signed-in user's own name is compared by full name and left out of both
                    // lists and of col.
                    if (dr["NAME"].ToString() != mainform.user_name)
                    {
                        clbManager.Items.Add(dr["NAME"].ToString());
                        col.Add(dr["NAME"].ToString());
                        uid = dr["USER_ID"].ToString();
                        // The same team query, run with the manager-tier person's id, yields the
                        // people in teams that person owns.
                        SqlCommand cmd2 = new SqlCommand("SELECT U.USER_ID,CONCAT(U.FIRST_NAME,' ',U.LAST_NAME)'NAME' FROM USER_TEAMS UT INNER JOIN TEAMS T ON T.TEAM_ID=UT.TEAM_ID INNER JOIN USERS U ON U.USER_ID=UT.USER_ID WHERE T.USER_ID=@uid", conn2);
                        cmd2.Parameters.AddWithValue("@uid", uid);
                        SqlDataReader dr2 = cmd2.ExecuteReader();
                        if (dr2.HasRows)
                        {
                            while (dr2.Read())
                            {
                                // A name already in col is skipped, so an executive reached
                                // through two managers is listed once, and a name already added as
                                // a manager is not listed again as an executive.
                                if(col.Contains(dr2["NAME"].ToString())==false)
                                {
                                    clbExecutive.Items.Add(dr2["NAME"].ToString());
                                    col.Add(dr2["NAME"].ToString());
                                }
                                
                            }
                        }
                        // The inner reader must be closed before the next outer row runs cmd2
                        // again on conn2.
                        dr2.Close();
                    }


                }
            }
            conn2.Close();
            conn.Close();
            tbSearch.AutoCompleteCustomSource = col;
            tbSearch.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tbSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Setting these from their designer defaults fires cbRange_CheckedChanged and
            // rbAll_CheckedChanged. The form therefore opens with the date pickers enabled and the
            // search box and both lists disabled.
            cbRange.Checked = true;
            rbAll.Checked = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if(conn.State==ConnectionState.Closed)
                {
                    conn.Open();
                }
                string uid = string.Empty;
                string query = string.Empty;
                SqlDataReader dr = null;
                SqlCommand cmd = null;
                // Each search replaces the grid contents rather than appending to them.
                this.dataGridView1.Rows.Clear();
                if (rbAll.Checked==true)
                {
                    // With "All" selected every name in col is reported, giving one row per loaded
                    // person in load order.
                    for (int i = 0; i < col.Count; i++)
                    {
                        // A name is turned back into an id by matching the concatenated first and
                        // last name. ExecuteScalar returns the first column of the first matching
                        // row.
                        cmd = new SqlCommand("select user_id from users where concat(first_name,' ',last_name)=@name", conn);
                        cmd.Parameters.AddWithValue("@name", col[i].ToString());
                        uid = cmd.ExecuteScalar().ToString();

                        if (cbRange.Checked == true)
                        {
                            // One row of eleven scalar counts, each from its own subquery. CC is
                            // the type-4 task count minus type-4 Duplicate_Calls rows: 10 tasks
                            // and 3 duplicates give CC 7 and DC 3. In this ranged form CA's
                            // subtraction is commented out, so CA is the raw type-2 task count.
                            // LEADS is filtered by lead date only, and OVERDUE ignores the range.
                            query = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@uid  and L.LEADDATE between @from and @to /* and t.taskdate between @from and @to*/ )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@uid  and t.taskdate between @from and @to )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@uid  and t.taskdate between @from and @to)/*-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@uid  and dc.date between @from and @to)'CA'*/)'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@uid  and t.taskdate between @from and @to)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid  and dc.date between @from and @to)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid  and dc.date between @from and @to)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@uid  and t.taskdate between @from and @to)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@uid  and t.taskdate between @from and @to)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@uid)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@uid  and L.LEADDATE between @from and @to)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@uid  and L.LEADDATE between @from and @to)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@uid  and L.LEADDATE between @from and @to)'T'--Token'";
                        }
                        else
                        {
                            // The same eleven columns with no date filters. Here CA also subtracts
                            // the type-2 Duplicate_Calls rows, just as CC subtracts the type-4
                            // ones.
                            query = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@uid )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@uid )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@uid)-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@uid)'CA')'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@uid)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@uid)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@uid)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@uid)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@uid)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@uid)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@uid)'T'--Token'";
                        }
                        cmd = new SqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@uid", uid);
                        // The bounds are sent as month-day-year strings with a time suffix. From
                        // starts at midnight, and To ends at 23:59:59.997, so BETWEEN includes the
                        // whole To day. The parameters are added even when the unranged query does
                        // not refer to them.
                        cmd.Parameters.AddWithValue("@from", dtpFrom.Value.ToString("MM-dd-yyyy") + " 00:00:00:000");
                        cmd.Parameters.AddWithValue("@to", dtpTo.Value.ToString("MM-dd-yyyy") + " 23:59:59:997");
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while(dr.Read())
                            {
                                // The value order matches the grid's column order: hidden id,
                                // name, LA, TC, CC, CA, DC, MA, MD, O, CL, CW, T. The name gets "
                                // (Manager)" if it is in clbManager, " (Executive)" if it is only
                                // in clbExecutive, and " (Manager)" otherwise.
                                dataGridView1.Rows.Add(uid, clbManager.Items.Contains(col[i].ToString())==true?col[i] + " (Manager)": clbExecutive.Items.Contains(col[i].ToString()) == true?col[i] + " (Executive)": col[i] + " (Manager)", dr["LEADS"].ToString(), dr["TCALLS"].ToString(), dr["CC"].ToString(), dr["CA"].ToString(), dr["DC"].ToString(), dr["MA"].ToString(), dr["MD"].ToString(), dr["OVERDUE"].ToString(), dr["CL"].ToString(), dr["CW"].ToString(), dr["T"].ToString());
                            }
                        }
                        // The reader must be closed before the next iteration runs ExecuteScalar
                        // on the same connection.
                        dr.Close();
                    }
                }
                else
                {
                    // For a Custom search, only the names currently checked in either list are
                    // reported.
                    getTeam();
                    for (int i = 0; i < team.Count; i++)
                    {
                        cmd = new SqlCommand("select user_id from users where concat(first_name,' ',last_name)=@name", conn);
                        cmd.Parameters.AddWithValue("@name", team[i].ToString());
                        uid = cmd.ExecuteScalar().ToString();

                        if (cbRange.Checked == true)
                        {
                            query = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@uid  and L.LEADDATE between @from and @to /* and t.taskdate between @from and @to*/ )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@uid  and t.taskdate between @from and @to )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@uid  and t.taskdate between @from and @to)/*-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@uid  and dc.date between @from and @to)'CA'*/)'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@uid  and t.taskdate between @from and @to)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid  and dc.date between @from and @to)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid  and dc.date between @from and @to)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@uid  and t.taskdate between @from and @to)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@uid  and t.taskdate between @from and @to)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@uid)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@uid  and L.LEADDATE between @from and @to)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@uid  and L.LEADDATE between @from and @to)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@uid  and L.LEADDATE between @from and @to)'T'--Token'";
                        }
                        else
                        {
                            query = @"select(select count(*)'LEADS' from tasks t inner join leads l on l.lead_id=t.lead_id where (l.status=0 or t.ltaskid=8) and l.user_id=@uid )'LEADS',--lead Assigned 
                               (select count(t.lead_id)'TCALLS' from ltask lt inner join tasks t on lt.LTaskID=t.LTaskID where (lt.LTaskID=2 or lt.LTaskID=4) and t.user_id=@uid )'TCALLS',--Total Calls
                               (select (select count(*) from tasks t where ltaskid=2 and t.user_id=@uid)-(select count(*) from Duplicate_Calls dc where ltask_id=2 and dc.user_id=@uid)'CA')'CA',--call attempt
                               (select (select count(*) from tasks t where ltaskid=4 and t.user_id=@uid)-(select count(*) from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid)'CC')'CC',--call connected
                               (select count(*)'DC' from Duplicate_Calls dc where ltask_id=4 and dc.user_id=@uid)'DC',--duplicate calls
                               (select count(*)'MA' from tasks t where t.LTaskID=6 and t.user_id=@uid)'MA',--Meeting Arranged
                               (select count(*)'MD' from tasks t where t.LTaskID=1 and t.user_id=@uid)'MD',--Meeting Done
                               (select count(*)'OVERDUE' from tasks t where t.completed=0 and t.user_id=@uid)'OVERDUE',--overdue
                               (select count(*)'CL' from leads l where status=3 and l.user_id=@uid)'CL',--Close Lost
                               (select count(*)'CW' from leads l where status=4 and l.user_id=@uid)'CW',--Close Won
                               (select count(*)'T' from leads l where status=2 and l.user_id=@uid)'T'--Token'";
                        }
                        cmd = new SqlCommand(query, conn);
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@from", dtpFrom.Value.ToString("MM-dd-yyyy") + " 00:00:00:000");
                        cmd.Parameters.AddWithValue("@to", dtpTo.Value.ToString("MM-dd-yyyy") + " 23:59:59:997");
                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Same row layout and role suffix as the All branch, taken from
                                // the team name instead of col.
                                dataGridView1.Rows.Add(uid, clbManager.Items.Contains(team[i].ToString()) == true ? team[i] + " (Manager)" : clbExecutive.Items.Contains(team[i].ToString()) == true ? team[i] + " (Executive)" : team[i] + " (Manager)", dr["LEADS"].ToString(), dr["TCALLS"].ToString(), dr["CC"].ToString(), dr["CA"].ToString(), dr["DC"].ToString(), dr["MA"].ToString(), dr["MD"].ToString(), dr["OVERDUE"].ToString(), dr["CL"].ToString(), dr["CW"].ToString(), dr["T"].ToString());
                            }
                        }
                        dr.Close();
                    }
                }
                // Closed only on the success path; an exception leaves the connection in whatever
                // state the failing call left it.
                conn.Close();
                // Columns are resized after all rows are in, so widths fit the longest names and
                // counts.
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception)
            {
                // The exception propagates unchanged to the caller of the click handler.
                throw;
            }

        }
        /// <summary>
        /// Walks col rather than the list boxes, so the team follows load order. A name is added
        /// once for each list in which it is checked.
        /// </summary>
        private void getTeam()
        {
            if (team.Count > 0)
            {
                // Clearing keeps names from a previous search from carrying over.
                team.Clear();
            }
            for (int i = 0; i < col.Count; i++)
            {
                if (clbManager.Items.Contains(col[i].ToString()))
                {
                    // The check state is read at the index of the first list item whose text
                    // equals the name.
                    if (clbManager.GetItemCheckState(clbManager.Items.IndexOf(col[i].ToString())) == CheckState.Checked)
                    {
                        team.Add(col[i].ToString());
                    }

                }
                if (clbExecutive.Items.Contains(col[i].ToString()))
                {
                    if (clbExecutive.GetItemCheckState(clbExecutive.Items.IndexOf(col[i].ToString())) == CheckState.Checked)
                    {
                        team.Add(col[i].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Unchecking Range disables the date controls. btnSearch_Click then picks the unranged
        /// query, though the picker values are still sent as parameters.
        /// </summary>
        private void cbRange_CheckedChanged(object sender, EventArgs e)
        {
            if(cbRange.Checked==true)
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
        /// Selecting All disables the search box and both lists, because an All search ignores
        /// their check marks.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked == true)
            {
                label3.Enabled = false;
                tbSearch.Enabled = false;
                clbManager.Enabled = false;
                clbExecutive.Enabled = false;
            }
            else
            {
                label3.Enabled = true;
                tbSearch.Enabled = true;
                clbManager.Enabled = true;
                clbExecutive.Enabled = true;
            }
        }

        /// <summary>
        /// This tests rbAll, not rbCustom, so it sets the same state as rbAll_CheckedChanged. Both
        /// handlers fire when the selection moves between the two buttons.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked == true)
            {
                label3.Enabled = false;
                tbSearch.Enabled = false;
                clbManager.Enabled = false;
                clbExecutive.Enabled = false;
            }
            else
            {
                label3.Enabled = true;
                tbSearch.Enabled = true;
                clbManager.Enabled = true;
                clbExecutive.Enabled = true;
            }
        }

        /// <summary>
        /// Enter checks the item whose text exactly matches the typed name in either list, then
        /// clears the box. Text that matches no item is just cleared.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Enter)
            {
                if(clbManager.Items.Contains(tbSearch.Text))
                {
                    clbManager.SetItemCheckState(clbManager.Items.IndexOf(tbSearch.Text), CheckState.Checked);
                }
                if (clbExecutive.Items.Contains(tbSearch.Text))
                {
                    clbExecutive.SetItemCheckState(clbExecutive.Items.IndexOf(tbSearch.Text), CheckState.Checked);
                }
                tbSearch.Text = String.Empty;
            }
        }
    }
}
