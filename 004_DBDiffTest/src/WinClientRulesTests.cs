using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms;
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
    }
}
