using System;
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
    }
}
