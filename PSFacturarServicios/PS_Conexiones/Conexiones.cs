/*
 * Wraps ADO.NET's DbProviderFactories so that callers work with one provider code per connection
 * string. DevuelveManejadorBaseDeDatos classifies the string by its prefix as 2, 3 or 4,
 * ManejadorSeleccionado maps that code to a provider invariant name, and Conexion opens the
 * connection, first rebuilding code 3 strings into SQL Server form. The query helpers take that
 * open connection, and DevuelveDataReader and DevuelveDataTable re-derive the provider from its
 * ConnectionString on each call. Conexion and EjecutaSentencia report failure through their return
 * value and the shared static sMensajeDeError, while the query helpers let exceptions propagate to
 * the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using PS_FacturaElectronica;
using System.Windows.Forms;

namespace PS_Conexiones
{
    static class Conexiones
    {
        /// <summary>
        /// Every Conexion call sets this, on success or failure, to the string it actually used,
        /// which for code 3 is the rebuilt string rather than the caller's.
        /// </summary>
        public static string sCadenaDeConexionGlobal = "";
        /// <summary>
        /// Holds ex.ToString() of the last failure in Conexion or EjecutaSentencia. A success never
        /// clears it, so check the return value before reading it.
        /// </summary>
        public static string sMensajeDeError = "";

        #region CONEXIÓN A LA BASE DE DATOS

        // Crea la conexión a la base de datos---------------------------------------------

        public static DbConnection Conexion(string sCadenaDeConexion)
        {
            byte bytManejadorBDEmpresas = 0;
            // The detected code is never 0, so the second overload skips its own detection.
            bytManejadorBDEmpresas = DevuelveManejadorBaseDeDatos(sCadenaDeConexion);
            return Conexion(sCadenaDeConexion, bytManejadorBDEmpresas);
        }

        // Crea la conexión a la base de datos---------------------------------------------
        public static DbConnection Conexion(string sCadenaDeConexion, byte bytManejadorBDEmpresas)
        {
            DbConnection cnxBaseDatos = null;
            // 0 means the code is not known, so it is detected from the string, as the
            // one-argument overload does.
            if (bytManejadorBDEmpresas == 0)
            {
                bytManejadorBDEmpresas = DevuelveManejadorBaseDeDatos(sCadenaDeConexion);
            }
            // Only code 3 strings are reparsed and rebuilt in SQL Server form. Code 2 and code 4
            // strings reach the provider unchanged.
            if (bytManejadorBDEmpresas == 3)
            {
                string sBaseDeDatos = "";
                string sServidor = "";
                string CadenaDeConexionSQL = "";
                // Fields are read by position. With six or more fields and a sixth of at least 13
                // characters, field 1 holds the password after its first '=', fields 3 and 4 the
                // user and the database, and field 5 the server. Otherwise the last two fields
                // give the database and the server.
                string[] aCadenaDeDatosPartido = sCadenaDeConexion.Split(';');
                // VALIDA SEGURIDAD DEL SERVIDOR (WINDOWS o SQL SERVER)
                if (aCadenaDeDatosPartido.Length >= 6 && aCadenaDeDatosPartido[5].Length >= 13)
                {
                    // SQL SERVER SECURITY
                    sServidor = aCadenaDeDatosPartido[5].Substring(13, aCadenaDeDatosPartido[5].Length - 13);
                    // Substring(1) drops one leading character and keeps the key=value text, which
                    // is pasted into the new string as it is. The server is field 5 without its
                    // first 13 characters, so a 20-character field yields its last 7.
                    sBaseDeDatos = aCadenaDeDatosPartido[4].Substring(1);
                    string sUsuario = aCadenaDeDatosPartido[3].Substring(1);
                    // Split de la cadena en base al password que contiene ;
                    string[] aLlaveYValor = aCadenaDeDatosPartido[1].Split('=');
                    // This cuts after the first '=' only, so a password that contains '=' survives
                    // whole: 'Pwd=a=b' gives 'a=b'.
                    string sPassword = aCadenaDeDatosPartido[1].Substring(aLlaveYValor[0].Length + 1);
                    CadenaDeConexionSQL = "Server=" + sServidor + ";" + sBaseDeDatos + ";Persist Security Info=False;" + sUsuario + ";Password=" + sPassword + ";";
                }
                else
                {
                    // WINDOWS SECURITY: no user nor password, the last two fields are the
                    // database and the server, cut the same way.
                    int iUltimo = aCadenaDeDatosPartido.Length - 1;
                    // This needs at least two fields and a last field of 13 or more characters.
                    // Otherwise the server and the database stay empty and the result is
                    // 'Server=;;Trusted_Connection=Yes;'.
                    if (iUltimo > 0 && aCadenaDeDatosPartido[iUltimo].Length >= 13)
                    {
                        sServidor = aCadenaDeDatosPartido[iUltimo].Substring(13);
                        sBaseDeDatos = aCadenaDeDatosPartido[iUltimo - 1].Substring(1);
                    }
                    CadenaDeConexionSQL = "Server=" + sServidor + ";" + sBaseDeDatos + ";Trusted_Connection=Yes;";
                }
                // From here on the rebuilt string replaces the caller's string, both for the
                // connection and for sCadenaDeConexionGlobal.
                sCadenaDeConexion = CadenaDeConexionSQL;
            }
            try
            {
                // An unknown code gives an empty provider name. GetFactory's failure for it lands
                // in the catch, like any failure to create or open the connection.
                cnxBaseDatos = DbProviderFactories.GetFactory(ManejadorSeleccionado(bytManejadorBDEmpresas)).CreateConnection();
                cnxBaseDatos.ConnectionString = sCadenaDeConexion;
                cnxBaseDatos.Open();
            }
            catch (Exception ex)
            {
                // Failure returns null instead of throwing, so the caller must test for null and
                // read sMensajeDeError.
                if (cnxBaseDatos != null)
                {
                    cnxBaseDatos = null;
                }
                sMensajeDeError = ex.ToString();
            }
            sCadenaDeConexionGlobal = sCadenaDeConexion;
            return cnxBaseDatos;
        }

        // ----------*******************---------- ----------*******************----------
        public static byte DevuelveManejadorBaseDeDatos(string sCadenaDeConexion)
        {
            // The string is classified by its prefix only: Jet OLE DB strings give 2, "DSN="
            // strings give 4, and anything else, including an empty string, gives 3.
            byte DevuelveManejador = 0;
            if (sCadenaDeConexion.StartsWith("Provider=Microsoft.Jet.OLEDB"))
            {
                DevuelveManejador = 2;
            }
            else if (sCadenaDeConexion.StartsWith("DSN="))
            {
                DevuelveManejador = 4;
            }
            else
            {
                DevuelveManejador = 3;
            }
            return DevuelveManejador;
        }


        // Recupera el string del Manejador de la base de datos a usar en ADO .net -------------------------

        #region string ManejadorSeleccionado(byte bytManejadorBaseDeDatos)
        public static string ManejadorSeleccionado(byte bytManejadorBaseDeDatos)
        {
            // Codes other than 2, 3 and 4 fall through and return an empty name.
            string sManejadorBD = "";
            switch (bytManejadorBaseDeDatos)
            {
                case 2:
                    sManejadorBD = "Jet";
                    break;
                case 3:
                    sManejadorBD = "System.Data.SqlClient";
                    break;
                case 4:
                    sManejadorBD = "System.Data.Odbc";
                    break;
            }
            return sManejadorBD; // Regresa el nombre del proveedor
        }
        #endregion

        // ----------*******************---------- ----------*******************----------

        // Manda a crear un Data Reader dependiendo del manejador----------------------------------------------

        #region DbDataReader DevuelveDataReader(DbConnection cnxBaseDatos, string sSentencia)
        public static DbDataReader DevuelveDataReader(DbConnection cnxBaseDatos, string sSentencia)
        {
            DbDataReader drReader = null;
            DbCommand cmdComando;

            // The provider is re-derived from the connection's current ConnectionString. A
            // connection that Conexion opened for code 3 carries a "Server=" string, which
            // classifies as 3 again.
            cmdComando = DbProviderFactories.GetFactory(ManejadorSeleccionado(DevuelveManejadorBaseDeDatos(cnxBaseDatos.ConnectionString))).CreateCommand();
            cmdComando.CommandText = sSentencia;
            cmdComando.Connection = cnxBaseDatos;
            drReader = cmdComando.ExecuteReader();
            // Only the command is disposed. The open reader is returned to the caller, who owns it
            // and must close it.
            cmdComando.Dispose();
            return drReader;
        }
        #endregion

        // ----------*******************---------- ----------*******************----------

        // Recupera una tabla en memoria en base a la sentencia que se envie-----------------------------------

        #region DataTable DevuelveDataTable(DbConnection cnxBaseDatos, string sSentencia)
        public static DataTable DevuelveDataTable(DbConnection cnxBaseDatos, string sSentencia)
        {
            DbProviderFactory dpfProviderBaseDeDatos = DbProviderFactories.GetFactory(ManejadorSeleccionado(DevuelveManejadorBaseDeDatos(cnxBaseDatos.ConnectionString)));

            DataTable dtTabla;
            DbCommand cmdComando = dpfProviderBaseDeDatos.CreateCommand();
            cmdComando.CommandText = sSentencia;
            cmdComando.Connection = cnxBaseDatos;
            DbDataAdapter adpTabla = dpfProviderBaseDeDatos.CreateDataAdapter();
            adpTabla.SelectCommand = cmdComando;
            dtTabla = new DataTable();
            // Fill opens and closes the connection itself if it is closed. Errors are not caught
            // here and reach the caller.
            adpTabla.Fill(dtTabla);
            cmdComando.Dispose();
            return dtTabla;
        }
        #endregion

        // Recupera el valor del campo que se pasa en la sentencia--------------------

        #region string DevuelveValorConSentencia(DbConnection cnxBaseDatos, string sSentencia)
        public static string DevuelveValorConSentencia(DbConnection cnxBaseDatos, string sSentencia)
        {
            // This uses the connection's own CreateCommand, not the provider factory.
            DbCommand sqlCCommand = cnxBaseDatos.CreateCommand();
            sqlCCommand.CommandText = sSentencia;
            DbDataReader sqlCReader = sqlCCommand.ExecuteReader();
            string ResultValue = "";
            if (sqlCReader.HasRows == true)
            {
                // Each row read overwrites the last, so the result is column 0 of the final row.
                // No rows gives "", and a DBNull value also gives "" through ToString.
                while (sqlCReader.Read())
                {
                    ResultValue = sqlCReader.GetValue(0).ToString();
                }
            }
            sqlCReader.Close();
            sqlCReader.Dispose();
            sqlCCommand.Dispose();
            return ResultValue;
        }
        #endregion

        /// <summary>Comando con marcadores "?" y sus valores en orden.</summary>
        public static DbCommand Comando(DbConnection cnx, DbTransaction tx, string sql, params object[] valores)
        {
            // Parameters are unnamed and added in argument order, so they bind to the "?" markers
            // by position. tx may be null when no transaction is used.
            DbCommand cmd = cnx.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            foreach (object valor in valores)
            {
                DbParameter p = cmd.CreateParameter();
                // A null argument becomes DBNull.Value, so it is sent as SQL NULL.
                p.Value = valor ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        // Ejecuta la sentencia a la base de datos-------------

        #region bool EjecutaSentencia(DbConnection cnxBaseDatos, string sSentencia)
        public static bool EjecutaSentencia(DbConnection cnxBaseDatos, string sSentencia)
        {
            // This overload discards the affected-row count.
            int iRegistrosAfectados = 0;
            return EjecutaSentencia(cnxBaseDatos, sSentencia, ref iRegistrosAfectados);
        }

        // ----------*******************---------- ----------*******************----------

        public static bool EjecutaSentencia(DbConnection cnxBaseDatos, string sSentencia, ref int iRegistrosAfectados)
        {
            bool bSentenciaEjecutada = false;
            // An empty statement returns false without touching iRegistrosAfectados or
            // sMensajeDeError.
            if (sSentencia != "")
            {
                DbCommand cmdComando = cnxBaseDatos.CreateCommand();
                cmdComando.CommandText = sSentencia;
                try
                {
                    // The statement runs through ExecuteReader so that RecordsAffected is
                    // available. For a plain SELECT that value is -1.
                    DbDataReader drReader = cmdComando.ExecuteReader();
                    iRegistrosAfectados = drReader.RecordsAffected;
                    bSentenciaEjecutada = true;
                    drReader.Close();
                    drReader.Dispose();
                }
                catch (Exception ex)
                {
                    // On failure the count is forced to 0 and the message is kept. The command is
                    // still disposed after the catch.
                    iRegistrosAfectados = 0;
                    bSentenciaEjecutada = false;
                    sMensajeDeError = ex.ToString();
                }
                cmdComando.Dispose();
            }
            return bSentenciaEjecutada;
        }

        #endregion

        #endregion
    }
}
