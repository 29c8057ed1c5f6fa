/*
 * Reads the target of a shell link (.lnk) file, the shortcuts the Recent documents folder holds,
 * from the link's LinkInfo: the local base path and the common path suffix, or the network share
 * name and the suffix (MS-SHLLINK layout).
 */
using System;
using System.IO;
using System.Text;

namespace belrara
{
    internal static class ShellLink
    {
        private const int HeaderSize = 0x4C;
        private const uint HasLinkTargetIDList = 0x01;
        private const uint HasLinkInfo = 0x02;
        private const uint VolumeIDAndLocalBasePath = 0x01;
        private const uint CommonNetworkRelativeLinkAndPathSuffix = 0x02;

        /// <summary>
        /// Puts the link's target into path; false when the file is no shell link or has no target path.
        /// </summary>
        public static bool GetPath(string linkFile, ref string path)
        {
            byte[] data = File.ReadAllBytes(linkFile);
            if (data.Length < HeaderSize || BitConverter.ToInt32(data, 0) != HeaderSize)
                return false;

            uint flags = BitConverter.ToUInt32(data, 0x14);
            int pos = HeaderSize;
            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + BitConverter.ToUInt16(data, pos);
            if ((flags & HasLinkInfo) == 0 || pos + 0x1C > data.Length)
                return false;

            int info = pos;
            int infoHeaderSize = BitConverter.ToInt32(data, info + 4);
            uint infoFlags = BitConverter.ToUInt32(data, info + 8);
            int localBasePathOffset = BitConverter.ToInt32(data, info + 0x10);
            int networkLinkOffset = BitConverter.ToInt32(data, info + 0x14);
            int suffixOffset = BitConverter.ToInt32(data, info + 0x18);

            string suffix = ReadAnsi(data, info + suffixOffset);
            string basePath = null;
            if ((infoFlags & VolumeIDAndLocalBasePath) != 0)
            {
                if (infoHeaderSize >= 0x24)
                    basePath = ReadUnicode(data, info + BitConverter.ToInt32(data, info + 0x1C));
                if (String.IsNullOrEmpty(basePath))
                    basePath = ReadAnsi(data, info + localBasePathOffset);
            }
            else if ((infoFlags & CommonNetworkRelativeLinkAndPathSuffix) != 0)
            {
                int link = info + networkLinkOffset;
                basePath = ReadAnsi(data, link + BitConverter.ToInt32(data, link + 8));
                if (!String.IsNullOrEmpty(suffix) && !basePath.EndsWith("\\"))
                    basePath += "\\";
            }
            if (String.IsNullOrEmpty(basePath))
                return false;

            path = basePath + suffix;
            return true;
        }

        private static string ReadAnsi(byte[] data, int offset)
        {
            if (offset <= 0 || offset >= data.Length)
                return "";
            int end = offset;
            while (end < data.Length && data[end] != 0)
                end++;
            return Encoding.Default.GetString(data, offset, end - offset);
        }

        private static string ReadUnicode(byte[] data, int offset)
        {
            if (offset <= 0 || offset >= data.Length)
                return "";
            int end = offset;
            while (end + 1 < data.Length && (data[end] != 0 || data[end + 1] != 0))
                end += 2;
            return Encoding.Unicode.GetString(data, offset, end - offset);
        }
    }
}
