/*
 * Event data naming a loaded object's type and name and the database side it came from; all three
 * are set once in the constructor.
 */
using System;
using DbDiff.Common.Comparer;


namespace DbDiff.Common.Model
{    
    /// <summary>
    /// 项目节点录入事件
    /// </summary>
    public class DatabaseItemLoadEventArgs : EventArgs
    {
        public DatabaseItemLoadEventArgs(SelectedDatabase infoIndex, string objectType, string objectName)
        {
            InfoIndex = infoIndex;
            ObjectName = objectName;
            ObjectType = objectType;
        }

        /// <summary>
        /// As SelectedDatabase, Value should be DatabaseLeft or DatabaseRight
        /// </summary>
        public SelectedDatabase InfoIndex { get; private set; }

        public string ObjectType { get; private set; }

        public string ObjectName { get; private set; }
    }
}
