namespace GalvaZo.Model
{
    /// <summary>
    /// An outlet's rating. None of its values are used, so none are read; the class only lets the
    /// outlet metadata reply deserialize.
    /// </summary>
    public class OutletRating
    {
    }
}
