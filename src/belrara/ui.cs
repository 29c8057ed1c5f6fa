/*
 * The main window. In the normal mode it runs the recovery wizard: the start page (Index), then
 * the pages of Panels. In the licence-manager modes (from the wizard or from the viewer) it runs
 * the pages of PanelsOrlm. The frame of both (the header and messages browsers, the page place and
 * the Help/Previous/Next/Cancel buttons) is that of Panels. The status strip shows the wizard's
 * status text, its progress and the licence; Help > About shows the About dialog. At the end of a
 * recovery that asks for it, the product's import tool is started (LaunchExec).
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace belrara
{
    public partial class ui : Form
    {
        /// <summary>
        /// The licence the wizard runs under. NoLicense to ServiceVersion are the key's
        /// LicenseType values (-1: no key, 0: a suite demo).
        /// </summary>
        public enum LicenseVersion
        {
            NoLicense = -1,
            DemoVersion = 0,
            StandardVersion = 1,
            EnterpriseVersion = 2,
            ServiceVersion = 3,
            DemoVersion11 = 4,
            Trial = 5
        }

        public class reportView
        {
            /// <summary>
            /// Recovery results the report tells apart (the engine's codes, OR_Codes).
            /// </summary>
            public enum Result
            {
                Ok = (int)OR_Codes.or_ok,
                User_cancel = (int)OR_Codes.or_cnusrcnc
            }
        }

        private readonly MainMode _mode;
        private readonly Installation _inst;
        private Key _keyWorker;
        private LicenseVersion _license = LicenseVersion.DemoVersion;
        private Panels _panels;
        private PanelsOrlm _panelsOrlm;
        private Index _index;
        private Wizard _wizard;

        public ui(MainMode mode, Installation inst)
        {
            _mode = mode;
            _inst = inst;
            InitializeComponent();
            InitializeStrings();
            LoadIcon();

            _keyWorker = new Key(inst);
            if (IsLicenseManagerMode(mode))
            {
                StartLicenseManager();
            }
            else if (InitializeLicense())
            {
                StartRecoveryWizard();
            }
            else
            {
                Dispose();
            }
        }

        private static bool IsLicenseManagerMode(MainMode mode)
        {
            return mode == MainMode.RunLMNormal || mode == MainMode.RunLMActivate || mode == MainMode.RunLMDeactivate ||
                   mode == MainMode.RunLMNormalUG || mode == MainMode.RunLMActivateUG || mode == MainMode.RunLMDeactivateUG;
        }

        private void InitializeStrings()
        {
            string product = _inst.Resource("App/Resources/DllStrings/" + _inst.CurrentProduct + "/gen/Product", _inst.CurrentProduct);
            string build = _inst.Resource("App/Resources/DllStrings/" + _inst.CurrentProduct + "/gen/Build", "");
            Text = (product + " " + build).Trim();
            mHelp.Text = _inst.Resource("App/Resources/ui/menu/Help/Text", mHelp.Text);
            mHelpContents.Text = _inst.Resource("App/Resources/ui/menu/Help/Contents", mHelpContents.Text);
            mHelpLM.Text = _inst.Resource("App/Resources/ui/menu/Help/LicenseManager", mHelpLM.Text);
            mHelpAbout.Text = _inst.Resource("App/Resources/ui/menu/Help/About", mHelpAbout.Text);
        }

        private void LoadIcon()
        {
            try
            {
                string path = Path.Combine(_inst.ProductPath(_inst.CurrentProduct), _inst.CurrentProduct + ".ico");
                if (File.Exists(path))
                    Icon = new Icon(path);
            }
            catch (Exception e)
            {
                _inst.Log(Installation.LogType.error, "ui: load icon failed: " + e.Message);
            }
        }

        /// <summary>
        /// The licence of the engine (demo or full) and, for a full engine, of the key. A key
        /// that fails its check opens the licence manager; the wizard runs only once it passes.
        /// </summary>
        private bool InitializeLicense()
        {
            _license = _inst.GetDllLicenseVersion();
            DateTime dt = _inst.GetDateTime();
            _keyWorker.AddTime(dt);
            if (_license == LicenseVersion.DemoVersion)
                return true;

            string msg = null;
            Key.KeyErrors err = _keyWorker.ProductSerialProcessing(dt, ref msg);
            if (err != Key.KeyErrors.NoError)
            {
                _inst.Log(Installation.LogType.warning, "ui: license check error: " + err);
                using (ui lm = new ui(MainMode.RunLMNormal, _inst))
                {
                    if (lm.IsDisposed || lm.ShowDialog() != DialogResult.OK)
                        return false;
                }
                _keyWorker = new Key(_inst);
                err = _keyWorker.ProductSerialProcessing(dt, ref msg);
                if (err != Key.KeyErrors.NoError)
                    return false;
            }
            _license = (LicenseVersion)_keyWorker.LicenseType;
            if (_license == LicenseVersion.NoLicense)
                _license = LicenseVersion.DemoVersion;
            return true;
        }

        private void CreateFrame()
        {
            _panels = new Panels(this, _license);
            _panels.Dock = DockStyle.Fill;
            pHost.Controls.Add(_panels);
            _wizard = new Wizard(_panels.pFiles, _panels.pFooter_bNext, _panels.pFooter_bPrevious, _panels.pFooter_bCancel,
                                 _panels.wHeader, _panels.wMessages);
            _wizard.Closed += new EventHandler(wizard_Closed);
            _panels.pFooter_bHelp.Click += new EventHandler(bHelp_Click);
            ShowLicense();
        }

        private void StartRecoveryWizard()
        {
            CreateFrame();
            _wizard.Result.WizardFunctionality = Wizard.Fuctionality.Recover;

            // start page
            _index = new Index(_inst, 150);
            Panel pStart = new Panel();
            pStart.Name = "pStart";
            pStart.BackColor = SystemColors.Window;
            _index.Browser.Parent = pStart;
            _index.Browser.Navigating += new WebBrowserNavigatingEventHandler(Index_Navigating);
            pStart.Resize += delegate { _index.Wrap(); };
            _wizard.AddPage(pStart, null, true, _inst.Resource("App/ui/Wizard/Recover/Start", "Start"),
                            _inst.Resource("App/ui/Wizard/Recover/StartDesc", "Click Next to start a recovery session."));

            _panels.StatusChange += new Panels.StatusTextEventHandler(panels_StatusChange);
            _panels.ProgressChange += new Panels.ProgressChangeEventHandler(panels_ProgressChange);
            _panels.Init(_wizard, _inst, _keyWorker);
            _wizard.Start();
        }

        private void StartLicenseManager()
        {
            _license = _inst.GetDllLicenseVersion();
            if (_license != LicenseVersion.DemoVersion && _keyWorker.LicenseType > (int)LicenseVersion.DemoVersion)
                _license = (LicenseVersion)_keyWorker.LicenseType;
            CreateFrame();
            _panels.HidePages();
            _wizard.Result.WizardFunctionality = Wizard.Fuctionality.LicenseManager;

            PanelsOrlm.LaunchLmParams pars = PanelsOrlm.LaunchLmParams.NoMode;
            if (_mode == MainMode.RunLMActivate || _mode == MainMode.RunLMActivateUG)
                pars |= PanelsOrlm.LaunchLmParams.Activate;
            if (_mode == MainMode.RunLMDeactivate || _mode == MainMode.RunLMDeactivateUG)
                pars |= PanelsOrlm.LaunchLmParams.Deactivate;
            if (_mode == MainMode.RunLMNormalUG || _mode == MainMode.RunLMActivateUG || _mode == MainMode.RunLMDeactivateUG)
                pars |= PanelsOrlm.LaunchLmParams.FromUG;

            _panelsOrlm = new PanelsOrlm();
            _panelsOrlm.Init(_wizard, _keyWorker, _inst, pars);

            bool chooseMode = (pars & (PanelsOrlm.LaunchLmParams.Activate | PanelsOrlm.LaunchLmParams.Deactivate)) == 0;
            string lmKey = "App/ui/Wizard/LicenseManager/";
            _wizard.AddPage(_panelsOrlm.pMode, null, chooseMode, _inst.Resource(lmKey + "Mode", "Mode"),
                            _inst.Resource(lmKey + "ModeDesc", "Choose whether to activate or to deactivate the license on this computer."));
            _wizard.AddPage(_panelsOrlm.pKey, null, true, _inst.Resource(lmKey + "Key", "License Key"),
                            _inst.Resource(lmKey + "KeyDesc", "Enter the license key, your name and company, and choose the activation method."));
            _wizard.AddPage(_panelsOrlm.pCode, null, false, _inst.Resource(lmKey + "Code", "Activation Code"),
                            _inst.Resource(lmKey + "CodeDesc", "Send the request code to the activation site and enter the response code you get."));
            _wizard.AddPage(_panelsOrlm.pConfirmation, null, true, _inst.Resource(lmKey + "Confirmation", "Confirmation"),
                            _inst.Resource(lmKey + "ConfirmationDesc", "The result of the operation."));
            Text = _inst.Resource(lmKey + "Title", "License Manager");
            _wizard.Start();
        }

        private void ShowLicense()
        {
            string licenseName = Enum.GetName(typeof(LicenseVersion), _license);
            toolStripStatusLabelLicense.Text = _inst.Resource("App/Resources/ui/statusStrip/toolStripStatusLabelLicense/Text[@Name='" + licenseName + "']",
                                                              Key.GetLicenseString(_license));
            // a demo engine has no licence to manage
            mHelpLM.Visible = _license != LicenseVersion.DemoVersion && !IsLicenseManagerMode(_mode);
        }

        /// <summary>
        /// Starts the import tool of the product (&lt;product&gt;_exec.exe beside the program) on the
        /// recovery results in path.
        /// </summary>
        public void LaunchExec(string path, string product)
        {
            try
            {
                string exe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), product + "_exec.exe");
                _inst.Log(Installation.LogType.info, "ui: LaunchExec " + exe + " \"" + path + "\"");
                if (!File.Exists(exe))
                {
                    _inst.Log(Installation.LogType.error, "ui: import tool not found: " + exe);
                    MessageBox.Show(String.Format(Program.DllNotFoundMessage, Path.GetFileName(exe)), SelteraResources.General.CompanyName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                ProcessStartInfo ps = new ProcessStartInfo(exe, "\"" + path + "\"");
                ps.WorkingDirectory = Path.GetDirectoryName(exe);
                Process.Start(ps);
            }
            catch (Exception e)
            {
                _inst.Log(Installation.LogType.error, "ui: LaunchExec failed: " + e.Message);
                MessageBox.Show(e.Message, SelteraResources.General.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Handlers

        private void wizard_Closed(object sender, EventArgs e)
        {
            WizardResult result = _wizard.Result;
            if (result.WizardFunctionality == Wizard.Fuctionality.LicenseManager)
                DialogResult = result.WizardStatus == Wizard.Status.Success ? DialogResult.OK : DialogResult.Cancel;

            if (result.WizardNeedExec && !String.IsNullOrEmpty(result.WizardResultString))
            {
                string[] split = result.WizardResultString.Split(';');
                if (split.Length > 1)
                    LaunchExec(split[0], split[1]);
            }
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_wizard != null && !_wizard.Result.Ended && _wizard.status == Wizard.Status.Executing)
            {
                // the page's Cancel handler asks whether to stop the job
                _wizard.bCancel.PerformClick();
                if (_wizard.NeedCancelEvent)
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_panels != null)
                _panels.DeInit();
            base.OnFormClosed(e);
        }

        private void Index_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url == null || e.Url.OriginalString.Length == 0 || e.Url.OriginalString == "about:blank")
                return;
            e.Cancel = true;
            if (e.Url.Scheme == "http" || e.Url.Scheme == "https" || e.Url.Scheme == "mailto")
                Process.Start(e.Url.AbsoluteUri);
            else
                _wizard.Next();
        }

        private void panels_StatusChange(object sender, StatusChangeArg e)
        {
            RunOnUiThread(delegate { toolStripStatusLabel.Text = e.Status; });
        }

        private void panels_ProgressChange(object sender, ProgressChangeArg e)
        {
            RunOnUiThread(delegate
            {
                toolStripProgressBar.Value = Math.Max(toolStripProgressBar.Minimum, Math.Min(toolStripProgressBar.Maximum, e.val));
            });
        }

        private void RunOnUiThread(MethodInvoker method)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(method);
            else
                method();
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            if (_panelsOrlm != null)
                _panelsOrlm.ShowHelp();
            else if (_panels != null)
                _panels.ShowHelp();
        }

        private void mHelpContents_Click(object sender, EventArgs e)
        {
            bHelp_Click(sender, e);
        }

        private void mHelpLM_Click(object sender, EventArgs e)
        {
            using (ui lm = new ui(MainMode.RunLMNormal, _inst))
            {
                if (lm.IsDisposed)
                    return;
                if (lm.ShowDialog(this) == DialogResult.OK)
                {
                    _keyWorker = new Key(_inst);
                    if (_license != LicenseVersion.DemoVersion)
                    {
                        _license = (LicenseVersion)_keyWorker.LicenseType;
                        ShowLicense();
                    }
                }
            }
        }

        private void mHelpAbout_Click(object sender, EventArgs e)
        {
            using (About about = new About())
            {
                about.Init(_inst, _license == LicenseVersion.DemoVersion);
                about.ShowDialog(this);
            }
        }

        #endregion
    }
}
