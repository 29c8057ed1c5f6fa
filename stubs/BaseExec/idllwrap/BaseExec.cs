/*
 * Stand-in for the import tools' script importer wrapper idllwrap.dll: the `BaseExec` that myr_exec calls.
 * Not the product's code: a small replacement written from its callers (myr_panels). It loads the product's
 * importer `<product>imp.dll` from the program's folder (stubs/BaseExec/myrimp for myr), reads script lists, runs
 * each script statement by statement through the importer, writes every rejected statement with the server's
 * error to the log and reports through the callbacks the tool hands it (_OnExecScriptProgress,
 * _OnExecScriptComplete; taken as plain delegates, as the native wrapper took function pointers).
 * Return codes are the tool's exec_Errors (0 or more: success).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace belrara
{
	/// <summary>The product importer that BaseExec loads from &lt;product&gt;imp.dll.</summary>
	public interface IScriptImporter
	{
		/// <summary>Returns null on success, else the server's error text.</summary>
		string Open(string connectString);
		void Close();
		string GetDatabases(List<string> names);
		string CreateDatabase(string name);
		string SetDatabase(string name);
		/// <summary>Runs one statement; returns null or the server's error text.</summary>
		string Execute(string statement);
		/// <summary>Splits a script into its statements.</summary>
		List<string> SplitStatements(string script);
	}

	public static class BaseExec
	{
		const int MYSQL_ERROR = -1, COULD_NOT_LOAD_DLL = -2, IMPORTER_DOES_NOT_EXIST = -3, COULD_NOT_OPEN_FILE = -4,
			COULD_NOT_CREATE_LOG = -5, IMPORT_WAS_CANCELED = -6, COULD_NOT_FIND_SCRIPTS = -7;

		static IScriptImporter importer;
		static string lastError = "";
		static string missingFile = "";
		static string logPath;
		static volatile bool canceled;
		static Delegate onProgress;
		static Delegate onComplete;

		static int Fail(int code, string error)
		{
			lastError = error ?? "";
			return code;
		}

		public static int Initialize(string product)
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, product + "imp.dll");
			canceled = false;
			if (!File.Exists(file))
			{
				missingFile = product + "imp.dll";
				importer = null;
				return COULD_NOT_LOAD_DLL;
			}
			try
			{
				foreach (Type t in Assembly.Load(AssemblyName.GetAssemblyName(file)).GetTypes())
					if (typeof(IScriptImporter).IsAssignableFrom(t) && !t.IsAbstract)
					{
						importer = (IScriptImporter)Activator.CreateInstance(t);
						return 0;
					}
			}
			catch (Exception ex)
			{
				lastError = ex.Message;
			}
			importer = null;
			return IMPORTER_DOES_NOT_EXIST;
		}

		public static int Open(string connectString)
		{
			if (importer == null)
				return IMPORTER_DOES_NOT_EXIST;
			string error = importer.Open(connectString);
			return error == null ? 0 : Fail(MYSQL_ERROR, error);
		}

		public static int Close()
		{
			if (importer != null)
				importer.Close();
			return 0;
		}

		/// <summary>Database names as one block of zero-terminated ANSI strings ending with an empty one.</summary>
		public static int GetDatabases(out IntPtr names)
		{
			names = IntPtr.Zero;
			if (importer == null)
				return IMPORTER_DOES_NOT_EXIST;
			List<string> list = new List<string>();
			string error = importer.GetDatabases(list);
			if (error != null)
				return Fail(MYSQL_ERROR, error);
			names = ToStringArray(list);
			return list.Count;
		}

		public static int CreateDatabase(string name)
		{
			if (importer == null)
				return IMPORTER_DOES_NOT_EXIST;
			string error = importer.CreateDatabase(name);
			return error == null ? 0 : Fail(MYSQL_ERROR, error);
		}

		public static int SetDatabase(string name)
		{
			if (importer == null)
				return IMPORTER_DOES_NOT_EXIST;
			string error = importer.SetDatabase(name);
			return error == null ? 0 : Fail(MYSQL_ERROR, error);
		}

		/// <summary>
		/// Reads a script list: one script a line, a path absolute or relative to the list's folder.
		/// Returns the full paths as one block of zero-terminated ANSI strings ending with an empty one.
		/// </summary>
		public static int GetScriptsFromList(string listPath, out IntPtr scripts, int flags)
		{
			scripts = IntPtr.Zero;
			if (!File.Exists(listPath))
			{
				missingFile = listPath;
				return COULD_NOT_FIND_SCRIPTS;
			}
			string root = Path.GetDirectoryName(Path.GetFullPath(listPath));
			List<string> list = new List<string>();
			foreach (string line in File.ReadAllLines(listPath))
			{
				string item = line.Trim();
				if (item.Length == 0)
					continue;
				list.Add(Path.IsPathRooted(item) ? item : Path.Combine(root, item));
			}
			scripts = ToStringArray(list);
			return list.Count;
		}

		public static int SetLog(string path)
		{
			try
			{
				File.AppendAllText(path, "");
				logPath = path;
				return 0;
			}
			catch (Exception ex)
			{
				return Fail(COULD_NOT_CREATE_LOG, ex.Message);
			}
		}

		public static int SetExecCallbacks(Delegate progress, Delegate complete)
		{
			onProgress = progress;
			onComplete = complete;
			return 0;
		}

		/// <summary>
		/// Runs a script statement by statement; a rejected statement goes to the log with the server's
		/// error and the import goes on. Returns the count of rejected statements, or an exec_Errors code.
		/// </summary>
		public static int ExecuteScript(string path)
		{
			if (importer == null)
				return IMPORTER_DOES_NOT_EXIST;
			if (canceled)
				return IMPORT_WAS_CANCELED;
			string text;
			try
			{
				text = File.ReadAllText(path);
			}
			catch (Exception ex)
			{
				Log(string.Format("Script {0} could not be opened: {1}", path, ex.Message));
				if (onComplete != null)
					onComplete.DynamicInvoke(path, 0, 0);
				missingFile = path;
				return Fail(COULD_NOT_OPEN_FILE, ex.Message);
			}
			List<string> statements = importer.SplitStatements(text);
			int done = 0, errors = 0;
			Log("Script: " + path);
			for (int i = 0; i < statements.Count; i++)
			{
				if (canceled)
				{
					Log("Import was canceled.");
					if (onComplete != null)
						onComplete.DynamicInvoke(path, done, errors);
					return IMPORT_WAS_CANCELED;
				}
				string error = importer.Execute(statements[i]);
				if (error == null)
					done++;
				else
				{
					errors++;
					Log(string.Format("Statement {0} rejected: {1}\r\nError: {2}", i + 1, statements[i], error));
				}
				if (onProgress != null)
					onProgress.DynamicInvoke(path, (i + 1) * 100 / statements.Count);
			}
			Log(string.Format("Done: {0}, errors: {1}", done, errors));
			if (onComplete != null)
				onComplete.DynamicInvoke(path, done, errors);
			return errors;
		}

		/// <summary>The text of the last error (-1) or the name of the missing file (-2, -4, -7).</summary>
		public static int GetErrorText(int code, out IntPtr text)
		{
			string s = (code == COULD_NOT_LOAD_DLL || code == COULD_NOT_OPEN_FILE || code == COULD_NOT_FIND_SCRIPTS) ? missingFile : lastError;
			text = Marshal.StringToCoTaskMemAnsi(s);
			return 0;
		}

		public static int Cancel()
		{
			canceled = true;
			return 0;
		}

		static void Log(string line)
		{
			if (logPath == null)
				return;
			lock (typeof(BaseExec))
				File.AppendAllText(logPath, line + "\r\n");
		}

		static IntPtr ToStringArray(List<string> items)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string s in items)
				sb.Append(s).Append('\0');
			sb.Append('\0');
			byte[] bytes = Encoding.Default.GetBytes(sb.ToString());
			IntPtr p = Marshal.AllocCoTaskMem(bytes.Length + 1);
			Marshal.Copy(bytes, 0, p, bytes.Length);
			Marshal.WriteByte(p, bytes.Length, 0);
			return p;
		}
	}
}
