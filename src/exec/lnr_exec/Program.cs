using System;

namespace belrara.lnr_exec
{
	/// <summary>Start of lnr_exec.exe: the import tool's window with its panels (lnr_panels).</summary>
	internal static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			belrara.ExecHost.Run(args, delegate { return new lnr_panels(); });
		}
	}
}
