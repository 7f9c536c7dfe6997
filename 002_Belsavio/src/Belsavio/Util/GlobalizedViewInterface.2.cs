using System.Collections;

namespace Belsavio.Util
{
    /// <summary>
    /// Screen contract: reload localized text, reset inputs, and expose the error map.
    /// </summary>
    public interface GlobalizedViewInterface
    {
        void loadCulture();

        void clearScreen();

        Hashtable getErrorMap();
    }
}
