/*
 * Runs SQL statements against MySQL or SQL Server and returns a success flag, a DataTable or a
 * single value as text. The constructor stores the type and connection string in static fields
 * shared by all instances and chooses a path: a MySQL string not starting with "DSN" is used by
 * the Connector/NET methods, which open and dispose their own connection per call, while a "DSN"
 * MySQL string feeds an ODBC connection and an "MSSQL" string a SqlClient connection, both kept by
 * the instance and opened and closed around each command. Each public call first records its
 * statement in mensaje.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Threading;

namespace PS_ExcelCofepris
{
    //CLASE PARA MANEJAR LAS CONEXIONES Y QUERYS DE LAS BASES DE DATOS
    class clsBaseDatos
    {
        /// <summary>
        /// Static, so creating any instance resets the type that abreConexion, cerrarConexion and
        /// the switches of every other instance read.
        /// </summary>
        static internal string clstipoBD = "";
        static internal string cxnBD = "";
        /// <summary>
        /// Holds an ODBC connection for MySQL strings that start with "DSN"; datatableBD and
        /// ejecuta use this one whenever cxnMySQL has no connection string.
        /// </summary>
        DbConnection conexionMySQL = new OdbcConnection();
        /// <summary>
        /// A non-empty connection string here is the single test that routes ejecuta, datatableBD
        /// and stringValor to Guarda, DatosDataTableMysql and stringMy.
        /// </summary>
        MySqlConnection cxnMySQL = new MySqlConnection();
        SqlConnection conexionMSSQL = new SqlConnection();
        /// <summary>
        /// Holds the last statement run or, after a failed ejecuta or Guarda, the error message,
        /// inner exception and statement joined by " --- ".
        /// </summary>
        internal String mensaje;
        //variable para obtener el nombre de la base de datos
        internal static string sNombreBD;

      //CONSTRUCTOR
        public clsBaseDatos(String tipoBD, String conexionBD)
        {
            clstipoBD = tipoBD;
            cxnBD = conexionBD;

            // Only "MySQL" and "MSSQL" set a connection string; any other type leaves all three
            // connections without one.
            switch (clstipoBD)
            {
                case "MySQL":
                    
                    // Substring(0, 3) needs a connection string of at least three characters,
                    // otherwise it throws ArgumentOutOfRangeException; the comparison is
                    // case-insensitive, so "dsn=..." also goes to ODBC.
                    if (conexionBD.Substring(0, 3).ToUpper() == "DSN")
                    {
                        conexionMySQL.ConnectionString = conexionBD;
                    }else
                    {
                        cxnMySQL.ConnectionString = conexionBD;
                    }//if (conexionBD.Substring(0, 3).ToUpper() == "DSN")
                    break;
                
                case "MSSQL":
                    conexionMSSQL.ConnectionString = conexionBD;
                    break;
            }
        }//public clsBaseDatos(String tipoBD, String conexionBD)
        
        //método para abrir la conexión con la base de datos
        private void abreConexion()
        {
            switch (clstipoBD)
            {
                case "MySQL":
                    // Open blocks until it succeeds or throws; the loop then checks in 500 ms
                    // steps until State reports Open.
                    conexionMySQL.Open();
                    
                    while (conexionMySQL.State != ConnectionState.Open)
                    {
                        Thread.Sleep(500);
                    }//while (conexionMySQL.State != ConnectionState.Open)
                    
                    break;
                
                case "MSSQL":
                    conexionMSSQL.Open();
                    
                    while (conexionMSSQL.State != ConnectionState.Open)
                    {
                        Thread.Sleep(500);
                    }//while (conexionMSSQL.State != ConnectionState.Open)
                
                    break;
            }//switch (clstipoBD)
        }//private void abreConexion()

        //método para cerrar la conexión con la base de datos
        private void cerrarConexion()
        {
            switch (clstipoBD)
            {
                case "MySQL":
                    // Close is followed by the same 500 ms polling until State reports Closed, so
                    // the next abreConexion starts from a closed connection.
                    conexionMySQL.Close();
                    
                    while (conexionMySQL.State != ConnectionState.Closed)
                    {
                        Thread.Sleep(500);
                    }//while (conexionMySQL.State != ConnectionState.Closed)
                break;
                
                case "MSSQL":
                    conexionMSSQL.Close();
                    
                    while (conexionMSSQL.State != ConnectionState.Closed)
                    {
                        Thread.Sleep(500);
                    }//while (conexionMSSQL.State != ConnectionState.Closed)
                break;
            }//switch (clstipoBD)
        }

        //método para ejecutar un query en la base de datos; regresa si se ejecutó correctamente
        public Boolean ejecuta(String cadena)
        {
        	mensaje = cadena;
			Logger(cadena);
			
            DbCommand ejecutaComando = null;
            
            Boolean bln = false;

            // An empty statement runs nothing and returns false.
            if (cadena.Length > 0)
            {
            	// MySQL strings other than "DSN" ones take the Connector/NET path in Guarda;
            	// everything else runs through the ODBC or SqlClient connection below.
            	if (cxnMySQL.ConnectionString.Length > 0)
				{
					bln = Guarda(cadena);
				}else{
					switch (clstipoBD)
		            {
		                case "MySQL":
		                    ejecutaComando = conexionMySQL.CreateCommand();
		                    break;
		                
		                case "MSSQL":
		                    ejecutaComando = conexionMSSQL.CreateCommand();
		                    break;
		            }//switch (clstipoBD)
		
		            ejecutaComando.CommandText = cadena;
		            
		            try
		            {
		                // The connection is opened only for this command and closed in finally,
		                // even when opening or executing fails.
		                abreConexion();
		                ejecutaComando.ExecuteNonQuery();
		                bln = true;
		            }
		            catch (System.Exception es)
		            {
		            	mensaje = es.Message + " --- " + es.InnerException + " --- " + cadena;
		                bln = false;
		            }
		            finally
		            {
		                cerrarConexion();
		            }
				}
            }//if (cadena.Length > 0)
            
            return bln;
        }//public Boolean ejecuta(String cadena)
        
        //regresa un datatable de los datos
        public DataTable datatableBD(string sentencia)
        {
        	mensaje = sentencia;
			Logger(sentencia);
			
            DbProviderFactory factory = null;
            DataTable datatableTemporal;
            DbCommand comando = null;
            string driver = "System.Data.";

            if (cxnMySQL.ConnectionString.Length > 0)
			{
				datatableTemporal = DatosDataTableMysql(sentencia);
			}
			else
			{
                // The provider invariant name is built from the type, e.g. "MySQL" gives
                // "System.Data.Odbc" and "MSSQL" gives "System.Data.SqlClient", which GetFactory
                // resolves from the registered providers.
                switch (clstipoBD)
		        {
		            case "MySQL":
		                driver += "Odbc";
		                break;
		            
		            case "MSSQL":
		                driver += "SqlClient";
		                break;
		        }//switch (clstipoBD)

		        factory = DbProviderFactories.GetFactory(driver);
		        comando = factory.CreateCommand();
		        comando.CommandText = sentencia;

		        switch (clstipoBD)
		        {
		            case "MySQL":
		                comando.Connection = conexionMySQL;
		                break;
		            
		            case "MSSQL":
		                comando.Connection = conexionMSSQL;
		                break;
		        }//switch (clstipoBD)

		        DbDataAdapter dataAdapter = factory.CreateDataAdapter();
		        dataAdapter.SelectCommand = comando;
		        datatableTemporal = new DataTable();
		        // Fill opens the closed instance connection itself and closes it again afterwards,
		        // so abreConexion is not called here; unlike ejecuta, errors are not caught and
		        // reach the caller.
		        dataAdapter.Fill(datatableTemporal);
			}
            
            return datatableTemporal;
        }//public DataTable datatableBD(string sentencia)
        
        public String stringValor(string sentencia)
        {
        	mensaje = sentencia;
			Logger(sentencia);
			
            // Stays "" when the query returns no rows or fails.
            String strDatos = "";
            
            DbCommand ejecutaComando = null;

            if (cxnMySQL.ConnectionString.Length > 0)
			{
				strDatos = stringMy(sentencia);
			}
			else
			{
                switch (clstipoBD)
		        {
		            case "MySQL":
		                ejecutaComando = conexionMySQL.CreateCommand();
		                break;
		            
		            case "MSSQL":
		                ejecutaComando = conexionMSSQL.CreateCommand();
		                break;
		        }//switch (clstipoBD)
		
		        ejecutaComando.CommandText = sentencia;
		        
		        try
		        {
		            abreConexion();
		            
		            DbDataReader reader = ejecutaComando.ExecuteReader();
		            
		            // Each row overwrites strDatos, so the result is column 0 of the last row
		            // returned, e.g. rows 5, 7, 9 give "9".
		            while (reader.Read())
		            {
		                strDatos = reader.GetValue(0).ToString();
		            }//while (reader.Read())
		        }//try
		        catch(System.Exception es)
		        {
		            strDatos = "";
		            // Errors are shown to the user in a message box and the method returns "";
		            // nothing is stored in mensaje.
		            MessageBox.Show(es.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }
		        finally
		        {
		            cerrarConexion();
		        }//finally
			}
            
            return strDatos;
        }//public String stringValor(String sentencia)
        
        private DataTable DatosDataTableMysql(string sentencia)
		{
			DataTable datatableTemporal = new DataTable();
            // Any exception reaches the caller, so a failed query is not taken for one that
            // returns no rows.
            MySqlConnection cnn = new MySqlConnection(cxnMySQL.ConnectionString);
            // A newly created connection is always Closed, so this branch always opens it.
            if (cnn.State == ConnectionState.Closed)
            {
                cnn.Open();
                while (cnn.State != ConnectionState.Open)
                {
                    Thread.Sleep(500);
                }
            }
            MySqlCommand comandoMySql = new MySqlCommand(sentencia, cnn);
            using(MySqlDataAdapter adaptador = new MySqlDataAdapter(comandoMySql))
            {
                adaptador.Fill(datatableTemporal);
            }
            if (cnn.State == ConnectionState.Open)
            {
                cnn.Close();
                while (cnn.State != ConnectionState.Closed)
                {
                    Thread.Sleep(500);
                }
            }
            // The connection is built from cxnMySQL's string on each call and disposed before
            // returning, so none is kept between calls.
            cnn.Dispose();
            return datatableTemporal;
		}//private DataTable DatosDataTableMysql(string sentencia)
		
		private String stringMy(String sentencia)
		{
			String stringTemporal = "";
			
			try
	        {
				using (MySqlConnection MyConn = new MySqlConnection(cxnMySQL.ConnectionString))
				{
					if (MyConn.State == ConnectionState.Closed)
					{
						MyConn.Open();
						
						while (MyConn.State != ConnectionState.Open)
						{
							Thread.Sleep(500);
						}
					}//if (MyConn.State == ConnectionState.Closed)

		            MySqlCommand cmd = new MySqlCommand(sentencia, MyConn);
		            cmd.CommandType = CommandType.Text;
		            // CommandTimeout 0 lets the query run with no time limit.
		            cmd.CommandTimeout = 0;
	      
		            MySqlDataReader dtReader = cmd.ExecuteReader();
		            
		            // As in stringValor, the value kept is column 0 of the last row read, or "" if
		            // there are none.
		            while (dtReader.Read())
		            {
		                stringTemporal = dtReader.GetValue(0).ToString();
		            }//while (reader.Read())
		            
		            if (MyConn.State == ConnectionState.Open)
					{
						MyConn.Close();
						
						while (MyConn.State != ConnectionState.Closed)
						{
							Thread.Sleep(500);
						}
					}

		            MyConn.Dispose();
				}
	        }//try
	        catch(System.Exception es)
	        {
	            // Failures go to a message box and leave the return value "".
	            MessageBox.Show(es.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }

			return stringTemporal;
		}
		
		private bool Guarda(String sentencia)
		{
			// Becomes true only when opening, running and closing all complete without an
			// exception.
			bool blnRetorno = false;
			
			try
	        {
				DataTable dtTable = new DataTable();
	        	
				using (MySqlConnection MyConn = new MySqlConnection(cxnMySQL.ConnectionString))
				{	
					if (MyConn.State == ConnectionState.Closed)
					{
						MyConn.Open();
						
						while (MyConn.State != ConnectionState.Open)
						{
							Thread.Sleep(500);
						}
					}//if (MyConn.State == ConnectionState.Closed)

		            MySqlCommand cmd = new MySqlCommand(sentencia, MyConn);
		            cmd.CommandType = CommandType.Text;
		      
		            // The statement runs through ExecuteReader and its result rows are never read;
		            // success means only that no exception was thrown.
		            MySqlDataReader dtReader = cmd.ExecuteReader();

					if (MyConn.State == ConnectionState.Open)
					{
						MyConn.Close();
						
						while (MyConn.State != ConnectionState.Closed)
						{
							Thread.Sleep(500);
						}
					}

					// ClearPool empties the pool for this connection string, so the next call
					// opens a fresh physical connection.
					MySqlConnection.ClearPool(MyConn);
				}
				
				blnRetorno = true;
	        }//try
	        catch(System.Exception es)
	        {
            	mensaje = es.Message + " --- " + es.InnerException + " --- " + sentencia;
                blnRetorno = false;
	        }
			
			return blnRetorno;
		}
		
		private void Logger(String lines) {
		}

	}//class clsBaseDatos
}//namespace PS_ExcelCofepris
