/*
 * Fills in and runs a fixed about dialog. Init takes an Installation and pulls translated texts,
 * the product name and build, activation details and a license label from its resources, then
 * loads an icon for the product, so it must run before the form is shown or any handler fires. The
 * handlers reuse the fields Init sets. The diagnostics button asks for confirmation and a save
 * path, then calls the native library through P/Invoke, and the two link labels pass the product
 * URL or a mailto address to the shell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using static belrara.ui;

namespace belrara
{
    partial class About : Form
    {
        /* File name of operating library*/
        public const string DllName = "orcmn.dll";

        /// <summary>
        /// Asks the native library named by DllName to write a diagnostics report to file; the
        /// diagnostics handler supplies fixed values for the other arguments.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern int ORdiag(string file, int needzip, string prname, string gui, int build);

        /// <summary>
        /// Selects a product inside the native library; it is called before ORdiag so that product
        /// is recorded in the report.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern int Initialize(int product);

        /// <summary>
        /// Set by Init; every resource lookup, the Key worker and all logging depend on it.
        /// </summary>
        private Installation inst;
        private string Product;
        private string UserName;
        private string Company;
        private string LicenseVersion;
        private string KeyString;
        private string Warning = "This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program is prohibited.";
        private string DiagnosticWarning = @"You are about to perform diagnostics of your system. The diagnostic
routine will create a report on your system and email it to support staff
for analysis. 

Do you want to proceed?";
        private string DiagnosticCaption = "TorviBex Diagnostics";
        private string Copyright = "Copyright © 1998-{0} Veltelin Ltd.";
        private string Title = "About";
        private string ProductUrl;
        private string Version;
        /// <summary>
        /// Built in Init from inst; it supplies the license type and maps products to library codes
        /// for diagnostics.
        /// </summary>
        private Key KeyWorker;

        public About()
        {
            InitializeComponent();
        }

        private bool InitializeStrings()
        {
            Warning = inst.Resource("App/Resources/About/pAbout_lWarning/Text", Warning);
            DiagnosticWarning = inst.Resource("App/Resources/About/DiagnosticWarning", DiagnosticWarning);
            DiagnosticCaption = inst.Resource("App/Resources/About/DiagnosticCaption", DiagnosticCaption);
            Copyright = inst.Resource("App/Resources/About/pAbout_lCopyright/Text", Copyright);
            Title = inst.Resource("App/Resources/About/Title", Title);
            return true;
        }

        private String SetLicenseText(int nLicense)
        {
            // For a value with no member in ui.LicenseVersion, GetName gives null, which
            // concatenates as an empty name in the query below.
            string licenseName = Enum.GetName(typeof(ui.LicenseVersion), nLicense);
            String s = inst.Resource("App/Resources/ui/statusStrip/toolStripStatusLabelLicense/Text[@Name='" + licenseName + "']", "");
            LicenseVersion = s;
            pAbout_lLicense.Text = s;
            return s;
        }

        public bool Init(Installation inst, bool bIsDemo)
        {
            bool ret = false;

            this.inst = inst;
            InitializeStrings();

            KeyWorker = new Key(inst);

            Copyright = String.Format(Copyright, DateTime.Now.Year);
            pAbout_lCopyright.Text = Copyright;
            Product = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", "TorviBex");
            Version = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Build", "");
            pAbout_lProduct.Text = Product + " " + Version;
            this.Text = Title;
            pAbout_bDiagnostics.Text = SelteraResources.About.Diagnostics;

            // Demo mode blanks the name and key labels and shows the license text for value 0;
            // otherwise the activation resources fill them.
            if (!bIsDemo)
            {
                UserName = inst.Resource("User/Activation/Name", "");
                pAbout_lNameComp.Text = UserName;
                Company = inst.Resource("User/Activation/Company", "");
                // Company is appended after a comma only when present, giving for example "Name,
                // Company", or just "Name" if there is no company.
                if (!string.IsNullOrEmpty(Company))
                {
                    pAbout_lNameComp.Text = pAbout_lNameComp.Text + ", " + Company;
                }
                KeyString = inst.Resource("User/Activation/Key", "");
                pAbout_lKey.Text = KeyString;
                SetLicenseText(KeyWorker.LicenseType);
            }
            else
            {
                pAbout_lNameComp.Text = "";
                pAbout_lKey.Text = "";
                SetLicenseText(0);
            }
            ProductUrl = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/ProductUrl", "www.docrepair.example");
            pAbout_lnkProduct.Text = ProductUrl;
            LoadIcon(inst.CurrentProduct);
            pAbout_lWarning.Text = Warning;
            ret = true;
            return ret;
        }

        private void pAbout_bOk_Click(object sender, EventArgs e)
        {
        }

        private void pAbout_bDiagnostics_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(DiagnosticWarning, DiagnosticCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "ordiag.zip";
            // The default report name depends on a comparison of two resource strings.
            if (SelteraResources.General.CompanyName == SelteraResources.General.Pritabex)
            {
                saveFileDialog.FileName = "veverodiag.zip";
            }
            saveFileDialog.Filter = SelteraResources.About.FileFilter;
            DialogResult res = saveFileDialog.ShowDialog();
            // The file name is read before Dispose and is used only when the user pressed OK.
            string file = saveFileDialog.FileName;
            saveFileDialog.Dispose();
            if (res == DialogResult.OK)
            {
                // A result of -1 means the product has no library code, and Initialize is then
                // skipped.
                int recoveryProductId = KeyWorker.ProductStringToOrcmnCode(inst.CurrentProduct);
                /*
                 * first we set product selected in Classic - will be added 
                 * to the diag file, since we are going to send diag from here.
                 * In other case there is no need for Initialize dll call
                 */
                try
                {
                    if (recoveryProductId != -1)
                    {
                        // The library receives the code offset by 0x100, so code 3 is passed as
                        // 0x103 (259).
                        Initialize((int)(recoveryProductId + 0x100));
                    }
                    // Only DllNotFoundException is caught below, where it is logged and shown; any
                    // other exception leaves the handler.
                    ORdiag(file, 1, null, "GUI", 0);
                }
                catch (DllNotFoundException ex)
                {
                    this.inst.Log(Installation.LogType.error, "ABOUT: Orcmn dll not found:" + ex.Message);
                    MessageBox.Show(ex.Message, DiagnosticCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void pAbout_lnkProduct_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands ProductUrl, as set in Init, to the shell to open.
            System.Diagnostics.Process.Start(ProductUrl);
        }

        private void LoadIcon(string product)
        {

            // Adds a trailing backslash if one is missing, so folder C:\P and product X give the
            // path C:\P\X.ico.
            string pp = inst.ProductPath(product);
            if (!pp.EndsWith("\\"))
            {
                pp += '\\';
            }
            pp += product + ".ico";
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(pp);
                // The icon is appended and the label shows the last index; on any failure the
                // label keeps its designer image and the error is logged.
                imageList1.Images.Add(icon);
                pAbout_lIcon.ImageIndex = imageList1.Images.Count - 1;
            }
            catch (Exception e)
            {
                if (inst != null)
                {
                    inst.Log(Installation.LogType.error, "Load Icon for About Failed with message: " + e.Message);
                }
            }

        }

        private void pAbout_lnkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a mail to the address shown in the link label, with the product name from Init
            // as its subject.
            System.Diagnostics.Process.Start("mailto:" + pAbout_lnkSupport.Text + "?Subject=" + Product);
        }
    }
}
