using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlEnumerator
{
    /// <summary>
    /// Lists the SQL Servers that the ODBC "SQL Server" driver can browse (SQLBrowseConnect),
    /// for the server list of msr_exec's login page.
    /// </summary>
    public class SQLInfoEnumerator
    {
        const short SQL_HANDLE_ENV = 1;
        const short SQL_HANDLE_DBC = 2;
        const int SQL_ATTR_ODBC_VERSION = 200;
        const int SQL_OV_ODBC3 = 3;
        const short SQL_SUCCESS = 0;
        const short SQL_NEED_DATA = 99;
        const string SQL_DRIVER_STR = "DRIVER={SQL Server}";

        [DllImport("odbc32.dll")]
        static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr valuePtr, int stringLength);

        [DllImport("odbc32.dll")]
        static extern short SQLFreeHandle(short handleType, IntPtr handle);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        static extern short SQLBrowseConnect(IntPtr connectionHandle, StringBuilder inConnection, short stringLength, StringBuilder outConnection, short bufferLength, out short stringLength2Ptr);

        public string[] EnumerateSQLServers()
        {
            IntPtr henv = IntPtr.Zero;
            IntPtr hconn = IntPtr.Zero;
            StringBuilder inString = new StringBuilder(SQL_DRIVER_STR);
            StringBuilder outString = new StringBuilder(1024);
            short lenNeeded = 0;
            string[] servers = new string[0];
            try
            {
                if (SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out henv) == SQL_SUCCESS
                    && SQLSetEnvAttr(henv, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0) == SQL_SUCCESS
                    && SQLAllocHandle(SQL_HANDLE_DBC, henv, out hconn) == SQL_SUCCESS
                    && SQLBrowseConnect(hconn, inString, (short)inString.Length, outString, (short)outString.Capacity, out lenNeeded) == SQL_NEED_DATA)
                {
                    // "SERVER:Server={srv1,srv2};UID:Login ID=?;..."
                    string list = outString.ToString();
                    int start = list.IndexOf('{');
                    int end = list.IndexOf('}', start + 1);
                    if (start >= 0 && end > start)
                        servers = list.Substring(start + 1, end - start - 1).Split(',');
                }
            }
            catch (DllNotFoundException)
            {
            }
            finally
            {
                if (hconn != IntPtr.Zero)
                    SQLFreeHandle(SQL_HANDLE_DBC, hconn);
                if (henv != IntPtr.Zero)
                    SQLFreeHandle(SQL_HANDLE_ENV, henv);
            }
            return servers;
        }
    }
}
