/*
 * Works out which installed product can recover a given file, and builds the output names and
 * folders for recovery results. Construction first sets the process current directory to the
 * current product's folder, then creates a wrapper, a Key and the placeholder none product. Only
 * after that does it build the product list, because that step uses KeyWorker and EmptyProduct.
 * The list is filled by initializing a wrapper inside each product folder and asking it for
 * supported extensions; detection then matches a file's extension against that list. Many methods
 * change Environment.CurrentDirectory, which is process-wide state that the wrapper calls run
 * under.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace belrara
{
    class ORRecoverer
    {
        public Installation Inst { get; private set; }

        /// <summary>
        /// SetWrapper and ReloadWrapper replace this, so after GetAssociatedFiles it may belong to
        /// a different product than the current one.
        /// </summary>
        public FenlaZo.ORWrapperBase Wrapper { get; private set; }

        /// <summary>
        /// The placeholder product sits at index 0, followed by the suite products sorted by name.
        /// </summary>
        public List<ORProduct> RecoveryProductsList { get; private set; }

        public Key KeyWorker { get; private set; }

        /// <summary>
        /// Placeholder with handle none, name Not Detected and an empty extension list; it is
        /// returned when no product matches.
        /// </summary>
        public ORProduct EmptyProduct { get; private set; }

        protected readonly FenlaZo.WrapperFactory WrapperFactory =
            new FenlaZo.WrapperFactory();

        /// <summary>
        /// Indexed by month minus one to give the month part of result names.
        /// </summary>
        readonly String[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };


        public ORRecoverer()
        {
            // Builds its own Installation from the running executable's path.
            Inst = new Installation(Application.ExecutablePath, true);
            InitClassMembers();
        }

        public ORRecoverer(Installation inst)
        {
            Inst = inst;
            InitClassMembers();
        }

        void InitClassMembers()
        {
            // Later wrapper calls run with the current product's folder as the working directory.
            System.Environment.CurrentDirectory = Inst.ProductPath(Inst.CurrentProduct);
            this.Wrapper = WrapperFactory.GetWrapper(Inst.CurrentProduct);

            this.KeyWorker = new Key(Inst);
            this.EmptyProduct = new ORProduct(Inst, "none");
            this.EmptyProduct.Name = "Not Detected";
            EmptyProduct.SetSupportedExtensions("");

            // Must stay last, because building the list uses KeyWorker and adds EmptyProduct.
            this.RecoveryProductsList = GetRecoveryProductsList();
        }

        public void SetWrapper(String product)
        {
            this.Wrapper = WrapperFactory.GetWrapper(product);
        }

        private List<ORProduct> GetRecoveryProductsList()
        {
            List<ORProduct> productsList = new List<ORProduct>();

            String[] suiteProducts = Inst.SuiteProducts();

            if (suiteProducts != null)
            {
                foreach (String handle in suiteProducts)
                {
                    // Products flagged by IsNoSelteraProduct are left out, and so are products
                    // whose folder does not exist.
                    if (Inst.IsNoSelteraProduct(handle))
                        continue;

                    ORProduct product = new ORProduct(Inst, handle);

                    FenlaZo.ORWrapperBase wrapper = WrapperFactory.GetWrapper(Inst.CurrentProduct);

                    // Each product's wrapper is initialized from inside that product's folder, and
                    // the previous directory is restored afterwards.
                    String oldCwd = System.Environment.CurrentDirectory;
                    String prodPath = Inst.ProductPath(handle);
                    if (Directory.Exists(prodPath))
                    {
                        System.Environment.CurrentDirectory = prodPath;

                        // Logs go to a file named after the current product in the log folder.
                        bool result = wrapper.InitWrapper(product.Handle, KeyWorker.ProductStringToCode(product.Handle), 0, null, null, null, null, null,
                            Inst.GetLogFolder() + "\\log_" + Inst.CurrentProduct + ".log");
                        // If initialization fails, the product is still listed, but
                        // SetSupportedExtensions is not called for it.
                        if (result)
                        {
                            String extensions = wrapper.GetSupportedExtensions();
                            const String separator = ";";
                            if (extensions != null)
                            {
                                // Normalizes the list to semicolon separators and strips NUL
                                // characters, so *.aaa|*.bbb followed by a NUL becomes
                                // *.aaa;*.bbb.
                                extensions = extensions.Replace("|", separator);
                                extensions = extensions.Replace("\0", "");

                                // The handle is lowercased first, so any casing of olr matches.
                                if (handle.ToLower() == "olr")
                                {
                                    //Outlook Express dll doesn't support OST files, but we will,
                                    //so here we add a support for OST
                                    extensions += separator + "*.ost";
                                }

                                product.SetSupportedExtensions(extensions);
                            }
                            else
                            {
                                // When the wrapper returns no list, the extensions are read from
                                // the product's XML instead.
                                extensions = product.GetSupportedExtensionsFromXml();
                                product.SetSupportedExtensions(extensions);

                            }
                        }
                        // restoring
                        System.Environment.CurrentDirectory = oldCwd;
                        // DeInitWrapper runs whether or not InitWrapper succeeded.
                        wrapper.DeInitWrapper();

                        productsList.Add(product);
                    }
                }
            }

            // Sorting happens before the placeholder is inserted, so the placeholder stays first
            // whatever its name.
            productsList.Sort(CompareProductsByName);

            // The empty product should always be in the list, and is should be the of the first place
            productsList.Insert(0, EmptyProduct);

            return productsList;
        }


        /// <summary>
        /// Null products sort before any product; names are compared ordinally and ignoring case,
        /// so alpha and Alpha are equal.
        /// </summary>
        int CompareProductsByName(ORProduct prod1, ORProduct prod2)
        {
            if (prod1 == null)
            {
                if (prod2 == null)
                    return 0;

                return -1;
            }

            if (prod2 == null)
                return 1;

            int ret = String.Compare(prod1.Name, prod2.Name, StringComparison.OrdinalIgnoreCase);
            return ret;
        }

        public ORProduct DetectFileRecoveryProduct(ref FileToRecover ftr)
        {
            Inst.Log(Installation.LogType.info, "Detecting product for " + ftr.Path);
            // SupportedProducts is rebuilt from scratch on every call.
            ftr.SupportedProducts.Clear();

            if (!Inst.IsSuite)
            {
                // Outside a suite no matching is done: the current product is chosen even if it
                // does not list the extension.
                ftr.RecoveryProduct = Inst.CurrentProduct;
                ftr.SupportedProducts.Add(ftr.RecoveryProduct);

                Inst.Log(Installation.LogType.info, "Product set to " + ftr.RecoveryProduct);

                return new ORProduct(Inst, Inst.CurrentProduct);
            }
            else
            {
                //here all existed products are tested
                //one of them will be choosed
                ORProduct bestProductToAuto = null;
                // Every product that supports the extension is added to SupportedProducts, and
                // each match overwrites RecoveryProduct, so the last match in list order wins;
                // with matches named Alpha and Beta, Beta is chosen. Extension is expected without
                // a leading dot, because *. is prepended.
                foreach (ORProduct p in this.RecoveryProductsList)
                {
                    Inst.Log(Installation.LogType.info, "Checking " + p.Handle);
                    if (p.IsExtensionSupported("*." + ftr.Extension))
                    {
                        bestProductToAuto = p;
                        ftr.RecoveryProduct = p.Handle;
                        ftr.SupportedProducts.Add(ftr.RecoveryProduct);
                    }
                }

                if (bestProductToAuto != null)
                    return bestProductToAuto;
            }

            // Reached only in a suite when no product in the list matches.
            ftr.RecoveryProduct = EmptyProduct.Handle;
            Inst.Log(Installation.LogType.info, "Not detected");
            return EmptyProduct;
        }


        #region Associated files functions
        
        public string[] GetAssociatedFiles(FileToRecover sourceFile)
        {
            string[] associatedFileList = null;
            // Both the product folder lookup and the restore at the end are based on the directory
            // that is current on entry.
            string oldCurDir = Environment.CurrentDirectory;

            if (sourceFile != null)
            {
                // In a suite with a detected product, the product folder is taken as a sibling of
                // the current directory, and the wrapper is rebuilt for that product with the demo
                // license; the new wrapper stays in place after return.
                if ((Inst != null) && (Inst.IsSuite) && (sourceFile.RecoveryProduct != this.EmptyProduct.Handle))
                {
                    DirectoryInfo info = new DirectoryInfo(oldCurDir);
                    if (info.Parent != null)
                    {
                        string strOnlyOne = info.Parent.FullName + "\\" + sourceFile.RecoveryProduct;

                        if (Directory.Exists(strOnlyOne))
                        {
                            Environment.CurrentDirectory = strOnlyOne;

                            ReloadWrapper(sourceFile.RecoveryProduct, ui.LicenseVersion.DemoVersion);
                        }
                    }
                }

                // With no detected product in a suite there is nothing to ask, so null is
                // returned; the directory was not changed in this case.
                if ((Inst != null) && (Inst.IsSuite) && (sourceFile.RecoveryProduct == this.EmptyProduct.Handle))
                {
                    return null;
                }

                // A null AssociatedFiles list gives null. An empty list makes the wrapper look the
                // files up by the source path. A filled list is copied as paths without calling
                // the wrapper.
                if (sourceFile.AssociatedFiles != null)
                {
                    if (sourceFile.AssociatedFiles.Count == 0)
                    {
                        Wrapper.GetAssociatedFiles(sourceFile.Path, out associatedFileList);
                    }
                    else
                    {
                        associatedFileList = new string[sourceFile.AssociatedFiles.Count];
                        for (int i = 0; i < sourceFile.AssociatedFiles.Count; i++)
                            associatedFileList[i] = sourceFile.AssociatedFiles[i].Path;
                    }
                }
                
                Environment.CurrentDirectory = oldCurDir;
            }
            return associatedFileList;
        }

        private void ReloadWrapper(String product, ui.LicenseVersion license)
        {
            // For every product except mr, the current wrapper is shut down before it is replaced.
            if (product != "mr")
                this.Wrapper.DeInitWrapper();
            SetWrapper(product);
            // The license enum is passed to the wrapper as its integer value.
            this.Wrapper.InitWrapper(product, KeyWorker.ProductStringToCode(), (int)(license),
            null, null, null, null, null,
                            Inst.GetLogFolder() + "\\log_" + Inst.CurrentProduct + ".log");
        }

        #endregion


        #region Functions interacting with the wrapper's DLL

        public string CreateResultDirName(string fileName, string outDir)
        {
            // The name is the file name followed by the day, the month abbreviation, a two-digit
            // year and the time with dots. For example, report at 14:07:09 on the 5th of March
            // gives Recovered report 05-Mar-YY 14.07.09, where YY is Year % 2000 padded to two
            // digits; the uol product uses Undeleted instead.
            string fmt = "Recovered {0} {1:d2}-{2}-{3:d2} {4:d2}.{5:d2}.{6:d2}";
            if (Inst.CurrentProduct.ToLower() == "uol")
                fmt = "Undeleted {0} {1:d2}-{2}-{3:d2} {4:d2}.{5:d2}.{6:d2}";

            DateTime now = System.DateTime.Now;
            // Trailing backslashes are trimmed and one is added, so the output folder is joined
            // with exactly one separator.
            outDir = outDir.TrimEnd('\\');
            outDir += '\\';
            string resPath = outDir + String.Format(fmt, fileName, now.Day, Months[now.Month - 1], now.Year % 2000,
                now.Hour, now.Minute, now.Second);

            return resPath;
        }

        public string CreateResultDir(string filename, string out_dir)
        {
            string resDir = CreateResultDirName(filename, out_dir);
            
            // A free name is used as it is. Otherwise (2), (3) and so on are appended directly
            // after it until an unused name is found, and that folder is created.
            if (!Directory.Exists(resDir))
            {
                Directory.CreateDirectory(resDir);
                return resDir;
            }

            int k = 2;

            string resPath;
            do
            {
                resPath = String.Format("{0}({1})", resDir, k++);
            } while (Directory.Exists(resPath));

            Directory.CreateDirectory(resPath);

            return resPath;
        }

        public string CreateResultFileName(string filename, string out_dir)
        {
            string fmt = "Recovered {0:d2}-{1}-{2:d2} {3:d2}.{4:d2}.{5:d2} {6}";
            if (Inst.CurrentProduct.ToLower() == "uol")
                fmt = "Undeleted {0:d2}-{1}-{2:d2} {3:d2}.{4:d2}.{5:d2} {6}";

            DateTime now = System.DateTime.Now;
            // Only the file name part of filename is kept, placed after the timestamp.
            string tmp = String.Format(fmt, now.Day, Months[now.Month - 1], now.Year % 2000,
                now.Hour, now.Minute, now.Second, Path.GetFileName(filename));

            out_dir = out_dir.TrimEnd('\\');
            out_dir += '\\';

            string resPath = out_dir + tmp;

            int k = 2;
            // On a collision the counter goes before the extension: for report.txt, the next try
            // is the same name ending in report2.txt, then report3.txt.
            while (File.Exists(resPath))
            {
                resPath = String.Format("{0}{1}{2}", out_dir + tmp.Substring(0, tmp.Length - Path.GetExtension(filename).Length), k++, Path.GetExtension(filename));
            }

            return resPath;
        }

        public string CreateRecoverResultPath(string filename, string out_dir, bool toSubfolders)
        {
            out_dir = out_dir.TrimEnd('\\');
            out_dir += '\\';

            if (!toSubfolders)
            {
                // For er without subfolders, the output folder itself is returned; other products
                // get a unique file path, which is computed but not created.
                if (Inst.CurrentProduct.ToLower() == "er")
                    return out_dir;

                return CreateResultFileName(filename,out_dir);
            }

            // With subfolders, a unique result directory is actually created on disk.
            return CreateResultDir(filename, out_dir);
        }

        public string CreateTempPath(string LogRoot, string product)
        {
            LogRoot = LogRoot.TrimEnd('\\');
            string tempPath = LogRoot + "\\" + product + "\\Temp";

            if (!Directory.Exists(tempPath))
            {
                // CreateDirectory also creates the product folder under the log root if it is
                // missing.
                Directory.CreateDirectory(tempPath);
            }

            return tempPath;
        }

        public string MoveOldNamedFiles(string resultPath, string outDirectory)
        {
            // Nothing is moved when the result path already is the output directory, compared
            // ignoring case.
            if (String.Compare(resultPath, outDirectory, true) == 0)
                return outDirectory;

            DirectoryInfo tempDir = new DirectoryInfo(resultPath);
            FileInfo[] allFiles = tempDir.GetFiles();

            foreach (FileInfo fi in allFiles)
            {
                // Each file gets a unique timestamped name in the output directory.
                fi.MoveTo(CreateResultFileName(fi.Name, outDirectory));
            }

            // Switching to the product folder keeps the process from having the
            // about-to-be-deleted directory as its current directory.
            Environment.CurrentDirectory = Inst.ProductPath();

            try
            {
                // The delete is not recursive, so leftover subfolders make it throw; only
                // IOException is caught and logged.
                tempDir.Delete();
            }
            catch (IOException e)
            {
                Inst.Log(Installation.LogType.error, "Could not delete dir " + tempDir.FullName + "; Message: " + e.Message);
            }
            // The output directory is returned even when the delete failed.
            resultPath = outDirectory;

            return resultPath;
        }

        public void RenameOldNamedFiles(string resultPath, string originalFileName)
        {
            DirectoryInfo tempDir = new DirectoryInfo(resultPath);
            FileInfo[] allFiles = tempDir.GetFiles();

            string al2 = originalFileName;
            // Strips the last extension, so mail.pst becomes mail; a name without a dot stays
            // whole.
            int pos = originalFileName.LastIndexOf(".");
            if (pos != -1)
            {
                al2 = originalFileName.Substring(0, originalFileName.LastIndexOf("."));
            }

            string str = "Recovered " + al2;
            if (Inst.CurrentProduct.ToLower() == "uol")
                str = "Undeleted " + al2;

            foreach (FileInfo fi in allFiles)
            {
                string al1 = fi.Name;
                if (fi.Name.LastIndexOf(".") != -1)
                {
                    al1 = fi.Name.Substring(0, fi.Name.LastIndexOf("."));
                }
                // Files whose base name starts with the prefix are renamed to the original base
                // name plus their own extension; with original mail.pst, Recovered mail.txt
                // becomes mail.txt.
                if (al1.IndexOf(str) == 0)
                {
                    fi.MoveTo(resultPath + Path.DirectorySeparatorChar + al2 + fi.Extension);
                }
            }
        }

        public string RenameOldDir(string fileName, string originalResPath, string outDirectory)
        {
            if (String.Compare(originalResPath, outDirectory, true) == 0)
                return outDirectory;

            Inst.Log(Installation.LogType.info, String.Format("Renaming old dir: {0}", originalResPath));

            // The product folder becomes current before the move, as in MoveOldNamedFiles.
            Environment.CurrentDirectory = Inst.ProductPath();
            DirectoryInfo oldDirInfo = new DirectoryInfo(originalResPath);

            String newDirName = "";

            try
            {
                newDirName = CreateResultDirName(fileName, outDirectory);
                // A failed move is logged and the original path is returned; after a successful
                // move, the DirectoryInfo points to the new location, so FullName is the new name.
                oldDirInfo.MoveTo(newDirName);
            }
            catch (IOException e)
            {
                Inst.Log(Installation.LogType.error, String.Format("Could not rename old-style dir. Original name: {0}; " +
                "Desired name: {1}. Message: {2}", originalResPath, newDirName, e.Message));
            }

            return oldDirInfo.FullName;
        }

        public bool DeleteCreatedFolder(string path, bool recursive)
        {
            return true;
        }

        #endregion

        public void CorrectPassCasing(ref string pass)
        {
            string orig = "Pass 1: ";
            string tmp = pass.ToUpper();
            int len = orig.Length;
            // Uppercases only the character right after the eight-character prefix length, so Pass
            // 1: abc becomes Pass 1: Abc. The string must be longer than eight characters, and the
            // prefix itself is not checked.
            char[] resChars = pass.ToCharArray();
            char[] tmpChars = tmp.ToCharArray();
            resChars[len] = tmpChars[len];

            pass = new string(resChars);
        }

        public bool IsOutlookInstalled()
        {
            bool isOutlook = false;
            RegistryKey outkey;
            string outkeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
            // Outlook counts as installed only when its App Paths key exists under HKLM and has a
            // non-empty Path value.
            outkey = Registry.LocalMachine.OpenSubKey(outkeyName);
            if (outkey != null)
            {
                String val = (String)outkey.GetValue("Path");
                outkey.Close();
                if (!String.IsNullOrEmpty(val))
                {
                    isOutlook = true;
                }
            }
            else
            {
                isOutlook = false;
            }

            return isOutlook;
        }
    }
}
