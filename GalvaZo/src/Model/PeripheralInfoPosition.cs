/*
 * Records a port type and a port number as two integers.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoPosition
    {
        public int portType { get; set; }
        public int port { get; set; }
    }
}
