using System;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.XPath;
using PS_Banorte.Forms;
using System.Runtime.InteropServices;
using PS_Banorte.servicioPS;
using System.IO;
using System.Globalization;

namespace PS_Banorte
{
    /// <summary>
    /// Clase PS Banorte.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class BanortePinPad
    {
        #region propiedades y campos publicos
        public string mensaje = "";
        public string idUsuario = "";
        public string password = "";
        public string noTerminal = "";
        public string idAfiliacion = "";
        public string puerto = "";

        public bool TransaccionExitosa = false;
        public string MensajeDelEstatus = "";
        public string TipoTransaccion = "";
        public string TipoTarjeta = "";
        public byte TipoEntrada = 0;
        public string NumeroTarjeta = "";
        public string IdReferencia = "";
        public string Fecha = "";
        public string CodigoAutorizacion = "";
        #endregion

        /// <summary>
        /// Metodo que muestra un formulario para validar la serie.
        /// </summary>
        /// <returns>Regresa un valor booleano mediante la propiedad bandera.</returns>
        public bool ValidaSerie()
        {
            frmValida ventana = new frmValida();
            ventana.ShowDialog();

            if (ventana.bandera)
            {
                this.idAfiliacion = ventana.idAfiliacion;
            }

            return ventana.bandera;
        }

        /// <summary>
        /// Metodo que muestra un formulario para obtener datos de
        /// conexion con la terminal.
        /// </summary>
        /// <returns>Regresa un valor booleano mediante la propiedad bandera.</returns>
        public bool DatosTerminal()
        {
            frmLlaves ventana = new frmLlaves();
            ventana.ShowDialog();

            if (ventana.bandera)
            {
                this.idUsuario = ventana.idUsuario;
                this.password = ventana.password;
                this.noTerminal = ventana.noTerminal;
                this.puerto = ventana.puerto;
            }

            return ventana.bandera;
        }

        /// <summary>
        /// Metodo que realiza la solicitud de carga de llave.
        /// </summary>
        /// <param name="puerto">Parametro de tipo string que indica el puerto de conexion.</param>
        /// <param name="idAfilacion">Parametro de tipo string que indica el id de  la afiliacion</param>
        /// <param name="idUsuario">Parametro de tipo string que indica el id del usuario para la conexion.</param>
        /// <param name="password">Parametro de tipo string que indica la contraseña del usuario para la conexion.</param>
        /// <returns>Regresa un valor booleano indicando la respuesta del cargado de la llave.</returns>
        public bool IniciaLlave(string puerto,  string idAfilacion,string idUsuario, string password)
        {
            bool llave = false;
            funciones fu = new funciones(); //instancia las funciones.
            
            try
            {
                fu.puerto = puerto;
                fu.IniciaPinpad(); //paso 1.

                if (fu.respuesta)
                {
                    fu.DatosPinpad();//paso 2.                  
                    fu.idAfilacion = idAfilacion;
                    fu.usuario = idUsuario;
                    fu.password = password;
                    fu.folioPS = "PS" + DateTime.Now.Ticks.ToString(); //folio     

                    fu.CargaLlaves(); //Manda a cragar las llaves.

                    if (fu.respuesta == false)
                    {
                        mensaje = fu.mensaje;
                        llave = false;
                    }
                    else
                        llave = true;

                }
                else
                {
                    mensaje = fu.mensaje;
                    llave = false;
                }


            }
            catch (Exception e)
            {
                llave = false;
                mensaje = e.Message;
            }
            /* Liberacion de recursos */
            fu.endTransaction();
            fu.releaseDevice();
            fu = null;
            return llave;
        }

        /// <summary>
        /// Metodo que realiza la solicitud de venta al pinpad.
        /// </summary>
        /// <param name="terminal">Parametro de tipo string que indica la terminal.</param>
        /// <param name="importe">Parametro de tipo double que indica el monto de la venta.</param>
        /// <param name="referencia">Parametro de tipo string que indica la referencia de la venta.</param>
        /// <param name="idUsuario">Parametro de tipo string que indica el usuario para autenticar.</param>
        /// <param name="password">Parametro de tipo string que indica la contraseña del usuario.</param>
        /// <param name="idAfilacion">Parametro de tipo string que indica el id de la afiliacion.</param>
        /// <returns>Regresa un valor booleano indicando la respuesta de la venta.</returns>
        public bool Venta(string terminal, double importe,string referencia,string idUsuario,string password, string idAfilacion,string impresora,string cnx)
        {
            funciones fu = new funciones(); //instancia las funciones.
            clsBaseDatos.cxnBD = cnx;
            mensaje = "";
            MensajeDelEstatus = "";
            bool venta = false;

            fu.puerto = puerto;
            // The pin pad is released whatever happens below.
            try
            {
            fu.IniciaPinpad(); //paso 1.
            if(fu.respuesta)
            {
                fu.DatosPinpad();//paso 2.

                if (fu.respuesta)
                {
                    fu.startTransaction(); //paso 3.

                    if (fu.respuesta)
                    {
                        fu.usuario = idUsuario;
                        fu.password = password;
                        fu.folioPS = referencia; //folio.
                        fu.idAfilacion = idAfilacion;
                        fu.terminal = terminal;

                        fu.monto = importe.ToString();
                        fu.Transacciones(impresora); //paso 4.

                        if (fu.respuesta == false)
                            mensaje = fu.mensaje;
                        else
                        {
                            mensaje = "";
                            venta = true;
                            TransaccionExitosa = fu.bandera;
                            MensajeDelEstatus = fu.mensaje;
                            switch ((fu.MODO_ENTRADA ?? "").ToUpper())
                            {
                                case "CHIP":
                                case "C":
                                    TipoEntrada = 1;
                                    break;
                                case "BANDA":
                                case "S":
                                    TipoEntrada = 2;
                                    break;
                                case "FALLBACK":
                                    TipoEntrada = 3;
                                    break;
                                case "MANUAL":
                                case "M":
                                    TipoEntrada = 4;
                                    break;
                                case "CONTACTLESSCHIP":
                                    TipoEntrada = 5;
                                    break;
                            }
                            IdReferencia = fu.REFERENCIA;
                            TipoTransaccion = "1";   
                            if ((fu.fecha ?? "").Length >= 17)
                            {
                                Fecha = DateTime.ParseExact(fu.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");

                            }
                            CodigoAutorizacion = fu.CODIGO_AUT;
                            NumeroTarjeta = (fu.tarjeta ?? "").Length >= 4 ? fu.tarjeta.Substring(fu.tarjeta.Length - 4, 4) : "";
                            TipoTarjeta = fu.tipoTarjeta;
                        }
                          
                    }
                    else
                    {
                        mensaje = fu.mensaje;
                    }

                }
                else
                    mensaje = fu.mensaje;
            }
            else
                mensaje = fu.mensaje;

            }
            finally
            {
            /* Liberacion de recursos */
            fu.endTransaction();
            fu.releaseDevice();
            }
            fu = null;
            return venta;


        }

        /// <summary>
        /// Metodo que realiza la solicitud de cancelacion o devolucion de una venta anterior.
        /// </summary>
        /// <param name="terminal">Parametro de tipo string que indica la terminal.</param>
        /// <param name="referencia">Parametro de tipo string que indica la referencia de la venta a cancelar.</param>
        /// <param name="idUsuario">Parametro de tipo string que indica el usuario para autenticar.</param>
        /// <param name="password">Parametro de tipo string que indica la contraseña del usuario.</param>
        /// <param name="idAfilacion">Parametro de tipo string que indica el id de la afiliacion.</param>
        /// <returns>Regresa un valor booleano indicando la respuesta de la cancelacion.</returns>
        public bool Cancelacion(string terminal,string referencia, string idUsuario, string password, string idAfilacion,string impresora, string cnx)
        {
            funciones fu = new funciones(); //instancia las funciones.

            clsBaseDatos.cxnBD = cnx;
            mensaje = "";
            MensajeDelEstatus = "";
            bool cancelacion = false;

            fu.puerto = puerto;
            // The pin pad is released whatever happens below.
            try
            {
            fu.IniciaPinpad(); //paso 1.
            if (fu.respuesta)
            {
                fu.DatosPinpad();//paso 2.

                if (fu.respuesta)
                {
                    fu.startTransaction(); //paso 3.

                    if (fu.respuesta)
                    {
                        fu.usuario = idUsuario;
                        fu.password = password;
                        fu.idAfilacion = idAfilacion;
                        fu.terminal = terminal;
                        fu.folioPS = referencia.ToString();
                        
                        fu.Cancelar(impresora); //paso 5.

                        if (fu.respuesta == false)
                            mensaje = fu.mensaje;
                        else
                        {
                            mensaje = "";
                            cancelacion = true;
                            TransaccionExitosa = fu.bandera;
                            MensajeDelEstatus = fu.mensaje;
                            IdReferencia = fu.REFERENCIA;
                            TipoTransaccion = "1";
                            if ((fu.fecha ?? "").Length >= 17)
                            {
                                Fecha = DateTime.ParseExact(fu.fecha.Substring(0, 17), "yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
                            }                            
                            CodigoAutorizacion = fu.CODIGO_AUT;
                        }

                    }
                    else
                    {
                        mensaje = fu.mensaje;
                    }

                }
                else
                    mensaje = fu.mensaje;
            }
            else
                mensaje = fu.mensaje;

            }
            finally
            {
            /* Liberacion de recursos */
            fu.endTransaction();
            fu.releaseDevice();
            }
            return cancelacion;
        }

        /// <summary>
        /// Metodo que realiza la solicitud para reimprimir un recibo de una venta anterior.
        /// </summary>
        /// <param name="terminal">Parametro de tipo string que indica la terminal.</param>
        /// <param name="referencia">Parametro de tipo string que indica la referencia de la venta a cancelar.</param>
        /// <param name="idUsuario">Parametro de tipo string que indica el usuario para autenticar.</param>
        /// <param name="password">Parametro de tipo string que indica la contraseña del usuario.</param>
        /// <param name="idAfilacion">Parametro de tipo string que indica el id de la afiliacion.</param>
        /// <returns>Regresa un valor booleano indicando la respuesta de la reimpresion.</returns>
        public bool Reimpresion(string terminal, string referencia, string idUsuario, string password, string idAfilacion,string impresora,string cnx)
        {
            funciones fu = new funciones(); //instancia las funciones.

            clsBaseDatos.cxnBD = cnx;
            mensaje = "";
            MensajeDelEstatus = "";
            bool reimpresion = false;

            fu.puerto = puerto;
            fu.IniciaPinpad(); //paso 1.
            if (fu.respuesta)
            {
                fu.DatosPinpad();//paso 2.

                if (fu.respuesta)
                {
                    fu.startTransaction(); //paso 3.

                    if (fu.respuesta)
                    {
                        fu.usuario = idUsuario;
                        fu.password = password;
                        fu.idAfilacion = idAfilacion;
                        fu.terminal = terminal;
                        fu.folioPS = referencia.ToString();
                        
                        fu.Verificacion(impresora); //paso 6.

                        if (fu.respuesta == false)
                            mensaje = fu.mensaje;
                        else
                            reimpresion = fu.bandera;

                    }
                    else
                    {
                        mensaje = fu.mensaje;
                    }

                }
                else
                    mensaje = fu.mensaje;
            }
            else
                mensaje = fu.mensaje;

            /* Liberacion de recursos */
            fu.endTransaction();
            fu.releaseDevice();
            return reimpresion;
        }

        /// <summary>
        /// Metodo que realiza una impresion de prueba
        /// </summary>
        /// <param name="impresora">Nombre de la impresora de prueba</param>
        public void ejemplo(string impresora, string cnx)
        {
            funciones fu = new funciones();
            clsBaseDatos.cxnBD = cnx;
            fu.EjemploImprime(impresora);
        }

        /// <summary>
        /// Metodo que verifica la vigencia de la aplicacion
        /// </summary>
        /// <param name="usuarioPSE">Usuario asociado a la aplicacion PSE Cloud</param>
        /// <returns>Valor bool indicando si es aceptado o no</returns>
        public bool ValidaVigencia(string usuarioPSE)
        {

            bool vigencia = false;

            PSServiciosClient servicio;
            BasicHttpBinding httpbind = new BasicHttpBinding();

            httpbind.MaxReceivedMessageSize = 1000000000;
            httpbind.ReaderQuotas.MaxStringContentLength = 1000000000;

            EndpointAddress endp = new EndpointAddress("http://app-services.example/Validation/Validation.svc");

            servicio = new PSServiciosClient(httpbind, endp);
            servicio.InnerChannel.OperationTimeout = new TimeSpan(0, 10, 0);

            string xmlenv = "<DATOS><Valida id=\"93\" usuario =\"" + usuarioPSE + "\"/></DATOS>";

            xmlenv = servicio.ValidaApp(xmlenv);


            string estatus = "";
            string sVigencia = "";
            string sMensaje = "";
            if (xmlenv.Length > 0)
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.LoadXml(xmlenv);
                XmlTextReader reader = new XmlTextReader(new StringReader(xdoc.OuterXml));
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    if (reader.Name == "Valida" && reader.NodeType == XmlNodeType.Element)
                    {
                        estatus = reader.GetAttribute("Estatus");
                        sVigencia = reader.GetAttribute("Vigencia");
                    }
                    if (reader.Name == "Mensaje" && reader.NodeType == XmlNodeType.Element)
                    {
                        sMensaje = reader.Value.ToString();
                    }
                }
            }

            if (sMensaje.Length == 0)
            {
                if (Convert.ToDateTime(sVigencia + " 23:59:59") >= DateTime.Now)
                {
                    mensaje = "";
                    vigencia = true;
                }
                else
                    mensaje = "Servicio no disponible.";
            }
            else
                mensaje = sMensaje;

            return vigencia;

        }


    }
}
