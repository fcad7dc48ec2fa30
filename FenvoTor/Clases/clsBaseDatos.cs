/*
 * Wraps database access for one of three back ends chosen from the connection string: an ODBC
 * connection, a MySqlConnection, or a SQL Server SqlConnection. The connection string and the
 * back-end type are static, so the caller sets cxnBD before constructing an instance, and every
 * instance then shares the same connections. The helpers run a statement that returns no rows
 * (ejecuta), fill a DataTable (datatableBD) or read one value as text (stringValor). Each helper
 * hands the MySqlConnection case to a private method that opens its own connection per call. The
 * ODBC and SQL Server cases use the shared connection through abreConexion and cerrarConexion.
 * Statement text and error details are left in mensaje.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Threading;
using MySql.Data.MySqlClient;

namespace FenvoTor.Clases
{
    class clsBaseDatos
    {
        //  Las conexiones a las bases de datos
        private static DbConnection conexionMySQL = new OdbcConnection();
        /// <summary>
        /// For the MySQLNew type, mainly the holder of the connection string that
        /// DatosDataTableMysql, stringMy and Guarda copy into a fresh connection on each call.
        /// </summary>
        private static MySqlConnection cxnMySQL = new MySqlConnection();
        private static SqlConnection conexionMSSQL = new SqlConnection();
        /// <summary>
        /// Set only by ConexionBD, from the database name the ODBC connection reports once it is
        /// open.
        /// </summary>
        private string sNombreBD;
        /// <summary>
        /// Static connection string read by the constructor; callers assign it before each new
        /// instance, as Permisos does.
        /// </summary>
        internal static string cxnBD = "";
        /// <summary>
        /// Static back-end tag that every helper switches on: MySQL for ODBC, MySQLNew for
        /// MySqlConnection, or MSSQL. It stays empty until a constructor sees a recognized prefix.
        /// </summary>
        internal static string TipoBaseDatos = "";
        /// <summary>
        /// Per-instance record of the last statement attempted, replaced by exception text plus the
        /// statement when ejecuta or Guarda fails.
        /// </summary>
        internal string mensaje;

        internal clsBaseDatos()
        {
            // With an empty cxnBD nothing is assigned, and the static TipoBaseDatos keeps whatever
            // an earlier instance set.
            if (cxnBD.Length > 0)
            {
                // Chooses the back end from the first three characters of the connection string,
                // ignoring case. For example, "Server=host;Database=db" gives SER, so MSSQL; "Data
                // Source=..." gives DAT, so MySQLNew; "DSN=name" gives DSN, so ODBC. Any other
                // prefix leaves both statics unchanged.
                switch (cxnBD.Substring(0, 3).ToUpper())
                {
                    case "DSN":
                        conexionMySQL.ConnectionString = cxnBD;
                        TipoBaseDatos = "MySQL";
                        break;
                    case "DAT":
                        cxnMySQL.ConnectionString = cxnBD;
                        TipoBaseDatos = "MySQLNew";
                        break;
                    case "SER":
                        TipoBaseDatos = "MSSQL";
                        conexionMSSQL.ConnectionString = cxnBD;
                        break;
                }
            }
        }

        internal string Marca(int indice)
        {
            return TipoBaseDatos == "MySQL" ? "?" : "@p" + indice;
        }

        private void agregaParametros(DbCommand comando, object[] valores)
        {
            if (valores == null) return;
            for (int i = 0; i < valores.Length; i++)
            {
                DbParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@p" + i;
                parametro.Value = valores[i] ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
        }

        /// <summary>
        /// Replaces the shared ODBC connection with a new one from the System.Data.Odbc factory and
        /// opens it once to read the database name into sNombreBD. It does not change TipoBaseDatos
        /// or cxnBD. A failure to open is swallowed, leaving sNombreBD unchanged.
        /// </summary>
        internal void ConexionBD(string conexion)
        {
            conexionMySQL = null;
            DbProviderFactory factoria = DbProviderFactories.GetFactory("System.Data.Odbc");
            conexionMySQL = factoria.CreateConnection();
            conexionMySQL.ConnectionString = conexion;

            try
            {
                conexionMySQL.Open();
                sNombreBD = conexionMySQL.Database.ToString();
                conexionMySQL.Close();
            }
            catch (Exception)
            {
                conexionMySQL.Close();
            }
        }

        /// <summary>
        /// Returns "S" when the current back end opens and closes without an exception, and "N"
        /// otherwise.
        /// </summary>
        internal string TestConexion()
        {
            try
            {
                abreConexion();
                cerrarConexion();
            }
            catch (Exception)
            {
                return "N";
            }
            return "S";
        }

        /// <summary>
        /// The MySqlConnection path ("MySQLNew") opens its own connections in each helper; only
        /// TestConexion opens the shared one here.
        /// </summary>
        private void abreConexion()
        {
            switch (TipoBaseDatos)
            {
                case "MySQLNew":
                    cxnMySQL.Open();
                    break;
                case "MySQL":
                    conexionMySQL.Open();
                    // Polls every 500 ms until the shared connection reports Open before
                    // returning.
                    while (conexionMySQL.State != ConnectionState.Open)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    break;
                case "MSSQL":
                    conexionMSSQL.Open();
                    while (conexionMSSQL.State != ConnectionState.Open)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    break;
            }
        }

        private void cerrarConexion()
        {
            switch (TipoBaseDatos)
            {
                case "MySQLNew":
                    cxnMySQL.Close();
                    break;
                case "MySQL":
                    conexionMySQL.Close();
                    // Waits in 500 ms steps until the connection reports Closed.
                    while (conexionMySQL.State != ConnectionState.Closed)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    break;
                case "MSSQL":
                    conexionMSSQL.Close();
                    while (conexionMSSQL.State != ConnectionState.Closed)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    break;
            }
        }

        internal Boolean ejecuta(string cadena, params object[] valores)
        {
            mensaje = cadena;
            Boolean respuesta = false;
            if (cadena.Length > 0)
            {
                // The MySqlConnection back end goes through Guarda, which opens its own
                // connection.
                if (TipoBaseDatos == "MySQLNew")
                {
                    respuesta = Guarda(cadena, valores);
                }
                else
                {
                    // The command is tied to the shared connection of the current type, which
                    // abreConexion opens just before execution.
                    DbCommand comando = null;
                    switch (TipoBaseDatos)
                    {
                        case "MySQL":
                            comando = conexionMySQL.CreateCommand();
                            break;
                        case "MSSQL":
                            comando = conexionMSSQL.CreateCommand();
                            break;
                    }

                    comando.CommandText = cadena;
                    agregaParametros(comando, valores);
                    try
                    {
                        abreConexion();
                        comando.ExecuteNonQuery();

                        respuesta = true;
                    }
                    catch (Exception e)
                    {
                        mensaje = e.Message + " --- " + e.InnerException + " --- " + cadena;
                        respuesta = false;
                    }
                    finally
                    {
                        // Closing in finally leaves the shared connection closed between calls,
                        // even after an error, so the next helper can open it again.
                        cerrarConexion();
                    }
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Returns the rows of a query as a DataTable, binding valores as ejecuta does. The
        /// MySqlConnection back end goes through DatosDataTableMysql; the others build a command
        /// and adapter from the provider factory and attach the shared connection. There is no try
        /// here, so an exception from Fill reaches the caller.
        /// </summary>
        internal DataTable datatableBD(string sentencia, params object[] valores)
        {
            DataTable infoDatos;
            if (TipoBaseDatos == "MySQLNew")
            {
                infoDatos = DatosDataTableMysql(sentencia, valores);
            }
            else
            {
                mensaje = sentencia;
                DbDataAdapter dataAdapter;
                DbProviderFactory factoria;
                // Builds the invariant provider name, e.g. System.Data.Odbc for MySQL or
                // System.Data.SqlClient for MSSQL.
                String cadena = "System.Data.";
                switch (TipoBaseDatos)
                {
                    case "MySQL":
                        cadena += "Odbc";
                        break;
                    case "MSSQL":
                        cadena += "SqlClient";
                        break;
                }
                factoria = DbProviderFactories.GetFactory(cadena);
                DbCommand comando = factoria.CreateCommand();
                comando.CommandText = sentencia;
                agregaParametros(comando, valores);
                switch (TipoBaseDatos)
                {
                    case "MySQL":
                        comando.Connection = conexionMySQL;
                        break;
                    case "MSSQL":
                        comando.Connection = conexionMSSQL;
                        break;
                }
                dataAdapter = factoria.CreateDataAdapter();
                dataAdapter.SelectCommand = comando;
                infoDatos = new DataTable();
                // DbDataAdapter.Fill opens the closed shared connection itself and closes it again
                // afterwards, which is why abreConexion is not called here.
                dataAdapter.Fill(infoDatos);
            }
            return infoDatos;
        }

        /// <summary>
        /// Returns the first column of the last row a query yields, as text; no rows or any
        /// exception gives an empty string. It takes no parameters, so values must already be in
        /// the SQL text.
        /// </summary>
        internal string stringValor(string sentencia)
        {
            string respuesta = "";

            if (TipoBaseDatos == "MySQLNew")
            {
                respuesta = stringMy(sentencia);
            }
            else
            {
                mensaje = sentencia;

                DbCommand comando = null;
                switch (TipoBaseDatos)
                {
                    case "MySQL":
                        comando = conexionMySQL.CreateCommand();
                        break;
                    case "MSSQL":
                        comando = conexionMSSQL.CreateCommand();
                        break;
                }
                comando.CommandText = sentencia;
                try
                {
                    abreConexion();

                    var dr = comando.ExecuteReader();
                    // Each row overwrites respuesta, so with several rows the last one wins.
                    while (dr.Read())
                    {
                        respuesta = dr.GetValue(0).ToString();
                    }
                }
                catch (Exception e)
                {
                    respuesta = "";
                }
                finally
                {
                    cerrarConexion();
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Opens a new MySqlConnection from the shared connection string, loads the query result
        /// into a DataTable and closes the connection. Any exception is swallowed and the table is
        /// returned as loaded so far, without setting mensaje.
        /// </summary>
        private DataTable DatosDataTableMysql(String sentencia, object[] valores)
        {
            DataTable dtDatos = new DataTable();
            try
            {
                using (MySqlConnection cnn = new MySqlConnection(cxnMySQL.ConnectionString))
                {
                    if (cnn.State == ConnectionState.Closed)
                    {
                        cnn.Open();
                        while (!(cnn.State == ConnectionState.Open))
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    MySqlCommand cmd = new MySqlCommand(sentencia, cnn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Zero removes the command time limit, so a long query waits until the server
                    // answers.
                    cmd.CommandTimeout = 0;
                    agregaParametros(cmd, valores);

                    MySqlDataReader oReader = cmd.ExecuteReader();
                    dtDatos.Load(oReader);
                    if (cnn.State == ConnectionState.Open)
                    {
                        cnn.Close();
                        while (!(cnn.State == ConnectionState.Closed))
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    cnn.Dispose();
                }
            }
            catch (Exception)
            {
            }
            return dtDatos;
        }

        /// <summary>
        /// MySqlConnection counterpart of stringValor: returns the last row's first column as text,
        /// or an empty string when there are no rows or an exception occurs.
        /// </summary>
        private String stringMy(String sentencia)
        {
            String respuesta = "";
            try
            {
                using (MySqlConnection cnn = new MySqlConnection(cxnMySQL.ConnectionString))
                {
                    if (cnn.State == ConnectionState.Closed)
                    {
                        cnn.Open();
                        while (!(cnn.State == ConnectionState.Open))
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    MySqlCommand cmd = new MySqlCommand(sentencia, cnn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = 0;

                    MySqlDataReader oReader = cmd.ExecuteReader();
                    while (oReader.Read())
                    {
                        respuesta = oReader.GetValue(0).ToString();
                    }
                    if (cnn.State == ConnectionState.Open)
                    {
                        cnn.Close();
                        while (!(cnn.State == ConnectionState.Closed))
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    cnn.Dispose();
                }
            }
            catch (Exception e)
            {
            }
            return respuesta;
        }

        /// <summary>
        /// MySqlConnection counterpart of ejecuta, opening a new connection per call. Returns true
        /// once the statement has run and the connection is closed. On an exception it fills
        /// mensaje as ejecuta does and returns false.
        /// </summary>
        private Boolean Guarda(String sentencia, object[] valores)
        {
            Boolean respuesta = false;
            try
            {
                using (MySqlConnection cnn = new MySqlConnection(cxnMySQL.ConnectionString))
                {
                    if (cnn.State == ConnectionState.Closed)
                    {
                        cnn.Open();
                        while (!(cnn.State == ConnectionState.Open))
                        {
                            Thread.Sleep(500);
                        }
                    }
                    MySqlCommand cmd = new MySqlCommand(sentencia, cnn);
                    cmd.CommandType = CommandType.Text;
                    agregaParametros(cmd, valores);
                    // ExecuteReader runs the statement; the reader is never read, so only the side
                    // effects of the SQL matter.
                    cmd.ExecuteReader();
                    if (cnn.State == ConnectionState.Open)
                    {
                        cnn.Close();
                        while (!(cnn.State == ConnectionState.Closed))
                        {
                            Thread.Sleep(500);
                        }
                    }
                    // Clears the pool for this connection string, so the next call opens a fresh
                    // physical connection rather than reusing a pooled one.
                    MySqlConnection.ClearPool(cnn);
                }
                respuesta = true;
            }
            catch (Exception e)
            {
                mensaje = e.Message + " --- " + e.InnerException + " --- " + sentencia;
                respuesta = false;
            }
            return respuesta;
        }
    }
}
