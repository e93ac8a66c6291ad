/*
 * Builds the select statement that list forms run, from the choices in a dialog whose controls are
 * public so callers can preset them. The constructor lays out and wires the controls. FillFields
 * reads the column names of ViewName into cmbField, both on Load and again at the start of
 * BuildSql. BuildSql uses that column list to decide which date and status conditions it can add.
 * ViewName must be set before the dialog loads or OK is pressed, or no conditions that depend on
 * the view's columns are added.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// The list forms' query dialog: date range (column 日期), bill number (单据号), one free
    /// condition on any column of the view, and the completion state (审核人 / 关闭人). OK sets
    /// Tag "OK" and SqlStr to "select * from &lt;view&gt; where 1=1 and …", to which the list adds
    /// its own conditions and order.
    /// </summary>
    public partial class frmBillQueryCondition_New : Form
    {
        public string ModName = "";
        public string ViewName = "";
        public string SqlStr = "";
        public ComboBox cmbHComplete = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtFrozenCol = new TextBox { Text = "0" };
        public CheckBox chkDate = new CheckBox { Text = "日期", Checked = false };
        public DateTimePicker dtpBegin = new DateTimePicker(), dtpEnd = new DateTimePicker();
        public TextBox txtBillNo = new TextBox();
        public ComboBox cmbField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cmbOper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtValue = new TextBox();
        public Button cmdOK = new Button { Text = "确定" }, cmdCancel = new Button { Text = "取消" }, cmdRestore = new Button { Text = "恢复" };

        public frmBillQueryCondition_New()
        {
            Text = "过滤条件";
            ClientSize = new Size(460, 230);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            cmbHComplete.Items.AddRange(new object[] { "全部", "未审核", "已审核", "已关闭" });
            cmbHComplete.SelectedIndex = 0;
            cmbOper.Items.AddRange(new object[] { "包含", "=", ">", "<", ">=", "<=", "<>" });
            cmbOper.SelectedIndex = 0;
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            int y = 12;
            // Each call puts a caption at x 12 and its controls from x 90, check boxes 60 wide and
            // others 110, with an 8 gap, then moves down 32; e.g. the third row puts cmbField at
            // 90, cmbOper at 208 and txtValue at 326, all at y 76.
            void Row(string caption, params Control[] cs)
            {
                Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
                int x = 90;
                foreach (Control c in cs) { c.Location = new Point(x, y); c.Width = c is CheckBox ? 60 : 110; x += c.Width + 8; Controls.Add(c); }
                y += 32;
            }
            Row("", chkDate, dtpBegin, dtpEnd);
            Row("单据号", txtBillNo);
            Row("条件", cmbField, cmbOper, txtValue);
            Row("完成状态", cmbHComplete);
            Row("冻结列数", txtFrozenCol);
            Row("", cmdOK, cmdCancel, cmdRestore);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            cmdOK.Click += (s, e) => { SqlStr = BuildSql(); Tag = "OK"; DialogResult = DialogResult.OK; };
            cmdCancel.Click += (s, e) => { Tag = ""; DialogResult = DialogResult.Cancel; };
            // Restore clears only the date check, bill number, value text and status; the chosen
            // field, operator, dates and frozen count stay as they are.
            cmdRestore.Click += (s, e) => { chkDate.Checked = false; txtBillNo.Text = ""; txtValue.Text = ""; cmbHComplete.SelectedIndex = 0; };
            Load += (s, e) => FillFields();
        }

        void FillFields()
        {
            // Once the field list is filled it is not queried again, so the Load call and
            // BuildSql's call cost one query; the where 1=0 query returns the view's columns with
            // no rows.
            if (cmbField.Items.Count > 0 || ViewName == "") return;
            DataSet ds = new SQLHelper.ClsCN().Query("select * from " + ViewName + " where 1=0");
            if (ds == null) return;
            cmbField.Items.AddRange(ds.Tables[0].Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
        }

        /// <summary>
        /// Quotes a value as a SQL string literal by doubling inner quotes, e.g. O'Neil becomes
        /// 'O''Neil'; null gives ''.
        /// </summary>
        static string Lit(string s) => "'" + (s ?? "").Replace("'", "''") + "'";

        public string BuildSql()
        {
            FillFields();
            bool Has(string col) => cmbField.Items.Contains(col);
            string sql = "select * from " + ViewName + " where 1=1";
            // The end bound is the day after dtpEnd with <, so the whole end day is included
            // whatever its time; without a 日期 column the date filter is dropped.
            if (chkDate.Checked && Has("日期"))
                sql += " and 日期>=" + Lit(dtpBegin.Value.ToString("yyyy-MM-dd")) + " and 日期<" + Lit(dtpEnd.Value.Date.AddDays(1).ToString("yyyy-MM-dd"));
            if (txtBillNo.Text.Trim() != "")
                sql += " and 单据号 like " + Lit("%" + txtBillNo.Text.Trim() + "%");
            // 包含 wraps the value in % for like; any other operator goes between the bracketed
            // column and the quoted value, e.g. 数量, > and 5 give " and [数量]>'5'".
            if (cmbField.Text != "" && txtValue.Text.Trim() != "")
                sql += cmbOper.Text == "包含" ? " and [" + cmbField.Text + "] like " + Lit("%" + txtValue.Text.Trim() + "%")
                    : " and [" + cmbField.Text + "]" + cmbOper.Text + Lit(txtValue.Text.Trim());
            if (cmbHComplete.Text == "未审核" && Has("审核人")) sql += " and isnull(审核人,'')=''";
            // 已审核 also requires no 关闭人 when the view has that column, so closed bills show only
            // under 已关闭; 全部 adds no condition.
            if (cmbHComplete.Text == "已审核" && Has("审核人")) sql += " and isnull(审核人,'')<>''" + (Has("关闭人") ? " and isnull(关闭人,'')=''" : "");
            if (cmbHComplete.Text == "已关闭" && Has("关闭人")) sql += " and isnull(关闭人,'')<>''";
            return sql;
        }
    }
}
