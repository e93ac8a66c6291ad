/*
 * Small modal forms used by the bill screens; each reports back through public fields that the
 * caller sets before showing the form and reads afterwards. FrmMonthCalendar returns a date.
 * Gy_GridView_Hide saves the unchecked column headers to a per-key file and applies them to the
 * grid. OA_EmpMessageBill inserts a message row after a recipient is picked through
 * ClsBaseSelect.Text. Xt_File drives ClsXt_FileCtrl to upload, extract and open, or delete a
 * bill's attachment. Gy_UserSelect builds on FrmSelect over the Gy_User list.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>Date picker: starts on sDate; isSelected tells whether a date was taken (MC1.SelectionStart).</summary>
    public partial class FrmMonthCalendar : Form
    {
        public MonthCalendar MC1 = new MonthCalendar { MaxSelectionCount = 1 };
        public DateTime sDate = DateTime.Today;
        public bool isSelected;

        public FrmMonthCalendar()
        {
            Text = "选择日期";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(MC1);
            ClientSize = new Size(MC1.Width + 4, MC1.Height + 4);
            // The flags are reset on every Shown, so a reused instance does not carry an earlier
            // pick. A year of 1900 or earlier, such as an unset DateTime, falls back to today.
            Shown += (s, e) => { isSelected = false; MC1.SetDate(sDate.Year > 1900 ? sDate : DateTime.Today); };
            // Picking a date closes the form with OK at once. Escape closes it with Cancel and
            // leaves isSelected false.
            MC1.DateSelected += (s, e) => { isSelected = true; DialogResult = DialogResult.OK; };
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel; };
        }
    }

    /// <summary>Column hide/show of a grid; the hidden columns of the form KeyItem are kept for ClsPub.HideGridView.</summary>
    public partial class Gy_GridView_Hide : Form
    {
        public DataGridView oGrd;
        public string KeyItem = "";
        public CheckedListBox lstCols = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        public Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Bottom };

        public Gy_GridView_Hide()
        {
            Text = "显示列";
            ClientSize = new Size(260, 360);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(lstCols);
            Controls.Add(cmdOK);
            Load += (s, e) =>
            {
                // The hidden list comes from the file that ClsPub.HideFile gives for KeyItem, one
                // header text per line; a missing file hides nothing. Columns with an empty header
                // are never listed, so this form never changes their visibility.
                string file = ClsPub.HideFile(KeyItem, ClsPub.AppPath);
                var hidden = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
                foreach (DataGridViewColumn c in oGrd.Columns)
                    if (c.HeaderText != "") lstCols.Items.Add(c.HeaderText, !hidden.Contains(c.HeaderText));
            };
            cmdOK.Click += (s, e) =>
            {
                // The unchecked items become the hidden list; unchecking one of three listed
                // columns writes a one-line file. The folder is created first because
                // WriteAllLines does not create it.
                var hidden = lstCols.Items.Cast<string>().Where((h, i) => !lstCols.GetItemChecked(i)).ToList();
                string file = ClsPub.HideFile(KeyItem, ClsPub.AppPath);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, hidden);
                foreach (DataGridViewColumn c in oGrd.Columns)
                    if (c.HeaderText != "" && lstCols.Items.Contains(c.HeaderText)) c.Visible = !hidden.Contains(c.HeaderText);
                DialogResult = DialogResult.OK;
            };
        }
    }

    /// <summary>A message about a bill (HBillType, HMainID) to an employee, kept in OA_EmpMessage.</summary>
    public partial class OA_EmpMessageBill : Form
    {
        public string HBillType = "";
        public long HMainID;
        public TextBox txtHEmpID = new TextBox { ReadOnly = true, Tag = "0" }, txtHMessage = new TextBox { Multiline = true };
        public Button cmdHEmpID = new Button { Text = "..." }, cmdSend = new Button { Text = "发送" };

        public OA_EmpMessageBill()
        {
            Text = "发送消息";
            ClientSize = new Size(380, 240);
            Controls.Add(new Label { Text = "接收人", Location = new Point(10, 14), AutoSize = true });
            txtHEmpID.SetBounds(70, 10, 240, 22);
            cmdHEmpID.SetBounds(315, 9, 30, 24);
            txtHMessage.SetBounds(10, 42, 360, 150);
            cmdSend.SetBounds(290, 200, 80, 28);
            Controls.AddRange(new Control[] { txtHEmpID, cmdHEmpID, txtHMessage, cmdSend });
            cmdHEmpID.Click += (s, e) => ClsBaseSelect.Text(new DAL.ClsGy_Employee_View(), txtHEmpID);
            cmdSend.Click += (s, e) =>
            {
                // Tag starts as "0", so a recipient counts as chosen only once ClsBaseSelect.Text
                // has put a non-zero id into it.
                if (ClsPub.isLong(txtHEmpID.Tag) == 0) { MessageBox.Show("接收人没有选择！", "提示"); return; }
                var cn = new SQLHelper.ClsCN();
                // The form closes only after a successful insert. On failure it stays open with
                // the text kept, so the user can send again.
                if (cn.Execute("insert into OA_EmpMessage (HBillType, HMainID, HEmpID, HMessage, HMaker, HMakeDate) values (@p0, @p1, @p2, @p3, @p4, getdate())",
                    HBillType, HMainID, ClsPub.isLong(txtHEmpID.Tag), txtHMessage.Text.Trim(), ClsPub.CurUserName) > 0)
                {
                    MessageBox.Show("发送成功！", "提示");
                    Close();
                }
                else MessageBox.Show("发送失败!原因:" + cn.LastError, "提示");
            };
        }
    }

    /// <summary>The attachment of a bill (HBillType, HBillNo): upload, open, delete.</summary>
    public partial class Xt_File : Form
    {
        public string HBillNo = "", HBillType = "";
        public Label lblFile = new Label { AutoSize = true, Location = new Point(10, 14) };
        public Button cmdUp = new Button { Text = "上传" }, cmdOpen = new Button { Text = "打开" }, cmdDel = new Button { Text = "删除" };

        public Xt_File()
        {
            Text = "附件";
            ClientSize = new Size(360, 90);
            StartPosition = FormStartPosition.CenterParent;
            cmdUp.SetBounds(10, 50, 80, 28);
            cmdOpen.SetBounds(100, 50, 80, 28);
            cmdDel.SetBounds(190, 50, 80, 28);
            Controls.AddRange(new Control[] { lblFile, cmdUp, cmdOpen, cmdDel });
            Load += (s, e) => ShowFile();
            cmdUp.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "所有文件|*.*" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    var fi = new FileInfo(dlg.FileName);
                    // The record stores the local file's name, extension, full path and length.
                    // The && stops at the first failure, and CompressFile's update needs the row
                    // that AddBill inserts.
                    var f = new ClsXt_FileCtrl { HBillNo = HBillNo, HBillType = HBillType, HFileName = fi.Name, HFileType = fi.Extension, HPath = fi.FullName, HFileSize = fi.Length };
                    var cn = new SQLHelper.ClsCN();
                    if (!(f.AddBill(ref ClsPub.sExeReturnInfo, cn) && f.CompressFile(fi.FullName, "Xt_Accessories", "HFile", HBillNo, HBillType, cn)))
                        MessageBox.Show("上传失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    ShowFile();
                }
            };
            cmdOpen.Click += (s, e) =>
            {
                var f = new ClsXt_FileCtrl();
                var cn = new SQLHelper.ClsCN();
                // ShowBill runs first to fill f.HFileName, which is also the name CompressBackFile
                // writes under the "a" folder of AppPath. Process.Start then opens that file
                // through the shell.
                string dir = Path.Combine(ClsPub.AppPath, "a");
                if (f.ShowBill(HBillNo, HBillType, ref ClsPub.sExeReturnInfo, cn) && f.CompressBackFile(dir, HBillNo, HBillType, cn))
                    Process.Start(Path.Combine(dir, f.HFileName));
                else MessageBox.Show("附件未找到！", "提示");
            };
            cmdDel.Click += (s, e) =>
            {
                // Removes the whole record, file bytes included, then refreshes the label.
                new SQLHelper.ClsCN().Execute("delete from Xt_Accessories where HBillNo=@p0 and HBillType=@p1", HBillNo, HBillType);
                ShowFile();
            };
        }

        void ShowFile()
        {
            var f = new ClsXt_FileCtrl();
            string err = "";
            // Shows the stored name and byte count, for example "a.pdf (2048 字节)", or 没有附件 when
            // ShowBill finds nothing or fails.
            lblFile.Text = f.ShowBill(HBillNo, HBillType, ref err, new SQLHelper.ClsCN()) ? f.HFileName + " (" + f.HFileSize + " 字节)" : "没有附件";
        }
    }

    /// <summary>User picker over Gy_User: sReturn is the chosen user name (several joined by ",", unless bSingle); IsOk 1 when chosen.</summary>
    public partial class Gy_UserSelect : DAL.FrmSelect
    {
        public bool bSingle = true;
        public int IsOk;
        public string sReturn = "";

        public Gy_UserSelect() : base("选择用户", Users(), false)
        {
            // MultiSelect is set at Load rather than in the constructor because the caller assigns
            // bSingle after construction.
            Load += (s, e) => grdMain.MultiSelect = !bSingle;
            FormClosed += (s, e) =>
            {
                IsOk = DialogResult == DialogResult.OK ? 1 : 0;
                // sReturn is built from Chosen even on cancel, using the first column of each row;
                // users A and B give "A,B". IsOk tells the caller whether to use it.
                sReturn = string.Join(",", Chosen.Select(r => ClsPub.isStr(r[0])));
            };
        }

        static DataTable Users() =>
            new SQLHelper.ClsCN().Query("select HUserName as 用户名, HEmpName as 职员 from Gy_User order by HUserName")?.Tables[0] ?? new DataTable();
    }
}
