using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.API;
using ORRetCodeAnalyzer = Installation.ORRetCodeAnalyzer;

namespace belrara
{
    /// <summary>
    /// The command line mode of the recovery program: reads the arguments, decides the run mode and
    /// recovers the files through the product's wrapper, with progress and status on the console.
    /// </summary>
    class ConsoleRecoverer
    {
        const int SW_HIDE = 0;
        const int SW_SHOW = 5;

        readonly String[] _args;
        ORRecoverer _recoverer;
        CmdArgs _cmdArgs = CmdArgs.None;
        List<String> _files = new List<String>();
        String _fileMask;
        String _targetDir;
        String _password;
        String _logPath;
        String _outputFormat;
        String _tempDir;
        String _singleFile;
        int _lastPercent = -1;

        public Installation Inst { get; private set; }

        public Key KeyWorker { get; private set; }

        /// <summary>
        /// The folder of the files to recover.
        /// </summary>
        public String FileRoot { get; private set; }

        public ConsoleRecoverer(String[] args)
        {
            _args = args ?? new String[0];
        }

        ORRecoverer Recoverer
        {
            get
            {
                if (_recoverer == null)
                    _recoverer = new ORRecoverer(Inst);
                return _recoverer;
            }
        }

        public ConsoleResult Initialize()
        {
            Inst = new Installation(Application.ExecutablePath, false);
            if (Inst.CurrentProduct == null || !Inst.IsResourcesValid())
                return ConsoleResult.InvalidSign;
            try
            {
                KeyWorker = new Key(Inst);
            }
            catch (Exception)
            {
                return ConsoleResult.InvalidSign;
            }
            return ConsoleResult.OK;
        }

        /// <summary>
        /// Decides the run mode from the arguments: none - the wizard; /lm, /activate, /deactivate - the
        /// licence manager; else the command line, whose arguments are checked here.
        /// </summary>
        public ConsoleResult DetectRunParams(ref MainMode mode)
        {
            if (_args.Length == 0)
            {
                mode = MainMode.RunNormal;
                return ConsoleResult.OK;
            }

            switch (_args[0].ToLower())
            {
                case "/lm":
                    mode = MainMode.RunLMNormal;
                    return ConsoleResult.OK;
                case "/activate":
                    mode = MainMode.RunLMActivate;
                    return ConsoleResult.OK;
                case "/deactivate":
                    mode = MainMode.RunLMDeactivate;
                    return ConsoleResult.OK;
            }

            mode = MainMode.RunCommandLine;
            Win32.AllocConsole();

            List<String> positional = new List<String>();
            String fileList = null;
            foreach (String arg in _args)
            {
                if (IsSwitch(arg))
                {
                    int eq = arg.IndexOf('=');
                    String name = (eq == -1 ? arg.Substring(1) : arg.Substring(1, eq - 1)).ToLower();
                    String value = eq == -1 ? null : arg.Substring(eq + 1);
                    switch (name)
                    {
                        case "?":
                        case "h":
                        case "help":
                            return ConsoleResult.ShowHelp;
                        case "fl":
                            fileList = value;
                            break;
                        case "c":
                            _cmdArgs |= CmdArgs.RecoverToCommonDir;
                            break;
                        case "demo":
                            _cmdArgs |= CmdArgs.RunDemo;
                            break;
                        case "p":
                            _cmdArgs |= CmdArgs.Pwd;
                            _password = value;
                            break;
                        case "log":
                            _cmdArgs |= CmdArgs.LogPath;
                            _logPath = value;
                            break;
                        case "of":
                            _cmdArgs |= CmdArgs.OutputFormat;
                            _outputFormat = value;
                            break;
                        case "t":
                            _cmdArgs |= CmdArgs.TempDir;
                            _tempDir = value;
                            break;
                        case "sf":
                            _cmdArgs |= CmdArgs.SingleFile;
                            _singleFile = value;
                            break;
                        case "r":
                            _cmdArgs |= CmdArgs.Resursive;
                            break;
                        default:
                            return ConsoleResult.UnknownArgument;
                    }
                }
                else
                    positional.Add(arg);
            }

            if (fileList == null && positional.Count == 0)
                return ConsoleResult.NoRun;
            if (positional.Count != (fileList == null ? 2 : 1))
                return ConsoleResult.BadArgsCount;

            // the Service licence runs the command line; other licences only the demo run
            if (KeyWorker.LicenseType != (int)ui.LicenseVersion.ServiceVersion && (_cmdArgs & CmdArgs.RunDemo) == 0)
                return ConsoleResult.CommandLineNotSupported;

            ConsoleResult res = fileList != null ? ReadFileList(fileList) : FindFiles(positional[0]);
            if (res != ConsoleResult.OK)
                return res;
            _cmdArgs |= CmdArgs.FileMaskPath;

            _targetDir = positional[positional.Count - 1];
            try
            {
                if (File.Exists(_targetDir))
                    return ConsoleResult.InvalidTargetDir;
                _targetDir = Path.GetFullPath(_targetDir);
            }
            catch (Exception)
            {
                return ConsoleResult.InvalidTargetDir;
            }

            if (_logPath != null)
            {
                if (!Directory.Exists(_logPath))
                    return ConsoleResult.LogPathNotExists;
                _logPath = Path.GetFullPath(_logPath);
            }
            if (_tempDir != null)
            {
                if (!Directory.Exists(_tempDir))
                    return ConsoleResult.TempDirNotExists;
                _tempDir = Path.GetFullPath(_tempDir);
            }

            if (_outputFormat != null)
            {
                List<String> formats = GetOutputFormats();
                if (formats.Count == 0)
                    return ConsoleResult.OfNotSupported;
                if (!formats.Contains(_outputFormat.TrimStart('*', '.').ToLower()))
                    return ConsoleResult.OfBadFormat;
            }

            if ((_cmdArgs & CmdArgs.SingleFile) != 0)
            {
                if (String.IsNullOrEmpty(_singleFile))
                    return ConsoleResult.SfNoFilename;
                if (_files.Count > 1)
                    return ConsoleResult.SfManyFiles;
                if (_outputFormat != null && String.Compare(Path.GetExtension(_singleFile).TrimStart('.'), _outputFormat.TrimStart('*', '.'), true) != 0)
                    return ConsoleResult.SfOfNotEqual;
            }

            try
            {
                Directory.CreateDirectory(_targetDir);
            }
            catch (Exception)
            {
                return ConsoleResult.InvalidTargetDir;
            }
            _cmdArgs |= CmdArgs.OutputDir;

            return ConsoleResult.OK;
        }

        /// <summary>
        /// A switch starts with '/' and holds no other path separator (a path may start with '/' here).
        /// </summary>
        static bool IsSwitch(String arg)
        {
            if (!arg.StartsWith("/") || Directory.Exists(arg) || File.Exists(arg))
                return false;
            int eq = arg.IndexOf('=');
            String name = eq == -1 ? arg : arg.Substring(0, eq);
            return name.IndexOf('/', 1) == -1 && name.IndexOf('\\') == -1;
        }

        List<String> GetOutputFormats()
        {
            List<String> formats = new List<String>();
            String prefix = "App/Resources/ui/Wizard/panels/pSave/OutPutFormat/" + Inst.CurrentProduct + "/filter{0}/Extension";
            for (int i = 1; Inst.ResourceExists(String.Format(prefix, i)) != 0; i++)
                formats.Add(Inst.Resource(String.Format(prefix, i), "").TrimStart('*', '.').ToLower());
            return formats;
        }

        /// <summary>
        /// The input: a file, or a folder with a mask (folder\*.ext), or a folder.
        /// </summary>
        ConsoleResult FindFiles(String input)
        {
            String path = input.Replace('\\', Path.DirectorySeparatorChar);
            if (Directory.Exists(path))
            {
                FileRoot = path;
                _fileMask = "*";
            }
            else
            {
                FileRoot = Path.GetDirectoryName(path);
                if (String.IsNullOrEmpty(FileRoot))
                    FileRoot = ".";
                _fileMask = Path.GetFileName(path);
            }
            if (!Directory.Exists(FileRoot))
                return ConsoleResult.FileDirNotExists;
            FileRoot = Path.GetFullPath(FileRoot);

            SearchOption option = (_cmdArgs & CmdArgs.Resursive) != 0 ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            _files.AddRange(Directory.GetFiles(FileRoot, _fileMask, option));
            if (_files.Count == 0)
                return ConsoleResult.FileDirEmpty;
            return ConsoleResult.OK;
        }

        /// <summary>
        /// /fl={file1,file2,...}: the files to recover, or {list.txt}: a plain-text file holding them, one a line.
        /// </summary>
        ConsoleResult ReadFileList(String value)
        {
            String list = (value ?? "").Trim().TrimStart('{').TrimEnd('}');
            String[] entries = list.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (entries.Length == 1 && String.Compare(Path.GetExtension(entries[0]), ".txt", true) == 0)
            {
                if (!File.Exists(entries[0]))
                    return ConsoleResult.FilelistNotFound;
                String text = File.ReadAllText(entries[0]);
                if (text.IndexOf('\0') != -1)
                    return ConsoleResult.FileListWrongType;
                entries = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            foreach (String entry in entries)
            {
                String file = entry.Trim();
                if (!File.Exists(file))
                    return ConsoleResult.InvalidFileInFilelist;
                _files.Add(Path.GetFullPath(file));
            }
            if (_files.Count == 0)
                return ConsoleResult.FilelistNotFound;
            FileRoot = Path.GetDirectoryName(_files[0]);
            return ConsoleResult.OK;
        }

        /// <summary>
        /// Recovers the files found by DetectRunParams into the output folder.
        /// </summary>
        public void TryToRecover()
        {
            ui.LicenseVersion license = (ui.LicenseVersion)KeyWorker.LicenseType;
            if ((_cmdArgs & CmdArgs.RunDemo) != 0 || license == ui.LicenseVersion.NoLicense)
                license = ui.LicenseVersion.DemoVersion;

            if (_logPath != null)
                Inst.SetLogPath(_logPath);
            String logFolder = _logPath ?? Inst.GetLogFolder();

            FenlaZo.ORWrapperBase wrapper = Recoverer.Wrapper;
            if (!wrapper.InitWrapper(Inst.CurrentProduct, KeyWorker.ProductStringToCode(), (int)license,
                WriteConsoleLog, SetConsoleLabel, SetConsoleProgressBar, OnConsoleRecoverEnds, OnConsoleWrapperLog,
                logFolder + "\\log_" + Inst.CurrentProduct + ".log"))
            {
                Program.ShowError(Inst.Resource("App/Resources/ui/Errors/ProductDllNotFound", "Product DLL is missing. Please reinstall the software. If the problem remains, please, contact our support team."), MainMode.RunCommandLine);
                return;
            }
            if (_password != null)
                wrapper.SetFilePassword(_password);
            if (_logPath != null)
                wrapper.SetLogPath(logFolder + "\\log_" + Inst.CurrentProduct + ".log");
            wrapper.SetOutputFormat(_outputFormat == null ? "*.*" : "*." + _outputFormat.TrimStart('*', '.'));

            String tempDir = _tempDir ?? Recoverer.CreateTempPath(Inst.GetTempPath(), Inst.CurrentProduct);
            bool toSubfolders = (_cmdArgs & CmdArgs.RecoverToCommonDir) == 0;

            foreach (String file in _files)
            {
                Console.WriteLine();
                Console.WriteLine(file);
                Inst.Log(Installation.LogType.info, "Command line recovery of " + file);

                String resultPath;
                if ((_cmdArgs & CmdArgs.SingleFile) != 0)
                    resultPath = Path.Combine(_targetDir, _singleFile);
                else
                    resultPath = Recoverer.CreateRecoverResultPath(Path.GetFileName(file), _targetDir, toSubfolders);

                _lastPercent = -1;
                wrapper._BreakFlag = false;
                int err = wrapper.RunRecover(file, resultPath, tempDir);

                String message = "";
                bool success = false;
                ORRetCodeAnalyzer.GetCodeInfo(err, Inst, ref message, ref success);
                Console.WriteLine(message);
                Inst.Log(success ? Installation.LogType.info : Installation.LogType.error,
                    "Source file:" + file + "; Result:" + resultPath + "; With code:" + err);
                if (!success)
                    continue;

                FenlaZo.ORWrapper.RecoveryResults results = new FenlaZo.ORWrapper.RecoveryResults();
                if (wrapper.GetRecoveryReport(ref results))
                {
                    for (int i = 0; i < results.ArrNames.Length; i++)
                        Console.WriteLine("  " + results.ArrNames[i] + ": " + results.ArrValues[i]);
                }
                Console.WriteLine("  " + resultPath);
            }
            wrapper.DeInitWrapper();
            Console.WriteLine();
        }

        /// <summary>
        /// Hides or shows again the window of the process that started the program (the console it was run from).
        /// </summary>
        public void HideProcessWindow(Process parent, bool hide)
        {
            if (parent == null)
                return;
            try
            {
                IntPtr window = parent.MainWindowHandle;
                if (window != IntPtr.Zero)
                    Win32.ShowWindow(window, hide ? SW_HIDE : SW_SHOW);
            }
            catch (Exception e)
            {
                Inst.Log(Installation.LogType.warning, "HideProcessWindow: " + e.Message);
            }
        }

        public bool IsOutlookInstalled()
        {
            return Recoverer.IsOutlookInstalled();
        }

        #region Console callbacks of the wrapper

        public void WriteConsoleLog(String text)
        {
            if (_lastPercent != -1)
            {
                Console.WriteLine();
                _lastPercent = -1;
            }
            Console.WriteLine(text);
        }

        public void SetConsoleLabel(String text)
        {
            WriteConsoleLog(text);
        }

        public void SetConsoleProgressBar(int percent)
        {
            if (percent < 0 || percent == _lastPercent)
                return;
            _lastPercent = percent;
            Console.Write("\r{0,3}%", percent);
        }

        public void OnConsoleRecoverEnds(int result)
        {
            if (_lastPercent != -1)
                Console.WriteLine();
            _lastPercent = -1;
        }

        public void OnConsoleWrapperLog(String text)
        {
            Inst.Log(Installation.LogType.info, "Wrapper: " + text);
        }

        #endregion
    }
}
