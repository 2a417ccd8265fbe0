/*
 * One log entry with an integer id, a long timestamp, and string eventClass and message.
 */
namespace GalvaZo.Model
{
    public class EventLogItem
    {
        public int id { get; set; }
        public long timestamp { get; set; }
        public string eventClass { get; set; }
        public string message { get; set; }
    }
}
