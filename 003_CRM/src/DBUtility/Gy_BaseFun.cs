using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DBUtility
{
    public static partial class Gy_BaseFun
    {
        /// <summary>The numeric columns of a list query that get a total (ids and internal columns left out).</summary>
        public static string GetTotalCols(DataSet ds)
        {
            var numeric = new[] { typeof(int), typeof(long), typeof(short), typeof(double), typeof(float), typeof(decimal) };
            return string.Join(",", ds.Tables[0].Columns.Cast<DataColumn>()
                .Where(c => numeric.Contains(c.DataType) && c.ColumnName.Any(ch => ch >= 0x4E00 && ch <= 0x9FFF))
                .Select(c => c.ColumnName));
        }

        /// <summary>Writes the visible columns of a grid to a file Excel opens (tab separated, UTF-16).</summary>
        public static void DataToExcel(string sTitle, DataGridView oGrd)
        {
            using (var dlg = new SaveFileDialog { FileName = sTitle + ".xls", Filter = "Excel (*.xls)|*.xls" })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                var cols = oGrd.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                var sb = new StringBuilder();
                sb.AppendLine(string.Join("\t", cols.Select(c => c.HeaderText)));
                foreach (DataGridViewRow r in oGrd.Rows)
                    sb.AppendLine(string.Join("\t", cols.Select(c => Pub_Class.ClsPub.isStrNull(r.Cells[c.Index].Value).Replace("\t", " ").Replace("\r\n", " "))));
                File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.Unicode);
            }
        }

        static string ControlFile(string sFormName) => Path.Combine(Pub_Class.ClsPub.AppPath, "Grid", sFormName + ".ctl");

        /// <summary>Keeps the header's choice fields (combo boxes, check boxes) as the defaults of the next new bill.</summary>
        public static void SaveControlInfoBill(GroupBox oBox, string sFormName)
        {
            var lines = oBox.Controls.Cast<Control>().Where(c => c is ComboBox || c is CheckBox)
                .Select(c => c.Name + "=" + (c is CheckBox k ? k.Checked.ToString() : c.Text));
            Directory.CreateDirectory(Path.GetDirectoryName(ControlFile(sFormName)));
            File.WriteAllLines(ControlFile(sFormName), lines);
        }

        public static void GetControlInfoBill(GroupBox oBox, string sFormName)
        {
            if (!File.Exists(ControlFile(sFormName))) return;
            foreach (string line in File.ReadAllLines(ControlFile(sFormName)))
            {
                int i = line.IndexOf('=');
                if (i < 0) continue;
                Control c = oBox.Controls[line.Substring(0, i)];
                if (c is CheckBox k) k.Checked = Pub_Class.ClsPub.isBool(line.Substring(i + 1));
                else if (c is ComboBox) c.Text = line.Substring(i + 1);
            }
        }
    }

    /// <summary>A source-bill line chosen in a selection list (DAL.Cls_S_…).</summary>
    public partial class BillSelect
    {
        public long BillMainID;
        public long BillSubID;
        public string BillType = "";
    }

    /// <summary>A line of an A3 sales order chosen in a selection list; A3 ids are text.</summary>
    public partial class BillSelect_A3
    {
        public string BillMainID = "";
        public string BillSubID = "";
        public string BillType = "";
    }
}
