/*
 * Lists the print templates of a bill and returns the one chosen. Load reads the .grf files in
 * AppPath/Tmp whose names start with sBillName, shows them sorted and without extension, and
 * preselects the first. OK rebuilds the full path into sOpenTmp and sets OKTag. Cancel resets
 * OKTag to 0. Callers set sBillName and sBillModel before showing the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// Print-template picker: lists the templates of a bill (AppPath/Tmp/&lt;sBillName&gt;*.grf).
    /// OK sets OKTag and sOpenTmp (the chosen file).
    /// </summary>
    public partial class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        public ClsPub.Enum_OKTag OKTag;
        public ListBox lstTmp = new ListBox { Dock = DockStyle.Fill };
        public Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Right }, cmdCancel = new Button { Text = "取消", Dock = DockStyle.Right };

        public Gy_OpenTmp()
        {
            Text = "选择打印模板";
            ClientSize = new Size(360, 260);
            StartPosition = FormStartPosition.CenterParent;
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(cmdOK);
            bar.Controls.Add(cmdCancel);
            Controls.Add(lstTmp);
            Controls.Add(bar);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Load += (s, e) =>
            {
                Text = "选择打印模板 - " + sBillModel;
                string dir = Path.Combine(ClsPub.AppPath, "Tmp");
                if (Directory.Exists(dir))
                    lstTmp.Items.AddRange(Directory.GetFiles(dir, sBillName + "*.grf").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray<object>());
                if (lstTmp.Items.Count > 0) lstTmp.SelectedIndex = 0;
            };
            lstTmp.DoubleClick += (s, e) => cmdOK.PerformClick();
            cmdOK.Click += (s, e) =>
            {
                // With nothing listed, OK does nothing and the form stays open.
                if (lstTmp.SelectedItem == null) return;
                sOpenTmp = Path.Combine(ClsPub.AppPath, "Tmp", lstTmp.SelectedItem + ".grf");
                OKTag = ClsPub.Enum_OKTag.OK;
                DialogResult = DialogResult.OK;
            };
            cmdCancel.Click += (s, e) => { OKTag = 0; DialogResult = DialogResult.Cancel; };
        }
    }
}
