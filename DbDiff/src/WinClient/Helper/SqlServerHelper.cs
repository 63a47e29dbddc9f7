using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace DbDiff.WinClient.Helper
{
    public static class SqlServerHelper
    {
        /// <summary>
        /// The SQL Server instances that answer on the network, as "server" or "server\instance".
        /// Where the runtime cannot enumerate them (Mono), the list is empty and the user types the
        /// name.
        /// </summary>
        /// <param name="localOnly">true lists only the instances on this machine</param>
        public static IEnumerable<string> GetServers(bool localOnly)
        {
            var servers = new List<string>();
            DataTable sources;
            try
            {
                sources = SqlDataSourceEnumerator.Instance.GetDataSources();
            }
            catch (NotImplementedException)
            {
                return servers;
            }
            foreach (DataRow row in sources.Rows)
            {
                string server = row["ServerName"].ToString();
                if (localOnly && !string.Equals(server, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string instance = row["InstanceName"].ToString();
                servers.Add(instance.Length == 0 ? server : server + "\\" + instance);
            }
            return servers;
        }
    }
}
