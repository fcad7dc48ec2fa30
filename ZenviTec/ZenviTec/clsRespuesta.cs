/*
 * Reply deserialized by validaSeriales: a result code, a message, a status id and its description.
 */
namespace ZenviTec
{
    class clsRespuesta
    {
        public string Codigo { get; set; }
        public string Mensaje { get; set; }
        public string IdEstatus { get; set; }
        public string DescripcionEstatus { get; set; }
    }
}
