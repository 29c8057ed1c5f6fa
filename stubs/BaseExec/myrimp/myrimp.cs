/*
 * Stand-in for myr_exec's MySQL importer myrimp.dll, loaded by the BaseExec stand-in (stubs/BaseExec/idllwrap). Not the
 * product's code: it hands the server work to the MySqlConnector client, shipped beside it under the name the
 * tool looks for (libmysql.dll), and splits recovered scripts into statements.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using MySqlConnector;

namespace belrara.myrimp
{
	public class MySqlImporter : IScriptImporter
	{
		// Typed as DbConnection so that loading this class does not yet need the client library.
		DbConnection connection;

		static MySqlImporter()
		{
			// The MySQL client library ships as libmysql.dll beside the importer.
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs args)
			{
				if (new AssemblyName(args.Name).Name != "MySqlConnector")
					return null;
				string lib = Path.Combine(Path.GetDirectoryName(typeof(MySqlImporter).Assembly.Location), "libmysql.dll");
				return File.Exists(lib) ? Assembly.LoadFrom(lib) : null;
			};
		}

		public string Open(string connectString)
		{
			try
			{
				Close();
				connection = Connect(connectString);
				return null;
			}
			catch (Exception ex)
			{
				connection = null;
				return ex.Message;
			}
		}

		static DbConnection Connect(string connectString)
		{
			DbConnection c = new MySqlConnection(connectString);
			c.Open();
			return c;
		}

		DbCommand Command(string text)
		{
			DbCommand cmd = connection.CreateCommand();
			cmd.CommandText = text;
			return cmd;
		}

		public void Close()
		{
			if (connection != null)
				connection.Dispose();
			connection = null;
		}

		public string GetDatabases(List<string> names)
		{
			return Run(delegate
			{
				using (DbCommand cmd = Command("SHOW DATABASES"))
				using (DbDataReader r = cmd.ExecuteReader())
					while (r.Read())
						names.Add(r.GetString(0));
			});
		}

		public string CreateDatabase(string name)
		{
			return Run(delegate
			{
				using (DbCommand cmd = Command("CREATE DATABASE " + QuoteName(name)))
					cmd.ExecuteNonQuery();
			});
		}

		public string SetDatabase(string name)
		{
			return Run(delegate { connection.ChangeDatabase(name); });
		}

		public string Execute(string statement)
		{
			return Run(delegate
			{
				using (DbCommand cmd = Command(statement))
					cmd.ExecuteNonQuery();
			});
		}

		string Run(Action work)
		{
			if (connection == null)
				return "Not connected to the server.";
			try
			{
				work();
				return null;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		// A database name is an identifier, not a value: it is quoted, not passed as a parameter.
		static string QuoteName(string name)
		{
			return "`" + name.Replace("`", "``") + "`";
		}

		/// <summary>Splits on ';' outside quotes and comments; drops comments and empty statements.</summary>
		public List<string> SplitStatements(string script)
		{
			List<string> list = new List<string>();
			StringBuilder cur = new StringBuilder();
			int n = script.Length;
			for (int i = 0; i < n; i++)
			{
				char c = script[i];
				char next = i + 1 < n ? script[i + 1] : '\0';
				if (c == '\'' || c == '"' || c == '`')
				{
					cur.Append(c);
					for (i++; i < n; i++)
					{
						cur.Append(script[i]);
						if (script[i] == '\\' && c != '`' && i + 1 < n)
							cur.Append(script[++i]);
						else if (script[i] == c)
							break;
					}
				}
				else if ((c == '-' && next == '-' && (i + 2 >= n || char.IsWhiteSpace(script[i + 2]))) || c == '#')
				{
					while (i < n && script[i] != '\n')
						i++;
					cur.Append('\n');
				}
				else if (c == '/' && next == '*')
				{
					int end = script.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = end < 0 ? n : end + 1;
					cur.Append(' ');
				}
				else if (c == ';')
				{
					Add(list, cur);
				}
				else
					cur.Append(c);
			}
			Add(list, cur);
			return list;
		}

		static void Add(List<string> list, StringBuilder cur)
		{
			string s = cur.ToString().Trim();
			if (s.Length > 0)
				list.Add(s);
			cur.Length = 0;
		}
	}
}
