/*
 * Pairs a string rid with a string type, reused by peripheral lists and values.
 */
namespace GalvaZo.Model
{
    public class ListInfo
    {
        public string rid { get; set; }

        public string type { get; set; }
    }
}
