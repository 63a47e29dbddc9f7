/*
 * Produces T-SQL text for objects held in the DbObjectsDs data sets. It builds CREATE TABLE
 * scripts from the constraint, field and index builders, and returns stored definitions of
 * procedures, functions, views and triggers, optionally rewritten to ALTER and prefixed with SET
 * ANSI_NULLS / QUOTED_IDENTIFIER batches. It also builds CREATE USER statements and
 * existence-guarded DROP statements. Every lookup goes through DtObjects, which reads either data
 * sets passed in directly or those reached through a DatabaseInfo. The SqlScriptingOption instance
 * picks the mode, with Drop checked before Alter, and the public Script entry point ends each
 * normally returned result with a GO batch separator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using DbDiff.Common;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Scripting
{
    /// <summary>
    /// Contain all the command for scripting table.
    /// </summary>
    public partial class SqlScripting : IDisposable
    {
        /// <summary>
        /// Set only by the internal constructors; when non-null it takes precedence over
        /// databaseInfo in DtObjects.
        /// </summary>
        private readonly DatabaseDataSets databaseObjects;
        /// <summary>
        /// Set only by the public constructors; used as the data source whenever databaseObjects is
        /// null.
        /// </summary>
        private readonly DatabaseInfo databaseInfo;
        /// <summary>
        /// Evaluated on every access rather than cached.
        /// </summary>
        private DatabaseDataSets DtObjects { get { return databaseObjects ?? databaseInfo.DatabaseObjects.DatabaseInfo.DatabaseDataSets; } }

        /// <summary>
        /// Public and replaceable; the default instance means create mode (Create true, Alter and
        /// Drop false). Dispose sets it to null, after which any scripting call that reads it
        /// fails.
        /// </summary>
        public SqlScriptingOption scriptingOption = new SqlScriptingOption();

        /// <summary>
        /// Construct for scripting a database including tables.
        /// </summary>
        /// <param name="databaseInfo">Information on the database whose objects are scripted</param>
        public SqlScripting(DatabaseInfo databaseInfo)
        {
            this.databaseInfo = databaseInfo;
        }

        public SqlScripting(DatabaseInfo databaseInfo, SqlScriptingOption scriptingOption)
            : this(databaseInfo)
        {
            this.scriptingOption = scriptingOption;
        }

        /// <summary>
        /// Bypasses DatabaseInfo entirely: DtObjects then returns these data sets directly.
        /// </summary>
        internal SqlScripting(DatabaseDataSets databaseObjects)
        {
            this.databaseObjects = databaseObjects;
        }

        internal SqlScripting(DatabaseDataSets databaseObjects, SqlScriptingOption scriptingOption)
            : this(databaseObjects)
        {
            this.scriptingOption = scriptingOption;
        }

        /// <summary>
        /// Collection of data keyed on database object type containing compiled regular expressions 
        /// </summary>
        private static Dictionary<DatabaseObjectTypes, Regex> regexList =
            new Dictionary<DatabaseObjectTypes, Regex>();
        /// <summary>
        /// These patterns turn a stored CREATE into ALTER. Group 1 captures only the CREATE word,
        /// so the rest of the header is kept, and \s* also accepts no space between the words. Only
        /// these object types have an entry; replication procedures share the procedure pattern.
        /// </summary>
        static SqlScripting()
        {
            lock (regexList)
            {
                // Example: 'CREATE PROCEDURE dbo.p' and 'create proc dbo.p' both match, with group
                // 1 covering just the CREATE word in either letter case.
                regexList.Add(DatabaseObjectTypes.Procedure, new Regex("(create)\\s*proc(?:edure)?",
                                                                       RegexOptions.IgnoreCase | RegexOptions.Multiline));
                regexList.Add(DatabaseObjectTypes.Trigger, new Regex("(create)\\s*trigger?",
                                                                     RegexOptions.IgnoreCase | RegexOptions.Multiline));
                regexList.Add(DatabaseObjectTypes.View, new Regex("(create)\\s*view?",
                                                                  RegexOptions.IgnoreCase | RegexOptions.Multiline));
                regexList.Add(DatabaseObjectTypes.Function, new Regex("(create)\\s*func(?:tion)?",
                                                                      RegexOptions.IgnoreCase | RegexOptions.Multiline));
                regexList.Add(DatabaseObjectTypes.ReplicationProcedure, regexList[DatabaseObjectTypes.Procedure]);
            }
        }

        #region 'Garbage Collector'

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only managed state is released: the options reference is dropped when called from
        /// Dispose, while the finalizer path (disposing false) only marks the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    scriptingOption = null;
                }
            }
            // Set on every call; the guard above turns repeated Dispose calls into no-ops.
            disposed = true;
        }

        ~SqlScripting()
        {
            Dispose(false);
        }
        #endregion

        #region Script User Permissions
        public string ScriptUser(string name)
        {
            // An unknown user yields an empty string, which Script still follows with GO.
            DbObjectsDs.UserRow uRow = this.DtObjects.GetUser(name);

            if (uRow == null)
                return string.Empty;

            // The trailing space separates the login from the optional WITH DEFAULT_SCHEMA clause,
            // which is added only when the row has a default schema. Example: user u, login l,
            // schema dbo give CREATE USER u FOR LOGIN l WITH DEFAULT_SCHEMA=dbo, each name passed
            // through SqlString.QuoteName.
            return string.Format("CREATE USER {0} FOR LOGIN {1} ", SqlString.QuoteName(uRow.Name), SqlString.QuoteName(uRow.LoginName))
                    + (uRow.IsDefaultSchemaNameNull() ? string.Empty : string.Format("WITH DEFAULT_SCHEMA={0}", SqlString.QuoteName(uRow.DefaultSchemaName)));
        }
        #endregion

        #region Foreign Key

        /// <summary>
        /// Script a forein key
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="name">table name</param>
        /// <returns></returns>
        public string SriptForeignKey(string schema, string name)
        {
            // The empty foreign key name is handed on unchanged to CreateForeignKey.
            return SriptForeignKey(schema, name, String.Empty);
        }

        /// <summary>
        /// Script a forein key
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="name">table name</param>
        /// <param name="foreignKeyName">if empty script entire table</param>
        /// <returns></returns>
        public string SriptForeignKey(string schema, string name, string foreignKeyName)
        {
            var script = new CreateTable();

            // The table must exist here: the returned row is read in ScriptForeignKey without a
            // null check.
            DbObjectsDs._TableRow tableInfo = DtObjects._Table.FindBySchemaNameTableName(schema, name);
            this.ScriptForeignKey(tableInfo, script, schema, name, foreignKeyName);
            // CreateTable.ToString puts the merged sections in their fixed order and strips the
            // trailing comma.
            return script.ToString();
        }

        private void ScriptForeignKey(DbObjectsDs._TableRow table, CreateTable currentScript, string schema, string name,
            string foreignKeyName)
        {
            // Scripts when the table has foreign keys or when Drop mode is on; the
            // non-short-circuit | evaluates both operands but gives the same result as ||.
            if ((table.TableHasForeignKey) | scriptingOption.Drop)
            {
                var cForeignkey = new CreateForeignKey(schema, name, foreignKeyName, DtObjects, true, scriptingOption);
                cForeignkey.MakeString();
                // Merges the builder's sections into the caller's CreateTable section by section.
                currentScript.Add(cForeignkey.sqlScript);
            }
        }

        #endregion

        #region Table

        /// <summary>
        /// Script the TABLE.
        /// </summary>
        /// <returns></returns>
        public string ScriptTable(string schema, string name)
        {
            CreateTable result = new CreateTable();
            DbObjectsDs._TableRow currentDtRow = DtObjects._Table.FindBySchemaNameTableName(schema, name);
            // A missing table is reported with an exception here, unlike the foreign key path.
            if (currentDtRow == null)
                throw new Exception(string.Format("Table:{0}.{1} does not exists", schema, name));

            // In Drop mode the whole result is the guarded DROP TABLE from DropTable, and none of
            // the create sections are filled.
            if (scriptingOption.Drop == false)
            {
                // Sections can be filled in any order because CreateTable.ToString emits them in a
                // fixed order: fields are added after the key constraints here but still come
                // before them in the output.
                result.createBegin.AddRow(string.Format("CREATE TABLE {0}.{1} (", SqlString.QuoteName(currentDtRow.SchemaName), SqlString.QuoteName(currentDtRow.TableName)));
                if (currentDtRow.TableHasPrimaryKey)
                {
                    var cPrimaryKey = new CreatePrimaryKey(schema, name, string.Empty, DtObjects, scriptingOption);
                    // Primary and unique key clauses end with a comma; CreateTable.ToString
                    // removes the last comma of afterField so none precedes the closing
                    // parenthesis.
                    result.afterField.AddElement(cPrimaryKey.ToString(), false, false);
                }
                if (currentDtRow.TableHasUniqueCnst)
                {
                    var cUniqueKey = new CreateUniqueKey(schema, name, string.Empty, DtObjects, scriptingOption);
                    result.afterField.AddElement(cUniqueKey.ToString(), false, false);
                }

                if (currentDtRow.TableHasForeignKey)
                {
                    var cForeignkey = new CreateForeignKey(schema, name, string.Empty, DtObjects, scriptingOption);
                    cForeignkey.MakeString();
                    result.Add(cForeignkey.sqlScript);
                }

                if (currentDtRow.TableHasCheckCnst)
                {
                    var ckList = new CreateCheck(schema, name, string.Empty, DtObjects, scriptingOption);
                    ckList.MakeString();
                    result.Add(ckList.SqlScript);
                }
                var field = new CreateField(currentDtRow.SchemaName, currentDtRow.TableName, DtObjects, scriptingOption);
                field.MakeString();
                result.Add(field.SqlScript);

                // Example: filegroup PRIMARY and text filegroup TEXT give ') ON PRIMARY
                // TEXTIMAGE_ON TEXT', each name quoted; TEXTIMAGE_ON is left out when
                // TextFileGroup is empty.
                result.createEnd.AddElement(string.Format(") ON {0}", SqlString.QuoteName(currentDtRow.TableFileGroup)), false, false);
                if (currentDtRow.TextFileGroup.Length > 0)
                    result.createEnd.AddElement(string.Format(" TEXTIMAGE_ON {0}", SqlString.QuoteName(currentDtRow.TextFileGroup)), false, false);
                result.createEnd.AddCommandTerminator(String.Empty);

                if (currentDtRow.TableHasIndex)
                {
                    var index = new CreateIndex(schema, name, string.Empty, DtObjects, scriptingOption);
                    // Indexes become separate CREATE INDEX statements placed after the terminated
                    // CREATE TABLE, with a row added before them.
                    result.afterCreateForAlter.AddRow();
                    result.afterCreateForAlter.AddRow(index.ToString());
                }
            }
            else
                result.AddString(DropTable(schema, name));
            return result.ToString();
        }
        #endregion

        #region Scripting
        /// <summary>
        /// Script a procedure/function/view/trigger
        /// </summary>
        /// <param name="name">Object Name</param>
        /// <param name="schema"></param>
        /// <returns>The script</returns>
        private string Script(string schema, string name)
        {
            // Returns the stored definition text from the Details table, or an empty string when
            // no row matches schema and name.
            string result = string.Empty;
            DbObjectsDs.DetailsRow currentRow =
                DtObjects.Details.FindBySchemaNameName(schema, name);
            if (currentRow != null)
                result = currentRow.Text;
            return result;
        }

        /// <summary>
        /// Replace CREATE by ALTER on the script.
        /// </summary>
        /// <param name="objectsTypes">Type of the object</param>
        /// <param name="script">The script</param>
        /// <returns>A new script with ALTER.</returns>
        private string Script(DatabaseObjectTypes objectsTypes, string script)
        {
            StringBuilder result = new StringBuilder();
            Regex rg = null;

            // Only Procedure, Trigger, View, Function and ReplicationProcedure have patterns; any
            // other type reaching here throws.
            if (!regexList.TryGetValue(objectsTypes, out rg))
                throw new NullReferenceException(string.Format("No regex for: {0}", objectsTypes));

            MatchCollection matches = rg.Matches(script);
            // Only the first match is rewritten; with no match the method returns an empty string,
            // not the input script.
            if (matches.Count != 0)
            {
                StringBuilder createClause = new StringBuilder();
                StringBuilder alterClause = new StringBuilder();
                // Example: 'CREATE PROCEDURE dbo.p AS ...' has group 1 at index 0 with length 6,
                // so the prefix is empty and the result is 'ALTER PROCEDURE dbo.p AS ...'; any
                // text before CREATE is kept as the prefix.
                createClause.Append(script.Substring(0, matches[0].Groups[1].Index));
                alterClause.Append("ALTER" + script.Substring(matches[0].Groups[1].Index + matches[0].Groups[1].Length));

                result.Remove(0, result.Length);
                result.Append(createClause);
                result.Append(alterClause);
            }

            return result.ToString();
        }

        /// <summary>
        /// Script the ANSI Nulls or QUTOED Identifer flags (SET ANSI_NULLS, SET QUOTED_IDENTIFIER)
        /// In order for this processing to succeed, the source script command objects must contain the columns for IsAnsiNullsOn and IsQuotedIdentifierOn
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="name"></param>
        /// <param name="objectsTypes"></param>
        /// <returns>The commands generated or a zero-length empty string if the underlying columns IsAnsiNullsOn or IsQuotedIdentifier are not found in the data set</returns>
        private string GetAnsiNulls(string schema, string name, DatabaseObjectTypes objectsTypes)
        {
            var result = new StringBuilder();

            // Maps the object type to the name of the data table holding such objects, then finds
            // the row by its (schema, name) key; the row must exist.
            string qrySourceTable = DatabaseObjectDictionary.ObjectTypes[objectsTypes];
            DataRow sourceRow = DtObjects.Tables[qrySourceTable].Rows.Find(new object[] { schema, name });
            // Only IsAnsiNullsOn is checked; IsQuotedIdentsOn is read whenever that column is
            // present.
            if (sourceRow.Table.Columns.Contains("IsAnsiNullsOn") == false)
                return result.ToString();

            // bool.Parse on ToString needs the stored values to render as True or False; a DBNull
            // value renders as an empty string and makes Parse throw FormatException.
            bool isAnsiNullsOn = bool.Parse(sourceRow["IsAnsiNullsOn"].ToString());
            bool isQuotedIdentOn = bool.Parse(sourceRow["IsQuotedIdentsOn"].ToString());

            // Example: ANSI nulls on and quoted identifiers off give SET ANSI_NULLS ON, GO, a
            // blank line, then SET QUOTED_IDENTIFIER OFF, GO, a blank line, with CRLF breaks, so
            // each setting runs as its own batch before the object script.
            result.Append(isAnsiNullsOn
                        ? string.Format("SET ANSI_NULLS ON{0}GO{0}{0}", "\r\n")
                        : string.Format("SET ANSI_NULLS OFF{0}GO{0}{0}", "\r\n"));
            result.Append(isQuotedIdentOn
                        ? string.Format("SET QUOTED_IDENTIFIER ON{0}GO{0}{0}", "\r\n")
                        : string.Format("SET QUOTED_IDENTIFIER OFF{0}GO{0}{0}", "\r\n"));

            return result.ToString();
        }

        /// <summary>
        /// Script the input data object
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="name">data object name</param>
        /// <param name="objectsTypes">data object type</param>
        /// <returns></returns>
        public string Script(string schema, string name, DatabaseObjectTypes objectsTypes)
        {
            string result = string.Empty;

            try
            {
                // Drop is tested before Alter, so setting both produces DROP statements.
                if (scriptingOption.Drop == false)
                {
                    switch (objectsTypes)
                    {
                        case DatabaseObjectTypes.User:
                            // Users are built from the User table rather than stored text, so
                            // neither Alter conversion nor the SET prefix applies to them.
                            result = ScriptUser(name);
                            break;
                        default:
                            result = Script(schema, name);
                            // The ALTER rewrite runs on the fetched text; a type without a regex
                            // entry throws here, and an empty definition stays empty.
                            if (scriptingOption.Alter)
                                result = Script(objectsTypes, result);

                            // The SET batches are added only when there is a script, so a missing
                            // object yields just the GO separator.
                            if (result != string.Empty)
                                result = GetAnsiNulls(schema, name, objectsTypes) + result;

                            break;
                    }
                }
                else
                {
                    switch (objectsTypes)
                    {
                        case DatabaseObjectTypes.Procedure:
                            result = DropProcedure(schema, name);
                            break;
                        case DatabaseObjectTypes.Function:
                            result = DropFunction(schema, name);
                            break;
                        case DatabaseObjectTypes.Trigger:
                            result = DropTrigger(schema, name);
                            break;
                        // Replication procedures get no DROP statement, and types not listed in
                        // this switch likewise leave the result empty.
                        case DatabaseObjectTypes.ReplicationProcedure:
                            result = String.Empty;
                            break;
                        case DatabaseObjectTypes.View:
                            result = DropView(schema, name);
                            break;
                        case DatabaseObjectTypes.User:
                            result = DropUser(name);
                            break;
                    }

                }
            }
            finally
            {
                // Runs after both branches; if an exception is propagating the appended text is
                // discarded, so callers get either a GO-terminated result or the exception.
                result = result + string.Format("{0}GO{0}{0}", "\r\n");
            }
            return result;
        }
        #endregion

        #region DropTable
        private static string EscapeIdentifier(string identifier)
        {
            // Doubles closing brackets so the name can sit inside [ ]; null becomes empty.
            // Example: a]b becomes a]]b.
            return (identifier ?? string.Empty).Replace("]", "]]");
        }

        private string DropObject(string schema, string name, string sqltype)
        {
            string objectName = string.Format("[{0}].[{1}]", EscapeIdentifier(schema), EscapeIdentifier(name));
            // The bracketed name is also placed inside a string literal for object_id, so single
            // quotes are doubled there only. Example: schema dbo, name o'x, type VIEW give if
            // object_id('[dbo].[o''x]') is not null, then CRLF, a tab and DROP VIEW [dbo].[o'x].
            // No GO is added here; Script appends it.
            return string.Format("if object_id('{0}') is not null {1}\t{2} {3} {4}", objectName.Replace("'", "''"), "\r\n", "DROP", sqltype, objectName);
        }
        public string DropTrigger(string schema, string name)
        {
            return DropObject(schema, name, "TRIGGER");
        }
        public string DropView(string schema, string name)
        {
            return DropObject(schema, name, "VIEW");
        }
        public string DropFunction(string schema, string name)
        {
            return DropObject(schema, name, "FUNCTION");
        }
        public string DropTable(string schema, string tableName)
        {
            return DropObject(schema, tableName, "TABLE");
        }
        public string DropProcedure(string schema, string name)
        {
            return DropObject(schema, name, "PROCEDURE");
        }
        #endregion
    }

    /// <summary>
    /// The instance is passed on to every builder SqlScripting creates, so changing it affects all
    /// later scripts made with it.
    /// </summary>
    public class SqlScriptingOption
    {
        public SqlScriptingOption()
        {
            Drop = false;
            Alter = false;
            Create = true;
        }
        public bool Create { get; set; }
        public bool Alter { get; set; }
        public bool Drop { get; set; }
    }
}
