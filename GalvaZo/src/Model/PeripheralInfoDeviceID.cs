/*
 * Identifies a peripheral by serial string, nested PeripheralInfoType, actuator flag and integer
 * channel.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoDeviceID
    {
        public string serial { get; set; }
        public PeripheralInfoType type { get; set; }
        public bool isActuator { get; set; }
        public int channel { get; set; }
    }
}
