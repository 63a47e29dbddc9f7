/*
 * Event data holding the type and name of a database object, both set once in the constructor.
 */
using System;

namespace DbDiff.Common.Comparer
{
    public class CompareEventArgs : EventArgs
    {
        public CompareEventArgs(string objectType, string objectName)
        {
            ObjectName = objectName;
            ObjectType = objectType;
        }

        public string ObjectType { get; private set; }

        public string ObjectName { get; private set; }
    }
}
