/*
 * Holds the catalog of one database as a data set of typed tables. The constructor builds each
 * table from a compact column spec that ObjectDataTable parses into typed columns, NULL defaults
 * and a primary key, then adds the table to Tables and keeps it in a typed property.
 * TypedDataTable makes a table create rows of its own row class and look them up by key.
 * TypedRow.Get reads those columns and turns NULL into the column's default, so the spec alone
 * decides which getters can throw.
 */
using System;
using System.Data;
using System.Linq;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// Typed data set holding the catalog of one database. Every table is named as its
    /// DatabaseObjectTypes member, its columns follow the ErrorMessageTables order (extra columns
    /// last), and no relations join the tables, so the loaders can fill them in any order.
    /// </summary>
    [Serializable]
    public class DbObjectsDs : DataSet
    {
        #region Constructor

        /// <summary>
        /// Tables.Add rejects a second table of the same name, so every name below must be unique.
        /// The names given here, not the property names, are what lookups through Tables[name] must
        /// use.
        /// </summary>
        public DbObjectsDs()
        {
            // DataSetName is the root element name when the set is written as XML.
            DataSetName = "DbObjectsDs";
            // The table behind the _Table property is named "Table"; its key is SchemaName and
            // TableName.
            _Table = Add(new _TableDataTable());
            // Example spec: "IsSchemaBound:b?" becomes a bool column that may stay NULL, while
            // "IsAnsiNullsOn:b" gets the default false. With no key names given, the key is
            // SchemaName and Name.
            Function = Add(new ObjectDataTable("Function", "SchemaName Name IsQuotedIdentsOn:b IsAnsiNullsOn:b IsSchemaBound:b?"));
            ReplicationProcedure = Add(new ObjectDataTable("ReplicationProcedure", "SchemaName Name"));
            Procedure = Add(new ObjectDataTable("Procedure", "SchemaName Name IsStartup:b? IsQuotedIdentsOn:b IsAnsiNullsOn:b"));
            // The pieces are joined by "+", so each piece must end in a blank; without it two
            // specs would run together into one column name.
            Trigger = Add(new ObjectDataTable("Trigger", "SchemaName Name IsQuotedIdentsOn:b IsAnsiNullsOn:b IsFirstDeleteTrigger:b? IsFirstInsertTrigger:b? " +
                "IsFirstUpdateTrigger:b? IsLastDeleteTrigger:b? IsLastInsertTrigger:b? IsLastUpdateTrigger:b? TriggerIsDisabled:b? " +
                "ExecIsDeleteTrigger:b? ExecIsInsertTrigger:b? ExecIsUpdateTrigger:b?"));
            View = Add(new ObjectDataTable("View", "SchemaName Name IsQuotedIdentsOn:b IsAnsiNullsOn:b IsSchemaBound:b?"));
            Details = Add(new DetailsDataTable());
            Fields = Add(new FieldsDataTable());
            Check = Add(new CheckDataTable());
            Index = Add(new IndexDataTable());
            Foreign = Add(new ForeignDataTable());
            // The key is the first two columns, Server and Name. Only Server and Name carry a
            // string default here; every other column is marked "?" and may stay NULL.
            Database = Add(new ObjectDataTable("Database", "Server Name HasDbAccess:b? IsAutoClose:b? IsAutoCreateStatistics:b? IsAutoShrink:b? " +
                "IsAutoUpdateStatistics:b? IsAnsiNullDefault:b? IsAnsiNullsEnabled:b? IsAnsiPaddingEnabled:b? IsAnsiWarningsEnabled:b? " +
                "IsArithmeticAbortEnabled:b? IsNullConcat:b? IsNumericRoundAbortEnabled:b? IsQuotedIdentifiersEnabled:b? " +
                "IsRecursiveTriggersEnabled:b? IsTornPageDetectionEnabled:b? IsCloseCursorsOnCommitEnabled:b? IsLocalCursorsDefault:b? " +
                "Status? Updateability? Collation? RecoveryOption? DatabaseVersion:i? DataBaseLevel:i? IsFulltextEnabled:b? " +
                "IsInStandBy:b? IsMergePublished:b? IsSubscribed:b? UserAccess?"));
            // Like Database, keyed by Server and Name.
            Server = Add(new ObjectDataTable("Server", "Server Name Collation? Edition? ProcuctVersion? ProductLevel? IsFullTextInstalled:b? " +
                "IsIntegratedSecurityOnly:b? IsSingleUser:b? IsSyncWithBackup:b?"));
            Rule = Add(new ObjectDataTable("Rule", "SchemaName Name"));
            Default = Add(new ObjectDataTable("Default", "SchemaName Name"));
            DefaultCnst = Add(new DefaultCnstDataTable());
            UDT = Add(new ObjectDataTable("UDT", "SchemaName Name AllowNulls:b? Length:i? Precision:i? Scale:i? BaseType? DefaultSchema? " +
                "DefaultName? RuleSchema? RuleName?"));
            // Keyed by Name alone, so a user name can appear only once per database.
            User = Add(new UserDataTable());
            // One row per column of an index, since ColumnName is part of the key.
            IndexKey = Add(new IndexKeyDataTable());
            // One row per referencing column of a foreign key, since Fkey is part of the key.
            ForeignKey = Add(new ForeignKeyDataTable());
        }

        /// <summary>
        /// Returns the same instance it added, typed as the caller's table class, so each property
        /// and its entry in Tables are one object.
        /// </summary>
        private T Add<T>(T table) where T : DataTable
        {
            Tables.Add(table);
            return table;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Set only by the constructor, each property points at the matching member of Tables.
        /// </summary>
        public _TableDataTable _Table { get; private set; }
        public ObjectDataTable Function { get; private set; }
        public ObjectDataTable ReplicationProcedure { get; private set; }
        public ObjectDataTable Procedure { get; private set; }
        public ObjectDataTable Trigger { get; private set; }
        public ObjectDataTable View { get; private set; }
        public DetailsDataTable Details { get; private set; }
        public FieldsDataTable Fields { get; private set; }
        public CheckDataTable Check { get; private set; }
        public IndexDataTable Index { get; private set; }
        public ForeignDataTable Foreign { get; private set; }
        public ObjectDataTable Database { get; private set; }
        public ObjectDataTable Server { get; private set; }
        public ObjectDataTable Rule { get; private set; }
        public ObjectDataTable Default { get; private set; }
        public DefaultCnstDataTable DefaultCnst { get; private set; }
        public ObjectDataTable UDT { get; private set; }
        public UserDataTable User { get; private set; }
        public IndexKeyDataTable IndexKey { get; private set; }
        public ForeignKeyDataTable ForeignKey { get; private set; }

        #endregion

        #region Base classes

        /// <summary>
        /// Table whose columns are given as one text: "Name[:type][?]" separated by blanks, type
        /// s (string, the default), b (bool), i (int) or d (decimal); "?" marks a column that may
        /// stay NULL. A column without "?" gets a default ("", false, 0), which its typed getter
        /// also returns for NULL. The primary key is the given key columns, by default the two
        /// first ones.
        /// </summary>
        public class ObjectDataTable : DataTable
        {
            /// <summary>
            /// Leaves the table without name, columns or key; only the spec constructor sets those.
            /// </summary>
            public ObjectDataTable()
            {
            }

            /// <summary>
            /// keys are column names in key order; when none are given the first two columns form
            /// the key.
            /// </summary>
            public ObjectDataTable(string tableName, string columns, params string[] keys)
                : base(tableName)
            {
                // RemoveEmptyEntries makes doubled or trailing blanks harmless.
                foreach (var spec in columns.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // "?" is only recognised as the last character of a spec.
                    var nullable = spec.EndsWith("?");
                    // Trace: "Scale:i?" gives nullable true and parts ["Scale", "i"]; "Definition"
                    // gives parts ["Definition"] and so the type letter "s".
                    var parts = spec.TrimEnd('?').Split(':');
                    var type = parts.Length == 1 ? "s" : parts[1];
                    // Any letter other than b, i or d falls through to string.
                    var column = Columns.Add(parts[0], type == "b" ? typeof(bool) : type == "i" ? typeof(int) : type == "d" ? typeof(decimal) : typeof(string));
                    // The default fills a new row whose value is never set. AllowDBNull stays
                    // true, so an explicit NULL can still be stored, and TypedRow.Get then returns
                    // this default instead.
                    if (!nullable)
                        column.DefaultValue = type == "b" ? (object)false : type == "i" ? (object)0 : type == "d" ? (object)0m : string.Empty;
                }
                // The default key needs at least two columns in the spec.
                if (keys.Length == 0)
                    keys = new[] { Columns[0].ColumnName, Columns[1].ColumnName };
                // Setting PrimaryKey adds a unique constraint and makes the key columns
                // non-nullable. Rows.Add then rejects a duplicate key, and Rows.Find becomes
                // usable.
                PrimaryKey = keys.Select(k => Columns[k]).ToArray();
            }

            /// <summary>
            /// Number of rows in the table.
            /// </summary>
            public int Count
            {
                // Same as Rows.Count.
                get { return Rows.Count; }
            }
        }

        /// <summary>
        /// Table of typed rows of type TRow.
        /// </summary>
        public abstract class TypedDataTable<TRow> : ObjectDataTable where TRow : DataRow
        {
            /// <summary>
            /// For subclasses that build their columns themselves.
            /// </summary>
            protected TypedDataTable()
            {
            }

            protected TypedDataTable(string tableName, string columns, params string[] keys)
                : base(tableName, columns, keys)
            {
            }

            /// <summary>
            /// Casts the row at index to TRow; rows are TRow because of NewRowFromBuilder.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            /// <summary>
            /// DataTable uses this type for the rows it creates, such as through NewRow or Rows.Add
            /// with values.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Activator needs a public constructor taking a DataRowBuilder on TRow; each row class
            /// below declares one.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (TRow)Activator.CreateInstance(typeof(TRow), builder);
            }

            /// <summary>
            /// Values go in key column order and their count must match the key length. Returns
            /// null when no row has that key.
            /// </summary>
            protected TRow FindByKey(params object[] keys)
            {
                return (TRow)Rows.Find(keys);
            }
        }

        /// <summary>
        /// Row with typed access to its columns.
        /// </summary>
        public abstract class TypedRow : DataRow
        {
            /// <summary>
            /// Rows are created only by the table through NewRowFromBuilder, never directly.
            /// </summary>
            protected TypedRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Value of a column; NULL gives the column's default, or StrongTypingException when it
            /// has none.
            /// </summary>
            protected T Get<T>(string column)
            {
                // Reads the current version of the column by name.
                var value = this[column];
                // Only NULL takes the default path; any other value is returned as stored.
                if (value == DBNull.Value)
                {
                    // Columns without "?" in their spec have a non-NULL default here, so their
                    // getters never throw.
                    value = Table.Columns[column].DefaultValue;
                    // A "?" column has DBNull as its default and throws. Example: Scale is
                    // "Scale:i?", so FieldsRow.Scale throws on NULL and callers need IsScaleNull
                    // first.
                    if (value == DBNull.Value)
                        throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column, Table.TableName), null);
                }
                // Unboxing needs T to match the column type exactly, for example Get<int> for an
                // "i" column and Get<decimal> for a "d" column.
                return (T)value;
            }
        }

        #endregion

        #region Typed tables and rows

        /// <summary>
        /// Holds one row per table with its flags and file groups; keyed by SchemaName and
        /// TableName.
        /// </summary>
        public class _TableDataTable : TypedDataTable<_TableRow>
        {
            public _TableDataTable()
                : base("Table", "SchemaName TableName TableHasForeignKey:b TableHasIndex:b TableHasPrimaryKey:b TableFileGroup TableTextInRowLimit:i? " +
                       "TableIsPinned:b? TableFullTextBackgroundUpdateIndexOn:b? TextFileGroup TableHasUniqueCnst:b TableHasCheckCnst:b")
            {
            }

            /// <summary>
            /// Returns null when the database has no such table.
            /// </summary>
            public _TableRow FindBySchemaNameTableName(string schemaName, string tableName)
            {
                return FindByKey(schemaName, tableName);
            }
        }

        public class _TableRow : TypedRow
        {
            public _TableRow(DataRowBuilder builder) : base(builder) { }
            public string SchemaName { get { return Get<string>("SchemaName"); } }
            public string TableName { get { return Get<string>("TableName"); } }
            public bool TableHasForeignKey { get { return Get<bool>("TableHasForeignKey"); } }
            public bool TableHasIndex { get { return Get<bool>("TableHasIndex"); } }
            public bool TableHasPrimaryKey { get { return Get<bool>("TableHasPrimaryKey"); } }
            public string TableFileGroup { get { return Get<string>("TableFileGroup"); } }
            public string TextFileGroup { get { return Get<string>("TextFileGroup"); } }
            public bool TableHasUniqueCnst { get { return Get<bool>("TableHasUniqueCnst"); } }
            public bool TableHasCheckCnst { get { return Get<bool>("TableHasCheckCnst"); } }
        }

        /// <summary>
        /// One text row per object, keyed by SchemaName and Name. Text may be NULL, so
        /// DetailsRow.Text throws for it; DatabaseCompare reads the column through
        /// Convert.ToString, which gives an empty string for DBNull instead.
        /// </summary>
        public class DetailsDataTable : TypedDataTable<DetailsRow>
        {
            public DetailsDataTable()
                : base("Details", "SchemaName Name ObjectType? Text?")
            {
            }

            /// <summary>
            /// Returns null when the object has no text row.
            /// </summary>
            public DetailsRow FindBySchemaNameName(string schemaName, string name)
            {
                return FindByKey(schemaName, name);
            }
        }

        public class DetailsRow : TypedRow
        {
            public DetailsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Throws StrongTypingException when Text is NULL, because its spec allows NULL.
            /// </summary>
            public string Text { get { return Get<string>("Text"); } }
        }

        /// <summary>
        /// Keyed by SchemaName, TableName and Name, so a column name is unique within its table.
        /// </summary>
        public class FieldsDataTable : TypedDataTable<FieldsRow>
        {
            public FieldsDataTable()
                : base("Fields", "SchemaName TableName Name ColId:i DataTypeName BaseTypeName Length:i Precision:i Scale:i? AllowsNull:b " +
                       "IsIdentity:b IdentSeed:d? IdentIncr:d? ConstrName? ConstrNameIsGenerated:b? DefConstrSchema? DefConstrName? IsComputed:b " +
                       "ComputedText IsIdNotForRepl:b? IsFulltextIndexed:b? UsesAnsiTrim:b? RuleSchema? RuleName? Collation? IsIndexable:b? " +
                       "ColType:i? IsRowGuidCol:b ConstrSchema? RoleSchema? RoleName?", "SchemaName", "TableName", "Name")
            {
            }

            /// <summary>
            /// Key values in the order schema, table, column.
            /// </summary>
            public FieldsRow FindBySchemaNameTableNameName(string schemaName, string tableName, string name)
            {
                return FindByKey(schemaName, tableName, name);
            }
        }

        public class FieldsRow : TypedRow
        {
            public FieldsRow(DataRowBuilder builder) : base(builder) { }
            public string SchemaName { get { return Get<string>("SchemaName"); } }
            public string TableName { get { return Get<string>("TableName"); } }
            public string Name { get { return Get<string>("Name"); } }
            public int ColId { get { return Get<int>("ColId"); } }
            public string DataTypeName { get { return Get<string>("DataTypeName"); } }
            public string BaseTypeName { get { return Get<string>("BaseTypeName"); } }
            public int Length { get { return Get<int>("Length"); } }
            public int Precision { get { return Get<int>("Precision"); } }
            public int Scale { get { return Get<int>("Scale"); } }
            public bool AllowsNull { get { return Get<bool>("AllowsNull"); } }
            public bool IsIdentity { get { return Get<bool>("IsIdentity"); } }
            /// <summary>
            /// IdentSeed and IdentIncr may be NULL, so these getters throw for columns whose values
            /// were left NULL.
            /// </summary>
            public decimal IdentSeed { get { return Get<decimal>("IdentSeed"); } }
            public decimal IdentIncr { get { return Get<decimal>("IdentIncr"); } }
            public string ConstrName { get { return Get<string>("ConstrName"); } }
            public bool ConstrNameIsGenerated { get { return Get<bool>("ConstrNameIsGenerated"); } }
            public string DefConstrSchema { get { return Get<string>("DefConstrSchema"); } }
            public string DefConstrName { get { return Get<string>("DefConstrName"); } }
            public bool IsComputed { get { return Get<bool>("IsComputed"); } }
            /// <summary>
            /// The setter writes straight into the row and replaces the text that comparison and
            /// scripting read.
            /// </summary>
            public string ComputedText { get { return Get<string>("ComputedText"); } set { this["ComputedText"] = value; } }
            public bool IsIdNotForRepl { get { return Get<bool>("IsIdNotForRepl"); } }
            public string RuleSchema { get { return Get<string>("RuleSchema"); } }
            public string RuleName { get { return Get<string>("RuleName"); } }
            public string Collation { get { return Get<string>("Collation"); } }
            public bool IsRowGuidCol { get { return Get<bool>("IsRowGuidCol"); } }
            public string ConstrSchema { get { return Get<string>("ConstrSchema"); } }
            /// <summary>
            /// The Is...Null methods cover "?" columns whose getters would throw on NULL.
            /// </summary>
            public bool IsScaleNull() { return IsNull("Scale"); }
            public bool IsConstrNameNull() { return IsNull("ConstrName"); }
            public bool IsDefConstrNameNull() { return IsNull("DefConstrName"); }
            public bool IsRuleNameNull() { return IsNull("RuleName"); }
            public bool IsCollationNull() { return IsNull("Collation"); }
        }

        /// <summary>
        /// Keyed by SchemaName, TableName and Name. Id is what SortCheckById orders the constraints
        /// by.
        /// </summary>
        public class CheckDataTable : TypedDataTable<CheckRow>
        {
            public CheckDataTable()
                : base("Check", "SchemaName TableName Name NoName:b CnsIsDisabled:b CnsIsNotTrusted:b? CnsNotForReplication:b Id:i GeneratedName? " +
                       "UsesDatabaseCollation:b? Definition", "SchemaName", "TableName", "Name")
            {
            }
        }

        public class CheckRow : TypedRow
        {
            public CheckRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return Get<string>("Name"); } }
            public bool NoName { get { return Get<bool>("NoName"); } }
            public bool CnsIsDisabled { get { return Get<bool>("CnsIsDisabled"); } }
            public bool CnsNotForReplication { get { return Get<bool>("CnsNotForReplication"); } }
            /// <summary>
            /// Id is "i" without "?", so NULL reads as 0.
            /// </summary>
            public int Id { get { return Get<int>("Id"); } }
            public string Definition { get { return Get<string>("Definition"); } }
        }

        /// <summary>
        /// Holds indexes together with primary key and unique constraints, told apart by
        /// IsPrimaryKey and IsConstraint. Keyed by SchemaName, TableName and Name.
        /// </summary>
        public class IndexDataTable : TypedDataTable<IndexRow>
        {
            public IndexDataTable()
                : base("Index", "SchemaName TableName Name IndexFillFactor:i IsClustered:b IsFullTextKey:b? IsPadIndex:b IndexFileGroup " +
                       "IdxCnstIsDisabled:b? IdxCnstIsNotTrusted:b? IsUnique:b IsPrimaryKey:b NoName:b IsConstraint:b NoRecompute:b IgnoreDupKey:i " +
                       "IndId:i? GeneratedName? IsPageLockAllowed:b IsRowLockAllowed:b IsDisabled:b? HasFilter:b FilterDefinition? PartitionSchema? " +
                       "IsXmlIndex:b SecondaryXmlIndex:i PrimaryXmlIndexName? IndexFileGroupIsDefault:b", "SchemaName", "TableName", "Name")
            {
            }
        }

        public class IndexRow : TypedRow
        {
            public IndexRow(DataRowBuilder builder) : base(builder) { }
            public string SchemaName { get { return Get<string>("SchemaName"); } }
            public string TableName { get { return Get<string>("TableName"); } }
            public string Name { get { return Get<string>("Name"); } }
            public int IndexFillFactor { get { return Get<int>("IndexFillFactor"); } }
            public bool IsClustered { get { return Get<bool>("IsClustered"); } }
            public bool IsPadIndex { get { return Get<bool>("IsPadIndex"); } }
            public string IndexFileGroup { get { return Get<string>("IndexFileGroup"); } }
            public bool IsUnique { get { return Get<bool>("IsUnique"); } }
            public bool IsPrimaryKey { get { return Get<bool>("IsPrimaryKey"); } }
            public bool NoName { get { return Get<bool>("NoName"); } }
            public bool IsConstraint { get { return Get<bool>("IsConstraint"); } }
            public bool NoRecompute { get { return Get<bool>("NoRecompute"); } }
            public int IgnoreDupKey { get { return Get<int>("IgnoreDupKey"); } }
            /// <summary>
            /// GeneratedName may be NULL, so its getter throws until a value is set, for example
            /// through this setter.
            /// </summary>
            public string GeneratedName { get { return Get<string>("GeneratedName"); } set { this["GeneratedName"] = value; } }
            public bool IsPageLockAllowed { get { return Get<bool>("IsPageLockAllowed"); } }
            public bool IsRowLockAllowed { get { return Get<bool>("IsRowLockAllowed"); } }
            public bool HasFilter { get { return Get<bool>("HasFilter"); } }
            public string FilterDefinition { get { return Get<string>("FilterDefinition"); } }
            public bool IsXmlIndex { get { return Get<bool>("IsXmlIndex"); } }
            public int SecondaryXmlIndex { get { return Get<int>("SecondaryXmlIndex"); } }
            /// <summary>
            /// Nullable column: the getter throws when no primary XML index name is stored.
            /// </summary>
            public string PrimaryXmlIndexName { get { return Get<string>("PrimaryXmlIndexName"); } }
            public bool IndexFileGroupIsDefault { get { return Get<bool>("IndexFileGroupIsDefault"); } }
        }

        /// <summary>
        /// Keyed by SchemaName, TableName and Name; RSchema and RTableName name the referenced
        /// table.
        /// </summary>
        public class ForeignDataTable : TypedDataTable<ForeignRow>
        {
            public ForeignDataTable()
                : base("Foreign", "SchemaName TableName Name RSchema RTableName FkeyCnstIsDisabled:b FkeyDeleteCascade:b FkeyUpdateCascade:b " +
                       "FkeyCnstIsColumn:b? FkeyCnstIsNotTrusted:b FkeyCnstIsNotForReplication:b NoName:b GeneratedName?", "SchemaName", "TableName", "Name")
            {
            }
        }

        public class ForeignRow : TypedRow
        {
            public ForeignRow(DataRowBuilder builder) : base(builder) { }
            public string SchemaName { get { return Get<string>("SchemaName"); } }
            public string TableName { get { return Get<string>("TableName"); } }
            public string Name { get { return Get<string>("Name"); } }
            public string RSchema { get { return Get<string>("RSchema"); } }
            public string RTableName { get { return Get<string>("RTableName"); } }
            public bool FkeyCnstIsDisabled { get { return Get<bool>("FkeyCnstIsDisabled"); } }
            public bool FkeyDeleteCascade { get { return Get<bool>("FkeyDeleteCascade"); } }
            public bool FkeyUpdateCascade { get { return Get<bool>("FkeyUpdateCascade"); } }
            public bool FkeyCnstIsNotTrusted { get { return Get<bool>("FkeyCnstIsNotTrusted"); } }
            public bool FkeyCnstIsNotForReplication { get { return Get<bool>("FkeyCnstIsNotForReplication"); } }
            public bool NoName { get { return Get<bool>("NoName"); } }
            /// <summary>
            /// Same NULL rule as IndexRow.GeneratedName: the getter throws until a value is set.
            /// </summary>
            public string GeneratedName { get { return Get<string>("GeneratedName"); } set { this["GeneratedName"] = value; } }
        }

        /// <summary>
        /// Keyed by SchemaName and Name; Definition defaults to an empty string.
        /// </summary>
        public class DefaultCnstDataTable : TypedDataTable<DefaultCnstRow>
        {
            public DefaultCnstDataTable()
                : base("DefaultCnst", "SchemaName Name Definition")
            {
            }

            public DefaultCnstRow FindBySchemaNameName(string schemaName, string name)
            {
                return FindByKey(schemaName, name);
            }
        }

        public class DefaultCnstRow : TypedRow
        {
            public DefaultCnstRow(DataRowBuilder builder) : base(builder) { }
            public string SchemaName { get { return Get<string>("SchemaName"); } }
            public string Definition { get { return Get<string>("Definition"); } }
        }

        /// <summary>
        /// The only table whose key is a single column.
        /// </summary>
        public class UserDataTable : TypedDataTable<UserRow>
        {
            public UserDataTable()
                : base("User", "Name LoginName DbName? IsSqlUser:b? DefaultSchemaName?", "Name")
            {
            }

            /// <summary>
            /// Returns null when no user has that name.
            /// </summary>
            public UserRow FindByName(string name)
            {
                return FindByKey(name);
            }
        }

        public class UserRow : TypedRow
        {
            public UserRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return Get<string>("Name"); } }
            public string LoginName { get { return Get<string>("LoginName"); } }
            /// <summary>
            /// DefaultSchemaName may be NULL; check IsDefaultSchemaNameNull before reading it.
            /// </summary>
            public string DefaultSchemaName { get { return Get<string>("DefaultSchemaName"); } }
            public bool IsDefaultSchemaNameNull() { return IsNull("DefaultSchemaName"); }
        }

        /// <summary>
        /// KeyNo gives a column's position in the index; SortIndexKeyByKeyNo orders by it.
        /// </summary>
        public class IndexKeyDataTable : TypedDataTable<IndexKeyRow>
        {
            public IndexKeyDataTable()
                : base("IndexKey", "SchemaName TableName Name ColumnName KeyNo:i IsDescending:b IndId:i? IsIncluded:b",
                       "SchemaName", "TableName", "Name", "ColumnName")
            {
            }
        }

        public class IndexKeyRow : TypedRow
        {
            public IndexKeyRow(DataRowBuilder builder) : base(builder) { }
            public string ColumnName { get { return Get<string>("ColumnName"); } }
            public int KeyNo { get { return Get<int>("KeyNo"); } }
            public bool IsDescending { get { return Get<bool>("IsDescending"); } }
            public bool IsIncluded { get { return Get<bool>("IsIncluded"); } }
        }

        /// <summary>
        /// Fkey is the referencing column and Rkey the referenced one; KeyNo orders the pairs.
        /// </summary>
        public class ForeignKeyDataTable : TypedDataTable<ForeignKeyRow>
        {
            public ForeignKeyDataTable()
                : base("ForeignKey", "SchemaName TableName Name Fkey Rkey KeyNo:i", "SchemaName", "TableName", "Name", "Fkey")
            {
            }
        }

        public class ForeignKeyRow : TypedRow
        {
            public ForeignKeyRow(DataRowBuilder builder) : base(builder) { }
            public string Fkey { get { return Get<string>("Fkey"); } }
            public string Rkey { get { return Get<string>("Rkey"); } }
            public int KeyNo { get { return Get<int>("KeyNo"); } }
        }

        #endregion
    }
}
