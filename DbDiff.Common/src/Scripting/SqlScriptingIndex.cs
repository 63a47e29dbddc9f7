/*
 * Builds index and key constraint text for table scripts. CreateIndex reads index rows and their
 * key columns through DatabaseDiffData and emits standalone CREATE INDEX statements, covering XML,
 * filtered and included-column forms. CreatePrimaryKey and CreateUniqueKey reuse its clause
 * helpers but emit a comma-terminated constraint clause meant for the inside of CREATE TABLE.
 * CreateTable gathers fragments into named sections that callers fill in any order, merges other
 * CreateTable instances section by section, and joins the sections in fixed order, dropping the
 * comma after the last column or constraint. MiscCommand formats an ALTER TABLE prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DbDiff.Common.DataAccess;

namespace DbDiff.Common.Scripting
{
    /// <summary>
    /// Create an INDEX.
    /// This object write CREATE INDEX ... with all index option.
    /// </summary>
    class CreateIndex : CreateBase
    {
        /// <summary>The Index informations</summary>
        DbObjectsDs.IndexRow indexRow;

        public CreateIndex(string schema, string tableName, string indexName, DatabaseDataSets databaseDataSets, SqlScriptingOption scrOption)
            : base(schema, tableName, indexName, databaseDataSets, scrOption)
        {
        }

        protected DbObjectsDs.IndexRow IndexRow
        {
            get { return indexRow; }
            set { indexRow = value; }
        }

        /// <summary>
        /// Name is passed through, so what is selected depends on DatabaseDiffData.GetIndex;
        /// SqlScripting passes an empty name.
        /// </summary>
        protected override void SetRows()
        {
            DataRowViews = DatabaseDiffData.GetIndex(Schema, TableName, Name);
        }

        /// <summary>
        /// Takes the view at position CurrentRow; with no views IndexRow keeps its previous value
        /// (null at first), and RowScript then writes nothing.
        /// </summary>
        protected override void SetCurrentRow()
        {
            if (DataRowViews != null && DataRowViews.Length > 0)
                IndexRow = ((DbObjectsDs.IndexRow) DataRowViews[CurrentRow].Row);
        }

        /// <summary>
        /// Get key columns for the current Index with the ordering informations.
        /// For example :[Col1], [Col2] DESC, [Col3]
        /// </summary>
        /// <returns>sql string with colmun list.</returns>
        protected virtual string Keys()
        {
            String result = string.Empty;
            // Key and included columns come from the same query; IsIncluded separates them here
            // and in IncludeColumn.
            DataRowView[] rows = DatabaseDiffData.GetIndexKeys(Schema, TableName, IndexRow.Name);
            DbObjectsDs.IndexKeyRow row = null;

            if (rows.Length > 0)
            {
                foreach (DataRowView drv in rows)
                {
                    row = ((DbObjectsDs.IndexKeyRow) drv.Row);
                    if (!row.IsIncluded)
                        result += QuoteName(row.ColumnName) +
                                  (row.IsDescending ? " DESC" : string.Empty) + ",";
                }
            }
            // At least one non-included key column is required: with none, LastIndexOf returns -1
            // and Remove throws. Example: Col1 ascending and Col2 descending build 'Col1,Col2
            // DESC,' with quoted names, and the final comma is removed.
            result = result.Remove(result.LastIndexOf(","), 1);
            return result;
        }

        protected virtual string IncludeColumn()
        {
            String result = string.Empty;
            DataRowView[] rows = DatabaseDiffData.GetIndexKeys(Schema, TableName, IndexRow.Name);
            DbObjectsDs.IndexKeyRow row = null;

            if (rows.Length > 0)
            {
                foreach (DataRowView drv in rows)
                {
                    row = ((DbObjectsDs.IndexKeyRow) drv.Row);
                    if (row.IsIncluded)
                        result += QuoteName(row.ColumnName) +
                                  (row.IsDescending ? " DESC" : string.Empty) + ",";
                }
            }
            // An index without included columns is normal, so here the comma removal is guarded
            // and an empty string is returned.
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Remove(result.LastIndexOf(","), 1);
            }
            return result;
        }

        /// <summary>
        /// Get the Index name if not blank.
        /// </summary>
        /// <returns>The script for the Index Name</returns>
        protected string IndexName()
        {
            return IndexRow.NoName
                       ? string.Empty
                       : QuoteName(IndexRow.Name);
        }

        /// <summary>
        /// Get the script for UNIQUE.
        /// </summary>
        /// <returns>The script for unique or blank</returns>
        protected string Unique()
        {
            return IndexRow.IsUnique ? cmdUnique : string.Empty;
        }

        /// <summary>
        /// Get the script for CLUSTERED.
        /// </summary>
        /// <returns>The script for CLUSTERED or NONCLUSTERED</returns>
        protected string Clustered()
        {
            // Only what differs from the SQL Server default is written: a primary key constraint
            // defaults to clustered, so it gets NONCLUSTERED when not clustered and nothing
            // otherwise; any other index or constraint gets cmdClustered only when clustered.
            return !IndexRow.IsConstraint || (IndexRow.IsConstraint && !IndexRow.IsPrimaryKey)
                       ? (IndexRow.IsClustered
                              ? cmdClustered
                              : string.Empty)
                       : (IndexRow.IsClustered
                              ? string.Empty
                              : "NONCLUSTERED");
        }

        /// <summary>
        /// Get the INDEX or the CONSTRAINT script
        /// </summary>
        /// <returns>The script for INDEX or CONSTRAINT</returns>
        protected string IndexType()
        {
            // For XML indexes, SecondaryXmlIndex 0 marks the primary XML index and any other value
            // a secondary one. Other constraints give cmdPrimary only when both IsPrimaryKey and
            // IsUnique are set, else cmdUnique, and plain indexes give cmdIndex.
            if (IndexRow.IsXmlIndex)
            {
                // https://msdn.microsoft.com/en-us/library/ms178101.aspx XML index section
                switch (IndexRow.SecondaryXmlIndex)
                {
                    case 0:
                        return "PRIMARY XML INDEX";
                    default:
                        return "XML INDEX";
                }
            }
            else
                return
                    IndexRow.IsConstraint
                        ? IndexRow.IsPrimaryKey && IndexRow.IsUnique
                              ? cmdPrimary
                              : cmdUnique
                        : cmdIndex;
        }

        /// <summary>
        /// Build the ON part for the FILEGROUP option. :ON [Filegroup] - if Index is in default group then the script is :ON [DEFAULT]
        /// </summary>
        /// <returns>The ON index script.</returns>
        protected string FileGroup()
        {
            // The inner Format escapes the placeholder as {{0}}, producing cmdOn followed by '
            // {0}', which the outer Format fills with the quoted filegroup, or with DEFAULT when
            // the index uses the default filegroup.
            return string.Format(string.Format("{0} {{0}}", cmdOn),
                                 QuoteName(IndexRow.IndexFileGroupIsDefault
                                               ? "DEFAULT"
                                               : IndexRow.IndexFileGroup));
        }

        /// <summary>
        /// Build the CREATE option for the CREATE INDEX / CONSTRAINT script.
        /// </summary>
        /// <returns>The option for the index or table if constraint.</returns>
        protected string IndexOption()
        {
            // WITH
            string result = string.Empty;
            // The pad index, ignore duplicate key and no-recompute options are written only for
            // plain indexes; constraint clauses get just fill factor and the two lock options.
            if (!IndexRow.IsConstraint)
            {
                result +=
                    string.Format("{0} = {1}, ",
                                  cmdPadIndex,
                                  IndexRow.IsPadIndex ? cmdOn : cmdOff);
            }

            // A fill factor of 0 is the server default and is left out.
            if (IndexRow.IndexFillFactor != 0)
                result += string.Format(string.Format("{0} = {{0}}, ", cmdFillFactor), IndexRow.IndexFillFactor);

            if (!IndexRow.IsConstraint)
            {
                // IgnoreDupKey is numeric here; only the value 1 counts as on.
                result += string.Format("{0} = {1}, ",
                              cmdIgnoreDupKey,
                              IndexRow.IgnoreDupKey == 1 ? cmdOn : cmdOff) ;

                result += string.Format("{0} = {1}, ",
                                  cmdNoReCompute,
                                  IndexRow.NoRecompute ? cmdOn : cmdOff);
            }


            // The two lock options are always added, so the list is never empty and the WITH
            // clause is always produced.
            result += string.Format("ALLOW_ROW_LOCKS = {0}, ",
                                    IndexRow.IsRowLockAllowed ? cmdOn : cmdOff);

            result += string.Format("ALLOW_PAGE_LOCKS = {0}, ",
                                    IndexRow.IsPageLockAllowed ? cmdOn : cmdOff);

            if (result.Length > 0)
            {
                // Each option ends in ', '; removing the last comma leaves its space before the
                // closing parenthesis, and the WITH clause starts on a new line.
                result = string.Format("{0}WITH ({1})", CrLf, result.Remove(result.LastIndexOf(","), 1)).TrimEnd(' ');
            }
            return result;
        }

        protected override void RowScript()
        {
            if (IndexRow != null)
            {
                // Both are computed before any element is added; the option text is written once
                // more for a secondary XML index after its USING clause.
                string includeColumns = this.IncludeColumn();
                string indexOptions = this.IndexOption();

                AddElement(cmdCreate, false, true);
                AddElement(Unique(), false, true);
                AddElement(Clustered(), false, true);
                AddElement(IndexType(), false, true);
                //Index Name
                AddElement(IndexName(), false, true);
                AddElement(cmdOn, false, true);
                //Table Name
                AddElement(QuoteName(Schema, TableName), false, true);
                //The All colmuns
                AddElement(
                    string.Format("({0}){1}", Keys(), includeColumns != string.Empty ? string.Format(" INCLUDE ({0})", includeColumns) : String.Empty),
                    false, true);


                // The filtered
                if (IndexRow.HasFilter)
                    AddElement(FilteredIndex(), false, true);

                // XML index has no fileg group or create options on SQL
                if (!IndexRow.IsXmlIndex)
                {
                    AddElement(indexOptions, false, true);
                    AddElement(FileGroup(), false, true);
                }

                // A secondary XML index gets its USING XML INDEX ... FOR clause followed by the
                // options skipped above; a primary XML index (value 0) gets neither.
                if (IndexRow.SecondaryXmlIndex > 0)
                {
                    AddElement(SecondaryXmlIndex(), false, true);
                    AddElement(indexOptions, false, true);
                }
                // The resulting order is CREATE, unique, clustered, index type, name, ON, table,
                // (keys) with optional INCLUDE, optional WHERE, then options and filegroup for
                // non-XML indexes.
                AddCommandTerminator(String.Empty);
                AddRow();
            }
        }

        protected string FilteredIndex()
        {
            // The stored filter definition is inserted as is, on its own line.
            return IndexRow.HasFilter ? string.Format("{0}WHERE {1}", CrLf, IndexRow.FilterDefinition) : string.Empty;
        }

        protected string SecondaryXmlIndex()
        {
            var result = string.Format("{0}USING XML INDEX {1} FOR ", CrLf, QuoteName(IndexRow.PrimaryXmlIndexName));
            // Values 1, 2 and 3 map to PATH, PROPERTY and VALUE; any other value leaves the clause
            // ending in FOR.
            switch (IndexRow.SecondaryXmlIndex)
            {
                case 1:
                    result += "PATH";
                    break;
                case 2:
                    result += "PROPERTY";
                    break;
                case 3:
                    result += "VALUE";
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Scripts a key as a clause inside CREATE TABLE instead of a standalone statement, reusing the
    /// CreateIndex helpers.
    /// </summary>
    class CreatePrimaryKey : CreateIndex
    {
        /// <summary>
        /// Construct the script.
        /// </summary>
        /// <param name="schema">Schema of Table</param>
        /// <param name="tableName">Table Name</param>
        /// <param name="primaryKeyName">PrimaryKey name</param>
        /// <param name="dtObjects">see SqlScripting</param>
        /// <param name="scrOption">see SqlScripting</param>
        public CreatePrimaryKey(string schema, string tableName, string primaryKeyName, DatabaseDataSets dtObjects, SqlScriptingOption scrOption)
            : base(schema, tableName, primaryKeyName, dtObjects, scrOption)
        {
        }

        protected override void SetRows()
        {
            // Name is not used: a table has at most one primary key.
            DataRowViews = DatabaseDiffData.GetPrimaryKey(Schema, TableName);
        }

        /// <summary>
        /// Create the script of the key constraint inside the table script.
        /// </summary>
        protected override void RowScript()
        {
            if (this.IndexRow != null)
            {
                // Unnamed constraints leave out both CONSTRAINT and the name.
                if (!IndexRow.NoName)
                    AddElement(cmdConstraint, true, true);

                AddElement(IndexName(), false, true);
                AddElement(IndexType(), IndexRow.NoName, true);
                AddElement(Clustered(), false, false);

                AddRow();
                AddRowWithTabAndNewLine("(");
                // Key columns sit on their own tab-indented line between the parentheses.
                AddElement("\t" + Keys(), true, true);
                AddRow();
                AddElement(")", true, true);

                // With Option for index but inside the Table/View Text.
                AddElement(IndexOption(), false, true);
                AddElement(FileGroup(), false, true);
                // The clause ends with a comma so other clauses can follow; CreateTable.ToString
                // removes the last comma of afterField.
                AddRowWithComma();
            }
        }
    }

    /// <summary>
    /// Keeps the fragments of one CREATE TABLE per section, so each builder can fill several
    /// sections and be merged in one step.
    /// </summary>
    class CreateTable : SqlString
    {
        public readonly SqlString beforeCreate = new SqlString(string.Empty);
        public readonly SqlString createBegin = new SqlString(string.Empty);
        public readonly SqlString field = new SqlString(string.Empty);
        public readonly SqlString afterField = new SqlString(string.Empty);
        public readonly SqlString createEnd = new SqlString(string.Empty);
        public readonly SqlString afterCreateForBind = new SqlString(string.Empty);
        public readonly SqlString afterCreateForAlter = new SqlString(string.Empty);

        public CreateTable() : base(string.Empty) { }

        /// <summary>
        /// Appends each section of crTable to the matching section here; the order of Add calls
        /// only matters within a section.
        /// </summary>
        public void Add(CreateTable crTable)
        {
            beforeCreate.AddSqlString(crTable.beforeCreate);
            createBegin.AddSqlString(crTable.createBegin);
            field.AddSqlString(crTable.field);
            afterField.AddSqlString(crTable.afterField);
            createEnd.AddSqlString(crTable.createEnd);
            afterCreateForBind.AddSqlString(crTable.afterCreateForBind);
            afterCreateForAlter.AddSqlString(crTable.afterCreateForAlter);
        }

        public override string ToString()
        {
            // If afterField is empty, the last comma is removed from the fields; otherwise the
            // fields keep their commas and the last comma of afterField goes. Example: fields 'a
            // int,' and 'b int,' with a primary key clause ending in ',' keep 'b int,' and lose
            // the clause's comma. A non-empty afterField must contain a comma.
            string f = field.ToString();
            string a = afterField.ToString();
            if (a.Length == 0)
            {
                if (f.LastIndexOf(",") != -1) f = f.Remove(f.LastIndexOf(","), 1);
            }
            else
                a = a.Remove(a.LastIndexOf(","), 1);

            // Output order is fixed: beforeCreate, createBegin, fields, key constraints,
            // createEnd, then afterCreateForAlter before afterCreateForBind, which is not their
            // declaration order.
            return beforeCreate.ToString() + createBegin + f + a + createEnd + afterCreateForAlter + afterCreateForBind;
        }
    }

    /// <summary>
    /// Inherits the primary key clause layout; for rows that are not primary keys IndexType yields
    /// cmdUnique and Clustered writes cmdClustered only for clustered ones.
    /// </summary>
    class CreateUniqueKey : CreatePrimaryKey
    {
        /// <summary>
        /// Construct the script.
        /// </summary>
        /// <param name="schema">Schema of Table</param>
        /// <param name="tableName">Table Name</param>
        /// <param name="uniqueKeyName">UniqueKey name</param>
        /// <param name="dtObjects">see SqlScripting</param>
        /// <param name="scrOption">see SqlScripting</param>
        public CreateUniqueKey(string schema, string tableName, string uniqueKeyName, DatabaseDataSets dtObjects, SqlScriptingOption scrOption)
            : base(schema, tableName, uniqueKeyName, dtObjects, scrOption)
        {
        }

        protected override void SetRows()
        {
            // Unlike the primary key, the constraint name is passed on to GetUniqueKey.
            DataRowViews = DatabaseDiffData.GetUniqueKey(Schema, TableName, Name);
        }
    }

    class MiscCommand : SqlString
    {
        public MiscCommand() { }

        public string AlterTable(string schema, string name)
        {
            // Returns only the ALTER TABLE prefix with schema and table quoted; no action clause
            // is included.
            return string.Format("ALTER TABLE {0}.{1}", QuoteName(schema), QuoteName(name));
        }
    }
}
