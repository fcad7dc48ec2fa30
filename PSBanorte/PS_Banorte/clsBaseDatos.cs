using System;
using System.Windows.Forms;
using System.Data;

//   Para Microsoft SQL Server:
using System.Data.SqlClient;
using System.Threading;
using System.Data.Odbc;
using System.Data.Common;

namespace PS_Banorte
{
    /// <summary>
    /// Clase clsBaseDatos
    /// </summary>
    class clsBaseDatos
    {
        private string sNombreBD;
        internal string mensaje;
        public static string cxnBD = "";
        public static string tipo = "";
        private static DbConnection conexionMySQL = new System.Data.Odbc.OdbcConnection();

        private static SqlConnection conexionMSSQL = new SqlConnection();

        #region CONSTRUCTORES
        /// <summary>
        /// Contructor default de la clase
        /// </summary>
        public clsBaseDatos()
        {
            if (cxnBD.Substring(0, 3) == "DSN")
            {
                tipo = "MySQL";
                conexionMySQL.ConnectionString = cxnBD;
            }
            else
            {
                tipo = "MSSQL";
                conexionMSSQL.ConnectionString = cxnBD;
            }
        }
        #endregion


        public void ConexionBD(string conexion)
        {
            DbProviderFactory provider = null;

            //Para MySQL:
            conexionMySQL = null;
            provider = DbProviderFactories.GetFactory("System.Data.Odbc");
            conexionMySQL = provider.CreateConnection();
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
        /// Metodo que valida la conexion con el manejador de sql
        /// </summary>
        /// <returns>
        /// Parametro de tipo string con la respuesta de la conexion
        /// </returns>
        public string TestConexion()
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

        #region CONEXION Y ACCESO A LOS DATOS
        /// <summary>
        /// Metodo privado que realiza apertura de la conexion en la base de datos
        /// </summary>
        private void abreConexion()
        {
            switch (tipo)
            {
                case "MySQL":
                    conexionMySQL.Open();
                    while (conexionMySQL.State != ConnectionState.Open)
                        System.Threading.Thread.Sleep(500);
                    break;
                case "MSSQL":
                    conexionMSSQL.Open();
                    while (conexionMSSQL.State != ConnectionState.Open)
                        System.Threading.Thread.Sleep(500);
                    break;
            }
        }
       

        /// <summary>
        /// Metodo privado que realiza el cierre de la conexion
        /// </summary>
        private void cerrarConexion()
        {
            switch (tipo)
            {
                case "MySQL":
                    conexionMySQL.Close();
                    while (conexionMySQL.State != ConnectionState.Closed)
                        System.Threading.Thread.Sleep(500);
                    break;
                case "MSSQL":
                    conexionMSSQL.Close();
                    while (conexionMSSQL.State != ConnectionState.Closed)
                        System.Threading.Thread.Sleep(500);
                    break;
            }
        }
        #endregion

        #region FUNCIONES PARA ACCESO A LA BASE DE DATOS
        /// <summary>
        /// Metodo que ejecuta una cadena sql en la base de datos
        /// </summary>
        /// <param name="cadena">
        /// Parametro de tipo string con la expresion a ejecutar en la base de datos
        /// </param>
        /// <returns>
        /// Regresa un parametro de tipo boolean con la respuesta de la ejecucion
        /// true => ejecutó con éxito el query.
        /// false => tuvo algún problema con el query.
        /// </returns>
        public bool ejecuta(string cadena)
        {
            mensaje = cadena;
            bool isOk = false;

            if (cadena.Length > 0)
            {
                if (cxnBD.Substring(0, 4) == "Data")
                {
                }
                else
                {
                    DbCommand command = null;

                    switch (tipo)
                    {
                        case "MySQL":
                            command = conexionMySQL.CreateCommand();
                            break;
                        case "MSSQL":
                            command = conexionMSSQL.CreateCommand();
                            break;
                    }
                
                    command.CommandText = cadena;

                    try
                    {
                        abreConexion();
                        command.ExecuteNonQuery();
                        isOk = true;
                    }
                    catch (Exception Exceptionx)
                    {
                        mensaje = Exceptionx.Message + " --- " + Exceptionx.InnerException + " --- " + cadena;
                        isOk = false;
                    }
                    finally
                    {
                        cerrarConexion();
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// Funcion que devuelve una tabla en memoria (DataTable) a partir de una expresion sql recibida.
        /// </summary>
        /// <param name="sentencia">
        /// Parametro de tipo string con la expresion sql a ejecutar.
        /// </param>
        /// <returns>
        /// Parametro de tipo DataTable con los datos, si los hay, de la expresion ejecutada.
        /// </returns>
        public System.Data.DataTable datatableBD(string sentencia)
        {
            DataTable dtEspejo = new DataTable();
            if (cxnBD.Substring(0, 4) == "Data")
            {
            }
            else
            {
                mensaje = sentencia;
                DbDataAdapter dataAdapter;
                DbProviderFactory provider = null;

                string nombreProveedor = "System.Data.";
                switch (tipo)
                {
                    case "MySQL":
                        nombreProveedor += "Odbc";
                        break;
                    case "MSSQL":
                        nombreProveedor += "SqlClient";
                        break;
                }

                provider = DbProviderFactories.GetFactory(nombreProveedor);

                DbCommand comando = null;
                comando = provider.CreateCommand();
                comando.CommandText = sentencia;

                switch (tipo)
                {
                    case "MySQL":
                        comando.Connection = conexionMySQL;
                        break;
                    case "MSSQL":
                        comando.Connection = conexionMSSQL;
                        break;
                }

                dataAdapter = provider.CreateDataAdapter();
                dataAdapter.SelectCommand = comando;
                dtEspejo = new DataTable();
                dataAdapter.Fill(dtEspejo);
            }

            return dtEspejo;
        }

        /// <summary>
        /// Método que devuelve un valor en formato string a partir de una sentencia sql
        /// </summary>
        /// <param name="sentencia">
        /// Parametro de tipo string con la sentencia a ejecutar.
        /// </param>
        /// <returns>
        /// Regresa un parametro de tipo string con el resultado de la ejecucion.
        /// </returns>
        public string stringValor(string sentencia)
        {
            string valor = "";
            if (cxnBD.Substring(0, 4) == "Data")
            {
            }
            else
            {
                mensaje = sentencia;
                DbCommand command = null;

                switch (tipo)
                {
                    case "MySQL":
                        command = conexionMySQL.CreateCommand();
                        break;
                    case "MSSQL":
                        command = conexionMSSQL.CreateCommand();
                        break;
                }

                command.CommandText = sentencia;

                try
                {
                    abreConexion();
                    DbDataReader dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        valor = dataReader.GetValue(0).ToString();
                    }
                }
                catch (Exception)
                {
                    valor = "";
                }
                finally
                {
                    cerrarConexion();
                }
            }

            return valor;
        }
        #endregion


    }
}
