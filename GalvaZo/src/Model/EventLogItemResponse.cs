/*
 * Adds an event log item result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class EventLogItemResponse : Response
    {
        public EventLogItemResult result { get; set; }
    }
}
