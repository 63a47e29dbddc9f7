// A stand-in for SQL Server: it speaks TDS to System.Data.SqlClient on 127.0.0.1 and hands each statement on to a
// local PostgreSQL (Initial Catalog = PostgreSQL database, SQL login = PostgreSQL role).
// Usage: SqlServerStandIn PORT [--pg-port 5432]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = -1;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--pg-port" && i + 1 < args.Length)
                {
                    Session.PostgresPort = int.Parse(args[++i]);
                }
                else
                {
                    port = int.Parse(args[i]);
                }
            }
            if (port < 0)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn PORT [--pg-port PORT]");
                return 2;
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + ", PostgreSQL on port " + Session.PostgresPort);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
