using System;

namespace DbDiff.Common.Comparer
{
    /// <summary>
    /// Raised by DatabaseCompare.OnEnd when a comparison has finished; the result is in
    /// DatabaseCompare.Diff.
    /// </summary>
    public class CompareResultEventArgs : EventArgs
    {
    }
}
