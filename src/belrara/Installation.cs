/*
 * Resolves an installation's folder layout from the executable path, picks the current product
 * from the executable name, and manages two XML resource stores per product: a signed application
 * file under the install root and a per-user copy under the roaming application-data folder. The
 * constructor sets the log path, captures the computed and stored signatures of the app file's
 * Signed section, loads both documents and flags a missing IndexDesc resource. Reads go through
 * Resource and ReadResource, which load another product's documents on demand and reload the
 * current product afterwards. The user file is rebuilt from the app file's Signed/User subtree
 * when missing, and ResourceSet edits and saves it. Logging appends Entry elements to an XML log,
 * guarded by a busy-wait flag, and several members locate product DLLs and derive a license
 * version.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using FenlaZo;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using static belrara.ui;

namespace belrara
{
    /// <summary>
    /// Most overloads without a product argument forward to CurrentProduct, so changing that
    /// property redirects them all; the loaded documents, log path and cached ORProduct are not
    /// refreshed by the change itself.
    /// </summary>
    public class Installation
    {

        #region Constants
        /// <summary>
        /// Joined to the log folder by SetLogPath to form the full log path.
        /// </summary>
        const string logFileName = "log.xml";
        /// <summary>
        /// Both resource files use the layout &lt;root&gt;\&lt;product&gt;\&lt;product&gt;.xml,
        /// built by AppResourceFile and UserResourceFile.
        /// </summary>
        const string resourceFileExtension = ".xml";
        #endregion
        #region Variables
        /// <summary>
        /// When true, most catch blocks log and then rethrow; when false they return a fallback
        /// such as null, false or the default value. The constructor overwrites it with its
        /// argument.
        /// </summary>
        public bool ExposeExceptions = true;
        /// <summary>
        /// The document most recently loaded by LoadDocument; it is shared by the app and user
        /// loads, so LoadXmlDocuments copies it to _XmlDocApp or _XmlDocUser right after each load.
        /// </summary>
        private XmlDocument _XmlDoc;
        /// <summary>
        /// Whether the document now in _XmlDoc has passed AppResourcesValidate; every fresh load
        /// resets it to false.
        /// </summary>
        private bool _Validated = false;
        /// <summary>
        /// Log and WriteLogEnd wait in 10 ms steps while this is set, then set it for the duration
        /// of their own write.
        /// </summary>
        private bool LogWriting = false;
        /// <summary>
        /// Holds the text returned by Log or the exception text from the last failure; several
        /// public methods set it to null first.
        /// </summary>
        protected string LastException ;
        /// <summary>
        /// Folder name placed under the roaming application-data folder for logs, temp files,
        /// product folders and global.ini.
        /// </summary>
        private string CompanyName = "TorviBex";

        private string currentProduct;

        /// <summary>
        /// Selects the Localization/&lt;language&gt; branch that ReadResource uses for App
        /// resources.
        /// </summary>
        private string language = "en";

        /// <summary>
        /// Parent of the executable's folder; e.g. an executable at C:\A\B\bin\x.exe gives C:\A\B
        /// here, "B" as InstallationFolder, and AppResourceRoot is the same C:\A\B.
        /// </summary>
        public readonly string InstallationRoot;
        public readonly string InstallationFolder;
        public readonly string AppResourceRoot;
        /// <summary>
        /// Application-data folder plus UserResourceFolder, e.g. &lt;AppData&gt;\B.1a2b3c4d, where
        /// the eight hex characters come from the MD5 of the lower-cased root path.
        /// </summary>
        public readonly string UserResourceRoot;
        public readonly string UserResourceFolder;

        private string logFile;
        /// <summary>
        /// Sign computed by GetSign from the app file's Signed section; set only by CalculateSign
        /// with overwrite true.
        /// </summary>
        private string _RealSignApp;
        /// <summary>
        /// Text of the app file's Signature element, captured alongside _RealSignApp;
        /// AppResourcesValidate passes only when the two are equal.
        /// </summary>
        private string _StoredSignApp;
        /// <summary>
        /// Created on first use by CurrentORProduct and kept afterwards, even if CurrentProduct
        /// changes.
        /// </summary>
        private ORProduct _CurrentORProduct = null;

        /// <summary>
        /// Passing this string as the default value makes Resource and ResourceXml treat a missing
        /// resource as an error (log, then rethrow when exposing) instead of returning the default.
        /// </summary>
        public string ResourceDefaultException = "BFA3F7BA-5A5E-11DF-8DDA-4CD3DED72085";
        public string ResourceDefault = "CCB8D268-5A5E-11DF-923C-55D3DED72085";

        /// <summary>
        /// Catch blocks recognise these exceptions by reference (e == InvalidSign, e ==
        /// ResourceDoesNotExist), so they have to be thrown as these same instances, never rebuilt.
        /// </summary>
        public Exception ResourceDoesNotExist = new Exception("Resource does not exist.");
        public Exception XmlNotFoundException = new Exception("The required XML file was not found. Please reinstall the software. " + "\n" + "If the problem remains, please, contact our support team.");
        /// <summary>
        /// Replaced in the constructor by a language-specific instance; the reference comparisons
        /// then match that new instance.
        /// </summary>
        public Exception InvalidSign = new Exception("Configuration file is broken. Please reinstall the software. " + "\n" + "If the problem remains, please, contact our support team.");
        #endregion
        #region Constructor
        /// <summary>
        /// The order of steps matters: paths and product first, then the log path so later failures
        /// can be logged, then CalculateSign so the signs exist before LoadXmlDocuments validates
        /// against them.
        /// </summary>
        public Installation(string executable, bool exposeExceptions)
        {
            try
            {
                CompanyName = "TorviBex";
                LastException = null;
                ExposeExceptions = exposeExceptions;
                // Two GetDirectoryName calls climb two levels: from the executable to its folder,
                // then to that folder's parent.
                InstallationRoot = Path.GetDirectoryName(executable);
                InstallationRoot = Path.GetDirectoryName(InstallationRoot);
                // For a root like C:\ this yields an empty name, and UserResourceFolder then gets
                // no "name." prefix.
                InstallationFolder = Path.GetFileName(InstallationRoot);
                AppResourceRoot = InstallationRoot;
                // Do not use application folder for User resources.
                // User resources should be kept in %APPDATA% folder.
                UserResourceFolder = ((InstallationFolder == "") ? "" : InstallationFolder + ".") + CreateMD5Hash(InstallationRoot.ToLower()).Substring(0, 8);
                // The hash is taken of the lower-cased root so that differently cased spellings of
                // the same install path share one user folder.
                UserResourceRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + UserResourceFolder;

                // Takes the text before the first dot, strips a trailing "_ug", then keeps the
                // text before the first dash; e.g. "abc_ug.exe" gives "abc" and "abc-setup.exe"
                // gives "abc".
                string filename = Path.GetFileName(executable).Split(new char[] { '.' })[0];

                if (filename.EndsWith("_ug"))
                {
                    filename = filename.Replace("_ug", "");
                }

                filename = filename.Split(new char[] { '-' })[0];
                // The name becomes the current product only if an installed product folder matches
                // it case-insensitively; otherwise CurrentProduct is null and the following steps
                // run with a null product.
                CurrentProduct = IsInstalled(filename) ? filename : null;

                expirationNotifyShown = false;

                // Computed once here; nothing else in this class reassigns it.
                globalIniPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + CompanyName + Path.DirectorySeparatorChar + "global.ini";



                // Get the path to the log file and set it if there are rights to write there
                SetLogPath();
                // Stores the real and stored signs that LoadDocument later compares; its boolean
                // result is not used here, because the pass or fail decision is made during
                // LoadXmlDocuments.
                CalculateSign(true);

                // Generate invalid sign message
                string message = GetInvalidSignMessage(CurrentLanguage);
                // At this point CurrentLanguage still holds its initial "en", since nothing
                // earlier in the constructor changes it.
                InvalidSign = new Exception(message);

                // Once loaded, it is better not to touch the application part anymore.
                // However, we need to validate application files if the install is just run.
                // The idea is to do it only once. If we don't do it automatically, the critical
                // validation code may be stripped by the hacker.
                LoadXmlDocuments();

                // Check if XML file is valid
                CheckForInvalidXml();
            }
            catch (Exception e)
            {
                // The product is cleared before logging, so the failure entry is written with an
                // empty Product element.
                CurrentProduct = null;
                LastException = Log(LogType.error, string.Format("Installation initialization failed. {0}; {1}", e.Message, e.StackTrace));

                // The bare throw keeps the original exception and stack; when not exposing, the
                // object survives with whatever fields were set before the failure.
                if (exposeExceptions)
                    throw;
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Set by LoadXmlDocuments from _XmlDoc; ReadResource and ReadLanguages query it for App
        /// resources.
        /// </summary>
        public XmlDocument _XmlDocApp
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by LoadXmlDocuments, LoadLanguage and UserResourcesValidate; ReadResource queries it
        /// for User resources.
        /// </summary>
        public XmlDocument _XmlDocUser
        {
            get;
            private set;
        }

        public string globalIniPath
        {
            get;
            private set;
        }

        /// <summary>
        /// Null after ResetLogPath, in which case Log returns messages without writing anything.
        /// </summary>
        public string LogFile
        {
            get
            {
                return logFile;
            }
        }

        public string CurrentLanguage
        {
            get
            {
                return language;
            }
            // Changing the language does not reload anything; the next App read simply looks under
            // the new Localization branch.
            set
            {
                language = value;
            }
        }

        public string CurrentProduct
        {
            get
            {
                return currentProduct;
            }
            // The setter only stores the name; callers must call LoadXmlDocuments (and SetLogPath
            // if needed) to follow the new product.
            set
            {
                currentProduct = value;
            }
        }

        public ORProduct CurrentORProduct
        {
            get
            {
                // Built lazily from this instance and the product current at first access.
                if (_CurrentORProduct == null) { _CurrentORProduct = new ORProduct(this, CurrentProduct); }
                return _CurrentORProduct;
            }
        }

        public bool expirationNotifyShown { get; set; }

        public string LastOpenDirectory
        {
            get
            {
                // Reads /<product>/User/LastOpenedDir; a missing or empty value falls back to the
                // user's documents folder.
                string dir = Resource("User/LastOpenedDir", "");
                if (dir == string.Empty)
                    dir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                return dir;
            }
            set
            {
                // The value is XML-escaped because ResourceSet assigns it through InnerXml, where
                // a raw '&' or '<' would be parsed as markup.
                ResourceSet("LastOpenedDir", System.Security.SecurityElement.Escape(value));
                // ResourceSet saves a separate document, so the reload is needed for _XmlDocUser
                // to show the new value; LoadXmlDocuments alternates app and user paths, so both
                // files are read again.
                LoadXmlDocuments();
            }
        }

        public string LastSaveDirectory
        {
            get
            {
                // Same fallback rule as LastOpenDirectory, reading /<product>/User/LastSaveDir.
                string dir = Resource("User/LastSaveDir", "");
                if (dir == string.Empty)
                    dir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                return dir;
            }

            set
            {
                // Escaped and reloaded for the same reasons as the LastOpenDirectory setter.
                ResourceSet("LastSaveDir", System.Security.SecurityElement.Escape(value));
                LoadXmlDocuments();
            }
        }

        /// <summary>
        /// Set by CheckForInvalidXml during construction.
        /// </summary>
        public bool IsInvalidXml { get; private set; }

        #endregion
        #region Utilities

        /// <summary>
        /// Loads xmlpath into _XmlDoc and returns true only when a new document was read; an empty
        /// path, or the same path as the document already in _XmlDoc, returns false. With validate
        /// set, the check uses the signs captured by CalculateSign, not the content of the document
        /// being loaded, and a failure throws InvalidSign.
        /// </summary>
        private bool LoadDocument(string xmlpath, bool validate, string product)
        {
            // Check for empty folder
            if (string.IsNullOrEmpty(xmlpath))
                return false;

            // If xml already loaded, check if the sign is valid
            if (_XmlDoc != null)
            {
                // Figure out what is the xml document path
                string basepath = _XmlDoc.BaseURI;
                int index = basepath.IndexOf("file:///");
                if (index != -1)
                {
                    // remove unnecessary part of the path
                    basepath = basepath.Substring(index + "file:///".Length);
                    // After this, a path such as C:/A/B/x.xml reads C:\A\B\x.xml and can match
                    // xmlpath ignoring case.
                    basepath = basepath.Replace('/', '\\');
                }

                // If previously loaded, check the sign
                if (String.Compare(basepath, xmlpath, true) == 0)
                {
                    // A reused document is only validated if it has not already passed.
                    if (!_Validated)
                    {
                        // Check for the file to be marked as validated
                        if (validate)
                        {
                            _Validated = AppResourcesValidate(product);
                            if (!_Validated)
                                throw InvalidSign;
                        }
                    }

                    // Reuse returns false even after a successful validation, since nothing new
                    // was loaded.
                    return false;
                }
            }

            _XmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            _XmlDoc.XmlResolver = null;
            _XmlDoc.Load(xmlpath);
            // A newly read document always starts unvalidated, so validate=false leaves _Validated
            // false.
            _Validated = false;

            if (!_Validated)
            {
                // Check for the file to be marked as validated
                if (validate)
                {
                    _Validated = AppResourcesValidate(product);
                    if (!_Validated)
                        throw InvalidSign;
                }
            }

            return true;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns the MD5 of the ASCII bytes of input as 32 lowercase hex characters; characters
        /// outside ASCII become '?' before hashing. On failure it logs and returns null (or
        /// rethrows when exposing), and the callers' Substring would then throw.
        /// </summary>
        private string CreateMD5Hash(string input)
        {
            try
            {
                // Use input string to calculate MD5 hash
                MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    // "x2" writes two lowercase hex digits per byte, so the 16 hash bytes give 32
                    // characters, of which callers keep the first 8.
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return null;
            }

        }

        private bool AppResourcesValidate()
        {
            return AppResourcesValidate(currentProduct);
        }

        /// <summary>
        /// Passes when the stored and computed sign strings compare equal; product only appears in
        /// the logged message. A mismatch is thrown and caught locally so it is logged, and an
        /// unset sign makes CompareTo throw, which is caught the same way, so every failure ends as
        /// false.
        /// </summary>
        private bool AppResourcesValidate(string product)
        {
            bool ret = false;
            try
            {
                if (_RealSignApp.CompareTo(_StoredSignApp) == 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                    throw new System.Exception("App sign is invalid for file:" + AppResourceFile(product) + ". Product:" + product);
                }
            }
            catch (Exception e)
            {
                Log(LogType.error, e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Computes the MD5 of the ASCII bytes of toSign, converts the hash to a BigInteger through
        /// its hex string, raises it with modPow and returns the result as hex. The value built
        /// from key is the power and the one built from exponent is the modulus.
        /// </summary>
        public static string GetSign(string toSign)
        {
            string retSign = "Sign";

            string exponent = "6759062063412142233686715800491199356538842883412877268451635692205596212763665141120608626454116564685280695471412848072625303399829157103817767627302483";
            string modulus = "131088947";
            string key = "264052570793058506788613804512134194812927983910621837626395364013485097358209595907990952458285107788018096829389515905439294382005301752516986813277083";

            BigInteger d = new BigInteger(key, 10);


            BigInteger n = new BigInteger(exponent, 10);
            BigInteger e = new BigInteger(modulus, 10);

            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(toSign);
            byte[] hash = md5.ComputeHash(inputBytes);

            // The hash goes into a BigInteger and back through its hex text, and the base-16 parse
            // of that text is what modPow receives.
            BigInteger bi1 = new BigInteger(hash);
            string hashString = bi1.ToHexString();
            BigInteger bi2 = new BigInteger(hashString, 16);


            // bi2 to the power d, modulo n.
            bi1 = bi2.modPow(d, n);
            string encrHashHex = bi1.ToHexString();
            // The initial "Sign" value is always replaced by this hex string.
            retSign = bi1.ToHexString();


            return retSign;
        }

        /// <summary>
        /// The first path segment picks the store: "App" reads the app document under
        /// /&lt;product&gt;/Signed/Localization/&lt;language&gt;, "User" reads the user document
        /// under /&lt;product&gt;, and the whole resource path, first segment included, is
        /// evaluated from there; e.g. "User/Options/Language" becomes
        /// /&lt;product&gt;/User/Options/Language. With count set it returns the match count as
        /// text.
        /// </summary>
        private string ReadResource(string product, string resource, bool xml, bool count)
        {
            string ret = "";
            string basepath = "";
            try
            {
                // Make sure we load the right product.
                if (product != CurrentProduct)
                    LoadXmlDocuments(product);

                // Get document.
                // App and User resources are normalized, e.g. combined into a single resource store.
                XmlDocument doc;
                XmlNode node;
                string value = "";
                string source = (resource.Split(new char[] { '/' }))[0];
                switch (source)
                {
                    case "App":
                        doc = _XmlDocApp;
                        basepath = "/" + product + "/Signed/Localization/" + CurrentLanguage;
                        break;

                    case "User":
                        // A missing user file is first rebuilt from the app template, using the
                        // overload that works on CurrentProduct.
                        if (!File.Exists(UserResourceFile(product)))
                            UserResourcesValidate(true);

                        doc = _XmlDocUser;
                        basepath = "/" + product;
                        break;

                    default:
                        throw ResourceDoesNotExist;
                }

                // Select a node.
                node = doc.SelectSingleNode(basepath);
                // A missing base node gives "0" in both modes, so in read mode the value "0" comes
                // back instead of an error.
                if (node == null)
                    return "0";

                // Ignoring the count flag here would make every read of an absent resource throw.
                XmlNodeList nl = node.SelectNodes(resource);

                if (count)
                    return nl.Count.ToString();

                // Switch based on the node count
                switch (nl.Count)
                {
                    // No match throws the shared ResourceDoesNotExist instance that callers
                    // compare by reference.
                    case 0:
                        throw ResourceDoesNotExist;

                    case 1:
                        // One match returns its inner content; several matches return each node's
                        // outer XML, tags included, e.g. "<I>a</I><I>b</I>".
                        value = nl[0].InnerXml;
                        break;

                    default:
                        foreach (XmlNode xn in nl)
                            value += xn.OuterXml;
                        break;
                }

                if (!xml)
                {
                    // "&amp;" is replaced last so that "&amp;lt;" becomes "&lt;" and not "<".
                    value = value.Replace("&gt;", ">");
                    value = value.Replace("&lt;", "<");
                    value = value.Replace("&amp;", "&");
                }

                ret = value;
            }
            catch (Exception e)
            {
                // In count mode every failure is reported as zero matches.
                if (count)
                    return "0";

                // ret is still "" here whenever the failure came before the value was assigned.
                Log(product, LogType.error, "ReadResource(" + ret + ", " + basepath + ", " + resource + ") has failed. " + e.Message);
                // InvalidSign keeps its identity for the callers' reference checks; every other
                // error is mapped to ResourceDoesNotExist.
                if (e == InvalidSign)
                    throw e;
                else
                    throw ResourceDoesNotExist;
            }
            finally
            {
                // If current product has been changed, restore it
                if (product != CurrentProduct)
                    LoadXmlDocuments();
            }

            return ret;
        }

        /// <summary>
        /// Walks an absolute path one segment at a time: each prefix up to the next '/' is looked
        /// up, and a missing one is either created as an element under the previous node or ends
        /// the walk with null. Tracing "/p/User/X" checks "/p", "/p/User" and "/p/User/X", and the
        /// last new element is named "X". The first segment is only looked up, never created,
        /// because there is no parent node yet.
        /// </summary>
        public static XmlNode GetNodeByPath(XmlDocument doc, string path, bool createIfNotExist)
        {
            // Set node to document by default
            XmlNode node = null;

            // Starting at 1 skips the leading '/' so the first slash found ends the first segment.
            int index = 1;
            string previousPath = null;

            // loop while the last nell node is not found
            do
            {
                // previndex points at the slash before the current segment, since index was moved
                // past the previous slash.
                int previndex = index - 1;
                index = path.IndexOf("/", index);

                // If the node is last, split is not found
                if (index == -1)
                    index = path.Length;

                if (index != -1)
                {
                    // Get the subpath
                    string subpath = path.Substring(0, index);
                    previousPath = subpath;

                    if (subpath.Length > 0)
                    {
                        XmlNode newnode = null;

                        // Try to find the node with subpath
                        newnode = doc.SelectSingleNode(previousPath);
                        if (newnode == null)
                        {
                            // Node was not found? Result depends on createIfNotExist value (create or return null).
                            if (createIfNotExist)
                            {
                                // Get the attribute name
                                string name = subpath.Substring(previndex, (index - previndex));
                                name = name.Replace("/", "");

                                // Create a new node to store the attribute value
                                newnode = doc.CreateNode(XmlNodeType.Element, name, "");
                                newnode.InnerText = "";

                                // Put node into the subtree
                                node.AppendChild(newnode);
                                // Looking the full prefix up again makes node the element now in
                                // the tree, ready to be the parent of the next segment.
                                node = doc.SelectSingleNode(previousPath);
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            // Node was found. Save it as the previous one to find the subpath
                            node = newnode;
                        }
                    }

                    // Extend the path with one more letter to exit the loop if the node is last
                    index++;
                }
            }
            while (index < path.Length);

            return node;
        }

        public void LoadXmlDocuments()
        {
            LoadXmlDocuments(CurrentProduct);
        }

        /// <summary>
        /// Loads the app file and then the user file, both validated, copying _XmlDoc after each
        /// load because the next load replaces it. Because the two paths alternate, LoadDocument
        /// never takes its same-path shortcut here and both files are reread on every call. Any
        /// failure is logged and rethrown, including InvalidSign.
        /// </summary>
        public void LoadXmlDocuments(string product)
        {
            try
            {
                string xmlpath = AppResourceFile(product);
                LoadDocument(xmlpath, true, product);
                _XmlDocApp = _XmlDoc;

                // A missing user file is first rebuilt from the app template, resetting it from
                // Signed/User.
                if (!System.IO.File.Exists(UserResourceFile(product)))
                    UserResourcesValidate(product, true);

                xmlpath = UserResourceFile(product);
                LoadDocument(xmlpath, true, product);
                _XmlDocUser = _XmlDoc;
            }
            catch (Exception e)
            {
                Log(product, LogType.error, "LoadXmlDocuments has failed. " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Reads the user file directly into _XmlDocUser, bypassing LoadDocument and _XmlDoc, then
        /// applies the stored language. The sentinel "xxx" separates a missing value from a stored
        /// one, and SetLanguage writes the chosen language back, so a missing one is saved as "en".
        /// </summary>
        private void LoadLanguage()
        {
            if (!File.Exists(UserResourceFile(currentProduct)))
                UserResourcesValidate(currentProduct, true);
            string xmlpath = UserResourceFile(CurrentProduct);
            _XmlDocUser = new XmlDocument();
            _XmlDocUser.XmlResolver = null;
            _XmlDocUser.Load(xmlpath);

            // Read language
            string lang = Resource("User/Options/Language", "xxx");
            bool found = lang != "xxx";
            SetLanguage(found ? lang : "en");
        }

        public bool CalculateSign(bool overwrite)
        {
            return CalculateSign(CurrentProduct, overwrite);
        }

        /// <summary>
        /// Reads the app file afresh, signs the InnerXml of /&lt;product&gt;/Signed with GetSign
        /// and compares the result with the InnerXml of /&lt;product&gt;/Signature. With overwrite
        /// set it also stores both strings for later AppResourcesValidate checks. A missing Signed
        /// section returns false; a missing app file throws XmlNotFoundException, and every failure
        /// is logged and rethrown.
        /// </summary>
        public bool CalculateSign(string product, bool overwrite)
        {
            try
            {
                // Validate file existence
                if (!File.Exists(AppResourceFile(product)))
                    throw XmlNotFoundException;

                // Load app xml to get Signed section
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(AppResourceFile(product));

                // Steal Signed section
                string sSectionPath = "/" + product + "/Signed";
                XmlNode root = doc.SelectSingleNode(sSectionPath);
                if (root != null)
                {
                    // We don't have to recalculate md5 as it is already MD5 in the Signed section.
                    string signed = root.InnerXml;

                    // Steal Signature section
                    string sSignPath = "/" + product + "/Signature";
                    // If the Signature element is missing, root becomes null and reading InnerXml
                    // throws, which the catch logs and rethrows.
                    root = doc.SelectSingleNode(sSignPath);
                    string signature = root.InnerXml;

                    // Calculate the signature
                    string myReal = GetSign(signed);

                    // Save the signs for test purposes
                    if (overwrite)
                    {
                        // Kept as strings so validation later needs no file access or
                        // recalculation.
                        _StoredSignApp = root.InnerXml; // signature
                        _RealSignApp = GetSign(signed); // calculated sign (based on contents)
                    }

                    // Compare signatures
                    if (signature == myReal) { return true; }
                    else { return false; }
                }
                else { return false; }
            }
            catch (Exception e)
            {
                Log(LogType.error, string.Format("CalculateSign failed: " + e.Message));
                throw;
            }
        }

        public bool IsResourcesValid()
        {
            return IsResourcesValid(CurrentProduct);
        }

        /// <summary>
        /// Loads the app file and requires a root element named after the product, a path without a
        /// leading slash being evaluated from the document node. The sign part then uses the stored
        /// signs from the last CalculateSign call with overwrite. Any exception, including a
        /// missing file, is reported as false.
        /// </summary>
        public bool IsResourcesValid(string product)
        {
            try
            {
                // Load XML file
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(AppResourceFile(product));

                // Make sure it contains product node
                XmlNode node = doc.SelectSingleNode(product);
                if (node == null)
                    return false;

                // Check the sign
                if (!AppResourcesValidate(product))
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A product counts as installed when a subfolder of the install root contains an XML file
        /// of the same name, e.g. &lt;root&gt;\abc\abc.xml gives "abc". The result is an empty
        /// array when none match, and null on error when not exposing.
        /// </summary>
        public string[] InstalledProducts()
        {
            try
            {
                LastException = null;

                DirectoryInfo[] dirs = new DirectoryInfo(InstallationRoot).GetDirectories();
                ArrayList installed = new ArrayList();
                foreach (DirectoryInfo dir in dirs)
                {
                    if (File.Exists(dir.FullName + Path.DirectorySeparatorChar + dir.Name + resourceFileExtension))
                        installed.Add(dir.Name);
                }

                // Create the array with the list of installed products
                string[] ret = new string[installed.Count];
                if (installed.Count == 0)
                    return ret;

                int i = 0;
                foreach (string product in installed)
                    ret[i++] = product;

                return ret;
            }
            catch (Exception e)
            {
                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return null;
            }
        }

        /// <summary>
        /// Without a log file this is &lt;AppData&gt;\&lt;CompanyName&gt;, created if needed; with
        /// one it is the log file's own folder.
        /// </summary>
        public string GetLogRoot()
        {
            string ret = "";
            if (String.IsNullOrEmpty(logFile))
            {
                ret = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                if (!ret.EndsWith("\\")) ret += "\\";
                ret += CompanyName;
                Directory.CreateDirectory(ret);
            }
            else { ret = Path.GetDirectoryName(logFile); }
            return ret;
        }

        /// <summary>
        /// Same folder as the default log root, created if needed, always ending in a backslash.
        /// </summary>
        public string GetTempPath()
        {
            string ret = "";
            ret = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (!ret.EndsWith("\\")) ret += "\\";
            ret += CompanyName;
            Directory.CreateDirectory(ret);
            if (!ret.EndsWith("\\")) ret += "\\";
            return ret;
        }

        public string GetLogFolder()
        {
            return GetLogFolder(CurrentProduct);
        }

        /// <summary>
        /// Builds &lt;AppData&gt;\&lt;CompanyName&gt;\&lt;product&gt;, creates it and returns it
        /// without a trailing backslash.
        /// </summary>
        public string GetAppDataFolder(string product)
        {
            string sLogPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // If the root folder has backslash at the end, remove it
            if (!sLogPath.EndsWith("\\")) sLogPath += "\\";
            sLogPath += string.Format("{0}\\{1}", CompanyName, product);
            Directory.CreateDirectory(sLogPath);
            return sLogPath;
        }

        /// <summary>
        /// Without a log file the result is
        /// &lt;AppData&gt;\&lt;CompanyName&gt;\&lt;product&gt;\Logs; with one it is the log file's
        /// folder. The folder is created and returned without a trailing backslash, which
        /// SetLogPath relies on before adding its own separator.
        /// </summary>
        public string GetLogFolder(string product)
        {
            // Get the application folder
            string logFolder = GetLogRoot();

            // Make sure there may be more folders in the path
            // e.g.: TorviBex (app root) + "\\" (slash at the end) + oruipst (current product) +  "\\Logs"
            // e.g.: D:\\oruipst   (app root) + "\\" (slash at the end) + oruiost   (current product) +  "\\Logs"
            if (!logFolder.EndsWith("\\")) logFolder += "\\";

            // If it's not default folder, use TorviBex -> Product -> Logs folder structure
            if (String.IsNullOrEmpty(logFile))
            {
                // Append product and logs
                logFolder += product;
                logFolder += "\\" + "Logs";
            }

            // Remove backslash from the end in case user hardcoded it in resources
            // as it will be added anyway later.
            if (logFolder.EndsWith("\\"))
                logFolder = logFolder.Remove(logFolder.Length - 1);

            // Create folder if not exists
            Directory.CreateDirectory(logFolder);

            return logFolder;
        }

        /// <summary>
        /// Only records the path; the folder and file are created by Log on its first write.
        /// </summary>
        public void SetLogPath(string logPath)
        {
            if (!logPath.EndsWith("\\")) logPath += "\\";
            logFile = logPath + logFileName;
        }

        public void SetLogPath()
        {
            // Called by the constructor while logFile is still null, so it picks the default
            // per-product Logs folder.
            logFile = GetLogFolder() + Path.DirectorySeparatorChar + logFileName;
        }

        public void ResetLogPath()
        {
            // After this, Log returns messages without writing them.
            logFile = null;
        }

        public void LogCurrentProduct()
        {
            Log(currentProduct, LogType.info, "CurrentProduct: " + currentProduct);
            Log(currentProduct, LogType.info, "CurrentTime: " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Matches case-insensitively against InstalledProducts; if that returns null when not
        /// exposing, the loop throws and the catch turns it into false.
        /// </summary>
        public bool IsInstalled(string product)
        {
            try
            {
                LastException = null;

                foreach (string s in InstalledProducts())
                    if (String.Compare(product, s, true) == 0)
                        return true;

                return false;
            }
            catch (Exception e)
            {
                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return false;
            }
        }

        /// <summary>
        /// Only joins the root and product name; the folder is not checked for existence.
        /// </summary>
        public string ProductPath(string product)
        {
            try
            {
                return InstallationRoot + Path.DirectorySeparatorChar + product;
            }
            catch (Exception e)
            {
                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return null;
            }
        }

        public string ProductPath()
        {
            return ProductPath(CurrentProduct);
        }

        // Logs a message and returns the message in case of success.
        // Returns null if exception occurred.
        public string Log(string product, LogType logType, string message)
        {
            try
            {
                if (logFile == null)
                    return message;

                if (!File.Exists(logFile))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(logFile)))
                        Directory.CreateDirectory(Path.GetDirectoryName(logFile));

                    string temp = "{0}\n{1}\n{2}\n";
                    temp = string.Format(temp,
                        "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                        "<?xml-stylesheet type=\"text/xsl\" href=\"orlogstyle.xsl\"?>",
                        "<Log>");
                    File.AppendAllText(logFile, temp);
                }

                // Waits in 10 ms steps while another write holds the flag, then takes it.
                while (LogWriting)
                    Thread.Sleep(10);
                LogWriting = true;

                StreamWriter ostrm = new StreamWriter(logFile, true);
                System.Xml.XmlTextWriter sw = new System.Xml.XmlTextWriter(ostrm);

                try
                {
                    sw.WriteStartElement("Entry");
                    // "hh" is a 12-hour clock and no date is written, so entries carry only the
                    // time of day.
                    sw.WriteElementString("Time", DateTime.Now.ToString("hh:mm:ss.fff"));
                    sw.WriteElementString("Product", product);
                    sw.WriteElementString("LogType", logType.ToString());
                    sw.WriteElementString("Message", message);
                    sw.WriteEndElement();
                    sw.WriteString("\n");
                }
                finally
                {
                    // Closing the XML writer also closes the StreamWriter and its file handle; the
                    // finally block does this even when an element write fails.
                    sw.Close();
                }

                // The flag is cleared only after the file is closed, and each catch also clears it
                // so later writes do not wait forever.
                LogWriting = false;

                return message;
            }
            catch (IOException ex)
            {
                LogWriting = false;
                LastException = ex.ToString();
            }
            catch (Exception e)
            {
                LogWriting = false;
                LastException = e.ToString();

                if (ExposeExceptions)
                    throw;
            }

            return null;
        }

        public string Log(LogType logType, string message)
        {
            return Log(CurrentProduct, logType, message);
        }

        // If the write failed and we try to read this file next time, the logger will fail.
        // We need to write opening and closing tags separately so in case of failed write
        // the input xml is not broken, but logger will fail anyway because in logger we
        // need to check if the file is written closed and only then try to read it.
        public void WriteLogEnd()
        {
            // Does nothing when no log path is set or the file does not exist; only IO errors are
            // caught.
            try
            {
                if (logFile == null)
                    return;

                if (!File.Exists(logFile))
                    return;

                while (LogWriting)
                    Thread.Sleep(10);

                LogWriting = true;
                // Every later Log call appends its entries after this closing tag.
                File.AppendAllText(logFile, "</Log>");
                LogWriting = false;
            }
            catch (IOException ex)
            {
                LogWriting = false;
                LastException = ex.ToString();
            }
        }

        /// <summary>
        /// e.g. for root C:\A\B and product "abc" this gives C:\A\B\abc\abc.xml.
        /// </summary>
        public string AppResourceFile(string product)
        {
            return AppResourceRoot + Path.DirectorySeparatorChar + product + Path.DirectorySeparatorChar + product + resourceFileExtension;
        }

        public string AppResourceFile()
        {
            return AppResourceFile(CurrentProduct);
        }

        /// <summary>
        /// Counts matches first, so an absent resource returns the default without an exception.
        /// Another product's value is read only if its app file passes IsResourcesValid.
        /// InvalidSign always propagates, a missing resource gives the default unless the default
        /// is the ResourceDefaultException sentinel, and other errors are logged and rethrown when
        /// exposing.
        /// </summary>
        public string Resource(string product, string resource, string defaultvalue)
        {
            try
            {
                if (ResourceExists(product, resource) > 0)
                {
                    if ((product != CurrentProduct) && !IsResourcesValid(product))
                        return defaultvalue;
                    else
                        return ReadResource(product, resource, false, false);
                }
                else
                    return defaultvalue;
            }
            catch (Exception e)
            {
                if (e == InvalidSign)
                    throw e;

                // Returning the default here skips logging, so missing resources do not fill the
                // log.
                if ((e == ResourceDoesNotExist && defaultvalue != ResourceDefaultException))
                    return defaultvalue;

                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return defaultvalue;
            }
        }

        public string Resource(string resource, string defaultvalue)
        {
            return Resource(CurrentProduct, resource, defaultvalue);
        }

        /// <summary>
        /// Unlike Resource there is no existence pre-check and the value keeps its XML escaping;
        /// other errors give null, not the default, when not exposing.
        /// </summary>
        public string ResourceXml(string product, string resource, string defaultvalue)
        {
            try
            {
                return ReadResource(product, resource, true, false);
            }
            catch (Exception e)
            {
                if (e == ResourceDoesNotExist && defaultvalue != ResourceDefaultException)
                    return defaultvalue;

                LastException = Log(LogType.error, e.ToString());

                if (ExposeExceptions)
                    throw;

                return null;
            }
        }

        public string ResourceXml(string resource, string defaultvalue)
        {
            return ResourceXml(CurrentProduct, resource, defaultvalue);
        }

        public int ResourceExists(string product, string resource)
        {
            // Count mode turns any failure into "0", so zero means either absent or unreadable.
            return Convert.ToInt32(ReadResource(product, resource, false, true));
        }

        public int ResourceExists(string resource)
        {
            return ResourceExists(CurrentProduct, resource);
        }

        /// <summary>
        /// Prefers the current user path; only when that file is missing does it look at the path
        /// built below and return it if that file exists. If neither file exists, the current path
        /// is returned so callers can create it there.
        /// </summary>
        public string UserResourceFile(string product)
        {
            string userfile = UserResourceRoot + Path.DirectorySeparatorChar + product + Path.DirectorySeparatorChar + product + resourceFileExtension;

            if (!File.Exists(userfile))
            {
                // Above check handles a case when old file location can be used to access
                // %appdata%\myrep folder. Before we used the following structure:
                //
                // %applicationfolder%
                // |--%product% (RootPath)
                // |-- product information
                // 
                // %appdata folder
                // |-- myrep (UserRootPath)
                // |__ product
                // |__ user.ini (File)
                //
                // Now we are using:
                //
                // %applicationfolder%
                // |-- product (RootPath)
                // |-- product information
                // 
                // %appdata folder
                // |-- myrep.0a01231 (UserRootPath)
                // |__ product
                // |__ user.ini (File)

                // List all files in userfolder
                string folder = (InstallationFolder == "" ? "" : InstallationFolder + ".") + CreateMD5Hash(InstallationRoot).Substring(0, 8);
                // This folder name hashes InstallationRoot without lowercasing, unlike
                // UserResourceFolder, so it differs from the current one only when the root path
                // contains uppercase letters.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + folder;
                string oldfile = path + Path.DirectorySeparatorChar + product + Path.DirectorySeparatorChar + product + resourceFileExtension;
                if (File.Exists(oldfile))
                    return oldfile;
            }

            return userfile;
        }

        public string UserResourceFile()
        {
            return UserResourceFile(CurrentProduct);
        }

        /// <summary>
        /// Writes value into /&lt;product&gt;/User/&lt;resource&gt; of the user file, creating
        /// missing elements on the way, and saves the file. The value is parsed as XML through
        /// InnerXml, so callers escape plain text first. It returns the value on success and an
        /// error message otherwise, so the result alone does not show failure, and _XmlDocUser is
        /// not updated.
        /// </summary>
        public string ResourceSet(string product, string resource, string value)
        {
            try
            {
                // Resource merge/restore routine intensively uses this function.
                // If the file does not exist (e.g. it was deleted by a user), we should create it from the template stored in app.xml.
                // Although it seems that even before any attempts to set resources, the file is created.
                // As an improvement, user.xml should not be recreated if deleted the file is not deleted
                // but reset by some user action e.g. by calling Reset(). In this case the condition used
                // "if to recreate or not" should be more robust.
                if (!File.Exists(UserResourceFile(product)))
                    UserResourcesValidate(product, true);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string file = UserResourceFile(product);
                // Checked again because rebuilding from the template can fail, e.g. when the app
                // file is missing.
                if (!File.Exists(file))
                {
                    Log(LogType.warning, "ResourceSet failed. File does not exist: " + file);
                    return "File does not exist: " + file;
                }

                doc.Load(file);

                string basepath = "/" + product + "/User";
                string path = basepath;
                // The first call makes sure the User container exists; the second creates every
                // missing level of the resource path, e.g. both Options and Language for
                // "Options/Language".
                XmlNode node = GetNodeByPath(doc, path, true);
                path = basepath + "/" + resource;
                node = GetNodeByPath(doc, path, true);

                node.InnerXml = value;
                doc.Save(UserResourceFile(product));
                return value;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public string ResourceSet(string resource, string value)
        {
            return ResourceSet(CurrentProduct, resource, value);
        }

        // Recreates the user xml as a copy of template xml
        public bool UserResourcesValidate(string product, bool reset)
        {
            try
            {
                // OK if xml exists and no reset requested
                if (File.Exists(UserResourceFile(product)) && !reset)
                    return true;

                // File does not exist and no reset requested -> do nothing
                if (!reset)
                    return false;

                // ok so we need to reset xml
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string filename = AppResourceFile(product);

                // A missing template returns false with a warning, before any user file is
                // written.
                if (!File.Exists(filename))
                {
                    Log(LogType.warning, "User resource validate: Path not found:" + filename);
                    return false;
                }

                doc.Load(filename);

                string basepath = "/" + product + "/Signed/User";
                XmlNode node = doc.SelectSingleNode(basepath);
                if (node == null)
                    throw InvalidSign;

                // Clone the node to avoid validating a document using application + default resources
                // (we don't want app file to be changed as well as in Installation constructor app file has already been validated).
                XmlNode signedUserNode = node.Clone();

                string sProductAsXml = "/" + product;
                XmlNode rootNode = doc.SelectSingleNode(sProductAsXml);
                // Clearing the root drops Signed and Signature, leaving only the copied User
                // subtree in the saved file.
                rootNode.InnerXml = "";
                rootNode.AppendChild(signedUserNode);

                // Make sure the folder to user file exists
                string folder = UserResourceRoot + Path.DirectorySeparatorChar + product;
                // Saving needs the product folder to exist first.
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                doc.Save(UserResourceFile(product));
                // The rebuilt document also becomes the current user document, so reads can
                // continue without a reload.
                _XmlDocUser = doc;
                return true;
            }
            catch (Exception e)
            {
                LastException = Log(LogType.error, e.ToString());
                if (e == InvalidSign)
                    throw e;

                if (ExposeExceptions)
                    throw;

                return false;
            }
        }

        public bool UserResourcesValidate(bool reset)
        {
            return UserResourcesValidate(CurrentProduct, reset);
        }

        public bool IsSuite
        {
            get
            {
                // Only the exact string "1" marks a suite; a missing value falls back to "0".
                string sIsSuite = Resource("App/Resources/DllStrings/" + CurrentProduct + "/gen/Suite", "0");
                if (sIsSuite == "1") { return true; }
                else { return false; }
            }
        }

        public bool IsSuiteDemo { get; set; }

        public void WriteTerminationInfo(bool terminatedNormally)
        {
            // Both paths record the flag in the user file, but only the normal path writes a log
            // entry.
            if (terminatedNormally)
            {
                Log(LogType.info, "Closing program...");
                ResourceSet("NormalTermination", "1");
            }
            else
            {
                ResourceSet("NormalTermination", "0");
            }
        }

        public string GetProductName()
        {
            // Falls back to the product name itself when no display name is stored.
            return Resource("App/Resources/DllStrings/" + CurrentProduct + "/gen/Product", CurrentProduct);
        }

        public string GetProductName(string handle)
        {
            // A null handle gives an empty string without any lookup.
            if (handle != null)
                return Resource("App/Resources/DllStrings/" + handle + "/gen/Product", handle);
            else
                return "";
        }

        /// <summary>
        /// Returns the ';'-separated list for a suite, or an empty array otherwise; a suite with no
        /// list gives one empty element, since "".Split(';') returns [""].
        /// </summary>
        public string[] SuiteProducts()
        {
            if (IsSuite)
            {
                string products = Resource("App/Resources/DllStrings/" + CurrentProduct + "/gen/Products", "");
                string[] suite = products.Split(new char[] { ';' });
                return suite;
            }
            else { return new string[0]; }
        }

        /// <summary>
        /// Unlike SuiteProducts, this returns null rather than an empty array when the product is
        /// not a suite.
        /// </summary>
        public string[] SuiteProductsDemo()
        {
            if (IsSuite)
            {
                string demoProducts = Resource("App/Resources/DllStrings/" + CurrentProduct + "/gen/DemoProducts", "");
                string[] demos = demoProducts.Split(new char[] { ';' });
                return demos;
            }
            else { return null; }
        }

        /// <summary>
        /// Switches the process-wide current directory to the product folder so File.Exists can
        /// test bare file names, then restores it in the finally block. Candidates are checked in a
        /// fixed order, the "df" and "dd" names before "dll" and "demo", and the first found is
        /// returned as a bare name, or "" if none exists.
        /// </summary>
        public string GetDllName(string handle)
        {
            string baseDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = ProductPath(handle);
            string releaseDll = handle + "dll.dll";
            string demoDll = handle + "demo.dll";
            string releaseDll_ug = handle + "df.dll";
            string demoDll_ug = handle + "dd.dll";
            try
            {
                if (File.Exists(releaseDll_ug)) { return releaseDll_ug; }
                else if (File.Exists(demoDll_ug)) { return demoDll_ug; }
                else if (File.Exists(releaseDll)) { return releaseDll; }
                else if (File.Exists(demoDll)) { return demoDll; }
                else { return ""; }
            }
            finally
            {
                Environment.CurrentDirectory = baseDir;
            }
        }

        public string GetDllName()
        {
            return GetDllName(CurrentProduct);
        }

        /// <summary>
        /// Suite products answer from IsSuiteDemo, 0 for demo and 1 otherwise, without touching any
        /// DLL. Otherwise the wrapper, folder and DLL are all resolved through CurrentProduct, and
        /// the wrapper's version is returned only when it reports success, else -1.
        /// </summary>
        public int GetDllVersion(string product)
        {
            Log(LogType.info, "GetDllVersion started");

            if (IsSuite)
            {
                if (IsSuiteDemo)
                    return 0;
                else
                    return 1;
            }

            WrapperFactory factory = new WrapperFactory();
            ORWrapperBase wrapper = factory.GetWrapper(CurrentProduct);
            int dllver = 0;
            // The directory is left changed so the bare name from GetDllName resolves against the
            // product folder for the existence check below.
            Environment.CurrentDirectory = ProductPath();
            string dllname = GetDllName();
            bool result = false;
            if (File.Exists(dllname))
            {
                Log(LogType.info, dllname + " found");
                result = wrapper.GetDllVersion(out dllver, dllname);
            }
            else
                Log(LogType.warning, "[ERROR] No DLL found");
            Log(LogType.info, "Dll Version Result:" + dllver.ToString());
            if (result)
                return dllver;

            Log(LogType.error, "GetDllVersion failed");
            return -1;
        }

        /// <summary>
        /// The wrapper result takes priority: version 0 means demo and any other version means
        /// enterprise. If the wrapper fails, a suite answers from IsSuiteDemo, the "er" product
        /// decides by DLL file name, and every remaining case is treated as demo.
        /// </summary>
        public LicenseVersion GetDllLicenseVersion()
        {
            Log(LogType.info, "Getting dll license version...");

            WrapperFactory factory = new WrapperFactory();
            ORWrapperBase wrapper = factory.GetWrapper(CurrentProduct);
            int dllver = 0;
            string dllname = GetDllName();
            Log(LogType.info, string.Format("dllname=[{0}]", dllname));
            // dllname is a bare file name, so it is resolved against whatever the current
            // directory is at this moment.
            bool result = wrapper.GetDllVersion(out dllver, dllname);
            if (result)
            {
                Log(LogType.info, string.Format("Success. dllVersion={0}", dllver));
                return dllver == 0 ? LicenseVersion.DemoVersion : LicenseVersion.EnterpriseVersion;
            }

            if (IsSuite)
            {
                Log(LogType.info, string.Format("Suite detected. SuitDemo={0}", IsSuiteDemo));
                return IsSuiteDemo ? LicenseVersion.DemoVersion : LicenseVersion.EnterpriseVersion;
            }

            Log(LogType.error, "GetDllVersion failed");
            if (CurrentProduct.ToLower() == "er")
            {
                // Local determinition for Explorer Recovery. 
                if (dllname.EndsWith("dll.dll", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    Log(LogType.info, "GetDllVersion for ER: returning release");
                    return LicenseVersion.EnterpriseVersion;
                }
                else if (dllname.EndsWith("demo.dll", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    Log(LogType.info, "GetDllVersion for ER: returning demo");
                    return LicenseVersion.DemoVersion;
                }
            }

            return LicenseVersion.DemoVersion;
        }

        /// <summary>
        /// Returns the later of now plus 6 hours and a stored moment plus 6 hours; e.g. if now is
        /// 10:00 and the stored value is 12:00, the result is 18:00. The stored value is parsed
        /// with long.Parse and passed to DateTime(long), which reads it as ticks; non-numeric text
        /// throws here.
        /// </summary>
        public DateTime GetDateTime()
        {
            DateTime dateTime = System.DateTime.Now;
            dateTime = dateTime.AddHours(6);

            // Use the default time - now
            string str = Resource("User/Activation/SystemConfigurationMode", "");
            // Resource returns the "" default when the value is missing, so the length check is
            // what skips the comparison.
            if (str != null)
            {
                if (str.Length > 0)
                {
                    // Check if the time is more sensible then current time.
                    long msec = long.Parse(str);
                    DateTime sysTime = new DateTime(msec);
                    sysTime = sysTime.AddHours(6);
                    if (sysTime > dateTime)
                        dateTime = sysTime;
                }
            }

            return dateTime;
        }

        /// <summary>
        /// The bool from Misc.RetrieveLinkerTimestamp decides whether the returned date or the
        /// error text is logged; the file's creation time is logged in both cases. Any exception is
        /// logged and not rethrown.
        /// </summary>
        public void LogFileDate(string FilePath)
        {
            try
            {
                DateTime dt = DateTime.Now;
                string errors = "";
                bool success = Misc.RetrieveLinkerTimestamp(FilePath, ref dt, ref errors);
                Log(LogType.info, "File: " + FilePath);
                string dateformat = "yyyyMMdd";
                if (success)
                {
                    Log(LogType.info, "BUILD Date: " + dt.ToString(dateformat));
                }
                else
                {
                    Log(LogType.error, "BUILD Date ERROR: " + errors);
                }

                FileInfo fi = new FileInfo(FilePath);
                dt = fi.CreationTime;
                string creationtime = dt.ToString();
                Log(LogType.info, "CreationTime: " + creationtime);
            }
            catch (Exception e)
            {
                Log(LogType.error, "LogFileDate ERROR:" + e.Message);
            }
        }

        public bool IsNoSelteraProduct(string handle)
        {
            // Separated with ';'
            string strNoSelteraHandles = "esd;fru;mhd;mhc;mhr;mhf;mhi;mhv;phr;reg";
            // Exact, case-sensitive membership test against a fixed list of ten handles.
            if (Array.IndexOf(strNoSelteraHandles.Split(new char[] { ';' }), handle) != -1) { return true; }
            else { return false; }
        }

        public bool IsMhxProduct(string handle)
        {
            // Separated with ';'
            string strNoSelteraHandles = "mhd;mhc;mhr;mhf;mhi;mhv";
            // Same test against six handles, each of which is also in the IsNoSelteraProduct list.
            if (Array.IndexOf(strNoSelteraHandles.Split(new char[] { ';' }), handle) != -1) { return true; }
            else { return false; }
        }

        public string GetProductFolder()
        {
            return GetProductFolder(CurrentProduct);
        }

        /// <summary>
        /// Builds &lt;AppData&gt;\&lt;CompanyName&gt;\&lt;product&gt;\ with a trailing backslash,
        /// creating each level that is missing.
        /// </summary>
        public string GetProductFolder(string product)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (!path.EndsWith("\\")) path += "\\";
            path += CompanyName;
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            path += Path.DirectorySeparatorChar;
            path += product;
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            path += "\\";
            return path;
        }

        public void SetLanguage(string language)
        {
            CurrentLanguage = language;
            // Persists to /<product>/User/Options/Language, the same node LoadLanguage reads; the
            // loaded documents are not refreshed.
            ResourceSet("Options/Language", language);
        }

        /// <summary>
        /// Maps each child element name under /&lt;product&gt;/Signed/Localization to its "desc"
        /// attribute. Every element child needs a desc attribute and a unique name, since a missing
        /// attribute throws on .Value and a repeated name makes Dictionary.Add throw. Returns null
        /// when the section is missing or empty.
        /// </summary>
        public Dictionary<string, string> ReadLanguages()
        {
            Dictionary<string, string> languages = new Dictionary<string, string>();
            string basedocpath = CurrentProduct + "/Signed/Localization";
            XmlNode node = _XmlDocApp.SelectSingleNode(basedocpath);
            if (node != null && node.ChildNodes.Count > 0)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Non-element children such as comments or text have no attribute collection
                    // and are skipped.
                    if (child.Attributes != null)
                    {
                        XmlAttribute attr = child.Attributes["desc"];
                        languages.Add(child.Name, attr.Value);
                    }
                }
                return languages;
            }
            return null;
        }

        private string GetInvalidSignMessage(string currentLanguage)
        {
            string message = currentLanguage;
            // Unknown or null language codes fall back to the English text.
            switch (message)
            {
                case "en":
                    return "Configuration file is broken. Please reinstall the software. " + "\n" + "If the problem remains, please, contact our support team.";

                case "de":
                    return "Konfigurations-Datei ist beschädigt. Bitte installieren Sie die Software. " + "\n" + "Wenn das Problem weiterhin besteht, kontaktieren Sie bitte unser Support-Team.";

                case "fr":
                    return "Le fichier de configuration est cassé. S'il vous plaît réinstaller le logiciel. " + "\n" + "Si le problème persiste, s'il vous plaît, contactez notre équipe d'assistance.";

                case "it":
                    return "File di configurazione è rotto. Si prega di reinstallare il software. " + "\n" + "Se il problema persiste, si prega di contattare il nostro team di supporto.";

                case "es":
                    return "El archivo de configuración se ha roto. Por favor, vuelva a instalar el software. " + "\n" + "Si el problema persiste, por favor, póngase en contacto con nuestro equipo de soporte.";

                case "pt":
                    return "Arquivo de configuração está quebrado. Por favor, reinstale o software. " + "\n" + "Se o problema persistir, por favor, entre em contato com nossa equipe de suporte.";

                case "cn":
                    return "配置文件被打破了。请重新安装软件。 " + "\n" + "如果问题仍然存在，请联系我们的支持团队。";

                default:
                    return "Configuration file is broken. Please reinstall the software. " + "\n" + "If the problem remains, please, contact our support team.";

            }
        }

        private void CheckForInvalidXml()
        {
            string suiteIndex = Resource("App/Resources/DllStrings/" + CurrentProduct + "/gen/IndexDesc", "");
            // An absent or empty IndexDesc resource for the current product marks the XML as
            // invalid; an InvalidSign raised by the read propagates to the constructor.
            IsInvalidXml = suiteIndex == string.Empty;
        }

        #endregion

        /// <summary>
        /// Written into each log entry as its name, so renaming a member changes the text in the
        /// LogType element.
        /// </summary>
        public enum LogType
        {
            error,
            warning,
            info

        }

    }

}
