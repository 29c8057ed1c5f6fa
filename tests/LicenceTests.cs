using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ActivationServerStandIn;
using belrara;
using Xunit;

namespace belrara.Tests
{
    // The licence manager's checks (Key, activation.Activation) against the activation server stand-in.
    public class LicenceTests
    {
        private static string Hid()
        {
            string hid = null;
            new activation.Activation().GenerateHID(ref hid);
            return hid;
        }

        [Fact]
        public void OnlineActivationReachesTheStandInAndItsRefusalComesBack()
        {
            ActivationServer server = new ActivationServer(0);
            try
            {
                foreach (bool activate in new[] { true, false })
                {
                    activation.Activation act = new activation.Activation();
                    act.SetServer("127.0.0.1:" + server.Port);
                    byte[] response = new byte[64];
                    int size = 0;
                    activation.ErrorCodes ret = act.CommitActivation("ABCDE-12345-FGHIJ", activate, ref response, ref size);

                    Assert.Equal(activation.ErrorCodes.ERR_UNKNOWN_ERROR, ret);
                    Assert.Contains("could not " + (activate ? "activate" : "deactivate") + " the license", Encoding.ASCII.GetString(response));
                    Assert.StartsWith("GET /cgi-bin/disp/dispatcher.php?v=1&a=" + (activate ? 1 : 0) + ";ABCDE12345FGHIJ;" + Hid() + " HTTP/1.1", server.LastRequest);
                }
                Assert.Equal(2, server.Requests);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void HardwareIdIsStableAndInTheKeyAlphabet()
        {
            string hid = Hid();
            Assert.Matches("^[0-9A-Za-z]{8,}$", hid);
            Assert.Equal(hid, Hid());
        }

        [Fact]
        public void EveryTypedKeyIsRefusedWithTheCodesOwnMessage()
        {
            Key key = new Key(new Installation(InstallationTests.MakeRoot(), true));
            Assert.Equal(-1, key.GetLicenseVersion());

            foreach (string typed in new[] { "", "!!!", "ABCDE12345FGHIJ67890KLMNO", "00000000000000000000" })
            {
                int[] products = new int[128];
                string error = null;
                Assert.Equal(Key.KeyErrors.CommonError, key.CheckKeyBytes("myr", typed, DateTime.Now, ref products, ref error));
                Assert.Equal("Invalid license key.", error);
                Assert.All(products, days => Assert.Equal(0, days));
            }
        }

        [Fact]
        public void KeyCheckComesBeforeTheServer()
        {
            Installation inst = new Installation(InstallationTests.MakeRoot(), true);
            Key key = new Key(inst);
            ActivationServer server = new ActivationServer(0);
            IniFile ini = new IniFile(inst.globalIniPath);
            string saved = ini.IniReadValue("Common", "ActivationServer");
            ini.IniWriteValue("Common", "ActivationServer", "127.0.0.1:" + server.Port);
            try
            {
                byte[] response = new byte[64];
                string error = null;
                Assert.Equal(-1, key.CommitActivation("ABCDE12345FGHIJ67890KLMNO", true, DateTime.Now, ref response, ref error));
                Assert.Equal("Invalid license key.", error);
                Assert.Equal(0, server.Requests);
            }
            finally
            {
                ini.IniWriteValue("Common", "ActivationServer", saved.Length > 0 ? saved : null);
                server.Stop();
            }
        }

        [Fact]
        public void ManualResponseCodesAreRefused()
        {
            Key key = new Key(new Installation(InstallationTests.MakeRoot(), true));
            string typed = "ABCDE12345FGHIJ67890KLMNO";

            // The unsigned value the server would sign: md5(key + hid), written in base 62 as a code is.
            byte[] md5 = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(typed + Hid()));
            char[] decimalDigits = new char[0], code = new char[0];
            inst.xNumber number = new inst.xNumber();
            number.ConvertTo(new belrara.BigInteger(md5).ToHexString().ToCharArray(), 16, 10, ref decimalDigits, 0);
            number.ConvertTo(decimalDigits, 10, 62, ref code, 0);

            foreach (string response in new[] { "", "1", "zzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzz zzzzzzzzzz", new string(code) })
                Assert.Equal((int)Key.KeyErrors.InvalidKey, key.CheckActivation(typed, response));
        }

        [Fact]
        public void StoredKeyAndActivationDoNotMakeALicence()
        {
            Installation inst = new Installation(InstallationTests.MakeRoot(), true);
            inst.ResourceSet("Activation/Key", "ABCDE12345FGHIJ67890KLMNO");
            inst.ResourceSet("Activation/Activation", "1");
            Key key = new Key(inst);

            string error = null;
            Assert.Equal(Key.KeyErrors.CommonError, key.ProductSerialProcessing(DateTime.Now, ref error, false));
            Assert.Equal("Invalid license key.", error);
            Assert.Equal(-1, key.LicenseType);
        }

        // The licence manager as the wizard opens it (ui in a RunLM* mode), shown so its buttons can be clicked.
        private static ui OpenLicenceManager(MainMode mode, out Wizard wizard)
        {
            ui lm = new ui(mode, new Installation(InstallationTests.MakeRoot(), true));
            lm.Show();
            Application.DoEvents();
            wizard = (Wizard)typeof(ui).GetField("_wizard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lm);
            return lm;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void ClickNext(ui lm)
        {
            Find<Button>(lm, "pFooter_bNext").PerformClick();
            Application.DoEvents();
        }

        private static string[] Messages(Wizard wizard)
        {
            return wizard.currentpage.messages.Select(m => m.message).ToArray();
        }

        [Theory]
        [InlineData(MainMode.RunLMNormal, "pMode")]
        [InlineData(MainMode.RunLMActivate, "pKey")]
        [InlineData(MainMode.RunLMDeactivate, "pKey")]
        [InlineData(MainMode.RunLMNormalUG, "pMode")]
        [InlineData(MainMode.RunLMActivateUG, "pKey")]
        [InlineData(MainMode.RunLMDeactivateUG, "pKey")]
        public void LicenceManagerOpensInEachMode(MainMode mode, string firstPage)
        {
            Wizard wizard;
            using (ui lm = OpenLicenceManager(mode, out wizard))
            {
                Assert.Equal(Wizard.Fuctionality.LicenseManager, wizard.Result.WizardFunctionality);
                Assert.Equal(firstPage, wizard.currentpage.controls.Name);
                bool deactivate = mode == MainMode.RunLMDeactivate || mode == MainMode.RunLMDeactivateUG;
                if (firstPage == "pKey")
                    Assert.Equal(deactivate, Find<TextBox>(lm, "pKey_tName").ReadOnly);
                Assert.Equal(!deactivate && firstPage == "pKey", wizard.Result.Activation);
            }
        }

        [Fact]
        public void LicenceManagerRefusesAnEmptyAndAMalformedKey()
        {
            Wizard wizard;
            using (ui lm = OpenLicenceManager(MainMode.RunLMNormal, out wizard))
            {
                Assert.Equal("pMode", wizard.currentpage.controls.Name);
                ClickNext(lm);
                Assert.Equal("pMode", wizard.currentpage.controls.Name);
                Assert.Equal(new[] { "Set activation or deactivation mode." }, Messages(wizard));

                Find<RadioButton>(lm, "pMode_rActivate").Checked = true;
                ClickNext(lm);
                Assert.Equal("pKey", wizard.currentpage.controls.Name);

                ClickNext(lm);
                Assert.Equal("pKey", wizard.currentpage.controls.Name);
                Assert.Equal(new[] { "Enter key, name and company." }, Messages(wizard));

                Find<TextBox>(lm, "pKey_tKey").Text = "AB-12!";
                Find<TextBox>(lm, "pKey_tName").Text = "Tester";
                foreach (int method in new[] { 0, 1 })
                {
                    Find<ComboBox>(lm, "pKey_cMethod").SelectedIndex = method;
                    ClickNext(lm);
                    Assert.Equal("pKey", wizard.currentpage.controls.Name);
                    Assert.Equal(new[] { "Invalid license key." }, Messages(wizard));
                }
            }
        }

        [Fact]
        public void DeactivationOpensOnTheKeyPageAndRefusesTheKey()
        {
            Wizard wizard;
            using (ui lm = OpenLicenceManager(MainMode.RunLMDeactivate, out wizard))
            {
                Assert.Equal("pKey", wizard.currentpage.controls.Name);
                Assert.False(wizard.Result.Activation);
                Assert.True(Find<TextBox>(lm, "pKey_tName").ReadOnly);
                ClickNext(lm);
                Assert.Equal("pKey", wizard.currentpage.controls.Name);
                Assert.Equal(new[] { "Invalid license key." }, Messages(wizard));
            }
        }

        [Fact]
        public void CodePageRefusesAResponseCode()
        {
            Wizard wizard;
            using (ui lm = OpenLicenceManager(MainMode.RunLMActivate, out wizard))
            {
                Assert.Equal("pKey", wizard.currentpage.controls.Name);
                Find<TextBox>(lm, "pKey_tKey").Text = "ABCDE-12345-FGHIJ-67890-KLMNO";
                Find<TextBox>(lm, "pKey_tName").Text = "Tester";
                Find<ComboBox>(lm, "pKey_cMethod").SelectedIndex = 1;
                ClickNext(lm);
                Assert.Equal(new[] { "Invalid license key." }, Messages(wizard));

                // No key passes, so the code page is reached here past the key page's check.
                wizard.currentpage.valid = true;
                wizard.Next();
                Assert.Equal("pCode", wizard.currentpage.controls.Name);
                Find<TextBox>(lm, "textBox2").Text = "1";
                ClickNext(lm);
                Assert.Equal("pCode", wizard.currentpage.controls.Name);
                Assert.Equal(new[] { "Invalid code" }, Messages(wizard));
                Assert.NotEqual(Wizard.Status.Success, wizard.Result.WizardStatus);
            }
        }
    }
}
