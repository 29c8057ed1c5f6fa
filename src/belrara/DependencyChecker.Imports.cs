/*
 * The import walk of DependencyChecker: the names of the modules a product DLL imports from,
 * read from its import directory (kernel32 LoadLibraryEx, Dbghelp ImageDirectoryEntryToData).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace belrara
{
    partial class DependencyChecker
    {
        /// <summary>
        /// The names of the modules the module imports from: the module is mapped without
        /// resolving its references and its import directory is walked up to the terminating
        /// descriptor. mappedAsImage tells ImageDirectoryEntryToData how the module is mapped.
        /// </summary>
        private unsafe List<String> TestImports(string dllName, bool mappedAsImage)
        {
            List<String> list = new List<String>();

            IntPtr hLib = LoadLibraryEx(dllName, IntPtr.Zero, DONT_RESOLVE_DLL_REFERENCES | LOAD_IGNORE_CODE_AUTHZ_LEVEL);
            if (hLib == IntPtr.Zero)
            {
                _Inst.Log(Installation.LogType.error, "TestImports: " + dllName + " could not be mapped");
                throw new System.DllNotFoundException(String.Format(Program.DllNotFoundMessage, dllName));
            }

            try
            {
                byte* module = (byte*)hLib;
                uint size;
                IMAGE_IMPORT_DESCRIPTOR* pIID = (IMAGE_IMPORT_DESCRIPTOR*)ImageDirectoryEntryToData(module, mappedAsImage, IMAGE_DIRECTORY_ENTRY_IMPORT, out size);
                if (pIID != null)
                {
                    while (!IsBadReadPtr(pIID, (uint)sizeof(IMAGE_IMPORT_DESCRIPTOR)) && pIID->OriginalFirstThunk != 0)
                    {
                        string name = Marshal.PtrToStringAnsi((IntPtr)(module + pIID->Name));
                        if (!String.IsNullOrEmpty(name))
                            list.Add(name);
                        pIID++;
                    }
                }
            }
            finally
            {
                FreeLibrary(hLib);
            }
            return list;
        }
    }
}
