/*
 * A request the client queues for its worker thread: what it is (so a cancel can drop the
 * parsing or saving ones still waiting) and the work to run.
 */
using System;

namespace AsyncClient.DataCommands
{
	internal enum RequestKind { Query, Parse, Recover, Exit }

	internal class Request
	{
		public RequestKind Kind;
		public Action Run;

		public Request(RequestKind kind, Action run)
		{
			Kind = kind;
			Run = run;
		}
	}
}
