using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
using DbDiff.WinClient.Forms.DbItems;
using DbDiff.WinClient.Forms.Status;
using DbDiff.WinClient.Helper;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// Rules of the program's own parts that its jobs rest on.
    /// </summary>
    public class WinClientRulesTests
    {
        /// <summary>
        /// The load dialog loads a database through the stand-in: every step it lists is marked by
        /// the load events, the steps are exactly the object types the library raises, and the
        /// database is left loaded, as compare requires.
        /// </summary>
        [Fact]
        public void LoadDialogMarksEveryStepAndLeavesTheDatabaseLoaded()
        {
            StandIn.CreateDatabase("winclient_steps", "CREATE TABLE item (id int PRIMARY KEY, name varchar(20));");
            var config = new Config { ConfigFile = Path.GetTempFileName(), RegisteredServers = new RegisteredServerList(), CompareOptions = new SqlCompareOptions() };
            config.SetDefaults();
            ConfigInstance.SetConfig(config);
            var raised = new ConcurrentBag<string>();
            using (var frmMain = new FrmMain())
            using (var frmStatus = new FrmItemLoadStatus())
            {
                frmMain.SetDatabase(SelectedDatabase.Left, new DatabaseInfo(StandIn.RegisteredServer(), "winclient_steps"));
                var database = frmMain.Databases.DatabaseLeft;
                database.DatabaseObjects.OnItemLoadStart += (sender, e) => raised.Add(e.ObjectType);
                frmStatus.Init("steps", frmMain, true, database.DatabaseObjects.DatabaseInfo, database.DatabaseObjects, database, false, SelectedDatabase.Left);
                // Showing it builds a row per step and starts the load.
                frmStatus.Show();
                Application.DoEvents();

                Assert.True(database.IsLoaded);
                Assert.Equal(ThreadHelper.GetEventInfos(true).Select(i => i.Id).OrderBy(id => id), raised.Distinct().OrderBy(id => id));
                var pictures = frmStatus.Controls.Find("panelMain", true).Single().Controls.OfType<PictureBox>().ToList();
                Assert.Equal(ThreadHelper.GetEventInfos(false).Count, pictures.Count);
                Assert.All(pictures, p => Assert.True(p.Image != null, p.Name));
            }
        }
    

        /// <summary>
        /// A diff list shows only the objects that differ or are missing (isDifferent false) with
        /// "show only different" on, and every object with it off.
        /// </summary>
        [Fact]
        public void ShowOnlyDifferentFiltersTheDiffList()
        {
            var config = new Config { RegisteredServers = new RegisteredServerList(), CompareOptions = new SqlCompareOptions() };
            ConfigInstance.SetConfig(config);
            var diff = new DataSetDiff();
            diff.dbDiff.Rows.Add("dbo", "changed", "Table", null, true, true, CompareMsg.MsgDifferent, false, false, 1);
            diff.dbDiff.Rows.Add("dbo", "same", "Table", null, true, true, CompareMsg.MsgSame, true, false, 2);
            diff.dbDiff.Rows.Add("dbo", "proc", "Procedure", null, true, false, CompareMsg.MsgDb2Missing, false, false, 3);
            using (var list = new UcDbDiffList("Tables", null, 0))
            {
                var grid = (DataGrid)list.Controls.Find("dgDbDiffList", true).Single();
                foreach (var onlyDifferent in new[] { true, false })
                {
                    config.CompareOptions.CompareOptionsList.Single(o => o.Name == "IsShowOnlyDifferent").Value = onlyDifferent.ToString();
                    list.SetData(diff.dbDiff, "ObjectType = 'Table'", DatabaseObjectTypes.Table);
                    Assert.Equal(onlyDifferent ? new[] { "changed" } : new[] { "changed", "same" },
                        ((DataView)grid.DataSource).Cast<DataRowView>().Select(r => r["Name"]).OrderBy(n => n));
                }
            }
        }
    }
}
