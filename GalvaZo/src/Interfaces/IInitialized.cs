namespace GalvaZo.Interfaces
{
    /// <summary>
    /// A piece of cached state that knows whether everything it needs has been read.
    /// </summary>
    public interface IInitialized
    {
        bool IsInitialized();
    }
}
