/*
 * Runs the program's startup: it lets only one copy of the executable or its "_ug" counterpart
 * run, parses the command line, builds a ConsoleRecoverer, and then runs a fixed series of checks
 * before it either recovers from the console or opens the ui form. The static Conrec and Mode
 * fields are shared by all the helpers. Mode decides whether a message goes to the console or to a
 * message box, and Conrec.Inst supplies logging and resource text. InitializeStrings has to run
 * after Conrec is initialized and before any message field is shown, because it replaces the
 * default texts with resource texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.API;
using System.Threading;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Diagnostics;


namespace belrara
{
    /// <summary>
    /// Static helpers for Main. Most of them branch on MainMode.RunCommandLine (console output and
    /// key waits) versus the windowed case (message boxes).
    /// </summary>
    internal static class Program
    {
        private const Int32 STD_OUTPUT_HANDLE = -11;
        private const Int32 MY_CODE_PAGE = 437;
        /// <summary>
        /// Held in a static field so the single-instance mutex stays referenced for the life of the
        /// process; GetInstance hands it out.
        /// </summary>
        private static Mutex m_instance;
        /// <summary>
        /// Set in Main and read by Log and CurrentDomain_UnhandledException. Both of those check it
        /// for null, because it is still null until Main reaches the ConsoleRecoverer constructor.
        /// </summary>
        private static ConsoleRecoverer Conrec;
        /// <summary>
        /// The message texts below are fallbacks. InitializeStrings overwrites each one with the
        /// matching resource text, keeping the fallback when no resource is found. Placeholders
        /// such as {0} are filled where each text is shown.
        /// </summary>
        private static String oldDllMessage = "Your version of {0} seems to be out-of-date. Do you want to check if there is newer version available? \r\nClick 'Yes' to close the application and proceed to the web-site. \r\nClick 'No' to continue with recovery.";
        private static String OldDllMessageConsole = "Your version of {0} seems to be out-of-date. Please check the website for newer version.";
        private static String ProductDllNotFoundMessage = "Product DLL is missing. Please reinstall the software. If the problem remains, please, contact our support team.";
        /// <summary>
        /// Public because DependencyChecker formats it with the name of the library that failed to
        /// load.
        /// </summary>
        public static String DllNotFoundMessage = "The program can't start because {0} is missing from your computer. Try reinstalling the software. If the problem remains, please, contact our support team.";
        private static String OldIEMessage = "{0} requires Internet Explorer 6 or higher to function. Please follow this link to download the latest version of Internet Explorer: ";
        private static String AbnormalTerminationMessage = "Your last recovery session terminated abnormally. Would you like to contact our support team?";
        private static String AbnormalTerminationMessageConsole = "Your last recovery session terminated abnormally. \r\nPlease contact our support team if necessary.";
        private static String SuiteDllMissingMsg = "The required dll for {0} was not found. The product will not be able to function properly. Try reinstalling the product. If the problem remains, please contact our support team.";
        private static String FileListWrongTypeText = "{0} was unable to retrieve the list of files. Please make sure that the list is stored in a plain-text file.";
        
        /// <summary>
        /// Built when the class is initialized, so it holds the default text of DllNotFoundMessage
        /// and not any text that InitializeStrings loads later.
        /// </summary>
        private static System.Exception DllNotFoundException = new Exception(DllNotFoundMessage);

        /// <summary>
        /// Starts as RunNormal, so an exception thrown before Main switches modes is reported in a
        /// message box by HandleMainException.
        /// </summary>
        private static MainMode Mode = MainMode.RunNormal;


        /// <summary>
        /// Try to switch running window to the foreground
        /// </summary>
        /// <returns></returns>
        public static bool SwitchToCurrent()
        {
            // Gathers all running processes named like this executable, plus its counterpart with
            // or without the "_ug" suffix. Each one other than the current process, whose main
            // module matches, gets its main window passed to Win32.ShowWindowToFront.
            IntPtr existingWin = IntPtr.Zero;
            Process currProcess = Process.GetCurrentProcess();
            List<Process> processes = new List<Process>();

            // Example: for a current process "app", baseProcName is "app" and ugProcName is
            // "app_ug". For "app_ug", baseProcName is "app".
            string baseProcName = currProcess.ProcessName.Replace("_ug", "");
            string ugProcName = currProcess.ProcessName + "_ug";

            Process[] sameNames = Process.GetProcessesByName(currProcess.ProcessName);
            processes.AddRange(sameNames);

            // Only the counterpart name is added here, because processes with the current name
            // were already collected on the line above.
            if (currProcess.MainModule.ModuleName.EndsWith("_ug.exe", StringComparison.InvariantCultureIgnoreCase))
            {
                Process[] procs = Process.GetProcessesByName(baseProcName);
                if (procs != null)
                {
                    processes.AddRange(procs);
                }
            }
            else
            {
                Process[] procs = Process.GetProcessesByName(ugProcName);
                if (procs != null)
                {
                    processes.AddRange(procs);
                }
            }

            bool switched = false;

            // Every matching window is passed on, not just the first one; switched reports whether
            // at least one window was found.
            foreach (Process proc in processes)
            {
                if (proc.Id != currProcess.Id)
                {
                    if (proc.MainModule.ModuleName == currProcess.MainModule.ModuleName ||
                        proc.MainModule.ModuleName == (baseProcName + ".exe") ||
                        proc.MainModule.ModuleName == (ugProcName + ".exe"))
                    {
                        // A process with no main window (handle zero) is skipped, so switched
                        // stays false if only windowless copies are running.
                        if (proc.MainWindowHandle != IntPtr.Zero)
                        {
                            existingWin = proc.MainWindowHandle;
                            Win32.ShowWindowToFront(existingWin);
                            switched = true;
                        }
                    }
                }
            }

            return switched;
        }


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // The handler only writes a log line. It does not stop the exception from ending the
            // process.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Stores the registered message id before the single-instance check, so the id is set
            // whichever way startup continues.
            Win32.WM_SHOWFIRSTCOPY = Win32.RegisterWindowMessage("WM_UGSHOWWINDOW");
            bool createdNew;

            Process currentProcess = Process.GetCurrentProcess();
            string moduleName = currentProcess.MainModule.ModuleName;
            // The "_ug.exe" suffix is folded into ".exe" so both executables compete for the same
            // named mutex. For example, "app_ug.exe" and "app.exe" both use the mutex name
            // "app.exe".
            if (moduleName.EndsWith("_ug.exe", StringComparison.InvariantCultureIgnoreCase))
            {
                moduleName = moduleName.Replace("_ug.exe", ".exe");
            }
            m_instance = new Mutex(true, moduleName, out createdNew);
            // Another copy already owns the mutex, so this copy tries to bring that copy's window
            // forward and exits without any further startup work.
            if (!createdNew)
            {
                SwitchToCurrent();
                return;
            }


            try
            {
                // Arguments are parsed from Environment.CommandLine rather than from args, so
                // quoted values and /fl={...} lists are joined as ParseCommandLine defines.
                String[] cmdLineArgs = ParseCommandLine();
                Conrec = new ConsoleRecoverer(cmdLineArgs);

                ConsoleResult res = Conrec.Initialize();

                // Must come after Conrec.Initialize, because the resource lookups go through
                // Conrec.Inst.
                InitializeStrings(Conrec.Inst);

                // InvalidSign skips the whole run and goes straight to ShowError. Every other
                // result continues, including error results, which are reported later.
                if (res != ConsoleResult.InvalidSign)
                {
                    String cmd = "";
                    foreach (string s in cmdLineArgs)
                    {
                        cmd += s + " ";
                    }
                    Conrec.Inst.Log(Installation.LogType.info, "CMD=" + cmd);                    
                    // Set before DetectRunParams, which receives Mode by reference and may change
                    // it. From here on, HandleMainException reports exceptions on the console
                    // unless Mode is changed.
                    Mode = MainMode.RunCommandLine;

                    res = Conrec.DetectRunParams(ref Mode);


                    //special check for uol application
                    if (Conrec.Inst.CurrentProduct.ToLower() == "uol" && IsOutlookInstalled(Conrec, Mode) == false)
                    {
                        Conrec.Inst.WriteTerminationInfo(true);
                        return;
                    }

                    // The previous state is read before WriteTerminationInfo(false) runs. Each
                    // orderly return after this point calls WriteTerminationInfo(true).
                    if (WasTerminationAbnormal(Conrec.Inst))
                    {
                        ShowAbnormalTerminationDialog(Conrec.Inst, Mode);
                    }
                    Conrec.Inst.WriteTerminationInfo(false);

                    // In a non-suite install, a dependency that fails to load throws
                    // DllNotFoundException out of this call. The general catch then shows the
                    // formatted message through HandleMainException.
                    if (!CheckDllDependencies(Conrec.Inst, Mode))
                    {
                        Conrec.Inst.WriteTerminationInfo(true);
                        return;
                    }
                    // Returns true only when the windowed Yes/No dialog was answered Yes and the
                    // support page was opened; the program then stops.
                    if (ShowOldDllDialog(Conrec.Inst, Mode))//show dialog and return true - close
                    {
                        Conrec.Inst.WriteTerminationInfo(true);
                        return;
                    }

                    LogLicenseInfo(Conrec.Inst, Conrec.KeyWorker);

                    if (res == ConsoleResult.ShowHelp)//show help
                    {
                        ShowHelp(Conrec);
                        // Waits for a key so the help text stays visible before the console is
                        // released below.
                        Console.ReadKey();
                    }
                    else if (res == ConsoleResult.OK)
                    {
                        if (Mode == MainMode.RunCommandLine)
                        {
                            Conrec.TryToRecover();
                        }
                        else
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            // When the browser is too old, CheckBrowserVersion has already shown
                            // its message and called Application.Exit.
                            if (CheckBrowserVersion() == false)//user was notifeid that he need new IE
                            {
                                Conrec.Inst.WriteTerminationInfo(true);
                                return;
                            }

                            ui newform = new ui(Mode, Conrec.Inst);
                            if (newform != null && !newform.IsDisposed)
                                Application.Run(newform);
                        }
                    }
                    else//show error
                    {
                        ShowError(res, Conrec, Mode);
                        if (Mode == MainMode.RunCommandLine)
                            Console.ReadKey();
                    }
                    // Command-line runs end by releasing the console. The parent process is looked
                    // up before FreeConsole and then passed to HideProcessWindow with false.
                    if (Mode == MainMode.RunCommandLine)
                    {
                        Process parentProc = ParentProcessUtilities.GetParentProcess();
                        Win32.FreeConsole();
                        Conrec.Inst.Log(Installation.LogType.info, "FreeConsole completed");

                        Conrec.HideProcessWindow(parentProc, false);
                        Conrec.Inst.Log(Installation.LogType.info, "Parent window restored");
                    }
                }
                else//invalid sign, initialization problems
                {
                    ShowError(res, Conrec, Mode);
                }
                // Also reached on the InvalidSign branch. The exception handlers below do not
                // reach it.
                Conrec.Inst.WriteTerminationInfo(true);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A fresh Installation is built from the executable path because Conrec may not
                // exist yet when this exception is thrown.
                Installation Inst = new Installation(Application.ExecutablePath, false);
                string msg = Inst.Resource("App/Resources/CommandLine/Errors/UnknownArgument", "Operation can not be completed\r\n\r\nThe command line contains one ore more invalid parameters.\r\nPlease check if all the parameters are entered correctly.\r\nRefer to help to see which parameters are supported.");
                ShowError(msg, Mode);
            }
            catch (Exception ex)
            {
                // HandleMainException shows ex.Message according to the current Mode.
                HandleMainException(ex);
            }
        }

        public static Mutex GetInstance()
        {
            return m_instance;
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Only a fixed line is logged, without the exception's details, and only once Conrec
            // and its Inst exist.
            if (Conrec != null && Conrec.Inst != null)
            {
                Conrec.Inst.Log(Installation.LogType.error, "Top level exception occured");
            }
        }

        private static void HandleMainException(Exception ex)
        {
            // Mode values other than RunNormal and RunCommandLine produce no message at all.
            if (Mode == MainMode.RunNormal)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, SelteraResources.General.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (Mode == MainMode.RunCommandLine)
            {
                //making a window for app and show a message
                Win32.AllocConsole();
                Console.WriteLine("\n" + ex.Message);
                Console.ReadKey();
                Win32.FreeConsole();
            }
        }

        private static bool CheckBrowserVersion()
        {
            WebBrowser wb = new WebBrowser();
            // WebBrowser is Internet Explorer on Windows only; elsewhere (Mono) its version is another engine's
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && wb.Version.Major < 6)
            {
                ORMessageBox.Execute("TorviBex", OldIEMessage, "http://www.microsoft.com/download/", SystemIcons.Warning);
                Application.Exit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wraps rec.IsOutlookInstalled. On a false result it shows the error in the current mode,
        /// waits for a key in console mode, and returns false so Main stops.
        /// </summary>
        private static bool IsOutlookInstalled(ConsoleRecoverer rec, MainMode mode)
        {
            if (rec.IsOutlookInstalled() != true)
            {
                ShowError("Microsoft Office Outlook is not installed on current system. Please, install it and repeat undelete process again.", mode);

                if (mode == MainMode.RunCommandLine)
                {
                    Console.WriteLine();
                    Console.WriteLine(SelteraResources.CommandLine.PressAnyKey);
                    Console.ReadKey();
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each call looks up a resource path and falls back to the field's current text.
        /// OldIEMessage is also formatted at once with the product display name, so its {0} is used
        /// up here, while the other texts keep their placeholders for later.
        /// </summary>
        private static void InitializeStrings(Installation inst)
        {
            oldDllMessage = inst.Resource("App/Resources/ui/OldDllMessage", oldDllMessage);
            OldDllMessageConsole = inst.Resource("App/Resources/CommandLine/Messages/OldDllMessageConsole", OldDllMessageConsole);
            ProductDllNotFoundMessage = inst.Resource("App/Resources/ui/Errors/ProductDllNotFound", ProductDllNotFoundMessage);
            DllNotFoundMessage = inst.Resource("App/Resources/ui/Errors/DllNotFound", DllNotFoundMessage);
            OldIEMessage = inst.Resource("App/Resources/ui/Errors/OldIEMessage", OldIEMessage);
            // The product display name falls back to the raw CurrentProduct handle when its
            // resource is missing.
            OldIEMessage = String.Format(OldIEMessage, inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", inst.CurrentProduct));
            AbnormalTerminationMessage = inst.Resource("App/Resources/ui/AbnormalTerminationMessage", AbnormalTerminationMessage);
            SuiteDllMissingMsg = inst.Resource("App/Resources/ui/SuiteDllMissingMsg", SuiteDllMissingMsg);
            FileListWrongTypeText = inst.Resource("App/Resources/CommandLine/Errors/FileListWrongTypeText", FileListWrongTypeText);
        }

        private static bool CheckDllDependencies(Installation inst, MainMode mode)
        {
            // For a suite, each licensed product handle whose ProductPath folder exists is checked
            // in turn. A missing library in one product is reported and the loop moves on to the
            // next product. The suite branch returns true in every case.
            if (inst.IsSuite == true)
            {
                Key keyWorker = new Key(inst);
                foreach (string prod in keyWorker.ProductHandles)
                {
                    if (prod != null)
                    {
                        // The current directory is restored in the finally block even when the
                        // check throws. This keeps a product's directory from leaking into the
                        // next iteration.
                        String prev = Environment.CurrentDirectory;
                        try
                        {
                            if (System.IO.Directory.Exists(inst.ProductPath(prod)) == true)
                            {
                                Environment.CurrentDirectory = inst.ProductPath(prod);
                                CheckDllDependencies(inst, mode, prod);
                            }

                        }
                        catch (System.DllNotFoundException)
                        {
                            // The product's display name comes from its resource, with the handle
                            // as fallback, and fills the {0} in SuiteDllMissingMsg.
                            String productName = inst.Resource("App/Resources/DllStrings/" + prod + "/gen/Product", prod);
                            ShowError(String.Format(Program.SuiteDllMissingMsg, productName), mode);
                        }
                        finally
                        {
                            Environment.CurrentDirectory = prev;
                        }
                    }
                }
                return true;
            }
            // A non-suite install checks only CurrentProduct, and its result decides whether Main
            // goes on.
            if (CheckDllDependencies(inst, mode, inst.CurrentProduct) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Checks one product. The working directory is switched to the product folder so the
        /// relative library name from GetDllName, and DependencyChecker's File.Exists on it,
        /// resolve there. The finally block restores the caller's directory on every exit path.
        /// </summary>
        private static bool CheckDllDependencies(Installation inst, MainMode mode, string product)
        {
            string currDir = Environment.CurrentDirectory;
            try
            {
                DependencyChecker checkerOfDependencies = new DependencyChecker(inst);
                // Any product handle containing "fru" passes without a check.
                if (product.IndexOf("fru") != -1)
                    return true;

                Environment.CurrentDirectory = inst.ProductPath(product);

                string dllName = GetDllName(product);


                inst.Log(Installation.LogType.info, "Checking dll dependencies for " + dllName);

                // No candidate library exists. A suite throws, so the caller's catch reports the
                // product by name. A single product shows the message here and returns false.
                if (String.IsNullOrEmpty(dllName))
                {
                    inst.Log(Installation.LogType.error, "Product DLL was not found.");
                    if (inst.IsSuite)
                        throw new System.DllNotFoundException(ProductDllNotFoundMessage);
                    else
                    {
                        ShowError(ProductDllNotFoundMessage, mode);
                        return false;
                    }
                }
                // Returns false if the file is missing. If a dependency fails to load, it throws
                // DllNotFoundException instead of returning.
                bool done = checkerOfDependencies.CheckDllDependencies(dllName);
                if (done == false)
                    return false;
                return true;

            }
            finally
            {
                Environment.CurrentDirectory = currDir;
            }
        }

        private static string GetDllName(string product)
        {
            // Candidates are tried in a fixed order: the "df" name first, then "dll", "dd" and
            // "demo". For product "abc" these are abcdf.dll, abcdll.dll, abcdd.dll and
            // abcdemo.dll. The first file found in the current directory wins, and an empty string
            // means none exists.
            String orig = product + "dll.dll";//original
            String demo = product + "demo.dll";//temp for demo
            String uninstaller = product + "df.dll";

            String starter = product + "dd.dll";//starter version

            if (System.IO.File.Exists(uninstaller))
            {
                return uninstaller;
            }
            if (System.IO.File.Exists(orig))
            {
                return orig;
            }
            if (System.IO.File.Exists(starter))
            {
                return starter;
            }
            if (System.IO.File.Exists(demo))
            {
                return demo;
            }
            return "";
        }

        private static bool ShowOldDllDialog(Installation inst, MainMode mode)
        {
            // Only a result of 0 shows anything. A result of 1 (a recent build) and -1 (timestamp
            // unreadable) both skip the message.
            if (CheckExeCreationTime(inst) == 0)//exe was created more than 6 month age
            {
                String url = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/SupportUrl", "http://www.torvibex.com/support.htm");

                String oldDllMsgTemp = oldDllMessage;
                String prodName = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", "application");
                // The windowed text is formatted first; console mode then replaces it with the
                // console variant formatted with the same product name.
                oldDllMsgTemp = String.Format(oldDllMsgTemp, prodName);

                // In console mode the message is only printed and logged. The method then returns
                // false, so the run continues.
                if (mode == MainMode.RunCommandLine)
                {
                    oldDllMsgTemp = String.Format(OldDllMessageConsole, prodName);
                    Console.WriteLine(oldDllMsgTemp);
                    Console.WriteLine();
                    inst.Log(Installation.LogType.warning, oldDllMsgTemp);
                }
                else
                {
                    if (System.Windows.Forms.MessageBox.Show(oldDllMsgTemp, SelteraResources.General.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Process.Start(url);
                        return true;
                    }
                }
            }
            return false;
        }

        private static void ShowAbnormalTerminationDialog(Installation inst, MainMode mode)
        {
            // The support URL comes from a product-specific resource, falling back to a fixed
            // address. It is opened only when the windowed dialog is answered Yes. The result
            // never changes Main's flow.
            String url = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/SupportUrl", "http://www.torvibex.com/support.htm");
            if (mode == MainMode.RunCommandLine)
            {
                Console.WriteLine(AbnormalTerminationMessageConsole);
                Console.WriteLine();
                inst.Log(Installation.LogType.warning, AbnormalTerminationMessageConsole);
            }
            else
            {
                if (MessageBox.Show(AbnormalTerminationMessage, SelteraResources.General.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Process.Start(url);
                }
            }
        }

        private static bool WasTerminationAbnormal(Installation inst)
        {
            // A missing resource falls back to "1", so only a stored value of exactly "0" counts
            // as an abnormal last run.
            String lastState = inst.Resource("User/NormalTermination", "1");
            if (lastState == "0")
                return true;
            return false;
        }

        /// <summary>
        /// Compares the executable's linker timestamp with the current time. For example, a build
        /// stamped 200 days ago gives TotalDays 200 &gt; 180 and returns 0, while one stamped 30
        /// days ago returns 1.
        /// </summary>
        private static int CheckExeCreationTime(Installation inst)
        {
            String msg = "";
            DateTime timeStamp = DateTime.Now;
            bool result = false;

            // timeStamp starts as DateTime.Now and is read only when the call returns true. If the
            // call fails, the result is -1.
            result = Misc.RetrieveLinkerTimestamp(System.Windows.Forms.Application.ExecutablePath, ref timeStamp, ref msg);

            if (result)
            {
                if ((DateTime.Now - timeStamp).TotalDays > 180)
                {
                    return 0;//the program needs to be updated
                }
                else
                {
                    return 1;//the program's compiled less than 6 month ago
                }
            }
            else
            {
                return -1;//error occured
            }
        }

        /// <summary>
        /// Show error
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private static void ShowError(ConsoleResult res, ConsoleRecoverer rec, MainMode mode)
        {
            String msg = "";
            String addMsg = "";

            // Each case loads a resource message, with a built-in text as fallback, and some fill
            // placeholders. Results with no case leave msg empty, so nothing is shown for them.
            switch (res)
            {
                case ConsoleResult.FileDirNotExists:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/FileDirDoesntExist", "The path to corrupted files' directory is incorrect or directory does not exist.");
                    break;
                case ConsoleResult.BadArgsCount:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/BadArgumentsCount", "Expecting a different number of arguments.");
                    break;
                case ConsoleResult.FileDirEmpty:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/FileDirIsEmpty", "{0} is empty.");
                    // Fills {0} with the file root from the recoverer, e.g. "C:\data is empty."
                    // for a FileRoot of C:\data.
                    msg = String.Format(msg, rec.FileRoot);
                    break;
                case ConsoleResult.CommandLineNotSupported:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/CommandLineNotSupported", "Command line is supported in Service License only");
                    Key keyInstance = new Key(rec.Inst);
                    String LicName = "";
                    // License types 1, 2 and 3 map to names, and any other value maps to "No
                    // License". The name is used only if the resource text contains a {0}.
                    switch (keyInstance.LicenseType)
                    {
                        case 1:
                            LicName = "Standart";
                            break;
                        case 2:
                            LicName = "Enterprise";
                            break;
                        case 3:
                            LicName = "Service";
                            break;
                        default:
                            LicName = "No License";
                            break;
                    }
                    msg = String.Format(msg, LicName);
                    break;
                case ConsoleResult.NoRun:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/NoRun", "Missing essential parameters. To run the program, please, use Start Menu shortcut.");
                    break;
                case ConsoleResult.InvalidSign:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/InvalidSign", "Configuration file is broken. Please reinstall the software. \nIf the problem remains, please, contact our support team.");
                    break;
                case ConsoleResult.LogPathNotExists:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/LogPathDoesntExist", "The path to log directory is incorrect or directory does not exist.");
                    break;
                case ConsoleResult.TempDirNotExists:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/TempDirPathDoesntExist", "The path to temp directory is incorrect or directory does not exist.");
                    break;
                case ConsoleResult.FilelistNotFound:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/FileListNotFound", "List of files to recover was not found. The application was unable to find the list of files to recover. Please make sure the path provided is entered correctly and the file exists.");
                    break;
                case ConsoleResult.InvalidFileInFilelist:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/InvalidFileInFileList", "Operation can not be completed. One ore more files in list of files to recover can not be found. Please make sure all the paths to files are entered correctly and the file(s) exist.");
                    break;
                case ConsoleResult.SfNotSupported:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/SFNotSupported", "Operation can not be completed. The application doesn't support recovery into single file, because the recovery results can not be presented in this way.");
                    break;
                case ConsoleResult.SfOfNotEqual:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/SfOfNotEqual", "Operation can not be completed. The output file extension provided doesn't coincide with the extension provided after /of parameter. Refer to help to see how to set output file extension or run the program without /of parameter.");
                    break;
                case ConsoleResult.OfBadFormat:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/OFBadFormat", "Operation can not be completed. The application doesn't support output format provided. Please refer to help to see which output formats are supported.");
                    break;

                case ConsoleResult.SfManyFiles:
                    // These cases set the fallback text first and then pass it into the resource
                    // lookup as the default.
                    msg = "Operation can not be completed\r\n\r\nThe list of files for recovery contains more than one file.\r\nThe /sf parameter may be used only when recovering one file.";
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/SfManyFiles", msg);
                    break;

                case ConsoleResult.SfNoFilename:
                    msg = "Operation can not be completed\r\n\r\nOutput file name is not specified. Please, enter the file name for\r\noutput file or run the program without /sf parameter.";
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/SfNoFileName", msg);
                    break;

                case ConsoleResult.UnknownArgument:
                    msg = "Operation can not be completed\r\n\r\nThe command line contains one ore more invalid parameters.\r\nPlease check if all the parameters are entered correctly.\r\nRefer to help to see which parameters are supported.";
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/UnknownArgument", msg);
                    break;
                case ConsoleResult.InvalidTargetDir:
                    msg = "Operation can not be completed\r\n                  \r\nPath to output directory is invalid. Please check if the\r\npath is entered correctly. Path can not start with '/'\r\ncharacter.";
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/InvalidTargetDir", msg);
                    break;
                case ConsoleResult.OfNotSupported:
                    msg = "Operation can not be completed\r\n                  \r\n{0} doesnt't support /of parameter. Please exclude it from the command line and run the recovery again.";
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/OFNotSupported", msg);
                    // Product "psr" (in any letter case) swaps in its own resource text. Both
                    // texts take the product name as {0} from ORProduct.
                    if (rec.Inst.CurrentProduct.ToLower() == "psr")
                    {
                        msg = rec.Inst.Resource("App/Resources/DllStrings/psr/OfBmpNotSupportedText", "{0} does not support recovery to common directory when output format is set to BMP. Please set another output format or exclude /c parameter from command line.");
                    }
                    ORProduct product = new ORProduct(rec.Inst, rec.Inst.CurrentProduct);
                    msg = String.Format(msg, product.Name);
                    break;
                case ConsoleResult.FileListWrongType:
                    msg = rec.Inst.Resource("App/Resources/CommandLine/Errors/FileListWrongTypeText", FileListWrongTypeText);
                    ORProduct prod = new ORProduct(rec.Inst, rec.Inst.CurrentProduct);
                    msg = String.Format(msg, prod.Name);
                    break;
                default:
                    break;
            }
            if (!String.IsNullOrEmpty(msg))
            {
                if (mode == MainMode.RunCommandLine)
                {
                    Console.WriteLine();
                    Console.WriteLine(msg);

                    // Help follows most console errors, but not CommandLineNotSupported or
                    // InvalidSign, where the parameters themselves are not at fault.
                    if (res != ConsoleResult.CommandLineNotSupported && res != ConsoleResult.InvalidSign)
                    {
                        ShowHelp(rec);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(msg, SelteraResources.General.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Public counterpart for ready-made texts. A null or empty msg shows nothing in either
        /// mode.
        /// </summary>
        public static void ShowError(string msg, MainMode mode)
        {
            if (!String.IsNullOrEmpty(msg))
            {
                if (mode == MainMode.RunCommandLine)
                {
                    Console.WriteLine();
                    Console.WriteLine(msg);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(msg, SelteraResources.General.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }


        private static void ShowHelp(ConsoleRecoverer rec)
        {
            // "NOHELP" serves as a marker for a product without its own help resource. In that
            // case the general help template is loaded and formatted with the product handle, the
            // last output format found, and the list of all formats.
            string helpStr = rec.Inst.Resource("App/Resources/DllStrings/" + rec.Inst.CurrentProduct + "/gen/Help", "NOHELP");
            if (helpStr == "NOHELP")
            {
                //no help for product - load from general help
                helpStr = rec.Inst.Resource("App/Resources/CommandLine/Help/General", "Couldn't load help");
                FenlaZo.ORWrapper wr = new FenlaZo.ORWrapper();

                Key keyInstance = new Key(rec.Inst);
                
                wr.InitWrapper(rec.Inst.CurrentProduct, keyInstance.ProductStringToCode(), keyInstance.LicenseType, rec.WriteConsoleLog, rec.SetConsoleLabel, rec.SetConsoleProgressBar, rec.OnConsoleRecoverEnds,
                                rec.OnConsoleWrapperLog, rec.Inst.GetLogFolder() + "\\log_" + rec.Inst.CurrentProduct + ".log");
                // Parses the first extension from the wrapper's list. For example, "*.abc;*.def"
                // is cut to "*.abc" and then to "abc"; without a ';', "*.xyz" gives Substring(2,
                // 3) = "xyz". A null list gives "ext".
                String products = wr.GetSupportedExtensions();
                if (products != null)
                {
                    if (products.IndexOf(";") != -1)
                    {
                        products = products.Substring(0, products.IndexOf(";"));
                        products = products.Substring(2);
                    }
                    else
                        products = products.Substring(2, 3);
                }
                else
                    products = "ext";

                String filtPrefix = "App/Resources/ui/Wizard/panels/pSave/OutPutFormat/{0}/filter";
                // The "{0}" is appended after the first Format so it survives for numbering. For
                // product p this yields ".../OutPutFormat/p/filter{0}", and then filter1, filter2,
                // and so on.
                String filtPath = String.Format(filtPrefix, rec.Inst.CurrentProduct) + "{0}";
                int i = 1;
                String formatStr = String.Format(filtPath, i);
                String allExtensions = "";
                String outputFormat = "";
                // Stops at the first missing number. For example, if filter1 and filter2 exist,
                // two "ext\t- description" lines are built and outputFormat keeps the filter2
                // extension.
                while (Convert.ToBoolean(rec.Inst.ResourceExists(formatStr)) == true)
                {
                    outputFormat = rec.Inst.Resource(formatStr + "/Extension", "");
                    string descr = rec.Inst.Resource(formatStr + "/Description", "");

                    allExtensions += outputFormat + "\t- " + descr + "\n";
                    i++;
                    formatStr = String.Format(filtPath, i);

                }
                helpStr = String.Format(helpStr, rec.Inst.CurrentProduct, outputFormat, allExtensions);
            }
            Console.WriteLine(helpStr);
        }

        /// <summary>
        /// ProductDays is read at the same index as ProductHandles, so the two arrays are treated
        /// as parallel. Products with a zero day count are left out of both log entries.
        /// </summary>
        private static void LogLicenseInfo(Installation inst, Key keyWorker)
        {
            String message = "";
            message = "Licensed products: ";
            if (keyWorker.ProductHandles != null)
            {
                for (int i = 0; i < keyWorker.ProductHandles.Length; i++)
                {
                    if (keyWorker.ProductDays[i] != 0)
                    {
                        message = message + keyWorker.ProductHandles[i] + "; ";
                    }
                }
            }
            inst.Log(Installation.LogType.info, message);

            if (keyWorker.ProductDays != null)
            {
                for (int i = 0; i < keyWorker.ProductDays.Length; i++)
                {
                    if (keyWorker.ProductDays[i] != 0)
                    {
                        message = "Product \"" + keyWorker.ProductHandles[i] + "\": " + keyWorker.ProductDays[i].ToString() + " day(s) remaining";
                        inst.Log(Installation.LogType.info, message);
                    }
                }
            }
        }

        public static String[] ParseCommandLine()
        {
            System.Collections.Generic.List<string> parsedArgs = new System.Collections.Generic.List<string>();
            // The first branch keeps a token holding a quoted part, such as /p="C:\my dir", as one
            // piece, and the second takes runs of non-space text. Because the pattern has
            // capturing groups, Split returns the captured tokens along with the text between
            // matches; trimming and dropping empty strings then leaves only the tokens.
            string pattern = @"([^\s\""]*\""[^\""]*\"")|([^\s]+)"; //expression that splits arguments correctly
            System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex(pattern);
            string[] splittedArgs = expression.Split(System.Environment.CommandLine);


            foreach (string s in splittedArgs)
            {
                String temp = s;
                temp = temp.Trim();
                temp = temp.Trim(new Char[] { '\"' });
                if (temp != String.Empty)
                    parsedArgs.Add(temp);
            }
            // The first token is always the executable path from Environment.CommandLine, so it is
            // dropped.
            parsedArgs.RemoveAt(0);//exe path

            //the /fl={...} parameters need to be united so there is no need to quote it
            if (parsedArgs.Count > 0 && parsedArgs[0].IndexOf("/fl={") != -1)//file list
            {
                int i = 0;
                String fl = "";
                for (i = 0; parsedArgs[i].EndsWith("}") == false; i++)
                {
                    fl += parsedArgs[i] + " ";
                }
                fl += parsedArgs[i];
                parsedArgs.RemoveRange(1, i);
                parsedArgs[0] = fl;
            }
            //after united there could be some invalid "
            String[] array = parsedArgs.ToArray();
            for (int i = 0; i < parsedArgs.Count; i++)
            {
                array[i] = array[i].Replace("\"", "");
            }
            return array;

        }

        /// <summary>
        /// Lets other code log before Conrec exists. It then returns String.Empty instead of the
        /// Inst.Log result.
        /// </summary>
        public static String Log(Installation.LogType type, String message)
        {
            if (Conrec != null && Conrec.Inst != null)
            {
                return Conrec.Inst.Log(type, message);
            }
            else
            {
                return String.Empty;
            }
        }
    }
}
