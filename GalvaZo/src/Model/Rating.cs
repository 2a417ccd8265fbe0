namespace GalvaZo.Model
{
    /// <summary>
    /// The nameplate's rating, each value as the device's display text.
    /// </summary>
    public class Rating
    {
        public string voltage { get; set; }
        public string current { get; set; }
        public string frequency { get; set; }
        public string power { get; set; }
    }
}
