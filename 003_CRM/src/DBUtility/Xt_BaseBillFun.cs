using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// Grid set-up and layout saving, row handling, the edit rule of a cell and the state rules
    /// of the bill toolbar, shared by all bill and list forms. Column layouts are kept per form in
    /// AppPath/Grid/&lt;form&gt;.grid (one "width,visible" line per column).
    /// </summary>
    public static partial class Xt_BaseBillFun
    {
        static readonly ConditionalWeakTable<DataGridView, string> GridForm = new ConditionalWeakTable<DataGridView, string>();

        static string LayoutFile(string sFormName) => Path.Combine(Pub_Class.ClsPub.AppPath, "Grid", sFormName + ".grid");

        public static void SetSumGrid(ClsGridViewSum oSumGrid) => oSumGrid.SetGridsum();

        public static void SaveGrid(DataGridView oGrd, string sFormName)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LayoutFile(sFormName)));
                File.WriteAllLines(LayoutFile(sFormName), oGrd.Columns.Cast<DataGridViewColumn>().Select(c => c.Width + "," + c.Visible));
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        static void LoadGrid(DataGridView oGrd, string sFormName)
        {
            string file = LayoutFile(sFormName);
            if (!File.Exists(file)) return;
            string[] lines = File.ReadAllLines(file);
            if (lines.Length != oGrd.ColumnCount) return;
            for (int i = 0; i < lines.Length; i++)
            {
                string[] p = lines[i].Split(',');
                oGrd.Columns[i].Width = Math.Max(5, Pub_Class.ClsPub.isInt(p[0]));
                if (!Pub_Class.ClsPub.isBool(p[1])) oGrd.Columns[i].Visible = false;
            }
        }

        public static void DefaultGridView(DataGridView oGrd, string sFormName)
        {
            if (File.Exists(LayoutFile(sFormName))) File.Delete(LayoutFile(sFormName));
            foreach (DataGridViewColumn c in oGrd.Columns) c.Width = 100;
        }

        /// <summary>First half of a bill grid's set-up: drops the rows, leaves five empty lines to type into (the forms
        /// read them, e.g. row 1, and skip them through IsNullRow), leaves the grid editable (the forms' CellBeginEdit locks
        /// cells outside EditCols and in browse state) and sets the common look.</summary>
        public static void initGridFst(DataGridView oGrd, string sFormName)
        {
            GridForm.Remove(oGrd);
            GridForm.Add(oGrd, sFormName);
            oGrd.Rows.Clear();
            oGrd.ReadOnly = false;
            oGrd.AllowUserToAddRows = false;
            oGrd.AllowUserToDeleteRows = false;
            oGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            oGrd.RowHeadersWidth = 25;
            foreach (DataGridViewColumn c in oGrd.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.Width = 100;
            }
            oGrd.Rows.Add(5);
        }

        /// <summary>Second half: the editable columns and the summed columns (comma lists of indexes), then the saved layout.</summary>
        public static void initGridLast(string sEditCols, string sSumCols, ClsGridViewSum oSumGrid)
        {
            oSumGrid.EditCols = Indexes(sEditCols);
            oSumGrid.SumCols = Indexes(sSumCols);
            DataGridView g = oSumGrid.ogrdMain;
            if (g == null) return;
            if (GridForm.TryGetValue(g, out string form)) LoadGrid(g, form);
            oSumGrid.SetGridsum();
        }

        static List<int> Indexes(string s) => (s ?? "").Split(',').Where(x => x.Trim() != "").Select(x => Pub_Class.ClsPub.isInt(x)).ToList();

        public static void AddRow(ClsGridViewSum oSumGrid) => oSumGrid.Sub_AddRow();

        public static void DelRow(ClsGridViewSum oSumGrid) => oSumGrid.Sub_DelRow();

        /// <summary>True when the cell may NOT be edited: the bill is not being edited or the column is not editable.</summary>
        public static bool AllowEdit(bool grdStatus, ClsGridViewSum oSumGrid, int iCol) => !grdStatus || !oSumGrid.EditCols.Contains(iCol);

        /// <summary>A row whose key column is empty (or 0) is an empty row.</summary>
        public static bool IsNullRow(int iRow, int iCol, DataGridView oGrd)
        {
            string v = Pub_Class.ClsPub.isStr(oGrd.Rows[iRow].Cells[iCol].Value);
            return v == "" || v == "0";
        }

        public static void Sub_ClearBill(Control oBox)
        {
            foreach (Control c in oBox.Controls)
            {
                switch (c)
                {
                    case TextBox t: t.Text = ""; t.Tag = "0"; break;
                    case ComboBox b: b.SelectedIndex = -1; b.Text = ""; break;
                    case DateTimePicker d: d.Value = DateTime.Today; break;
                    case CheckBox k: k.Checked = false; break;
                }
                if (c.HasChildren) Sub_ClearBill(c);
            }
        }

        /// <summary>The accounting year and period of a bill date.</summary>
        public static bool Fun_AllowYearPeriod(DateTime dDate, ref int iYear, ref int iPeriod, ref string sErr)
        {
            iYear = dDate.Year;
            iPeriod = dDate.Month;
            return true;
        }

        static bool Rule(bool ok, string refused, ref string sErr)
        {
            if (!ok) sErr = refused;
            return ok;
        }

        static bool Checked(ClsXt_BaseBill b) => b.omodel.HChecker.Trim() != "";
        static bool Closed(ClsXt_BaseBill b) => b.omodel.HCloseMan.Trim() != "";
        static bool Voided(ClsXt_BaseBill b) => b.omodel.HDeleteMan.Trim() != "";

        public static bool Fun_AllowEditBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(!Checked(oBill) && !Voided(oBill), "单据已审核或已作废，不允许修改！", ref sErr);
        public static bool Fun_AllowDeleteBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(!Checked(oBill), "单据已审核，不允许删除！", ref sErr);
        public static bool Fun_AllowCheckBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(!Checked(oBill) && !Voided(oBill), "单据已审核或已作废，不允许审核！", ref sErr);
        public static bool Fun_AllowAbandonCheckBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(Checked(oBill) && !Closed(oBill), "单据未审核或已关闭，不允许反审核！", ref sErr);
        public static bool Fun_AllowCloseBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(Checked(oBill) && !Closed(oBill), "单据未审核或已关闭，不允许关闭！", ref sErr);
        public static bool Fun_AllowCancelBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(Closed(oBill), "单据未关闭，不允许恢复！", ref sErr);
        public static bool Fun_AllowCancelltionBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(!Voided(oBill) && !Checked(oBill), "单据已审核或已作废，不允许作废！", ref sErr);
        public static bool Fun_AllowAbandonCancelltionBill(ClsXt_BaseBill oBill, ref string sErr) => Rule(Voided(oBill), "单据未作废，不允许恢复！", ref sErr);

        public static void initGridList(DataGridView oGrd, string sFormName)
        {
            GridForm.Remove(oGrd);
            GridForm.Add(oGrd, sFormName);
            oGrd.ReadOnly = true;
            oGrd.AllowUserToAddRows = false;
            oGrd.AllowUserToDeleteRows = false;
            oGrd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            oGrd.RowHeadersWidth = 25;
        }

        /// <summary>
        /// Lays a list grid out after its query: internal columns (names without a CJK
        /// character) hidden, the saved layout, then iFrozenCol visible columns frozen.
        /// </summary>
        public static void DisplayGrid(DataGridView oGrd, string sFormName, string sHComplete, int iFrozenCol)
        {
            foreach (DataGridViewColumn c in oGrd.Columns)
                c.Visible = c.HeaderText.Any(ch => ch >= 0x4E00 && ch <= 0x9FFF);
            LoadGrid(oGrd, sFormName);
            int n = 0;
            foreach (DataGridViewColumn c in oGrd.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                if (c.Visible && n < iFrozenCol) { c.Frozen = true; n++; }
        }

        public static void CancelFrozenCol(DataGridView oGrd)
        {
            foreach (DataGridViewColumn c in oGrd.Columns) c.Frozen = false;
        }

        public static int Fun_GetCol(string sCol, DataGridView oGrd)
        {
            foreach (DataGridViewColumn c in oGrd.Columns)
                if (string.Equals(c.Name, sCol, StringComparison.OrdinalIgnoreCase) || string.Equals(c.HeaderText, sCol, StringComparison.OrdinalIgnoreCase))
                    return c.Index;
            return -1;
        }

        /// <summary>Shades the lines of every other bill and counts the bills (distinct main ids).</summary>
        public static void GraphLine(DataGridView oGrd, int iMainCol, int iSubCol, string sHComplete, ref long lCount)
        {
            lCount = 0;
            object last = null;
            bool shade = false;
            foreach (DataGridViewRow r in oGrd.Rows)
            {
                object id = iMainCol >= 0 ? r.Cells[iMainCol].Value : r.Index;
                if (last == null || !Equals(id, last)) { lCount++; shade = !shade; last = id; }
                r.DefaultCellStyle.BackColor = shade ? Color.White : Color.FromArgb(235, 242, 250);
            }
        }

        public static void GraphicsGrid(DataGridView oGrd)
        {
            oGrd.GridColor = Color.Silver;
            oGrd.DefaultCellStyle.SelectionBackColor = Color.FromArgb(49, 106, 197);
        }

        /// <summary>Where a rights filter would narrow a list; no data-scope rights are kept, so the condition stays as it is.</summary>
        public static void Sub_SQLWhere(ref string sWhere)
        {
            sWhere = sWhere ?? "";
        }

        /// <summary>Next K3 bill number of a bill type (procedure HX_GetICBillNo of the K3 database).</summary>
        public static string get_MaxBillNo_K3(string sBillType, SQLHelper.ClsCNK3 oCn)
        {
            var ds = oCn.Query("exec HX_GetICBillNo 1, @p0", sBillType);
            return ds == null || ds.Tables[0].Rows.Count == 0 ? "" : Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0][0]);
        }
    }
}
