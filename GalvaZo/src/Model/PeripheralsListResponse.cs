/*
 * Adds a peripherals list result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class PeripheralsListResponse : Response
    {
        public PeripheralsListResult result { get; set; }
    }
}
