/*
 * Static helpers with no shared state. One lists recent files by resolving the shortcuts in the
 * user's Recent folder, and one reads the linker timestamp of a PE image. Another reads a manifest
 * resource as text, and the rest act on WinForms controls and WebBrowser documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace belrara
{
    public static class Misc 
    {
        public static List<string> GetRecentDocsList()
        {
            try
            {
                List<string> retval = new List<string>();
                string recentFilesFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Recent);
                // Every file in the folder is treated as a shortcut. A target is kept only when
                // File.Exists finds it, so shortcuts that point at deleted files drop out.
                string[] shortcutFiles = Directory.GetFiles(recentFilesFolder);
                foreach (string shortcutFile in shortcutFiles)
                {
                    try
                    {
                        string targetFile = "";
                        ShellLink.GetPath(shortcutFile, ref targetFile);
                        if (File.Exists(targetFile))
                        {
                            retval.Add(targetFile);
                        }
                    }
                    catch (Exception exe)
                    {
                        // A failure on any one shortcut ends the whole listing, and the exception
                        // passes through both catch blocks to the caller.
                        throw exe;
                    }
                }
                return retval;
            }
            catch (Exception exe)
            {
                throw exe;
            }
        }


        // Helper function to retrieve date and time from portable exe
        public static bool RetrieveLinkerTimestamp(string filePath, ref DateTime dtime, ref string error)
        {
            // Offset 60 in the DOS header holds the file offset of the PE signature. The linker
            // timestamp sits 8 bytes past it, after the 4-byte signature and the 2-byte machine
            // and section-count fields.
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            byte[] b = new byte[2048];
            System.IO.Stream s = null;

            try
            {
                s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                s.Read(b, 0, 2048);
                if (s != null) s.Close();
            }
            catch (System.Exception e)
            {
                error = e.Message;
                return false;
            }

            int i = System.BitConverter.ToInt32(b, c_PeHeaderOffset);
            // The 4-byte timestamp must lie inside the 2048-byte buffer, so i may be at most 2036;
            // for example, i = 128 reads the timestamp from bytes 136 to 139.
            if (i < 0 || i > b.Length - c_LinkerTimestampOffset - 4)
            {
                error = "Invalid PE header offset.";
                return false;
            }
            int secondsSince1970 = System.BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // The timestamp counts seconds since 1970 in UTC, and adding the local offset turns it
            // into local time.
            dt = dt.Add(TimeZone.CurrentTimeZone.GetUtcOffset(dt));
            dtime = dt;
            return true;
        }

        /// <summary>
        /// Read embedded file in assembly.
        /// </summary>
        /// <param name="name">full path to the file</param>
        /// <returns>content of file</returns>
        public static string ReadEmbedded(string name)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // An unknown resource name yields a null stream, which the StreamReader constructor
            // rejects with ArgumentNullException.
            using (StreamReader embeddedStreamReader = new StreamReader(assembly.GetManifestResourceStream(name)))
                return embeddedStreamReader.ReadToEnd();
        }

        public static void RemoveControls(Control c)
        {
            // Removing index 0 until the collection is empty detaches every child control; a null
            // control is a no-op.
            if (c != null)
                while (c.Controls.Count > 0)
                    c.Controls.RemoveAt(0);
        }

        public static void RemoveHtmlElement(WebBrowser webBrowser, HtmlElement htmlelement)
        {
            HtmlElement heWrapper = webBrowser.Document.CreateElement("A");
            // The new element is never inserted into the page, so appending the element to it
            // moves it out of its current parent and thereby off the document.
            heWrapper.AppendChild(htmlelement);
        }

        public static void OpenNew(System.Windows.Forms.WebBrowser webBrowser, string html)
        {
            try
            {
                // Passing true replaces the current entry in the browser history instead of adding
                // a new one.
                webBrowser.Document.OpenNew(true);
                webBrowser.Document.Write(html);
            }
            catch (Exception e)
            {//ignore this error as in some unknown yet circumstances it appears and makes no difference
            }
        }
    }
}
