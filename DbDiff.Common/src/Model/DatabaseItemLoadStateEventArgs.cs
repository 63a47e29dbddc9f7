using System;
using DbDiff.Common.Comparer;

namespace DbDiff.Common.Model
{
    public class DatabaseItemLoadStateEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the side whose load state changed, so one handler can serve both databases.
        /// </summary>
        public DatabaseItemLoadStateEventArgs(SelectedDatabase index)
        {
            this.index = index;
        }

        private readonly SelectedDatabase index;
        /// <summary>
        /// new item -- as SelectedDatabase, Value should be DatabaseLeft or DatabaseRight
        /// </summary>
        public SelectedDatabase Index { get { return index; } }
    }
}
