/*
 * Parameter naming an event log slice by reference id, count, direction and category list.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace GalvaZo.Model
{
    public class EventLogChunkParameter : Parameter
    {
        public int refId { get; set; }
        public int count { get; set; }
        public int direction { get; set; }
        public List<string> categories { get; set; }

        public EventLogChunkParameter()
        {
        }

        /// <summary>
        /// Maps start onto refId, fixes direction at 1 and sets an empty category list; the
        /// parameterless constructor leaves categories null.
        /// </summary>
        public EventLogChunkParameter(int start, int count)
        {
            refId = start;
            this.count = count;
            direction = 1; //Increment
            categories = new List<string>();
        }
    }
}
