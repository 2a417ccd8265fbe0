/*
 * Adds a sensor state result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class SensorStateResponse : Response
    {
        public SensorStateResult result { get; set; }
    }
}
