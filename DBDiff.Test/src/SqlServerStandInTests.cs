using System.Data.SqlClient;
using System.Linq;
using DbDiff.WinClient.Helper;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// The program's list of databases and its login, through the SQL Server stand-in.
    /// </summary>
    public class SqlServerStandInTests
    {
        /// <summary>DbHelper's query on master.dbo.sysdatabases lists a PostgreSQL database.</summary>
        [Fact]
        public void GetDatabaseList_ListsPostgresDatabases()
        {
            StandIn.CreateDatabase("standin_list", "create table t(i int);");

            var names = DbHelper.GetDatabaseList(StandIn.RegisteredServer()).Cast<string>().ToList();

            Assert.Contains("standin_list", names);
        }

        /// <summary>A wrong password is refused as SQL Server's login failure 18456.</summary>
        [Fact]
        public void GetDatabaseList_WrongPassword_GivesLoginError()
        {
            var error = Assert.Throws<DbDiffClientException>(() => DbHelper.GetDatabaseList(StandIn.RegisteredServer("wrong")));

            Assert.Equal(18456, Assert.IsType<SqlException>(error.InnerException).Number);
        }
    }
}
