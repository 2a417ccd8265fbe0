using CCI_Library;

namespace GalvaZo.Interfaces
{
    /// <summary>
    /// Receives each response that WService gets back, paired with the request it answers.
    /// </summary>
    public interface IWebListener
    {
        void ProcessWebResponse(WebRequest request, WebResponse response);
    }
}
