/*
 * Pairs a string type with the PeripheralInfoValue that carries the peripheral's details.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoReturn
    {
        public string type { get; set; }

        public PeripheralInfoValue value {get; set;}
    }
}
