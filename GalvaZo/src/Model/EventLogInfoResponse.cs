/*
 * Adds an event log info result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class EventLogInfoResponse : Response
    {
        public EventLogInfoResult result { get; set; }
    }
}
