using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belrara;
using belrara.myr_exec;
using MySqlConnector;
using Xunit;

// myr_exec against the local MariaDB (.ci/mariadb.sh; user MYR_DB_USER/MYR_DB_PASSWORD, default myr/myr):
// the tool's window with its own panels, driven page by page with the wizard's Next button.
[Collection("ImportTools")]
public class ImportToolTests
{
    static readonly string DbUser = Environment.GetEnvironmentVariable("MYR_DB_USER") ?? "myr";
    static readonly string DbPassword = Environment.GetEnvironmentVariable("MYR_DB_PASSWORD") ?? "myr";
    const string Server = "127.0.0.1";

    // All windows live on one UI thread, as in the program.
    static readonly BlockingCollection<Action> uiQueue = StartUiThread();

    static BlockingCollection<Action> StartUiThread()
    {
        BlockingCollection<Action> queue = new BlockingCollection<Action>();
        Thread t = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        return queue;
    }

    static void OnUi(Action test)
    {
        Exception error = null;
        ManualResetEvent done = new ManualResetEvent(false);
        uiQueue.Add(() => { try { test(); } catch (Exception e) { error = e; } done.Set(); });
        done.WaitOne();
        if (error != null)
            throw new Exception(error.Message, error);
    }

    static void WaitFor(Func<bool> condition, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.Now > end)
                throw new TimeoutException("the wizard did not get there");
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Application.DoEvents();
    }

    static T Field<T>(object panels, string name)
    {
        Type t = panels.GetType();
        while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            t = t.BaseType;
        return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panels);
    }

    // The tool's program folder: it checks its libraries there (idllwrap.dll, libmysql.dll, myrimp.dll).
    static string ProgramFolder(bool withImporter = true)
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        string dir = Path.Combine(Path.GetTempPath(), "myr_exec-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(bin, "idllwrap.dll"), Path.Combine(dir, "idllwrap.dll"));
        File.Copy(Path.Combine(bin, "MySqlConnector.dll"), Path.Combine(dir, "libmysql.dll"));
        if (withImporter)
            File.Copy(Path.Combine(bin, "myrimp.dll"), Path.Combine(dir, "myrimp.dll"));
        return dir;
    }

    // tests/data/myr: two recovered scripts, the second with one bad statement, and their list.
    static string MakeScripts()
    {
        string repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(repo, "tests", "data", "myr")))
            repo = Path.GetDirectoryName(repo.TrimEnd('/'));
        string dir = Path.Combine(Path.GetTempPath(), "myr-scripts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        foreach (string f in Directory.GetFiles(Path.Combine(repo, "tests", "data", "myr")))
            File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        return dir;
    }

    static ExecForm Start(string scripts, string programFolder)
    {
        Environment.CurrentDirectory = programFolder;
        belrara.Installation inst = new belrara.Installation(InstallationTests.MakeRoot(), true);
        ExecForm form = new ExecForm(inst, new myr_panels(), scripts);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static bool On(ExecForm form, string panel)
    {
        return form.wizard.currentpage != null && form.wizard.currentpage.controls == Field<Control>(form.panels, panel);
    }

    static List<string> Messages(ExecForm form)
    {
        return form.wizard.currentpage.messages.Select(m => m.message).ToList();
    }

    static void Login(ExecForm form, string password)
    {
        Field<TextBox>(form.panels, "pLogin_tServer").Text = Server;
        Field<TextBox>(form.panels, "pLogin_tLogin").Text = DbUser;
        Field<TextBox>(form.panels, "pLogin_tPassword").Text = password;
        form.wizard.bNext.PerformClick();
    }

    static MySqlConnection Db(string database)
    {
        MySqlConnection c = new MySqlConnection(new MySqlConnectionStringBuilder { Server = Server, UserID = DbUser, Password = DbPassword, Database = database }.ConnectionString);
        c.Open();
        return c;
    }

    static void DropDatabase(string name)
    {
        using (MySqlConnection c = Db(""))
        using (MySqlCommand cmd = new MySqlCommand("DROP DATABASE IF EXISTS `" + name + "`", c))
            cmd.ExecuteNonQuery();
    }

    static long Count(string database, string sql)
    {
        using (MySqlConnection c = Db(database))
        using (MySqlCommand cmd = new MySqlCommand(sql, c))
            return Convert.ToInt64(cmd.ExecuteScalar());
    }

    [Fact]
    public void ImportsScriptListIntoNewDatabase()
    {
        string dbName = "myr_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string scripts = MakeScripts();
        string log = Path.Combine(scripts, "import.log");
        try
        {
            OnUi(() =>
            {
                using (ExecForm form = Start(Path.Combine(scripts, "scripts.txt"), ProgramFolder()))
                {
                    WaitFor(() => On(form, "pLogin"));
                    Login(form, DbPassword);
                    WaitFor(() => On(form, "pDatabase"));

                    Field<TextBox>(form.panels, "pDatabase_tDBName").Text = dbName;
                    form.wizard.bNext.PerformClick();
                    WaitFor(() => On(form, "pScripts"));
                    ListView list = Field<ListView>(form.panels, "pScripts_lvScripts");
                    Assert.Equal(2, list.Items.Count);

                    Field<TextBox>(form.panels, "pScripts_tLog").Text = log;
                    form.wizard.bNext.PerformClick();
                    WaitFor(() => form.wizard.status == Wizard.Status.Success);

                    ListView report = Field<ListView>(form.panels, "pReport_lvScripts");
                    Assert.Equal(new[] { "3", "0" }, new[] { report.Items[0].SubItems[1].Text, report.Items[0].SubItems[2].Text });
                    Assert.Equal(new[] { "3", "1" }, new[] { report.Items[1].SubItems[1].Text, report.Items[1].SubItems[2].Text });
                    Assert.True(Field<LinkLabel>(form.panels, "pReport_lnkLog").Visible);
                }
            });

            Assert.Equal(2, Count(dbName, "SELECT COUNT(*) FROM customers"));
            Assert.Equal(1, Count(dbName, "SELECT COUNT(*) FROM customers WHERE name = 'Anna; Smith'"));
            Assert.Equal(2, Count(dbName, "SELECT COUNT(*) FROM orders"));
            string logText = File.ReadAllText(log);
            Assert.Contains("INSERT INTO orders VALUES (11, 1.00, 'one column too many')", logText);
            Assert.Contains("Column count doesn't match", logText);
            Assert.DoesNotContain("VALUES (12", logText);
        }
        finally
        {
            DropDatabase(dbName);
        }
    }

    [Fact]
    public void EmptyDatabaseNameGivesMessage()
    {
        OnUi(() =>
        {
            using (ExecForm form = Start(Path.Combine(MakeScripts(), "scripts.txt"), ProgramFolder()))
            {
                WaitFor(() => On(form, "pLogin"));
                Login(form, DbPassword);
                WaitFor(() => On(form, "pDatabase"));

                Field<TextBox>(form.panels, "pDatabase_tDBName").Text = "";
                form.wizard.bNext.PerformClick();
                Application.DoEvents();

                Assert.True(On(form, "pDatabase"));
                Assert.Contains("You must specify database name for new database.", Messages(form));
            }
        });
    }

    [Fact]
    public void MissingScriptListGivesMessage()
    {
        string missing = Path.Combine(Path.GetTempPath(), "no-such-folder-" + Guid.NewGuid().ToString("N"), "scripts.txt");
        OnUi(() =>
        {
            using (ExecForm form = Start(missing, ProgramFolder()))
            {
                WaitFor(() => On(form, "pScriptList"));
                form.wizard.bNext.PerformClick();
                Application.DoEvents();

                Assert.True(On(form, "pScriptList"));
                Assert.Contains("List of files does not specified or could not found!", Messages(form));
            }
        });
    }

    [Fact]
    public void WrongPasswordKeepsLoginPageWithServerError()
    {
        OnUi(() =>
        {
            using (ExecForm form = Start(Path.Combine(MakeScripts(), "scripts.txt"), ProgramFolder()))
            {
                WaitFor(() => On(form, "pLogin"));
                Login(form, DbPassword + "-wrong");
                WaitFor(() => Messages(form).Count > 0);

                Assert.True(On(form, "pLogin"));
                Assert.Contains(Messages(form), m => m.Contains("Access denied"));
            }
        });
    }

    [Fact]
    public void ExistingDatabaseCannotBeCreatedAgain()
    {
        string dbName = "myr_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        using (MySqlConnection c = Db(""))
        using (MySqlCommand cmd = new MySqlCommand("CREATE DATABASE `" + dbName + "`", c))
            cmd.ExecuteNonQuery();
        try
        {
            OnUi(() =>
            {
                using (ExecForm form = Start(Path.Combine(MakeScripts(), "scripts.txt"), ProgramFolder()))
                {
                    WaitFor(() => On(form, "pLogin"));
                    Login(form, DbPassword);
                    WaitFor(() => On(form, "pDatabase"));

                    Field<TextBox>(form.panels, "pDatabase_tDBName").Text = dbName;
                    form.wizard.bNext.PerformClick();
                    Application.DoEvents();

                    Assert.True(On(form, "pDatabase"));
                    Assert.Contains(Messages(form), m => m.Contains("database exists"));
                }
            });
        }
        finally
        {
            DropDatabase(dbName);
        }
    }

    [Fact]
    public void MissingImporterStopsAtErrorPage()
    {
        OnUi(() =>
        {
            using (ExecForm form = Start(Path.Combine(MakeScripts(), "scripts.txt"), ProgramFolder(withImporter: false)))
            {
                WaitFor(() => On(form, "pScriptList"));

                Assert.Contains("myrimp.dll was not found.", Messages(form));
                Assert.False(Field<Panel>(form.panels, "pScriptList").Enabled);
            }
        });
    }
}
