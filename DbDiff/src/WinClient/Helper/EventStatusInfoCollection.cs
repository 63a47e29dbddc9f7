using System.Collections.Generic;

namespace DbDiff.WinClient.Helper
{
    /// <summary>
    /// The status lines of a load, in the order ThreadHelper.GetEventInfos adds them.
    /// </summary>
    public class EventStatusInfoCollection : List<EventStatusInfo>
    {
    }
}
