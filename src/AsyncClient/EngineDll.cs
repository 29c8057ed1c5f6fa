/*
 * The product engine DLL, loaded by name from the program's folder: LoadLibrary/GetProcAddress on
 * Windows, dlopen/dlsym elsewhere. Binds the engine's viewer entry points (ug_*).
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace AsyncClient
{
	internal class EngineDll
	{
		[DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Ansi)]
		private static extern IntPtr WinLoadLibrary(string name);
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi)]
		private static extern IntPtr WinGetProcAddress(IntPtr module, string name);
		[DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
		private static extern bool WinFreeLibrary(IntPtr module);
		[DllImport("libdl.so.2", EntryPoint = "dlopen")]
		private static extern IntPtr DlOpen(string name, int flags);
		[DllImport("libdl.so.2", EntryPoint = "dlsym")]
		private static extern IntPtr DlSym(IntPtr module, string name);
		[DllImport("libdl.so.2", EntryPoint = "dlclose")]
		private static extern int DlClose(IntPtr module);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		public delegate IntPtr OpenFn(string path);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int ParseFn(IntPtr doc, int lines);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate long CountFn(IntPtr doc, int what);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int SectionFn(IntPtr doc, int index, StringBuilder name, int size);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int RecordFn(IntPtr doc, int index, out long offset, out int length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int ReadFn(IntPtr doc, long offset, byte[] buf, int length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		public delegate int SaveFn(IntPtr doc, int index, string path);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void CloseFn(IntPtr doc);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int VersionFn();

		public OpenFn Open;
		public ParseFn Parse;
		public CountFn Count;
		public SectionFn Section;
		public RecordFn Record;
		public ReadFn Read;
		public SaveFn Save;
		public CloseFn Close;
		public VersionFn Version;

		private IntPtr m_module;
		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		/// <summary>Loads the dll (from the program's folder when it is there); null when it can't be
		/// loaded or lacks an entry point.</summary>
		public static EngineDll Load(string dllName)
		{
			if (String.IsNullOrEmpty(dllName))
				return null;
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName);
			if (!File.Exists(path))
				path = Path.GetFullPath(dllName);
			EngineDll dll = new EngineDll();
			try
			{
				dll.m_module = IsWindows ? WinLoadLibrary(path) : DlOpen(path, 2);
				if (dll.m_module == IntPtr.Zero)
					return null;
				dll.Open = dll.Bind<OpenFn>("ug_open");
				dll.Parse = dll.Bind<ParseFn>("ug_parse");
				dll.Count = dll.Bind<CountFn>("ug_count");
				dll.Section = dll.Bind<SectionFn>("ug_section");
				dll.Record = dll.Bind<RecordFn>("ug_record");
				dll.Read = dll.Bind<ReadFn>("ug_read");
				dll.Save = dll.Bind<SaveFn>("ug_save");
				dll.Close = dll.Bind<CloseFn>("ug_close");
				dll.Version = dll.Bind<VersionFn>("ug_version");
				return dll;
			}
			catch (Exception)
			{
				dll.Free();
				return null;
			}
		}

		private T Bind<T>(string name) where T : class
		{
			IntPtr proc = IsWindows ? WinGetProcAddress(m_module, name) : DlSym(m_module, name);
			if (proc == IntPtr.Zero)
				throw new EntryPointNotFoundException(name);
			return Marshal.GetDelegateForFunctionPointer(proc, typeof(T)) as T;
		}

		public void Free()
		{
			if (m_module == IntPtr.Zero)
				return;
			if (IsWindows)
				WinFreeLibrary(m_module);
			else
				DlClose(m_module);
			m_module = IntPtr.Zero;
		}
	}
}
