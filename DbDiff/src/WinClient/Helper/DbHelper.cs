/*
 * Connects to master and returns, sorted by name, the databases on a SQL Server instance that the
 * given login can open.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;

using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.WinClient.Helper
{
	public sealed class DbHelper
	{
		private DbHelper()
		{
		}

		public static StringCollection GetDatabaseList(RegisteredServer server)
		{
			// Passes the registered server's name, authentication type and credentials to the
			// string overload.
			return GetDatabaseList(server.Name, server.AuthType, server.User, server.Password);
		}

		public static StringCollection GetDatabaseList(string server, AuthType authType, string user, string password)
		{
			string connectionString = DatabaseConnectString.GetConnectString(server, "master", user, password, authType);
			StringCollection result = new StringCollection();
			// IsNull turns a NULL HAS_DBACCESS result into 0, so only databases reporting 1 are
			// listed.
			string sql = @"select name from master.dbo.sysdatabases WHERE IsNull(HAS_DBACCESS (name),0)=1 order by name";

			try
			{
				using(SqlConnection connection = new SqlConnection(connectionString))
				{
					SqlCommand command = new SqlCommand(sql, connection);
					connection.Open();
					using (SqlDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							result.Add(reader.GetString(0));
						}

						reader.Close();
					}
					connection.Close();		
				}
			}
			catch(Exception ex)
			{
				// Any failure, from connecting to reading, is wrapped in one exception type with
				// the original kept as the inner exception.
				throw new DbDiffClientException("ERROR: Load database list", ex);
			}
			return result;
		}
	}
}
