/*
 * Declares result and state values for events, plus a contract for objects that can be started and
 * cancelled.
 */
namespace DbDiff.WinClient.Helper
{
    public enum EventResult
    {
        None,
        Failed,
        Successfull,
    }

    public enum EventState
    {
        Waiting,
        Running,
        Cancelled,
        Finished
    }

    interface ICustomThread
    {
        void Start();
        void Cancel();
    }
}
