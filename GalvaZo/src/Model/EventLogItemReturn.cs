/*
 * Pairs the selected entries in selEntries with the log creation time, the first id and the total
 * count allEntryCnt.
 */
using System.Collections.Generic;

namespace GalvaZo.Model
{
    public class EventLogItemReturn
    {
        public long logCreationTime { get; set; }
        public int idFirst { get; set; }
        public int allEntryCnt { get; set; }

        public List<EventLogItem> selEntries { get; set; }
    }
}
