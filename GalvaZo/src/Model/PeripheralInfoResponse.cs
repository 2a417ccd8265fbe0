/*
 * Adds a peripheral info result to the shared Response base type.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoResponse : Response
    {
        public PeripheralInfoResult result { get; set; }
    }
}
