/*
 * Holds process-wide static state that the invoice entry point and its forms share: the provider
 * code, the connection string, the search form's target table and chosen code, and the CFDI and
 * process fields.
 */
using System.Windows.Forms;

namespace PS_VariablesGlobales
{
    static class Globales
    {
        public static bool bIngresar = false;
        public static byte bytManejadorBD = 0;
        public static string sCadenaDeConexionBD = "";
        public static string sCodigoSeleccionado = "";
        public static byte bytTablaBusqueda = 0;

        public static string sUsosCfdi = "";
        public static string sConfirmaCfdi = "";

        public static string TipoProceso = "";
        public static string TipoComite = "";
        public static string Ambito = "";
        public static string ClaveEntidad = "";
        public static string ClaveContabilidad = "";
        public static string TipoComiteN = "";

        /// <summary>
        /// Resets only the fields listed here. TipoProceso, TipoComite, Ambito, ClaveEntidad and
        /// ClaveContabilidad keep their values across calls.
        /// </summary>
        public static void InicializarVariables()
        {
            bIngresar = false;
            bytManejadorBD = 0;
            sCadenaDeConexionBD = "";
            sCodigoSeleccionado = "";
            bytTablaBusqueda = 0;
            sUsosCfdi = "";
            sConfirmaCfdi = "";
            TipoComiteN = "";
        }
    }
}
