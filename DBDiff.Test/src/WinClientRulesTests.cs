using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
using ScintillaNet;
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
        /// database is left loaded, as compare requires. The load runs on a worker thread, but the
        /// step pictures are changed on the dialog's own thread only.
        /// </summary>
        [Fact]
        public void LoadDialogMarksEveryStepAndLeavesTheDatabaseLoaded()
        {
            StandIn.CreateDatabase("winclient_steps", "CREATE TABLE item (id int PRIMARY KEY, name varchar(20));");
            NewConfig();
            var raised = new ConcurrentBag<string>();
            using (var frmMain = new FrmMain())
            using (var frmStatus = new FrmItemLoadStatus())
            {
                frmMain.SetDatabase(SelectedDatabase.Left, new DatabaseInfo(StandIn.RegisteredServer(), "winclient_steps"));
                var database = frmMain.Databases.DatabaseLeft;
                database.DatabaseObjects.OnItemLoadStart += (sender, e) => raised.Add(e.ObjectType);
                frmStatus.Init("steps", frmMain, true, database.DatabaseObjects.DatabaseInfo, database.DatabaseObjects, database, false, SelectedDatabase.Left);
                var threads = new ConcurrentBag<int>();
                frmStatus.Controls.Find("panelMain", true).Single().ControlAdded += (sender, e) =>
                    e.Control.Invalidated += (s, args) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                // Showing it builds a row per step and starts the load.
                frmStatus.Show();
                Application.DoEvents();
                Assert.NotEmpty(threads);
                Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));

                Assert.True(database.IsLoaded);
                Assert.Equal(ThreadHelper.GetEventInfos(true).Select(i => i.Id).OrderBy(id => id), raised.Distinct().OrderBy(id => id));
                var pictures = frmStatus.Controls.Find("panelMain", true).Single().Controls.OfType<PictureBox>().ToList();
                Assert.Equal(ThreadHelper.GetEventInfos(false).Count, pictures.Count);
                Assert.All(pictures, p => Assert.True(p.Image != null, p.Name));
            }
        }

        /// <summary>
        /// Loading a side again, in a new dialog, loads it as the first load does: the handlers of
        /// the earlier, closed dialog and its worker no longer run.
        /// </summary>
        [Fact]
        public void LoadDialogLoadsTheSameSideAgainInANewDialog()
        {
            StandIn.CreateDatabase("winclient_again", "CREATE TABLE item (id int PRIMARY KEY);");
            NewConfig();
            var errors = new List<string>();
            using (var frmMain = new FrmMain())
            using (MainWindowTests.CloseErrors(errors))
            {
                frmMain.SetDatabase(SelectedDatabase.Left, new DatabaseInfo(StandIn.RegisteredServer(), "winclient_again"));
                var database = frmMain.Databases.DatabaseLeft;
                foreach (var load in new[] { "first", "again" })
                {
                    using (var frmStatus = new FrmItemLoadStatus())
                    {
                        frmStatus.Init(load, frmMain, true, database.DatabaseObjects.DatabaseInfo, database.DatabaseObjects, database, false, SelectedDatabase.Left);
                        frmStatus.Show();
                        Application.DoEvents();
                        Assert.Empty(errors);
                        var pictures = frmStatus.Controls.Find("panelMain", true).Single().Controls.OfType<PictureBox>().ToList();
                        Assert.All(pictures, p => Assert.True(p.Image != null, load + " " + p.Name));
                    }
                }
                Assert.Single(database.DatabaseObjects.DatabaseInfo.DatabaseDataSets._Table.Rows);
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

        #region Dialogs and views

        /// <summary>
        /// A registered server lands in the settings once: the same server, authentication and
        /// user again adds nothing, and with Windows authentication the typed password plays no part.
        /// </summary>
        [Fact]
        public void RegisterServerAddsEachServerOnce()
        {
            var config = NewConfig();
            foreach (var (authentication, password) in new[] { ("RBsql_auth", "a"), ("RBsql_auth", "a"), ("RBwindows_auth", "a"), ("RBwindows_auth", "b") })
            {
                using (var form = new FrmRegisterServer())
                {
                    form.Show();
                    Find<ComboBox>(form, "CBserver").Text = StandIn.Server;
                    Find<TextBox>(form, "TBuser_name").Text = StandIn.User;
                    Find<TextBox>(form, "TBpassword").Text = password;
                    Find<RadioButton>(form, authentication).Checked = true;
                    Find<Button>(form, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            Assert.Equal(new[] { AuthType.Sql, AuthType.Win }, config.RegisteredServers.Select(s => s.AuthType).ToArray());
        }

        /// <summary>
        /// A changed compare option reaches the settings on OK and asks for a recompare; Reset,
        /// once confirmed, brings the options and the object visibility back to their defaults on
        /// OK, while Cancel after Reset leaves the settings as they were.
        /// </summary>
        [Fact]
        public void OptionsOkStoresAChangedOptionAndResetRestoresIt()
        {
            var config = NewConfig();
            using (var form = new FrmOptionsX())
            {
                form.Show();
                Find<CheckBox>(form, "chkIsCaseSensitive").Checked = true;
                Find<CheckBox>(form, "chkVisibleTables").Checked = false;
                Find<Button>(form, "btnOk").PerformClick();

                Assert.Equal("true", config.CompareOptions.GetCompareOptionValue("IsCaseSensitive"));
                Assert.False(config.IsTablesVisible);
                Assert.True(form.Recompare);
            }
            foreach (var button in new[] { "btnCancel", "btnOk" })
            {
                using (var form = new FrmOptionsX())
                using (var confirm = new Timer { Interval = 200 })
                {
                    form.Show();
                    // Reset asks "Are you sure?" in a message box: answer yes.
                    confirm.Tick += (sender, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                            box.DialogResult = DialogResult.Yes;
                    };
                    confirm.Start();
                    Find<Button>(form, "btnReset").PerformClick();
                    Assert.False(Find<CheckBox>(form, "chkIsCaseSensitive").Checked);
                    Assert.True(Find<CheckBox>(form, "chkVisibleTables").Checked);
                    Find<Button>(form, button).PerformClick();

                    bool ok = button == "btnOk";
                    Assert.Equal(ok ? "false" : "true", config.CompareOptions.GetCompareOptionValue("IsCaseSensitive"));
                    Assert.Equal(ok, config.IsTablesVisible);
                }
            }
        }

        /// <summary>
        /// The error dialog shows the message, and the message and stack of the inner exception.
        /// </summary>
        [Fact]
        public void ErrorDialogShowsTheInnerException()
        {
            Exception error = null;
            try
            {
                try
                {
                    throw new InvalidOperationException("inner cause");
                }
                catch (Exception inner)
                {
                    throw new DbDiffClientException("ERROR: register server", inner);
                }
            }
            catch (Exception exception)
            {
                error = exception;
            }
            using (var form = new FrmError(error))
            {
                form.Show();
                Assert.Equal("ERROR: register server", Find<TextBox>(form, "txtMessage").Text);
                string description = Find<TextBox>(form, "txtDescription").Text;
                Assert.Contains("Message: inner cause", description);
                Assert.Contains("Stacktrace: " + error.InnerException.StackTrace, description);
            }
        }

        /// <summary>
        /// Select All then Copy in the code viewer's context menu puts the whole text on the clipboard.
        /// </summary>
        [Fact]
        public void CodeViewerCopiesTheWholeText()
        {
            const string text = "CREATE VIEW v AS SELECT 1 AS one";
            using (var form = new Form())
            using (var viewer = new UcCodeColorize())
            {
                form.Controls.Add(viewer);
                form.Show();
                viewer.SetText(text);
                Clipboard.Clear();
                var menu = MainWindowTests.Descendants(viewer).OfType<Scintilla>().Single().ContextMenu.MenuItems.Cast<MenuItem>().ToList();
                menu.Single(m => m.Text == "Select &All").PerformClick();
                menu.Single(m => m.Text == "Cop&y").PerformClick();

                Assert.Equal(text, Clipboard.GetText());
            }
        }

        /// <summary>
        /// The Window... button of a compared object's code view opens that object in its own window.
        /// </summary>
        [Fact]
        public void WindowButtonOpensTheObjectInItsOwnWindow()
        {
            StandIn.CreateDatabase("winclient_item", "CREATE VIEW item_names AS SELECT 'a'::text AS name;");
            NewConfig();
            var databases = new Databases();
            databases.DatabaseLeft.Connect(StandIn.RegisteredServer(), "winclient_item");
            databases.DatabaseRight.Connect(StandIn.RegisteredServer(), "winclient_item");
            databases.GetDatabaseObjects(new SqlCompareOptions());
            databases.CompareDataBases();
            var row = databases.Diff.dbDiff.Select("Name = 'item_names'").Single();
            var shown = new List<string>();
            using (var form = new Form())
            using (var info = new UcExecDiffInfo(row, databases, true, DatabaseObjectTypes.View))
            using (var close = new Timer { Interval = 200 })
            {
                close.Tick += (sender, e) =>
                {
                    foreach (var window in Application.OpenForms.OfType<frmItemInfoForm>().ToList())
                    {
                        var controls = MainWindowTests.Descendants(window).ToList();
                        shown.AddRange(controls.OfType<UcExecDiffInfo>().Select(c => c.Name));
                        shown.AddRange(controls.OfType<RichTextBox>().Select(t => t.Text));
                        window.Close();
                    }
                };
                form.Controls.Add(info);
                form.Show();
                close.Start();
                Find<Button>(info, "btnOpenWindow").PerformClick();
            }
            Assert.Equal(3, shown.Count);
            Assert.Equal("UcExecDiffInfo", shown[0]);
            Assert.All(shown.Skip(1), text => Assert.Matches(@"(?i)CREATE\s+VIEW\s+\S*item_names", text));
        }

        /// <summary>
        /// A search on the shared icon helper reads only the named file's entries: the entries of
        /// a file searched before are gone, so their offsets never reach the new file's stream.
        /// </summary>
        [Fact]
        public void IconSearchReadsOnlyTheNamedFile()
        {
            IconHelper.Instance.SearchIcon("help", IconHelper.IconDisplayType.Smallest);
            var icon = IconHelper.Instance.SearchIcon("ok", IconHelper.IconDisplayType.Smallest);

            Assert.Single(IconHelper.Instance.Icons);
            Assert.Equal(16, icon.Width);
        }

        /// <summary>
        /// A properties view made with a title shows that title above its values, the first value
        /// at the top of its panel.
        /// </summary>
        [Fact]
        public void PropertiesViewShowsItsTitle()
        {
            using (var form = new Form())
            using (var properties = new UcItemProperties("Server properties"))
            {
                form.Controls.Add(properties);
                form.Show();
                properties.SetData(new[] { "Name" }, new[] { "main" });
                var title = Find<Label>(properties, "lblTitle");
                Assert.Equal("Server properties", title.Text);
                Assert.True(title.Visible);
                Assert.Equal(8, Find<Label>(properties, "lblName").Top);
            }
        }

        /// <summary>
        /// The property list shows one line per column of its row, name and value, below its title.
        /// </summary>
        [Fact]
        public void PropertyListShowsEveryColumnOfItsRow()
        {
            var table = new DataTable("Server");
            table.Columns.Add("Name");
            table.Columns.Add("Version");
            table.Rows.Add("main", "10.50");
            using (var form = new Form())
            using (var list = new UcDbDiffPropertyList())
            {
                form.Controls.Add(list);
                form.Show();
                list.SetData(table, DatabaseObjectTypes.Server);
                var view = Find<ListView>(list, "lvProperties");
                Assert.True(view.Visible);
                Assert.Equal(2, view.Columns.Count);
                Assert.Equal(Find<Label>(list, "lblTitle").Bottom, view.Top);
                Assert.Equal(new[] { "Name=main", "Version=10.50" },
                    view.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
            }
        }

        /// <summary>
        /// With a second details control, a diff view shows the first on the left half and the
        /// second beside it in the rest of the panel.
        /// </summary>
        [Fact]
        public void SecondDetailsControlSitsBesideTheFirst()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(760, 600) })
            using (var first = new UserControl())
            using (var second = new UserControl())
            using (var view = new TwoDetailsView(first, second) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                form.Show();
                view.ShowView();
                Assert.Equal(0, first.Left);
                Assert.Equal(first.Right, second.Left);
                Assert.Equal(first.Parent.ClientSize.Width, second.Right);
            }
        }

        /// <summary>
        /// A list view with a filter keeps one filter however often it is updated, and disposes
        /// the ones it replaces.
        /// </summary>
        [Fact]
        public void ListViewKeepsOneFilterAndDisposesTheOldOnes()
        {
            using (var view = new UcDbItemListDetails { HasFilter = true })
            {
                var panel = Find<Panel>(view, "panelFilter");
                view.ShowView();
                var first = panel.Controls.OfType<UcFilterBase>().Single();
                view.ShowView();
                view.ShowView();
                Assert.Single(panel.Controls.OfType<UcFilterBase>());
                Assert.True(first.IsDisposed);
            }
        }

        /// <summary>
        /// A list of a table that has no message table still gets its grid style, a column for
        /// each column of the table.
        /// </summary>
        [Fact]
        public void ListStylesATableWithoutMessageTable()
        {
            var table = new DataTable("Notes");
            table.Columns.Add("Name");
            table.Rows.Add("first");
            using (var list = new UcDbDiffList("Notes", null, 0))
            {
                list.SetData(table, DatabaseObjectTypes.Table);
                var style = Find<DataGrid>(list, "dgDbDiffList").TableStyles["Notes"];
                Assert.Equal(new[] { "Name" }, style.GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// New settings with their defaults, saved to a file of its own, as the program's settings.
        /// </summary>
        internal static Config NewConfig()
        {
            var config = new Config { ConfigFile = Path.GetTempFileName(), RegisteredServers = new RegisteredServerList(), CompareOptions = new SqlCompareOptions() };
            config.SetDefaults();
            ConfigInstance.SetConfig(config);
            return config;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A diff view given two details controls, as a view comparing two objects side by side.
        /// </summary>
        private class TwoDetailsView : UcDbItemDiff
        {
            public TwoDetailsView(UserControl first, UserControl second)
            {
                DetailsControl = first;
                DetailsControl2 = second;
            }
        }

        #endregion
    }
}
