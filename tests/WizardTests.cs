using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace belrara.Tests
{
    // The recovery wizard as Program.Main opens it: ui in the normal mode, its pages driven by their buttons.
    public class WizardTests
    {
        private static ui OpenWizard(out Wizard wizard, out Panels panels)
        {
            string exe = InstallationTests.MakeRoot();
            File.Copy(Path.Combine(RecoveryTests.InstallFolder, "myrdemo.dll"), Path.Combine(Path.GetDirectoryName(exe), "myrdemo.dll"));
            ui form = new ui(MainMode.RunNormal, new Installation(exe, true));
            form.Show();
            Application.DoEvents();
            wizard = (Wizard)Field(form, "_wizard");
            panels = (Panels)Field(form, "_panels");
            return form;
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(Control form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
            Application.DoEvents();
        }

        private static void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException(what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void NextAndPreviousMoveBetweenThePagesAndAnEmptyListStaysOnTheFilesPage()
        {
            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                Assert.Equal("pStart", wizard.currentpage.controls.Name);
                Click(form, "pFooter_bNext");
                Assert.Equal("pFiles", wizard.currentpage.controls.Name);

                Click(form, "pFooter_bNext");
                Assert.Equal("pFiles", wizard.currentpage.controls.Name);
                Assert.Contains(wizard.currentpage.messages, m => m.message.Contains("at least one file"));

                Click(form, "pFooter_bPrevious");
                Assert.Equal("pStart", wizard.currentpage.controls.Name);
            }
        }

        [Fact]
        public void TwoFilesAreRecoveredThroughThePagesIntoTheChosenFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wiz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "orders.frm"), Path.Combine(dir, "clients.frm") };
            File.WriteAllText(files[0], "INSERT INTO orders VALUES (1, 'first order')\n\u0001\u0002");
            File.WriteAllText(files[1], "INSERT INTO clients VALUES (7, 'a client')\n");
            string output = Path.Combine(dir, "recovered");
            Directory.CreateDirectory(output);

            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                Click(form, "pFooter_bNext");
                typeof(Panels).GetMethod("StartAddFilesToListThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panels, new object[] { files });
                DataGridView grid = (DataGridView)form.Controls.Find("pFiles_dgvFiles", true).Single();
                WaitFor(() => grid.Rows.Count == 2 && form.Controls.Find("pFiles_bAddFiles", true).Single().Enabled, "files added");

                while (wizard.currentpage.controls.Name != "pSave")
                    Click(form, "pFooter_bNext");
                // as the folder dialog of "Select a different folder" sets it
                form.Controls.Find("pSave_rOutFolder", true).Single().Text = output;
                Click(form, "pFooter_bNext");

                WaitFor(() => wizard.currentpage.controls.Name == "pReport" && wizard.status != Wizard.Status.Executing, "recovery ended");
                string[] results = Directory.GetDirectories(output).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(2, results.Length);
                Assert.StartsWith("Recovered clients.frm", results[0]);
                Assert.StartsWith("Recovered orders.frm", results[1]);
                Assert.Contains("first order", File.ReadAllText(Path.Combine(output, results[1], "orders.frm.sql")));
            }
        }

        [Fact]
        public void RemoveFilesTakesOutTheSelectedRowsOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wiz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "a.frm"), Path.Combine(dir, "b.frm"), Path.Combine(dir, "c.frm") };
            foreach (string file in files)
                File.WriteAllText(file, "INSERT INTO t VALUES (1)\n");

            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                Click(form, "pFooter_bNext");
                typeof(Panels).GetMethod("StartAddFilesToListThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panels, new object[] { files });
                DataGridView grid = (DataGridView)form.Controls.Find("pFiles_dgvFiles", true).Single();
                WaitFor(() => grid.Rows.Count == 3 && form.Controls.Find("pFiles_bAddFiles", true).Single().Enabled, "files added");

                grid.ClearSelection();
                grid.Rows[2].Selected = true;
                grid.Rows[0].Selected = true;
                Click(form, "pFiles_bRemoveFiles");
                Assert.Equal(new[] { "b.frm" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName(((FileToRecover)r.Tag).Path)).ToArray());
            }
        }

        [Fact]
        public void TheOptionsPageSelectsTheDefaultClassAndAFailedReadStaysWithItsError()
        {
            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                ESROptionsSet esr = new ESROptionsSet { totalTypes = new[] { "IPM.Note", "IPM.Contact", "IPM.Task" }, defMsgIndex = 1 };
                typeof(Panels).GetField("_CustomOptions", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panels, esr);
                typeof(Panels).GetMethod("ShowEsrOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panels, null);
                Assert.Equal("IPM.Contact", ((ComboBox)form.Controls.Find("pOptionsEsr_cbMessageClass", true).Single()).SelectedItem);

                Click(form, "pFooter_bNext");
                typeof(Panels).GetMethod("OnEndGetOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panels, new object[] { "The engine gave no options" });
                Assert.Equal("pFiles", wizard.currentpage.controls.Name);
                Assert.Contains(wizard.currentpage.messages, m => m.message == "The engine gave no options");
            }
        }

        [Fact]
        public void AFormatIsChosenInTheRecoverToBoxAndTheRecoveryRunsWithIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wiz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "a.frm");
            File.WriteAllText(file, "INSERT INTO a VALUES (1)\n");

            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                Click(form, "pFooter_bNext");
                typeof(Panels).GetMethod("StartAddFilesToListThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panels, new object[] { new[] { file } });
                DataGridView grid = (DataGridView)form.Controls.Find("pFiles_dgvFiles", true).Single();
                WaitFor(() => grid.Rows.Count == 1 && form.Controls.Find("pFiles_bAddFiles", true).Single().Enabled, "file added");

                // the box is opened and drawn before a value stands in it, then a format is picked
                grid.CurrentCell = grid.Rows[0].Cells["OutputFormat"];
                grid.BeginEdit(false);
                ComboBox box = (ComboBox)grid.EditingControl;
                box.SelectedIndex = -1;
                box.DroppedDown = true;
                box.Refresh();
                Application.DoEvents();
                box.SelectedIndex = 0;
                box.DroppedDown = false;
                Assert.True(grid.EndEdit());
                ORExtension chosen = (ORExtension)grid.Rows[0].Cells["OutputFormat"].Value;

                while (wizard.currentpage.controls.Name != "pSave")
                    Click(form, "pFooter_bNext");
                form.Controls.Find("pSave_rOutFolder", true).Single().Text = dir;
                Click(form, "pFooter_bNext");
                WaitFor(() => wizard.currentpage.controls.Name == "pReport" && wizard.status != Wizard.Status.Executing, "recovery ended");
                Assert.Equal(chosen.Extension, ((FileToRecover)grid.Rows[0].Tag).OutputFormat);
                Assert.Single(Directory.GetDirectories(dir, "Recovered a.frm*"));
            }
        }

        [Fact]
        public void AboutOpensFromTheHelpMenuAndOkClosesIt()
        {
            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                About shown = null;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    shown = Application.OpenForms.OfType<About>().FirstOrDefault();
                    if (shown != null)
                    {
                        timer.Stop();
                        Click(shown, "pAbout_bOk");
                    }
                };
                timer.Start();
                typeof(ui).GetMethod("mHelpAbout_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

                Assert.NotNull(shown);
                Assert.True(shown.IsDisposed);
            }
        }

        private static T Find<T>(Control parent, Func<T, bool> which) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c as T, Find(c, which) }).FirstOrDefault(c => c != null && which(c));
        }

        [Fact]
        public void DiagnosticsFromAboutWritesTheChosenArchive()
        {
            string archive = Path.Combine(Path.GetTempPath(), "diag-" + Guid.NewGuid().ToString("N") + ".zip");
            Wizard wizard;
            Panels panels;
            using (ui form = OpenWizard(out wizard, out panels))
            {
                // as a user answers: Diagnostics..., Yes, the file name, Save, then OK
                int step = 0;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    Button yes = Find<Button>(top, b => b.Text == "Yes");
                    ComboBox name = Find<ComboBox>(top, c => c.Text == "ordiag.zip");
                    if (step == 0 && top is About)
                    {
                        step = 1;
                        top.BeginInvoke((MethodInvoker)(() => Click(top, "pAbout_bDiagnostics")));
                    }
                    else if (step == 1 && yes != null)
                    {
                        step = 2;
                        yes.PerformClick();
                    }
                    else if (step == 2 && name != null)
                    {
                        step = 3;
                        name.Text = archive;
                        Find<Button>(top, b => b.Text == "Save").PerformClick();
                    }
                    else if (step == 3 && top is About)
                    {
                        timer.Stop();
                        Click(top, "pAbout_bOk");
                    }
                };
                timer.Start();
                typeof(ui).GetMethod("mHelpAbout_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(archive))
                Assert.Contains("Product: 256", new StreamReader(zip.Entries.Single().Open()).ReadToEnd());
        }
    }
}
