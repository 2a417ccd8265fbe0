/*
 * Carries the log's creationTime as a long and two integer entry ids, idFirst and idNext.
 */
namespace GalvaZo.Model
{
    public class EventLogInfoReturn
    {
        public long creationTime { get; set; }
        public int idFirst { get; set; }
        public int idNext { get; set; }
    }
}
