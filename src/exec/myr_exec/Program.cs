using System;

namespace belrara.myr_exec
{
	/// <summary>Start of myr_exec.exe: the import tool's window with its panels (myr_panels).</summary>
	internal static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			belrara.ExecHost.Run(args, delegate { return new myr_panels(); });
		}
	}
}
