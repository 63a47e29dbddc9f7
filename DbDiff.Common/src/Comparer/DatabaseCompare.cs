using System;
using System.Data;
using System.Linq;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Compares the loaded catalogs of two databases, left against right, and writes the result
    /// into Diff: one dbDiff row per object and dbDiffDetails rows for what differs inside it.
    /// </summary>
    public class DatabaseCompare
    {
        public delegate void CompareEventHandler(object sender, CompareEventArgs e);

        public delegate void CompareStartEventHandler(object sender, EventArgs e);

        public delegate void CompareEndEventHandler(object sender, CompareResultEventArgs e);

        /// <summary>
        /// Raised before each object is compared.
        /// </summary>
        public event CompareEventHandler OnCompare;

        public event CompareStartEventHandler OnStart;

        public event CompareEndEventHandler OnEnd;

        private SqlCompareOptions options;

        public DatabaseCompare(DatabaseObjects left, DatabaseObjects right)
        {
            DatabaseInfoBaseLeft = left.DatabaseInfo;
            DatabaseInfoBaseRight = right.DatabaseInfo;
            ErrorMessageTables = new ErrorMessageTables();
            Diff = new DataSetDiff();
            RegMatch = new RegMatch();
        }

        #region Properties

        public DatabaseInfoBase DatabaseInfoBaseLeft { get; private set; }

        public DatabaseInfoBase DatabaseInfoBaseRight { get; private set; }

        public ErrorMessageTables ErrorMessageTables { get; private set; }

        /// <summary>
        /// The result of the last Compare.
        /// </summary>
        public DataSetDiff Diff { get; private set; }

        /// <summary>
        /// Removes from SQL text what the options say not to compare.
        /// </summary>
        public RegMatch RegMatch { get; private set; }

        /// <summary>
        /// Schema of the object being compared.
        /// </summary>
        public string CurrentOwner { get; private set; }

        /// <summary>
        /// Name of the object being compared.
        /// </summary>
        public string CurrentName { get; private set; }

        /// <summary>
        /// Column, index or key inside the current object; set by the structure comparers.
        /// </summary>
        public string CurrentField { get; set; }

        /// <summary>
        /// ID of the current dbDiff row, written into its detail rows.
        /// </summary>
        public int ObjectID { get; private set; }

        #endregion

        /// <summary>
        /// Compares every object kind the options enable, and rules and defaults, which no option
        /// names. isDifferent is stored false for objects
        /// that differ or are missing on one side and true for equal ones, as the diff lists and
        /// DatabaseUpgrade select them.
        /// </summary>
        public void Compare(SqlCompareOptions options)
        {
            this.options = options;
            if (OnStart != null) OnStart(this, EventArgs.Empty);

            Diff = new DataSetDiff();
            ObjectID = 0;
            // Line comments go before white space is removed, block comments after it, so that
            // comments spanning lines are removed as well.
            RegMatch = new RegMatch();
            if (!IsOption(OptionNames.IsCompareComments)) RegMatch.Add(RegMatch.Executes.Comment1);
            if (!IsOption(OptionNames.IsCompareEmail)) RegMatch.Add(RegMatch.Executes.Email);
            RegMatch.Add(RegMatch.Executes.WhiteSpace);
            if (!IsOption(OptionNames.IsCompareComments)) RegMatch.Add(RegMatch.Executes.Comment2);

            if (IsOption(OptionNames.CompareServer))
                CompareObjects(DatabaseObjectTypes.Server, (int)DataRowCompareIndex.Server, CompareMsg.MsgServer);
            if (IsOption(OptionNames.CompareDatabase))
                CompareObjects(DatabaseObjectTypes.Database, (int)DataRowCompareIndex.Database, CompareMsg.MsgDatabase);
            if (IsOption(OptionNames.CompareSchema))
                CompareObjects(DatabaseObjectTypes.User, 1, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareUdt))
                CompareObjects(DatabaseObjectTypes.UDT, (int)DataRowCompareIndex.UserDefiniedTypeAlias, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareTable))
                CompareObjects(DatabaseObjectTypes.Table, (int)DataRowCompareIndex.Field, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareProc))
                CompareObjects(DatabaseObjectTypes.Procedure, (int)DataRowCompareIndex.Procedure, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareView))
                CompareObjects(DatabaseObjectTypes.View, (int)DataRowCompareIndex.Procedure, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareFunction))
                CompareObjects(DatabaseObjectTypes.Function, (int)DataRowCompareIndex.Procedure, CompareMsg.MsgDifferent);
            if (IsOption(OptionNames.CompareTrigger))
                CompareObjects(DatabaseObjectTypes.Trigger, (int)DataRowCompareIndex.Procedure, CompareMsg.MsgDifferent);
            CompareObjects(DatabaseObjectTypes.Rule, (int)DataRowCompareIndex.Rule, CompareMsg.MsgDifferent);
            CompareObjects(DatabaseObjectTypes.Default, (int)DataRowCompareIndex.Default, CompareMsg.MsgDifferent);

            if (OnEnd != null) OnEnd(this, new CompareResultEventArgs());
        }

        private bool IsOption(string name)
        {
            return options.GetCompareOptionBoolValue(name);
        }

        /// <summary>
        /// Compares the rows of one catalog table: left rows with their right match by primary key,
        /// then the right rows without a left match. Server and Database hold one row per side,
        /// which are compared with each other whatever their names.
        /// </summary>
        private void CompareObjects(DatabaseObjectTypes type, int compareIndex, string differentMsg)
        {
            string tableName = DatabaseObjectDictionary.ObjectTypes[type];
            DataTable left = DatabaseInfoBaseLeft.DatabaseDataSets.Tables[tableName];
            DataTable right = DatabaseInfoBaseRight.DatabaseDataSets.Tables[tableName];

            foreach (DataRow row in left.Rows)
                CompareObject(type, row, FindMatch(right, row, type), compareIndex, differentMsg);
            foreach (DataRow row in right.Rows)
                if (FindMatch(left, row, type) == null)
                    CompareObject(type, null, row, compareIndex, differentMsg);
        }

        private static DataRow FindMatch(DataTable table, DataRow row, DatabaseObjectTypes type)
        {
            if (type == DatabaseObjectTypes.Server || type == DatabaseObjectTypes.Database)
                return table.Rows.Count > 0 ? table.Rows[0] : null;
            return table.Rows.Find(table.PrimaryKey.Select(z => row[z.ColumnName]).ToArray());
        }

        /// <summary>
        /// Writes the dbDiff row of one object, present on the left, the right or both.
        /// </summary>
        private void CompareObject(DatabaseObjectTypes type, DataRow left, DataRow right, int compareIndex, string differentMsg)
        {
            DataRow row = left ?? right;
            DataColumn[] key = row.Table.PrimaryKey;
            CurrentOwner = key.Length > 1 ? Convert.ToString(row[key[0]]) : string.Empty;
            CurrentName = Convert.ToString(row[key[key.Length > 1 ? 1 : 0]]);
            CurrentField = string.Empty;

            if (CurrentName.StartsWith("_") && !IsOption(OptionNames.IsCompareUnderscored))
                return;

            ObjectID++;
            if (OnCompare != null) OnCompare(this, new CompareEventArgs(type.ToString(), CurrentName));

            string msg;
            if (left == null)
                msg = CompareMsg.MsgDb1Missing;
            else if (right == null)
                msg = CompareMsg.MsgDb2Missing;
            else
                msg = CompareExisting(type, left, right, compareIndex, differentMsg);

            Diff.dbDiff.Rows.Add(CurrentOwner, CurrentName, type.ToString(), DBNull.Value, left != null, right != null, msg,
                                 msg == CompareMsg.MsgSame, false, ObjectID);
        }

        /// <summary>
        /// Compares an object present on both sides: its own row, then for tables the columns,
        /// indexes, foreign keys and check constraints (new comparers per table, since they
        /// collect their messages), for procedures, views, functions, triggers, rules and defaults the text.
        /// </summary>
        private string CompareExisting(DatabaseObjectTypes type, DataRow left, DataRow right, int compareIndex, string differentMsg)
        {
            var rowCompare = new DataRowCompare(ErrorMessageTables, Diff, DatabaseInfoBaseLeft, RegMatch);
            string result = rowCompare.CompareRow(left, right, type, compareIndex, CurrentOwner, CurrentName, string.Empty, string.Empty, ObjectID);

            switch (type)
            {
                case DatabaseObjectTypes.Table:
                    result += new CompareFieldStructure(this, DatabaseObjectTypes.Fields).Compare();
                    string index = IsOption(OptionNames.CompareIndex) ? new CompareIndexStructure(this, DatabaseObjectTypes.Index).Compare() : string.Empty;
                    string foreign = IsOption(OptionNames.CompareForeign) ? new CompareForeignStructure(this, DatabaseObjectTypes.Foreign).Compare() : string.Empty;
                    string check = IsOption(OptionNames.CompareCheck) ? new CompareCheckStructure(this, DatabaseObjectTypes.Check).Compare() : string.Empty;

                    if (result != string.Empty) return differentMsg;
                    if (index != string.Empty) return CompareMsg.MsgIndexDifferent;
                    if (foreign != string.Empty) return CompareMsg.MsgForKeyDifferent;
                    if (check != string.Empty) return CompareMsg.MsgCheckConstraint;
                    return CompareMsg.MsgSame;
                case DatabaseObjectTypes.Procedure:
                case DatabaseObjectTypes.View:
                case DatabaseObjectTypes.Function:
                case DatabaseObjectTypes.Trigger:
                case DatabaseObjectTypes.Rule:
                case DatabaseObjectTypes.Default:
                    result += CompareText(type, rowCompare);
                    break;
            }
            return result != string.Empty ? differentMsg : CompareMsg.MsgSame;
        }

        /// <summary>
        /// Compares the Details text of the current object as rowCompare compares text columns.
        /// </summary>
        private string CompareText(DatabaseObjectTypes type, DataRowCompare rowCompare)
        {
            DataRow left = DatabaseInfoBaseLeft.DatabaseDataSets.Details.FindBySchemaNameName(CurrentOwner, CurrentName);
            DataRow right = DatabaseInfoBaseRight.DatabaseDataSets.Details.FindBySchemaNameName(CurrentOwner, CurrentName);
            string text1 = left == null ? string.Empty : Convert.ToString(left["Text"]);
            string text2 = right == null ? string.Empty : Convert.ToString(right["Text"]);

            if (rowCompare.IsEqual(text1, text2, true, IsOption(OptionNames.IsCaseSensitive)))
                return string.Empty;

            Diff.dbDiffDetails.AdddbDiffDetailsRow(CurrentOwner, CurrentName, string.Empty, string.Empty, CompareMsg.MsgDifferent, "Text",
                                                   ObjectID, text1, text2, type.ToString());
            return "Text";
        }
    }
}
