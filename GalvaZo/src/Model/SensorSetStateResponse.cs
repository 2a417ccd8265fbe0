/*
 * Adds a sensor set-state result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class SensorSetStateResponse : Response
    {
        public SensorSetStateResult result { get; set; }
    }
}
