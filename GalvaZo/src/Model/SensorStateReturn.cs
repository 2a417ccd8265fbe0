/*
 * Reports an integer timestamp, an availability flag and an integer reading value.
 */
namespace GalvaZo.Model
{
    public class SensorStateReturn
    {
        public int timestamp { get; set; }
        public bool available { get; set; }
        public int value { get; set; }
    }
}
