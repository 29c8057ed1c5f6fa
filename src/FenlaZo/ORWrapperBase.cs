/*
 * Abstract base that sets the method list every concrete recovery wrapper must implement. It holds
 * no logic beyond a protected constructor and one public flag. Setup goes through InitWrapper
 * overloads, which take a product identifier, product ID, license version and delegate callbacks
 * for diagnostics, status text, a progress bar and the end of recovery. Most other members either
 * push a setting in or pull a value out, returning bool or int. Larger results come back through
 * ref or out parameters.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;

namespace FenlaZo
{
    public abstract class ORWrapperBase
    {
        /// <summary>
        /// Protected, so only subclasses can be constructed; there is no state to set up here.
        /// </summary>
        protected ORWrapperBase()
        {
        }

        /// <summary>
        /// The three overloads share their first seven parameters; this one takes neither a log
        /// callback nor a log path.
        /// </summary>
        public abstract bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend);
        public abstract bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend, _LogCallback _log, string logpath);
        public abstract bool InitWrapper(string productSID, int ProductID, int LicenseVersion, _WriteDiagLog _wdl, _SetStatusLabel _ssl, _SetProgressBar _spb, _RecoveryEnds _recend, _LogCallback _log);
        public abstract void DeInitWrapper();
        public abstract void SetPassword(string pass);
        public abstract int RunRecover(string filename, string outpath, string temp_dir);
        /// <summary>
        /// The two-argument form without a temp directory is protected, so outside callers can only
        /// use the public three-argument form.
        /// </summary>
        protected abstract int RunRecover(string filename, string outpath);
        /// <summary>
        /// RecoveryResults is taken by ref so the implementation can fill or replace the caller's
        /// value, and the bool is returned alongside it.
        /// </summary>
        public abstract bool GetRecoveryReport(ref ORWrapper.RecoveryResults rResults);
        public abstract bool GetDllVersion(out int version, string dllName);
        public abstract int GetLicenseLimit(string filename, ref string reason);
        public abstract string GetSupportedExtensions();
        /// <summary>
        /// The parameter array comes with a separate count, and the bitmask is passed by ref so the
        /// implementation can update the caller's value.
        /// </summary>
        public abstract int CheckCommandLineParams(ref uint pBitmask, ParamInfo[] paramInfos, int param_cnt);
        public abstract int SetFilePassword(string pwd);
        public abstract int SetLogPath(string log_path);
        public abstract int SetOutputFormat(string ext);
        public abstract int GetDllCommandLineHelp(ref string help_str);
        public abstract bool GetAssociatedFiles(string sourcefile, out string[] associatedFiles);
        public abstract bool IsAutodetectEnable();
        public abstract bool GetDefaultFilesList(ref List<string> fileList);
        /// <summary>
        /// Every option arrives in one call, so changing one setting means passing all nine values
        /// again.
        /// </summary>
        public abstract bool SetOraOptions(string LOB_Dir, bool SearchLOBParts, bool search_crashed, bool search_lost, bool fixDeleted, bool fixCrashed, byte fixDataFrom, long emptyPartMaxSize, string dataFilesExt);
        public abstract void SetProductSID(string psid);
        public abstract int ESRSetMaiboxes(IEnumerable<string> mailboxes);
        public abstract int ESRGetMailboxes(string file, ref List<string> mailboxes, string logfile);
        public abstract int ESRGetOptions(ref int dwForceUseBerkeleyDB, ref int dwDisableLLRec, ref int dwDisableSpaceCheck, ref int dwDefaultMsgClassNum, ref List<string> sMsgClassList);
        public abstract int ESRSetOptions(int dwForceUseBerkeleyDB, int dwDisableLLRec, int dwDisableSpaceCheck, string sDefaultMsgClass);
        public abstract bool MSRSetLogDest(string logfile);
        public abstract int MSRSetBackupDest(string Backupfile);
        public abstract bool MSRSetTDEKey(string mdfFileName, string keyFileName, string passString);
        public abstract bool MSRSetOptions(bool fixComp, bool searchDeleted);
        public abstract bool OLRCanUseOle();
        public abstract bool OLRGetFolders(string filename, ref List<ORWrapper.PSTFolder> folders);
        public abstract bool OLRSetFolders(List<int> folderIds);
        public abstract int OLRSetOptions(int maxEntriesForTC, int maxMessagesPerFolder);
        public abstract bool SPRCheckServerExtensionsPath(string path);
        public abstract int MRIsHaveTemplate(string filename);
        public abstract int MRTryOpenTemplate(string filename, ref string email);
        public abstract bool MRCheckTemplatePwd(string filename, string emailPwd);
        public abstract bool PIRSetBMPConversion();
        public abstract bool PIRGetSupportedExtensions(ref string extensions);
        public abstract int ADGetDefaultAdministratorName(ref string name);
        public abstract int ADPutDefaultAdministratorPwd(string password);
        public abstract bool UOLGetFolders(string filename, ref List<UolItem> folders);

        /// <summary>
        /// Public mutable field that both callers and subclasses can read and write; it is the only
        /// field the class declares.
        /// </summary>
        public bool _BreakFlag;
    }
}
