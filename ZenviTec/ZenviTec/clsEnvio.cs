/*
 * Request payload that validaSeriales serializes to JSON for the serial-validation service.
 */
namespace ZenviTec
{
    class clsEnvio
    {
        public string TipoModulo { get; set; }
        public string SerialActivacion { get; set; }
        public string Serie { get; set; }
        public string IdConsultorio { get; set; }
    }
}
