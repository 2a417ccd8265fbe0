/*
 * Describes a device's nameplate: manufacturer, model, part and serial numbers, a nested Rating
 * and an image file URL string.
 */
namespace GalvaZo.Model
{
    public class NamePlate
    {
        public string manufacturer { get; set; }
        public string model { get; set; }
        public string partNumber { get; set; }
        public string serialNumber { get; set; }
        public Rating rating { get; set; }
        public string imageFileURL { get; set; }
    }
}
