/*
 * Builds an in-memory catalogue of DataTables, one for each name in the DatabaseObjectTypes enum.
 * The constructor creates every table from the enum names. It then finds each configured table by
 * the name DatabaseObjectDictionary.ObjectTypes gives for that type and adds its columns and
 * display captions. All of this happens in the constructor, so each new instance holds its own set
 * of column definitions with no rows in them. Callers reach the tables through Tables, by list
 * position or by name through FindIndexByName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DbDiff.Common.Helper;
using System.IO;

namespace DbDiff.Common.DataAccess
{
    /// <summary>
    /// Each table will be registered here; the item is table itself and index of each table with the information of DataTable. The Table each DataTable is named the same as the DatabaseObjectTypes enum
    /// Also, in each table or DataTable, is listed all columns that will be generatad for each table
    /// </summary>
    [Serializable()]
    public class ErrorMessageTables
    {
        /// <summary>
        /// The order inside the constructor matters. All empty tables must exist before the first
        /// FindIndexByName call, because that method only searches Tables. Each later block assumes
        /// the table it looks up was created by the loop below.
        /// </summary>
        public ErrorMessageTables()
        {
            // Tables must be assigned before the loop, because Add on a null list would throw
            // NullReferenceException.
            Tables = new List<DataTable>();
            // Enum.GetNames returns the member names sorted by their underlying values, so list
            // positions follow enum values. For example, a member with value 0 ends up at
            // Tables[0]. The list gets one table per enum name.
            string[] typeNames = Enum.GetNames(typeof(DatabaseObjectTypes));
            foreach (string typeName in typeNames)
            {
                // The DataTable constructor argument becomes TableName. FindIndexByName matches on
                // exactly that string.
                Tables.Add(new DataTable(typeName));
            }

            // Each lookup below assumes the name in DatabaseObjectDictionary.ObjectTypes is
            // exactly the enum member name of its table. If the two differ, FindIndexByName
            // returns -1 and Tables[-1] throws ArgumentOutOfRangeException. Every block from here
            // to the end of the constructor relies on this.
            int idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Table]);
            // A DataColumn built from a name alone holds strings and has no default value, so
            // every column added in this constructor is string-typed. Repeating a name within one
            // AddRange call throws DuplicateNameException. The column order in the table is the
            // order of this array.
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
                                                    new DataColumn("TableName"),
													new DataColumn("TableHasForeignKey"),
													new DataColumn("TableHasIndex"), 
													new DataColumn("TableHasPrimaryKey"),
                                                    new DataColumn("TableFileGroup"),
                                                    new DataColumn("TableTextInRowLimit"),
                                                    new DataColumn("TableIsPinned"),
                                                    new DataColumn("TableFullTextBackgroundUpdateIndexOn"),
                                                    new DataColumn("TextFileGroup"),
                                                    new DataColumn("TableHasUniqueCnst"),
                                                    new DataColumn("TableHasCheckCnst")});
            // Each caption line fetches its column by name. DataColumnCollection returns null for
            // a name it does not hold, so a name spelled differently from the AddRange entry
            // throws NullReferenceException here at construction time.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            // These captions are set to the literal text "false" rather than a readable label. The
            // same is done for TableHasIndex, TableHasPrimaryKey, TableHasUniqueCnst and
            // TableHasCheckCnst, so any code reading Caption gets the string "false" for these
            // five Table columns.
            Tables[idx].Columns["TableHasForeignKey"].Caption = "false";
            Tables[idx].Columns["TableHasIndex"].Caption = "false";
            Tables[idx].Columns["TableHasPrimaryKey"].Caption = "false";
            Tables[idx].Columns["TableFileGroup"].Caption = "File group";
            Tables[idx].Columns["TableTextInRowLimit"].Caption = "Text row limit";
            Tables[idx].Columns["TableIsPinned"].Caption = "Pinned";
            Tables[idx].Columns["TableFullTextBackgroundUpdateIndexOn"].Caption = "Fulltext update";
            Tables[idx].Columns["TextFileGroup"].Caption = "Text file group";
            Tables[idx].Columns["TableHasUniqueCnst"].Caption = "false";
            Tables[idx].Columns["TableHasCheckCnst"].Caption = "false";

            // Function rows use five columns, and View uses the same five names. Only the caption
            // on Name differs between them.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Function]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
                                                    new DataColumn("Name"),
													new DataColumn("IsQuotedIdentsOn"),
													new DataColumn("IsAnsiNullsOn"),
													new DataColumn("IsSchemaBound")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            // Some captions end with a trailing space, for example "Name ", "Precision ", "Scale
            // ", "Collation ", "Edition ", "KeyNo ", "F.key " and "R.key ". Any code that compares
            // caption text must include that space.
            Tables[idx].Columns["Name"].Caption = "Name ";
            Tables[idx].Columns["IsQuotedIdentsOn"].Caption = "Quoted ident";
            Tables[idx].Columns["IsAnsiNullsOn"].Caption = "Ansi nulls";
            Tables[idx].Columns["IsSchemaBound"].Caption = "Schema bound";

            // AddRange with an empty array adds nothing, so the ReplicationProcedure table stays
            // without columns. The lookup still runs, though, so a name mismatch for this type
            // would throw just like the others.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.ReplicationProcedure]);
            Tables[idx].Columns.AddRange(new DataColumn[] {});

            // Procedure rows share SchemaName, Name, IsQuotedIdentsOn and IsAnsiNullsOn with
            // Function and Trigger. IsStartup is the only column unique to procedures.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Procedure]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
                                                    new DataColumn("Name"),
													new DataColumn("IsStartup"),
													new DataColumn("IsQuotedIdentsOn"),
													new DataColumn("IsAnsiNullsOn")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Proc name";
            Tables[idx].Columns["IsStartup"].Caption = "Exec startup";
            Tables[idx].Columns["IsQuotedIdentsOn"].Caption = "Quoted ident";
            Tables[idx].Columns["IsAnsiNullsOn"].Caption = "Ansi nulls";

            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Trigger]);
            // Trigger rows carry three groups of delete/insert/update flags: first-fired,
            // last-fired and Exec. They also carry the common schema, name and SET-option columns
            // and a disabled flag, fourteen columns in all.
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
                                                    new DataColumn("Name"),
													new DataColumn("IsQuotedIdentsOn"),
													new DataColumn("IsAnsiNullsOn"),
													new DataColumn("IsFirstDeleteTrigger"), 
													new DataColumn("IsFirstInsertTrigger"),
                                                    new DataColumn("IsFirstUpdateTrigger"),
                                                    new DataColumn("IsLastDeleteTrigger"),
                                                    new DataColumn("IsLastInsertTrigger"),
                                                    new DataColumn("IsLastUpdateTrigger"),
                                                    new DataColumn("TriggerIsDisabled"),
                                                    new DataColumn("ExecIsDeleteTrigger"),
                                                    new DataColumn("ExecIsInsertTrigger"),
                                                    new DataColumn("ExecIsUpdateTrigger")});
            // Captions here follow the same order as the AddRange array. Order does not affect the
            // result, because each column is found by name.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Trigger name";
            Tables[idx].Columns["IsQuotedIdentsOn"].Caption = "Quoted ident";
            Tables[idx].Columns["IsAnsiNullsOn"].Caption = "Ansi nulls";
            Tables[idx].Columns["IsFirstDeleteTrigger"].Caption = "First delete trigger";
            Tables[idx].Columns["IsFirstInsertTrigger"].Caption = "First insert trigger";
            Tables[idx].Columns["IsFirstUpdateTrigger"].Caption = "First update trigger";
            Tables[idx].Columns["IsLastDeleteTrigger"].Caption = "Last delete trigger";
            Tables[idx].Columns["IsLastInsertTrigger"].Caption = "Last insert trigger";
            Tables[idx].Columns["IsLastUpdateTrigger"].Caption = "Last update trigger";
            Tables[idx].Columns["TriggerIsDisabled"].Caption = "Trigger disabled";
            Tables[idx].Columns["ExecIsDeleteTrigger"].Caption = "Delete trigger";
			Tables[idx].Columns["ExecIsInsertTrigger"].Caption = "Insert trigger";
			Tables[idx].Columns["ExecIsUpdateTrigger"].Caption = "Update trigger";


            // The View columns are the same five names as Function's. Changing one list without
            // the other would make the two tables differ in shape.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.View]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
                                                    new DataColumn("Name"),
													new DataColumn("IsQuotedIdentsOn"),
													new DataColumn("IsAnsiNullsOn"),
													new DataColumn("IsSchemaBound")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "View name";
            Tables[idx].Columns["IsQuotedIdentsOn"].Caption = "Quoted ident";
            Tables[idx].Columns["IsAnsiNullsOn"].Caption = "Ansi nulls";
            Tables[idx].Columns["IsSchemaBound"].Caption = "Schema bound";


            // Details holds four columns: schema, name, an object type and a Text column.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Details]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name"), 
													new DataColumn("ObjectType"),
                                                    new DataColumn("Text")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Object name";
            // ObjectType and Text get empty captions here. That is a different value from the
            // "false" caption placed on other columns in this constructor.
            Tables[idx].Columns["ObjectType"].Caption = string.Empty;
            Tables[idx].Columns["Text"].Caption = string.Empty;

            // Fields is the widest table: 31 columns, each captioned in the 31 lines that follow.
            // Column names such as Length, Precision, Scale, RuleSchema and RuleName also appear
            // in the UDT table below, with the same captions.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Fields]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("TableName"), 
													new DataColumn("Name"),
													new DataColumn("ColId"),
													new DataColumn("DataTypeName"),
													new DataColumn("BaseTypeName"),
													new DataColumn("Length"),
													new DataColumn("Precision"),
													new DataColumn("Scale"),
													new DataColumn("AllowsNull"),
													new DataColumn("IsIdentity"),
													new DataColumn("IdentSeed"),
													new DataColumn("IdentIncr"),
													new DataColumn("ConstrName"),
                                                    new DataColumn("ConstrNameIsGenerated"),
													new DataColumn("DefConstrSchema"),
													new DataColumn("DefConstrName"),
													new DataColumn("IsComputed"),
													new DataColumn("ComputedText"),
													new DataColumn("IsIdNotForRepl"),
													new DataColumn("IsFulltextIndexed"), 
													new DataColumn("UsesAnsiTrim"),
													new DataColumn("RuleSchema"),
													new DataColumn("RuleName"),
													new DataColumn("Collation"),
                                                    new DataColumn("IsIndexable"),
													new DataColumn("ColType"),
													new DataColumn("IsRowGuidCol"),
													new DataColumn("ConstrSchema"),
													new DataColumn("RoleSchema"),
													new DataColumn("RoleName")});
            // These 31 caption lines must name exactly the 31 columns above. A column left out
            // would keep its name as its caption, and an extra name would throw.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Column name";
            Tables[idx].Columns["ColId"].Caption = "Col order";
            Tables[idx].Columns["DataTypeName"].Caption = "Data type";
            Tables[idx].Columns["BaseTypeName"].Caption = "Base type";
            Tables[idx].Columns["Length"].Caption = "Column length";
            Tables[idx].Columns["Precision"].Caption = "Precision ";
            Tables[idx].Columns["Scale"].Caption = "Scale ";
            Tables[idx].Columns["AllowsNull"].Caption = "Allows Null";
            Tables[idx].Columns["IsIdentity"].Caption = "Is identity";
            Tables[idx].Columns["IdentSeed"].Caption = "Ident seed";
            Tables[idx].Columns["IdentIncr"].Caption = "Ident incr";
            Tables[idx].Columns["ConstrName"].Caption = "Constraint name";
            Tables[idx].Columns["ConstrNameIsGenerated"].Caption = "Generated Name";
            Tables[idx].Columns["DefConstrSchema"].Caption = "Default constraint schema";
            Tables[idx].Columns["DefConstrName"].Caption = "Default constraint name";
            Tables[idx].Columns["IsComputed"].Caption = "Computed";
            Tables[idx].Columns["ComputedText"].Caption = "Computed text";
            Tables[idx].Columns["IsIdNotForRepl"].Caption = "Id not for replication";
            Tables[idx].Columns["IsFulltextIndexed"].Caption = "Full text idexed";
            Tables[idx].Columns["UsesAnsiTrim"].Caption = "Uses ansi trim when table created";
            Tables[idx].Columns["RuleSchema"].Caption = "Rule schema";
            Tables[idx].Columns["RuleName"].Caption = "Rule name";
            Tables[idx].Columns["Collation"].Caption = "Collation ";
            Tables[idx].Columns["IsIndexable"].Caption = "Is Indexable";
            Tables[idx].Columns["ColType"].Caption = "Col type";
            Tables[idx].Columns["IsRowGuidCol"].Caption = "Row GUID";
            Tables[idx].Columns["ConstrSchema"].Caption = "Constraint schema";
            Tables[idx].Columns["RoleSchema"].Caption = "Role schema";
            Tables[idx].Columns["RoleName"].Caption = "Role name";

            // Check has ten columns. Id and GeneratedName get the "false" caption; the rest get
            // readable labels.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Check]);
            Tables[idx].Columns.AddRange(new DataColumn[] {  new DataColumn("SchemaName"), 
													new DataColumn("TableName"), 
													new DataColumn("Name"), 
													new DataColumn("NoName"), 
													new DataColumn("CnsIsDisabled"), 
													new DataColumn("CnsIsNotTrusted"), 
													new DataColumn("CnsNotForReplication"), 
													new DataColumn("Id"),
													new DataColumn("GeneratedName"), 
													new DataColumn("UsesDatabaseCollation")});
            // SchemaName, TableName and Name start the Check, Index, Foreign, IndexKey and
            // ForeignKey tables alike. So a row in any of them can be tied to its owning table by
            // schema and table name.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Check constraint name";
            Tables[idx].Columns["NoName"].Caption = "No name";
            Tables[idx].Columns["CnsIsDisabled"].Caption = "Disabled constraint";
            Tables[idx].Columns["CnsIsNotTrusted"].Caption = "Constraint was enabled without checking existing rows.";
            Tables[idx].Columns["CnsNotForReplication"].Caption = "Not for replication";
            Tables[idx].Columns["Id"].Caption = "false";
            Tables[idx].Columns["GeneratedName"].Caption = "false";
            Tables[idx].Columns["UsesDatabaseCollation"].Caption = "Uses database collation";

            // Index rows describe the index itself. Its key columns go to the IndexKey table
            // below, which repeats SchemaName, TableName, Name and IndId so the two can be
            // matched.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Index]);
            // Index has 24 columns: identity (SchemaName, TableName, Name, IndId), storage
            // options, constraint and uniqueness flags, lock options and the filter and partition
            // settings.
            Tables[idx].Columns.AddRange(new DataColumn[] {  new DataColumn("SchemaName"),
													new DataColumn("TableName"),
													new DataColumn("Name"),
													new DataColumn("IndexFillFactor"),
													new DataColumn("IsClustered"),
													new DataColumn("IsFullTextKey"),
													new DataColumn("IsPadIndex"),
													new DataColumn("IndexFileGroup"),
													new DataColumn("IdxCnstIsDisabled"),
													new DataColumn("IdxCnstIsNotTrusted"),
													new DataColumn("IsUnique"),
													new DataColumn("IsPrimaryKey"),
													new DataColumn("NoName"),
													new DataColumn("IsConstraint"),
													new DataColumn("NoRecompute"),
													new DataColumn("IgnoreDupKey"),
													new DataColumn("IndId"),
													new DataColumn("GeneratedName"),
                                                    new DataColumn("IsPageLockAllowed"),
                                                    new DataColumn("IsRowLockAllowed"),
                                                    new DataColumn("IsDisabled"),
													new DataColumn("HasFilter"),
													new DataColumn("FilterDefinition"),
                                                    new DataColumn("PartitionSchema")});
            // Every one of the 24 Index columns gets a caption below. IndId and GeneratedName are
            // set to "false", as in the other constraint tables.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Index name";
            Tables[idx].Columns["IndexFillFactor"].Caption = "Index fill factor";
            Tables[idx].Columns["IsClustered"].Caption = "Clustered";
            Tables[idx].Columns["IsFullTextKey"].Caption = "Full text key";
            Tables[idx].Columns["IsPadIndex"].Caption = "Pad index";
            Tables[idx].Columns["IndexFileGroup"].Caption = "Filegroup";
            Tables[idx].Columns["IdxCnstIsDisabled"].Caption = "Unique/Primary disabled";
            Tables[idx].Columns["IdxCnstIsNotTrusted"].Caption = "Not trusted";
            Tables[idx].Columns["IsUnique"].Caption = "Unique";
            Tables[idx].Columns["IsPrimaryKey"].Caption = "Primary";
            Tables[idx].Columns["NoName"].Caption = "No name";
            Tables[idx].Columns["IsConstraint"].Caption = "Constraint";
            Tables[idx].Columns["NoRecompute"].Caption = "No recompute";
            Tables[idx].Columns["IgnoreDupKey"].Caption = "Ignore Duplicate Key";
            // IndId here and IndId in IndexKey both use the "false" caption. The shared column is
            // captioned the same way in both tables.
            Tables[idx].Columns["IndId"].Caption = "false";
            Tables[idx].Columns["GeneratedName"].Caption = "false";
            Tables[idx].Columns["IsPageLockAllowed"].Caption = "Page lock enabled";
            Tables[idx].Columns["IsRowLockAllowed"].Caption = "Row lock enabled";
            Tables[idx].Columns["IsDisabled"].Caption = "Index disable";
            Tables[idx].Columns["HasFilter"].Caption = "Filter";
            Tables[idx].Columns["FilterDefinition"].Caption = "Filter definition";
            Tables[idx].Columns["PartitionSchema"].Caption = "Partition schema";

            
            // Foreign describes the constraint and its referenced table (RSchema, RTableName). The
            // column pairs are in ForeignKey below, which repeats SchemaName, TableName and
            // Name.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Foreign]);
            // Foreign has 13 columns. The RSchema and RTableName pair names the referenced table,
            // and the Fkey flags cover disabled, cascade, column-level, trust and replication
            // settings.
            Tables[idx].Columns.AddRange(new DataColumn[] {  new DataColumn("SchemaName"),
													new DataColumn("TableName"), 
													new DataColumn("Name"), 
													new DataColumn("RSchema"), 
													new DataColumn("RTableName"), 
													new DataColumn("FkeyCnstIsDisabled"), 
													new DataColumn("FkeyDeleteCascade"), 
													new DataColumn("FkeyUpdateCascade"), 
													new DataColumn("FkeyCnstIsColumn"), 
													new DataColumn("FkeyCnstIsNotTrusted"), 
													new DataColumn("FkeyCnstIsNotForReplication"),
                                                    new DataColumn("NoName"),
													new DataColumn("GeneratedName")});
            // NoName and GeneratedName are also present in Check and Index. Only GeneratedName
            // gets the "false" caption, in all three tables.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Foreign name";
            Tables[idx].Columns["RSchema"].Caption = "Reference Schema";
            Tables[idx].Columns["RTableName"].Caption = "Reference table";
            Tables[idx].Columns["FkeyCnstIsDisabled"].Caption = "Foreing key disabled";
            Tables[idx].Columns["FkeyDeleteCascade"].Caption = "Delete cascade";
            Tables[idx].Columns["FkeyUpdateCascade"].Caption = "Update cascade";
            Tables[idx].Columns["FkeyCnstIsColumn"].Caption = "Column constraint";
            Tables[idx].Columns["FkeyCnstIsNotTrusted"].Caption = "Fkey was enabled without checking existing rows.";
            Tables[idx].Columns["FkeyCnstIsNotForReplication"].Caption = "Not for replication";
            Tables[idx].Columns["NoName"].Caption = "No name";
            Tables[idx].Columns["GeneratedName"].Caption = "false";

            // Database rows start with Server and Name instead of SchemaName, because a database
            // is identified by the server it sits on.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Database]);
            // Thirty columns are added here: access and auto-option flags, ANSI and SET options,
            // cursor defaults, then status, collation, recovery, version and replication settings.
            // Each one is captioned below.
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("Server"), 
													new DataColumn("Name"), 
													new DataColumn("HasDbAccess"), 
													new DataColumn("IsAutoClose"), 
													new DataColumn("IsAutoCreateStatistics"), 
													new DataColumn("IsAutoShrink"), 
													new DataColumn("IsAutoUpdateStatistics"),
                                                    new DataColumn("IsAnsiNullDefault"),
                                                    new DataColumn("IsAnsiNullsEnabled"),
													new DataColumn("IsAnsiPaddingEnabled"),
													new DataColumn("IsAnsiWarningsEnabled"),
													new DataColumn("IsArithmeticAbortEnabled"),
													new DataColumn("IsNullConcat"),
													new DataColumn("IsNumericRoundAbortEnabled"),
													new DataColumn("IsQuotedIdentifiersEnabled"),
													new DataColumn("IsRecursiveTriggersEnabled"),
													new DataColumn("IsTornPageDetectionEnabled"),
													new DataColumn("IsCloseCursorsOnCommitEnabled"),
													new DataColumn("IsLocalCursorsDefault"),
													new DataColumn("Status"), 
													new DataColumn("Updateability"),  
													new DataColumn("Collation"),  
													new DataColumn("RecoveryOption"), 
													new DataColumn("DatabaseVersion"), 
													new DataColumn("DataBaseLevel"), 
													new DataColumn("IsFulltextEnabled"), 
													new DataColumn("IsInStandBy"),
                                                    new DataColumn("IsMergePublished"),
                                                    new DataColumn("IsSubscribed"),
													new DataColumn("UserAccess")});
            // The caption list runs in the same order as the AddRange array. It names all 30
            // columns, so none falls back to its column name as the caption.
            Tables[idx].Columns["Server"].Caption = "Server name";
            Tables[idx].Columns["Name"].Caption = "Database name";
            Tables[idx].Columns["HasDbAccess"].Caption = "Has Db Access";
            Tables[idx].Columns["IsAutoClose"].Caption = "Database auto close";
            Tables[idx].Columns["IsAutoCreateStatistics"].Caption = "Auto create statistic";
            Tables[idx].Columns["IsAutoShrink"].Caption = "Auto shrink";
            Tables[idx].Columns["IsAutoUpdateStatistics"].Caption = "Auto update statistics";
            Tables[idx].Columns["IsAnsiNullDefault"].Caption = "Database follows SQL-92 rules for allowing null values.";
            Tables[idx].Columns["IsAnsiNullsEnabled"].Caption = "Ansi nulls enabled";
            Tables[idx].Columns["IsAnsiPaddingEnabled"].Caption = "Ansi padding enabled";
            Tables[idx].Columns["IsAnsiWarningsEnabled"].Caption = "Ansi warning enabled";
            Tables[idx].Columns["IsArithmeticAbortEnabled"].Caption = "Arithmetic abort enabled";
            Tables[idx].Columns["IsNullConcat"].Caption = "Null concat";
            Tables[idx].Columns["IsNumericRoundAbortEnabled"].Caption = "Numeric round abort";
            Tables[idx].Columns["IsQuotedIdentifiersEnabled"].Caption = "Quoted identifiers";
            Tables[idx].Columns["IsRecursiveTriggersEnabled"].Caption = "Recursive trigger";
            Tables[idx].Columns["IsTornPageDetectionEnabled"].Caption = "Torn page detection";
            Tables[idx].Columns["IsCloseCursorsOnCommitEnabled"].Caption = "Closer cursor on commit";
            Tables[idx].Columns["IsLocalCursorsDefault"].Caption = "Cursor declarations default to LOCAL";
            Tables[idx].Columns["Status"].Caption = "Database status";
            Tables[idx].Columns["Updateability"].Caption = "Indicates whether data can be modified.";
            Tables[idx].Columns["Collation"].Caption = "Collation ";
            Tables[idx].Columns["RecoveryOption"].Caption = "Recovery mode";
            Tables[idx].Columns["DatabaseVersion"].Caption = "Internal version";
            Tables[idx].Columns["DataBaseLevel"].Caption = "Compatibility level (60,65,70,80)";
            Tables[idx].Columns["IsFulltextEnabled"].Caption = "Full text enabled";
            Tables[idx].Columns["IsInStandBy"].Caption = "Standby";
            Tables[idx].Columns["IsMergePublished"].Caption = "Merge published";
            Tables[idx].Columns["IsSubscribed"].Caption = "Subscribed";
            Tables[idx].Columns["UserAccess"].Caption = "Indicates which users can access the database.";

            // The column name ProcuctVersion is spelled this way in both the AddRange and the
            // caption line. Renaming it in one place only breaks its caption lookup, and any
            // caller using the name breaks too.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Server]);
            // Server rows also start with Server and Name. The remaining eight columns describe
            // collation, edition, product version and level, and four installation flags.
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("Server"), 
													new DataColumn("Name"), 
													new DataColumn("Collation"), 
													new DataColumn("Edition"), 
													new DataColumn("ProcuctVersion"),
													new DataColumn("ProductLevel"), 
													new DataColumn("IsFullTextInstalled"), 
													new DataColumn("IsIntegratedSecurityOnly"), 
													new DataColumn("IsSingleUser"),  
													new DataColumn("IsSyncWithBackup")});
            Tables[idx].Columns["Server"].Caption = "Server name";
            Tables[idx].Columns["Name"].Caption = "Server name";
            Tables[idx].Columns["Collation"].Caption = "Collation ";
            Tables[idx].Columns["Edition"].Caption = "Edition ";
            Tables[idx].Columns["ProcuctVersion"].Caption = "Product version";
            Tables[idx].Columns["ProductLevel"].Caption = "Product level";
            Tables[idx].Columns["IsFullTextInstalled"].Caption = "Fulltext installed";
            Tables[idx].Columns["IsIntegratedSecurityOnly"].Caption = "Windows authentication only";
            Tables[idx].Columns["IsSingleUser"].Caption = "Single user mod";
            Tables[idx].Columns["IsSyncWithBackup"].Caption = "Any database replicated";

            // Rule, Default and DefaultCnst each get the same two columns, SchemaName and Name.
            // Only the caption on Name differs among the three.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Rule]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Rule name";

            // Default uses the same two-column shape as Rule. Only the Name caption differs.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Default]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Default name";

            // DefaultCnst repeats the two-column shape again, with "Def.const. name" as the
            // caption for Name.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.DefaultCnst]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name")});
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "Def.const. name";

            // UDT has eleven columns: the type's name, its nullability and size settings, the base
            // type, and the bound default and rule, each given as a schema and name pair.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.UDT]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name"),
													new DataColumn("AllowNulls"),
													new DataColumn("Length"), 
													new DataColumn("Precision"), 
													new DataColumn("Scale"), 
													new DataColumn("BaseType"), 
													new DataColumn("DefaultSchema"), 
													new DataColumn("DefaultName"), 
													new DataColumn("RuleSchema"), 
													new DataColumn("RuleName")});

            // All eleven UDT columns get captions here. Length, Precision, Scale, RuleSchema and
            // RuleName reuse the same caption text as in Fields.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["Name"].Caption = "UDT name";
            Tables[idx].Columns["AllowNulls"].Caption = "allow null";
            Tables[idx].Columns["Length"].Caption = "Column length";
            Tables[idx].Columns["Precision"].Caption = "Precision ";
            Tables[idx].Columns["Scale"].Caption = "Scale ";
            Tables[idx].Columns["BaseType"].Caption = "base type";
            Tables[idx].Columns["DefaultSchema"].Caption = "Default schema";
            Tables[idx].Columns["DefaultName"].Caption = "Default name";
            Tables[idx].Columns["RuleSchema"].Caption = "Rule schema";
            Tables[idx].Columns["RuleName"].Caption = "Rule name";

            // User rows have no SchemaName. They are identified by Name together with LoginName
            // and DbName.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.User]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("Name"), 
													new DataColumn("LoginName"), 
													new DataColumn("DbName"), 
													new DataColumn("IsSqlUser")});
            Tables[idx].Columns["Name"].Caption = "User name";
            Tables[idx].Columns["LoginName"].Caption = "Login name";
            Tables[idx].Columns["DbName"].Caption = "db name";
            Tables[idx].Columns["IsSqlUser"].Caption = "Sql user";

            // IndexKey holds SchemaName, TableName, Name and IndId to point back to its Index row.
            // It adds ColumnName, KeyNo, IsDescending and IsIncluded, eight columns in all.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.IndexKey]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("TableName"), 
													new DataColumn("Name"), 
													new DataColumn("ColumnName"), 
													new DataColumn("KeyNo"), 
													new DataColumn("IsDescending"),
													new DataColumn("IndId"),
                                                    new DataColumn("IsIncluded")});

            // Here IsIncluded is captioned before IndId, unlike the AddRange order. That has no
            // effect, because captions are set by name and column order comes only from AddRange.
            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Index name";
            Tables[idx].Columns["ColumnName"].Caption = "Column name";
            Tables[idx].Columns["KeyNo"].Caption = "KeyNo ";
            Tables[idx].Columns["IsDescending"].Caption = "Descending";
            Tables[idx].Columns["IsIncluded"].Caption = "Included";
            Tables[idx].Columns["IndId"].Caption = "false";

            // ForeignKey pairs a referencing column (Fkey) with a referenced column (Rkey). KeyNo
            // gives the position of the pair within the key.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.ForeignKey]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("TableName"), 
													new DataColumn("Name"), 
													new DataColumn("Fkey"), 
													new DataColumn("Rkey"), 
													new DataColumn("KeyNo")});

            Tables[idx].Columns["SchemaName"].Caption = "Schema name";
            Tables[idx].Columns["TableName"].Caption = "Table name";
            Tables[idx].Columns["Name"].Caption = "Foreign name";
            Tables[idx].Columns["Fkey"].Caption = "F.key ";
            Tables[idx].Columns["Rkey"].Caption = "R.key ";
            Tables[idx].Columns["KeyNo"].Caption = "KeyNo ";

            // Diff has ten columns. isCheckedLeft and isCheckedRight hold left and right
            // existence, isDifferent and SelectForCompare hold flags, and ID and Msg hold an
            // identifier and a message.
            idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.Diff]);
			Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
													new DataColumn("Name"), 
													new DataColumn("ObjectType"), 
													new DataColumn("DifferentImageType"), 
													new DataColumn("isCheckedLeft"), 
													new DataColumn("isCheckedRight"), 
													new DataColumn("Msg"), 
													new DataColumn("isDifferent"), 
													new DataColumn("SelectForCompare"),
													new DataColumn("ID")});
			// ObjectType, DifferentImageType, Msg and ID get the "false" caption. The other six
			// Diff columns get readable labels.
			Tables[idx].Columns["SchemaName"].Caption = "Schema name";
			Tables[idx].Columns["Name"].Caption = "Object name";
			Tables[idx].Columns["ObjectType"].Caption = "false";
			Tables[idx].Columns["DifferentImageType"].Caption = "false";
			Tables[idx].Columns["isCheckedLeft"].Caption = "Exists left";
			Tables[idx].Columns["isCheckedRight"].Caption = "Exists right";
			Tables[idx].Columns["Msg"].Caption = "false";
			Tables[idx].Columns["isDifferent"].Caption = "Different";
			Tables[idx].Columns["SelectForCompare"].Caption = "Selected";
			Tables[idx].Columns["ID"].Caption = "false";
			
			// DiffDetails has ten columns. Value1 and Value2 carry the compared values, and
			// SchemaName, Name, ID and ObjectType repeat columns from Diff.
			idx = FindIndexByName(DatabaseObjectDictionary.ObjectTypes[DatabaseObjectTypes.DiffDetails]);
            Tables[idx].Columns.AddRange(new DataColumn[] { new DataColumn("SchemaName"), 
										new DataColumn("Name"), 
										new DataColumn("MsgDetails"),
										new DataColumn("ID"), 
										new DataColumn("FieldName"),
										new DataColumn("DetailsErrorType"),
										new DataColumn("Value1"),
										new DataColumn("Value2"),
										new DataColumn("ObjectType"),
										new DataColumn("IndexName")});
			// FieldName is captioned "Name" while the Name column is captioned "Object name". Code
			// reading captions must not confuse the two.
			Tables[idx].Columns["SchemaName"].Caption = "Schema name";
			Tables[idx].Columns["Name"].Caption = "Object name";
			Tables[idx].Columns["MsgDetails"].Caption = "Error message";
			// ID and ObjectType are set to "false" here, as they are in the Diff table.
			Tables[idx].Columns["ID"].Caption = "false";
			Tables[idx].Columns["FieldName"].Caption = "Name";
			Tables[idx].Columns["DetailsErrorType"].Caption = "Details error type";
			Tables[idx].Columns["Value1"].Caption = "Value Db1";
			Tables[idx].Columns["Value2"].Caption = "Value Db2";
			Tables[idx].Columns["ObjectType"].Caption = "false";
            Tables[idx].Columns["IndexName"].Caption = "Index name";
        }
        /// <summary>
        /// Gets the list of tables including DataTable objects
        /// </summary>
        /// <returns><![CDATA[List<DataTable>]]></returns>
        public List<DataTable> Tables { get; private set; }
        /// <summary>
        /// Finds in the table list the index by name.
        /// </summary>
        /// <param name="name">The name of the table to be searched and found</param>
        /// <returns>The index number of the table found by searching by the name of holding List<DataTable></returns>
        public int FindIndexByName(string name)
        {
            // List.FindIndex scans the tables in order and returns the position of the first table
            // whose TableName is equal under ordinal, case-sensitive string comparison. It returns
            // -1 when none matches, and a null name simply matches no table. The list property has
            // a private setter, but callers can still add tables. If two tables then share a name,
            // only the first one's index is returned.
            return Tables.FindIndex(z => z.TableName == name);
        }

		internal void WriteXml(StringWriter sw, XmlWriteMode xmlWriteMode)
		{
		}

		internal void ReadXml(StringReader sr, XmlReadMode xmlReadMode)
		{
		}
    }
}
