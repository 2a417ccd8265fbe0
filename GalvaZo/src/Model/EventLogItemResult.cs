/*
 * Holds the event log item return value under the _ret_ property.
 */
namespace GalvaZo.Model
{
    public class EventLogItemResult
    {
        public EventLogItemReturn _ret_ { get; set; }
    }
}
