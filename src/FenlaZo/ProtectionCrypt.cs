using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace FenlaZo
{
    static class ProtectionCryptOld
    {
        public struct SystemInfo
        {
            public uint      oem;
            public uint      dwPageSize;
            public IntPtr    lpMinimumApplicationAddress;
            public IntPtr    lpMaximumApplicationAddress;
            public IntPtr    dwActiveProcessorMask;
            public uint      dwNumberOfProcessors;
            public uint      dwProcessorType;
            public uint      dwAllocationGranularity;
            public ushort    wProcessorLevel;
            public ushort    wProcessorRevision;
        }

        [DllImport("kernel32.dll")]
        static extern void GetSystemInfo(ref SystemInfo sysinfo);

        public static byte[] crypt_filename(string file, string dest, int ProductHandleID, int licenseVersion, string ProductStringID)
        {
            string logFileName = "";
            string lFileNoExt = System.IO.Path.GetFileNameWithoutExtension(file);
            string tempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string logPath = string.Format("{0}\\{1}", tempPath, ProductStringID);
            try
            {
                if (!System.IO.Directory.Exists(logPath))                
                {
                    System.IO.Directory.CreateDirectory(logPath);                        
                }
            }
            catch(Exception)
            {
                return new byte[] { };
            }
            
            logFileName = string.Format("{0}\\protectlog.{1}.log", logPath, lFileNoExt);
            return crypt_filename(file, dest, ProductHandleID, licenseVersion, ProductStringID, logFileName);
        }

        public static byte[] crypt_filename(string file, string dest, int ProductHandleID, int licenseVersion, string ProductStringID, string wLogName)
        {
            System.IO.StreamWriter fstr = new System.IO.StreamWriter(wLogName);
            byte[] product_key;
            if (ProductStringID.ToLower() == "lnr")
            {
                product_key = new byte[]{0,0,0,0,0,0,0,0,0};
            }
            else
            {
                product_key = GenerateHIDKey((byte)ProductHandleID);
                fstr.WriteLine("Instrument: [{0} bytes]", product_key.Length);
            }


            byte []md5_from_src_file_name = CalculateMD5(dest);
            fstr.WriteLine("Dest MD5: {0}", BitConverter.ToString(md5_from_src_file_name));
            RefactorMD5(ref md5_from_src_file_name);
            fstr.WriteLine("Refactored dest MD5: {0}", BitConverter.ToString(md5_from_src_file_name));

            licenseVersion++;
            
            byte []ascii_FileName = Encoding.Default.GetBytes(file);
            
            EncodingInfo[] myenc = Encoding.GetEncodings();
            fstr.WriteLine("Default Encoding: name=\"{0}\"", Encoding.Default.EncodingName);
            fstr.WriteLine("ASCII filename: [{0}]\n[{1}]", System.Text.Encoding.Default.GetString(ascii_FileName, 0, ascii_FileName.Length), BitConverter.ToString(ascii_FileName));
            
            List<byte> asciiFileName = new List<byte>(ascii_FileName);
            asciiFileName.Add((byte)licenseVersion);
            CryptByKey(ref asciiFileName, product_key);
            fstr.WriteLine("NewFP by instrument: {0}\n{1}", System.Text.Encoding.Default.GetString( asciiFileName.ToArray(), 0, asciiFileName.Count), BitConverter.ToString(asciiFileName.ToArray()));
            ushort mask = 0;
            CryptByHash(ref asciiFileName, ref mask, md5_from_src_file_name);
            fstr.WriteLine("Before preparation: {0}\n{1}", System.Text.Encoding.Default.GetString(asciiFileName.ToArray(), 0, asciiFileName.Count), BitConverter.ToString(asciiFileName.ToArray()));
            FinalPreparation(ProductHandleID, ref asciiFileName, mask);
            fstr.WriteLine("After preparation: {0}\n{1}", System.Text.Encoding.Default.GetString(asciiFileName.ToArray(), 0, asciiFileName.Count), BitConverter.ToString(asciiFileName.ToArray()));
            fstr.Close();
            asciiFileName.Add(0);
            return asciiFileName.ToArray();
        }

        static void FinalPreparation(int ProductHandleID, ref List<byte>asciiFileName, ushort mask)
        {
            byte flags = 0;
            if (ProductHandleID != 0)
                flags |= (1 << 0);
            asciiFileName.Insert(1, (byte)((ProductHandleID != 0 ? ProductHandleID : 1)));
            byte b = (byte)(mask % 256);
            if (b != 0)
                flags |= (1 << 1);
            asciiFileName.Insert(1, (byte)(b != 0 ? b : 1));
            b = (byte)(mask / 256);
            if (b != 0)
                flags |= (1 << 2);
            asciiFileName.Insert(1, (byte)(b != 0 ? b : 1));
            asciiFileName.Insert(1, (byte)(flags + 1));
        }

        static string ReadKeyValue(string productID)
        {
            string m_iniPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            m_iniPath1 += "\\TorviBex\\global.ini";
            
            IniFile MyIni = new IniFile(m_iniPath1);
            string result = MyIni.IniReadValue(productID, "Key");
            return result;
            
        }

        static string NormalizeKey(string productKey)
        {
            return productKey.Substring(0, 9);
        }

        static byte[] CalculateMD5(string inputString)
        {
            byte[] data;
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            data = System.Text.Encoding.Default.GetBytes(inputString);
            byte[] result = md5.ComputeHash(data);
            return result;
        }


        static void RefactorMD5(ref byte[] md5Array)
        {
            for (int i = 0; i < md5Array.Length - 1; i++)
            {
                if (md5Array[i] == md5Array[i + 1])
                {
                    md5Array[i + 1]++;
                }
            }
        }
        static void CryptByKey (ref List<byte> data, byte[] key)
        {
            for (int i = 1; i < data.Count - 2 && (i - 1 < key.Length); i++)
            {
                data[data.Count - i] = (byte)(data[data.Count - i] ^ key[i - 1]);
            }
        }

        /// <summary>
        /// data[0] - data.Count()-3 block is for crypt: ascii FirstPart
        /// data[data.Count()-2] - data.Count()-1 block reserved for {flags, InfoMask_charcode1, InfoMask_charcode2, productID} , so we wont touch it in action
        /// </summary>
        /// <param name="data">ascii First Part</param>
        /// <param name="mask">place to put assoc file mask</param>
        /// <param name="hashKey">md5 of the Dest. file</param>
        static void CryptByHash(ref List<byte>data, ref ushort mask, byte[] hashKey)
        {
            bool flag = false;
            for (int i = 1, j = 0; i < data.Count - 2 && j < hashKey.Length && (!flag); i++, j++)
            {
                byte xored_hash = (byte)(data[data.Count - i] ^ hashKey[j]);
                if (xored_hash == 0)
                {
                    if (j == hashKey.Length-1)
                    {
                        j -= 2;
                        flag = true;

                    }
                    j++;
                    mask |= (ushort)(1 << (i - 1));

                }
                data[data.Count - i] = (byte)(data[data.Count-i] ^ hashKey[j]);
            }
            
            
        }

        static void GenerateHID(ref string hid)
        {
            SystemInfo sysinfo = new SystemInfo();
            GetSystemInfo(ref sysinfo);
            hid = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}",
                sysinfo.oem.ToString("X"),
                sysinfo.dwPageSize.ToString("X"),
                sysinfo.lpMinimumApplicationAddress.ToString("X"),
                sysinfo.lpMaximumApplicationAddress.ToString("X"),
                sysinfo.dwActiveProcessorMask.ToString("X"),
                sysinfo.dwNumberOfProcessors.ToString("X"),
                sysinfo.dwProcessorType.ToString("X"),
                sysinfo.dwAllocationGranularity.ToString("X"),
                sysinfo.wProcessorLevel.ToString("X"),
                sysinfo.wProcessorRevision.ToString("X"));
        }

        static byte[] GenerateHIDKey(byte ProductHandleID)
        {
            string hid_str = "";
            GenerateHID(ref hid_str);
            List<byte> data = new List<byte>(Encoding.ASCII.GetBytes(hid_str));
            data.Add(ProductHandleID);
            byte i;
            for (i = 0; i < data.Count; i++)
            {
                data[i] = (byte)(data[i] ^ (ProductHandleID + data[i] + i));
            }

            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] ascii_str = md5.ComputeHash(data.ToArray());
            string hex_str = "";
            for (int j = 0; j < ascii_str.Length; j++)
            {
                hex_str += ascii_str[j].ToString("X2");
            }
            return System.Text.Encoding.ASCII.GetBytes(hex_str.Substring(0, 9));
        }
        

    }

    class DllImports
    {
        // загрузка библиотеки
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string lpFileName);

        // выгрузка библиотеки
        [DllImport("kernel32.dll", SetLastError = true)] public static extern bool FreeLibrary(IntPtr hModule);

        // получение адреса функции
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        private DllImports()
        {
        }
    }
} // namespace
