using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CRM
{
    /// <summary>
    /// The program's main window after login: it knows the signed-in user and opens the program's screens.
    /// </summary>
    public class MainWindow : Form
    {
        public string user_id = string.Empty;
        public string user_name = string.Empty;
        public string rp = string.Empty;

        /// <summary>Caption and opener of every screen, in menu order.</summary>
        public readonly List<KeyValuePair<string, Func<Form>>> Entries = new List<KeyValuePair<string, Func<Form>>>();
        private readonly FlowLayoutPanel pnlEntries = new FlowLayoutPanel();

        public MainWindow()
        {
            Text = "CRM";
            ClientSize = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            pnlEntries.Dock = DockStyle.Fill;
            pnlEntries.AutoScroll = true;
            Controls.Add(pnlEntries);
            AddEntries();
            foreach (var entry in Entries)
            {
                var button = new Button { Text = entry.Key, Width = 240, Height = 32, Tag = entry.Value };
                button.Click += (s, e) => Open(entry.Key);
                pnlEntries.Controls.Add(button);
            }
            FormClosed += (s, e) => Application.Exit();
        }

        private void Add(string caption, Func<Form> open)
        {
            Entries.Add(new KeyValuePair<string, Func<Form>>(caption, open));
        }

        /// <summary>The screens, each under its own caption.</summary>
        private void AddEntries()
        {
        }

        /// <summary>Opens the screen of a caption and returns it.</summary>
        public Form Open(string caption)
        {
            Form form = Entries.Find(e => e.Key == caption).Value();
            form.Show();
            return form;
        }
    }

    /// <summary>The name under which Giris opens the main window.</summary>
    public class frm : MainWindow
    {
    }
}
