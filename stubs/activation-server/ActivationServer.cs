// Stand-in for the activation server (the dispatcher that activation.Activation.CommitActivation calls); the
// real server is not here. It listens on this machine only (127.0.0.1), reads the client's request
// "GET /cgi-bin/disp/dispatcher.php?v=1&a=<1 activate|0 deactivate>;<key>;<hid>" and always refuses it,
// answering in the form CommitActivation reads: "HTTP/1.1 200 OK", headers, "\r\n\r\n\n", then a body holding
// the server's error mark VXKACT and the refusal that the licence manager shows the user.
// A request in another form gets "400 Bad Request". Start: mono out/stubs/activation-server.exe [port]
// (default 8631); the client goes to it when global.ini holds [Common] ActivationServer=127.0.0.1:<port>.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ActivationServerStandIn
{
	public class ActivationServer
	{
		public const int DefaultPort = 8631;
		private const string dispatcher = "GET /cgi-bin/disp/dispatcher.php?";
		private TcpListener listener;
		private Thread thread;

		public int Port { get; private set; }
		public int Requests { get; private set; }
		public string LastRequest { get; private set; }

		public ActivationServer(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void Serve()
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				try
				{
					using (client)
					{
						NetworkStream stream = client.GetStream();
						stream.ReadTimeout = 10 * 1000;
						string request = ReadRequest(stream);
						LastRequest = request;
						Requests++;
						byte[] answer = Encoding.ASCII.GetBytes(Answer(request));
						stream.Write(answer, 0, answer.Length);
						Console.WriteLine("{0} -> refused", request.Split('\r', '\n')[0]);
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("Connection failed: " + e.Message);
				}
			}
		}

		private static string ReadRequest(NetworkStream stream)
		{
			StringBuilder request = new StringBuilder();
			byte[] buffer = new byte[4096];
			while (request.ToString().IndexOf("\r\n\n") == -1 && request.ToString().IndexOf("\r\n\r\n") == -1)
			{
				int n = stream.Read(buffer, 0, buffer.Length);
				if (n <= 0)
					break;
				request.Append(Encoding.ASCII.GetString(buffer, 0, n));
			}
			return request.ToString();
		}

		/// <summary>
		/// The answer to one request: every activation and deactivation is refused.
		/// </summary>
		public static string Answer(string request)
		{
			string[] fields = null;
			if (request.StartsWith(dispatcher))
			{
				string query = request.Substring(dispatcher.Length).Split(' ')[0];
				foreach (string pair in query.Split('&'))
					if (pair.StartsWith("a="))
						fields = pair.Substring(2).Split(';');
			}
			if (fields == null || fields.Length != 3 || (fields[0] != "0" && fields[0] != "1"))
				return "HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";

			string what = fields[0] == "1" ? "activate" : "deactivate";
			string body = "\nThe activation server could not " + what + " the license: the key is not registered. (VXKACT13)";
			return "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length +
				"\r\nConnection: close\r\n\r\n" + body;
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
			ActivationServer server = new ActivationServer(port);
			Console.WriteLine("Activation server stand-in: refusing every request on 127.0.0.1:{0}", server.Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
