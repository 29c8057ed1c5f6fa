using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using belrara;
using Xunit;

// msr_exec, sar_exec and lnr_exec driven through their own pages against the server stand-ins of stubs/
// (built and registered by .ci/standins.sh): the script sets of tests/data, each with one bad statement.
public class ImportStandInTests
{
    static readonly string Repo = FindRepo();
    static readonly string StandIns = Path.Combine(Repo, "out", "standins");

    // the checkout these tests were built from
    static string FindRepo([CallerFilePath] string source = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(source));
    }

    static string CopyData(string tool)
    {
        string dir = Path.Combine(Path.GetTempPath(), tool + "-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        foreach (string f in Directory.GetFiles(Path.Combine(Repo, "tests", "data", tool)))
            File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        return dir;
    }

    static FieldInfo Field(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null)
                return f;
        }
        throw new MissingFieldException(name);
    }

    static T Get<T>(object o, string name) { return (T)Field(o, name).GetValue(o); }
    static void Set(object o, string name, object value) { Field(o, name).SetValue(o, value); }
    static object Call(object o, string name)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, null);
    }

    // An import tool's window as ExecHost opens it, driven by its Next button.
    sealed class Tool : IDisposable
    {
        public readonly base_exec_panels Panels;
        public readonly ExecForm Form;
        public Wizard Wizard { get { return Form.wizard; } }

        public Tool(base_exec_panels panels, string scripts)
        {
            Panels = panels;
            Form = new ExecForm(new belrara.Installation(InstallationTests.MakeRoot(), false), panels, scripts);
            Form.Show();
            Application.DoEvents();
        }

        public Control Page { get { return Wizard.currentpage.controls; } }
        public Control Control(string name) { return Get<Control>(Panels, name); }
        public string Messages
        {
            get { lock (Wizard.currentpage.messages) return string.Join("\n", Wizard.currentpage.messages.Select(m => m.message)); }
        }

        public void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what + "; messages: " + Messages);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Clicks Next once the wizard takes clicks, then waits for the page (or the condition).
        public void Next(string page)
        {
            WaitFor(() => Wizard.bNext.Enabled && Wizard.status != Wizard.Status.Disabled, "Next");
            Wizard.bNext.PerformClick();
            if (page != null)
                WaitFor(() => Page == Control(page), page);
        }

        public string[][] Report()
        {
            ListView lv = Get<ListView>(Panels, "pReport_lvScripts");
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    static object Scalar(string connection, string sql)
    {
        using (OdbcConnection c = new OdbcConnection(connection))
        {
            c.Open();
            OdbcCommand cmd = c.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteScalar();
        }
    }

    [Fact]
    public void MsrCreatesDatabaseImportsScriptsAndLogsTheBadStatement()
    {
        string dir = CopyData("msr");
        string db = "msr" + Guid.NewGuid().ToString("N").Substring(0, 8);
        using (Tool tool = new Tool(new msr_exec_net.msr_panels(), Path.Combine(dir, "scripts.txt")))
        {
            Assert.Same(tool.Control("pLogin"), tool.Page);
            ((RadioButton)tool.Control("pLogin_rTrustedAuth")).Checked = true;
            tool.Next("pDatabase");
            Assert.Contains("master", ((ComboBox)tool.Control("pDatabase_cbDatabases")).Items.Cast<object>().Select(o => o.ToString()));

            tool.Control("pDatabase_tDBName").Text = db;
            tool.Control("pDatabase_tDBFile").Text = Path.Combine(dir, db + ".mdf");
            tool.Control("pDatabase_tDBLog").Text = Path.Combine(dir, db + ".ldf");
            tool.Next("pOptions");
            tool.Next("pScripts");
            Assert.Equal(2, ((ListView)tool.Control("pScripts_lvScripts")).Items.Count);

            tool.Control("pScripts_tLog").Text = Path.Combine(dir, "msr_exec.log");
            tool.Next("pReport");
            tool.WaitFor(() => tool.Wizard.Result.Ended, "the import");

            string[][] report = tool.Report();
            Assert.Equal(new[] { "schema.sql", "2", "0" }, report[0]);
            Assert.Equal(new[] { "data.sql", "4", "1" }, report[1]);
        }
        string log = File.ReadAllText(Path.Combine(dir, "msr_exec.log"));
        Assert.Contains("INSERT INTO [dbo].[invoices] VALUES (11, 2, 13.0)", log);
        Assert.Contains("no such table: invoices", log);
        Assert.DoesNotContain("customers", log);
        string conn = "DRIVER={SQL Server};Trusted_Connection=yes;SERVER={localhost};DATABASE={" + db + "}";
        Assert.Equal("2", Scalar(conn, "SELECT count(*) FROM [dbo].[customers]").ToString());
        Assert.Equal("2", Scalar(conn, "SELECT count(*) FROM [dbo].[orders]").ToString());
    }

    [Fact]
    public void MsrRefusesAWrongLoginAndAnEmptyDatabaseName()
    {
        string dir = CopyData("msr");
        using (Tool tool = new Tool(new msr_exec_net.msr_panels(), Path.Combine(dir, "scripts.txt")))
        {
            tool.Control("pLogin_tLogin").Text = "msr";
            tool.Control("pLogin_tPassword").Text = "wrong";
            tool.Next(null);
            tool.WaitFor(() => tool.Messages.Length > 0, "the login error");
            Assert.Contains("Login failed for user 'msr'.", tool.Messages);
            Assert.Same(tool.Control("pLogin"), tool.Page);

            tool.Control("pLogin_tPassword").Text = "msr";
            tool.Next("pDatabase");
            tool.Next(null);
            Assert.Contains("You must specify database name for new database.", tool.Messages);
            Assert.Same(tool.Control("pDatabase"), tool.Page);
        }
    }

    // what the folder dialog of sar_exec's installation page does with the chosen folder
    static void ChooseSqlAnywhere(Tool tool, string folder)
    {
        Set(tool.Panels, "SAPath", folder);
        tool.Control("pInstallationPath_tInstPath").Text = folder;
        if (File.Exists(folder + "\\h\\asaodbc.h")) Set(tool.Panels, "SAVersion", 9);
        else if (File.Exists(folder + "\\h\\odbc.h")) Set(tool.Panels, "SAVersion", 10);
        Call(tool.Panels, "DetectDbDriver");
        Set(tool.Panels, "DbisqlPath", Call(tool.Panels, "GetDbisqlPath"));
    }

    [Fact]
    public void SarCreatesDatabaseRunsScriptsThroughDbisqlAndLogsTheBadStatement()
    {
        string dir = CopyData("sar");
        string db = "sar" + Guid.NewGuid().ToString("N").Substring(0, 8);
        using (Tool tool = new Tool(new sar_panels(), Path.Combine(dir, "commit_sql.bat")))
        {
            Assert.Same(tool.Control("pInstallationPath"), tool.Page);
            ChooseSqlAnywhere(tool, Path.Combine(StandIns, "sqlanywhere"));
            tool.Next("pLogin");

            Assert.True(tool.Control("pLogin_tServer").Visible, "the server box is shown under its label");
            tool.Control("pLogin_tServer").Text = "demo";
            tool.Control("pLogin_tDatabase").Text = "utility_db";
            ((RadioButton)tool.Control("pLogin_rSecureAuth")).Checked = true;
            tool.Control("pLogin_tLogin").Text = "DBA";
            tool.Control("pLogin_tPassword").Text = "sql";
            tool.Next("pDatabase");

            ((RadioButton)tool.Control("pDatabase_rCreate")).Checked = true;
            tool.Control("pDatabase_tDBFile").Text = Path.Combine(dir, db + ".db");
            tool.Control("pDatabase_tDBLog").Text = Path.Combine(dir, db + ".log");
            tool.Next("pScripts");
            Assert.Equal(2, ((ListView)tool.Control("pScripts_lvScripts")).Items.Count);

            tool.Control("pScripts_tLog").Text = Path.Combine(dir, "sar_exec.log");
            tool.Next("pReport");
            tool.WaitFor(() => tool.Wizard.Result.Ended, "the import");

            string[][] report = tool.Report();
            Assert.Equal("schema.sql", report[0][0]);
            Assert.Equal("0", report[0][2]);
            Assert.Equal("data.sql", report[1][0]);
            Assert.Equal("1", report[1][2]);
            Assert.Contains("Some scripts could not execute succsessfully.", tool.Messages);
        }
        string log = File.ReadAllText(Path.Combine(dir, "sar_exec.log"));
        Assert.Contains("INSERT INTO invoices VALUES (11, 2, 13.0)", log);
        Assert.Contains("SQLCODE=-141", log);
        string conn = "DRIVER=SQL Anywhere 10;UID=DBA;PWD=sql;ENG=demo;DBN=" + db;
        Assert.Equal("2", Scalar(conn, "SELECT count(*) FROM customers").ToString());
        Assert.Equal("2", Scalar(conn, "SELECT count(*) FROM orders").ToString());
    }

    [Fact]
    public void SarAsksForTheInstallationAndRefusesAWrongLogin()
    {
        string dir = CopyData("sar");
        using (Tool tool = new Tool(new sar_panels(), Path.Combine(dir, "commit_sql.bat")))
        {
            tool.Next(null);
            Assert.Contains("Path to SQL Anywhere is empty.", tool.Messages);

            ChooseSqlAnywhere(tool, dir);
            tool.Next(null);
            Assert.Contains("The program was unable to detect SQL Anywhere on this machine.", tool.Messages);
            Assert.Same(tool.Control("pInstallationPath"), tool.Page);

            ChooseSqlAnywhere(tool, Path.Combine(StandIns, "sqlanywhere"));
            tool.Next("pLogin");
            tool.Control("pLogin_tServer").Text = "demo";
            tool.Control("pLogin_tDatabase").Text = "utility_db";
            ((RadioButton)tool.Control("pLogin_rSecureAuth")).Checked = true;
            tool.Control("pLogin_tLogin").Text = "DBA";
            tool.Control("pLogin_tPassword").Text = "wrong";
            tool.Next(null);
            tool.WaitFor(() => tool.Messages.Length > 0, "the login error");
            Assert.Contains("Invalid user ID or password", tool.Messages);
            Assert.Same(tool.Control("pLogin"), tool.Page);
        }
    }

    [Fact]
    public void LnrImportsFilesWithNotesImporterAndNamesTheBadOne()
    {
        string dir = CopyData("lnr");
        Environment.CurrentDirectory = Path.Combine(Repo, "out", "myr");   // ExecHost runs the tool in its folder
        using (Tool tool = new Tool(new belrara.lnr_exec.lnr_panels(), dir))
        {
            Assert.Same(tool.Control("pInstallationPath"), tool.Page);
            Set(tool.Panels, "LotusPath", Path.Combine(StandIns, "notes"));
            tool.Next("pScripts");
            tool.WaitFor(() => ((ListView)tool.Control("pScripts_lvScripts")).Items.Count == 3, "the script list");

            tool.Control("pScripts_tLog").Text = Path.Combine(dir, "lnr_exec.log");
            tool.Next("pReport");
            tool.WaitFor(() => tool.Wizard.Result.Ended, "the import");

            string[][] report = tool.Report();
            Assert.Equal(new[] { "contacts.dxl", "OK" }, report[0].Take(2));
            Assert.Equal(new[] { "memos.dxl", "OK" }, report[1].Take(2));
            Assert.Equal(new[] { "broken.dxl", "Error" }, report[2].Take(2));
        }
        string log = File.ReadAllText(Path.Combine(dir, "lnr_exec.log"));
        Assert.Matches("broken.dxl\\s+<\\?xml version='1.0'\\?><DXLImporterLog><fatalerror", log);
        string nsf = File.ReadAllText(Path.Combine(dir, "Import Results", "NewDataBase.nsf"));
        Assert.Equal(3, nsf.Split(new[] { "<document " }, StringSplitOptions.None).Length - 1);
        Assert.Contains("Quarterly report", nsf);
    }

    [Fact]
    public void LnrAsksForTheNotesInstallation()
    {
        string dir = CopyData("lnr");
        Environment.CurrentDirectory = Path.Combine(Repo, "out", "myr");
        using (Tool tool = new Tool(new belrara.lnr_exec.lnr_panels(), dir))
        {
            tool.Next(null);
            Assert.Contains("Path to Lotus Notes is empty.", tool.Messages);

            Set(tool.Panels, "LotusPath", dir);
            tool.Next(null);
            Assert.Contains("Notes.jar", tool.Messages);
            Assert.Same(tool.Control("pInstallationPath"), tool.Page);
        }
    }
}
