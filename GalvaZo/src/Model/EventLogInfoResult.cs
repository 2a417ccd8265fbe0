/*
 * Holds the event log info return value under the _ret_ property.
 */
namespace GalvaZo.Model
{
    public class EventLogInfoResult
    {
        public EventLogInfoReturn _ret_ { get; set; }
    }
}
