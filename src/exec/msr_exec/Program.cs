using System;

namespace msr_exec_net
{
	/// <summary>Start of msr_exec.exe: the import tool's window with its panels (msr_panels).</summary>
	internal static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			belrara.ExecHost.Run(args, delegate { return new msr_panels(); });
		}
	}
}
