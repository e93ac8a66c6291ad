/*
 * Keeps a one-row sums grid in step with a main DataGridView. SetGridsum copies the main grid's
 * column count, widths, visibility and row-header layout onto the sums grid, makes sure the sums
 * grid has one row, then calls Total. In ClsGridViewSum, Total numbers the rows in the sequence
 * column NoCol and writes the sum of each column listed by index in SumCols; Sub_AddRow and
 * Sub_DelRow change the rows and then total again. ClsGridListSum picks its summed columns by
 * header text from TotalCols instead, and both read cell values through ClsPub.isDoule, so a blank
 * or non-numeric cell counts as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pub_Class
{
    public partial class Cell
    {
        /// <summary>
        /// Row and column index of the main grid's current cell, as LeaveCell last recorded them;
        /// both start at 0.
        /// </summary>
        public int Row;
        public int Col;
    }

    /// <summary>
    /// Bookkeeping of a bill's editable grid: the sequence column, the editable and summed
    /// columns (set by Xt_BaseBillFun.initGridLast), the cell left last and the one-row sums grid.
    /// </summary>
    public partial class ClsGridViewSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        /// <summary>
        /// A value of -1 means there is no sequence column, so Total neither numbers rows nor
        /// writes the label; an index beyond a grid's column count is skipped for that grid.
        /// </summary>
        public int NoCol = -1;
        public bool EditStatus;
        /// <summary>
        /// While true, SetGridsum returns at once; Total and the row methods ignore it.
        /// </summary>
        public bool Changelock;
        public Cell OldCell = new Cell();
        public List<int> EditCols = new List<int>();
        /// <summary>
        /// Column indexes into both grids; an index at or past either grid's column count is
        /// skipped by Total.
        /// </summary>
        public List<int> SumCols = new List<int>();

        /// <summary>
        /// Scrolls the sums grid sideways with the main grid so each sum stays under its column;
        /// does nothing until the sums grid has columns.
        /// </summary>
        public void DisplayCurRow()
        {
            if (oGridsum != null && ogrdMain != null && oGridsum.ColumnCount > 0)
                oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
        }

        /// <summary>
        /// Without a current cell, OldCell keeps whatever it held before.
        /// </summary>
        public void LeaveCell()
        {
            if (ogrdMain?.CurrentCell == null) return;
            OldCell.Row = ogrdMain.CurrentCell.RowIndex;
            OldCell.Col = ogrdMain.CurrentCell.ColumnIndex;
        }

        /// <summary>Lays the sums grid out like the main grid and fills it.</summary>
        public void SetGridsum()
        {
            if (ogrdMain == null || oGridsum == null || Changelock || ogrdMain.ColumnCount == 0) return;
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.AllowUserToAddRows = false;
            oGridsum.ReadOnly = true;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            // Setting ColumnCount adds or removes columns until the indexes match the main grid
            // one to one, which Total needs because it writes each sum at the same index.
            oGridsum.ColumnCount = ogrdMain.ColumnCount;
            for (int i = 0; i < ogrdMain.ColumnCount; i++)
            {
                oGridsum.Columns[i].Width = ogrdMain.Columns[i].Width;
                oGridsum.Columns[i].Visible = ogrdMain.Columns[i].Visible;
            }
            // Only the first call adds the row, so later calls reuse row 0.
            if (oGridsum.RowCount == 0) oGridsum.Rows.Add();
            Total();
        }

        /// <summary>Numbers the rows and totals the summed columns.</summary>
        public void Total()
        {
            if (ogrdMain == null) return;
            // Numbers from 1 and skips the new-row placeholder: with two data rows plus the
            // placeholder, rows 0 and 1 get 1 and 2.
            for (int r = 0; r < ogrdMain.RowCount; r++)
                if (NoCol >= 0 && NoCol < ogrdMain.ColumnCount && !ogrdMain.Rows[r].IsNewRow)
                    ogrdMain.Rows[r].Cells[NoCol].Value = r + 1;
            // Rows are numbered even when there is no sums grid or it has no row yet.
            if (oGridsum == null || oGridsum.RowCount == 0) return;
            if (NoCol >= 0 && NoCol < oGridsum.ColumnCount) oGridsum.Rows[0].Cells[NoCol].Value = "合计";
            // Example: cells "2.5", empty and "abc" give 2.5 + 0 + 0 = 2.5.
            foreach (int c in SumCols.Where(c => c < ogrdMain.ColumnCount && c < oGridsum.ColumnCount))
                oGridsum.Rows[0].Cells[c].Value = ogrdMain.Rows.Cast<DataGridViewRow>().Sum(r => ClsPub.isDoule(r.Cells[c].Value));
        }

        public void Sub_AddRow()
        {
            // Totals again so the new row gets its sequence number at once.
            ogrdMain.Rows.Add();
            Total();
        }

        public void Sub_DelRow()
        {
            // The new-row placeholder can't be removed, so it is left alone; the totals are still
            // refreshed.
            if (ogrdMain.CurrentRow != null && !ogrdMain.CurrentRow.IsNewRow)
                ogrdMain.Rows.Remove(ogrdMain.CurrentRow);
            Total();
        }
    }

    /// <summary>The sums row of a list form: totals the named columns of the list grid.</summary>
    public partial class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        public List<string> TotalCols = new List<string>();

        /// <summary>
        /// Drops blank entries and trims the rest: {" Qty ", " ", "Amt"} gives ["Qty", "Amt"],
        /// which Total then compares exactly with the header texts.
        /// </summary>
        public void BuildTotalCols(string[] sCols)
        {
            TotalCols = sCols.Where(s => s.Trim() != "").Select(s => s.Trim()).ToList();
        }

        public void SetGridsum()
        {
            if (ogrdMain == null || oGridsum == null || ogrdMain.ColumnCount == 0) return;
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.AllowUserToAddRows = false;
            oGridsum.ReadOnly = true;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.ColumnCount = ogrdMain.ColumnCount;
            for (int i = 0; i < ogrdMain.ColumnCount; i++)
            {
                // The sums column takes the main column's header text as its name.
                oGridsum.Columns[i].Name = ogrdMain.Columns[i].HeaderText;
                oGridsum.Columns[i].Width = ogrdMain.Columns[i].Width;
                oGridsum.Columns[i].Visible = ogrdMain.Columns[i].Visible;
            }
            if (oGridsum.RowCount == 0) oGridsum.Rows.Add();
            Total();
        }

        /// <summary>
        /// Matches columns by header text, not by index; a column not in TotalCols keeps whatever
        /// value it already had.
        /// </summary>
        public void Total()
        {
            if (ogrdMain == null || oGridsum == null || oGridsum.RowCount == 0) return;
            for (int c = 0; c < ogrdMain.ColumnCount && c < oGridsum.ColumnCount; c++)
                if (TotalCols.Contains(ogrdMain.Columns[c].HeaderText))
                    oGridsum.Rows[0].Cells[c].Value = ogrdMain.Rows.Cast<DataGridViewRow>().Sum(r => ClsPub.isDoule(r.Cells[c].Value));
        }
    }
}
