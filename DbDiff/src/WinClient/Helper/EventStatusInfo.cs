/*
 * Holds one step of a load for the status display. The id, description and order are fixed, while
 * State and Result stay settable so progress can be recorded as the step runs.
 */
namespace DbDiff.WinClient.Helper
{
    public class EventStatusInfo
    {
        private string _id;
        private string _description;
        private EventState _state;
        private EventResult _result;
        private int _originalOrdeer;

        public string Id
        {
            get { return _id; }
        }
        public string Description
        {
            get { return _description; }
        }
        /// <summary>
        /// The place of the step in the order the steps run; the status form lists them by it.
        /// </summary>
        public int OriginalOrdeer
        {
            get { return _originalOrdeer; }
        }
        public EventState State
        {
            get { return _state; }
            set { _state = value; }
        }
        public EventResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// A new step starts as Waiting with no result; this constructor leaves the order at 0.
        /// </summary>
        public EventStatusInfo(string id, string description)
        {
            _state = EventState.Waiting;
            _result = EventResult.None;
            _id = id;
            _description = description;
        }

        /// <summary>
        /// Sets the order after the chained constructor has set everything else.
        /// </summary>
        public EventStatusInfo(string id, string description, int originalOrdeer)
            : this(id, description)
        {
            _originalOrdeer = originalOrdeer;
        }
    }
}
