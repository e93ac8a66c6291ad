/*
 * Shows a DataTable in a read-only grid with a live filter box and hands back the rows the user
 * confirms. Typing in the box rewrites the table's DefaultView.RowFilter as a LIKE over every
 * column, and data binding hides key-like columns. OK or a double-click collects the selected rows
 * into Chosen. Pick runs the form modally and returns Chosen, or an empty list when the dialog is
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DAL
{
    /// <summary>
    /// The pick dialog of the lookups and selection lists: the rows of a table, a filter over
    /// every column, OK takes the selected rows (Chosen).
    /// </summary>
    public partial class FrmSelect : Form
    {
        public DataGridView grdMain = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 25 };
        public TextBox txtFilter = new TextBox { Dock = DockStyle.Fill };
        public Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Right }, cmdCancel = new Button { Text = "取消", Dock = DockStyle.Right };
        /// <summary>
        /// Only OK fills this list and Cancel empties it, so after a cancelled dialog it is empty.
        /// </summary>
        public List<DataRow> Chosen = new List<DataRow>();
        readonly DataTable table;

        public FrmSelect(string sCaption, DataTable oTable, bool bMulti)
        {
            table = oTable;
            Text = sCaption;
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            grdMain.MultiSelect = bMulti;
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(txtFilter);
            top.Controls.Add(new Label { Text = "过滤", Dock = DockStyle.Left, Width = 40, TextAlign = ContentAlignment.MiddleCenter });
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(cmdOK);
            bar.Controls.Add(cmdCancel);
            Controls.Add(grdMain);
            Controls.Add(top);
            Controls.Add(bar);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            // The grid is bound to the caller's own DefaultView, so a filter typed here stays on
            // that table after the dialog closes.
            grdMain.DataSource = oTable.DefaultView;
            txtFilter.TextChanged += (s, e) =>
            {
                // Quotes are doubled and bracket, % and * characters removed, since they would end
                // the literal or act as wildcards; O'Neil becomes O''Neil.
                string f = txtFilter.Text.Replace("'", "''").Replace("[", "").Replace("]", "").Replace("%", "").Replace("*", "");
                // Each column is converted to text and tested with LIKE, and the tests are joined
                // with or; an empty box clears the filter.
                oTable.DefaultView.RowFilter = f == "" ? "" : string.Join(" or ", oTable.Columns.Cast<DataColumn>().Select(c => "Convert([" + c.ColumnName + "], 'System.String') like '%" + f + "%'"));
            };
            grdMain.DataBindingComplete += (s, e) =>
            {
                // Hides every column whose name ends in ID, such as HItemID, and also hmainid and
                // hsubid, ignoring case.
                foreach (DataGridViewColumn c in grdMain.Columns)
                    c.Visible = !(c.Name.EndsWith("ID", StringComparison.OrdinalIgnoreCase) || c.Name.Equals("hmainid", StringComparison.OrdinalIgnoreCase) || c.Name.Equals("hsubid", StringComparison.OrdinalIgnoreCase));
            };
            grdMain.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) cmdOK.PerformClick(); };
            cmdOK.Click += (s, e) =>
            {
                // The current row is added to the selection, duplicates are dropped and rows are
                // sorted by grid position, so picking row 4 and then row 1 yields rows 1 and 4.
                Chosen = grdMain.SelectedRows.Cast<DataGridViewRow>().Concat(grdMain.CurrentRow == null ? new DataGridViewRow[0] : new[] { grdMain.CurrentRow })
                    .Distinct().OrderBy(r => r.Index).Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
                // With nothing chosen, the dialog stays open.
                if (Chosen.Count == 0) return;
                DialogResult = DialogResult.OK;
            };
            cmdCancel.Click += (s, e) => { Chosen.Clear(); DialogResult = DialogResult.Cancel; };
        }

        /// <summary>Shows the rows and returns the ones chosen (none when cancelled).</summary>
        public static List<DataRow> Pick(string sCaption, DataTable oTable, bool bMulti)
        {
            using (var frm = new FrmSelect(sCaption, oTable, bMulti))
                return frm.ShowDialog() == DialogResult.OK ? frm.Chosen : new List<DataRow>();
        }
    }
}
