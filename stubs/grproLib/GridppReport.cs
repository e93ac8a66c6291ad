// Stand-in for the grproLib report component: a plain-text template, header fields and detail records filled through the report's events, shown in a simple preview window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace grproLib
{
    /// <summary>
    /// Imitates a report component with a plain-text template of Title, Field and Column lines.
    /// PrintPreview and Print each regenerate the report first: they clear the records and header
    /// values, then raise FetchRecord and then BeforePostRecord so handlers can append records and
    /// set fields. The result is rendered as text, either in a read-only text box or printed line
    /// by line across pages. FieldByName throws ArgumentException for an unknown name.
    /// </summary>
    public delegate void GridppReportEventHandler();

    /// <summary>A named value of the report: a header field or a column of the current record.</summary>
    public class IGRField
    {
        public string Name = "";
        public string AsString { get; set; } = "";
    }

    public interface IGridppReport
    {
        void LoadFromFile(string sFile);
        IGRField FieldByName(string sName);
        List<string> ColumnNames { get; }
        void AppendRecord(IDictionary<string, string> oValues);
        string Render();
        void PrintPreview(bool bModal);
        void Print(bool bShowDialog);
    }

    /// <summary>
    /// Template: one "Title=…", "Field=…" or "Column=…" per line. Generating the report raises
    /// FetchRecord (the form adds the detail records) and then BeforePostRecord (the form sets the
    /// header fields).
    /// </summary>
    public class GridppReport : IGridppReport
    {
        public string Title = "";
        readonly List<IGRField> fields = new List<IGRField>();
        public List<string> ColumnNames { get; } = new List<string>();
        public readonly List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();
        public event GridppReportEventHandler FetchRecord;
        public event GridppReportEventHandler BeforePostRecord;

        public void LoadFromFile(string sFile)
        {
            fields.Clear();
            ColumnNames.Clear();
            foreach (string line in File.ReadAllLines(sFile, Encoding.UTF8))
            {
                int i = line.IndexOf('=');
                if (i < 0) continue;
                string key = line.Substring(0, i).Trim(), value = line.Substring(i + 1).Trim();
                if (key == "Title") Title = value;
                else if (key == "Field") fields.Add(new IGRField { Name = value });
                else if (key == "Column") ColumnNames.Add(value);
            }
        }

        public IGRField FieldByName(string sName) =>
            fields.FirstOrDefault(f => f.Name == sName) ?? throw new ArgumentException("报表模板没有字段 " + sName);

        public void AppendRecord(IDictionary<string, string> oValues) =>
            Records.Add(ColumnNames.ToDictionary(c => c, c => oValues.TryGetValue(c, out string v) ? v : ""));

        void Generate()
        {
            Records.Clear();
            foreach (var f in fields) f.AsString = "";
            FetchRecord?.Invoke();
            BeforePostRecord?.Invoke();
        }

        /// <summary>The filled report as text: title, header fields, then a table of the records.</summary>
        public string Render()
        {
            var sb = new StringBuilder();
            sb.AppendLine(Title).AppendLine();
            foreach (var f in fields) sb.AppendLine(f.Name + "：" + f.AsString);
            if (ColumnNames.Count > 0)
            {
                sb.AppendLine().AppendLine(string.Join("\t", ColumnNames));
                foreach (var r in Records) sb.AppendLine(string.Join("\t", ColumnNames.Select(c => r[c])));
            }
            return sb.ToString();
        }

        public void PrintPreview(bool bModal)
        {
            Generate();
            var frm = new Form { Text = "打印预览 - " + Title, ClientSize = new Size(700, 500), StartPosition = FormStartPosition.CenterScreen };
            frm.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10), Text = Render().Replace("\n", "\r\n").Replace("\r\r", "\r") });
            if (bModal) frm.ShowDialog(); else frm.Show();
        }

        public void Print(bool bShowDialog)
        {
            Generate();
            string[] lines = Render().Split('\n');
            int next = 0;
            var doc = new PrintDocument { DocumentName = Title };
            doc.PrintPage += (s, e) =>
            {
                var font = new Font(FontFamily.GenericMonospace, 10);
                float y = e.MarginBounds.Top;
                while (next < lines.Length && y + font.Height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++].TrimEnd('\r'), font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.Height;
                }
                e.HasMorePages = next < lines.Length;
            };
            if (bShowDialog)
                using (var dlg = new PrintDialog { Document = doc })
                    if (dlg.ShowDialog() != DialogResult.OK) return;
            doc.Print();
        }
    }
}
