/*
 * Carries what a clicked row refers to: the DataRow, its object type and a database index. All
 * three are set once by the constructor and read through get-only properties, and RowClickEvent is
 * the handler signature for these args.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Forms.DbItems
{
    public delegate void RowClickEvent(object obj, RowClickEventArgs args);
    public class RowClickEventArgs : EventArgs
    {
        private DataRow _dataRow;
        private DatabaseObjectTypes _dbItemTypeInfo;
        private int _databaseIndex;

        public DataRow DataRow
        {
            get
            {
                return _dataRow;
            }
        }

        public DatabaseObjectTypes DbItemTypeInfo
        {
            get
            {
                return _dbItemTypeInfo;
            }
        }

        public int DatabaseIndex
        {
            get
            {
                return _databaseIndex;
            }
        }

        /// <summary>
        /// Stores the arguments as given, with no null or range checks.
        /// </summary>
        public RowClickEventArgs(DataRow dataRow, DatabaseObjectTypes dbItemTypeInfo, int databaseIndex)
        {
            _dataRow = dataRow;
            _dbItemTypeInfo = dbItemTypeInfo;
            _databaseIndex = databaseIndex;
        }
    }
}
