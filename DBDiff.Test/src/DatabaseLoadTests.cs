/*
 * Creates one database once, loads its catalog with DatabaseInfo.FillDatabaseInfo after setting
 * the SchemaName and ObjectName options, and checks each kind's table through Rows. Rows joins
 * chosen columns with "|" and sorts them ordinally, so the assertions are independent of load
 * order. The first test loads everything and checks values column by column, including names and
 * definitions as the server reports them. The second narrows the load to schema sales and names
 * like %order%.
 */
using System;
using System.Data;
using System.Linq;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using Xunit;

namespace DBDiff.Test
{
    /// <summary>
    /// One database's catalog loaded the way the program loads it (DatabaseInfo.FillDatabaseInfo)
    /// through the stand-in, every kind of object in its table of the catalog data set.
    /// </summary>
    public class DatabaseLoadTests
    {
        /// <summary>
        /// Shared by the one-time creation and by every Load call.
        /// </summary>
        private const string DatabaseName = "load_full";

        /// <summary>
        /// Two schemas; an identity, a computed, nullable and defaulted columns; primary, unique,
        /// foreign and check constraints; an index, a view, a procedure, a function, a trigger and a
        /// domain; the connecting role is a user.
        /// </summary>
        private const string Script =
            "CREATE SCHEMA sales;" +
            "CREATE DOMAIN phone AS varchar(20) NOT NULL;" +
            "CREATE TABLE customer (id int GENERATED ALWAYS AS IDENTITY (START WITH 100 INCREMENT BY 5) PRIMARY KEY," +
            " name varchar(50) NOT NULL UNIQUE, phone phone, note text, created timestamp DEFAULT now()," +
            " CONSTRAINT ck_customer_name CHECK (name <> ''));" +
            "CREATE TABLE sales.orders (order_id int PRIMARY KEY, customer_id int NOT NULL REFERENCES customer (id) ON DELETE CASCADE," +
            " qty int NOT NULL DEFAULT 1 CHECK (qty > 0), price numeric(10,2), total numeric(12,2) GENERATED ALWAYS AS (qty * price) STORED);" +
            "CREATE INDEX ix_orders_customer ON sales.orders (customer_id DESC) INCLUDE (qty);" +
            "CREATE VIEW sales.big_orders AS SELECT order_id, total FROM sales.orders WHERE total > 100;" +
            "CREATE PROCEDURE sales.add_order(p_id int, p_customer int) LANGUAGE sql AS $$ INSERT INTO sales.orders (order_id, customer_id) VALUES (p_id, p_customer) $$;" +
            "CREATE FUNCTION order_count(p_customer int) RETURNS bigint LANGUAGE sql AS $$ SELECT count(*) FROM sales.orders WHERE customer_id = p_customer $$;" +
            "CREATE FUNCTION sales.orders_touch() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN RETURN NEW; END $$;" +
            "CREATE TRIGGER tr_orders_insert BEFORE INSERT OR UPDATE ON sales.orders FOR EACH ROW EXECUTE FUNCTION sales.orders_touch();";

        /// <summary>Rule and default objects go into the table the stand-in makes in each database.</summary>
        private const string RulesAndDefaults = "INSERT INTO dbo.rules_and_defaults VALUES ('public', 'r_positive', 'R', 'CREATE RULE r_positive AS @value > 0'), " +
            "('sales', 'd_zero', 'D', 'CREATE DEFAULT d_zero AS 0')";

        /// <summary>
        /// The bool only signals that creation ran; Load reads Value, so whichever test runs first
        /// creates the database, and only once.
        /// </summary>
        private static readonly Lazy<bool> created = new Lazy<bool>(() =>
        {
            StandIn.CreateDatabase(DatabaseName, Script);
            StandIn.Execute(DatabaseName, RulesAndDefaults);
            return true;
        });

        [Fact]
        public void FillDatabaseInfoLoadsEveryKindOfObject()
        {
            // Blank schema and name options leave the load unfiltered.
            var database = Load("", "");

            Assert.Equal(new[] { StandIn.Server + "|" + StandIn.Server }, Rows(database, DatabaseObjectTypes.Server, "Server", "Name"));
            Assert.Equal(new[] { "load_full|True" }, Rows(database, DatabaseObjectTypes.Database, "Name", "HasDbAccess"));
            // Contains rather than Equal, since the database can hold other users besides the
            // connecting one.
            Assert.Contains("dbdiff|dbdiff|dbdiff", Rows(database, DatabaseObjectTypes.User, "Name", "LoginName", "DbName"));
            // The domain loads as a user type: base varchar, length 20, and AllowNulls False from
            // its NOT NULL.
            Assert.Equal(new[] { "public|phone|varchar|20|False" }, Rows(database, DatabaseObjectTypes.UDT, "SchemaName", "Name", "BaseType", "Length", "AllowNulls"));
            Assert.Equal(new[] { "public|r_positive" }, Rows(database, DatabaseObjectTypes.Rule, "SchemaName", "Name"));
            Assert.Equal(new[] { "sales|d_zero" }, Rows(database, DatabaseObjectTypes.Default, "SchemaName", "Name"));
            // Unnamed column defaults get names of the form DF_<table>_<column>, e.g.
            // DF_orders_qty for orders.qty DEFAULT 1.
            Assert.Equal(new[] { "public|DF_customer_created|(now())", "sales|DF_orders_qty|(1)" },
                Rows(database, DatabaseObjectTypes.DefaultCnst, "SchemaName", "Name", "Definition"));
            // customer has a check, primary key and unique key but no foreign key; orders has a
            // foreign key, an inline check and a primary key but no unique key.
            Assert.Equal(new[] { "public|customer|False|True|True|True", "sales|orders|True|True|True|False" },
                Rows(database, DatabaseObjectTypes.Table, "SchemaName", "TableName", "TableHasForeignKey", "TableHasCheckCnst", "TableHasPrimaryKey", "TableHasUniqueCnst"));
            var fields = Rows(database, DatabaseObjectTypes.Fields, "TableName", "Name", "DataTypeName", "BaseTypeName", "Length", "AllowsNull",
                "IsIdentity", "IdentSeed", "IdentIncr", "ConstrName", "IsComputed", "ComputedText");
            // customer contributes 5 columns (id, name, phone, note, created) and orders 5
            // (order_id, customer_id, qty, price, total): 10 in all.
            Assert.Equal(10, fields.Length);
            // Empty slots are nulls that Convert.ToString renders as "". id shows seed 100 and
            // increment 5 from START WITH and INCREMENT BY. phone has the domain as its type and
            // varchar as its base type, and takes NOT NULL from the domain. total is computed,
            // with the server's text of qty * price.
            Assert.Equal(new[]
                {
                    "customer|created|timestamp|timestamp|8|True|False|||DF_customer_created|False|",
                    "customer|id|int4|int4|4|False|True|100|5||False|",
                    "customer|note|text|text|0|True|False||||False|",
                    "customer|phone|phone|varchar|20|False|False||||False|",
                    "orders|total|numeric|numeric|0|True|False||||True|(((qty)::numeric * price))"
                },
                fields.Where(f => new[] { "created", "id", "note", "phone", "total" }.Contains(f.Split('|')[1])));
            // The unique and primary keys appear as indexes with IsConstraint True; the plain
            // index has it False.
            Assert.Equal(new[]
                {
                    "public|customer|customer_name_key|True|False|True", "public|customer|customer_pkey|True|True|True",
                    "sales|orders|ix_orders_customer|False|False|False", "sales|orders|orders_pkey|True|True|True"
                },
                Rows(database, DatabaseObjectTypes.Index, "SchemaName", "TableName", "Name", "IsUnique", "IsPrimaryKey", "IsConstraint"));
            // In ix_orders_customer, customer_id is key 1 and descending, while qty from INCLUDE
            // is key 2 and marked included.
            Assert.Equal(new[]
                {
                    "customer_name_key|name|1|False|False", "customer_pkey|id|1|False|False", "ix_orders_customer|customer_id|1|True|False",
                    "ix_orders_customer|qty|2|False|True", "orders_pkey|order_id|1|False|False"
                },
                Rows(database, DatabaseObjectTypes.IndexKey, "Name", "ColumnName", "KeyNo", "IsDescending", "IsIncluded"));
            // The unnamed REFERENCES gets the server's name orders_customer_id_fkey, so NoName is
            // True; ON DELETE CASCADE sets FkeyDeleteCascade.
            Assert.Equal(new[] { "sales|orders|orders_customer_id_fkey|public|customer|True|True" },
                Rows(database, DatabaseObjectTypes.Foreign, "SchemaName", "TableName", "Name", "RSchema", "RTableName", "FkeyDeleteCascade", "NoName"));
            Assert.Equal(new[] { "orders_customer_id_fkey|customer_id|id|1" }, Rows(database, DatabaseObjectTypes.ForeignKey, "Name", "Fkey", "Rkey", "KeyNo"));
            // The named check has NoName False; the inline one gets orders_qty_check with NoName
            // True. Both definitions are as the server rewrites them.
            Assert.Equal(new[] { "public|customer|ck_customer_name|False|(((name)::text <> ''::text))", "sales|orders|orders_qty_check|True|((qty > 0))" },
                Rows(database, DatabaseObjectTypes.Check, "SchemaName", "TableName", "Name", "NoName", "Definition"));
            Assert.Equal(new[] { "sales|add_order|True" }, Rows(database, DatabaseObjectTypes.Procedure, "SchemaName", "Name", "IsAnsiNullsOn"));
            // The trigger's function orders_touch is listed among the functions as well.
            Assert.Equal(new[] { "public|order_count", "sales|orders_touch" }, Rows(database, DatabaseObjectTypes.Function, "SchemaName", "Name"));
            Assert.Equal(new[] { "sales|tr_orders_insert|True|True|False" },
                Rows(database, DatabaseObjectTypes.Trigger, "SchemaName", "Name", "ExecIsInsertTrigger", "ExecIsUpdateTrigger", "ExecIsDeleteTrigger"));
            Assert.Equal(new[] { "sales|big_orders" }, Rows(database, DatabaseObjectTypes.View, "SchemaName", "Name"));
            // Details holds every text-bearing kind: functions, procedures, views, triggers, and
            // the rule and default read from rules_and_defaults.
            Assert.Equal(new[]
                {
                    "public|order_count|Function", "public|r_positive|Rule", "sales|add_order|Procedure", "sales|big_orders|View",
                    "sales|d_zero|Default", "sales|orders_touch|Function", "sales|tr_orders_insert|Trigger"
                },
                Rows(database, DatabaseObjectTypes.Details, "SchemaName", "Name", "ObjectType"));
            // Find with two values works because Details is keyed on schema and name; the view
            // text is the server's rebuilt definition, including its line break.
            Assert.StartsWith("CREATE VIEW sales.big_orders AS\n SELECT", (string)database.GetRawDatatable(DatabaseObjectTypes.Details).Rows.Find(new object[] { "sales", "big_orders" })["Text"]);
        }

        [Fact]
        public void SchemaAndObjectNameOptionsNarrowEveryKind()
        {
            // Loads with schema sales and the name pattern %order%.
            var database = Load("sales", "%order%");

            Assert.Equal(new[] { "orders" }, Rows(database, DatabaseObjectTypes.Table, "TableName"));
            // Only orders' columns load, although price and qty do not match %order%, so column
            // filtering follows the table they belong to.
            Assert.Equal(new[] { "customer_id", "order_id", "price", "qty", "total" }, Rows(database, DatabaseObjectTypes.Fields, "Name"));
            Assert.Equal(new[] { "ix_orders_customer", "orders_pkey" }, Rows(database, DatabaseObjectTypes.Index, "Name"));
            Assert.Equal(new[] { "orders_qty_check" }, Rows(database, DatabaseObjectTypes.Check, "Name"));
            Assert.Equal(new[] { "DF_orders_qty" }, Rows(database, DatabaseObjectTypes.DefaultCnst, "Name"));
            // order_count is excluded by its schema (public), and d_zero by its name, although it
            // is in sales.
            Assert.Equal(new[] { "add_order", "big_orders", "orders_touch", "tr_orders_insert" }, Rows(database, DatabaseObjectTypes.Details, "Name"));
            Assert.Empty(Rows(database, DatabaseObjectTypes.Default, "Name"));
            // The phone domain is in public, so the schema filter removes it.
            Assert.Empty(Rows(database, DatabaseObjectTypes.UDT, "Name"));
        }

        private static DatabaseInfo Load(string schema, string name)
        {
            // Reading the Lazy here makes sure the database exists before any load.
            Assert.True(created.Value);
            var database = new DatabaseInfo(StandIn.RegisteredServer(), DatabaseName);
            // First throws if the option name is missing; both options are set before
            // FillDatabaseInfo runs.
            database.SqlObjectOptions.CompareOptionsList.First(o => o.Name == "SchemaName").Value = schema;
            database.SqlObjectOptions.CompareOptionsList.First(o => o.Name == "ObjectName").Value = name;
            database.FillDatabaseInfo();
            return database;
        }

        /// <summary>The rows of one table as "value|value|...", sorted.</summary>
        private static string[] Rows(DatabaseInfo database, DatabaseObjectTypes type, params string[] columns)
        {
            // Convert.ToString turns DBNull into "", and the ordinal sort keeps the order
            // independent of culture.
            return database.GetRawDatatable(type).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c]))))
                .OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }
    }
}
