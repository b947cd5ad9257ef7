// Stand-in for SQL Server, which can't be had here: a small server on 127.0.0.1 that speaks the
// part of TDS that Mono's SqlClient uses (prelogin, SQL login, batches, RPC calls) and answers from
// a PostgreSQL database through Npgsql. Usage: mono SqlServer.exe <port> <postgresPort>
// (start.sh starts it; SQLSERVER_USER, SQLSERVER_PASSWORD, SQLSERVER_DATABASE: a login to warm up with).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn {
	static class Program {
		static void Main(string[] args) {
			if (args.Length < 2) {
				Console.Error.WriteLine("usage: SqlServer.exe <port> <postgresPort>");
				Environment.Exit(2);
			}
			int port = int.Parse(args[0]);
			int postgresPort = int.Parse(args[1]);
			// Npgsql's first login in a process takes most of a second; one made here with the login
			// start.sh set up keeps a client's first login inside its connect timeout (2 s in Migrate).
			string user = Environment.GetEnvironmentVariable("SQLSERVER_USER");
			if (!string.IsNullOrEmpty(user)) {
				try {
					TdsSession.OpenPostgres(postgresPort, user, Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD") ?? string.Empty,
						Environment.GetEnvironmentVariable("SQLSERVER_DATABASE") ?? string.Empty).Dispose();
				} catch (Exception ex) {
					Console.Error.WriteLine("PostgreSQL login as " + user + " failed: " + ex.Message);
				}
			}
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1," + port + ", answering from PostgreSQL on port " + postgresPort);
			while (true) {
				TcpClient client = listener.AcceptTcpClient();
				var session = new TdsSession(client, postgresPort);
				new Thread(session.Run) { IsBackground = true }.Start();
			}
		}
	}
}
