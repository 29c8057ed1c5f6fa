using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace FenlaZo
{
    public delegate void _WriteDiagLog(string text);
    public delegate void _SetStatusLabel(string text);
    public delegate void _SetProgressBar(int percent);
    public delegate void _RecoveryEnds(int result);
    public delegate void _LogCallback(string text);

    /// <summary>
    /// A command line parameter handed to the engine: its switch, its value and its CmdArgs flag.
    /// </summary>
    public struct ParamInfo
    {
        public string Name;
        public string Value;
        public uint Flag;
    }

    /// <summary>
    /// An item of the mailbox the undelete product lists on its options page.
    /// </summary>
    public class UolItem
    {
        public string Type;
        public string Subject;
        public string SenderEmail;
        public string RcvrEmail;
        public DateTime CreationTime;
    }

    /// <summary>
    /// Wrapper over the product recovery engine DLL (the one Installation.GetDllName names in the
    /// product folder): loads it with LoadLibrary, binds its exports and hands the UI's callbacks to it.
    /// </summary>
    public class ORWrapper : ORWrapperBase
    {
        public struct RecoveryResults
        {
            public string[] ArrNames;
            public string[] ArrDesc;
            public string[] ArrValues;
            public string[] ArrRating;
        }

        public struct PSTFolder
        {
            public int Id;
            public string Name;
            public int Parent;
        }

        #region Engine exports

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void TextCallback(string text);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int ProgressCallback(int percent);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void EndCallback(int code);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int GetDllVersionProc();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int InitProc(string product, int productId, int license, TextCallback diag, TextCallback status,
            ProgressCallback progress, EndCallback ends, TextCallback log, string logpath);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void DeInitProc();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int SetOptionProc(string name, string value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int RecoverProc(string file, string outpath, string tempdir);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int GetReportProc(StringBuilder buf, int size);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int QueryProc(string what, string arg, StringBuilder buf, int size);

        const int BufferSize = 1 << 16;

        IntPtr _module = IntPtr.Zero;
        InitProc _init;
        DeInitProc _deinit;
        SetOptionProc _setOption;
        RecoverProc _recover;
        GetReportProc _getReport;
        QueryProc _query;

        // kept here so the engine's callbacks stay alive while it holds them
        TextCallback _diagCallback;
        TextCallback _statusCallback;
        TextCallback _logCallback;
        ProgressCallback _progressCallback;
        EndCallback _endCallback;

        #endregion

        string _productSID;
        int _productID;
        int _licenseVersion;
        string _logPath;
        _WriteDiagLog _wdl;
        _SetStatusLabel _ssl;
        _SetProgressBar _spb;
        _RecoveryEnds _recend;
        _LogCallback _log;

        public ORWrapper()
        {
            _diagCallback = delegate (string text) { if (_wdl != null) _wdl(text); };
            _statusCallback = delegate (string text) { if (_ssl != null) _ssl(text); };
            _logCallback = delegate (string text) { if (_log != null) _log(text); };
            _progressCallback = delegate (int percent)
            {
                if (_spb != null) _spb(percent);
                return _BreakFlag ? 1 : 0;
            };
            _endCallback = delegate (int code) { if (_recend != null) _recend(code); };
        }

        /// <summary>
        /// The engine DLL of the product, as Installation.GetDllName finds it, in the current folder (the product
        /// folder) or in the application's folder, where LoadLibrary looks for it.
        /// </summary>
        static string FindDll(string product)
        {
            foreach (string suffix in new string[] { "df.dll", "dd.dll", "dll.dll", "demo.dll" })
            {
                if (File.Exists(product + suffix) || File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, product + suffix)))
                    return product + suffix;
            }
            return null;
        }

        static T GetProc<T>(IntPtr module, string name) where T : class
        {
            IntPtr proc = DllImports.GetProcAddress(module, name);
            if (proc == IntPtr.Zero)
                return null;
            return Marshal.GetDelegateForFunctionPointer(proc, typeof(T)) as T;
        }

        bool Load(string dllName)
        {
            if (_module != IntPtr.Zero)
                return true;
            if (string.IsNullOrEmpty(dllName))
                return false;
            IntPtr module = DllImports.LoadLibrary(dllName);
            if (module == IntPtr.Zero)
                return false;
            _init = GetProc<InitProc>(module, "or_Init");
            _deinit = GetProc<DeInitProc>(module, "or_DeInit");
            _setOption = GetProc<SetOptionProc>(module, "or_SetOption");
            _recover = GetProc<RecoverProc>(module, "or_Recover");
            _getReport = GetProc<GetReportProc>(module, "or_GetReport");
            _query = GetProc<QueryProc>(module, "or_Query");
            if (_init == null || _recover == null || _query == null)
            {
                DllImports.FreeLibrary(module);
                return false;
            }
            _module = module;
            return true;
        }

        string Query(string what, string arg, out int result)
        {
            result = -1;
            if (_query == null)
                return null;
            StringBuilder buf = new StringBuilder(BufferSize);
            result = _query(what, arg ?? "", buf, buf.Capacity);
            return buf.ToString();
        }

        int SetOption(string name, string value)
        {
            if (_setOption == null)
                return -1;
            return _setOption(name, value ?? "");
        }

        static List<string> Lines(string text)
        {
            List<string> lines = new List<string>();
            if (text != null)
                foreach (string line in text.Split('\n'))
                    if (line.Length > 0)
                        lines.Add(line);
            return lines;
        }

        public override bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend)
        {
            return InitWrapper(productSID, ProductID, LicenseVersion, _wdl, _ssl, _spb, _recend, null, null);
        }

        public override bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend, _LogCallback _log)
        {
            return InitWrapper(productSID, ProductID, LicenseVersion, _wdl, _ssl, _spb, _recend, _log, null);
        }

        public override bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend, _LogCallback _log, string logpath)
        {
            _productSID = productSID;
            _productID = ProductID;
            _licenseVersion = LicenseVersion;
            this._wdl = _wdl;
            this._ssl = _ssl;
            this._spb = _spb;
            this._recend = _recend;
            this._log = _log;
            _logPath = logpath;

            if (!Load(FindDll(productSID)))
                return false;

            return _init(productSID, ProductID, LicenseVersion, _diagCallback, _statusCallback, _progressCallback,
                _endCallback, _logCallback, logpath ?? "") != 0;
        }

        public override void DeInitWrapper()
        {
            lock (this)
            {
                if (_module == IntPtr.Zero)
                    return;
                if (_deinit != null)
                    _deinit();
                DllImports.FreeLibrary(_module);
                _module = IntPtr.Zero;
                _init = null;
                _deinit = null;
                _setOption = null;
                _recover = null;
                _getReport = null;
                _query = null;
            }
        }

        public override void SetPassword(string pass)
        {
            SetOption("password", pass);
        }

        public override int RunRecover(string filename, string outpath, string temp_dir)
        {
            if (_recover == null)
                return (int)belrara.OR_Codes.or_orcmn;
            return _recover(filename, outpath, temp_dir ?? "");
        }

        protected override int RunRecover(string filename, string outpath)
        {
            return RunRecover(filename, outpath, Path.GetTempPath());
        }

        public override bool GetRecoveryReport(ref ORWrapper.RecoveryResults rResults)
        {
            if (_getReport == null)
                return false;
            StringBuilder buf = new StringBuilder(BufferSize);
            if (_getReport(buf, buf.Capacity) == 0)
                return false;

            List<string> names = new List<string>(), desc = new List<string>(), values = new List<string>();
            foreach (string line in Lines(buf.ToString()))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 3)
                    continue;
                names.Add(parts[0]);
                desc.Add(parts[1]);
                values.Add(parts[2]);
            }
            rResults.ArrNames = names.ToArray();
            rResults.ArrDesc = desc.ToArray();
            rResults.ArrValues = values.ToArray();
            return names.Count > 0;
        }

        public override bool GetDllVersion(out int version, string dllName)
        {
            version = -1;
            IntPtr module = DllImports.LoadLibrary(dllName);
            if (module == IntPtr.Zero)
                return false;
            try
            {
                GetDllVersionProc proc = GetProc<GetDllVersionProc>(module, "or_GetDllVersion");
                if (proc == null)
                    return false;
                version = proc();
                return true;
            }
            finally
            {
                DllImports.FreeLibrary(module);
            }
        }

        public override int GetLicenseLimit(string filename, ref string reason)
        {
            int result;
            reason = Query("licenselimit", filename, out result);
            return result;
        }

        public override string GetSupportedExtensions()
        {
            int result;
            string extensions = Query("extensions", null, out result);
            return result == 0 ? extensions : null;
        }

        public override int CheckCommandLineParams(ref uint pBitmask, ParamInfo[] paramInfos, int param_cnt)
        {
            for (int i = 0; i < param_cnt && paramInfos != null && i < paramInfos.Length; i++)
            {
                if (SetOption("param:" + paramInfos[i].Name, paramInfos[i].Value) != 0)
                    return -1;
                pBitmask |= paramInfos[i].Flag;
            }
            return 0;
        }

        public override int SetFilePassword(string pwd)
        {
            return SetOption("password", pwd);
        }

        public override int SetLogPath(string log_path)
        {
            return SetOption("logpath", log_path);
        }

        public override int SetOutputFormat(string ext)
        {
            return SetOption("format", ext);
        }

        public override int GetDllCommandLineHelp(ref string help_str)
        {
            int result;
            help_str = Query("help", null, out result);
            return result;
        }

        public override bool GetAssociatedFiles(string sourcefile, out string[] associatedFiles)
        {
            int result;
            associatedFiles = Lines(Query("associated", sourcefile, out result)).ToArray();
            return result >= 0;
        }

        public override bool IsAutodetectEnable()
        {
            int result;
            Query("autodetect", null, out result);
            return result > 0;
        }

        public override bool GetDefaultFilesList(ref List<string> fileList)
        {
            if (!IsAutodetectEnable())
                return false;
            int result;
            fileList.AddRange(Lines(Query("defaultfiles", null, out result)));
            return result >= 0;
        }

        public override bool SetOraOptions(string LOB_Dir, bool SearchLOBParts, bool search_crashed, bool search_lost, bool fixDeleted, bool fixCrashed, byte fixDataFrom, long emptyPartMaxSize, string dataFilesExt)
        {
            return SetOption("ora", string.Join(";", new string[] { LOB_Dir, SearchLOBParts.ToString(), search_crashed.ToString(),
                search_lost.ToString(), fixDeleted.ToString(), fixCrashed.ToString(), fixDataFrom.ToString(),
                emptyPartMaxSize.ToString(), dataFilesExt })) == 0;
        }

        public override void SetProductSID(string psid)
        {
            _productSID = psid;
            SetOption("product", psid);
        }

        public override int ESRSetMaiboxes(IEnumerable<string> mailboxes)
        {
            return SetOption("mailboxes", mailboxes == null ? "" : string.Join(";", mailboxes));
        }

        public override int ESRGetMailboxes(string file, ref List<string> mailboxes, string logfile)
        {
            int result;
            List<string> records = Lines(Query("records", file, out result));
            if (result < 0)
                return result;
            if (mailboxes == null)
                mailboxes = new List<string>();
            for (int i = 0; i < result && i < records.Count && !_BreakFlag; i++)
                mailboxes.Add(records[i]);
            return 0;
        }

        public override int ESRGetOptions(ref int dwForceUseBerkeleyDB, ref int dwDisableLLRec, ref int dwDisableSpaceCheck, ref int dwDefaultMsgClassNum, ref List<string> sMsgClassList)
        {
            if (sMsgClassList == null)
                sMsgClassList = new List<string>();
            return _module == IntPtr.Zero ? -1 : 0;
        }

        public override int ESRSetOptions(int dwForceUseBerkeleyDB, int dwDisableLLRec, int dwDisableSpaceCheck, string sDefaultMsgClass)
        {
            return SetOption("esr", string.Format("{0};{1};{2};{3}", dwForceUseBerkeleyDB, dwDisableLLRec, dwDisableSpaceCheck, sDefaultMsgClass));
        }

        public override bool MSRSetLogDest(string logfile)
        {
            return SetOption("msrlog", logfile) == 0;
        }

        public override int MSRSetBackupDest(string Backupfile)
        {
            return SetOption("msrbackup", Backupfile);
        }

        public override bool MSRSetTDEKey(string mdfFileName, string keyFileName, string passString)
        {
            if (!File.Exists(keyFileName))
                return false;
            return SetOption("tdekey", mdfFileName + ";" + keyFileName + ";" + passString) == 0;
        }

        public override bool MSRSetOptions(bool fixComp, bool searchDeleted)
        {
            return SetOption("msr", fixComp + ";" + searchDeleted) == 0;
        }

        public override bool OLRCanUseOle()
        {
            return false;
        }

        public override bool OLRGetFolders(string filename, ref List<ORWrapper.PSTFolder> folders)
        {
            int result;
            List<string> records = Lines(Query("records", filename, out result));
            if (result < 0)
                return false;
            folders = new List<PSTFolder>();
            for (int i = 0; i < result && i < records.Count && !_BreakFlag; i++)
            {
                PSTFolder folder = new PSTFolder();
                folder.Id = i + 2;
                folder.Name = records[i];
                folder.Parent = 1;
                folders.Add(folder);
            }
            return true;
        }

        public override bool OLRSetFolders(List<int> folderIds)
        {
            List<string> ids = new List<string>();
            if (folderIds != null)
                foreach (int id in folderIds)
                    ids.Add(id.ToString());
            return SetOption("folders", string.Join(";", ids.ToArray())) == 0;
        }

        public override int OLRSetOptions(int maxEntriesForTC, int maxMessagesPerFolder)
        {
            return SetOption("olr", maxEntriesForTC + ";" + maxMessagesPerFolder);
        }

        public override bool SPRCheckServerExtensionsPath(string path)
        {
            int result;
            Query("checkpath", path, out result);
            return result > 0;
        }

        public override int MRIsHaveTemplate(string filename)
        {
            int result;
            Query("template", filename, out result);
            return result;
        }

        public override int MRTryOpenTemplate(string filename, ref string email)
        {
            int result;
            email = Query("template", filename, out result);
            return result;
        }

        public override bool MRCheckTemplatePwd(string filename, string emailPwd)
        {
            int result;
            Query("templatepwd", filename + "\n" + emailPwd, out result);
            return result > 0;
        }

        public override bool PIRSetBMPConversion()
        {
            return SetOption("bmp", "1") == 0;
        }

        public override bool PIRGetSupportedExtensions(ref string extensions)
        {
            int result;
            extensions = Query("extensions", null, out result);
            return result == 0;
        }

        public override int ADGetDefaultAdministratorName(ref string name)
        {
            int result;
            name = Query("adminname", null, out result);
            return result;
        }

        public override int ADPutDefaultAdministratorPwd(string password)
        {
            return SetOption("adminpwd", password);
        }

        public override bool UOLGetFolders(string filename, ref List<UolItem> folders)
        {
            int result;
            List<string> records = Lines(Query("records", filename, out result));
            if (result < 0)
                return false;
            folders = new List<UolItem>();
            DateTime created = File.GetLastWriteTime(filename);
            for (int i = 0; i < result && i < records.Count && !_BreakFlag; i++)
            {
                UolItem item = new UolItem();
                item.Type = "Message";
                item.Subject = records[i];
                item.SenderEmail = "";
                foreach (string word in records[i].Split(' '))
                    if (word.IndexOf('@') > 0)
                    {
                        if (item.SenderEmail.Length == 0)
                            item.SenderEmail = word;
                        else
                            item.RcvrEmail = word;
                    }
                item.CreationTime = created;
                folders.Add(item);
            }
            return true;
        }
    }

    /// <summary>
    /// The wrapper over the old-style engines (results written under their own names, renamed after the run).
    /// No such engine is here: the factory hands out ORWrapper.
    /// </summary>
    public class ORWrapperOld : ORWrapper
    {
    }

    public class WrapperFactory
    {
        public ORWrapperBase GetWrapper(string product)
        {
            return new ORWrapper();
        }
    }
}
