using System;

namespace belrara.sar_exec
{
	/// <summary>Start of sar_exec.exe: the import tool's window with its panels (belrara.sar_panels).</summary>
	internal static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			belrara.ExecHost.Run(args, delegate { return new belrara.sar_panels(); });
		}
	}
}
