using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace belrara
{
    internal class Limitation
    {
        private enum CustomLimitProducts
        {
            PRODUCT_NOCUSTOMLIMIT,
            PRODUCT_PIR
        }

        public enum LimitResult 
        {
            OK,
            Error
        }

        private CustomLimitProducts _CustomLimitProduct = CustomLimitProducts.PRODUCT_NOCUSTOMLIMIT;

        private List<NormalState> _Errors = new List<NormalState>() ;

        private Installation _Inst;

        private FenlaZo.ORWrapperBase _Wrapper;

        private ui.LicenseVersion _LicenseVersion;

        private List<FileToRecover> _Files;

        public string DemoLimitFileCountText = "To recover multiple files with full version of {0} you will need to purchase the Enterprise license.";

        public string StandardCountLimitText = "Multiple file repair is not supported for Standard license. Reduce the number of selected files to one or upgrade to the Enterprise license.";

        public string DemoLimitFileSizeText = "Note: To recover a database that exceeds {0} with the full version of {1} you will need to purchase the Enterprise license.";

        public string NetworkFileSizeText = "The file is large and is located on a network drive. This can adversely affect repair performance. It is recommended to relocate the file to a local disk first.";

        public string FileSizeText = "License limitations on file size exceeded. See notes in the list for details.";

        public string FileSizeTextDetails = "The file cannot be repaired under the Standard license. Upgrade to Enterprise license to repair it.";

        public string DemoLimitFormatText = "Full recovery of this file type is available at Enterprise and Service licenses.";

        public string StandardFormatText = "Files of this type cannot be recovered under Standard License. Upgrade to enable recovery.";

        long NetworkFileSizeLimit = 104857600;

        private NormalState DemoLimitCountTip;

        private ErrorState StandardCountLimit;

        private ErrorState StandardSizeLimitError;

        private string _CurrentProductName;

        private string _CurrentProduct;

        private bool bSizeCheckEnable;

        private NormalState DemoLimitSizeTip;

        private void InitializeStrings()
        {
            DemoLimitFileCountText = _Inst.Resource("App/Resources/Limitation/DemoLimitFileCountText", DemoLimitFileCountText);
            StandardCountLimitText = _Inst.Resource("App/Resources/Limitation/StandardCountLimitText", StandardCountLimitText);

            DemoLimitFileSizeText = _Inst.Resource("App/Resources/Limitation/DemoLimitFileSizeText", DemoLimitFileSizeText); 
            NetworkFileSizeText = _Inst.Resource("App/Resources/Limitation/NetworkFileSizeText", NetworkFileSizeText);
            FileSizeText = _Inst.Resource("App/Resources/Limitation/StandardFileSizeText", FileSizeText); 
            FileSizeTextDetails = _Inst.Resource("App/Resources/Limitation/StandardFileSizeTextDetails", FileSizeTextDetails); 

            DemoLimitFormatText = _Inst.Resource("App/Resources/Limitation/DemoLimitFormatText", DemoLimitFormatText); 
            StandardFormatText = _Inst.Resource("App/Resources/Limitation/StandardFormatText", StandardFormatText); 
        }

        private string SizeToBytes(long size)
        {
            long KBYTE = 0, MBYTE = 0, GBYTE = 0;
            long GBOUND = (long)Math.Pow(1024, 3);
            long MBOUND = (long)Math.Pow(1024, 2);
            long KBOUND = (long)Math.Pow(1024, 1);

            if ((size / GBOUND) > 0)
            {
                GBYTE = size / GBOUND;
                return string.Format("{0}Gb", GBYTE);
            }
            if ((size / MBOUND) > 0)
            {
                MBYTE = (size / MBOUND);
                return string.Format("{0}Mb", MBYTE);
            }
            if ((size / KBOUND) > 0)
            {
                KBYTE = (size / KBOUND);
                return string.Format ("{0}Kb", KBYTE);
            }
            
            
            return string.Format("{0} bytes", size);
        }

        private void ProcessErrors(ref List<NormalState> list)
        {
            ClearErrors();
            foreach (ErrorSubSate i in new ErrorSubSate[] { ErrorSubSate.System, ErrorSubSate.CountLimit, ErrorSubSate.SizeLimit, ErrorSubSate.PathTooLong })
            {
                foreach (FileToRecover ftr in Items)
                {
                    if (ftr.Note.Type == NoteType.Error)
                    {
                        ErrorState es = (ErrorState)ftr.Note;
                        if (es.SubState == i)
                        {

                            list.Add(es);
                            break;
                        }
                    }
                }
            }
            {
                foreach (WarningSubSate i in new WarningSubSate[] { WarningSubSate.AssociatedFileNotFound, WarningSubSate.Extension, WarningSubSate.Network, WarningSubSate.NeedCheckProduct, WarningSubSate.ProductNotDetected })
                {
                    foreach (FileToRecover ftr in Items)
                    {

                        if (ftr.Note.Type == NoteType.Warning)
                        {
                            WarningState es = (WarningState)ftr.Note;
                            if (es.SubState == i)
                            {
                                list.Add(es);
                                break;
                            }
                        }
                    }
                }
                foreach (NormalSubState i in new NormalSubState[] { NormalSubState.DemoSizeStd, NormalSubState.DemoSizeEnt })
                {
                    foreach (FileToRecover ftr in Items)
                    {
                        if (ftr.Note.Type == NoteType.Normal)
                        {
                            NormalState es = ftr.Note;
                            if (es.SubState == i)
                            {
                                list.Add(es);
                                break;
                            }
                        }
                    }
                }
            }
        }

        public LimitResult GetResult(ref List<NormalState> list)
        {
            ProcessErrors(ref _Errors);
            CollectErrors();
            list = _Errors;
            LimitResult result = LimitResult.OK;
            foreach (NormalState item in _Errors)
            {
                if (item.Type == NoteType.Error)
                {
                    result = LimitResult.Error;
                    break;
                }
            }
            return result;
        }
        

        public List<FileToRecover> Items
        {
            get
            {
                return _Files;
            }
            set
            {

            }
        }

        public Limitation(Installation inst, ui.LicenseVersion lv, FenlaZo.ORWrapperBase wrapper)
        {
            _Files = new List<FileToRecover>();
            _Inst = inst;
            _LicenseVersion = lv;
            _CurrentProductName = _Inst.Resource("App/Resources/DllStrings/"+inst.CurrentProduct+"/gen/Product", "Unknown product"); 
            _CurrentProduct = _Inst.CurrentProduct;
            _Wrapper = wrapper;
            if ((string.Compare(inst.CurrentProduct, "pir", StringComparison.OrdinalIgnoreCase)==0))
            {
                _CustomLimitProduct = CustomLimitProducts.PRODUCT_PIR;
            }
            InitializeStrings();
        }

        public int AddFileToRecover(FileToRecover ftr)
        {
            for (int i=0; i<Items.Count; i++)
                if (Items[i].Path == ftr.Path)
                    return -1;

            Items.Add(ftr);
            return 0;
        }

        private void CollectErrors()
        {
            switch (_LicenseVersion)
            {
                case ui.LicenseVersion.DemoVersion11:
                    if (Items.Count > 1)
                    {
                        if (DemoLimitCountTip == null)
                        {
                            DemoLimitCountTip = new NormalState();
                            DemoLimitCountTip.Description = string.Format(DemoLimitFileCountText, _CurrentProductName);
                            DemoLimitCountTip.Title = DemoLimitCountTip.Description;
                            DemoLimitCountTip.Type = NoteType.Normal;
                            _Errors.Add(DemoLimitCountTip);
                        }
                        
                    }
                    else
                    {
                        if (DemoLimitCountTip != null)
                        {
                            _Errors.Remove(DemoLimitCountTip);
                            DemoLimitCountTip = null;
                        }
                    }
                    break;
                case ui.LicenseVersion.StandardVersion:
                    if (Items.Count > 1)
                    {
                        _Inst.Log(Installation.LogType.error, "Items.Count more than 1 in standard");
                        if (StandardCountLimit == null)
                        {
                            StandardCountLimit = new ErrorState();
                            StandardCountLimit.SubState = ErrorSubSate.CountLimit;
                            StandardCountLimit.Description = StandardCountLimitText;
                            StandardCountLimit.Title = StandardCountLimit.Description;
                            _Errors.Add(StandardCountLimit);
                        }
                    }
                    else
                    {
                        if (StandardCountLimit != null)
                        {
                            _Errors.Remove(StandardCountLimit);
                            StandardCountLimit = null;
                        }
                    }
                    
                    break;
            }
        }

        private bool ContainsItem(string filePath)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Path == filePath)
                    return true;
            }
            return false;
        }

        public FileToRecover CreateFileToRecover(string filePath)
        {
            FileToRecover file = new FileToRecover(filePath);
            if (!file.AccessError)
            {
                bool extensionAllowed = true;
                bool demoFormatNote = false;


                if (_CustomLimitProduct == CustomLimitProducts.PRODUCT_PIR)
                {
                    string extensions = "";
                    bool b = _Wrapper.PIRGetSupportedExtensions(ref extensions);
                    if (b)
                    {
                        string[] pairs = extensions.Split(';');
                        extensionAllowed = false;
                        foreach (string pair in pairs)
                        {
                            string e = pair.Substring(pair.IndexOf('.') + 1);
                            if (string.Compare(e, "*", true) == 0)
                            {
                                extensionAllowed = true;
                                break;
                            }
                            if (string.Compare(e, file.Extension, true) == 0)
                            {
                                extensionAllowed = true;
                                break;
                            }
                        }
                        if (!extensionAllowed && _LicenseVersion != ui.LicenseVersion.StandardVersion)
                        {
                            extensionAllowed = true;
                        }
                        if (extensionAllowed && _LicenseVersion == ui.LicenseVersion.DemoVersion11)
                        {
                            if (string.Compare(file.Extension, "tif", true) == 0 || string.Compare(file.Extension, "tiff", true) == 0)
                            {
                                demoFormatNote = true;
                            }
                        }

                    }
                }


                {
                    var limitation = "";                
                {
                    bSizeCheckEnable = _Wrapper.GetLicenseLimit(file.Path, ref limitation) == 0;
                    if (bSizeCheckEnable)
                    {
                        _Inst.Log(Installation.LogType.info, string.Format("SizeCheckEnable = {0}", bSizeCheckEnable.ToString()));
                        if (_LicenseVersion == ui.LicenseVersion.StandardVersion)
                        {
                            _Inst.Log(Installation.LogType.info, "Standard check");
                            file.Note = new ErrorState();
                            ((ErrorState)file.Note).SubState = ErrorSubSate.SizeLimit;
                            FileSizeTextDetails = _Inst.Resource(limitation, FileSizeTextDetails); 
                            file.Note.Description = FileSizeTextDetails;
                            file.Note.Title = FileSizeTextDetails;
                        }
                        else if (_LicenseVersion == ui.LicenseVersion.DemoVersion11)
                        {
                            _Inst.Log(Installation.LogType.info, "Demo check");
                            file.Note = new NormalState();
                            file.Note.SubState = NormalSubState.DemoSizeEnt;
                            FileSizeTextDetails = _Inst.Resource(limitation, FileSizeTextDetails);
                            DemoLimitFileSizeText = FileSizeTextDetails;
                            file.Note.Description = FileSizeTextDetails;
                            file.Note.Title = DemoLimitFileSizeText;
                        }
                    }
                    else if (_LicenseVersion == ui.LicenseVersion.DemoVersion11 && !string.IsNullOrEmpty(limitation))
                    {
                        _Inst.Log(Installation.LogType.info, "Demo check");
                        file.Note = new NormalState();
                        file.Note.SubState = NormalSubState.DemoSizeStd;
                        FileSizeTextDetails = _Inst.Resource(limitation, FileSizeTextDetails);
                        DemoLimitFileSizeText = FileSizeTextDetails;
                        file.Note.Description = string.Format(FileSizeTextDetails);
                        file.Note.Title = DemoLimitFileSizeText;
                    }
                    else if (!extensionAllowed )
                    {
                        _Inst.Log(Installation.LogType.warning, "Extension disabled");
                        file.Note = new WarningState();
                        ((WarningState)file.Note).SubState = WarningSubSate.Extension;
                        file.Note.Description = StandardFormatText;
                        file.Note.Title = file.Note.Description;
                    }
                    else if (file.NetworkFile && file.Size>NetworkFileSizeLimit)
                    {
                        _Inst.Log(Installation.LogType.warning, "Network check");
                        file.Note = new WarningState();
                        ((WarningState)file.Note).SubState = WarningSubSate.Network;
                        file.Note.Description = NetworkFileSizeText;
                        file.Note.Title = file.Note.Description;
                    }
                    
                    else if (demoFormatNote)
                    {
                        _Inst.Log(Installation.LogType.info, "Demo format note");
                        file.Note = new NormalState() { Description = DemoLimitFormatText };
                        file.Note.Title = file.Note.Description;
                    }
                    else
                    {
                        file.Note = new NormalState() { Description = "" }; // default display note for files
                    }
                }
            }
                }
            return file;
        }

        public FileToRecover AddFileToRecover(string path)
        {
            if (ContainsItem(path))
                return null;
            FileToRecover file = CreateFileToRecover(path);
            AddFileToRecover(file);
            return file;
        }

        public int RemoveFileToRecover(string path)
        {
            int result = -1;
            foreach (FileToRecover file in Items)
            {
                if (string.CompareOrdinal(file.Path, path) == 0)
                {
                    RemoveFileToRecover(file);
                    result = 0;
                    break;
                }
            }
            return result;
        }

        private void RemoveFileToRecover(FileToRecover ftr)
        {
            Items.Remove(ftr);
        }
        private void ClearErrors()
        {
            _Errors.Clear();
            StandardCountLimit = null;
            DemoLimitCountTip = null;
            DemoLimitSizeTip = null;
        }

        public int ClearFiles()
        {
            ClearErrors();
            Items.Clear();
            return 0;
        }

    }



    internal class NormalState
    {
        protected string _Title;
        protected string _Description;
        protected NoteType _Type;
        public string Title { get { return _Title; } set { _Title = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public NormalSubState SubState {get;set;}
        public NoteType Type { get { return _Type; } set { } }
    }

    internal class WarningState : NormalState
    {
        private WarningSubSate _SubSate;
        public WarningSubSate SubState { get { return _SubSate; } set { _SubSate = value; } }
        public WarningState()
            : base()
        {
            _Type = NoteType.Warning;
        }
    }

    internal class ErrorState : NormalState
    {
        private ErrorSubSate _SubSate;
        public ErrorSubSate SubState { get { return _SubSate; } set { _SubSate = value; } }
        public ErrorState()
            : base()
        {
            _Type = NoteType.Error;
        }
    }

    internal class FileToRecover
    {
        public string Path { get; private set; }
        public DateTime Date { get; private set; }
        
        public long Size { get; private set; }
        public string Type { get; private set; }    // tag type for filter
        public NormalState Note { get; set; } // Password, Demo, Extension, NoAssociatedFiles
        public string Name { get; private set; }
        public string NameNoExt { get; private set; }
        public string Password { get; set; }
        public string Extension { get; private set; }
        public bool IsAssociated { get; private set; }
        public List<FileToRecover> AssociatedFiles {get; private set;}
        public FileToRecover ParentFile { get; private set; }
        public string RecoveryProduct { get; set; }
        public string OutputFormat { get; set; }
        public bool AccessError { get; private set; }
        public bool NetworkFile {get; private set;}
 
        public List<string> SupportedProducts { get; private set; }
        public string SizeKB
        {
            get
            {
                return (Size / 1000).ToString("#,0 KB", System.Globalization.NumberFormatInfo.CurrentInfo);
            }
            
        }

        public FileToRecover(string path)
        {
            AccessError = false;
            NetworkFile = false;
            SupportedProducts = new List<string>();
            AssociatedFiles = new List<FileToRecover>();
            try
            {
                FileInfo fi = new FileInfo(path);
                Microsoft.Win32.SafeHandles.SafeFileHandle lHandle = Microsoft.API.Win32.CreateFile(
                    path,               // file to open
                    System.IO.FileAccess.Read,          // open for reading
                    FileShare.None,     // exclusive access
                    IntPtr.Zero,      // default security
                    FileMode.Open,      // open existing
                    System.IO.FileAttributes.Archive | System.IO.FileAttributes.Normal,   // normal file
                    IntPtr.Zero);      // no template
                if (lHandle.IsInvalid)
                {
                    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                    // There was a problem opening the file.
                }
                else
                {
                    lHandle.Close();
                }
                Path = path;
                Date = fi.CreationTime;
                Size = fi.Length;
                Type = GetFileType(path);
                Name = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                string _NameNoExt = Name;
                if (Name.LastIndexOf('.') != -1)
                {
                    _NameNoExt = Name.Remove(Name.LastIndexOf('.'));
                    Extension = Name.Remove(0, Name.LastIndexOf('.') + 1);
                }
                OutputFormat = "*.*";                
                NameNoExt = _NameNoExt;
                if (IsNetwork(path))
                {
                    NetworkFile = true;
                }

            }
            catch (PathTooLongException pt)
            {
                Note = new ErrorState();
                AccessError = true;
                ((ErrorState)Note).SubState = ErrorSubSate.PathTooLong;
                Note.Title = pt.Message;
                Note.Description = "Error: "+pt.Message;
                Path = path;
                Date = DateTime.MinValue;
                Size = Int32.MinValue;
                Name = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                string _NameNoExt = Name;
                if (Name.LastIndexOf('.') != -1)
                {
                    _NameNoExt = Name.Remove(Name.LastIndexOf('.'));
                    Extension = Name.Remove(0, Name.LastIndexOf('.') + 1);
                }
                NameNoExt = _NameNoExt;
            }
            catch (Exception ex)
            {
                Note = new ErrorState();
                AccessError = true;
                ((ErrorState)Note).SubState = ErrorSubSate.System;
                Note.Title = ex.Message;
                Note.Description = "Error: "+ex.Message;
                Path = path;
                Date = DateTime.MinValue;
                Size = Int32.MinValue;
                Name = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                string _NameNoExt = Name;
                if (Name.LastIndexOf('.') != -1)
                {
                    _NameNoExt = Name.Remove(Name.LastIndexOf('.'));
                    Extension = Name.Remove(0, Name.LastIndexOf('.') + 1);
                }
                NameNoExt = _NameNoExt;
            }
        }

        static private bool IsNetwork(string path)
        {
            string root = System.IO.Directory.GetDirectoryRoot(path);  
            foreach (var drive in System.IO.DriveInfo.GetDrives())
            {
                if (drive.Name == root && drive.DriveType != System.IO.DriveType.Network)
                    return false;
            }
            return true;
        }

        public static string GetFileType(string ext)
        { 
             string strTypeName = null;  
             Microsoft.API.SHFILEINFO shfi = new Microsoft.API.SHFILEINFO();  
             Microsoft.API.Win32.SHGetFileInfo (ext, 0,  
               ref shfi,  
               (uint) Marshal.SizeOf (shfi),  
             (Microsoft.API.SHGetFileInfoFlags.TypeName));  
 
             strTypeName = Convert.ToString (shfi.szTypeName.Trim ());
             return strTypeName;
        }

        public override string ToString()
        {
            return Path;
        }

        public void AddAssociatedFile(FileToRecover file)
        {
            foreach(FileToRecover ftr in AssociatedFiles)
            {
                if (ftr.Path == file.Path)
                    return;
            }
            file.IsAssociated = true;
            file.ParentFile = this;
            AssociatedFiles.Add(file);
        }

        public bool IsInList(List<FileToRecover> list)
        {
            lock (list) 
            {
            foreach (FileToRecover f in list)
            {
                if (string.Compare (f.Path, Path, StringComparison.OrdinalIgnoreCase)==0)
                    return true;
            }
            } //lock
            return false;
        }
    }
}
