using System;
using GalvaZo.Model;

namespace GalvaZo.State
{
    /// <summary>
    /// One event log entry. Date and time are the display text of its timestamp, which counts
    /// seconds since 1970, in local time.
    /// </summary>
    public class LogEntryState
    {
        private int id;
        private long timestamp;
        private string category;
        private string message;

        public LogEntryState(EventLogItem item)
        {
            this.id = item.id;
            this.timestamp = item.timestamp;
            this.category = item.eventClass;
            this.message = item.message;
        }

        public int GetID()
        {
            return id;
        }

        public long GetTimestamp()
        {
            return timestamp;
        }

        public string GetDate()
        {
            return DateTimeOffset.FromUnixTimeSeconds(timestamp).LocalDateTime.ToShortDateString();
        }

        public string GetTime()
        {
            return DateTimeOffset.FromUnixTimeSeconds(timestamp).LocalDateTime.ToLongTimeString();
        }

        public string GetCategory()
        {
            return category;
        }

        public string GetMessage()
        {
            return message;
        }
    }
}
