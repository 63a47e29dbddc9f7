using System;
using DbDiff.Common.Helper;

namespace DbDiff.WinClient.Helper
{
    /// <summary>
    /// An error of the client, with the failure that caused it as InnerException.
    /// </summary>
    [Serializable]
    public class DbDiffClientException : DbDiffException
    {
        public DbDiffClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public DbDiffClientException(string message, string caller, Exception innerException)
            : base(message, caller, innerException)
        {
        }
    }
}
