/*
 * The recovery options of the products that have an options page. GetOptionsType tells which set a
 * product has; GetOptions reads what the engine offers for the files (message classes and mailboxes,
 * folders, items, accounts, templates) into a new set, the slow reads (ESR mailboxes, UOL items) in
 * the background with an event when done; ValidateOptions checks a set the user filled in, and
 * SetOptions hands it to the engine before each file is recovered.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using FenlaZo;
using Microsoft.Win32;

namespace belrara
{
    public class CustomOptionsSet
    {
        public OptionsProvider.CustomOptionsType Type;

        public CustomOptionsSet(OptionsProvider.CustomOptionsType type)
        {
            Type = type;
        }

        public override string ToString()
        {
            return Type.ToString();
        }
    }

    public class ESROptionsSet : CustomOptionsSet
    {
        public string[] totalMailboxes;
        public string[] choosenMailboxes;
        public string[] totalTypes;
        public int defMsgIndex;
        public string choosenType;
        public bool LowLevel;
        public bool ForceDisk;
        public bool DisableSpaceCheck;

        public ESROptionsSet() : base(OptionsProvider.CustomOptionsType.ESR) { }
    }

    public class MSROptionsSet : CustomOptionsSet
    {
        public string MdfFile;
        public string Password;
        public string KeyFile;
        public string LogFile;
        public string BackupFile;
        public bool FixComp;
        public bool SearchDeleted;

        public MSROptionsSet() : base(OptionsProvider.CustomOptionsType.MSR) { }
    }

    public class OLROptionsSet : CustomOptionsSet
    {
        public List<ORWrapper.PSTFolder> _InFolders;
        public List<ORWrapper.PSTFolder> _OutFolders;
        public int MaxMessagesPerFolder;
        public int MaxEntriesForTC;

        public OLROptionsSet() : base(OptionsProvider.CustomOptionsType.OLR) { }
    }

    public class ORAOptionsSet : CustomOptionsSet
    {
        public string _LobOutput;
        public bool _searchMissed;
        public bool _searchDamaged;
        public bool _searchLost;
        public bool _fixDeleted;
        public bool _fixDamaged;
        public bool _fixFromAll = true;
        public bool _fixFromSource;
        public bool _fixFromTable;
        public string _DataFilesExt;
        public long _HaltSize;

        public ORAOptionsSet() : base(OptionsProvider.CustomOptionsType.ORA) { }
    }

    public class PIROptionsSet : CustomOptionsSet
    {
        public bool _RecoverInBMP;

        public PIROptionsSet() : base(OptionsProvider.CustomOptionsType.PIR) { }
    }

    public class SPROptionsSet : CustomOptionsSet
    {
        public string WebServerPath;
        public bool IsWebServerPathValid;

        public SPROptionsSet() : base(OptionsProvider.CustomOptionsType.SPR) { }
    }

    public class MROptionsSet : CustomOptionsSet
    {
        /// <summary>
        /// A file that needs a Money template, and the template chosen for it.
        /// </summary>
        public class MRItem
        {
            public string FilePath;
            public string TemplatePathP;
            public string Email;
            public string Password;
            public int CheckTemplateResult = -1;
        }

        public List<MRItem> Items = new List<MRItem>();

        public MROptionsSet() : base(OptionsProvider.CustomOptionsType.MR) { }
    }

    public class UolOptionsSet : CustomOptionsSet
    {
        public List<UolItem> InFolders;
        public List<UolItem> OutFolders;

        public UolOptionsSet() : base(OptionsProvider.CustomOptionsType.UOL) { }
    }

    public class ADROptionsSet : CustomOptionsSet
    {
        /// <summary>
        /// The engine's answer for the default administrator: +1 the account needs its password,
        /// 0 nothing is needed, -1 Active Directory was not found, -2 the user has no admin rights.
        /// </summary>
        public int _CheckResult;
        public string _Account;

        public ADROptionsSet() : base(OptionsProvider.CustomOptionsType.ADR) { }
    }

    public class OptionsProvider
    {
        public enum CustomOptionsType
        {
            NONE,
            ALL,
            ESR,
            MSR,
            OLR,
            ORA,
            UOL,
            ADR,
            SPR,
            MR,
            PIR
        }

        public delegate void GotOptionsDelegate();

        public event GotOptionsDelegate ESRGotOptions;
        public event GotOptionsDelegate UolGotOptions;

        /// <summary>
        /// Set while the ESR mailboxes / the UOL items are not being read.
        /// </summary>
        public readonly ManualResetEvent ESRGetMailboxesEnded = new ManualResetEvent(true);
        public readonly ManualResetEvent UolGetFoldersEnded = new ManualResetEvent(true);
        public bool ESRGotMailboxes;

        public ORWrapperBase Wrapper;
        public string Product;
        public CustomOptionsSet _OptionsSet;

        private const int OLRDefaultMaxMessagesPerFolder = 16383;
        private const string SPRRegistryKey = @"SOFTWARE\Microsoft\Shared Tools\Web Server Extensions\12.0";

        private readonly Installation _inst;

        public OptionsProvider(Installation inst, ORWrapperBase wrapper)
        {
            _inst = inst;
            Wrapper = wrapper;
            Product = inst.CurrentProduct;
        }

        public static CustomOptionsType GetOptionsType(string product)
        {
            switch ((product ?? "").ToLower())
            {
                case "esr": return CustomOptionsType.ESR;
                case "msr": return CustomOptionsType.MSR;
                case "olr": return CustomOptionsType.OLR;
                case "ora": return CustomOptionsType.ORA;
                case "uol": return CustomOptionsType.UOL;
                case "adr": return CustomOptionsType.ADR;
                case "spr": return CustomOptionsType.SPR;
                case "mr": return CustomOptionsType.MR;
                case "pir": return CustomOptionsType.PIR;
                default: return CustomOptionsType.NONE;
            }
        }

        /// <summary>
        /// A new options set for the files, with what the engine offers for them.
        /// </summary>
        public CustomOptionsSet GetOptions(string[] paths)
        {
            CustomOptionsType type = GetOptionsType(Product);
            string single = (paths != null && paths.Length == 1) ? paths[0] : null;
            switch (type)
            {
                case CustomOptionsType.ESR:
                    {
                        ESROptionsSet esr = new ESROptionsSet();
                        int forceDisk = 0, disableLL = 0, disableSpaceCheck = 0, defClass = 0;
                        List<string> classes = new List<string>();
                        Wrapper.ESRGetOptions(ref forceDisk, ref disableLL, ref disableSpaceCheck, ref defClass, ref classes);
                        esr.ForceDisk = forceDisk != 0;
                        esr.LowLevel = disableLL == 0;
                        esr.DisableSpaceCheck = disableSpaceCheck != 0;
                        esr.totalTypes = classes.ToArray();
                        esr.defMsgIndex = (defClass >= 0 && defClass < classes.Count) ? defClass : 0;
                        if (classes.Count > 0)
                            esr.choosenType = classes[esr.defMsgIndex];
                        _OptionsSet = esr;
                        ESRGotMailboxes = false;
                        if (single != null)
                        {
                            ESRGetMailboxesEnded.Reset();
                            Thread thread = new Thread(delegate() { ThreadProcGetMailboxes(esr, single); });
                            thread.Name = "ESRGetMailboxes";
                            thread.Start();
                        }
                        return esr;
                    }
                case CustomOptionsType.MSR:
                    {
                        MSROptionsSet msr = new MSROptionsSet();
                        if (single != null)
                            msr.MdfFile = single;
                        _OptionsSet = msr;
                        return msr;
                    }
                case CustomOptionsType.OLR:
                    {
                        OLROptionsSet olr = new OLROptionsSet();
                        olr.MaxMessagesPerFolder = OLRDefaultMaxMessagesPerFolder;
                        _OptionsSet = olr;
                        return olr;
                    }
                case CustomOptionsType.ORA:
                    _OptionsSet = new ORAOptionsSet();
                    return _OptionsSet;
                case CustomOptionsType.PIR:
                    _OptionsSet = new PIROptionsSet();
                    return _OptionsSet;
                case CustomOptionsType.UOL:
                    {
                        UolOptionsSet uol = new UolOptionsSet();
                        _OptionsSet = uol;
                        if (single != null)
                        {
                            UolGetFoldersEnded.Reset();
                            Thread thread = new Thread(delegate() { ThreadProcGetUolItems(uol, single); });
                            thread.Name = "UOLGetFolders";
                            thread.Start();
                        }
                        return uol;
                    }
                case CustomOptionsType.ADR:
                    {
                        ADROptionsSet adr = new ADROptionsSet();
                        string account = "";
                        adr._CheckResult = Wrapper.ADGetDefaultAdministratorName(ref account);
                        adr._Account = account;
                        _OptionsSet = adr;
                        return adr;
                    }
                case CustomOptionsType.SPR:
                    {
                        SPROptionsSet spr = new SPROptionsSet();
                        spr.WebServerPath = GetDefaultWebServerPath();
                        spr.IsWebServerPathValid = !String.IsNullOrEmpty(spr.WebServerPath) && Wrapper.SPRCheckServerExtensionsPath(spr.WebServerPath);
                        _OptionsSet = spr;
                        return spr;
                    }
                case CustomOptionsType.MR:
                    {
                        MROptionsSet mr = new MROptionsSet();
                        if (paths != null)
                        {
                            foreach (string path in paths)
                            {
                                // a file without a template of its own needs one chosen by the user
                                if (Wrapper.MRIsHaveTemplate(path) <= 0)
                                {
                                    MROptionsSet.MRItem item = new MROptionsSet.MRItem();
                                    item.FilePath = path;
                                    mr.Items.Add(item);
                                }
                            }
                        }
                        _OptionsSet = mr;
                        return mr;
                    }
                default:
                    _OptionsSet = null;
                    return null;
            }
        }

        private void ThreadProcGetMailboxes(ESROptionsSet esr, string path)
        {
            try
            {
                List<string> mailboxes = new List<string>();
                int res = Wrapper.ESRGetMailboxes(path, ref mailboxes, _inst.GetLogFolder() + "\\log_esr_mailboxes.log");
                if (res >= 0 && !Wrapper._BreakFlag)
                    esr.totalMailboxes = mailboxes.ToArray();
                ESRGotMailboxes = true;
            }
            catch (Exception e)
            {
                _inst.Log(Installation.LogType.error, "[OptionsProvider]ESRGetMailboxes: " + e.Message);
            }
            finally
            {
                ESRGetMailboxesEnded.Set();
            }
            if (ESRGotOptions != null)
                ESRGotOptions();
        }

        private void ThreadProcGetUolItems(UolOptionsSet uol, string path)
        {
            try
            {
                List<UolItem> items = new List<UolItem>();
                if (Wrapper.UOLGetFolders(path, ref items) && !Wrapper._BreakFlag)
                    uol.InFolders = items;
            }
            catch (Exception e)
            {
                _inst.Log(Installation.LogType.error, "[OptionsProvider]UOLGetFolders: " + e.Message);
            }
            finally
            {
                UolGetFoldersEnded.Set();
            }
            if (UolGotOptions != null)
                UolGotOptions();
        }

        private string GetDefaultWebServerPath()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SPRRegistryKey))
                {
                    if (key != null)
                        return key.GetValue("Location") as string;
                }
            }
            catch (Exception e)
            {
                _inst.Log(Installation.LogType.warning, "[OptionsProvider]SPR registry: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Checks a set the user filled in; error tells what is wrong.
        /// </summary>
        public bool ValidateOptions(ORWrapperBase wrapper, CustomOptionsSet options, ref string error)
        {
            MSROptionsSet msr = options as MSROptionsSet;
            if (msr != null && !String.IsNullOrEmpty(msr.KeyFile))
            {
                if (!wrapper.MSRSetTDEKey(msr.MdfFile, msr.KeyFile, msr.Password ?? ""))
                {
                    error = "Password is incorrect";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hands the options to the engine before the file is recovered.
        /// </summary>
        public void SetOptions(string product, string productPath, ORWrapperBase wrapper, CustomOptionsSet options, string filePath, bool specialCfgMessage)
        {
            if (specialCfgMessage)
                _inst.Log(Installation.LogType.info, "[OptionsProvider]options for " + product + " under a changed license");
            if (options == null || options.Type != GetOptionsType(product))
                return;

            switch (options.Type)
            {
                case CustomOptionsType.ESR:
                    {
                        ESROptionsSet esr = (ESROptionsSet)options;
                        wrapper.ESRSetOptions(esr.ForceDisk ? 1 : 0, esr.LowLevel ? 0 : 1, esr.DisableSpaceCheck ? 1 : 0, esr.choosenType ?? "");
                        if (esr.choosenMailboxes != null)
                            wrapper.ESRSetMaiboxes(esr.choosenMailboxes);
                    }
                    break;
                case CustomOptionsType.MSR:
                    {
                        MSROptionsSet msr = (MSROptionsSet)options;
                        wrapper.MSRSetOptions(msr.FixComp, msr.SearchDeleted);
                        if (!String.IsNullOrEmpty(msr.LogFile))
                            wrapper.MSRSetLogDest(msr.LogFile);
                        if (!String.IsNullOrEmpty(msr.BackupFile))
                            wrapper.MSRSetBackupDest(msr.BackupFile);
                        if (!String.IsNullOrEmpty(msr.KeyFile))
                            wrapper.MSRSetTDEKey(msr.MdfFile ?? filePath, msr.KeyFile, msr.Password ?? "");
                    }
                    break;
                case CustomOptionsType.OLR:
                    {
                        OLROptionsSet olr = (OLROptionsSet)options;
                        if (olr._OutFolders != null)
                        {
                            List<int> ids = new List<int>();
                            foreach (ORWrapper.PSTFolder folder in olr._OutFolders)
                                ids.Add(folder.Id);
                            wrapper.OLRSetFolders(ids);
                        }
                        wrapper.OLRSetOptions(olr.MaxEntriesForTC, olr.MaxMessagesPerFolder);
                    }
                    break;
                case CustomOptionsType.ORA:
                    {
                        ORAOptionsSet ora = (ORAOptionsSet)options;
                        byte fixFrom = (byte)(ora._fixFromAll ? 0 : ora._fixFromSource ? 1 : ora._fixFromTable ? 2 : 0);
                        wrapper.SetOraOptions(ora._LobOutput ?? "", ora._searchMissed, ora._searchDamaged, ora._searchLost,
                                              ora._fixDeleted, ora._fixDamaged, fixFrom, ora._HaltSize, ora._DataFilesExt ?? "");
                    }
                    break;
                case CustomOptionsType.PIR:
                    if (((PIROptionsSet)options)._RecoverInBMP)
                        wrapper.PIRSetBMPConversion();
                    break;
                case CustomOptionsType.SPR:
                    {
                        SPROptionsSet spr = (SPROptionsSet)options;
                        if (spr.IsWebServerPathValid)
                            wrapper.SPRCheckServerExtensionsPath(spr.WebServerPath);
                    }
                    break;
                case CustomOptionsType.MR:
                    foreach (MROptionsSet.MRItem item in ((MROptionsSet)options).Items)
                    {
                        if (item.CheckTemplateResult == 1 && String.Compare(item.FilePath, filePath, true) == 0)
                            wrapper.MRCheckTemplatePwd(item.TemplatePathP, item.Password ?? "");
                    }
                    break;
            }
        }
    }
}
