/*
 * Drives a secure card pinpad through a Vx820Segura object: opening the serial port, reading the
 * device serial number, loading the master key, and running sale, cancellation and verification
 * operations. Each operation builds a Hashtable whose key names depend on tipo ("EN" or "ES"),
 * calls the device, and copies response values into the fields of this class. Results are reported
 * through respuesta and mensaje rather than by return values or thrown exceptions. Approved and
 * offline-declined results are copied into a ticket and passed to CreaTicket with
 * clsBaseDatos.cxnBD. DatosPinpad must run before CargaLlaves, because only DatosPinpad sets
 * numeroSerie.
 */
using Banorte.PinPad;
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Threading;

namespace PS_Banorte
{
    /// <summary>
    /// The caller sets the inputs (puerto, usuario, password, idAfilacion, terminal, folioPS,
    /// monto, tarjeta) as public fields before calling a method. The outputs stay in fields until a
    /// later call overwrites them. A field an operation does not touch keeps the value from an
    /// earlier operation on the same instance.
    /// </summary>
    class funciones
    {
        /// <summary>
        /// Created once in the constructor with the tipo value current at that moment, which is
        /// always "ES". Changing tipo later changes only the key names this class builds and reads,
        /// not the argument the device object received.
        /// </summary>
        Vx820Segura pinpad;
        /// <summary>
        /// Outcome text for the last call: the bank's text with a result prefix, a fixed approval
        /// or offline-decline text, or "Falla..." plus the exception message.
        /// </summary>
        public String mensaje = "";
        /// <summary>
        /// Selects English or Spanish parameter and response key names. Only "EN" and "ES" are
        /// handled. Any other value leaves every parameter table empty and reads no response
        /// fields.
        /// </summary>
        public String tipo = "ES";
        public String fecha = "";
        /// <summary>
        /// True when the device call finished without an exception, whatever the bank decided.
        /// Approval is reported separately through bandera.
        /// </summary>
        public Boolean respuesta = false;
        /// <summary>
        /// Set only by DatosPinpad and sent only by CargaLlaves. It stays "" until DatosPinpad
        /// succeeds, or null if the expected key is absent from the response.
        /// </summary>
        private String numeroSerie = "";
        public String puerto = "";
        public String usuario = "";
        public String password = "";
        /// <summary>
        /// Sent as the control number in CargaLlaves and Transacciones. In Cancelar and
        /// Verificacion it is sent as the reference of the earlier transaction.
        /// </summary>
        public String folioPS = "";
        public String idAfilacion = "";
        public String terminal = "";
        /// <summary>
        /// Passed to the device exactly as the caller formatted it. Verificacion (ES) overwrites it
        /// with the amount parsed from the bank text.
        /// </summary>
        public String monto = "";
        /// <summary>
        /// Filled from the response on an approved ES sale, cancellation or verification. Cancelar
        /// sends whatever it holds as the referred card.
        /// </summary>
        public String tarjeta = "";
        /// <summary>
        /// Exactly "0" selects the ticketVenta receipt. Null, "" or any other value selects
        /// ticketVentaNIP.
        /// </summary>
        public String CAPTURA_NIP = "";
        public String TAGS_EMV = "";
        /// <summary>
        /// Reset to false at the start of each sale, cancellation and verification. It becomes true
        /// only when the result code is "A".
        /// </summary>
        public Boolean bandera = false;

        /*ICC*/
        public String ARQC = "";
        /// <summary>
        /// ICC fields are filled from an approved or chip-declined ES sale. Cancelar and
        /// Verificacion clear them so their receipts do not carry chip data from an earlier sale.
        /// </summary>
        public String AID = "";
        public String AL = "";
        public String APN = "";
        public String TVR = "";
        public String TSI = "";
        /*Salidas comunes*/
        public String REFERENCIA = "";
        public String MODO_ENTRADA = "";
        public String CODIGO_AUT = "";
        private String NUMERO_CONTROL = "";
        private String FECHA_EXP = "";
        private String TEXTO = "";
        private String marcaTarjeta = "";
        public String tipoTarjeta = "";
        private String BANCO = "";
        private String nombreTarjetahabiente = "";

        /// <summary>
        /// Resets every output field to "". This repeats the field initializers, so a new instance
        /// never starts with stale values.
        /// </summary>
        public funciones()
        {
            // At this point tipo still holds its initializer value "ES", so the device object is
            // always created with "ES".
            this.pinpad = new Vx820Segura(this.tipo);
            this.bandera = false;

            /*ICC*/
            this.ARQC = "";
            this.AID = "";
            this.AL = "";
            this.APN = "";
            this.TVR = "";
            this.TSI = "";
            /*Salidas comunes*/
            this.REFERENCIA = "";
            this.MODO_ENTRADA = "";
            this.CODIGO_AUT = "";
            this.NUMERO_CONTROL = "";
            this.FECHA_EXP = "";
            this.TEXTO = "";
            this.marcaTarjeta = "";
            this.tipoTarjeta = "";
            this.BANCO = "";
            this.nombreTarjetahabiente = "";
            this.mensaje = "";
        }

        /// <summary>
        /// Opens a transaction on the device. Success or failure is reported only through respuesta
        /// and mensaje.
        /// </summary>
        public void startTransaction()
        {
            try
            {
                this.pinpad.startTransaction();
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla al iniciar la transacción: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }

        /// <summary>
        /// Configures the serial link at 19200 baud, no parity, 1 stop bit and 8 data bits, using
        /// key names chosen by tipo. puerto must be set before this call.
        /// </summary>
        public void IniciaPinpad()
        {
            Hashtable parameters = new Hashtable();

            // With a tipo other than "EN" or "ES", no case matches, and prepareDevice receives an
            // empty table.
            switch (this.tipo) {
                case "EN":
                    parameters.Add("PORT", this.puerto);
                    parameters.Add("BAUD_RATE", "19200");
                    parameters.Add("PARITY", "N");
                    parameters.Add("STOP_BITS", "1");
                    parameters.Add("DATA_BITS", "8");
                    break;
                case "ES":
                    parameters.Add("PUERTO", this.puerto);
                    parameters.Add("VELOCIDAD", "19200");
                    parameters.Add("PARIDAD", "N");
                    parameters.Add("BITS_PARO", "1");
                    parameters.Add("BITS_DATOS", "8");
                    break;
            }

            try
            {
                this.pinpad.prepareDevice(parameters);
                this.respuesta = true;
            }
            catch (Exception e)
            {
                // The message text says transaction start even though the failure came from device
                // preparation.
                this.mensaje = "Falla al iniciar la transacción: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }

        /// <summary>
        /// Asks the device for its information and keeps only the serial number. CargaLlaves later
        /// needs that value.
        /// </summary>
        public void DatosPinpad()
        {
            Hashtable response = new Hashtable();

            try
            {
                this.pinpad.getInformation(response);

                switch (this.tipo)
                {
                    case "EN":
                        // Hashtable returns null for a missing key, so numeroSerie becomes null
                        // without an error. A non-string value throws InvalidCastException, which
                        // the catch turns into respuesta = false.
                        this.numeroSerie = (String)response["SERIAL_NUMBER"];
                        break;
                    case "ES":
                        this.numeroSerie = (String)response["NUMERO_SERIE"];
                        break;
                }
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla al iniciar la transacción: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }

        /// <summary>
        /// Sends the credentials, affiliation, control number and device serial number to
        /// updateMasterKey. DatosPinpad must have run first, or the serial sent is "" or null.
        /// </summary>
        public void CargaLlaves()
        {
            Hashtable parameters = new Hashtable();

            switch (this.tipo)
            {
                case "EN":
                    parameters.Add("USER", usuario);
                    parameters.Add("PASSWORD", password);
                    parameters.Add("MERCHANT_ID", idAfilacion);
                    parameters.Add("CONTROL_NUMBER", folioPS);
                    // Under tipo EN, this is the only request that asks for English responses. The
                    // sale, cancel and verify requests send "ES" in both branches.
                    parameters.Add("RESPONSE_LANGUAGE", "EN");
                    parameters.Add("SERIAL_NUMBER", numeroSerie);
                    parameters.Add("BANORTE_URL", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
                case "ES":
                    parameters.Add("USUARIO", usuario);
                    parameters.Add("CLAVE_USR", password);
                    parameters.Add("ID_AFILIACION", idAfilacion);
                    parameters.Add("NUMERO_CONTROL", folioPS);
                    parameters.Add("IDIOMA_RESPUESTA", "ES");
                    parameters.Add("NUMERO_SERIE", numeroSerie);
                    parameters.Add("URL_BANORTE", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
            }

            try
            {
                this.pinpad.updateMasterKey(parameters);
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla al cargar la llave en el pinpad: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }

        /// <summary>
        /// Runs a sale. The method resets its state, sets the thread culture, builds the request by
        /// tipo, and calls processTransaction. It then takes one of two routes: the offline
        /// chip-decline route with one EMV receipt, or a switch on the result code in which only
        /// "A" fills the fields and prints receipts. The impresora value is passed through to every
        /// ticket.
        /// </summary>
        public void Transacciones (String impresora)
        {
            // Clears the previous call's message and approval, so a failure early in this call
            // cannot report an old result.
            this.mensaje = "";
            this.bandera = false;

            // Changes the culture of the calling thread, and the change lasts after this method
            // returns. It makes ToLongDateString produce es-MX text on the ticket. ParseExact
            // below uses InvariantCulture, so parsing is not affected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX", false);

            Hashtable parameters = new Hashtable();
            Hashtable response = new Hashtable();

            switch (this.tipo)
            {
                case "EN":
                    parameters.Add("USER", this.usuario);
                    parameters.Add("PASSWORD", this.password);
                    parameters.Add("MERCHANT_ID", idAfilacion);
                    parameters.Add("CONTROL_NUMBER", folioPS);
                    // The command differs by language: AUTH for EN, VENTA for ES. MODE/MODO PRD is
                    // fixed for every request.
                    parameters.Add("CMD_TRANS", "AUTH");
                    parameters.Add("TERMINAL_ID", terminal);
                    parameters.Add("MODE", "PRD");
                    parameters.Add("AMOUNT", monto);
                    parameters.Add("RESPONSE_LANGUAGE", "ES");
                    parameters.Add("BANORTE_URL", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
                case "ES":
                    parameters.Add("USUARIO", this.usuario);
                    parameters.Add("CLAVE_USR", this.password);
                    parameters.Add("ID_AFILIACION", idAfilacion);
                    parameters.Add("NUMERO_CONTROL", folioPS);
                    parameters.Add("CMD_TRANS", "VENTA");
                    parameters.Add("ID_TERMINAL", terminal);
                    parameters.Add("MODO", "PRD");
                    parameters.Add("MONTO", monto);
                    parameters.Add("IDIOMA_RESPUESTA", "ES");
                    parameters.Add("URL_BANORTE", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
            }

            try
            {
                // Fills response in place. Any exception here or later in the try jumps to the
                // catch.
                this.pinpad.processTransaction(parameters, response);

                String resultado_payw = "";
                String chip_declinado = "";

                switch(this.tipo){
                    case "EN":
                        resultado_payw = (String)response["PAYW_RESULT"];
                        chip_declinado = (String)response["CHIP_DECLINED"];
                        break;
                    case "ES":
                        resultado_payw = (String)response["RESULTADO_PAYW"];
                        // When RESULTADO_PAYW is null or empty, the ES branch uses RESULTADO_EMV
                        // instead. The EN branch has no such fallback.
                        if (String.IsNullOrEmpty(resultado_payw))
                        {
                            resultado_payw = (String)response["RESULTADO_EMV"];
                        }
                        chip_declinado = (String)response["DECLINADA_CHIP"];
                        break;
                }

                // Only the exact string "1" takes this route, and it is checked before the result
                // code, so an offline decline ignores resultado_payw. bandera stays false here.
                if (chip_declinado == "1")
                {
                    this.mensaje = "Declinada Offline";
                    switch(this.tipo){
                        case "EN":
                            this.CODIGO_AUT = (string)response["AUTH_CODE"];
                            // For EN, only the auth code and date are read. The receipt's other
                            // fields keep whatever earlier calls left, turned to "" when null.
                            this.fecha = (string)response["CUST_RSP_DATE"];
                            break;
                        case "ES":
                            this.fecha = (string)response["FECHA_RSP_CTE"];
                            this.TVR = (string)response["TVR"];
                            this.TSI = (string)response["TSI"];
                            this.REFERENCIA = (string)response["REFERENCIA"];
                            this.NUMERO_CONTROL = (string)response["NUMERO_CONTROL"];
                            this.TEXTO = (string)response["TEXTO"];
                            this.TEXTO = FormatoString(this.TEXTO);
                            this.TAGS_EMV = (string)response["TAGS_EMV"];
                            this.AL = (string)response["AL"];
                            this.APN = (string)response["APN"];
                            this.TVR = (string)response["TVR"];
                            this.TSI = (string)response["TSI"];
                            break;
                    }
                      
                    CreaTicket crear = new CreaTicket();
                    ticket t = new ticket();

                    // Each null field becomes "" before it reaches the ticket. Fields never set
                    // since construction are already "".
                    t.Afiliacion = this.idAfilacion == null ? "" : this.idAfilacion;
                    t.TerminalID = this.terminal == null ? "" : terminal;
                    t.NumControl = this.NUMERO_CONTROL == null ? "" : this.NUMERO_CONTROL;
                    t.Referencia = this.REFERENCIA == null ? "" : this.REFERENCIA;
                    t.AID = this.AID == null ? "" : this.AID;
                    t.TVR = this.TVR == null ? "" : this.TVR;
                    t.TSI = this.TSI == null ? "" : this.TSI;
                    t.APN = this.APN == null ? "" : this.APN;
                    t.TAGS_EMV = this.TAGS_EMV == null ? "" : this.TAGS_EMV;

                    // fecha must be at least 17 characters in the form "yyyyMMdd HH:mm:ss": 8 date
                    // digits, a space and 8 time characters. Anything after the first 17
                    // characters is ignored. A shorter or null value throws, and the catch then
                    // sets respuesta to bandera, which is false on this route.
                    DateTime oDate = DateTime.ParseExact(this.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // The long date follows the es-MX culture set above. TimeOfDay.ToString gives
                    // hh:mm:ss, plus fractional seconds only if the parsed value had any, which it
                    // cannot here.
                    t.Fecha = oDate.ToLongDateString();
                    t.Hora = oDate.TimeOfDay.ToString();

                    t.Impresora = impresora;

                    t.Mensaje = "DECLINADA OFFLINE";
                    // The decline route prints one receipt, not the pair that an approval prints.
                    crear.ticketDeclinadaEMV(t, clsBaseDatos.cxnBD);
                }
                else
                {
                    this.bandera = false;

                    switch (this.tipo)
                    {
                        case "EN":
                            this.mensaje = (String)response["TEXT"];
                            break;
                        case "ES":
                            this.mensaje = (String)response["TEXTO"];
                            break;
                    }
                    // The bank text is re-decoded before a prefix is added. A null TEXT/TEXTO
                    // makes FormatoString throw, which ends in the catch.
                    this.mensaje = FormatoString(this.mensaje);
                    // "A" approves. "D" and "T" give a "declinada" prefix, and "R" gives
                    // "Rechazada". Any other code, or null, matches no case, so mensaje stays the
                    // bank text with no prefix and no receipt is printed.
                    switch (resultado_payw)
                    {
                        case "A":
                            // Set before the fields are read and the receipts built. A later
                            // failure in parsing, substring or printing therefore still ends with
                            // respuesta true through the catch.
                            this.bandera = true;
                            switch (this.tipo)
                            {
                                case "EN":
                                    this.CODIGO_AUT = (string)response["AUTH_CODE"];
                                    this.fecha = (string)response["CUST_RSP_DATE"];
                                    break;
                                case "ES":
                                    this.CODIGO_AUT = (string)response["CODIGO_AUT"];
                                    this.fecha = (string)response["FECHA_RSP_CTE"];
                                    this.ARQC = (string)response["ARQC"];
                                    this.AID = (string)response["AID"];
                                    this.tarjeta = (string)response["NUMERO_TARJETA"];
                                    this.AL = (string)response["AL"];
                                    this.APN = (string)response["APN"];
                                    this.TVR = (string)response["TVR"];
                                    this.TSI = (string)response["TSI"];
                                    this.REFERENCIA = (string)response["REFERENCIA"];
                                    this.MODO_ENTRADA = (string)response["MODO_ENTRADA"];
                                    this.NUMERO_CONTROL = (string)response["NUMERO_CONTROL"];
                                    this.FECHA_EXP = (string)response["FECHA_EXP"];
                                    this.TEXTO = (string)response["TEXTO"];
                                    this.TEXTO = FormatoString(this.TEXTO);
                                    this.marcaTarjeta = (string)response["MARCA_TARJETA"];
                                    this.tipoTarjeta = (string)response["TIPO_TARJETA"];
                                    this.BANCO = (string)response["BANCO_EMISOR"];
                                    this.nombreTarjetahabiente = (string)response["TARJETAHABIENTE"];
                                    this.CAPTURA_NIP = (string)response["CAPTURA_NIP"];
                                    break;
                            }
                            
                            CreaTicket crear = new CreaTicket();
                            ticket t = new ticket();
                            t.Autorizacion = this.CODIGO_AUT == null ? "" : this.CODIGO_AUT;
                            t.Afiliacion = this.idAfilacion == null ? "" : this.idAfilacion;
                            t.TerminalID = this.terminal == null ? "" : terminal;
                            t.NumControl = this.NUMERO_CONTROL == null ? "" : this.NUMERO_CONTROL;
                            // Only the last four characters of the card number are kept, behind
                            // twelve x's; a number ending in 4321 prints as "xxxxxxxxxxxx4321". A
                            // value shorter than four characters throws
                            // ArgumentOutOfRangeException.
                            t.NumTarjeta = this.tarjeta == null ? "" : "xxxxxxxxxxxx" + this.tarjeta.Substring(this.tarjeta.Length - 4, 4);
                            // The first two and last two characters of a four-character value are
                            // swapped around a slash: "AABB" becomes "BB/AA". Fewer than four
                            // characters throws.
                            t.Vigencia = this.FECHA_EXP == null ? "" : this.FECHA_EXP.Substring(2, 2) + "/" + this.FECHA_EXP.Substring(0, 2);
                            t.Mensaje = this.TEXTO == null ? "" : this.TEXTO;
                            t.MarcaTarjeta = this.marcaTarjeta == null ? "" : this.marcaTarjeta;
                            t.TipoTarjeta = this.tipoTarjeta == null ? "" : this.tipoTarjeta;
                            t.Banco = this.BANCO == null ? "" : this.BANCO;
                            t.Referencia = this.REFERENCIA == null ? "" : this.REFERENCIA;
                            // A null amount prints as "0". Other values print exactly as the
                            // caller supplied them.
                            t.Importe = this.monto == null ? "0" : this.monto;
                            t.AID = this.AID == null ? "" : this.AID;
                            t.TVR = this.TVR == null ? "" : this.TVR;
                            t.TSI = this.TSI == null ? "" : this.TSI;
                            t.APN = this.APN == null ? "" : this.APN;
                            DateTime oDate = DateTime.ParseExact(this.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            t.Fecha = oDate.ToLongDateString();
                            t.Hora = oDate.TimeOfDay.ToString();
                            t.Impresora = impresora;
                            t.Nombre = this.nombreTarjetahabiente == null ? "" : nombreTarjetahabiente;
                            t.Modo = this.MODO_ENTRADA == null ? "" : MODO_ENTRADA;

                            // Each branch passes the same ticket to the receipt method twice. For
                            // the rule that picks ticketVenta or ticketVentaNIP, see CAPTURA_NIP.
                            if (this.CAPTURA_NIP == "0")
                            {
                                crear.ticketVenta(t, clsBaseDatos.cxnBD);
                                crear.ticketVenta(t, clsBaseDatos.cxnBD);//Para ticket de envio, no es necesario mandar de nuevo a impresión
                            }
                            else
                            {
                                crear.ticketVentaNIP(t, clsBaseDatos.cxnBD);
                                crear.ticketVentaNIP(t, clsBaseDatos.cxnBD);//Para ticket de envio, no es necesario mandar de nuevo a impresión
                            }

                            // Replaces the bank text with a fixed approval text plus the auth
                            // code, which may be empty for null.
                            this.mensaje = "Transacción aprobada: " + this.CODIGO_AUT;
                            break;
                        case "D":
                            // A decline records the auth code and date but prints no receipt.
                            switch (this.tipo)
                            {
                                case "EN":
                                    this.CODIGO_AUT = (string)response["AUTH_CODE"];
                                    this.fecha = (string)response["CUST_RSP_DATE"];
                                    break;
                                case "ES":
                                    this.CODIGO_AUT = (string)response["CODIGO_AUT"];
                                    this.fecha = (string)response["FECHA_RSP_CTE"];
                                    break;
                            }
                            
                            this.mensaje = "Transacción declinada: " + this.mensaje;
                            break;
                        case "R":
                            this.mensaje = "Transacción Rechazada: " + this.mensaje;
                            break;
                        // A "T" result gets the same "declinada" wording as "D".
                        case "T":
                            this.mensaje = "Transacción declinada: " + this.mensaje;
                            break;
                    }
                }
                // Reached for every result code, so true only means the bank answered without an
                // exception.
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla al procesar transacción: " + FormatoString(e.Message);
                // A sale the bank approved stays approved, though its receipt could not be made.
                this.respuesta = this.bandera;
            }
        }
        /// <summary>
        /// Cancels the sale whose reference is in folioPS. On approval it prints two cancellation
        /// receipts. respuesta is true once the bank answers.
        /// </summary>
        public void Cancelar(String impresora)
        {

            this.mensaje = "";
            this.bandera = false;

            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX", false);

            Hashtable parameters = new Hashtable();
            Hashtable response = new Hashtable();

            switch (this.tipo)
            {
                case "EN":
                    parameters.Add("CMD_TRANS", "VOID");
                    parameters.Add("MODE", "PRD");
                    parameters.Add("MERCHANT_ID", this.idAfilacion);
                    parameters.Add("USER", this.usuario);
                    parameters.Add("PASSWORD", this.password);
                    parameters.Add("TERMINAL_ID", this.terminal);
                    // The sale being cancelled is identified by folioPS, and the card by tarjeta.
                    // Both must already hold the values from that sale.
                    parameters.Add("REFERENCE", this.folioPS);
                    parameters.Add("RESPONSE_LANGUAGE", "ES");
                    parameters.Add("REFERRED_CARD", this.tarjeta);
                    parameters.Add("BANORTE_URL", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
                case "ES":
                    parameters.Add("CMD_TRANS", "CANCELACION");
                    parameters.Add("MODO", "PRD");
                    parameters.Add("ID_AFILIACION", this.idAfilacion);
                    parameters.Add("USUARIO", this.usuario);
                    parameters.Add("CLAVE_USR", this.password);
                    parameters.Add("ID_TERMINAL", this.terminal);
                    parameters.Add("REFERENCIA", this.folioPS);
                    parameters.Add("IDIOMA_RESPUESTA", "ES");
                    parameters.Add("TARJETA_REFERIDA", this.tarjeta);
                    parameters.Add("URL_BANORTE", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
            }
            try
            {
                // The result code is read without the RESULTADO_EMV fallback and without a
                // chip-decline check, unlike the sale.
                this.pinpad.processTransaction(parameters, response);
                String resultado_payw = "";
                String codigoAutorizacion = "";

                switch (this.tipo)
                {
                    case "EN":
                        resultado_payw = (String)response["PAYW_RESULT"];
                        break;
                    case "ES":
                        resultado_payw = (String)response["RESULTADO_PAYW"];
                        break;
                }

                // The bank text is read and re-decoded for every result. It is used only in the D,
                // R and T messages.
                String texto = "";
                switch (this.tipo)
                {
                    case "EN":
                        texto = (String)response["TEXT"];
                        break;
                    case "ES":
                        texto = (String)response["TEXTO"];
                        break;
                }
                texto = FormatoString(texto);
                switch (resultado_payw)
                {
                    case "A":
                        this.bandera = true;
                        switch (this.tipo)
                        {
                            case "EN":
                                // For EN, the auth code goes into a local variable, so CODIGO_AUT
                                // on the receipt keeps its previous value.
                                codigoAutorizacion = (string)response["AUTH_CODE"];
                                this.fecha = (string)response["CUST_RSP_DATE"];
                                break;
                            case "ES":
                                // The ES approval clears the fields that describe the card and
                                // chip, so this receipt carries nothing over from an earlier sale
                                // on the same instance.
                                this.CODIGO_AUT = (string)response["CODIGO_AUT"];
                                this.ARQC = "";
                                this.AID = "";
                                this.tarjeta = (string)response["TARJETA_REFERIDA"];
                                this.AL = "";
                                this.APN = "";
                                this.TVR = "";
                                this.TSI = "";
                                this.REFERENCIA = (string)response["REFERENCIA"];
                                this.MODO_ENTRADA = "";
                                this.NUMERO_CONTROL = "";
                                // The cancellation date comes from FECHA_REQ_CTE, not the
                                // FECHA_RSP_CTE that sales use. It must meet the same 17-character
                                // format.
                                this.fecha = (string)response["FECHA_REQ_CTE"];
                                this.TEXTO = (string)response["TEXTO"];
                                this.TEXTO = FormatoString(this.TEXTO);
                                this.marcaTarjeta = "";
                                this.tipoTarjeta = "";
                                this.BANCO = "";
                                this.nombreTarjetahabiente = "";
                                break;
                        }

                        CreaTicket crear = new CreaTicket();
                        ticket t = new ticket();
                        // These fields are copied without null-to-"" conversion, so a null reaches
                        // the ticket as null.
                        t.Afiliacion = this.idAfilacion;
                        t.TerminalID = this.terminal;
                        t.NumControl = this.NUMERO_CONTROL;
                        // The whole referred-card value follows the twelve x's; it is not cut to
                        // the last four characters as in the sale.
                        t.NumTarjeta = this.tarjeta == null ? "" : "xxxxxxxxxxxx" + this.tarjeta;
                        t.Vigencia = "";
                        t.Mensaje = this.TEXTO == null ? "" : this.TEXTO;
                        t.MarcaTarjeta = this.marcaTarjeta;
                        t.TipoTarjeta = this.tipoTarjeta;
                        t.Banco = this.BANCO;
                        t.Autorizacion = this.CODIGO_AUT;
                        t.Referencia = this.REFERENCIA == null ? "" : this.REFERENCIA;
                        // Links the receipt to the sale it cancels through the reference the
                        // caller supplied.
                        t.ReferenciaOriginal = this.folioPS;
                        t.Importe = this.monto;
                        // A parse failure here goes to the catch, which sets respuesta to false
                        // even though bandera is already true.
                        DateTime oDate = DateTime.ParseExact(this.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        t.Fecha = oDate.ToLongDateString();
                        t.Hora = oDate.TimeOfDay.ToString();
                        t.Impresora = impresora;
                        t.Nombre = this.nombreTarjetahabiente;
                        // Two cancellation receipts are printed, with identical content.
                        crear.ticketCancelacion(t, clsBaseDatos.cxnBD);
                        crear.ticketCancelacion(t, clsBaseDatos.cxnBD);
                        this.mensaje = "Transacción aprobada";
                        break;
                    case "D":
                        this.mensaje = "Transacción declinada: " + texto;
                        break;
                    case "R":
                        this.mensaje = "Transacción Rechazada: " + texto;
                        break;
                    case "T":
                        this.mensaje = "Transacción declinada: " + texto;
                        break;
                }
                this.respuesta = true;
            }
            catch (Exception e)
            {
                // Any failure, including one after an approval, reports respuesta false.
                this.mensaje = "Falla al procesar transacción: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }

        /// <summary>
        /// Queries an earlier transaction by the reference in folioPS. Offline chip declines get
        /// one EMV receipt. On an ES approval, receipt data is rebuilt from fields of the
        /// pipe-delimited bank text, and one sale receipt is printed.
        /// </summary>
        public void Verificacion(String impresora)
        {
            this.mensaje = "";
            this.bandera = false;

            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX", false);

            Hashtable parameters = new Hashtable();
            Hashtable response = new Hashtable();

            switch (this.tipo)
            {
                case "EN":
                    parameters.Add("CMD_TRANS", "VERIFY");
                    parameters.Add("MODE", "PRD");
                    parameters.Add("MERCHANT_ID", this.idAfilacion);
                    parameters.Add("USER", this.usuario);
                    parameters.Add("PASSWORD", this.password);
                    parameters.Add("TERMINAL_ID", this.terminal);
                    parameters.Add("REFERENCE", this.folioPS);
                    parameters.Add("RESPONSE_LANGUAGE", "ES");
                    // Only the EN request includes the referred card; the ES request sends the
                    // reference alone.
                    parameters.Add("REFERRED_CARD", this.tarjeta);
                    parameters.Add("BANORTE_URL", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
                case "ES":
                    parameters.Add("CMD_TRANS", "VERIFICACION");
                    parameters.Add("MODO", "PRD");
                    parameters.Add("ID_AFILIACION", this.idAfilacion);
                    parameters.Add("USUARIO", this.usuario);
                    parameters.Add("CLAVE_USR", this.password);
                    parameters.Add("ID_TERMINAL", this.terminal);
                    parameters.Add("REFERENCIA", this.folioPS);
                    parameters.Add("IDIOMA_RESPUESTA", "ES");
                    parameters.Add("URL_BANORTE", "https://medios.pagosbanorte.com/InterredesSeguro");
                    break;
            }

            try
            {
                this.pinpad.processTransaction(parameters, response);
                String resultado_payw = "";
                String chip_declinado = "";

                switch (this.tipo)
                {
                    case "EN":
                        resultado_payw = (String)response["PAYW_RESULT"];
                        chip_declinado = (String)response["CHIP_DECLINED"];
                        break;
                    case "ES":
                        // Unlike the sale, ES reads only RESULTADO_PAYW, with no RESULTADO_EMV
                        // fallback.
                        resultado_payw = (String)response["RESULTADO_PAYW"];
                        chip_declinado = (String)response["DECLINADA_CHIP"];
                        break;
                }

                if (chip_declinado == "1")
                {
                    this.mensaje = "Declinada Offline";
                    switch (this.tipo)
                    {
                        case "EN":
                            this.CODIGO_AUT = (string)response["AUTH_CODE"];
                            this.fecha = (string)response["CUST_RSP_DATE"];
                            break;
                        case "ES":
                            this.fecha = (string)response["FECHA_RSP_CTE"];
                            this.TVR = (string)response["TVR"];
                            this.TSI = (string)response["TSI"];
                            this.REFERENCIA = (string)response["REFERENCIA"];
                            this.NUMERO_CONTROL = (string)response["NUMERO_CONTROL"];
                            this.TEXTO = (string)response["TEXTO"];
                            this.TEXTO = FormatoString(this.TEXTO);
                            this.TAGS_EMV = (string)response["TAGS_EMV"];
                            this.AL = (string)response["AL"];
                            this.APN = (string)response["APN"];
                            this.TVR = (string)response["TVR"];
                            this.TSI = (string)response["TSI"];
                            break;
                    }
                    CreaTicket crear = new CreaTicket();
                    ticket t = new ticket();

                    t.Afiliacion = this.idAfilacion == null ? "" : this.idAfilacion;
                    t.TerminalID = this.terminal == null ? "" : terminal;
                    t.NumControl = this.NUMERO_CONTROL == null ? "" : this.NUMERO_CONTROL;
                    t.Referencia = this.REFERENCIA == null ? "" : this.REFERENCIA;
                    t.AID = this.AID == null ? "" : this.AID;
                    t.TVR = this.TVR == null ? "" : this.TVR;
                    t.TSI = this.TSI == null ? "" : this.TSI;
                    t.APN = this.APN == null ? "" : this.APN;
                    t.TAGS_EMV = this.TAGS_EMV == null ? "" : this.TAGS_EMV;

                    DateTime oDate = DateTime.ParseExact(this.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    t.Fecha = oDate.ToLongDateString();
                    t.Hora = oDate.TimeOfDay.ToString();
                    t.Impresora = impresora;

                    t.Mensaje = "DECLINADA OFFLINE";
                    crear.ticketDeclinadaEMV(t, clsBaseDatos.cxnBD);

                }
                else
                {
                    this.bandera = false;
                    switch (this.tipo)
                    {
                        case "EN":
                            this.mensaje = (String)response["TEXT"];
                            break;
                        case "ES":
                            this.mensaje = (String)response["TEXTO"];
                            break;
                    }
                    this.mensaje = FormatoString(this.mensaje);
                    switch (resultado_payw)
                    {
                        case "A":
                            this.bandera = true;
                            switch (this.tipo)
                            {
                                case "EN":
                                    this.CODIGO_AUT = (string)response["AUTH_CODE"];
                                    this.fecha = (string)response["CUST_RSP_DATE"];
                                    break;
                                case "ES":
                                    // The re-decoded bank text is split on '|'. The code reads
                                    // fields 1 (reference), 2 (card), 3 (amount), 5 (result
                                    // letter), 7 (auth code), 8 (date), 12 (bank), 13 (brand) and
                                    // 14 (card type), so at least 15 fields are needed. Fewer
                                    // throw IndexOutOfRangeException and end with respuesta false.
                                    String[] parametros = this.mensaje.Split('|');
                                    this.CODIGO_AUT = parametros[7];
                                    this.ARQC = "";
                                    this.AID = "";
                                    this.tarjeta = parametros[2];
                                    this.AL = "";
                                    this.APN = "";
                                    this.TVR = "";
                                    this.TSI = "";
                                    this.REFERENCIA = parametros[1];
                                    // Overwrites the caller's amount, so a later Cancelar on this
                                    // instance prints this amount.
                                    this.monto = parametros[3];
                                    this.fecha = parametros[8];
                                    this.MODO_ENTRADA = "";
                                    this.NUMERO_CONTROL = "";
                                    // Null makes Vigencia print as "".
                                    this.FECHA_EXP = null;
                                    // Field 5 is mapped to readable text. Any other letter leaves
                                    // TEXTO as an earlier call set it.
                                    switch(parametros[5]){
                                        case "A":
                                            this.TEXTO = "Aprobada";
                                            break;
                                        case "D":
                                            this.TEXTO = "Declinada";
                                            break;
                                        case "R":
                                            this.TEXTO = "Rechazada";
                                            break;
                                        case "T":
                                            this.TEXTO = "Sin Respuesta";
                                            break;
                                    }
                                    this.marcaTarjeta = parametros[13];
                                    this.tipoTarjeta = parametros[14];
                                    this.BANCO = parametros[12];
                                    this.nombreTarjetahabiente = "";
                                    // "" is not "0", so an ES verification always prints through
                                    // ticketVentaNIP.
                                    this.CAPTURA_NIP = "";
                                    break;
                            }
                            CreaTicket crear = new CreaTicket();
                            ticket t = new ticket();
                            t.Autorizacion = this.CODIGO_AUT == null ? "" : this.CODIGO_AUT;
                            t.Afiliacion = this.idAfilacion == null ? "" : this.idAfilacion;
                            t.TerminalID = this.terminal == null ? "" : terminal;
                            t.NumControl = this.NUMERO_CONTROL == null ? "" : this.NUMERO_CONTROL;
                            // The card value from field 2 must have at least four characters, or
                            // this throws.
                            t.NumTarjeta = this.tarjeta == null ? "" : "xxxxxxxxxxxx" + this.tarjeta.Substring(this.tarjeta.Length - 4, 4);
                            t.Vigencia = this.FECHA_EXP == null ? "" : this.FECHA_EXP.Substring(2, 2) + "/" + this.FECHA_EXP.Substring(0, 2);
                            t.Mensaje = this.TEXTO == null ? "" : this.TEXTO;
                            t.MarcaTarjeta = this.marcaTarjeta == null ? "" : this.marcaTarjeta;
                            t.TipoTarjeta = this.tipoTarjeta == null ? "" : this.tipoTarjeta;
                            t.Banco = this.BANCO == null ? "" : this.BANCO;
                            t.Referencia = this.REFERENCIA == null ? "" : this.REFERENCIA;
                            t.Importe = this.monto == null ? "0" : this.monto;
                            t.AID = this.AID == null ? "" : this.AID;
                            t.TVR = this.TVR == null ? "" : this.TVR;
                            t.TSI = this.TSI == null ? "" : this.TSI;
                            t.APN = this.APN == null ? "" : this.APN;
                            // The date from field 8 must follow the 17-character "yyyyMMdd
                            // HH:mm:ss" layout.
                            DateTime oDate = DateTime.ParseExact(this.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            t.Fecha = oDate.ToLongDateString();
                            t.Hora = oDate.TimeOfDay.ToString();
                            t.Impresora = impresora;
                            t.Nombre = this.nombreTarjetahabiente == null ? "" : nombreTarjetahabiente;
                            // nombreTarjetahabiente was set to "" above, so Modo prints a single space.
                            t.Modo = this.nombreTarjetahabiente == null ? "" : " ";
                            // Only one receipt is printed per verification, not the pair a sale
                            // prints.
                            if (this.CAPTURA_NIP == "0")
                            {
                                crear.ticketVenta(t, clsBaseDatos.cxnBD);
                            }
                            else
                            {
                                crear.ticketVentaNIP(t, clsBaseDatos.cxnBD);
                            }
                            this.mensaje = "Transacción aprobada: " + this.CODIGO_AUT;
                            break;
                        case "D":
                            switch (this.tipo)
                            {
                                case "EN":
                                    this.CODIGO_AUT = (string)response["AUTH_CODE"];
                                    this.fecha = (string)response["CUST_RSP_DATE"];
                                    break;
                                case "ES":
                                    this.CODIGO_AUT = (string)response["CODIGO_AUT"];
                                    this.fecha = (string)response["FECHA_RSP_CTE"];
                                    break;
                            }

                            this.mensaje = "Transacción declinada: " + this.mensaje;
                            break;
                        case "R":
                            this.mensaje = "Transacción Rechazada: " + this.mensaje;
                            break;
                        case "T":
                            this.mensaje = "Transacción declinada: " + this.mensaje;
                            break;
                    }
                }
                // True means the bank answered without an exception, whatever the result code.
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla al procesar transacción: " + FormatoString(e.Message);
                this.respuesta = false;
            }
        }
        /// <summary>
        /// Turns the string into bytes with Encoding.Default, then reads those bytes back as UTF-8.
        /// Where the default is Windows-1252, text that is really UTF-8 but was read as ANSI is
        /// repaired, for example "Ã³" becomes "ó". Text already correct but holding non-ASCII
        /// characters can come out with replacement characters. A null argument throws
        /// ArgumentNullException.
        /// </summary>
        private String FormatoString(String mensaje)
        {
            byte[] bytesAnsi = Encoding.Default.GetBytes(mensaje);
            return Encoding.UTF8.GetString(bytesAnsi);
        }

        /// <summary>
        /// Builds a sale ticket from fixed sample values and the current time, then prints it
        /// through ticketVenta twice. No device or bank call is made.
        /// </summary>
        public void EjemploImprime(String impresora) {
            CreaTicket crear = new CreaTicket();
            ticket t = new ticket();

            //1ra Ticket de venta
            t.Afiliacion = "7395007";
            t.TerminalID = "327782962";
            t.NumControl = "201406251741VEN1REV ";
            t.NumTarjeta = "xxxxxxxxxxxx1701";
            t.Vigencia = "01/15";
            t.Mensaje = "Aprobada";
            t.MarcaTarjeta = "VISA";
            t.TipoTarjeta = "CRÉDITO";
            t.Banco = "BANORTE";
            t.Autorizacion = "072521";
            t.Referencia = "437615390672";
            t.Importe = "100.00";
            // Uses the local clock, not a bank date, so no 17-character parsing is involved.
            DateTime date = DateTime.Now;
            t.Fecha = date.ToLongDateString();
            t.Hora = date.TimeOfDay.ToString();
            t.Impresora = impresora;
            t.Nombre = "Juan Pérez López";
            crear.ticketVenta(t, clsBaseDatos.cxnBD);

            //Para ticket de envio, no es necesario mandar de nuevo a impresión
            crear.ticketVenta(t, clsBaseDatos.cxnBD);
        }

        /// <summary>
        /// Closes the device transaction. The failure text uses e.Message as it is, without
        /// FormatoString.
        /// </summary>
        public void endTransaction()
        {
            try
            {
                this.pinpad.endTransaction();
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla: " + e.Message;
                this.respuesta = false;
            }
        }

        /// <summary>
        /// A failure here sets mensaje and respuesta to false.
        /// </summary>
        public void releaseDevice()
        {
            try
            {
                // Success sets respuesta back to true, replacing the result of any earlier call.
                this.pinpad.releaseDevice();
                this.respuesta = true;
            }
            catch(Exception e)
            {
                this.mensaje = "Falla: " + e.Message;
                this.respuesta = false;
            }
        }
        /// <summary>
        /// Shows the given text on the pinpad screen. Only respuesta and mensaje report the
        /// outcome.
        /// </summary>
        public void MensajeEnDispositivo(String texto)
        {
            try
            {
                this.pinpad.displayText(texto);
                this.respuesta = true;
            }
            catch (Exception e)
            {
                this.mensaje = "Falla: " + e.Message;
                this.respuesta = false;
            }
        }
    }
}
