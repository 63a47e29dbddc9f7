using System;
using System.Data;
using System.Linq;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares two rows of the same catalog table column by column, as the compare options of one
    /// database say, and writes one detail row per differing column.
    /// </summary>
    public class DataRowCompare
    {
        /// <summary>
        /// Columns holding SQL text; they are compared after RegMatch has removed what the options
        /// ignore (comments, white space).
        /// </summary>
        private static readonly string[] textColumns = { "ComputedText", "Definition", "FilterDefinition", "Text" };

        private readonly ErrorMessageTables errorMessageTables;
        private readonly DataSetDiff diff;
        private readonly DatabaseInfoBase databaseInfoBase;
        private readonly RegMatch regMatch;

        public DataRowCompare(ErrorMessageTables errorMessageTables, DataSetDiff diff, DatabaseInfoBase databaseInfoBase, RegMatch regMatch)
        {
            this.errorMessageTables = errorMessageTables;
            this.diff = diff;
            this.databaseInfoBase = databaseInfoBase;
            this.regMatch = regMatch;
        }

        /// <summary>
        /// Compares the columns from ordinal compareIndex on whose option (same name, listing this
        /// table in its TableName) is "true", and whose ControlledBy option, if any, is "true" too.
        /// A negative compareIndex compares nothing.
        /// </summary>
        /// <returns>The captions of the differing columns, comma-joined; empty when equal.</returns>
        public string CompareRow(DataRow row1, DataRow row2, DatabaseObjectTypes objectType, int compareIndex, string owner, string name,
                                 string field, string indexName, int objectId)
        {
            string result = string.Empty;
            if (compareIndex < 0)
                return result;

            SqlCompareOptions options = databaseInfoBase.SqlObjectOptions;
            bool isCaseSensitive = options.GetCompareOptionBoolValue(OptionNames.IsCaseSensitive);
            string tableName = row1.Table.TableName;

            for (int i = compareIndex; i < row1.Table.Columns.Count; i++)
            {
                string columnName = row1.Table.Columns[i].ColumnName;
                CompareOption option = options.CompareOptionsList.FirstOrDefault(
                    z => z.Name == columnName && z.TableName.Split('@').Contains(tableName));

                if (option == null || !IsOn(option.Value) || !row2.Table.Columns.Contains(columnName))
                    continue;
                if (!string.IsNullOrEmpty(option.ControlledBy) && !IsOn(options.GetCompareOptionValue(option.ControlledBy)))
                    continue;

                object value1 = row1[i];
                object value2 = row2[columnName];
                if (IsEqual(value1, value2, textColumns.Contains(columnName), isCaseSensitive))
                    continue;

                string caption = Caption(tableName, columnName);
                diff.dbDiffDetails.AdddbDiffDetailsRow(owner, name, field, indexName, CompareMsg.MsgDifferent, caption, objectId,
                                                       Convert.ToString(value1), Convert.ToString(value2), objectType.ToString());
                result += (result != string.Empty ? "," : string.Empty) + caption;
            }
            return result;
        }

        private static bool IsOn(string value)
        {
            return string.Equals((value ?? string.Empty).Trim(), bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// DBNull equals only DBNull. Strings compare case-insensitively unless the case-sensitive
        /// option is set, text columns after RegMatch.
        /// </summary>
        internal bool IsEqual(object value1, object value2, bool isText, bool isCaseSensitive)
        {
            if (value1 == DBNull.Value || value2 == DBNull.Value)
                return value1 == value2;

            string text1 = value1 as string;
            string text2 = value2 as string;
            if (text1 == null || text2 == null)
                return value1.Equals(value2);

            if (isText)
            {
                text1 = regMatch.Replace(text1);
                text2 = regMatch.Replace(text2);
            }
            return string.Compare(text1, text2, isCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// The column caption from ErrorMessageTables, or the column name where none exists.
        /// </summary>
        private string Caption(string tableName, string columnName)
        {
            int idx = errorMessageTables.FindIndexByName(tableName);
            if (idx == -1 || !errorMessageTables.Tables[idx].Columns.Contains(columnName))
                return columnName;
            return errorMessageTables.Tables[idx].Columns[columnName].Caption;
        }
    }
}
