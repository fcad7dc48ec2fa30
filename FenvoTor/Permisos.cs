/*
 * Exposes permission management to COM clients working on the tblpermisos and tblUsuarios tables.
 * Each method points clsBaseDatos at a database by setting its static cxnBD before creating an
 * instance. AgregaOperacion adds an operation name to a profile's authorization or restriction
 * lists, first creating the profile row if needed, and BuscaOperacion checks whether a name is
 * present. The lists are stored as indented JSON text of Autorizaciones and Restricciones objects
 * in the XML_AUTORIZ and XML_RESTRIC columns.
 */
using System;
using System.Runtime.InteropServices;
using FenvoTor.Clases;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvoTor
{
    /// <summary>
    /// AutoDual generates a dual class interface, so COM clients can call the public members either
    /// by dispatch or through the vtable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]

    public class Permisos
    {
        /// <summary>
        /// Receives clsBaseDatos.mensaje when AgregaOperacion returns false; the other methods
        /// leave it alone.
        /// </summary>
        public string mensaje = "";

        /// <summary>
        /// Adds Operacion to the chosen list of a profile. For example,
        /// {"Perfil":"ADM","TipoOperacion":"autorizaciones","TipoModulo":"pdv","Operacion":"ANULAR","cnx":"..."}
        /// appends ANULAR to AutorizacionesPDV unless it is already there. Returns the result of
        /// the final UPDATE. A TipoOperacion not matching "autorizaciones" or "restricciones"
        /// exactly runs no UPDATE and returns false.
        /// </summary>
        public bool AgregaOperacion(String json)
        {
            Boolean respuesta = false;
            Guarda datosJson = JsonConvert.DeserializeObject<Guarda>(json);
            clsBaseDatos.cxnBD = datosJson.cnx;
            clsBaseDatos xBase = new clsBaseDatos();
            string sentencia = "SELECT * FROM tblpermisos WHERE PERFIL = " + xBase.Marca(0);
            var datos = xBase.datatableBD(sentencia, datosJson.Perfil);
            // A missing profile gets a row with empty lists in both columns. datos is not read
            // again, so the code below starts from new empty objects for that profile.
            if (datos.Rows.Count == 0)
            {
                Autorizaciones nuevaAut = new Autorizaciones();
                Restricciones nuevaRest = new Restricciones();
                sentencia = "INSERT INTO tblpermisos (PERFIL, XML_AUTORIZ, XML_RESTRIC) values (" + xBase.Marca(0) + ", " + xBase.Marca(1) + ", " + xBase.Marca(2) + ")";
                xBase.ejecuta(sentencia, datosJson.Perfil, JsonConvert.SerializeObject(nuevaAut, Formatting.Indented), JsonConvert.SerializeObject(nuevaRest, Formatting.Indented));
            }
            switch (datosJson.TipoOperacion)
            {
                case "autorizaciones":
                    Autorizaciones aut = new Autorizaciones();
                    if (datos.Rows.Count > 0)
                    {
                        // An empty column leaves the fresh object with its empty lists.
                        if (!String.IsNullOrEmpty(datos.Rows[0]["XML_AUTORIZ"].ToString()))
                        {
                            aut = JsonConvert.DeserializeObject<Autorizaciones>(datos.Rows[0]["XML_AUTORIZ"].ToString());
                        }
                    }
                    // An unknown module changes no list, but the UPDATE below still runs and can
                    // return true.
                    switch (datosJson.TipoModulo.ToUpper())
                    {
                        case "PDV":
                            if (!aut.AutorizacionesPDV.Contains(datosJson.Operacion)) aut.AutorizacionesPDV.Add(datosJson.Operacion);
                            break;
                        case "CP":
                            if (!aut.AutorizacionesCP.Contains(datosJson.Operacion)) aut.AutorizacionesCP.Add(datosJson.Operacion);
                            break;
                        case "GYT":
                            if (!aut.AutorizacionesGYT.Contains(datosJson.Operacion)) aut.AutorizacionesGYT.Add(datosJson.Operacion);
                            break;
                    }
                    sentencia = "UPDATE tblpermisos SET XML_AUTORIZ = " + xBase.Marca(0) + " WHERE PERFIL = " + xBase.Marca(1);
                    respuesta = xBase.ejecuta(sentencia, JsonConvert.SerializeObject(aut, Formatting.Indented), datosJson.Perfil);
                    break;
                case "restricciones":
                    Restricciones rest = new Restricciones();
                    if (datos.Rows.Count > 0)
                    {
                        if (!String.IsNullOrEmpty(datos.Rows[0]["XML_RESTRIC"].ToString()))
                        {
                            rest = JsonConvert.DeserializeObject<Restricciones>(datos.Rows[0]["XML_RESTRIC"].ToString());
                        }
                    }
                    switch (datosJson.TipoModulo.ToUpper())
                    {
                        case "PDV":
                            if (!rest.RestriccionesPDV.Contains(datosJson.Operacion)) rest.RestriccionesPDV.Add(datosJson.Operacion);
                            break;
                        case "CP":
                            if (!rest.RestriccionesCP.Contains(datosJson.Operacion)) rest.RestriccionesCP.Add(datosJson.Operacion);
                            break;
                        case "GYT":
                            if (!rest.RestriccionesGYT.Contains(datosJson.Operacion)) rest.RestriccionesGYT.Add(datosJson.Operacion);
                            break;
                    }
                    sentencia = "UPDATE tblpermisos SET XML_RESTRIC = " + xBase.Marca(0) + " WHERE PERFIL = " + xBase.Marca(1);
                    respuesta = xBase.ejecuta(sentencia, JsonConvert.SerializeObject(rest, Formatting.Indented), datosJson.Perfil);
                    break;
            }
            // On failure mensaje receives the error text, or, when no UPDATE ran, the last
            // statement clsBaseDatos attempted.
            if (!respuesta) mensaje = xBase.mensaje;
            return respuesta;
        }
        /// <summary>
        /// Reports whether Operacion is present in the chosen module list for the profile. A
        /// missing profile, an empty column or an unrecognized TipoOperacion gives false. An
        /// unknown TipoModulo makes BuscaAutorizacion or BuscaRestriccion throw ArgumentException
        /// to the caller.
        /// </summary>
        public bool BuscaOperacion(string json)
        {
            Guarda datosJson = JsonConvert.DeserializeObject<Guarda>(json);
            clsBaseDatos.cxnBD = datosJson.cnx;
            clsBaseDatos xBase = new clsBaseDatos();
            string sentencia = "SELECT * FROM tblpermisos WHERE PERFIL = " + xBase.Marca(0);
            bool respuesta = false;
            var datos = xBase.datatableBD(sentencia, datosJson.Perfil);
            if (datos.Rows.Count > 0)
            {
                // Every matching row is checked and each one overwrites respuesta, so if several
                // rows share the profile the last one decides.
                foreach (System.Data.DataRow dr in datos.Rows)
                {
                    switch (datosJson.TipoOperacion)
                    {
                        case "autorizaciones":
                            if (String.IsNullOrEmpty(dr["XML_AUTORIZ"].ToString()))
                            {
                                respuesta = false;
                                // continue moves on to the next row of the foreach; it does not
                                // just leave the switch.
                                continue;
                            }
                            Autorizaciones aut = JsonConvert.DeserializeObject<Autorizaciones>(dr["XML_AUTORIZ"].ToString());
                            respuesta = aut.BuscaAutorizacion(datosJson.TipoModulo, datosJson.Operacion);
                            break;
                        case "restricciones":
                            if (String.IsNullOrEmpty(dr["XML_RESTRIC"].ToString()))
                            {
                                respuesta = false;
                                continue;
                            }
                            Restricciones rest = JsonConvert.DeserializeObject<Restricciones>(dr["XML_RESTRIC"].ToString());
                            respuesta = rest.BuscaRestriccion(datosJson.TipoModulo, datosJson.Operacion);
                            break;
                        default:
                            respuesta = false;
                            break;
                    }
                }
            }
            else
            {
                respuesta = false;
            }
            return respuesta;
        }
        /// <summary>
        /// True when tblUsuarios of that connection holds the user with that password. The second
        /// argument names the calling application; no table here tells applications apart. With
        /// mostrarMensaje true it tells the user why it refuses.
        /// </summary>
        public bool ValidarUsuarioContrasena(string cadenaConexion, int aplicacion, string usuario, string contrasena, bool mostrarMensaje)
        {
            // The static connection string must be set before the instance is created, since the
            // constructor reads it.
            clsBaseDatos.cxnBD = cadenaConexion;
            clsBaseDatos xBase = new clsBaseDatos();
            var datos = xBase.datatableBD("SELECT CON_USU FROM tblUsuarios WHERE COD_USU = " + xBase.Marca(0), usuario);
            string motivo = "";
            // Only the first returned row is checked, and its CON_USU text must equal contrasena
            // exactly, case included.
            if (datos.Rows.Count == 0)
                motivo = "El usuario no existe";
            else if (datos.Rows[0]["CON_USU"].ToString() != contrasena)
                motivo = "La contraseña es incorrecta";
            // No dialog is shown on success or when mostrarMensaje is false; the result is true
            // only when no refusal reason was set.
            if (motivo.Length > 0 && mostrarMensaje)
                System.Windows.Forms.MessageBox.Show(motivo, "Permisos", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return motivo.Length == 0;
        }
    }
}
