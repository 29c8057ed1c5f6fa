using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Security.Cryptography;
using activation;
using inst;
using belrara;

namespace activation
{
	/// <summary>
	/// Exception class for activation server related errors.
	/// </summary>
	public class ActException : Exception
	{
		public ActException(string str) : base(str) { m_error_code = ErrorCodes.ERR_UNKNOWN_ERROR; }
		public ActException(ErrorCodes code) { m_error_code = code; }
		protected ErrorCodes m_error_code;
		public ErrorCodes GetErrorCode() { return m_error_code; }
	};

	/// <summary>
	/// Class Activation is the main interface to the activation server. It handles all low-level communications with the server's dispatcher and reports results to the caller.
	/// </summary>
	public class Activation
	{
		public delegate void _LogCallback(string text);

		public Activation(_LogCallback _log) : this() { log = _log; }
		public Activation() { m_socket = null; m_tcp_client = null; }

		~Activation()
		{
			try
			{
				if (m_socket != null)
					m_socket.Close();
				if(m_tcp_client != null)
					m_tcp_client.Close();
				Log("[INFO]: Connection to server was closed");
			} catch(Exception)
			{
				Log("[ERROR]: Error while closing connection"); 
				return;
			}
		}

		private void Log(string text)
		{
			if (log != null)
				log(text);
		}

		/// <summary>
		/// Commits activation of a user with the corresponding key.
		/// </summary>
		/// <param name="key">Key code.</param>
		/// <param name="active_state">State (true - produce activation, false - produce deactivation).</param>
		/// <param name="enc_respond">Respond to be put.</param>
		/// <param name="enc_respond_size">Respond length in bytes.</param>
		/// <returns>Return code.</returns>
		public ErrorCodes CommitActivation(string key, Boolean active_state, ref byte[] enc_respond, ref int enc_respond_size)
		{
			try
			{
				Log("Committing activation...");
				ErrorCodes error_code;
				error_code = ConnectToServer();

				string new_key = "";
				error_code = CheckKey(key, ref new_key);
				key = new_key;

				//Generate Hid
				string hid = "";
				GenerateHID(ref hid);
				Log("Key: <hidden>; HID: " + hid);

				string request = "";
				int sent_size = 0;

				error_code = ConstructRequest(active_state, key, hid, ref request);
				byte[] request_array = Encoding.ASCII.GetBytes(request);
				try
				{
					sent_size = m_socket.Send(request_array);
					if (sent_size != request.Length)
					{
						Log("[ERROR]: Length error while sending data to server");
						throw new ActException(ErrorCodes.ERR_SEND);
					}
				} catch (Exception)
				{
					Log("[ERROR]: System.Exception while sending data to server");
					SetActivationText(ref enc_respond, ref enc_respond_size, internal_error_text);
					return ErrorCodes.ERR_SEND;
				}

				//Setting up buffer
				byte[] server_respond = new byte[4096];
				int received_size = 0;
				try
				{
					received_size = m_socket.Receive(server_respond);
					if (received_size < 20)
					{
						Log("[ERROR]: Too small respond from server");
						throw new ActException(ErrorCodes.ERR_RECEIVE);
					}
				} catch (Exception e)
				{
					Log("[ERROR]: System.Exception while receiving data from server" + Environment.NewLine +
						e.Message + Environment.NewLine +
						e.StackTrace);
					SetActivationText(ref enc_respond, ref enc_respond_size, internal_error_text);
					return ErrorCodes.ERR_RECEIVE;
				}

				Log("Server response dump: " + Environment.NewLine + Utils.HexDump(server_respond, 32));

				string respond = Encoding.ASCII.GetString(server_respond);
				respond = respond.TrimEnd(new char[]{'\0'});
				
				//Parsing the respond
				string rsa_cypher = "";
				error_code = ParseRespond(respond, ref rsa_cypher);
				if (rsa_cypher.IndexOf("VXKACT") != -1)
					error_code = ErrorCodes.ERR_UNKNOWN_ERROR;
				if (error_code != ErrorCodes.ERR_OK)
				{
					Log("[ERROR]: Error was reponded from server: " + respond);
					SetActivationText(ref enc_respond, ref enc_respond_size, rsa_cypher);
					return error_code;
				}

				//Checking for correct characters in crypted text
				error_code = CheckKey(rsa_cypher, ref new_key);
				rsa_cypher = new_key;

				//Calculating decrypted values
				string decr = "";
				decr = key + hid;
				MD5 md5 = MD5.Create();
				byte[] byte_decr_local = md5.ComputeHash(Encoding.ASCII.GetBytes(decr));
				BigInteger big_decr_local = new BigInteger(byte_decr_local);
				string decr_local = big_decr_local.ToHexString();
				BigInteger module = new BigInteger(Activation.module, 10);
				BigInteger pub_key = new BigInteger(Activation.pub_key, 10);
				char[] ret_cypher = new char[0];
				xNumber x_number = new xNumber();
				x_number.ConvertTo(rsa_cypher.ToCharArray(), 62, 10, ref ret_cypher, 0);
                string rsa_cypher_bstr = x_number.CharToString(ret_cypher);
				BigInteger big_decr_server = new BigInteger(rsa_cypher_bstr, 10);
				big_decr_local = big_decr_server.modPow(pub_key, module);
				string decr_server = big_decr_local.ToHexString();
				decr_server = decr_server.TrimStart(new char[] { '0' });
				decr_local = decr_local.TrimStart(new char[] { '0' });
				
				if (decr_server != decr_local)
				{
					Log("[ERROR]: Crypted string is not compatible");
					SetActivationText(ref enc_respond, ref enc_respond_size, rsa_error_text);
					return ErrorCodes.ERR_RSA;
				}

				//Returning response
				rsa_cypher = AddSpaces(rsa_cypher);
				SetActivationText(ref enc_respond, ref enc_respond_size, rsa_cypher);
				return ErrorCodes.ERR_OK;
			}
			catch (ActException e)
			{
				Log("[ERROR]: CommitActivation: ActException was caught");
				SetActivationText(ref enc_respond, ref enc_respond_size, internal_error_text);
				return e.GetErrorCode();
			}
			catch (Exception)
			{
				Log("[ERROR]: CommitActivation: System.Exception was caught");
				return ErrorCodes.ERR_UNKNOWN_ERROR;
			}
		}

		/// <summary>
		/// Checkes encrypted data with public key.
		/// </summary>
		/// <param name="key">Key code.</param>
		/// <param name="enc_data">Encrypted data.</param>
		/// <param name="enc_data_size">Data length in bytes.</param>
		/// <returns>Return code.</returns>
		public ErrorCodes CheckActivation(string key, byte[] enc_data, int enc_data_size)
		{
			try
			{
				string new_key = "";
				CheckKey(key, ref new_key);
				key = new_key;

				//Generate Hid
				string hid = "";
				GenerateHID(ref hid);
				Log("HID = " + hid);
				
				//Checking for correct characters in crypted text
				string rsa_cypher = Encoding.ASCII.GetString(enc_data);
				rsa_cypher = rsa_cypher.TrimEnd(new char[] { '\0' });
				rsa_cypher = rsa_cypher.Trim();
				CheckKey(rsa_cypher, ref new_key);
                rsa_cypher = new_key;

				//Calculating decrypted values
				string decr = "";
				decr = key + hid;
				MD5 md5 = MD5.Create();
				byte[] byte_decr_local = md5.ComputeHash(Encoding.ASCII.GetBytes(decr));
				BigInteger big_decr_local = new BigInteger(byte_decr_local);
				string decr_local = big_decr_local.ToHexString();
				BigInteger module = new BigInteger(Activation.module, 10);
				BigInteger pub_key = new BigInteger(Activation.pub_key, 10);
				char[] ret_cypher = new char[0];
				xNumber x_number = new xNumber();
				x_number.ConvertTo(rsa_cypher.ToCharArray(), 62, 10, ref ret_cypher, 0);
                string rsa_cypher_bstr = x_number.CharToString(ret_cypher);
				BigInteger big_decr_server = new BigInteger(rsa_cypher_bstr, 10);
				big_decr_local = big_decr_server.modPow(pub_key, module);
				string decr_server = big_decr_local.ToHexString();
				decr_server = decr_server.TrimStart(new char[] { '0' });
				decr_local = decr_local.TrimStart(new char[] { '0' });
				
				if (decr_server != decr_local)
				{
					Log("[ERROR]: Crypted string is not compatible");
					return ErrorCodes.ERR_RSA;
				}

				return ErrorCodes.ERR_OK;
			} catch (ActException e)
			{
				Log("[ERROR]: CheckActivation: ActException was caught");
				return e.GetErrorCode();
			} catch (Exception)
			{
				Log("[ERROR]: CheckActivation: System.Exception was caught");
				return ErrorCodes.ERR_UNKNOWN_ERROR;
			}
		}

		/// <summary>
		/// Wait timeout in milliseconds.
		/// </summary>
		protected const int WAIT_TIMEOUT = (20 * 1000);
		/// <summary>
		/// Activation server address.
		/// </summary>
		protected const string address = "www.vendor.example";
		/// <summary>
		/// HTTP port.
		/// </summary>
		protected const int port = 80;
		/// <summary>
		/// Dispacher's request mask: type (activate/deactivate), key, hid.
		/// </summary>
		protected const string mask = "GET /cgi-bin/disp/dispatcher.php?v=1&a={0};{1};{2} HTTP/1.1\r\nHost: www.vendor.example\r\n\n";
		protected const string rsa_error_text = "Activation failed due to internal problems: returned activation string is incorrect.";
		protected const string internal_error_text = "Could not connect to the activation server. Check your internet connection and try again or switch to a different activation method.";
        private const string module = "683710061796561017376621154464674554311060067547855695881376302837884918923005980007762166721939811597479204126018165714006955910094773990879451152598700401830066412451733631464005846498486978002499487559179045514585923745070183318232807634199182201879508418103282412167265190968957134324412430232186338769";
        private const string pub_key = "1789526947";

		/// <summary>
		/// Server the activation is sent to: the address and port above, unless SetServer names another.
		/// </summary>
		private string m_address = address;
		private int m_port = port;

		/// <summary>
		/// Points the activation at another server ("host" or "host:port"); an empty value keeps the default.
		/// </summary>
		public void SetServer(string server)
		{
			if (string.IsNullOrEmpty(server))
				return;
			string[] parts = server.Trim().Split(':');
			m_address = parts[0];
			m_port = parts.Length > 1 ? int.Parse(parts[1]) : port;
		}

		//Private member which represent internals of the class
		private Socket m_socket;
		private TcpClient m_tcp_client;
		private _LogCallback log;
		
		[DllImport("kernel32.dll", EntryPoint = "GetSystemInfo")]
		private static extern void GetSystemInfo(ref SystemInfo sysinfo);
		
		/// <summary>
		/// Connects to the activation server.
		/// </summary>
		/// <returns>Return code.</returns>
		protected ErrorCodes ConnectToServer()
		{
			try
			{
				m_tcp_client = new TcpClient(m_address, m_port);
				m_socket = m_tcp_client.Client;
				m_socket.ReceiveTimeout = WAIT_TIMEOUT;
				m_socket.SendTimeout = 10 * 1000;
				Log("[INFO]: Connection to server established");
				return ErrorCodes.ERR_OK;
			} catch (Exception)
			{
				Log("[ERROR]: Error while connecting to server");
				throw new ActException(ErrorCodes.ERR_CONNECT);
			}
		}

		/// <summary>
		/// Function checks key for unexpected characters.
		/// </summary>
		/// <param name="original_key">Original key.</param>
		/// <param name="checked_key">Checked key.</param>
		/// <returns>Return code.</returns>
		protected ErrorCodes CheckKey(string original_key, ref string checked_key)
		{
			try
			{
				checked_key = "";
				string allowed_chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
				int allow_chars_len = allowed_chars.Length;
				int checking_key_len = original_key.Length;
				for (int str_pos = 0; str_pos < checking_key_len; str_pos++)
				{
					for (int g = 0; g < allow_chars_len; g++)
					{
						if (original_key[str_pos] == allowed_chars[g])
						{
							checked_key += original_key[str_pos];
							break;
						}
					}
				}
				return ErrorCodes.ERR_OK;
			} catch (Exception)
			{
				Log("[ERROR]: Error while checking key");
				throw new ActException(ErrorCodes.ERR_UNKNOWN_ERROR);
			}
		}

		/// <summary>
		/// Generates HID from system information.
		/// </summary>
		/// <param name="hid">Generated HID.</param>
		public void GenerateHID(ref string hid)
		{
			try
			{
				SystemInfo sysinfo;
				sysinfo = new SystemInfo();
				GetSystemInfo(ref sysinfo);

				hid = sysinfo.oem.ToString("X") +
				sysinfo.dwPageSize.ToString("X") +
				sysinfo.lpMinimumApplicationAddress.ToString("X") +
				sysinfo.lpMaximumApplicationAddress.ToString("X") +
				sysinfo.dwActiveProcessorMask.ToString("X") +
				sysinfo.dwNumberOfProcessors.ToString("X") +
				sysinfo.dwProcessorType.ToString("X") +
				sysinfo.dwAllocationGranularity.ToString("X") +
				sysinfo.wProcessorLevel.ToString("X") +
				sysinfo.wProcessorRevision.ToString("X");

				char[] ret = new char[0];
				xNumber xnr = new xNumber();
				xnr.ConvertTo(hid.ToCharArray(), 16, 62, ref ret, 0);
                hid = xnr.CharToString(ret);
			} catch (Exception)
			{
				Log("[ERROR]: Error while generating HID");
				throw new ActException(ErrorCodes.ERR_UNKNOWN_ERROR);
			}
		}

		/// <summary>
		/// Constructs HTTP request for activation (deactiovation).
		/// </summary>
		/// <param name="act_state">Activation/deactivation.</param>
		/// <param name="key">Key.</param>
		/// <param name="hid">HID.</param>
		/// <param name="request">Constructed request.</param>
		/// <returns>Return cod.</returns>
		protected ErrorCodes ConstructRequest(Boolean act_state, string key, string hid, ref string request)
		{
			try
			{
				int action = 0;
				if (act_state == true) action = 1;
				request = string.Format(mask,
							action.ToString("d"),
							key.ToString(),
							hid.ToString());
				return ErrorCodes.ERR_OK;
			} catch (Exception)
			{
				Log("[ERROR]: Error while constructing request");
				throw new ActException(ErrorCodes.ERR_BUFFER);
			}
		}

		/// <summary>
		/// Parses server responce.
		/// </summary>
		/// <param name="respond">Server's respond.</param>
		/// <param name="rsa_cypher">Code extracted from the respond body.</param>
		/// <returns>Return code.</returns>
		protected ErrorCodes ParseRespond(string respond, ref string rsa_cypher)
		{
			try
			{
				Log("Parsing server respond..." + Environment.NewLine + respond);
				rsa_cypher = "";

				string pattern = "HTTP/1.1 200 OK";
				int pattern_pos = respond.IndexOf(pattern);

				//Check for HTTP OK
				if (pattern_pos != 0)
				{
					Log("[ERROR]HTTP bad state");
					return ErrorCodes.ERR_BAD_RESPOND;
				}


				//Get rsa_cypher
				pattern = "\r\n\r\n\n";
				pattern_pos = respond.IndexOf(pattern);
				if (pattern_pos == -1)
				{
					Log("[ERROR]Couldn't find rsa_cypher in respond");
					return ErrorCodes.ERR_BAD_RESPOND;
				}
				pattern_pos += 5;
				rsa_cypher = respond.Substring(pattern_pos);
				Log("[OK]Received code: " + rsa_cypher);
				return ErrorCodes.ERR_OK;
			} catch (Exception)
			{
				Log("[ERROR]: Error while parsing server respond");
				throw new ActException(ErrorCodes.ERR_BAD_RESPOND);
			}
		}

		/// <summary>
		/// Puts string text to the buffer.
		/// </summary>
		/// <param name="out_buffer">Buffer to be filled in.</param>
		/// <param name="out_buffer_size">Size of output buffer in bytes.</param>
		/// <param name="text">Text.</param>
		protected void SetActivationText(ref byte[] out_buffer, ref int out_buffer_size, string text)
		{
			try
			{
				out_buffer = new byte[text.Length + 1];
				out_buffer = Encoding.ASCII.GetBytes(text);
				out_buffer_size = text.Length;
			} catch (Exception)
			{
				Log("[ERROR]: Error while saving activation text");
				out_buffer = null;
				out_buffer_size = 0;
				throw new ActException(ErrorCodes.ERR_BUFFER);
			}
		}

		protected string AddSpaces(string str)
		{
			try
			{
				string ret_str = "";
				for (int g = 0; g < str.Length; g++)
				{
					if (((g % 40) == 0) && (g != 0))
					{
						ret_str += " ";
					}
					ret_str += str[g];
				}

				return ret_str;
			} catch(Exception)
			{
				Log("[ERROR]: Error while formating crypted string");
				return "";
			}
		}
	};
}
