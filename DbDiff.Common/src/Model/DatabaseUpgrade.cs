/*
 * Builds one SQL upgrade script from a DataSetDiff comparison result. The constructor picks the
 * source database by direction and gives it to scriptLeft; Upgrade walks every Diff row that needs
 * a script, sets the shared scriptingOption from the row's message, and appends a routine's script
 * or, for tables, scripts for that table's DiffDetails rows. The options object is reset and
 * changed for each row, so SetScriptingOption must run right before each scripting call.
 */
using System;
using System.Data;
using System.Text;
using DbDiff.Common.DataAccess;
using DbDiff.Common.Helper;
using DbDiff.Common.Scripting;

namespace DbDiff.Common.Model
{
    public class DatabaseUpgrade
    {
        public enum UpgradeDirection
        {
            FromLeft,
            FromRight
        }
        private readonly DataSetDiff diff;
        private readonly Databases databases;
        private readonly UpgradeDirection direction;
        /// <summary>
        /// One options object shared by all rows and handed to scriptLeft each time
        /// SetScriptingOption runs.
        /// </summary>
        private SqlScriptingOption scriptingOption;
        private SqlScripting scriptLeft;
        private SqlScripting scriptRight;

        public DatabaseUpgrade(UpgradeDirection direction, DataSetDiff diff, Databases databases)
        {
            this.direction = direction;
            this.diff = diff;
            this.databases = databases;
            this.direction = direction;
            scriptingOption = new SqlScriptingOption { Alter = true };
            switch (direction)
            {
                case UpgradeDirection.FromLeft:
                    scriptLeft = new SqlScripting(this.databases.DatabaseLeft, scriptingOption);
                    scriptRight = new SqlScripting(this.databases.DatabaseRight, scriptingOption);
                    break;
                // The roles swap here: scriptLeft scripts DatabaseRight, so "left" in these names
                // means the source side.
                case UpgradeDirection.FromRight:
                    scriptLeft = new SqlScripting(this.databases.DatabaseRight, scriptingOption);
                    scriptRight = new SqlScripting(this.databases.DatabaseLeft, scriptingOption);
                    break;
            }
        }

        /// <summary>
        /// Generate Scripting for upgrades both same and difference
        /// </summary>
        /// <returns></returns>
        public string Upgrade()
        {
            // DatabaseCompare stores isDifferent false for objects that differ or are missing, so
            // this takes every object that needs a script.
            DataRow[] rows = diff.dbDiff.Select("isDifferent=false");
            // Sorting details on SchemaName,Name lets FindRows with those two values return every
            // detail row of one table.
            DataView dv = new DataView(diff.dbDiffDetails, string.Empty, "SchemaName,Name", DataViewRowState.CurrentRows);
            StringBuilder sbUpgrade = new StringBuilder();

            foreach (DataSetDiff.dbDiffRow row in rows)
            {
                // Enum.Parse throws ArgumentException when ObjectType names no DatabaseObjectTypes
                // member.
                DatabaseObjectTypes type = (DatabaseObjectTypes)Enum.Parse(typeof(DatabaseObjectTypes), row.ObjectType);
                // Sets Create, Drop or Alter for this object before scriptLeft scripts it.
                SetScriptingOption(row.Msg);
                switch (type)
                {
                    case DatabaseObjectTypes.Function:
                    case DatabaseObjectTypes.ReplicationProcedure:
                    case DatabaseObjectTypes.Procedure:
                    case DatabaseObjectTypes.Trigger:
                    case DatabaseObjectTypes.View:
                        Logger.Instance.Write("Procedure objects script BEGIN", LogEventType.Info);
                        sbUpgrade = sbUpgrade.Append(scriptLeft.Script(row.SchemaName, row.Name, type));
                        Logger.Instance.Write("Procedure objects script END", LogEventType.Info);
                        break;
                    case DatabaseObjectTypes.Table:
                        // The table itself is not scripted; its differing details are.
                        sbUpgrade.Append(UpgradeDetails(dv.FindRows(new object[] { row.SchemaName, row.Name })));
                        break;
                    #region None Executable

                    // These types are accepted but add nothing to the script.
                    case DatabaseObjectTypes.Database:
                        break;
                    case DatabaseObjectTypes.Property:
                        break;
                    case DatabaseObjectTypes.Rule:
                        break;
                    case DatabaseObjectTypes.Default:
                        break;
                    case DatabaseObjectTypes.Server:
                        break;
                    case DatabaseObjectTypes.UDT:
                        break;
                    case DatabaseObjectTypes.User:
                        break;
                    #endregion
                    // Unlisted types, such as Foreign or Check arriving as whole objects, end the
                    // upgrade with an exception.
                    default:
                        throw new Exception(string.Format("No such object type: {0}", type));
                }
            }
            return sbUpgrade.ToString();
        }

        private string UpgradeDetails(DataRowView[] dv)
        {
            StringBuilder sbUpgradeDetails = new StringBuilder();

            string schemaName = string.Empty;
            string name = string.Empty;
            string fieldName = string.Empty;

            foreach (DataRowView dr in dv)
            {
                DataSetDiff.dbDiffDetailsRow row = (DataSetDiff.dbDiffDetailsRow)dr.Row;
                DatabaseObjectTypes type = (DatabaseObjectTypes)Enum.Parse(typeof(DatabaseObjectTypes), row.ObjectType);
                SetScriptingOption(row.MsgDetails);
                switch (type)
                {
                    case DatabaseObjectTypes.Foreign:
                        // A foreign key is scripted only when schema, table or field differs from
                        // the previous detail row, so consecutive rows for one key give one
                        // script; rows are sorted only by schema and table, so repeats separated
                        // by other fields are scripted again.
                        if (schemaName != row.SchemaName || name != row.Name || fieldName != row.FieldName)
                            sbUpgradeDetails.Append(scriptLeft.SriptForeignKey(row.SchemaName, row.Name, row.FieldName));
                        break;
                    #region None Executable

                    // Other detail types add nothing, and types outside this switch are skipped
                    // silently instead of throwing as in Upgrade.
                    case DatabaseObjectTypes.Check:
                        break;
                    case DatabaseObjectTypes.Default:
                        break;
                    case DatabaseObjectTypes.DefaultCnst:
                        break;
                    case DatabaseObjectTypes.Fields:
                        break;
                    case DatabaseObjectTypes.Index:
                        break;

                        #endregion
                }
                // The previous-row values are updated for every detail type, not only foreign
                // keys.
                schemaName = row.SchemaName;
                name = row.Name;
                fieldName = row.FieldName;
            }
            return sbUpgradeDetails.ToString();
        }

        private string MissingMessageConvert(string Msg)
        {
            string convertedMsg = Msg;
            switch (direction)
            {
                case UpgradeDirection.FromLeft:
                    break;
                case UpgradeDirection.FromRight:
                    // Swaps the side labels so the message reads from the source's view: "Db1
                    // missing" becomes "Db2 missing" and back; other messages pass through.
                    switch (Msg)
                    {
                        case "Db1 missing":
                            convertedMsg = "Db2 missing";
                            break;
                        case "Db2 missing":
                            convertedMsg = "Db1 missing";
                            break;
                    }
                    break;
            }
            return convertedMsg;
        }

        private void SetScriptingOption(string Msg)
        {
            // All three flags are cleared first so the previous row's choice does not carry over;
            // a message matching no case leaves every flag false.
            scriptingOption.Create = false;
            scriptingOption.Alter = false;
            scriptingOption.Drop = false;

            string convertedMsg = MissingMessageConvert(Msg);

            // For example, FromRight with "Db1 missing" converts to "Db2 missing" and sets only
            // Create; FromLeft with the same message sets only Drop.
            switch (convertedMsg)
            {
                case "Db2 missing":
                    scriptingOption.Create = true;
                    break;
                case "Db1 missing":
                    scriptingOption.Drop = true;
                    break;
                case "Different":
                    scriptingOption.Alter = true;
                    break;
            }
            // Reassigning the shared object keeps scriptLeft's options in step with this row.
            scriptLeft.scriptingOption = scriptingOption;
        }
    }
}
