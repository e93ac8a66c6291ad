using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

// The forms share the one WinForms thread state of Mono and the stand-in's data: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.Tests
{
    /// <summary>
    /// Points the program's settings at the SQL Server stand-in that the test command started
    /// (its port in SQL_PORT; test.sh also writes it into the test config before the run, since
    /// Mono reads connection strings once), and reaches the forms' private members the way their
    /// own events do.
    /// </summary>
    public static class StandIn
    {
        static StandIn()
        {
            string port = Environment.GetEnvironmentVariable("SQL_PORT") ?? "1433";
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), @"Data Source=127\.0\.0\.1(,\d+)?;", "Data Source=127.0.0.1," + port + ";"));
            ConfigurationManager.RefreshSection("connectionStrings");
            ConfigurationManager.RefreshSection("appSettings");
            // Under the test host, Mono's settings provider reads the host's config, not this one.
            foreach (string name in new[] { "MsSQL", "MsSQLLogo" })
                Kullanici.Default[name] = ConfigurationManager.ConnectionStrings["CRM.Kullanici." + name].ConnectionString;
        }

        /// <summary>Makes sure the settings point at the stand-in.</summary>
        public static void Use() { }

        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        public static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        /// <summary>Runs a form's Load handlers as showing it would.</summary>
        public static void Load(Form form) => Call(form, "OnLoad", EventArgs.Empty);

        /// <summary>
        /// Runs an action the way the user would live through it: every message box it shows is
        /// recorded (the returned list, in order) and answered with answer (OK or Yes; Cancel or
        /// No); every other modal window is handed to onDialog, which must close it (e.g. pick a row
        /// and click OK); without onDialog it is cancelled.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> onDialog = null, DialogResult answer = DialogResult.OK)
        {
            var messages = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(f));
                        var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
                        f.DialogResult = answer == DialogResult.OK ? (yesNo ? DialogResult.Yes : DialogResult.OK) : (yesNo ? DialogResult.No : DialogResult.Cancel);
                    }
                    else if (onDialog != null) onDialog(f);
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// Types text into a line cell as the user does: the cell made current, its editor opened,
        /// the text entered and the edit ended. False when the grid refuses the edit.
        /// </summary>
        public static bool Type(DataGridView grid, int row, int col, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            if (!grid.BeginEdit(true)) return false;
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        /// <summary>Presses a key (F7: the column's picker) in a line cell's editor; the dialogs it opens go to onDialog.</summary>
        public static List<string> Press(DataGridView grid, int row, int col, Keys key, Action<Form> onDialog)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            Assert.True(grid.BeginEdit(true));
            var messages = Modal(() => Call(grid.EditingControl, "OnKeyDown", new KeyEventArgs(key)), onDialog);
            grid.EndEdit();
            return messages;
        }

        /// <summary>Calls a form's event handler (e.g. a toolbar button's bc_Click) as its click would.</summary>
        public static void Click(Form form, string handler) => Call(form, handler, form, EventArgs.Empty);

        /// <summary>Previews through the form's own button with the named template (else the first); returns the report's text.</summary>
        public static string Preview(Form form, string template = null)
        {
            string text = null;
            Modal(() => Click(form, "yl_Click"), d =>
            {
                if (d is BLL.Gy_OpenTmp pick)
                {
                    if (template != null) pick.lstTmp.SelectedItem = template;
                    pick.cmdOK.PerformClick();
                    return;
                }
                text = d.Controls[0].Text;
                d.DialogResult = DialogResult.Cancel;
            });
            return text;
        }
    }
}
