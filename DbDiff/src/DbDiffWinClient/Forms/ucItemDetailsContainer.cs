/*
 * Shows the properties of one database object under a header. Init looks the object up by name and
 * schema in the loaded objects DataSet of a DatabaseInfo. It hands the first matching row, or null
 * when none matches, to a details control chosen by object type, and then composes the header
 * title. The constructors and SetData all store the type, the names and the data before running
 * Init, so SetData can point an existing container at another object. UpdateFormData only copies
 * the title into the header label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DbDiff.Common;
using DbDiff.Dataset;

using DbDiff.DatabaseObject;
namespace DbDiff.DbDiffWinClient.Forms
{
	/// <summary>
	///  this control displays database object defintion.
	/// </summary>
	public class ucItemDetailsContainer : ucDbItem
	{
        /// <summary>
        /// Object type shown; it picks the DataTable searched, the details control built and the
        /// title suffix.
        /// </summary>
        private dbObjectsTable _itemType;
        /// <summary>
        /// Schema and object name used in the row filter and in the title; the type-only
        /// constructors set both empty, so the title then reads "[].[] ...".
        /// </summary>
        private string _SchemaName;
        private string _objectName;

        public dbObjectsTable ItemType
        {
            get
            {
                return _itemType;
            }
        }

        public ucItemDetailsContainer(DatabaseInfo data, dbObjectsTable itemType)
            :base()
		{
			InitializeComponent();
            _data = data;
            _itemType = itemType;
            _objectName = String.Empty;
            _SchemaName = String.Empty;
			
            Init();
		}
        public ucItemDetailsContainer(DatabaseInfo data, dbObjectsTable itemType, string SchemaName, string objectName)
            :base()
        {
            InitializeComponent();
            _data = data;
            _itemType = itemType;
            _objectName = objectName;
            _SchemaName = SchemaName;
            Init();
        }
        public ucItemDetailsContainer(dbObjectsTable itemType)
            : base()
        {
            InitializeComponent();
            _itemType = itemType;
            _objectName = String.Empty;
            _SchemaName = String.Empty;

            Init();
        }
        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted DataTable.Select literal:
        /// O'Brien gives the filter Name='O''Brien'. Null stays null, and concatenating null adds
        /// nothing, so the filter then compares with ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private void Init()
        {
            _isHeaderVisible = true;

            switch(_itemType)
            {
                case dbObjectsTable.DbTable:

                    // Tables are matched on TableName and schema; Select returns an empty array,
                    // not null, when nothing matches.
                    DataRow[] drow = ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[dbObjectsTable.DbTable.ToString()].Select("TableName='" + EscapeFilterValue(_objectName) + "' AND SchemaName='" + EscapeFilterValue(_SchemaName) + "'");
                    // An existing ucTableInfo is reinitialised instead of replaced, and any other
                    // current control is replaced. Only the first matching row is used, and null
                    // is passed when none matched.
                    if (detailsControl != null && detailsControl is ucTableInfo)
                    {
                        if (drow.Length > 0)
                            ((ucTableInfo)detailsControl).Init(drow[0], (DatabaseInfo)_data, false);
                        else
                            ((ucTableInfo)detailsControl).Init(null, (DatabaseInfo)_data, false);
                    }
                    else
                        if (drow.Length > 0)
                            detailsControl = new ucTableInfo(drow[0], (DatabaseInfo)_data, false);
                        else
                            detailsControl = new ucTableInfo(null, (DatabaseInfo)_data, false);

                    break;

                // These six kinds share ucExecInfo and look in the DataTable named by
                // _itemType.ToString(), matched on Name and schema.
                case dbObjectsTable.DbFunction:
				case dbObjectsTable.DbStoredProcedure:
				case dbObjectsTable.DbTrigger:
				case dbObjectsTable.DbView:
				case dbObjectsTable.DbRule:
				case dbObjectsTable.DbDefault:
					
                    drow = ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[_itemType.ToString()].Select("Name='" + EscapeFilterValue(_objectName) + "' AND SchemaName='" + EscapeFilterValue(_SchemaName) + "'");
                    if (detailsControl != null && detailsControl is ucExecInfo)
                    {
                        if (drow.Length > 0)
                            ((ucExecInfo)detailsControl).Init(drow[0], (DatabaseInfo)_data, false, _itemType);
                        else
                            ((ucExecInfo)detailsControl).Init(null, (DatabaseInfo)_data, false, _itemType);
                    }
                    else
                        if (drow.Length > 0)
                            detailsControl = new ucExecInfo(drow[0], (DatabaseInfo)_data, false, _itemType);
                        else
                            detailsControl = new ucExecInfo(null, (DatabaseInfo)_data, false, _itemType);

                    break;
                case dbObjectsTable.DbUser:

                    // Users are matched on Name only, with no schema condition.
                    drow = ((DbObjectsDs)((DatabaseInfo)_data).DatabaseObjects.DbObj.dtObjects).Tables[_itemType.ToString()].Select("Name='" + EscapeFilterValue(_objectName) + "'");
                    if (detailsControl != null && detailsControl is ucExecInfo)
                    {
                        if (drow.Length > 0)
                            ((ucExecInfo)detailsControl).Init(drow[0], (DatabaseInfo)_data, false, _itemType);
                        else
                            ((ucExecInfo)detailsControl).Init(null, (DatabaseInfo)_data, false, _itemType);
                    }
                    else
                        if (drow.Length > 0)
                            detailsControl = new ucExecInfo(drow[0], (DatabaseInfo)_data, false, _itemType);
                        else
                            detailsControl = new ucExecInfo(null, (DatabaseInfo)_data, false, _itemType);

                    break;
				// No control is built for these kinds, so a control left by an earlier Init stays
				// in place.
				case dbObjectsTable.DbConfigurations:

					break;

				case dbObjectsTable.DbDiskUsage:
	
					break;
				case dbObjectsTable.DbUDT:

					break;
					
            }
            // DbUDT gets a title even though no control is built for it; unlisted kinds get an
            // empty suffix.
            switch (_itemType)
            {
                case dbObjectsTable.DbTable:
                    _title = "Table properties";
                    break;
                case dbObjectsTable.DbStoredProcedure:
                    _title = "Stored procedure properties";
                    break;
                case dbObjectsTable.DbFunction:
                    _title = "Function properties";
                    break;
                case dbObjectsTable.DbTrigger:
                    _title = "Trigger properties";
                    break;
                case dbObjectsTable.DbView:
                    _title = "View properties";
                    break;
                case dbObjectsTable.DbUser:
                    _title = "User properties";
                    break;
                case dbObjectsTable.DbRule:
                    _title = "Rule properties";
                    break;
                case dbObjectsTable.DbDefault:
                    _title = "Default properties";
                    break;
				case dbObjectsTable.DbUDT:
					_title = "User defined type properties";
					break;
                default:
                    _title = String.Empty;
                    break;
            }

			// Example: schema dbo, object Orders and DbTable give "[dbo].[Orders] Table
			// properties"; an unlisted kind gives "[dbo].[Orders] " with a trailing space.
			_title = String.Format("[{0}].[{1}] {2}", _SchemaName, _objectName, _title);
            // Cleared on every Init, so also after each SetData.
            toolbar = null;
            contextMenu = null;
            commandMenu = null;
        }
        protected override void UpdateFormData()
        {
            lblHeader.Text = _title;
        }
        /// <summary>
        /// Init reruns and reuses the current details control when its type fits, but the header
        /// label keeps its old text until UpdateFormData runs again.
        /// </summary>
        public void SetData(DatabaseInfo data, dbObjectsTable itemType, string SchemaName, string objectName)
        {
            _data = data;
            _itemType = itemType;
            _objectName = objectName;
            _SchemaName = SchemaName;
            Init();
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

    }
}
