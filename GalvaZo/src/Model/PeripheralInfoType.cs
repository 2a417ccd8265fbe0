/*
 * Groups three integer codes: readingtype, type and unit.
 */
namespace GalvaZo.Model
{
    public class PeripheralInfoType
    {
        public int readingtype { get; set; }
        public int type { get; set; }
        public int unit { get; set; }
    }
}
