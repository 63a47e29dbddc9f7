using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.BusinessObjects;
using DbDiff.WinClient.Forms;
using DbDiff.WinClient.Forms.DbItems;
using DbDiff.WinClient.Forms.Status;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// The main window with two databases loaded through the stand-in and compared.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void EveryNodeShowsItsViewWithTheRows()
        {
            StandIn.CreateDatabase("main_left",
                "CREATE TABLE customer (id int PRIMARY KEY, name varchar(50) NOT NULL);" +
                "CREATE TABLE orders (id int PRIMARY KEY, customer_id int REFERENCES customer (id));" +
                "CREATE VIEW customer_names AS SELECT name FROM customer;");
            StandIn.CreateDatabase("main_right",
                "CREATE TABLE customer (id int PRIMARY KEY, name varchar(80) NOT NULL);" +
                "CREATE VIEW customer_names AS SELECT name FROM customer;");
            WinClientRulesTests.NewConfig();

            // Rows each list shows: left has two tables, right one; the compare lists both tables
            // (customer differs, orders is only on the left) but not the view, which is the same on
            // both sides: by default only differences are listed.
            var expected = new Dictionary<string, int>
            {
                { "Left/Tables", 2 }, { "Left/Views", 1 }, { "Left/Procedures", 0 },
                { "Right/Tables", 1 }, { "Right/Views", 1 }, { "Right/Procedures", 0 },
                { "Compare/Tables", 2 }, { "Compare/Views", 0 }, { "Compare/Procedures", 0 }
            };
            var errors = new List<string>();
            using (var frmMain = new FrmMain())
            using (CloseErrors(errors))
            {
                frmMain.Show();
                Load(frmMain, SelectedDatabase.Left, "main_left");
                Load(frmMain, SelectedDatabase.Right, "main_right");
                using (var frmStatus = new frmCompareStatus())
                {
                    // The compare runs on a worker thread, but its log is written on the dialog's
                    // thread only; the dialog then closes.
                    var threads = new System.Collections.Concurrent.ConcurrentBag<int>();
                    frmStatus.Controls.Find("txtCompareInfo", true).Single().TextChanged += (sender, e) =>
                        threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                    frmStatus.Show(frmMain);
                    frmMain.Compare(frmStatus);
                    Application.DoEvents();
                    Assert.NotEmpty(threads);
                    Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
                    frmStatus.Close();
                }
                frmMain.ShowTree();

                var tree = frmMain.Controls.OfType<TreeView>().Single();
                var nodes = Descendants(tree.Nodes).ToList();
                Assert.Equal(new[] { "Left: " + StandIn.Server + ".main_left", "Right: " + StandIn.Server + ".main_right", "Compare" },
                    tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                foreach (var node in nodes)
                {
                    tree.SelectedNode = node;
                    Assert.True(errors.Count == 0, node.FullPath + ": " + string.Join("\n", errors));
                    var view = ((TagInfo2)node.Tag).View;
                    Assert.True(view.Parent != null && view.Parent.Parent == frmMain, node.FullPath);
                    string key = node.Parent == null ? node.Text : node.Parent.Text.Split(':')[0] + "/" + node.Text;
                    var list = Descendants(view).OfType<UcDbDiffList>().FirstOrDefault(l => l.Parent.Name == "panelList");
                    if (list == null)
                    {
                        // Property views: the database and server of each side.
                        var properties = Descendants(view).OfType<UcItemProperties>().Select(p => p.Properties)
                            .Concat(Descendants(view).OfType<UcItemDiffProperties>().SelectMany(p => new[] { p.Properties1, p.Properties2 })).ToList();
                        Assert.NotEmpty(properties);
                        Assert.All(properties, p => Assert.True(p.Count > 0, node.FullPath));
                        continue;
                    }
                    var rows = (DataView)Descendants(list).OfType<DataGrid>().Single().DataSource;
                    if (expected.ContainsKey(key))
                    {
                        Assert.True(expected[key] == rows.Count, key + ": " + rows.Count);
                        expected.Remove(key);
                    }
                    // A list with rows shows the first row's details.
                    Assert.True(rows.Count == 0 || Descendants(view).OfType<UcItemInfoBase>().Any(), key);
                }
                Assert.Empty(expected.Keys);
                frmMain.Close();
            }
        }

        /// <summary>
        /// Connects a side and loads it as the load dialog does once it is shown.
        /// </summary>
        private static void Load(FrmMain frmMain, SelectedDatabase side, string name)
        {
            frmMain.SetDatabase(side, new DatabaseInfo(StandIn.RegisteredServer(), name));
            var database = side == SelectedDatabase.Left ? frmMain.Databases.DatabaseLeft : frmMain.Databases.DatabaseRight;
            using (var frmStatus = new FrmItemLoadStatus())
            {
                frmStatus.Init(name, frmMain, true, database.DatabaseObjects.DatabaseInfo, database.DatabaseObjects, database, false, side);
                frmStatus.StartAsync();
            }
            frmMain.ShowTree();
        }

        /// <summary>
        /// An error of a command shows in a modal FrmError: the timer notes it in errors and closes it.
        /// </summary>
        internal static Timer CloseErrors(List<string> errors)
        {
            var closeErrors = new Timer { Interval = 200 };
            closeErrors.Tick += (sender, e) =>
            {
                foreach (var frmError in Application.OpenForms.OfType<FrmError>().ToList())
                {
                    errors.Add(string.Join(" ", Descendants(frmError).OfType<TextBox>().Select(t => t.Text)));
                    frmError.Close();
                }
            };
            closeErrors.Start();
            return closeErrors;
        }

        private static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Descendants(n.Nodes)));
        }

        internal static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
