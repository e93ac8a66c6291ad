/*
 * Lists a user's sales leads in pages of 100 cards, filtered by the choice in cbSelector, and
 * shows the selected lead's header, completed tasks and latest open task.
 * cbSelector_SelectedIndexChanged is the central loader: it picks a SQL query for the filter,
 * limits it to the current user unless they are the admin, adds a card for each lead inside the
 * page window and then sets the count and page labels. Next, Back and Enter in the page box set
 * mode to 1 and rerun that loader. load_header fills the detail panel, and the status colour it
 * sets later decides which actions are allowed. One SqlConnection field is shared, and each method
 * opens and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace CRM.MdlLeads
{
    /// <summary>
    /// Each dialog is created once in the constructor and kept in a field. Its opening handler
    /// builds a new one only after the old one has been disposed, so state such as lid has to be
    /// pushed into a reused dialog before it is shown.
    /// </summary>
    public class Leads : Form
    {
        #region var
        internal ChangeLeadType clt;
        internal ChangeLeadStatus cls;
        internal UCLeads.New_Lead nl;
        internal LeadActivity la;
        internal completeActivity ca;
        private string s1 = string.Empty;
        /// <summary>
        /// Shared by every query method here; each method opens it only if it is closed and closes
        /// it at its end, so two of these methods must not run nested.
        /// </summary>
        private SqlConnection conn = new SqlConnection(new common().cs);
        internal NewDetails nd;
        /// <summary>
        /// Id of the lead whose header is loaded; load_header sets it and the task, activity and
        /// project handlers read it.
        /// </summary>
        internal string lid = string.Empty;
        internal string name = string.Empty;
        /// <summary>
        /// Starts as the logged-in user's id, but load_header overwrites it with the id of the
        /// selected lead's owner.
        /// </summary>
        internal string uid = string.Empty;
        private string lead_type = string.Empty;
        private string cust_num = string.Empty;
        internal Search s;
        internal BulkStatus bs;
        internal BulkImport bi;
        internal LeadTransfer lt;
        internal Projects p;
        internal MainWindow mainform = null;
        /// <summary>
        /// When non-empty, te replaces the built list query in modes 1 and 2, so paging can reuse
        /// an alternate result set; te1 plays the same part for the count step in mode 2. Both are
        /// cleared in mode 0.
        /// </summary>
        internal string te = string.Empty;
        internal string te1 = string.Empty;
        internal int mode = 0; //0 normal, 1 page # changed, 2 no selection
        /// <summary>
        /// Ids of the leads shown as cards on the current page, rebuilt on each load.
        /// </summary>
        internal List<string> lead_id = new List<string>();
        #endregion var

        bool b = false;

        public Leads(string user_id,MainWindow callingform)
        {
            // mainform must be set before SelectedIndex changes below, because the index change
            // runs the loader at once and the loader reads mainform.user_id.
            InitializeComponent();
            mainform = callingform;

            uid = user_id;

            // On first load the card panel is empty, so the loader picks mode 0 anyway and shows
            // page one of the "Today" filter (index 1).
            mode =0;
            if (!cbSelector.Focused)
            {
                cbSelector.Focus();
                cbSelector.SelectedIndex = 1;
            }

            clt = new ChangeLeadType(this);
            cls = new ChangeLeadStatus(this);
            nl = new UCLeads.New_Lead(this);
            // lid is still empty at this point; btnAct_Click and btnTask_Click assign la.lid
            // before showing it.
            la = new LeadActivity(lid, this);
            ca = new completeActivity(this);
            nd = new NewDetails(this);
            s = new Search(this);
            bs = new BulkStatus(this);
            bi = new BulkImport(this);
            lt = new LeadTransfer(this);
            p = new Projects(this,"");

            // Import and bulk status are shown to the admin, or to anyone whose mainform.rp
            // converts to an integer below 7. btnImport_Click and btnBStatus_Click still run their
            // own permission checks.
            if (mainform.user_id == mainform.cmain.admin_id || Convert.ToInt32(mainform.rp) < 7 )
            {
                btnImport.Visible = true;
                btnBStatus.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the lead list for the current filter and page. mode decides the page window and
        /// whether the page label resets, and the last steps refresh the labels, clear the detail
        /// panel and empty the task panel.
        /// </summary>
        internal void cbSelector_SelectedIndexChanged(object sender, EventArgs e)// base statement for load leads
        {
            try
            {
                // This one connection is shared by all methods,
                // and each opens it when needed and closes it at its end.
                if(conn.State == ConnectionState.Closed)
                    conn.Open();

                // The admin gets the always-true "1=1 and" prefix, so the query has no owner
                // filter. Everyone else gets "l.user_id=@uid and", which is bound to
                // mainform.user_id further down. The prefix ends in "and" so it can go straight
                // before each filter's own conditions.
                string username = mainform.user_id == mainform.cmain.admin_id ? "1=1 and" : "l.user_id=@uid and";

                string q = string.Empty;

                // mode 2 covers a cleared selection. A non-empty panel means a page is already
                // shown, so the loader treats the change as a page move (mode 1) unless the combo
                // box itself has focus, which means the user just changed the filter (mode 0).
                if (cbSelector.SelectedIndex == -1)
                    mode = 2;
                else
                {
                    if (flowLayoutPanel1.Controls.Count == 0)
                        mode = 0;
                    else
                    {
                        if (cbSelector.Focused)
                            mode = 0;
                        else
                            mode = 1;
                    }
                }

                // Cards are removed before any query runs, so a failing query leaves the list
                // empty instead of stale.
                flowLayoutPanel1.Controls.Clear();

                lblcount.Text = "0";
                
                // Open tasks are not counted here; only tasks completed today are, matched on the
                // date part of COMPLETEDAT against today written as MM-dd-yyyy.
                if (cbSelector.SelectedIndex == 0)		//**TODAY DONE
                {
                    q = string.Format(
                            @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								/*inner join activity a on a.lead_id=l.lead_id*/
								WHERE {0} (/*a.COMPLETED=0 or */t.COMPLETED=1 ) and cast(t.COMPLETEDAT as date)=cast('{1}' as date)-- cast(taskdate as date)=cast('{2}' as date)--L.STATUS!=0 AND L.STATUS!=3 AND L.STATUS!=4 AND T.COMPLETEDAT BETWEEN concat(cast('{3:MM-dd-yyyy 00:00:00:000}'as date),' 00:00:00:000') AND concat(cast('{4:MM-dd-yyyy 00:00:00:000}'as date),' 23:59:59:999') AND T.COMPLETED=1
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status,l.type",username, DateTime.Now.ToString("MM-dd-yyyy"),
                                DateTime.Now.ToString("MM-dd-yyyy"), DateTime.Now.ToString(), DateTime.Now.ToString());
                }
                // Lists open tasks due today. AND binds tighter than OR in SQL, so the status test
                // reads "status 0, or status neither 3 nor 4".
                if (cbSelector.SelectedIndex == 1)		//**TODAY FOLLOWUPS **history
                {
                    q = string.Format(@"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),t.taskdate,l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} (L.STATUS=0 OR L.STATUS!=3 AND L.STATUS!=4) and cast(taskdate as date)=cast('{1}' as date) AND T.COMPLETED=0 --AND T.TASKDATE BETWEEN concat(cast('{2:MM-dd-yyyy 00:00:00:000}'as date),' 00:00:00:000') AND concat(cast('{3:MM-dd-yyyy 00:00:00:000}'as date),' 23:59:59:999') AND T.COMPLETED=0
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status,t.taskdate,l.type", username, DateTime.Now.ToString("MM-dd-yyyy"), DateTime.Now.ToString(), DateTime.Now.ToString());
                }
                if (cbSelector.SelectedIndex == 2)         //***NEW LEADS
                {
                    q = @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*)/*,t.taskdate*/,l.type
											FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
					WHERE " + username + @" L.STATUS=0
					group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status/*,t.taskdate*/,l.type
					ORDER BY LEAD_ID DESC";
                }
                // Lists open tasks dated before today on leads whose status is neither 3 nor 4.
                if (cbSelector.SelectedIndex == 3)         //**OVERDUE
                {
                    q = string.Format(@"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),t.taskdate,l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} L.STATUS!=3 AND L.STATUS!=4 AND cast(T.TASKdate as date)<cast('{1:MM-dd-yyyy 00:00:00:000}' as date) and T.Completed=0
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status,t.taskdate,l.type", username, DateTime.Now.ToString());
                }
                // Indexes 4, 5 and 6 share one query shape and differ only in the LTaskID they
                // match. Each lists open tasks dated today or later, with no GROUP BY in the
                // string, because the block further down appends one.
                if (cbSelector.SelectedIndex == 4)         //**FOLLOWUP
                {
                    q = string.Format(@"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),t.taskdate,l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) and t.Completed=0 and t.LTaskID='3'", username, DateTime.Now.ToString());
                }
                if (cbSelector.SelectedIndex == 5)         //**MEETINGS
                {
                    q = string.Format(@"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),t.taskdate,l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) and t.Completed=0 and t.LTaskID='6'", username, DateTime.Now.ToString());
                }
                if (cbSelector.SelectedIndex == 6)         //**CALLS
                {
                    q = string.Format(@"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',count(*),t.taskdate,l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) and t.Completed=0 and t.LTaskID='1'", username, DateTime.Now.ToString());
                }
                // Indexes 7 and 8 select by status alone (3 and 4) and have no count(*) column, so
                // they need no GROUP BY.
                if (cbSelector.SelectedIndex == 7)         //***LOW LEADS
                {
                    q = @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
								WHERE " + username + @" l.status='3'";
                }
                if (cbSelector.SelectedIndex == 8)         //***CLOSED WON
                {
                    q = @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
								WHERE " + username + @" l.status='4'";
                }
                if (cbSelector.SelectedIndex == 9)		//**ALL LEADS
                {
                    q = @"SELECT DISTINCT l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',l.type
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
								WHERE " + username + " 1=1 group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status,l.type";
                }
                // Of all the indexes only 1 passes every test here, so only the "Today" query gets
                // this ORDER BY. Indexes 3 and 9 end with their WHERE or GROUP BY, and index 2 has
                // its own ORDER BY.
                if (cbSelector.SelectedIndex < 4 && cbSelector.SelectedIndex != 2 && cbSelector.SelectedIndex != 3 && cbSelector.SelectedIndex < 7 && cbSelector.SelectedIndex > 0)
                {
                    q += " ORDER BY T.TASKDATE DESC";
                }
                // Indexes 4 to 6 get both the GROUP BY their base strings lack and the date
                // ordering. The GROUP BY has to come before ORDER BY, which is why both are added
                // in one piece.
                if (cbSelector.SelectedIndex > 3 && cbSelector.SelectedIndex < 7)
                {
                    q += @" group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATETIME),L.Status,t.taskdate,l.type
								ORDER BY T.TASKDATE DESC";
                }


                // first and last bound the zero-based lead positions that get a card. first is
                // inclusive and last is exclusive, and mode 0 always shows positions 0 to 99.
                int first = 0;
                int last = 100;
                int r = 0;


                // The page window for page N is [(N-1)*100, N*100). For example, lblCPage "3"
                // gives last 300 and first 200, so leads 200 to 299 are shown. A page "0" is
                // treated as page one.
                if (mode == 1)
                {
                    if (lblCPage.Text == "0")
                        last = 100;
                    else
                        last = Convert.ToInt32(lblCPage.Text) * last;

                    first = last - 100;
                }

                if (mode == 2)
                {
                    // Same window as mode 1, with page "0" read as 1, so a cleared selection falls
                    // back to the first page.
                    last = (Convert.ToInt32(lblCPage.Text) == 0 ? 1 : Convert.ToInt32(lblCPage.Text)) * last;
                    first = last - 100;
                }

                if (mode == 2 || mode == 1)
                {
                    if (te != string.Empty)
                        q = te;
                }
                else
                {
                    te = string.Empty;
                    te1 = string.Empty;
                }

                if (q != string.Empty)
                {
                    // @uid is always added; queries built for the admin contain no @uid, so it has
                    // no effect there.
                    SqlCommand listcmd = new SqlCommand(q, conn);
                    listcmd.Parameters.AddWithValue("@uid", mainform.user_id);
                    SqlDataReader rdr1 = listcmd.ExecuteReader();

                    lead_id.Clear();
                    // Queries that select t.taskdate can return one lead several times, once per
                    // task date. Only the first row for each lead counts toward r, so r ends as
                    // the number of leads.
                    HashSet<string> counted = new HashSet<string>();
                    while (rdr1.Read())
                    {
                        if (!counted.Add(rdr1[0].ToString()))
                            continue;
                        // r counts every distinct lead, including those outside the window, so
                        // after the loop it holds the full total that the page labels are built
                        // from.
                        if (r >= first && r < last)
                        {
                            if (!lead_id.Contains(rdr1[0].ToString()))
                            {
                                UCLeads.UCLeadTemplate lt = new UCLeads.UCLeadTemplate(rdr1[0].ToString(), rdr1[1].ToString(), rdr1[2].ToString(),
                                Convert.ToInt32(rdr1[3].ToString()), this);

                                flowLayoutPanel1.Controls.Add(lt);

                                lead_id.Add(rdr1[0].ToString());
                            }
                        }

                        r++;
                    }
                    rdr1.Close();
                }

                // In modes 0 and 1, q is rebuilt per filter. In mode 2 it becomes te1, so the
                // labels below are refreshed in mode 2 only when te1 is non-empty.
                if (mode == 0 || mode == 1)
                {
                    if (cbSelector.SelectedIndex == 0)		//**TODAY DONE
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} L.STATUS!=0 AND L.STATUS!=3 AND L.STATUS!=4 AND T.COMPLETEDAT BETWEEN concat(cast('{1:MM-dd-yyyy 00:00:00:000}'as date),' 00:00:00:000') AND concat(cast('{2:MM-dd-yyyy 00:00:00:000}'as date),' 23:59:59:999') AND T.COMPLETED=1
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATE), L.Status", username,
                                    DateTime.Now.ToString(), DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 1)		//**TODAY FOLLOWUPS **history
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} (L.STATUS!=3 AND L.STATUS!=4) AND T.TASKDATE BETWEEN concat(cast('{1:MM-dd-yyyy 00:00:00:000}'as date),' 00:00:00:000') AND concat(cast('{2:MM-dd-yyyy 00:00:00:000}'as date),' 23:59:59:999') AND T.COMPLETED=0
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATE), L.Status", username,
                                        DateTime.Now.ToString(), DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 2)         //***NEW LEADS
                    {
                        q = @"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
								WHERE " + username + @" L.STATUS=0
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATE), L.Status";
                    }
                    if (cbSelector.SelectedIndex == 3)         //**OVERDUE
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} L.STATUS!=3 AND L.STATUS!=4 AND cast(T.taskdate as date)<'{1:MM-dd-yyyy 00:00:00:000}' and T.Completed=0
								group by l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME),CAST(L.LEADDATE AS DATE), L.Status", username,
                                    DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 4)         //**FOLLOWUP
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' /*and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) */and t.Completed=0 and t.LTaskID='3'",
                                    username, DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 5)         //**MEETINGS
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' /*and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) */and t.Completed=0 and t.LTaskID='6'",
                                    username, DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 6)         //**CALLS
                    {
                        q = string.Format(@"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE {0} l.status!='3' and l.status!='4' /*and cast(t.taskdate as date)>=cast('{1:MM-dd-yyyy 00:00:00:000}' as date) */and t.Completed=0 and t.LTaskID='1'",
                                    username, DateTime.Now.ToString());
                    }
                    if (cbSelector.SelectedIndex == 7)         //***LOW LEADS
                    {
                        q = @"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE " + username + @" l.status='3'";
                    }
                    if (cbSelector.SelectedIndex == 8)         //***CLOSED WON
                    {
                        q = @"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID  inner join tasks t on t.lead_id=l.lead_id
								WHERE " + username + @" l.status='4'";
                    }
                    if (cbSelector.SelectedIndex == 9)		//**ALL LEADS
                    {
                        q = @"SELECT DISTINCT @@ROWCOUNT,l.LEAD_ID
								FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID 
								WHERE " + username + " 1=1";
                    }
                }
                else
                    q = te1;

                // The lead count is r, the number of leads the list query returned.
                if (q != string.Empty)
                {
                    lblcount.Text = r.ToString();
                    // A fresh load (mode 0 or 2) shows page "0" when nothing matched. If the old
                    // total page label was "0" it shows "1", and otherwise it keeps the current
                    // page. Mode 1 keeps whatever page the user asked for.
                    lblCPage.Text = (mode == 0 || mode == 2) ? (r == 0 ? "0" : (lblPage.Text == "0" ? "1" : lblCPage.Text)) : lblCPage.Text;
                    // Total pages is the lead count divided by 100, rounded up. For example, 250
                    // leads give 2 whole pages plus a remainder, so "3"; 200 give "2"; 0 give "0".
                    lblPage.Text = (Convert.ToInt64(lblcount.Text) % 100) > 0 ? ((Convert.ToInt64(lblcount.Text) / 100) + 1).ToString() :
                    (Convert.ToInt64(lblcount.Text) / 100).ToString();
                    // Back is enabled only from page 2 onward. Next is enabled while the next page
                    // number does not exceed the total, so on page 3 of 3, 4 > 3 disables it.
                    btnBack.Enabled = (!(lblCPage.Text == "0" || lblCPage.Text == "1") ? true : false);
                    btnNext.Enabled = (Convert.ToInt32(lblCPage.Text) + 1 > Convert.ToInt32(lblPage.Text) ? false : true);
                }
                conn.Close();

                // After a filter change the focus goes back to the combo box. After a page move it
                // goes to the page box, so Enter can be pressed again.
                if (mode == 0 || mode == 2)
                {
                    cbSelector.Focus();
                }

                else
                {
                    lblCPage.Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }
            
            // Called directly so the page box's enabled state and reset rule follow the new total
            // pages even when the label's text did not change.
            lblPage_TextChanged(new object(), new EventArgs());
            
            // The suffix is added only after the page labels have been computed, because those
            // steps parse lblcount.Text as a number.
            lblcount.Text = lblcount.Text + " Leads in";
            // After a reload no lead is selected, so the detail panel and the task panel are
            // blanked.
            refreshpanel();
            flowLayoutPanel2.Controls.Clear();
        }

        /// <summary>
        /// Blanks and hides the lead detail controls and resets both panels to white, undoing what
        /// load_header and setVisible show.
        /// </summary>
        private void refreshpanel()
        {
            panel.BackColor = Color.White;
            lblPhone.Text = string.Empty;
            lblAssignedUser.Text = string.Empty;
            lblCustName.Text = string.Empty;
            lbLStatus.Text = string.Empty;
            pbltype.Visible = false;
            pnlStatus.BackColor = Color.White;
            lbCType.Text = string.Empty;
            btnHistory.Visible = false;
            btnEdit.Visible = false;
            btnTask.Visible = false;
            btnViewTask.Visible = false;

            btnProject.Visible = false;
        }

        /// <summary>
        /// Returns true only for DBNull.Value; a plain null gives false.
        /// </summary>
        internal bool checkdbnull(object v)
        {
            if (v == DBNull.Value)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps "0" to "100" and returns any other string unchanged. findnewleads reads its
        /// argument as the last row number of a page, so "0" comes back as the bound of page one.
        /// </summary>
        internal string getpagenumber(string v)
        {
            if (v == "0")
                v = "100";

            return v;
        }

        /// <summary>
        /// Finds up to 100 leads that have no tasks at all and adds a card for each one that is
        /// still status 0. pageno is the upper row bound, so "200" selects new-lead rows 100 to
        /// 200.
        /// </summary>
        internal void findnewleads(string pageno)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            // Unlike the list loader, this prefix has no table alias and no trailing "and",
            // because it makes up the whole WHERE clause of the query below.
            string username = mainform.user_id == mainform.cmain.admin_id ? " 1=1" : " user_id=@uid";

            string q = "SELECT TOP 1 LEAD_ID FROM LEADS WHERE " + username + " ORDER BY LEAD_ID DESC";
            SqlCommand maxcmd = new SqlCommand(q, conn);
            maxcmd.Parameters.AddWithValue("@uid", mainform.user_id);
            // The highest lead id visible to the user bounds the id scan below.
            long maxleadid = Convert.ToInt64(maxcmd.ExecuteScalar().ToString());

            int row = 0;
            int first = (Convert.ToInt32(pageno) - 100);
            SqlDataReader rdr;
            List<int> newleads = new List<int>();
            flowLayoutPanel2.Controls.Clear();
            // Walks every id from 1 to the maximum and runs one count query per id. Ids with no
            // tasks advance row, and those whose row falls in [first, pageno] are collected. Once
            // 100 are collected the remaining ids are skipped and row stops growing.
            for (int i = 1; i <= maxleadid; i++)
            {
                if (newleads.Count != 100)
                {
                    q = string.Format("select iif((select count(task_id) from tasks where lead_id='{0}')>0,1,0)", i);
                    if (Convert.ToInt16(new SqlCommand(q, conn).ExecuteScalar().ToString()) == 0)
                    {
                        if (row >= first && row <= Convert.ToInt32(pageno))
                            newleads.Add(i);

                        row++;
                    }
                }
            }

            for (int i = 0; i < newleads.Count; i++)
            {
                // Each collected id is loaded only if its status is none of 1 to 4, and row is
                // lowered for each card added, so an id that no longer matches adds nothing.
                if (row > 0)
                {
                    rdr = new SqlCommand(string.Format(@"SELECT distinct l.LEAD_ID,CONCAT(C.FIRSTNAME,' ',C.LASTNAME) 'Name',CAST(L.LEADDATE AS DATE) 'Date', L.Status 'Lead Status',l.leaddate
								  FROM LEADS L INNER JOIN CLIENTS C ON L.CLIENT_ID=C.CLIENT_ID
								  WHERE L.STATUS!='1' AND L.STATUS!='2' AND L.STATUS!='3' AND L.STATUS!='4' AND L.LEAD_ID='{0}'", newleads[i]), conn).ExecuteReader();

                    if (rdr.HasRows)
                    {
                        rdr.Read();
                        UCLeads.UCLeadTemplate lt = new UCLeads.UCLeadTemplate(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(),
                            Convert.ToInt32(rdr[3].ToString()), this);

                        flowLayoutPanel1.Controls.Add(lt);
                        row--;
                    }
                    rdr.Close();
                }
            }

            // The admin sees the count with a " + " suffix once a full 100 were found, and Next
            // stays enabled.
            if (mainform.user_id == mainform.cmain.admin_id)
            {
                lblcount.Text = newleads.Count == 0 ? "0" : newleads.Count.ToString();
                lblPage.Text = row % 100 > 0 ? (row / 100 + 1).ToString() : (row / 100).ToString();
                lblCPage.Text = mode == 0 ? "1" : (Convert.ToInt32(pageno) / 100).ToString();
                btnBack.Enabled = (!(lblCPage.Text == "0" || lblCPage.Text == "1") ? true : false);
                // This second assignment replaces the one above. The admin's total pages come from
                // the highest lead id in blocks of 1000, so 2500 gives "3".
                lblPage.Text = (Convert.ToInt64(maxleadid) % 1000) > 0 ? ((Convert.ToInt64(maxleadid) / 1000) + 1).ToString() :
                (Convert.ToInt64(maxleadid) / 1000).ToString();
                btnNext.Enabled = true;
                lblcount.Text = newleads.Count >= 100 ? lblcount.Text + " + " : lblcount.Text;
            }
            else
            {
                // For other users the collected count is at most 100, so total pages is "0" or
                // "1"; for example, 37 leads give 37 % 100 > 0, so "1".
                lblcount.Text = newleads.Count == 0 ? "0" : newleads.Count.ToString();
                lblPage.Text = newleads.Count % 100 > 0 ? (newleads.Count / 100 + 1).ToString() : (newleads.Count / 100).ToString();
                // In mode 0 the current page is "1", or "0" when nothing was found. Otherwise it
                // is pageno divided by 100, so "300" gives page "3".
                lblCPage.Text = mode == 0 ? (newleads.Count > 0 ? "1" : "0") : (Convert.ToInt32(pageno) / 100).ToString();
                btnBack.Enabled = (!(lblCPage.Text == "0" || lblCPage.Text == "1") ? true : false);
                btnNext.Enabled = (Convert.ToInt32(lblCPage.Text) + 1 > Convert.ToInt32(lblPage.Text) ? false : true);
            }
            conn.Close();
        }

        /// <summary>
        /// Key values 48 to 57 are the top-row digits and 96 to 105 the numeric keypad digits, as
        /// in Keys.D0 to D9 and Keys.NumPad0 to NumPad9.
        /// </summary>
        internal void lblCPage_KeyUp(object sender, KeyEventArgs e)
        {
            if (Convert.ToInt32(e.KeyValue.ToString()) >= 48 &&
                Convert.ToInt32(e.KeyValue.ToString()) <= 57 || Convert.ToInt32(e.KeyValue.ToString()) >= 96 &&
                Convert.ToInt32(e.KeyValue.ToString()) <= 105)
            {
                // An empty box or "0" becomes "1". The Int64 round trip then drops leading zeros,
                // so "007" becomes "7".
                lblCPage.Text = (lblCPage.Text == string.Empty || lblCPage.Text == "0") ? "1" : lblCPage.Text;
                lblCPage.Text = Convert.ToInt64(lblCPage.Text).ToString();
                if (lblCPage.Focus()) ;
            }
            else
            {
                // Any key that is not a digit is marked as suppressed.
                e.SuppressKeyPress = true;
            }
        }//keyboard

        /// <summary>
        /// Keeps the page box a positive whole number no larger than the total pages. Every
        /// assignment here that changes the text raises this handler again, so each pass has to
        /// leave valid text unchanged for the cycle to stop.
        /// </summary>
        internal void lblCPage_TextChanged(object sender, EventArgs e)
        {
            if (lblCPage.Text == string.Empty || lblCPage.Text == null)
            {}
            else
            {
                int q = 0;

                // A trailing non-digit is stripped one character per pass, so "12a" becomes "12".
                // A single non-digit character becomes "1".
                if (int.TryParse(lblCPage.Text[lblCPage.Text.Length > 0 ? lblCPage.Text.Length - 1 : lblCPage.Text.Length].ToString(), out q) == false)
                    lblCPage.Text = lblCPage.Text.Length > 1 ? lblCPage.Text.Remove(lblCPage.Text.Length - 1) : "1";
                else
                {
                    // Text that starts or ends with a non-digit, or is not a whole number, is
                    // replaced by "1".
                    long pg = 0;
                    lblCPage.Text = ((int.TryParse(lblCPage.Text[0].ToString(), out q)) &&
                    int.TryParse(lblCPage.Text[lblCPage.Text.Length > 0 ? lblCPage.Text.Length - 1 : lblCPage.Text.Length].ToString(), out q) &&
                    long.TryParse(lblCPage.Text, out pg)) ?
                    lblCPage.Text : "1";
                    // Leading zeros are dropped, so "05" becomes "5".
                    lblCPage.Text = Convert.ToInt64(lblCPage.Text).ToString();
                    // A page beyond the total resets to "1", or to "0" when the count label reads
                    // "0". For example, typing 9 with 3 pages gives "1".
                    if (Convert.ToInt64(lblCPage.Text) > Convert.ToInt64(lblPage.Text))
                    {
                        lblCPage.Text = lblcount.Text == "0" ? "0" : "1";
                        if (mode == 1)
                        {
                            // In mode 1 the End key is sent so the caret sits after the reset page
                            // number.
                            SendKeys.Send("{END}");
                        }
                    }
                    if (lblCPage.Focus());
                }
            }
                
        }

        /// <summary>
        /// A total of "0" locks the page box. Otherwise a fresh load (mode 0 or 2) resets the
        /// current page to "1", while a page move (mode 1) keeps the requested page.
        /// </summary>
        internal void lblPage_TextChanged(object sender, EventArgs e)
        {
            if (lblPage.Text == "0")
                lblCPage.Enabled = false;
            else
            {
                lblCPage.Enabled = true;
                lblCPage.Text = (mode == 0 || mode == 2) ? (lblPage.Text != "0" ? "1" : "0") : lblCPage.Text;
            }
        }

        /// <summary>
        /// Enter is the only path that loads a page typed by hand. An empty box becomes "1", or "0"
        /// when there are no pages, before the loader runs.
        /// </summary>
        internal void lblCPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (lblCPage.Text == string.Empty || lblCPage.Text == null)
                {
                    lblCPage.Text = (lblPage.Text != "0" ? "1" : "0");
                }

                // mode 1 makes the loader keep lblCPage and use it to compute the page window.
                mode = 1;
                cbSelector_SelectedIndexChanged(new object(), new EventArgs());
                lblCPage.Focus();
                // The End key moves the caret after the page number, since the reload moves focus
                // back to this box.
                SendKeys.Send("{END}");
            }
        }

        /// <summary>
        /// The admin can always change the status. Other users can change it only while the status
        /// bar is neither red nor green, which setStatusIndicator sets for statuses 3 and 4.
        /// </summary>
        internal void lbLStatus_Click(object sender, EventArgs e)
        {
            if (mainform.user_id == mainform.cmain.admin_id)
            {
                if (cls.IsDisposed)
                    cls = new ChangeLeadStatus(this);
                
                cls.Show();

                if (!cls.Focused)
                    cls.Focus();
            }
            else
            {
                if (pnlStatus.BackColor != Color.Red && pnlStatus.BackColor != Color.Green)
                {
                    if (cls.IsDisposed)
                        cls = new ChangeLeadStatus(this);

                    cls.Show();

                    if (!cls.Focused)
                        cls.Focus();
                }
                else
                    MessageBox.Show("YOU NEED ADMINISTRATIVE PERMISSION TO WORK ON THIS LEAD \n PLEASE CONTACT TO YOUR ADMINISTRATOR FOR FURTHUR DETAILS!", "ACCESS DENIED!",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Fills the detail panel for one lead: name and id, project button text, status, owner,
        /// client type, phone, temperature icon and status colour. It also stores lid, name,
        /// lead_type and the owner's id in uid.
        /// </summary>
        internal void load_header(string lid, string name)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            
            lblCustName.Text = name + " - (#" + lid + ")";
            this.name = name;
            this.lid = lid;
            SqlCommand pidcmd = new SqlCommand("SELECT PROJECT_ID FROM LEADS WHERE LEAD_ID=@lid", conn);
            pidcmd.Parameters.AddWithValue("@lid", lid);
            string pid = pidcmd.ExecuteScalar().ToString();
            SqlCommand namecmd = new SqlCommand("SELECT NAME FROM PROJECT WHERE ID=@pid", conn);
            namecmd.Parameters.AddWithValue("@pid", pid);
            // A project id of "0" leaves the button text empty; any other id shows that project's
            // NAME.
            btnProject.Text = pid != "0"? namecmd.ExecuteScalar().ToString() :"";
            SqlCommand headcmd = new SqlCommand(@"select top 1 lead_id,[status],details,leaddate,l.[type],concat(u.first_name,' ',u.last_name)'user', ls.LSNAME, l.user_id, LTypeName, c.[type] 'ctype', c.mobile
										from leads l inner join clients c
										on c.client_id=l.client_id inner join LStatus ls on ls.LSID=l.[status] inner join LType lt on lt.LTypeID=l.[type]
										inner join users u
										on u.user_id=l.user_id
										where lead_id=@lid", conn);
            headcmd.Parameters.AddWithValue("@lid", lid);
            SqlDataReader rdr = headcmd.ExecuteReader();
            // Only the first row is read. The query is TOP 1 and filters on the lead id, and the
            // inner joins to LStatus, LType and users mean the lead must have matching rows there
            // for any row to come back.
            rdr.Read();
            lbLStatus.Text = rdr["lsname"].ToString();            
            
            lblAssignedUser.Text = rdr["user"].ToString();

            lbCType.Text = rdr["ctype"].ToString().ToUpper();
            uid = rdr["user_id"].ToString();
            lead_type = rdr["LTypeName"].ToString();

            lblPhone.Text = rdr["mobile"].ToString();

            setTypeShape(Convert.ToInt32(rdr["type"].ToString()));

            // Must run before setVisible, because setVisible decides whether btnTask is enabled
            // from the colour this sets.
            setStatusIndicator(Convert.ToInt32(rdr["status"].ToString()));

            setVisible(true);
            rdr.Close();
            conn.Close();
        }

        /// <summary>
        /// btnTask is enabled only when the lead's status is neither 3 nor 4 and the logged-in
        /// user's name equals the assigned user text that load_header just set. So even the admin
        /// cannot add tasks to another user's lead from here.
        /// </summary>
        private void setVisible(bool val)
        {
            lblAssignedUser.Visible = val;
            lblCustName.Visible = val;
            lbLStatus.Visible = val;
            lbCType.Visible = val;
            btnTask.Visible = val;
            btnProject.Visible = val;
            if (((pnlStatus.BackColor != Color.Red) && (pnlStatus.BackColor != Color.Green)) && mainform.user_name == lblAssignedUser.Text)
                btnTask.Enabled = true;
            else
                btnTask.Enabled = false;
            btnViewTask.Visible = val;
            pbltype.Visible = val;
            lblPhone.Visible = val;
        }

        /// <summary>
        /// Types 1 to 5 map to the five temperature images. Any other value leaves the previous
        /// image in place.
        /// </summary>
        internal void setTypeShape(int i)
        {
            if (i == 1)
                pbltype.Image = CRM.Properties.Resources.verycold;

            if (i == 2)
                pbltype.Image = CRM.Properties.Resources.cold;

            if (i == 3)
                pbltype.Image = CRM.Properties.Resources.modrate;

            if (i == 4)
                pbltype.Image = CRM.Properties.Resources.hot;

            if (i == 5)
                pbltype.Image = CRM.Properties.Resources.veryhot;
        }

        /// <summary>
        /// The colour doubles as the status flag for other handlers: FloralWhite for 0, Yellow for
        /// 1, Blue for 2, Red for 3 and Green for 4. Any other status keeps the previous colour,
        /// which refreshpanel resets to white.
        /// </summary>
        private void setStatusIndicator(int status)
        {
            if (status == 0)
            {
                pnlStatus.BackColor = Color.FloralWhite;
            }
            if (status == 1)
            {
                pnlStatus.BackColor = Color.Yellow;
            }if (status == 2)
            {
                pnlStatus.BackColor = Color.Blue;
            }if (status == 3)
            {
                pnlStatus.BackColor = Color.Red;
            }if (status == 4)
            {
                pnlStatus.BackColor = Color.Green;
            }

        }

        internal void btnViewTask_Click(object sender, EventArgs e)
        {
            flowLayoutPanel2.Controls.Clear();
            loadcomments(lid, name);
        }

        /// <summary>
        /// Shows one comment card per completed task of the lead, oldest completion first. The
        /// third column reads like "4 day(s) ago on" followed by the task date, where 4 is the day
        /// difference between TaskDate and the server's current date.
        /// </summary>
        internal void loadcomments(string id, string name)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            SqlCommand cmd = new SqlCommand(@"select TITLE,t.description,concat(datediff(d,t.TaskDate,getdate()),' day(s) ago on ',TaskDate),com_message
									from tasks t inner join leads l
									on l.lead_id=t.lead_id
									where l.lead_id=@id and t.completed=1" +
                                    "	order by completedat --desc", conn);
            cmd.Parameters.AddWithValue("@id", id);
            SqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                UCLeads.UCComments c = new UCLeads.UCComments(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString());
                flowLayoutPanel2.Controls.Add(c);
            }
            conn.Close();
        }

        internal void btnViewActivities_Click(object sender, EventArgs e)
        {
            flowLayoutPanel2.Controls.Clear();
            loadactivity(lid);
        }

        /// <summary>
        /// The query is TOP 1 ordered by task_id descending, so at most one card appears: the open
        /// task with the highest id.
        /// </summary>
        internal void loadactivity(string lid)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            SqlCommand cmd = new SqlCommand(@"SELECT TOP 1 task_id, LTaskName, TaskDate, Completed, CompletedAt 
											FROM LTask lt inner join tasks t on lt.LTaskID=t.LTaskID
											WHERE lead_id=@lid AND t.completed=0"+
                                            @"	order by task_id desc", conn);
            cmd.Parameters.AddWithValue("@lid", lid);
            SqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                UCLeads.UCActivity a = new UCLeads.UCActivity(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString(), this);
                flowLayoutPanel2.Controls.Add(a);
            }
            conn.Close();
        }

        /// <summary>
        /// Status 0 (FloralWhite) opens LeadActivity in mode 0 and any other status in mode 2. lid
        /// is assigned every time because a reused dialog keeps the previous lead's id.
        /// </summary>
        internal void btnAct_Click(object sender, EventArgs e)
        {
            if (la.IsDisposed)
                la = new LeadActivity(lid, this);

            if (pnlStatus.BackColor == Color.FloralWhite)
                la.mode = 0;
            else
                la.mode = 2;

            la.lid = lid;
            la.Show();

            if (!la.Focused)
                la.Focus();
        }

        /// <summary>
        /// Same as btnAct_Click, except that a lead not in status 0 opens the dialog in mode 1.
        /// </summary>
        internal void btnTask_Click(object sender, EventArgs e)
        {
            if (la.IsDisposed)
                la = new LeadActivity(lid, this);

            if(pnlStatus.BackColor==Color.FloralWhite)
                la.mode = 0;
            else
                la.mode = 1;

            la.lid = lid;
            la.Show();

            if (!la.Focused)
                la.Focus();
        }

        internal void pbltype_Click(object sender, EventArgs e)
        {
            if (clt.IsDisposed)
                clt = new ChangeLeadType(this);
            clt.Show();
            if(!clt.Focused)
                clt.Focus();
        }

        /// <summary>
        /// Import is allowed for the admin and for the user id "23"; everyone else gets a message.
        /// </summary>
        internal void btnImport_Click(object sender, EventArgs e)
        {
            if (mainform.user_id == mainform.cmain.admin_id || mainform.user_id == "23")
            {
                if (bi.IsDisposed)
                    bi = new BulkImport(this);

                bi.Show();

                if (!bi.Focused)
                    bi.Focus();
            }
            else
            {
                MessageBox.Show("Access Denied");
            }
        }

        internal void btnTransfer_Click(object sender, EventArgs e)
        {
            if (mainform.user_id == mainform.cmain.admin_id || mainform.user_id == "23")
            {
                // lblCustName becomes visible only through setVisible after load_header, so a
                // visible name means a lead is selected.
                if (lblCustName.Visible)
                {    
                    if (lt.IsDisposed)
                        lt = new LeadTransfer(this);

                    lt.Show();

                    if (!lt.Focused)
                        lt.Focus();
                }
                else
                    MessageBox.Show("PLEASE SELECT ANY LEAD FIRST TO TRANSFER", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            else
            {
                MessageBox.Show("Access Denied");
            }
        }

        internal void btnNewLead_Click(object sender, EventArgs e)
        {
            if (nl.IsDisposed)
                nl = new UCLeads.New_Lead(this);

            nl.Show();

            if (!nl.Focused)
                nl.Focus();

        }

        /// <summary>
        /// Moves forward by raising the page number and then replaying an Enter key through
        /// lblCPage_KeyDown, which sets mode 1 and reloads. navcheck then updates the buttons for
        /// the page actually shown.
        /// </summary>
        internal void btnNext_Click(object sender, EventArgs e)
        {
            b = true;
            mode = 1;
            
            lblCPage.Text = (Convert.ToInt16(lblCPage.Text) + 1).ToString();
            lblCPage_KeyDown(new object(),new KeyEventArgs(Keys.Return));

            navcheck();
            b = false;
        }

        /// <summary>
        /// Back is enabled above page 1, and Next while the total pages exceed the current page.
        /// Both labels are parsed as Int16.
        /// </summary>
        internal void navcheck()
        {
            btnBack.Enabled = (lblCPage.Text != "0" && lblCPage.Text != "1") ? true : false;
            btnNext.Enabled = Convert.ToInt16(lblPage.Text) > Convert.ToInt16(lblCPage.Text) ? true : false;
        }

        /// <summary>
        /// Mirror of btnNext_Click. btnBack is enabled only above page 1, so the page normally does
        /// not drop below 1.
        /// </summary>
        internal void btnBack_Click(object sender, EventArgs e)
        {
            b = true;
            mode = 1;
            lblCPage.Text = (Convert.ToInt16(lblCPage.Text) - 1).ToString();
            lblCPage_KeyDown(new object(), new KeyEventArgs(Keys.Return));

            navcheck();
            b = false;
        }

        internal void btnEdit_Click(object sender, EventArgs e)
        {
            if (nd.IsDisposed)
                nd = new NewDetails(this);

            nd.Show();

            if (!nd.Focused)
                nd.Focus();
        }

        internal void btnSearch_Click(object sender, EventArgs e)
        {

            if (s.IsDisposed)
                s = new Search(this);

            s.Show();

            if (!s.Focused)
                s.Focus();
        }

        private void btnBStatus_Click(object sender, EventArgs e)
        {
            // Bulk status uses the same rule as the constructor's visibility test, and also admits
            // the user id "23".
            if (mainform.user_id == mainform.cmain.admin_id || mainform.user_id == "23" || Convert.ToInt32(mainform.rp) < 7)
            {
                if (bs == null || bs.IsDisposed)
                    bs = new BulkStatus(this);

                bs.Show();

                if (!bs.Focused)
                    bs.Focus();
            }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            // The project dialog is recreated only after it has been closed and disposed, so the
            // current lid is pushed into it on every open.
            if (mainform.user_name == lblAssignedUser.Text || mainform.user_id == "23")
            {
                if (p == null || p.IsDisposed)
                    p = new Projects(this,lid);
                p.lid = lid;

                p.Show();

                if (!p.Focused)
                    p.Focus();
            }
        }

        /// <summary>
        /// Holds designer components; Dispose below frees them together with the form.
        /// </summary>
        internal System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Component Designer generated code
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
        internal void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.btnBack = new Button();
            this.lblCPage = new TextBox();
            this.label2 = new Label();
            this.lblPage = new Label();
            this.btnNext = new Button();
            this.lblCustName = new Label();
            this.lblAssignedUser = new Label();
            this.lbCType = new Label();
            this.lbLStatus = new Label();
            this.pnlStatus = new Panel();
            this.lblPhone = new Label();
            this.btnEdit = new Button();
            this.btnSDetail = new Button();
            this.panel = new Panel();
            this.btnProject = new Button();
            this.btnHistory = new Button();
            this.pbltype = new PictureBox();
            this.btnTask = new Button();
            this.btnAct = new Button();
            this.btnViewActivities = new Button();
            this.btnViewTask = new Button();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnNewLead = new Button();
            this.lblcount = new Label();
            this.cbSelector = new ComboBox();
            this.label1 = new Label();
            this.btnSearch = new Button();
            this.btnBStatus = new Button();
            this.btnImport = new Button();
            this.btnTransfer = new Button();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbltype)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = Color.White;
            this.flowLayoutPanel1.Location = new Point(0, 74);
            this.flowLayoutPanel1.Margin = new Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(1);
            this.flowLayoutPanel1.Size = new Size(367, 763);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.BackColor = Color.White;
            this.flowLayoutPanel3.Controls.Add(this.btnBack);
            this.flowLayoutPanel3.Controls.Add(this.lblCPage);
            this.flowLayoutPanel3.Controls.Add(this.label2);
            this.flowLayoutPanel3.Controls.Add(this.lblPage);
            this.flowLayoutPanel3.Controls.Add(this.btnNext);
            this.flowLayoutPanel3.Location = new Point(0, 838);
            this.flowLayoutPanel3.Margin = new Padding(1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new Padding(1);
            this.flowLayoutPanel3.Size = new Size(367, 39);
            this.flowLayoutPanel3.TabIndex = 25;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.WhiteSmoke;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = Color.Black;
            this.btnBack.Location = new Point(5, 5);
            this.btnBack.Margin = new Padding(4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(47, 32);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "<";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // lblCPage
            // 
            this.lblCPage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCPage.Location = new Point(60, 5);
            this.lblCPage.Margin = new Padding(4);
            this.lblCPage.Name = "lblCPage";
            this.lblCPage.Size = new Size(97, 26);
            this.lblCPage.TabIndex = 9;
            this.lblCPage.Text = "0";
            this.lblCPage.TextChanged += new EventHandler(this.lblCPage_TextChanged);
            this.lblCPage.KeyDown += new KeyEventHandler(this.lblCPage_KeyDown);
            this.lblCPage.KeyUp += new KeyEventHandler(this.lblCPage_KeyUp);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(165, 1);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 32);
            this.label2.TabIndex = 11;
            this.label2.Text = "of ";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPage
            // 
            this.lblPage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPage.Location = new Point(205, 1);
            this.lblPage.Margin = new Padding(4, 0, 4, 0);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(68, 36);
            this.lblPage.TabIndex = 10;
            this.lblPage.Text = "0";
            this.lblPage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPage.TextChanged += new EventHandler(this.lblPage_TextChanged);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.WhiteSmoke;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = Color.Black;
            this.btnNext.Location = new Point(281, 5);
            this.btnNext.Margin = new Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(47, 32);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustName.Location = new Point(19, 50);
            this.lblCustName.Margin = new Padding(4, 0, 4, 0);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new Size(120, 25);
            this.lblCustName.TabIndex = 10;
            this.lblCustName.Text = "Description";
            this.lblCustName.Visible = false;
            // 
            // lblAssignedUser
            // 
            this.lblAssignedUser.AutoSize = true;
            this.lblAssignedUser.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAssignedUser.Location = new Point(79, 103);
            this.lblAssignedUser.Margin = new Padding(4, 0, 4, 0);
            this.lblAssignedUser.Name = "lblAssignedUser";
            this.lblAssignedUser.Size = new Size(102, 20);
            this.lblAssignedUser.TabIndex = 10;
            this.lblAssignedUser.Text = "Assigned To";
            this.lblAssignedUser.Visible = false;
            // 
            // lbCType
            // 
            this.lbCType.Location = new Point(527, 64);
            this.lbCType.Margin = new Padding(4, 0, 4, 0);
            this.lbCType.Name = "lbCType";
            this.lbCType.Size = new Size(89, 18);
            this.lbCType.TabIndex = 10;
            this.lbCType.Text = "Type";
            this.lbCType.TextAlign = ContentAlignment.MiddleCenter;
            this.lbCType.Visible = false;
            // 
            // lbLStatus
            // 
            this.lbLStatus.AutoSize = true;
            this.lbLStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbLStatus.Location = new Point(20, 17);
            this.lbLStatus.Margin = new Padding(4, 0, 4, 0);
            this.lbLStatus.Name = "lbLStatus";
            this.lbLStatus.Size = new Size(57, 20);
            this.lbLStatus.TabIndex = 10;
            this.lbLStatus.Text = "Status";
            this.lbLStatus.Visible = false;
            this.lbLStatus.Click += new EventHandler(this.lbLStatus_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Location = new Point(24, 41);
            this.pnlStatus.Margin = new Padding(4);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(107, 5);
            this.pnlStatus.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new Point(20, 75);
            this.lblPhone.Margin = new Padding(4, 0, 4, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(101, 18);
            this.lblPhone.TabIndex = 5;
            this.lblPhone.Text = "0000-0000000";
            this.lblPhone.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Location = new Point(200, 71);
            this.btnEdit.Margin = new Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(47, 33);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnSDetail
            // 
            this.btnSDetail.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSDetail.FlatStyle = FlatStyle.Flat;
            this.btnSDetail.Location = new Point(255, 71);
            this.btnSDetail.Margin = new Padding(4);
            this.btnSDetail.Name = "btnSDetail";
            this.btnSDetail.Size = new Size(47, 33);
            this.btnSDetail.TabIndex = 8;
            this.btnSDetail.UseVisualStyleBackColor = true;
            this.btnSDetail.Visible = false;
            // 
            // panel
            // 
            this.panel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel.BackColor = Color.White;
            this.panel.Controls.Add(this.btnProject);
            this.panel.Controls.Add(this.btnSDetail);
            this.panel.Controls.Add(this.btnEdit);
            this.panel.Controls.Add(this.btnHistory);
            this.panel.Controls.Add(this.lblPhone);
            this.panel.Controls.Add(this.pnlStatus);
            this.panel.Controls.Add(this.pbltype);
            this.panel.Controls.Add(this.lbLStatus);
            this.panel.Controls.Add(this.lbCType);
            this.panel.Controls.Add(this.lblAssignedUser);
            this.panel.Controls.Add(this.lblCustName);
            this.panel.Location = new Point(372, 74);
            this.panel.Margin = new Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new Size(620, 142);
            this.panel.TabIndex = 20;
            // 
            // btnProject
            // 
            this.btnProject.FlatAppearance.BorderColor = Color.White;
            this.btnProject.FlatAppearance.BorderSize = 0;
            this.btnProject.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnProject.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnProject.FlatStyle = FlatStyle.Popup;
            this.btnProject.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnProject.Location = new Point(440, 96);
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new Size(156, 37);
            this.btnProject.TabIndex = 29;
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.Click += new EventHandler(this.btnProject_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.BackgroundImage = CRM.Properties.Resources.history;
            this.btnHistory.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHistory.FlatStyle = FlatStyle.Flat;
            this.btnHistory.Location = new Point(24, 97);
            this.btnHistory.Margin = new Padding(4);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new Size(47, 33);
            this.btnHistory.TabIndex = 6;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Visible = false;
            // 
            // pbltype
            // 
            this.pbltype.Image = CRM.Properties.Resources.modrate;
            this.pbltype.Location = new Point(549, 17);
            this.pbltype.Margin = new Padding(4);
            this.pbltype.Name = "pbltype";
            this.pbltype.Size = new Size(47, 43);
            this.pbltype.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbltype.TabIndex = 3;
            this.pbltype.TabStop = false;
            this.pbltype.Visible = false;
            this.pbltype.Click += new EventHandler(this.pbltype_Click);
            // 
            // btnTask
            // 
            this.btnTask.BackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnTask.FlatStyle = FlatStyle.Flat;
            this.btnTask.Font = new Font("Lucida Sans Unicode", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTask.ForeColor = Color.White;
            this.btnTask.Location = new Point(384, 220);
            this.btnTask.Margin = new Padding(4);
            this.btnTask.Name = "btnTask";
            this.btnTask.Size = new Size(59, 32);
            this.btnTask.TabIndex = 19;
            this.btnTask.Text = "+";
            this.btnTask.UseVisualStyleBackColor = false;
            this.btnTask.Visible = false;
            this.btnTask.Click += new EventHandler(this.btnTask_Click);
            // 
            // btnAct
            // 
            this.btnAct.BackColor = Color.DarkKhaki;
            this.btnAct.FlatStyle = FlatStyle.Flat;
            this.btnAct.Font = new Font("Lucida Sans Unicode", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAct.ForeColor = Color.White;
            this.btnAct.Location = new Point(703, 220);
            this.btnAct.Margin = new Padding(4);
            this.btnAct.Name = "btnAct";
            this.btnAct.Size = new Size(47, 32);
            this.btnAct.TabIndex = 21;
            this.btnAct.Text = "+";
            this.btnAct.UseVisualStyleBackColor = false;
            this.btnAct.Visible = false;
            this.btnAct.Click += new EventHandler(this.btnAct_Click);
            // 
            // btnViewActivities
            // 
            this.btnViewActivities.BackColor = Color.DarkKhaki;
            this.btnViewActivities.FlatStyle = FlatStyle.Flat;
            this.btnViewActivities.Font = new Font("Lucida Sans Unicode", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnViewActivities.ForeColor = Color.White;
            this.btnViewActivities.Location = new Point(757, 220);
            this.btnViewActivities.Margin = new Padding(4);
            this.btnViewActivities.Name = "btnViewActivities";
            this.btnViewActivities.Size = new Size(235, 32);
            this.btnViewActivities.TabIndex = 23;
            this.btnViewActivities.Text = "What's Next?";
            this.btnViewActivities.UseVisualStyleBackColor = false;
            this.btnViewActivities.Visible = false;
            this.btnViewActivities.Click += new EventHandler(this.btnViewActivities_Click);
            // 
            // btnViewTask
            // 
            this.btnViewTask.BackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnViewTask.FlatStyle = FlatStyle.Flat;
            this.btnViewTask.Font = new Font("Lucida Sans Unicode", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnViewTask.ForeColor = Color.White;
            this.btnViewTask.Location = new Point(455, 220);
            this.btnViewTask.Margin = new Padding(4);
            this.btnViewTask.Name = "btnViewTask";
            this.btnViewTask.Size = new Size(235, 32);
            this.btnViewTask.TabIndex = 24;
            this.btnViewTask.Text = "Tasks";
            this.btnViewTask.UseVisualStyleBackColor = false;
            this.btnViewTask.Visible = false;
            this.btnViewTask.Click += new EventHandler(this.btnViewTask_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.BackColor = Color.White;
            this.flowLayoutPanel2.Location = new Point(372, 258);
            this.flowLayoutPanel2.Margin = new Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(620, 619);
            this.flowLayoutPanel2.TabIndex = 22;
            // 
            // btnNewLead
            // 
            this.btnNewLead.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnNewLead.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(191)))), ((int)(((byte)(95)))));
            this.btnNewLead.FlatAppearance.BorderSize = 0;
            this.btnNewLead.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnNewLead.FlatStyle = FlatStyle.Flat;
            this.btnNewLead.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLead.ForeColor = Color.Transparent;
            this.btnNewLead.Location = new Point(867, 4);
            this.btnNewLead.Margin = new Padding(4);
            this.btnNewLead.Name = "btnNewLead";
            this.btnNewLead.Size = new Size(125, 34);
            this.btnNewLead.TabIndex = 13;
            this.btnNewLead.Text = "+ New Lead";
            this.btnNewLead.UseVisualStyleBackColor = false;
            this.btnNewLead.Click += new EventHandler(this.btnNewLead_Click);
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblcount.Location = new Point(16, 18);
            this.lblcount.Margin = new Padding(4, 0, 4, 0);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new Size(19, 23);
            this.lblcount.TabIndex = 16;
            this.lblcount.Text = "0";
            // 
            // cbSelector
            // 
            this.cbSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSelector.FlatStyle = FlatStyle.Popup;
            this.cbSelector.FormattingEnabled = true;
            this.cbSelector.Items.AddRange(new object[] {
            "Done Today",
            "Today",
            "New",
            "Overdue",
            "Follow Ups",
            "Upcoming Meetings",
            "Meetings Done",
            "Closed Lost",
            "Closed Won",
            "All"});
            this.cbSelector.Location = new Point(91, 43);
            this.cbSelector.Margin = new Padding(4);
            this.cbSelector.Name = "cbSelector";
            this.cbSelector.Size = new Size(237, 24);
            this.cbSelector.TabIndex = 1;
            this.cbSelector.SelectedIndexChanged += new EventHandler(this.cbSelector_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(13, 49);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "Select";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSearch.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(191)))), ((int)(((byte)(95)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = Color.Transparent;
            this.btnSearch.Location = new Point(867, 41);
            this.btnSearch.Margin = new Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(125, 34);
            this.btnSearch.TabIndex = 27;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnBStatus
            // 
            this.btnBStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnBStatus.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(191)))), ((int)(((byte)(95)))));
            this.btnBStatus.BackgroundImage = CRM.Properties.Resources.status_icon_4;
            this.btnBStatus.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnBStatus.FlatAppearance.BorderSize = 0;
            this.btnBStatus.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBStatus.FlatStyle = FlatStyle.Flat;
            this.btnBStatus.Location = new Point(758, 6);
            this.btnBStatus.Margin = new Padding(4);
            this.btnBStatus.Name = "btnBStatus";
            this.btnBStatus.Size = new Size(47, 31);
            this.btnBStatus.TabIndex = 28;
            this.btnBStatus.UseVisualStyleBackColor = false;
            this.btnBStatus.Visible = false;
            this.btnBStatus.Click += new EventHandler(this.btnBStatus_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnImport.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(191)))), ((int)(((byte)(95)))));
            this.btnImport.BackgroundImage = CRM.Properties.Resources.importico;
            this.btnImport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.Location = new Point(812, 6);
            this.btnImport.Margin = new Padding(4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(47, 31);
            this.btnImport.TabIndex = 17;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Visible = false;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnTransfer.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(191)))), ((int)(((byte)(95)))));
            this.btnTransfer.BackgroundImage = CRM.Properties.Resources.transfer;
            this.btnTransfer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTransfer.FlatAppearance.BorderSize = 0;
            this.btnTransfer.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTransfer.FlatStyle = FlatStyle.Flat;
            this.btnTransfer.Location = new Point(812, 6);
            this.btnTransfer.Margin = new Padding(4);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new Size(47, 31);
            this.btnTransfer.TabIndex = 15;
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Visible = false;
            this.btnTransfer.Click += new EventHandler(this.btnTransfer_Click);
            // 
            // Leads
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(999, 880);
            this.Controls.Add(this.btnBStatus);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnViewTask);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.cbSelector);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnViewActivities);
            this.Controls.Add(this.btnAct);
            this.Controls.Add(this.btnTask);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnNewLead);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.Name = "Leads";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Leads";
            this.WindowState = FormWindowState.Maximized;
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbltype)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    /// <summary>
    /// Designer-created controls. lblCPage is the editable current-page box, lblPage shows the
    /// total pages, flowLayoutPanel1 holds the lead cards and flowLayoutPanel2 holds the task and
    /// activity cards.
    /// </summary>
    internal FlowLayoutPanel flowLayoutPanel1;
    internal FlowLayoutPanel flowLayoutPanel3;
    internal Button btnBack;
    internal TextBox lblCPage;
    internal Label label2;
    internal Label lblPage;
    internal Button btnNext;
    internal Button btnNewLead;
    internal Button btnTransfer;
    internal Button btnImport;
    internal Label lblcount;
    internal Label lblCustName;
    internal Label lblAssignedUser;
    internal Label lbCType;
    internal Label lbLStatus;
    internal PictureBox pbltype;
    internal Panel pnlStatus;
    internal Label lblPhone;
    internal Button btnHistory;
    internal Button btnEdit;
    internal Button btnSDetail;
    internal Panel panel;
    internal Button btnTask;
    internal Button btnAct;
    internal Button btnViewActivities;
    internal Button btnViewTask;
    internal FlowLayoutPanel flowLayoutPanel2;
    internal ComboBox cbSelector;
    internal Label label1;
    internal Button btnSearch;
    internal Button btnBStatus;
    #endregion
        /// <summary>
        /// Shows the lead's project name; load_header sets its text and btnProject_Click opens the
        /// project dialog.
        /// </summary>
        internal Button btnProject;
}
}
