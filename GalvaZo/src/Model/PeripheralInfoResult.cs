/*
 * Holds the peripheral info return value under the _ret_ property.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoResult
    {
        public PeripheralInfoReturn _ret_ { get; set; }
    }
}
