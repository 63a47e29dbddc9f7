using System;
using System.Data;
using System.Windows.Forms;

using DbDiff.Common;
using DbDiff.Dataset;

using DbDiff.DatabaseObject;

namespace DbDiff.DbDiffWinClient.Forms
{
    /// <summary>
    /// Raised when a list row is clicked; carries the row, its object type and which database it
    /// came from.
    /// </summary>
    public delegate void RowClickEvent(object obj, RowClickEventArgs args);
    public class RowClickEventArgs : EventArgs
    {
        private DataRow _dataRow;
        private dbObjectsTable _dbItemTypeInfo;
        private int _databaseIndex;

        public DataRow DataRow
        {
            get
            {
                return _dataRow;
            }
        }

        public dbObjectsTable DbItemTypeInfo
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
        /// The arguments are read-only once constructed.
        /// </summary>
        public RowClickEventArgs(DataRow dataRow, dbObjectsTable dbItemTypeInfo, int databaseIndex)
        {
            _dataRow = dataRow;
            _dbItemTypeInfo = dbItemTypeInfo;
            _databaseIndex = databaseIndex;
        }
    }
}
