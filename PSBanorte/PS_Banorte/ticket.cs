namespace PS_Banorte
{
    /// <summary>
    /// Los datos de un comprobante de la terminal que funciones llena y CreaTicket imprime.
    /// </summary>
    public class ticket
    {
        /// <summary>
        /// Every field starts as "" rather than null, so a field that is never set can still be
        /// concatenated or measured. Importe is kept as text, not as a number.
        /// </summary>
        public string Afiliacion = "";
        public string TerminalID = "";
        public string NumControl = "";
        public string Referencia = "";
        public string ReferenciaOriginal = "";
        public string Autorizacion = "";
        public string NumTarjeta = "";
        public string Vigencia = "";
        public string Mensaje = "";
        public string MarcaTarjeta = "";
        public string TipoTarjeta = "";
        public string Banco = "";
        public string Importe = "";
        public string AID = "";
        public string TVR = "";
        public string TSI = "";
        public string APN = "";
        public string TAGS_EMV = "";
        public string Fecha = "";
        public string Hora = "";
        public string Impresora = "";
        public string Nombre = "";
        public string Modo = "";
    }
}
