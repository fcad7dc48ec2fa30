using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.ServiceModel;
using System.Xml.Linq;
using LansaNix.Framework.CFDi.Business.Entity.Contract;
using LansaNix.Framework.CFDi.Common.Entity.Contract.CFDi;
using PS_Conexiones;

namespace PS_FacturaElectronica
{
    /// <summary>
    /// El servicio de timbrado (PAC): recibe el CFDI y devuelve su timbre, o una falla con el
    /// motivo del rechazo. Su dirección está en el App.config del programa (endpoint "Timbrado").
    /// </summary>
    [ServiceContract(Name = "IServicioTimbrado", Namespace = "http://services.lansanix.com.mx/cfdi/v1/")]
    public interface IServicioTimbrado
    {
        /// <summary>
        /// No Action is given, so WCF derives it from the contract and operation names. The service
        /// side must use the same names.
        /// </summary>
        [OperationContract]
        ComprobanteConciliacion Timbra(OperationHeader encabezado, string xml);
    }

    /// <summary>
    /// Emite el CFDI de una factura guardada: lo arma en la versión pedida, lo timbra, guarda el
    /// XML timbrado en la carpeta CFDI junto al programa, registra el UUID y la fecha contra el
    /// folio, lo saca de tblFEPendientes y lo envía al correo del cliente por el servidor SMTP
    /// del App.config. Si el servicio lo rechaza responde false con su mensaje y el folio sigue
    /// pendiente.
    /// </summary>
    public class FacturaElectronica8
    {
        /// <summary>
        /// This is reset by every Genera call. true with a non-empty message means the CFDI was
        /// stamped but the mail failed.
        /// </summary>
        public string strErrorMessage = "";
        private string cadenaBD = "";

        private static readonly XNamespace Tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
        private static readonly XNamespace Ine = "http://www.sat.gob.mx/ine";

        public void AsignarConexiones(string cadenaConexionBD, string otra)
        {
            cadenaBD = cadenaConexionBD;
        }

        /// <summary>
        /// The CFDI is issued with no complement.
        /// </summary>
        public bool GeneraFactura(string version, string folio, int ticket, string correo, bool b1, bool b2, byte tipoCliente,
            string formaOMetodoPago, string referencia, bool cancelacion, bool b3, bool b4,
            string s1, string s2, string s3, string s4, string s5, string s6)
        {
            return Genera(version, folio, correo, null);
        }

        public bool GeneraINE(string version, string folio, string correo, bool b1, bool b2, string tipoProceso, string tipoComite,
            int idContabilidad, string claveEntidad, string ambito, bool b3, bool b4)
        {
            // The optional attributes below are added only when they have a value. An XAttribute
            // passed as null inside the constructor is ignored by LINQ to XML, so Ambito can drop
            // out. A null tipoComite, claveEntidad or ambito throws on Length.
            var ine = new XElement(Ine + "INE", new XAttribute("Version", "1.1"), new XAttribute("TipoProceso", tipoProceso));
            if (tipoComite.Length > 0) ine.Add(new XAttribute("TipoComite", tipoComite));
            if (idContabilidad > 0) ine.Add(new XAttribute("IdContabilidad", idContabilidad));
            if (claveEntidad.Length > 0)
                ine.Add(new XElement(Ine + "Entidad", new XAttribute("ClaveEntidad", claveEntidad), ambito.Length > 0 ? new XAttribute("Ambito", ambito) : null));
            return Genera(version, folio, correo, ine);
        }

        #region Datos
        /// <summary>
        /// Each call opens a new connection. The callers dispose it with using.
        /// </summary>
        private DbConnection Conexion() => Conexiones.Conexion(cadenaBD);

        private static DataTable Tabla(DbConnection cnx, string sql, params object[] valores)
        {
            var tabla = new DataTable();
            using (DbDataReader dr = Conexiones.Comando(cnx, null, sql, valores).ExecuteReader()) tabla.Load(dr);
            return tabla;
        }
        #endregion

        /// <summary>
        /// Two decimals in the invariant culture, so the separator is always '.'. For example,
        /// 1234.5 gives "1234.50". A DBNull value throws.
        /// </summary>
        private static string Importe(object valor) => Convert.ToDecimal(valor).ToString("0.00", CultureInfo.InvariantCulture);

        private bool Genera(string version, string folio, string correo, XElement complemento)
        {
            strErrorMessage = "";
            try
            {
                XDocument cfdi;
                // The connection is closed before the web call, so none is held while the service
                // answers.
                using (DbConnection cnx = Conexion())
                    cfdi = Arma(cnx, version, folio, complemento);
                ComprobanteConciliacion timbre;
                // The endpoint settings are read from the config entry named "Timbrado". Abort in
                // the finally closes the factory whether or not the call succeeded. The reply is
                // already in hand by then.
                var fabrica = new ChannelFactory<IServicioTimbrado>("Timbrado");
                try
                {
                    // Only the exact string "v4" selects version 4. This must match the test in
                    // Arma, or the header and the XML disagree.
                    timbre = fabrica.CreateChannel().Timbra(
                        new OperationHeader { Version = version == "v4" ? 4 : 3, Action = version == "v4" ? Operacion.CFDiV4 : Operacion.CFDiV3, UserName = Environment.UserName, DateOperation = DateTime.Now },
                        cfdi.ToString(SaveOptions.DisableFormatting));
                }
                finally
                {
                    fabrica.Abort();
                }
                XNamespace cfd = cfdi.Root.Name.Namespace;
                XElement nodo = cfdi.Root.Element(cfd + "Complemento");
                // When Arma already added a complement such as INE, the timbre goes into the same
                // Complemento after it.
                if (nodo == null) cfdi.Root.Add(nodo = new XElement(cfd + "Complemento"));
                nodo.Add(new XElement(Tfd + "TimbreFiscalDigital", new XAttribute(XNamespace.Xmlns + "tfd", Tfd),
                    new XAttribute("Version", "1.1"), new XAttribute("UUID", timbre.UUID),
                    new XAttribute("FechaTimbrado", timbre.FechaTimbrado.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XAttribute("SelloSAT", timbre.SelloDigitalSat ?? ""), new XAttribute("NoCertificadoSAT", timbre.CertificadoSat ?? "")));
                // The folder sits next to the executable. Save overwrites an earlier file with the
                // same folio.
                string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFDI");
                Directory.CreateDirectory(carpeta);
                string archivo = Path.Combine(carpeta, folio + ".xml");
                cfdi.Save(archivo);
                // The file is written before these two statements run. If one of them throws, the
                // stamped XML stays on disk, false is returned, and the two changes are not made
                // as one transaction.
                using (DbConnection cnx = Conexion())
                {
                    Conexiones.Comando(cnx, null, "UPDATE tblFacturas SET UUID = ?, FECHA_TIMBRADO = ? WHERE FOLIO = ?", timbre.UUID, timbre.FechaTimbrado, folio).ExecuteNonQuery();
                    Conexiones.Comando(cnx, null, "DELETE FROM tblFEPendientes WHERE FOLIO = ?", folio).ExecuteNonQuery();
                }
                if (!string.IsNullOrEmpty(correo))
                {
                    try
                    {
                        using (var mensaje = new MailMessage())
                        using (var smtp = new SmtpClient())
                        {
                            mensaje.To.Add(correo);
                            mensaje.Subject = "Factura " + folio;
                            mensaje.Body = "Se adjunta el CFDI " + timbre.UUID + " de la factura " + folio + ".";
                            mensaje.Attachments.Add(new Attachment(archivo));
                            smtp.Send(mensaje);
                        }
                    }
                    catch (Exception ex)
                    {
                        strErrorMessage = "El CFDI se timbró pero no se envió por correo: " + ex.Message;
                    }
                }
                return true;
            }
            catch (FaultException ex)
            {
                strErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                strErrorMessage = "No se generó el CFDI: " + ex.Message;
            }
            return false;
        }

        /// <summary>El CFDI de la factura guardada con ese folio, en la versión pedida.</summary>
        private static XDocument Arma(DbConnection cnx, string version, string folio, XElement complemento)
        {
            bool v4 = version == "v4";
            XNamespace cfd = v4 ? "http://www.sat.gob.mx/cfd/4" : "http://www.sat.gob.mx/cfd/3";
            DataTable facturas = Tabla(cnx, "SELECT f.*, c.NOM_CLI, c.RFC_CLI, c.CP_CLI, c.REGIMEN_CLI FROM tblFacturas f LEFT JOIN tblCatClientes c ON c.COD_CLI = f.COD_CLI WHERE f.FOLIO = ?", folio);
            // A missing folio surfaces in Genera as "No se generó el CFDI: No existe la factura
            // ...".
            if (facturas.Rows.Count == 0) throw new InvalidOperationException("No existe la factura " + folio);
            DataRow f = facturas.Rows[0];
            // Only the first row of the table is used. An empty table throws.
            DataRow emisor = Tabla(cnx, "SELECT RFC_EMP, NOM_EMP, REGIMEN_EMP, CP_EMP FROM tblParametrosGenerales").Rows[0];
            string metodo = Convert.ToString(f["METODO_PAGO"]);
            var comprobante = new XElement(cfd + "Comprobante",
                new XAttribute(XNamespace.Xmlns + "cfdi", cfd),
                new XAttribute("Version", v4 ? "4.0" : "3.3"), new XAttribute("Serie", f["SERIE"]), new XAttribute("Folio", f["NUM_FOL"]),
                new XAttribute("Fecha", Convert.ToDateTime(f["FECHA"]).ToString("yyyy-MM-ddTHH:mm:ss")),
                new XAttribute("FormaPago", metodo == "PPD" ? "99" : Convert.ToString(f["FORMA_PAGO"])),
                new XAttribute("SubTotal", Importe(f["SUBTOTAL"])), new XAttribute("Moneda", "MXN"), new XAttribute("Total", Importe(f["TOTAL"])),
                new XAttribute("TipoDeComprobante", "I"), new XAttribute("MetodoPago", metodo), new XAttribute("LugarExpedicion", emisor["CP_EMP"]));
            if (v4) comprobante.Add(new XAttribute("Exportacion", "01"));
            // Convert.ToString turns DBNull into "", so a NULL confirmation leaves the attribute
            // out.
            if (Convert.ToString(f["CONFIRMACION"]).Length > 0) comprobante.Add(new XAttribute("Confirmacion", f["CONFIRMACION"]));
            DataTable relacionados = Tabla(cnx, "SELECT UUID, TIPO_RELACION FROM tblFacturasRelacionadas WHERE FOLIO = ?", folio);
            // Every related UUID shares the TipoRelacion of the first row. For example, 4 is
            // written as "04".
            if (relacionados.Rows.Count > 0)
                comprobante.Add(new XElement(cfd + "CfdiRelacionados", new XAttribute("TipoRelacion", Convert.ToInt32(relacionados.Rows[0]["TIPO_RELACION"]).ToString("00")),
                    relacionados.Rows.Cast<DataRow>().Select(r => new XElement(cfd + "CfdiRelacionado", new XAttribute("UUID", r["UUID"])))));
            comprobante.Add(new XElement(cfd + "Emisor", new XAttribute("Rfc", emisor["RFC_EMP"]), new XAttribute("Nombre", emisor["NOM_EMP"]), new XAttribute("RegimenFiscal", emisor["REGIMEN_EMP"])));
            var receptor = new XElement(cfd + "Receptor", new XAttribute("Rfc", f["RFC_CLI"]), new XAttribute("Nombre", f["NOM_CLI"]));
            if (v4) receptor.Add(new XAttribute("DomicilioFiscalReceptor", f["CP_CLI"]), new XAttribute("RegimenFiscalReceptor", f["REGIMEN_CLI"]));
            receptor.Add(new XAttribute("UsoCFDI", f["USO_CFDI"]));
            comprobante.Add(receptor);

            // Los impuestos trasladados (TIPO_IMP 1 es IVA, 2 IEPS) y las retenciones de IVA e ISR.
            var traslados = new[] { Tuple.Create(f["COD_IMP1"], f["POR_IMP1"], f["IMPUESTO1"]), Tuple.Create(f["COD_IMP2"], f["POR_IMP2"], f["IMPUESTO2"]) }
                .Where(t => Convert.ToDecimal(t.Item3) > 0)
                .Select(t => new { Clave = Convert.ToString(Tabla(cnx, "SELECT TIPO_IMP FROM tblImpuestos WHERE COD_IMP = ?", t.Item1).Rows[0][0]) == "2" ? "003" : "002", Tasa = Convert.ToDecimal(t.Item2) / 100, Importe = Convert.ToDecimal(t.Item3) }).ToList();
            // Only withholdings above zero are kept. 002 is IVA and 001 is ISR.
            var retenciones = new[] { Tuple.Create("002", f["RET_IVA"]), Tuple.Create("001", f["RET_ISR"]) }.Where(r => Convert.ToDecimal(r.Item2) > 0).ToList();
            decimal subtotal = Convert.ToDecimal(f["SUBTOTAL"]);
            var conceptos = new XElement(cfd + "Conceptos");
            foreach (DataRow r in Tabla(cnx, "SELECT r.*, a.CLAVE_SAT FROM tblrenfacturas r LEFT JOIN tblCatArticulos a ON a.COD1_ART = r.COD1_ART WHERE r.FOLIO = ? ORDER BY r.RENGLON", folio).Rows)
            {
                decimal importe = Convert.ToDecimal(r["IMPORTE"]);
                // This is the line's share of the subtotal. For example, 250 of 1000 gives 0.25,
                // so 160 of IVA puts 40.00 on the line. A zero subtotal gives 0 to avoid dividing
                // by zero. Rounding on each line can leave the lines a cent away from the totals:
                // thirds of 100.00 give 33.33 each.
                decimal parte = subtotal == 0 ? 0 : importe / subtotal;
                var concepto = new XElement(cfd + "Concepto",
                    new XAttribute("ClaveProdServ", Convert.ToString(r["CLAVE_SAT"]).Length > 0 ? r["CLAVE_SAT"] : "01010101"),
                    new XAttribute("NoIdentificacion", r["COD1_ART"]), new XAttribute("Cantidad", Convert.ToDecimal(r["CANTIDAD"]).ToString("0.######", CultureInfo.InvariantCulture)),
                    new XAttribute("ClaveUnidad", "E48"), new XAttribute("Unidad", r["COD_UND"]), new XAttribute("Descripcion", r["DESCRIPCION"]),
                    new XAttribute("ValorUnitario", Importe(r["PRECIO"])), new XAttribute("Importe", Importe(importe)));
                // This is decided for the whole invoice, so every concept gets the same ObjetoImp.
                if (v4) concepto.Add(new XAttribute("ObjetoImp", traslados.Count + retenciones.Count > 0 ? "02" : "01"));
                if (traslados.Count + retenciones.Count > 0)
                    concepto.Add(new XElement(cfd + "Impuestos",
                        traslados.Count > 0 ? new XElement(cfd + "Traslados", traslados.Select(t => new XElement(cfd + "Traslado", new XAttribute("Base", Importe(importe)),
                            new XAttribute("Impuesto", t.Clave), new XAttribute("TipoFactor", "Tasa"), new XAttribute("TasaOCuota", t.Tasa.ToString("0.000000", CultureInfo.InvariantCulture)),
                            new XAttribute("Importe", Importe(t.Importe * parte))))) : null,
                        retenciones.Count > 0 ? new XElement(cfd + "Retenciones", retenciones.Select(t => new XElement(cfd + "Retencion", new XAttribute("Base", Importe(importe)),
                            new XAttribute("Impuesto", t.Item1), new XAttribute("TipoFactor", "Tasa"),
                            new XAttribute("TasaOCuota", (subtotal == 0 ? 0 : Convert.ToDecimal(t.Item2) / subtotal).ToString("0.000000", CultureInfo.InvariantCulture)),
                            new XAttribute("Importe", Importe(Convert.ToDecimal(t.Item2) * parte))))) : null));
                conceptos.Add(concepto);
            }
            comprobante.Add(conceptos);
            if (traslados.Count + retenciones.Count > 0)
            {
                var impuestos = new XElement(cfd + "Impuestos");
                // Retenciones are added before Traslados, so the children of the invoice-level
                // Impuestos come out in the order the CFDI schema requires. At the concept level,
                // Traslados come first.
                if (retenciones.Count > 0)
                    impuestos.Add(new XAttribute("TotalImpuestosRetenidos", Importe(retenciones.Sum(r => Convert.ToDecimal(r.Item2)))),
                        new XElement(cfd + "Retenciones", retenciones.Select(r => new XElement(cfd + "Retencion", new XAttribute("Impuesto", r.Item1), new XAttribute("Importe", Importe(r.Item2))))));
                if (traslados.Count > 0)
                    impuestos.Add(new XAttribute("TotalImpuestosTrasladados", Importe(traslados.Sum(t => t.Importe))),
                        new XElement(cfd + "Traslados", traslados.Select(t => new XElement(cfd + "Traslado", new XAttribute("Base", Importe(subtotal)), new XAttribute("Impuesto", t.Clave),
                            new XAttribute("TipoFactor", "Tasa"), new XAttribute("TasaOCuota", t.Tasa.ToString("0.000000", CultureInfo.InvariantCulture)), new XAttribute("Importe", Importe(t.Importe))))));
                comprobante.Add(impuestos);
            }
            if (complemento != null)
                comprobante.Add(new XElement(cfd + "Complemento", complemento));
            return new XDocument(new XDeclaration("1.0", "UTF-8", null), comprobante);
        }
    }
}
