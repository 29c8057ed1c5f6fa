using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace belrara.Tests
{
    // The recovery program's command-line mode (Program, ConsoleRecoverer), run as a user runs it: out/myr/myr.exe with arguments.
    public class CommandLineTests
    {
        private static string Run(string workDir, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(RecoveryTests.InstallFolder, "myr.exe") + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            psi.WorkingDirectory = workDir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Close(); // no terminal: Console.ReadKey must not hold the run
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                return output;
            }
        }

        private static string DataDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cmd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.frm"), "first table record\n\x01\x02");
            File.WriteAllText(Path.Combine(dir, "b.frm"), "\x05second table record\n");
            return dir;
        }

        [Fact]
        public void DemoRunRecoversEachFileIntoItsFolderUnderTheOutputFolder()
        {
            string dir = DataDir();

            string output = Run(dir, "*.frm out /demo");

            Assert.Equal(2, output.Split('\n').Count(l => l.Trim() == "Recovery completed successfully."));
            string[] scripts = Directory.GetFiles(Path.Combine(dir, "out"), "*.sql", SearchOption.AllDirectories);
            Assert.Equal(new[] { "a.frm.sql", "b.frm.sql" }, scripts.Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("INSERT INTO `b` VALUES (1, 'second table record');", File.ReadAllLines(scripts.Single(s => s.EndsWith("b.frm.sql"))));
        }

        [Fact]
        public void FileListKeepsTheSpacesInItsFileNames()
        {
            string dir = DataDir();
            File.Move(Path.Combine(dir, "a.frm"), Path.Combine(dir, "my a.frm"));

            Run(dir, "/fl={my a.frm,b.frm} out /demo");

            string[] scripts = Directory.GetFiles(Path.Combine(dir, "out"), "*.sql", SearchOption.AllDirectories);
            Assert.Equal(new[] { "b.frm.sql", "my a.frm.sql" }, scripts.Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void CommandLineNeedsTheServiceLicenceUnlessItIsADemoRun()
        {
            string dir = DataDir();

            string output = Run(dir, "a.frm out");

            Assert.Contains("Command line is supported in Service License only", output);
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));
        }

        [Fact]
        public void HelpListsTheSwitches()
        {
            string output = Run(DataDir(), "/?");

            Assert.Contains("/fl={file1,file2,...}", output);
            Assert.Contains("/demo", output);
        }

        [Fact]
        public void EachBadCommandLinePrintsItsOwnMessage()
        {
            string dir = DataDir();
            Directory.CreateDirectory(Path.Combine(dir, "empty"));

            Assert.Contains("The command line contains one ore more invalid parameters.", Run(dir, "a.frm out /demo /zz"));
            Assert.Contains("directory does not exist", Run(dir, "nodir/*.frm out /demo"));
            Assert.Contains(Path.Combine(dir, "empty") + " is empty.", Run(dir, "empty out /demo"));
            Assert.Contains("Expecting a different number of arguments.", Run(dir, "a.frm /demo"));
            Assert.Contains("One ore more files in list of files to recover can not be found", Run(dir, "/fl={a.frm,c.frm} out /demo"));
            Assert.Contains("The /sf parameter may be used only when recovering one file.", Run(dir, "/fl={a.frm,b.frm} out /demo /sf=x.sql"));
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));
        }
    }
}
