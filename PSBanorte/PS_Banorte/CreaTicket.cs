using PS_Tickets;

namespace PS_Banorte
{
    /// <summary>
    /// Acomoda cada comprobante de la terminal y lo imprime en la impresora que trae el ticket,
    /// con el impresor de tickets de la suite (PS_Tickets). La cadena de conexión llega con cada
    /// comprobante; ninguna tabla de estos archivos guarda datos para él.
    /// </summary>
    public class CreaTicket
    {
        public void ticketVenta(ticket t, string cxnBD) => Imprime(t, "VENTA", true, "FIRMA: ______________________________");

        public void ticketVentaNIP(ticket t, string cxnBD) => Imprime(t, "VENTA", true, "AUTORIZADO MEDIANTE FIRMA ELECTRÓNICA (NIP)");

        public void ticketCancelacion(ticket t, string cxnBD) => Imprime(t, "CANCELACIÓN", false, "FIRMA: ______________________________");

        public void ticketDeclinadaEMV(ticket t, string cxnBD) => Imprime(t, "VENTA", false, "");

        private void Imprime(ticket t, string operacion, bool datosTarjeta, string pie)
        {
            TicketPrinter impresor = new TicketPrinter();
            impresor.Inicia(t.Impresora, 220);
            impresor.TextoCentro(t.Banco.Length > 0 ? t.Banco : "BANORTE");
            impresor.TextoCentro(operacion);
            impresor.LineasGuion();
            impresor.TextoExtremos("AFILIACIÓN:", t.Afiliacion);
            impresor.TextoExtremos("TERMINAL:", t.TerminalID);
            if (t.NumControl.Length > 0) impresor.TextoExtremos("CONTROL:", t.NumControl);
            if (t.NumTarjeta.Length > 0) impresor.TextoExtremos("TARJETA:", t.NumTarjeta);
            if (datosTarjeta)
            {
                impresor.TextoExtremos("VIGENCIA:", t.Vigencia);
                impresor.TextoExtremos(t.MarcaTarjeta, t.TipoTarjeta);
                if (t.Modo.Trim().Length > 0) impresor.TextoExtremos("ENTRADA:", t.Modo);
            }
            impresor.LineasGuion();
            if (t.Importe.Length > 0) impresor.TextoExtremos("IMPORTE:", "$" + t.Importe);
            if (t.Autorizacion.Length > 0) impresor.TextoExtremos("AUTORIZACIÓN:", t.Autorizacion);
            impresor.TextoExtremos("REFERENCIA:", t.Referencia);
            if (t.ReferenciaOriginal.Length > 0) impresor.TextoExtremos("REF. ORIGINAL:", t.ReferenciaOriginal);
            impresor.TextoIzquierda(t.Fecha);
            impresor.TextoIzquierda(t.Hora);
            if (t.AID.Length > 0) impresor.TextoExtremos("AID:", t.AID);
            if (t.TVR.Length > 0) impresor.TextoExtremos("TVR:", t.TVR);
            if (t.TSI.Length > 0) impresor.TextoExtremos("TSI:", t.TSI);
            if (t.APN.Length > 0) impresor.TextoExtremos("APN:", t.APN);
            if (t.TAGS_EMV.Length > 0) impresor.TextoIzquierda(t.TAGS_EMV);
            impresor.LineasIgual();
            impresor.TextoCentro(t.Mensaje);
            if (pie.Length > 0) impresor.TextoCentro(pie);
            if (t.Nombre.Length > 0) impresor.TextoCentro(t.Nombre);
            impresor.PrintToThermal();
            impresor.CortaTicket();
        }
    }
}
