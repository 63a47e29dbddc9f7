/*
 * Shows the properties of one named database object, chosen by kind, schema and name, in a header
 * and a single details control. Init looks the object up in the database's raw table for that
 * kind. It then reuses or creates the matching info control: UcTableInfo for tables, and
 * UcExecInfo for code objects, views, rules, defaults and users. Init also builds the header
 * title. SetData swaps in a new database and object and runs Init again, so one container can show
 * different objects in turn. UpdateFormData only copies the built title into the header label.
 */
using System;
using System.Windows.Forms;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;


namespace DbDiff.WinClient.Forms.DbItems
{
    public class UcItemDetailsContainer : UcDbItem
    {
        /// <summary>
        /// Used both in the row lookup and in the title. When it is empty, the lookup matches only
        /// rows whose schema is also empty.
        /// </summary>
        private string _SchemaName;

        private DatabaseObjectTypes _itemType;
        /// <summary>
        /// Empty by default. If no row has that name, the info control is given a null row.
        /// </summary>
        private string _objectName;
        public DatabaseObjectTypes ItemType
        {
            get { return _itemType; }
        }

        public UcItemDetailsContainer(DatabaseInfo data, DatabaseObjectTypes itemType)
        {
            InitializeComponent();
            Data = data;
            _itemType = itemType;
            _objectName = string.Empty;
            _SchemaName = string.Empty;
            Init();
        }

        public UcItemDetailsContainer(DatabaseInfo data, DatabaseObjectTypes itemType, string SchemaName, string objectName)
        {
            InitializeComponent();
            Data = data;
            _itemType = itemType;
            _objectName = objectName;
            _SchemaName = SchemaName;
            Init();
        }

        public UcItemDetailsContainer(DatabaseObjectTypes itemType)
        {
            InitializeComponent();
            _itemType = itemType;
            _objectName = string.Empty;
            _SchemaName = string.Empty;
            Init();
        }

        /// <summary>
        /// Doubles single quotes so a name stays inside the quoted literal of the Select
        /// expression. For example, it's_log becomes it''s_log rather than ending the string early.
        /// A null value stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void Init()
        {
            HeaderVisible = true;
            // Picks the raw table and the info control by object kind. UDT and any kind not listed
            // here leave DetailsControl untouched.
            switch (_itemType)
            {
                // Show table info.
                case DatabaseObjectTypes.Table:
                    {
                        // Table rows are keyed by TableName, while the other kinds are matched on
                        // Name.
                        var row = Data.GetRawDatatable(DatabaseObjectTypes.Table).Select(
                            string.Format("TableName='{0}' AND SchemaName='{1}'", EscapeFilterValue(_objectName), EscapeFilterValue(_SchemaName)));
                        // When several rows match, only the first is shown. When none match, the
                        // control receives null.
                        if (DetailsControl != null && DetailsControl is UcTableInfo)
                            ((UcTableInfo)DetailsControl).Init(row.Length > 0 ? row[0] : null, Data, false);
                        else
                            DetailsControl = row.Length > 0 ? new UcTableInfo(row[0], Data, false) : new UcTableInfo(null, Data, false);
                    }
                    break;
                // Show trigger, view, function or stored procedure info
                case DatabaseObjectTypes.Function:
                case DatabaseObjectTypes.Procedure:
                case DatabaseObjectTypes.Trigger:
                case DatabaseObjectTypes.View:
                case DatabaseObjectTypes.Rule:
                case DatabaseObjectTypes.Default:
                        {
                            var row = Data.GetRawDatatable(_itemType).Select(
                                string.Format("Name='{0}' AND SchemaName='{1}'", EscapeFilterValue(_objectName), EscapeFilterValue(_SchemaName)));
                            if (DetailsControl != null && DetailsControl is UcExecInfo)
                                ((UcExecInfo)DetailsControl).Init(row.Length > 0 ? row[0] : null, Data, false, _itemType);
                            else
                                DetailsControl = row.Length > 0 ? new UcExecInfo(row[0], Data, false, _itemType) : new UcExecInfo(null, Data, false, _itemType);

                        }
                        break;
                // Users are matched on name alone, with no schema condition.
                case DatabaseObjectTypes.User:
                    {
                        var row = Data.GetRawDatatable(DatabaseObjectTypes.User).Select(
                            string.Format("Name='{0}'", EscapeFilterValue(_objectName)));
                        if (DetailsControl != null && DetailsControl is UcExecInfo)
                            ((UcExecInfo)DetailsControl).Init(row.Length > 0 ? row[0] : null, Data, false, _itemType);
                        else
                            DetailsControl = row.Length > 0 ? new UcExecInfo(row[0], Data, false, _itemType) : new UcExecInfo(null, Data, false, _itemType);

                    }
                    break;
                // UDT gets a title below but no details control.
                case DatabaseObjectTypes.UDT:
                    break;
            }
            // Any unlisted kind falls to the default and gets an empty label.
            switch (_itemType)
            {
                // Show table info.
                case DatabaseObjectTypes.Table:
                    Title = "Table properties";
                    break;
                // Show trigger, view, function or stored procedure info
                case DatabaseObjectTypes.Procedure:
                    Title = "Stored procedure properties";
                    break;
                case DatabaseObjectTypes.Function:
                    Title = "Function properties";
                    break;
                case DatabaseObjectTypes.Trigger:
                    Title = "Trigger properties";
                    break;
                case DatabaseObjectTypes.View:
                    Title = "View properties";
                    break;
                case DatabaseObjectTypes.User:
                    Title = "User properties";
                    break;
                case DatabaseObjectTypes.Rule:
                    Title = "Rule properties";
                    break;
                case DatabaseObjectTypes.Default:
                    Title = "Default properties";
                    break;
                case DatabaseObjectTypes.UDT:
                    Title = "User defined type properties";
                    break;
                default:
                    Title = string.Empty;
                    break;
            }
            // Schema dbo, name Orders and kind Table give "[dbo].[Orders] Table properties". With
            // empty names the prefix is "[].[]".
            Title = string.Format("[{0}].[{1}] {2}", _SchemaName, _objectName, Title);
            Toolbar = null;
            CommandMenu = null;

        }

        protected override void UpdateFormData()
        {
            // Only the header label is refreshed here, because Init has already filled the details
            // control.
            LblHeader.Text = Title;
        }

        /// <summary>
        /// Replaces all four inputs before running Init again, so the lookup and the title always
        /// use the new database and object together.
        /// </summary>
        public void SetData(DatabaseInfo data, DatabaseObjectTypes itemType, string SchemaName, string objectName)
        {
            Data = data;
            _itemType = itemType;
            _objectName = objectName;
            _SchemaName = SchemaName;
            Init();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
