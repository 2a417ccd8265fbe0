/*
 * Holds a single integer under _ret_, with no nested return object.
 */
namespace GalvaZo.Model
{
    public class SensorSetStateResult
    {
        public int _ret_ { get; set; }
    }
}
