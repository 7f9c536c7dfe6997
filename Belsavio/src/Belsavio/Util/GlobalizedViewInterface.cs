using System.Collections;

namespace Belsavio.Util
{
    /// <summary>
    ///     Interface de suporte internacionalizado.
    ///     Contrato para telas que seguem o padrão Belsavio.
    /// </summary>
    public interface GlobalizedViewInterface
    {
        /// <summary>
        ///     Recupera o mapa de erros.
        /// </summary>
        /// <returns>Mapa de erros.</returns>
        Hashtable getErrorMap();
        /// <summary>
        ///     Carrega os textos no idioma atual.
        /// </summary>
        void loadCulture();

        /// <summary>
        ///     Limpa a tela.
        /// </summary>
        void clearScreen();
    }
}
