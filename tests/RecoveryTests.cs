using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using belrara;
using Xunit;

namespace belrara.Tests
{
    // The wizard's recovery job: ORRecoverer and FenlaZo.ORWrapper over the engine stand-in (myrdemo.dll).
    public class RecoveryTests
    {
        // The installation the build lays out: out/myr beside the test output (tests/bin).
        internal static string InstallFolder
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "myr")); }
        }

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static ORRecoverer MakeRecoverer(out Installation inst)
        {
            string exe = InstallationTests.MakeRoot();
            File.Copy(Path.Combine(InstallFolder, "myrdemo.dll"), Path.Combine(Path.GetDirectoryName(exe), "myrdemo.dll"));
            inst = new Installation(exe, true);
            return new ORRecoverer(inst);
        }

        private static bool Init(ORRecoverer rec, Installation inst, FenlaZo._SetProgressBar progress, FenlaZo._RecoveryEnds ends)
        {
            return rec.Wrapper.InitWrapper("myr", 22, (int)ui.LicenseVersion.DemoVersion, text => { }, text => { },
                progress, ends, text => { }, inst.GetLogFolder() + "\\log_myr.log");
        }

        [Fact]
        public void DamagedFileIsRecoveredIntoItsResultFolderWithProgressAndReport()
        {
            Installation inst;
            ORRecoverer rec = MakeRecoverer(out inst);
            string dir = TempDir();
            string file = Path.Combine(dir, "orders.frm");
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("CREATE TABLE orders (id int);\0\x01\x02row one: it's 'quoted'\n\u0003ab\n")
                .Concat(new byte[] { 0xff, 0xfe }).ToArray());
            List<int> progress = new List<int>();
            int ended = 1;
            Assert.True(Init(rec, inst, p => progress.Add(p), r => ended = r));

            string result = rec.CreateRecoverResultPath("orders.frm", Path.Combine(dir, "out"), true);
            int err = rec.Wrapper.RunRecover(file, result, rec.CreateTempPath(inst.GetTempPath(), "myr"));

            Assert.Equal((int)OR_Codes.or_ok, err);
            Assert.Equal(0, ended);
            Assert.Equal(100, progress.Last());
            string script = Path.Combine(result, "orders.frm.sql");
            Assert.Equal(new[] {
                "CREATE TABLE IF NOT EXISTS `orders` (`record` INT, `data` TEXT);",
                "INSERT INTO `orders` VALUES (1, 'CREATE TABLE orders (id int);');",
                "INSERT INTO `orders` VALUES (2, 'row one: it\\'s \\'quoted\\'');" }, File.ReadAllLines(script));
            Assert.Equal(new[] { Path.GetFullPath(script) }, File.ReadAllLines(Path.Combine(result, "scripts.txt")));

            FenlaZo.ORWrapper.RecoveryResults report = new FenlaZo.ORWrapper.RecoveryResults();
            Assert.True(rec.Wrapper.GetRecoveryReport(ref report));
            Assert.Equal(new[] { "Bytes read", "Records recovered", "Bytes recovered", "Damaged bytes skipped" }, report.ArrNames);
            Assert.Equal(new[] { "61", "2", "51", "8" }, report.ArrValues);
            rec.Wrapper.DeInitWrapper();
        }

        [Fact]
        public void BreakFlagStopsTheRunWithTheCancelCode()
        {
            Installation inst;
            ORRecoverer rec = MakeRecoverer(out inst);
            string dir = TempDir();
            string file = Path.Combine(dir, "big.frm");
            File.WriteAllText(file, string.Concat(Enumerable.Repeat("a readable record\n", 100000)));
            int last = -1;
            Assert.True(Init(rec, inst, p => { last = p; if (p >= 10) rec.Wrapper._BreakFlag = true; }, r => { }));

            int err = rec.Wrapper.RunRecover(file, rec.CreateRecoverResultPath("big.frm", dir, true), dir);

            Assert.Equal((int)OR_Codes.or_cnusrcnc, err);
            Assert.Equal(10, last);
            FenlaZo.ORWrapper.RecoveryResults report = new FenlaZo.ORWrapper.RecoveryResults();
            Assert.True(rec.Wrapper.GetRecoveryReport(ref report));
            Assert.True(long.Parse(report.ArrValues[0]) < new FileInfo(file).Length);
            Assert.Empty(Directory.GetFiles(dir, "scripts.txt", SearchOption.AllDirectories));
        }

        [Fact]
        public void MissingOrUnreadableInputGivesTheEnginesErrorCodes()
        {
            Installation inst;
            ORRecoverer rec = MakeRecoverer(out inst);
            string dir = TempDir();
            Assert.True(Init(rec, inst, p => { }, r => { }));

            Assert.Equal((int)OR_Codes.or_crf, rec.Wrapper.RunRecover(Path.Combine(dir, "none.frm"), Path.Combine(dir, "r1"), dir));
            Assert.False(File.Exists(Path.Combine(dir, "r1.sql")));

            string noise = Path.Combine(dir, "noise.frm");
            File.WriteAllBytes(noise, new byte[] { 1, 2, 65, 66, 0, 200, 67, 0, 10, 13 });
            Assert.Equal((int)OR_Codes.or_ntr, rec.Wrapper.RunRecover(noise, Path.Combine(dir, "r2"), dir));
        }

        [Fact]
        public void EngineIsTheDemoOneSoTheLicenceStaysDemo()
        {
            Installation inst;
            ORRecoverer rec = MakeRecoverer(out inst);

            int version;
            Assert.True(rec.Wrapper.GetDllVersion(out version, inst.GetDllName()));
            Assert.Equal(0, version);
            Assert.Equal(ui.LicenseVersion.DemoVersion, inst.GetDllLicenseVersion());
        }

        [Fact]
        public void AssociatedFilesAreTheTablesOtherFilesBesideIt()
        {
            Installation inst;
            ORRecoverer rec = MakeRecoverer(out inst);
            string dir = TempDir();
            foreach (string name in new[] { "t1.frm", "t1.MYD", "t1.MYI", "t1.txt", "t2.frm" })
                File.WriteAllText(Path.Combine(dir, name), "data");
            Assert.True(Init(rec, inst, p => { }, r => { }));

            string[] associated;
            Assert.True(rec.Wrapper.GetAssociatedFiles(Path.Combine(dir, "t1.frm"), out associated));
            Assert.Equal(new[] { "t1.MYD", "t1.MYI" }, associated.Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
