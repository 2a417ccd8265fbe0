/*
 * Gathers a peripheral's device id, its list of port positions, a package class and a ListInfo
 * device reference.
 */
using System.Collections.Generic;

namespace GalvaZo.Model
{
    public class PeripheralInfoValue
    {
        public PeripheralInfoDeviceID deviceID { get; set; }
        public List<PeripheralInfoPosition> position { get; set; }
        public string packageClass { get; set; }
        public ListInfo device { get; set; }
    }
}
