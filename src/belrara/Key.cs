/*
 * Validates and activates the license key for the product currently selected on an Installation
 * object, reading the stored key and activation response from its resources. Product names map to
 * numeric codes through an XML fragment of product nodes that each hold a value element, and these
 * codes index the per-product day arrays. CheckKeyBytes calls the external serial checker, fills
 * the day array, ProductHandles and LicenseType, and for suite installs may re-check against a
 * suite member's code. ProductSerialProcessing runs the key check, then the activation check, then
 * the expiry warning, in that order. The constructor runs a full key check, so LicenseType and
 * ProductDays are already set once it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using inst;

namespace belrara
{
    public class Key
    {
        /// <summary>
        /// Results of key checks; CheckActivation turns any nonzero activation library code into
        /// InvalidKey.
        /// </summary>
        public enum KeyErrors
        {
            NoError = 0,
            InvalidKey = 1,
            ExpiredKey = 2,
            CommonError = -1
        }
        /// <summary>
        /// Shared installation context, used for resources, logging and the once-per-run expiration
        /// notice flag.
        /// </summary>
        public Installation inst;
        /// <summary>
        /// Indexed by product code; a slot holds a product handle only when the key gave that code
        /// a positive day count, otherwise it stays null.
        /// </summary>
        public string[] ProductHandles { get; private set; }
        /// <summary>
        /// Day counts from the most recent check made by the constructor or
        /// ProductSerialProcessing, indexed by product code; a value from 1 through 6 triggers the
        /// expiry warning.
        /// </summary>
        public int[] ProductDays { get; private set; }
        /// <summary>
        /// Set by the serial checker during CheckKeyBytes; it is -1 before a check and 0 for the
        /// suite demo fallback, and the constructor logs 1, 2 and 3 as Standart, Enterprise and
        /// Service.
        /// </summary>
        public int LicenseType = -1;
        /// <summary>
        /// Format string with the product name in {0} and the remaining days in {1};
        /// InitializeStrings replaces this default with the resource text when one exists.
        /// </summary>
        private string AttentionNotify = "Attention! {0} license is about to expire. The product will stop working in {1} day(s). It is recommended to renew the license in advance.";
        private string InvalidKeyError = "The license key is invalid for product {0}";
        private string ExpiredKeyError = "The license key has expired";
        private string CommonKeyError = "Invalid license key.";
        private string InvalidKeyIDError = "Could not get ID for current product";
        private string ProductName = "";
        private string orMasterKey = "123";

        /// <summary>
        /// Loads the localized messages, resolves the current product's code and throws
        /// inst.InvalidSign if the code can't be found. It then reads the license type through a
        /// full key check at the current time; only the last four characters of the key reach the
        /// log.
        /// </summary>
        public Key(Installation inst)
        {
            this.inst = inst;
            Log(Installation.LogType.info, "Key Initializing begins...");
            InitializeStrings();
            // A value of -1 means the product is absent from the ProductCodes resource, or the
            // resource failed to parse.
            int nCode = ProductStringToCode();
            if (nCode == -1)
            {
                Log(Installation.LogType.error, "Key Initializing Error : Could not get ID for product:" + inst.CurrentProduct + ", xml: " + inst.AppResourceFile());
                throw inst.InvalidSign;
            }
            string name = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", "");
            if (name != null && name.Length > 0)
            {
                ProductName = name;
            }
            // Runs CheckKeyBytes, which sets LicenseType and ProductDays for the switch below and
            // for later callers; the return value is not used here.
            GetLicenseVersion();
            string sKey = inst.Resource("User/Activation/Key", "");
            string sLicense = "";
            switch (LicenseType)
            {
                case 1: sLicense = "Standart"; break;
                case 2: sLicense = "Enterprise"; break;
                case 3: sLicense = "Service"; break;
                default: sLicense = "No License"; break;
            }
            Log(Installation.LogType.info, "Key Initializing end. Key:" + MaskKey(sKey) + " , License: " + sLicense);
        }
        /// <summary>
        /// Each message keeps its current default when its resource is missing; the method always
        /// returns true.
        /// </summary>
        private bool InitializeStrings()
        {
            AttentionNotify = this.inst.Resource("App/Resources/Key/AttentionNotify", AttentionNotify);
            InvalidKeyError = this.inst.Resource("App/Resources/Key/InvalidKeyError", InvalidKeyError);
            ExpiredKeyError = this.inst.Resource("App/Resources/Key/ExpiredKeyError", ExpiredKeyError);
            CommonKeyError = this.inst.Resource("App/Resources/Key/CommonKeyError", CommonKeyError);
            InvalidKeyIDError = this.inst.Resource("App/Resources/Key/InvalidKeyIDError", InvalidKeyIDError);
            return true;
        }
        public KeyErrors ProductSerialProcessing(DateTime dt, ref string Error)
        {
            return ProductSerialProcessing(dt, ref Error, true);
        }
        /// <summary>
        /// Reloads the XML documents so the latest stored key and response are read, then checks
        /// the key at dt. The activation response is checked only when the key passes, and expiry
        /// is warned about only when activation also passes. Error is set only on a key failure; an
        /// activation failure returns InvalidKey and leaves Error unchanged. Returns CommonError if
        /// either stored value is null.
        /// </summary>
        public KeyErrors ProductSerialProcessing(DateTime dt, ref string Error, bool showNotify)
        {
            inst.Log(Installation.LogType.info, "ProductSerialProcessing...");
            inst.LoadXmlDocuments();
            string sKey = inst.Resource("User/Activation/Key", "");
            string sResponse = inst.Resource("User/Activation/Activation", "");
            KeyErrors nError = KeyErrors.CommonError;
            if (sKey != null && sResponse != null)
            {
                string ErrorDesc = null;
                int[] prodLicDays = new int[128];
                nError = CheckKeyBytes(this.inst.CurrentProduct, sKey, dt, ref prodLicDays, ref ErrorDesc);
                // ProductDays is refreshed even when the key check fails, so it always reflects
                // the last attempt.
                ProductDays = new int[prodLicDays.Length];
                Array.Copy(prodLicDays, ProductDays, prodLicDays.Length);
                if (nError == KeyErrors.NoError)
                {
                    nError = (KeyErrors)CheckActivation(sKey, sResponse);
                    if (nError == 0)
                    {
                        CheckProductExpire(this.inst.CurrentProduct, prodLicDays, showNotify);
                    }
                }
                else
                {
                    Error = ErrorDesc;
                }
            }
            return nError;
        }
        public void CheckProductExpire(string product, int[] allProducts)
        {
            CheckProductExpire(product, allProducts, true);
        }
        /// <summary>
        /// Warns only when the product's remaining days are between 1 and 6 and no warning has been
        /// shown yet for this installation; 3 days shows it, while 0 or 7 do not.
        /// </summary>
        public void CheckProductExpire(string product, int[] allProducts, bool showMessageBox)
        {
            inst.Log(Installation.LogType.info, "CheckProductExpire...");
            int nProd = ProductStringToCode(product);
            if (nProd != -1 && allProducts != null)
            {
                // The product code is used as an index, so allProducts must hold at least code + 1
                // entries.
                int daysToExpire = allProducts[nProd];
                if (daysToExpire > 0 && daysToExpire < 7 && !inst.expirationNotifyShown)
                {
                    ShowExpirationNotify(daysToExpire, showMessageBox);
                }
            }
            inst.Log(Installation.LogType.info, "CheckProductExpire...end");
        }
        /// <summary>
        /// The message always goes to the console, but the shown flag is set only after a message
        /// box, so calls without the box can repeat the console output.
        /// </summary>
        private void ShowExpirationNotify(int daysToExpire, bool showMessageBox)
        {
            string title = null;
            // Re-reads the product name and overwrites the value set in the constructor, even when
            // the resource is empty.
            ProductName = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", "");
            title = string.Format(AttentionNotify, ProductName, daysToExpire);
            Console.WriteLine(title);
            if (showMessageBox)
            {
                MessageBox.Show(title, SelteraResources.General.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                inst.expirationNotifyShown = true;
            }
        }
        /// <summary>
        /// Validates the key locally and calls the activation service only if it passes. Returns 0
        /// on success, or the service's error code on a service failure, with ErrorDesc decoded
        /// from the server response. Returns -1 if validation fails or anything throws, with
        /// ErrorDesc taken from the exception message.
        /// </summary>
        public int CommitActivation(string product, string key, bool bActivate, System.DateTime dt, ref byte[] srvResponse, ref string ErrorDesc)
        {
            int res = -1;
            try
            {
                inst.Log(Installation.LogType.info, "Commit activation begin");
                int[] ProdIDArray = new int[128];
                int nErr = (int)CheckKeyBytes(product, key, dt, ref ProdIDArray, ref ErrorDesc);
                inst.Log(Installation.LogType.info, "Key: " + MaskKey(key) + "; IsActivation: " + bActivate + "; Product: " + inst.CurrentProduct);
                // Throwing sends the local validation error through the catch below, which keeps
                // its message in ErrorDesc and returns -1.
                if (nErr != (int)KeyErrors.NoError) { throw new Exception(ErrorDesc); }
                else
                {
                    ErrorDesc = null;
                    activation.Activation act = new activation.Activation(this.OnActivationLog);
                    // The server address comes from the ActivationServer key in the Common section
                    // of the global ini file.
                    act.SetServer(new IniFile(inst.globalIniPath).IniReadValue("Common", "ActivationServer"));
                    // Passed by ref, so the service may change it; it is not read afterward.
                    int nTimeout = 1000;
                    activation.ErrorCodes nRet = act.CommitActivation(key, bActivate, ref srvResponse, ref nTimeout);
                    if (nRet == 0)
                    {
                        inst.Log(Installation.LogType.info, "Activation success!");
                        return 0;
                    }
                    else
                    {
                        // The server response is read as ASCII text padded with NUL bytes, and the
                        // padding is trimmed off.
                        ErrorDesc = System.Text.Encoding.ASCII.GetString(srvResponse).TrimEnd(new char[] { '\0' });
                        inst.Log(Installation.LogType.error, "Activation error: " + ErrorDesc + "; Error code: " + nRet);
                        return (int)nRet;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorDesc = ex.Message;
                inst.Log(Installation.LogType.error, "Commit activation error :" + ex.ToString());
                res = -1;
            }
            return res;
        }
        public int CommitActivation(string key, bool bActivate, System.DateTime dt, ref byte[] srvResponse, ref string ErrorDesc)
        {
            return CommitActivation(inst.CurrentProduct, key, bActivate, dt, ref srvResponse, ref ErrorDesc);
        }
        /// <summary>
        /// Decodes the key with the serial checker for the product's code at dtNow, fills
        /// allProducts with day counts per code, and sets LicenseType, ProductHandles and
        /// ErrorDesc. Any exception, including an unknown product code, returns CommonError with
        /// the exception message as the description.
        /// </summary>
        public KeyErrors CheckKeyBytes(string product, string key, System.DateTime dtNow, ref int[] allProducts, ref string ErrorDesc)
        {
            Log(Installation.LogType.info, string.Format("CheckKeyBytes...key=[{0}]", MaskKey(key)));
            KeyErrors res = KeyErrors.NoError;
            try
            {
                // Trailing NUL characters are removed before decoding, so a padded key decodes the
                // same as the bare key.
                key = key.TrimEnd(new char[] { '\0' });
                char[] Key = key.ToCharArray();
                int nMainProduct = ProductStringToCode(product);
                int nProd = nMainProduct;
                // The display name always comes from CurrentProduct, even when a different product
                // argument is checked.
                ProductName = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/Product", "");
                if (nProd == -1)
                {
                    inst.Log(Installation.LogType.error, "Can't get code for: " + product);
                    throw inst.InvalidSign;
                }

                LicenseType = -1;
                inst.Log(Installation.LogType.info, "Checking key info... dtNow=" + dtNow.ToString());
                res = GetSerialKeyInfo(Key, nProd, dtNow.Ticks, ref LicenseType, ref allProducts);
                string prods = "";
                // Builds a list such as "3;7;" of codes with nonzero day counts; it is used only
                // for the log line.
                for (int i = 0; i < allProducts.Length; i++)
                {
                    if (allProducts[i] != 0)
                        prods += i + ";";
                }
                inst.Log(Installation.LogType.info, $"Products in key: [{prods}]");
                // For a suite install, the first product in the key that belongs to the suite is
                // chosen, and the key is checked again against that member's code. Its day count
                // is then copied into the suite's own slot: with suite code 10 and member 4 at 30
                // days, allProducts[10] becomes 30. If the first check gave CommonError, a suite
                // demo install is accepted as NoError with LicenseType 0 instead.
                if (inst.IsSuite)
                {
                    int suiteCode = nProd;
                    int proposedSuiteLicence = -1;

                    var suiteChecker = new xSerialChecker();
                    List<int> serialProducts = suiteChecker.GetKeyProducts(key);
                    foreach (int handle in serialProducts)
                    {
                        // Array.IndexOf compares with Equals, so the mapped name must match a
                        // suite product name exactly, including case.
                        if (Array.IndexOf(inst.SuiteProducts(), ProductCodeToString(handle)) != -1)
                        {
                            proposedSuiteLicence = handle;
                            break;
                        }
                    }

                    // The member re-check is skipped whenever the first check returned
                    // CommonError, even when the install is not a demo.
                    if (res == KeyErrors.CommonError)
                    {
                        if (inst.IsSuiteDemo)
                        {
                            res = KeyErrors.NoError;
                            LicenseType = 0;
                        }
                    }
                    else if (proposedSuiteLicence != -1)
                    {
                        nProd = proposedSuiteLicence;
                        res = GetSerialKeyInfo(Key, nProd, dtNow.Ticks, ref LicenseType, ref allProducts);
                        if (res != KeyErrors.CommonError)
                        {
                            allProducts[suiteCode] = Convert.ToInt32(allProducts[proposedSuiteLicence]);
                        }
                    }
                }
                // Every result other than NoError sets ErrorDesc; CommonError is logged only for a
                // non-empty key, so a missing key leaves no error entry in the log.
                switch (res)
                {
                    case KeyErrors.InvalidKey:
                        {
                            string warn = string.Format(InvalidKeyError, ProductName);
                            ErrorDesc = warn;
                            inst.Log(Installation.LogType.error, warn);
                            return KeyErrors.InvalidKey;
                        }
                    case KeyErrors.ExpiredKey:
                        {
                            ErrorDesc = ExpiredKeyError;
                            inst.Log(Installation.LogType.error, ExpiredKeyError);
                            return KeyErrors.ExpiredKey;
                        }
                    default:
                        {
                            ErrorDesc = CommonKeyError;
                            if (!string.IsNullOrEmpty(key)) { inst.Log(Installation.LogType.error, CommonKeyError); }
                            return KeyErrors.CommonError;
                        }
                    case KeyErrors.NoError:
                        return KeyErrors.NoError;

                }
            }
            catch (Exception ex)
            {
                ErrorDesc = ex.Message;
                // res still holds the result from before the exception, which helps show how far
                // the check got.
                inst.Log(Installation.LogType.error, "Exception caught. CheckKeyBytes: Product: " + product + " , Key : " + MaskKey(key) + " , Error: " + res + " , Message: " + ex.Message);
                return KeyErrors.CommonError;
            }
            finally
            {
                inst.Log(Installation.LogType.info, "CheckKeyBytes...end");
            }
        }
        /// <summary>
        /// Returns the hardware ID string that the activation library writes into the buffer.
        /// </summary>
        public string GenerateHID()
        {
            string strBuf = null;
            activation.Activation act = new activation.Activation(this.OnActivationLog);
            act.GenerateHID(ref strBuf);
            return strBuf;
        }
        public int ProductStringToCode()
        {
            return ProductStringToCode(inst.CurrentProduct);
        }
        /// <summary>
        /// Reverse lookup that returns the element name of the first node whose value parses to
        /// nCode, or an empty string if none matches. A non-numeric value throws out of this
        /// method, because nothing here catches it.
        /// </summary>
        public string ProductCodeToString(int nCode)
        {
            string res = "";
            string textCodes = inst.Resource("App/Resources/ProductCodes", "");
            XmlDocument doc = new XmlDocument();
            XmlNode rootnode = doc.CreateNode(XmlNodeType.Element, "root", "");
            // The resource text is parsed as the inner XML of a synthetic root, so several
            // top-level product nodes are accepted.
            rootnode.InnerXml = textCodes;
            XmlNodeList nodes = rootnode.ChildNodes;
            nodes.ToString();
            foreach (XmlNode node in nodes)
            {
                XmlNode value = node.SelectSingleNode("value");
                if (value != null)
                {
                    string s = value.InnerXml;
                    int nCurrCode = int.Parse(s);
                    if (nCurrCode == nCode)
                    {
                        return node.Name;
                    }
                }
            }
            inst.Log(Installation.LogType.error, "ProductCodeToString: Cant get Handle for " + nCode);
            return res;
        }
        /// <summary>
        /// Re-checks the stored key at dt and, for each product code with positive days, stores
        /// dt's ticks under Activation/SystemConfigurationMode for that product's node. The check's
        /// result is ignored, and the method always returns true.
        /// </summary>
        public bool AddTime(System.DateTime dt)
        {
            string sKey = inst.Resource("User/Activation/Key", "");
            string ErrorDesc = "";
            int[] ProdIDArray = new int[128];
            CheckKeyBytes(inst.CurrentProduct, sKey, dt, ref ProdIDArray, ref ErrorDesc);
            for (int i = 0; i < ProdIDArray.Length; i++)
            {
                if (ProdIDArray[i] > 0)
                {
                    string nodeCode = ProductCodeToString(i);
                    if (nodeCode != null)
                    {
                        string cTimeTicks = null;
                        cTimeTicks = $"{dt.Ticks}";
                        inst.ResourceSet(nodeCode, "Activation/SystemConfigurationMode", cTimeTicks);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the zero-based position of the first node whose name matches sCode ignoring
        /// case, not its value element; for example, the third node gives 2. Returns -1 when there
        /// is no match or the XML fails to parse.
        /// </summary>
        public int ProductStringToOrcmnCode(string sCode)
        {
            try
            {
                string textCodes = inst.Resource("App/Resources/ProductCodes", "");
                XmlDocument doc = new XmlDocument();
                XmlNode rootnode = doc.CreateNode(XmlNodeType.Element, "root", "");
                rootnode.InnerXml = textCodes;
                XmlNodeList nodes = rootnode.ChildNodes;
                nodes.ToString();
                int i = 0;
                foreach (XmlNode node in nodes)
                {
                    if (String.Compare(node.Name, sCode, true) == 0)
                    {
                        return i;
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                if (inst != null)
                {
                    inst.Log(Installation.LogType.error, "GetOrcmnCode FAILED:" + ex.Message);
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Returns the integer in the value element of the first node whose name matches
        /// case-insensitively; a matching node with no value is skipped and the search goes on.
        /// Returns -1 on no match or on a parse error.
        /// </summary>
        public int ProductStringToCode(string sCode)
        {
            try
            {
                string textCodes = inst.Resource("App/Resources/ProductCodes", "");
                XmlDocument doc = new XmlDocument();
                XmlNode rootnode = doc.CreateNode(XmlNodeType.Element, "root", "");
                rootnode.InnerXml = textCodes;
                XmlNodeList nodes = rootnode.ChildNodes;
                nodes.ToString();
                foreach (XmlNode node in nodes)
                {
                    if (String.Compare(node.Name, sCode, true) == 0)
                    {
                        XmlNode value = node.SelectSingleNode("value");
                        if (value != null)
                        {
                            string s = value.InnerXml;
                            int a = int.Parse(s);
                            return a;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (inst != null)
                {
                    inst.Log(Installation.LogType.error, "GetBaseCode FAILED:" + ex.Message);
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Passes the stored response to the activation library as ASCII bytes together with its
        /// length.
        /// </summary>
        public int CheckActivation(string sKey, string sResponse)
        {
            inst.Log(Installation.LogType.info, "Check activation begin. Key: " + MaskKey(sKey) + " , Code: " + MaskKey(sResponse));
            activation.Activation act = new activation.Activation(this.OnActivationLog);
            byte[] cResponse = System.Text.Encoding.ASCII.GetBytes(sResponse);
            activation.ErrorCodes nRet = act.CheckActivation(sKey, cResponse, cResponse.Length);
            inst.Log(Installation.LogType.info, "Check activation end, ErrCode :" + nRet);
            if (nRet == 0) return (int)KeyErrors.NoError;
            else return (int)KeyErrors.InvalidKey;
        }
        /// <summary>
        /// Callback handed to the activation library, so its messages are written to the
        /// installation log with an [Activation] tag.
        /// </summary>
        public void OnActivationLog(string strToLog)
        {
            inst.Log(Installation.LogType.info, "[Activation]" + strToLog);
        }
        /// <summary>
        /// Wraps the serial checker, then rebuilds ProductHandles at the length of the returned
        /// array, so each handle lines up with its product code.
        /// </summary>
        private KeyErrors GetSerialKeyInfo(char[] Key, int nProd, long currTime, ref int LicenseType, ref int[] ProdIDArray)
        {
            inst.Log(Installation.LogType.info, "GetSerialKeyInfo...");
            var keyCheck = new xSerialChecker();
            inst.Log(Installation.LogType.info, "xSerialChecker starts...");
            int res = keyCheck.GetSerialInfo(Key, nProd, currTime, ref LicenseType, ref ProdIDArray);
            inst.Log(Installation.LogType.info, "xSerialChecker ended. Result: " + (KeyErrors)res);
            ProductHandles = new string[ProdIDArray.Length];
            for (int i = 0; i < ProdIDArray.Length; i++)
            {
                if (ProdIDArray[i] > 0)
                {
                    string nodeCode = ProductCodeToString(i);
                    ProductHandles[i] = nodeCode;
                }
            }
            inst.Log(Installation.LogType.info, "GetSerialKeyInfo finished");
            return (KeyErrors)res;
        }
        /// <summary>
        /// Checks the stored key at the local current time and refreshes ProductDays. Returns
        /// LicenseType unless the check gave CommonError, in which case it returns -1; InvalidKey
        /// and ExpiredKey still return whatever type the checker set.
        /// </summary>
        public int GetLicenseVersion()
        {
            string sKey = inst.Resource("User/Activation/Key", "");
            string ErrorDesc = "";
            int[] prodLicDays = new int[128];
            DateTime datetime = DateTime.Now;
            int res = (int)CheckKeyBytes(inst.CurrentProduct, sKey, datetime, ref prodLicDays, ref ErrorDesc);
            ProductDays = new int[prodLicDays.Length];
            Array.Copy(prodLicDays, ProductDays, prodLicDays.Length);
            if (res != (int)KeyErrors.CommonError)
                return LicenseType;
            return -1;
        }
        /// <summary>
        /// Maps a ui.LicenseVersion to its display label; any value not listed gets "No License".
        /// </summary>
        public static string GetLicenseString(ui.LicenseVersion license)
        {
            switch (license)
            {
                case ui.LicenseVersion.DemoVersion: return "Demo License";
                case ui.LicenseVersion.EnterpriseVersion: return "Enterprise License";
                case ui.LicenseVersion.ServiceVersion: return "Service License";
                case ui.LicenseVersion.StandardVersion: return "Standard License";
                default: return "No License";
            }
        }
        /// <summary>
        /// Adds the [Key] prefix, and writes nothing when there is no installation to log to.
        /// </summary>
        private void Log(Installation.LogType type, string message)
        {
            if (this.inst != null)
            {
                inst.Log(type, string.Format("[Key]{0}", message));
            }
        }
        /// <summary>
        /// Keeps only the last four characters, so "ABCD-1234-WXYZ" becomes "****WXYZ"; a null,
        /// empty or four-character-or-shorter value becomes "****".
        /// </summary>
        private static string MaskKey(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= 4)
                return "****";
            return "****" + value.Substring(value.Length - 4);
        }
    }
}
