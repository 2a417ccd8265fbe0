/*
 * Holds the sensor state return value under the _ret_ property.
 */
namespace GalvaZo.Model
{
    public class SensorStateResult
    {
        public SensorStateReturn _ret_ { get; set; }
    }
}
