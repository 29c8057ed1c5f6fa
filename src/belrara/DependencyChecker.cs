using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace belrara
{
    partial class DependencyChecker
    {

        #region functions

        [StructLayout(LayoutKind.Explicit)]
        unsafe struct IMAGE_IMPORT_BY_NAME
        {
            [FieldOffset(0)]
            public ushort Hint;
            [FieldOffset(2)]
            public fixed char Name[1];
        }

        [StructLayout(LayoutKind.Explicit)]
        struct THUNK_DATA
        {
            [FieldOffset(0)]
            public UInt32 ForwarderString;      // PBYTE 
            [FieldOffset(0)]
            public UInt32 Function;             // PDWORD
            [FieldOffset(0)]
            public UInt32 Ordinal;
            [FieldOffset(0)]
            public UInt32 AddressOfData;        // PIMAGE_IMPORT_BY_NAME
        }

        [StructLayout(LayoutKind.Explicit)]
        struct IMAGE_IMPORT_DESCRIPTOR
        {
            [FieldOffset(0)]
            public uint Characteristics;        // 0 for terminating null import descriptor
            [FieldOffset(0)]
            public uint OriginalFirstThunk;     // RVA to original unbound IAT (PIMAGE_THUNK_DATA)
            [FieldOffset(4)]
            public uint TimeDateStamp;          // 0 if not bound,
                                                // -1 if bound, and real date\time stamp
                                                //     in IMAGE_DIRECTORY_ENTRY_BOUND_IMPORT (new BIND)
                                                // O.W. date/time stamp of DLL bound to (Old BIND)

            [FieldOffset(8)]
            public uint ForwarderChain;         // -1 if no forwarders
            [FieldOffset(12)]
            public uint Name;
            [FieldOffset(16)]
            public uint FirstThunk;             // RVA to IAT (if bound this IAT has actual addresses)
        }

        [DllImport(KERNEL_DLL, CallingConvention = CALLING_CONVENTION, SetLastError = false, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        unsafe static extern void* GetModuleHandleA(
                                          char* lpModuleName
                                          );

        [DllImport(KERNEL_DLL, CallingConvention = CALLING_CONVENTION, SetLastError = false, CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        unsafe static extern void* GetModuleHandleW(
                                          char* lpModuleName
                                          );

        #endregion

        #region Private - Constants

        static readonly ushort IMAGE_DIRECTORY_ENTRY_IMPORT = 1;   // Import Directory

        #endregion
        #region Private - Variables

        private const CallingConvention CALLING_CONVENTION = CallingConvention.Winapi;

        private const string KERNEL_DLL = "kernel32";
        private const string DBGHELP_DLL = "Dbghelp";

        private const uint DONT_RESOLVE_DLL_REFERENCES = 0x00000001;
        private const uint LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010;

        #endregion

        #region Private - Functions

        [DllImport(KERNEL_DLL, CallingConvention = CALLING_CONVENTION, SetLastError = false, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        unsafe static extern bool IsBadReadPtr(
                                      void* lpBase,
                                      uint ucb
                                      );

        [DllImport(DBGHELP_DLL, CallingConvention = CALLING_CONVENTION, SetLastError = false, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        unsafe static extern void* ImageDirectoryEntryToData(
                                           void* Base,
                                           bool MappedAsImage,
                                           ushort DirectoryEntry,
                                           out uint Size
                                           );

        #endregion

        #region kernel32.dll                     FUNCTIONS

        #region LoadLibraryEx

        /// <summary>The LoadLibraryEx function maps the specified executable module into the address space of the calling process. The specified module may cause other modules to be mapped into the address space.</summary>
        /// <param name="lpLibFileName">The name of the module. This can be either a library module (a .dll file) or an executable module (an .exe file). The name specified is the file name of the module and is not related to the name stored in the library module itself, as specified by the LIBRARY keyword in the module-definition (.def) file.</param>
        /// <returns>LoadLibraryEx return type: module handle</returns>
        [DllImport("kernel32.dll", CallingConvention = CALLING_CONVENTION, SetLastError = false, CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        unsafe static extern IntPtr LoadLibraryEx(
                                      string fileName,
                                      IntPtr notUsedMustBeZero,
                                      uint flags
                                      );

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);

        #endregion

        #endregion kernel32.dll

        private Installation _Inst;

        public DependencyChecker(Installation Inst)
        {
            _Inst = Inst;
        }


        #region TestImports

        public bool CheckDllDependencies(string dllName)
        {
            bool done = true;
            if (!File.Exists(dllName))
            {
                _Inst.Log(Installation.LogType.error, dllName + " not found");
                return false;
            }
            
            //get list of needed dlls
            List<String> list = TestImports(dllName, true);
            _Inst.Log(Installation.LogType.info, "List of needed dlls acquired");

            //check load libraries

            foreach (String s in list)
            {
                IntPtr res = LoadLibraryEx(s, IntPtr.Zero, DONT_RESOLVE_DLL_REFERENCES | LOAD_IGNORE_CODE_AUTHZ_LEVEL);
                if (res == IntPtr.Zero)//fail
                {
                    _Inst.Log(Installation.LogType.error, "Dependancy failed. " + s + " not found");
                    string msg = String.Format(Program.DllNotFoundMessage, s);
                    throw new System.DllNotFoundException(msg);
                    
                }
                else
                {
                    FreeLibrary(res);
                }
            }
            return done;
        }

        #endregion
    }
}
