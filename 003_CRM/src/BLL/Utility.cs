using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using grproLib;
using Pub_Class;

namespace BLL
{
    public static partial class Utility
    {
        /// <summary>
        /// Hands the lines of a bill grid to the report: the rows whose key column is filled,
        /// copied into the print grid, each column under its header text.
        /// </summary>
        public static void FillRecordToReport(IGridppReport oReport, DataGridView oGrd, DataGridView oPrint, int iKeyCol)
        {
            oPrint.Rows.Clear();
            oPrint.ColumnCount = oGrd.ColumnCount;
            for (int c = 0; c < oGrd.ColumnCount; c++) oPrint.Columns[c].HeaderText = oGrd.Columns[c].HeaderText;
            foreach (DataGridViewRow r in Lines(oGrd, iKeyCol))
                oPrint.Rows.Add(r.Cells.Cast<DataGridViewCell>().Select(x => x.Value).ToArray());
            foreach (DataGridViewRow r in oPrint.Rows)
                if (!r.IsNewRow) Append(oReport, oPrint, r);
        }

        /// <summary>The same, through a table whose columns are the grid's header texts.</summary>
        public static void FillRecordToReport(IGridppReport oReport, DataGridView oGrd, DataTable oTable, int iKeyCol)
        {
            oTable.Rows.Clear();
            var cols = oGrd.Columns.Cast<DataGridViewColumn>().Where(c => c.HeaderText != "").ToList();
            foreach (DataGridViewColumn c in cols)
                if (!oTable.Columns.Contains(c.HeaderText)) oTable.Columns.Add(c.HeaderText);
            foreach (DataGridViewRow r in Lines(oGrd, iKeyCol))
            {
                DataRow d = oTable.NewRow();
                foreach (DataGridViewColumn c in cols) d[c.HeaderText] = ClsPub.isStrNull(r.Cells[c.Index].Value);
                oTable.Rows.Add(d);
            }
            foreach (DataRow d in oTable.Rows)
                oReport.AppendRecord(oTable.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => ClsPub.isStrNull(d[c])));
        }

        static IEnumerable<DataGridViewRow> Lines(DataGridView oGrd, int iKeyCol) =>
            oGrd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && ClsPub.isStr(r.Cells[iKeyCol].Value) != "");

        static void Append(IGridppReport oReport, DataGridView oGrd, DataGridViewRow r)
        {
            var values = new Dictionary<string, string>();
            foreach (DataGridViewColumn c in oGrd.Columns) values[c.HeaderText] = ClsPub.isStrNull(r.Cells[c.Index].Value);
            oReport.AppendRecord(values);
        }
    }

    public static partial class ClsPub_BLL
    {
        /// <summary>A lookup box whose text is emptied forgets its id.</summary>
        public static void Sub_ClearText(TextBox oText)
        {
            if (oText.Text.Trim() == "") oText.Tag = "0";
        }
    }
}
