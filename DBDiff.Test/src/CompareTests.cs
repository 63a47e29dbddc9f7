/*
 * Builds two databases through StandIn, loads and compares them once, and checks the diff rows,
 * the upgrade script and single-object scripts against that one shared result. The second group
 * needs no server: Compare fills two DatabaseObjects' data sets by hand through delegates, runs
 * DatabaseCompare with options switched by name, and returns the DataSetDiff whose dbDiff and
 * dbDiffDetails tables the tests read. Describe turns diff rows into sorted "Type Name: Msg"
 * strings, so no assertion depends on row order. In these results, the rows that differ are the
 * ones selected with "isDifferent = false", and the equal table is found under "isDifferent =
 * true".
 */
using System;
using System.Data;
using System.Linq;
using DbDiff.Common.Comparer;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.Common.Scripting;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// Two databases compared, the upgrade script built from the result, and the scripts of single
    /// objects; then the compare rules on catalog rows held in memory.
    /// </summary>
    public class CompareTests
    {
        /// <summary>
        /// Lazy runs LoadAndCompare once for the first three tests, whichever of them reads Value
        /// first; with the default thread-safety mode, concurrent first readers still get a single
        /// run. Every test then shares the same Databases object, so none of them may change it.
        /// </summary>
        private static readonly Lazy<Databases> loaded = new Lazy<Databases>(LoadAndCompare);

        /// <summary>
        /// cmp_left and cmp_right differ in customer's columns (email only left, code int/bigint,
        /// name NOT NULL/NULL), an index on product, a foreign key on orders, a check on item,
        /// the text of procedure touch and rule r_qty, a view on each side only and default d_city
        /// on the left only; same_table is equal.
        /// </summary>
        private static Databases LoadAndCompare()
        {
            // The same table is prefixed to both scripts, so it is the one table that compares
            // equal.
            const string common = "CREATE TABLE same_table (id int PRIMARY KEY);";
            StandIn.CreateDatabase("cmp_left", common +
                "CREATE TABLE customer (id int PRIMARY KEY, name varchar(50) NOT NULL, code int, email varchar(100));" +
                "CREATE TABLE product (id int PRIMARY KEY, title varchar(40)); CREATE INDEX ix_product_title ON product (title);" +
                "CREATE TABLE orders (id int PRIMARY KEY, customer_id int, CONSTRAINT fk_orders_customer FOREIGN KEY (customer_id) REFERENCES customer (id));" +
                "CREATE TABLE item (id int PRIMARY KEY, qty int, CONSTRAINT ck_item_qty CHECK (qty > 0));" +
                "CREATE PROCEDURE touch() LANGUAGE sql AS $$ UPDATE item SET qty = 1 $$;" +
                "CREATE VIEW customer_names AS SELECT name FROM customer;");
            StandIn.CreateDatabase("cmp_right", common +
                "CREATE TABLE customer (id int PRIMARY KEY, name varchar(50), code bigint);" +
                "CREATE TABLE product (id int PRIMARY KEY, title varchar(40));" +
                "CREATE TABLE orders (id int PRIMARY KEY, customer_id int);" +
                "CREATE TABLE item (id int PRIMARY KEY, qty int);" +
                "CREATE PROCEDURE touch() LANGUAGE sql AS $$ UPDATE item SET qty = 2 $$;" +
                "CREATE VIEW order_ids AS SELECT id FROM orders;");
            // Each row is schema, name, type letter and text; 'R' loads as a rule and 'D' as a
            // default. The doubled quotes store CREATE DEFAULT d_city AS 'Oslo'. r_qty reads ">=
            // 0" here and "> 0" on the right, so its text differs.
            StandIn.Execute("cmp_left", "INSERT INTO dbo.rules_and_defaults VALUES ('dbo', 'r_qty', 'R', 'CREATE RULE r_qty AS @value >= 0'), " +
                "('dbo', 'd_city', 'D', 'CREATE DEFAULT d_city AS ''Oslo''')");
            StandIn.Execute("cmp_right", "INSERT INTO dbo.rules_and_defaults VALUES ('dbo', 'r_qty', 'R', 'CREATE RULE r_qty AS @value > 0')");
            var databases = new Databases();
            databases.DatabaseLeft.Connect(StandIn.RegisteredServer(), "cmp_left");
            databases.DatabaseRight.Connect(StandIn.RegisteredServer(), "cmp_right");
            // Loads both sides' catalogs with the default options; CompareDataBases then works on
            // what this call loaded.
            databases.GetDatabaseObjects(new SqlCompareOptions());
            databases.CompareDataBases();
            return databases;
        }

        [Fact]
        public void CompareListsTheDifferingObjectsAndColumns()
        {
            var diff = loaded.Value.Diff;

            // The messages are matched word for word, so any change to the compare's message text
            // breaks this assertion.
            Assert.Equal(new[]
                {
                    "Default d_city: Db2 missing", "Procedure touch: Different", "Rule r_qty: Different", "Table customer: Different", "Table item: Check const. different",
                    "Table orders: Foreing key different", "Table product: Index different",
                    "View customer_names: Db2 missing", "View order_ids: Db1 missing"
                },
                Describe(diff.dbDiff.Select("isDifferent = false")));
            Assert.Contains(diff.dbDiff.Select("isDifferent = true"), r => (string)r["Name"] == "same_table");
            // customer can yield more than one detail row for a column, so Distinct keeps one name
            // per column: code (int vs bigint), email (left only) and name (NOT NULL vs NULL).
            Assert.Equal(new[] { "code", "email", "name" },
                diff.dbDiffDetails.Select("Name = 'customer'").Select(r => (string)r["FieldName"]).Distinct().OrderBy(n => n));
            // Single fails unless the rule gives exactly one detail row; Value1 holds the left
            // text and Value2 the right.
            var rule = diff.dbDiffDetails.Select("Name = 'r_qty'").Single();
            Assert.Equal(new[] { "CREATE RULE r_qty AS @value >= 0", "CREATE RULE r_qty AS @value > 0" }, new[] { rule["Value1"], rule["Value2"] });
        }

        [Fact]
        public void UpgradeFromLeftAltersCreatesAndDrops()
        {
            var databases = loaded.Value;

            // FromLeft builds a script that makes the right side match the left. Left-only objects
            // are created or added, right-only ones are dropped, and a differing procedure is
            // altered.
            string script = new DatabaseUpgrade(DatabaseUpgrade.UpgradeDirection.FromLeft, databases.Diff, databases).Upgrade();

            Assert.Matches(@"ALTER\s+PROCEDURE\s.*touch", script);
            Assert.Matches(@"(?i)CREATE\s+VIEW\s.*customer_names", script);
            // [^\]]+ accepts whatever schema name the server reports, inside brackets.
            Assert.Matches(@"DROP VIEW \[[^\]]+\]\.\[order_ids\]", script);
            Assert.Matches(@"ADD\s+CONSTRAINT \[fk_orders_customer\]\s+FOREIGN KEY", script);
        }

        [Fact]
        public void ScriptTableAndScriptGiveTheCreateText()
        {
            var databases = loaded.Value;
            // The schema is read from the diff, so the test does not depend on which schema the
            // server puts unqualified tables in.
            string schema = (string)databases.Diff.dbDiff.Select("Name = 'customer'")[0]["SchemaName"];
            var scripting = new SqlScripting(databases.DatabaseLeft);

            string table = scripting.ScriptTable(schema, "orders");
            string procedure = scripting.Script(schema, "touch", DatabaseObjectTypes.Procedure);

            // \s+ lets the column lines be separated by line breaks and indentation.
            Assert.Matches(@"CREATE TABLE \[[^\]]+\]\.\[orders\] \(\s+\[id\] .*\s+\[customer_id\]", table);
            // The foreign key is scripted as its own ADD CONSTRAINT on the table, naming the local
            // column and the referenced table.
            Assert.Matches(@"ADD\s+CONSTRAINT \[fk_orders_customer\]\s+FOREIGN KEY\s+\(\s+\[customer_id\]\s+\)\s+REFERENCES \[[^\]]+\]\.\[customer\]", table);
            Assert.Matches(@"(?i)CREATE\s+PROCEDURE\s.*touch", procedure);
        }

        #region Rules on rows in memory

        [Fact]
        public void ObjectsAndColumnsMissingOnEitherSideAreDb1OrDb2Missing()
        {
            // Rows.Add takes values in the typed table's column order; a _Table row is schema,
            // then table name.
            var diff = Compare(left =>
                {
                    left._Table.Rows.Add("dbo", "t");
                    AddField(left, "t", "id", "int", 4);
                    AddField(left, "t", "only_left", "int", 4);
                    AddProcedure(left, "p_left", "CREATE PROCEDURE p_left AS SELECT 1");
                },
                right =>
                {
                    right._Table.Rows.Add("dbo", "t");
                    AddField(right, "t", "id", "int", 4);
                    AddProcedure(right, "p_right", "CREATE PROCEDURE p_right AS SELECT 1");
                });

            // Procedures with different names show up as missing on the other side: "Db2 missing"
            // means only the left has it. The extra column makes table t Different.
            Assert.Equal(new[] { "Procedure p_left: Db2 missing", "Procedure p_right: Db1 missing", "Table t: Different" },
                Describe(diff.dbDiff.Select("isDifferent = false")));
            var leftOnly = diff.dbDiff.Select("Name = 'p_left'")[0];
            // A left-only object is marked checked on the left and not on the right.
            Assert.Equal(new object[] { true, false }, new[] { leftOnly["isCheckedLeft"], leftOnly["isCheckedRight"] });
            // The column exists in Db1 only: Value1/Value2 tell which side has it.
            Assert.Equal(new object[] { "only_left", "Db2 missing", "True", "False", "Fields" },
                diff.dbDiffDetails.Rows[0].ItemArray.Where((v, i) => new[] { 2, 4, 7, 8, 9 }.Contains(i)));
        }

        [Fact]
        public void KindsAndColumnsWhoseOptionIsOffAreNotCompared()
        {
            // Both sides get table t with one varchar column; only its length differs (10 on the
            // left, 20 on the right).
            Action<DbObjectsDs, int> fill = (ds, length) =>
            {
                ds._Table.Rows.Add("dbo", "t");
                AddField(ds, "t", "name", "varchar", length);
            };
            Action<DbObjectsDs> viewOnLeft = ds => AddObject(ds, ds.View, "v", "CREATE VIEW v AS SELECT 1");

            var on = Compare(ds => { fill(ds, 10); viewOnLeft(ds); }, ds => fill(ds, 20));
            // Names without a leading "-" switch options off, so here views and column length are
            // not compared.
            var off = Compare(ds => { fill(ds, 10); viewOnLeft(ds); }, ds => fill(ds, 20), "CompareView", "Length");

            Assert.Equal(new[] { "Table t: Different", "View v: Db2 missing" }, Describe(on.dbDiff.Select("isDifferent = false")));
            // The only detail row is the length difference of 10 vs 20.
            Assert.Equal("Column length", on.dbDiffDetails.Rows[0]["DetailsErrorType"]);
            // With both options off, view v is missing from the result entirely rather than listed
            // as missing, and t compares Same.
            Assert.Equal(new[] { "Table t: Same" }, Describe(off.dbDiff.Select()));
        }

        [Fact]
        public void TextThatDiffersOnlyInCommentsOrWhiteSpaceIsTheSame()
        {
            // The left text has CRLF breaks, a -- comment and a block comment; the right is lower
            // case on one line. Compared Same, this shows that case, layout and comments are
            // ignored by default.
            const string text = "CREATE PROCEDURE p AS\r\nSELECT 1 -- one\r\n/* block\r\ncomment */";
            const string other = "create procedure p as select 1";

            var same = Compare(ds => AddProcedure(ds, "p", text), ds => AddProcedure(ds, "p", other));
            // A leading "-" switches IsCompareComments on, so the comments now count and the
            // procedure becomes Different.
            var comments = Compare(ds => AddProcedure(ds, "p", text), ds => AddProcedure(ds, "p", other), "-IsCompareComments");
            // A real change (select 1 vs select 2) is still Different under the default options.
            var changed = Compare(ds => AddProcedure(ds, "p", text), ds => AddProcedure(ds, "p", "create procedure p as select 2"));

            Assert.Equal(new[] { "Procedure p: Same" }, Describe(same.dbDiff.Select()));
            Assert.Equal(new[] { "Procedure p: Different" }, Describe(comments.dbDiff.Select()));
            Assert.Equal(new[] { "Procedure p: Different" }, Describe(changed.dbDiff.Select()));
        }

        /// <summary>
        /// A disabled check and a disabled, untrusted foreign key are scripted as valid ALTER TABLE
        /// statements on the table: WITH NOCHECK ADD, then NOCHECK CONSTRAINT for the key.
        /// </summary>
        [Fact]
        public void DisabledChecksAndKeysAreScriptedAsAlterTableOnTheTable()
        {
            // Built without a server, so ScriptTable works only on the rows added here by hand.
            var database = new DatabaseInfo();
            var ds = database.DatabaseObjects.DatabaseInfo.DatabaseDataSets;
            var table = ds._Table.Rows.Add("dbo", "t");
            // Both flags are set together with the check and foreign key rows they describe below.
            table["TableHasForeignKey"] = table["TableHasCheckCnst"] = true;
            AddField(ds, "t", "id", "int", 4);
            // SchemaName TableName Name NoName CnsIsDisabled CnsIsNotTrusted CnsNotForReplication Id GeneratedName UsesDatabaseCollation Definition
            ds.Check.Rows.Add("dbo", "t", "ck_t", false, true, true, false, 1, null, null, "([id]>(0))");
            // SchemaName TableName Name RSchema RTableName FkeyCnstIsDisabled FkeyDeleteCascade FkeyUpdateCascade FkeyCnstIsColumn
            // FkeyCnstIsNotTrusted FkeyCnstIsNotForReplication NoName GeneratedName
            ds.Foreign.Rows.Add("dbo", "t", "fk_t", "dbo", "r", true, false, false, null, true, false, false, null);
            // Pairs column id of t with column id of r as key column 1 of fk_t.
            ds.ForeignKey.Rows.Add("dbo", "t", "fk_t", "id", "id", 1);

            string script = new SqlScripting(database).ScriptTable("dbo", "t");

            // The disabled check gets WITH NOCHECK ADD only; the key gets that and also a NOCHECK
            // CONSTRAINT line.
            Assert.Contains("ALTER TABLE [dbo].[t] WITH NOCHECK ADD CONSTRAINT ck_t CHECK ([id]>(0))", script);
            Assert.Matches(@"ALTER TABLE \[dbo\]\.\[t\] WITH NOCHECK ADD\s+CONSTRAINT \[fk_t\]\s+FOREIGN KEY", script);
            Assert.Contains("ALTER TABLE [dbo].[t] NOCHECK CONSTRAINT [fk_t]", script);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Compares the catalogs filled by left and right with the default options, except the
        /// named ones: switched off, or on when the name starts with "-".
        /// </summary>
        private static DataSetDiff Compare(Action<DbObjectsDs> left, Action<DbObjectsDs> right, params string[] switched)
        {
            // A fresh options object per call keeps switches from leaking between Compare calls.
            var options = new SqlCompareOptions();
            foreach (var name in switched)
                options.CompareOptionsList.First(o => o.Name == name.TrimStart('-')).Value = name.StartsWith("-") ? "true" : "false";
            // Both sides share one options object, the same one the compare receives below.
            var leftObjects = new DatabaseObjects { SqlObjectOptions = options };
            var rightObjects = new DatabaseObjects { SqlObjectOptions = options };
            left(leftObjects.DatabaseInfo.DatabaseDataSets);
            right(rightObjects.DatabaseInfo.DatabaseDataSets);

            var compare = new DatabaseCompare(leftObjects, rightObjects);
            compare.Compare(options);
            return compare.Diff;
        }

        private static void AddField(DbObjectsDs ds, string table, string name, string type, int length)
        {
            // Values follow Fields' column order: schema, table, column, ordinal, type (given both
            // as data type and base type), length, then fixed values. The ordinal is Count + 1, so
            // it numbers columns across all tables in the data set: 1, 2, 3 and so on.
            ds.Fields.Rows.Add("dbo", table, name, ds.Fields.Rows.Count + 1, type, type, length, 0, null, true);
        }

        private static void AddProcedure(DbObjectsDs ds, string name, string text)
        {
            AddObject(ds, ds.Procedure, name, text);
        }

        private static void AddObject(DbObjectsDs ds, DataTable table, string name, string text)
        {
            table.Rows.Add("dbo", name);
            // The object's text goes into Details keyed by schema and name, with the kind table's
            // TableName as its object type; text comparison reads it from there.
            ds.Details.Rows.Add("dbo", name, table.TableName, text);
        }

        private static string[] Describe(DataRow[] rows)
        {
            // Sorting makes the result independent of the order in which the compare added rows.
            return rows.Select(r => r["ObjectType"] + " " + r["Name"] + ": " + r["Msg"]).OrderBy(s => s).ToArray();
        }

        #endregion
    }
}
