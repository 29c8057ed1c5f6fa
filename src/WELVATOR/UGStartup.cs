/*
 * The viewer's entry point. It keeps one running copy per product (sharing the wizard's mutex),
 * reads the command line into the static fields the controller reads while the main form is built
 * (batch mode: files, or a folder with a mask, then the target folder), builds the Installation
 * and runs MainFrame.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using belrara;

namespace WELVATOR
{
	using Installation = belrara.Installation;

	/// <summary>
	/// Outcome of the viewer's command line check, read by UGController.CheckSilentStatus.
	/// </summary>
	public enum ConsoleResult
	{
		NOERROR,
		NOARGUMENTS,
		BADRGUMENTSCOUNT,
		COMMANDLINENOTSUPPORTED,
		FILEDIRDOESNTEXIST,
		FILEDIRISEMPTY,
		TARGETDIRDOESNTEXIST
	};

	public static class UGStartup
	{
		public static bool IsSilentMode = false;
		public static string _TargetDir = "";
		public static string _FileMask = "*.*";
		public static string _FileRoot = "";
		public static List<string> _FilePaths = new List<string>();
		public static ConsoleResult CmdCheckRes = ConsoleResult.NOARGUMENTS;

		private static Mutex m_instance;

		[STAThread]
		public static void Main(string[] args)
		{
			string moduleName = Process.GetCurrentProcess().MainModule.ModuleName;
			if (moduleName.EndsWith("_ug.exe", StringComparison.InvariantCultureIgnoreCase))
				moduleName = moduleName.Replace("_ug.exe", ".exe");
			bool createdNew;
			m_instance = new Mutex(true, moduleName, out createdNew);
			if (!createdNew)
			{
				Program.SwitchToCurrent();
				return;
			}

			CmdCheckRes = CheckArguments(args);
			IsSilentMode = CmdCheckRes == ConsoleResult.NOERROR;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Installation inst = new Installation(Application.ExecutablePath, false);
			if (inst.CurrentProduct == null)
			{
				MessageBox.Show(inst.XmlNotFoundException.Message, SelteraResources.General.CompanyName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			inst.Log(Installation.LogType.info, "[UGStartup]Command line check: " + CmdCheckRes);

			MainFrame frame = new MainFrame(inst);
			// MainFrame turns batch mode off for a licence without command line support.
			if (CmdCheckRes == ConsoleResult.NOERROR && !IsSilentMode)
				CmdCheckRes = ConsoleResult.COMMANDLINENOTSUPPORTED;
			if (!frame.IsDisposed)
				Application.Run(frame);
			inst.WriteTerminationInfo(true);
		}

		/// <summary>
		/// Arguments: one or more files, or one folder (optionally ending with a file mask such as
		/// "C:\dumps\*.sql"), followed by the target folder.
		/// </summary>
		internal static ConsoleResult CheckArguments(string[] args)
		{
			_FilePaths.Clear();
			_FileRoot = "";
			if (args == null || args.Length == 0)
				return ConsoleResult.NOARGUMENTS;
			if (args.Length < 2)
				return ConsoleResult.BADRGUMENTSCOUNT;

			_TargetDir = args[args.Length - 1];
			if (!Directory.Exists(_TargetDir))
				return ConsoleResult.TARGETDIRDOESNTEXIST;

			if (args.Length == 2)
			{
				string source = args[0];
				if (Directory.Exists(source))
				{
					_FileRoot = source;
					_FileMask = "*.*";
				}
				else if (source.IndexOfAny(new char[] { '*', '?' }) >= 0)
				{
					_FileRoot = Path.GetDirectoryName(source);
					_FileMask = Path.GetFileName(source);
					if (string.IsNullOrEmpty(_FileRoot))
						_FileRoot = Environment.CurrentDirectory;
					if (!Directory.Exists(_FileRoot))
						return ConsoleResult.FILEDIRDOESNTEXIST;
				}
				if (_FileRoot != "")
				{
					_FilePaths.AddRange(Directory.GetFiles(_FileRoot, _FileMask));
					_FilePaths.Sort(StringComparer.OrdinalIgnoreCase);
					if (_FilePaths.Count == 0)
						return ConsoleResult.FILEDIRISEMPTY;
					return ConsoleResult.NOERROR;
				}
			}

			for (int i = 0; i < args.Length - 1; i++)
			{
				if (!File.Exists(args[i]))
				{
					_FilePaths.Clear();
					return ConsoleResult.FILEDIRDOESNTEXIST;
				}
				_FilePaths.Add(Path.GetFullPath(args[i]));
			}
			return ConsoleResult.NOERROR;
		}
	}
}
