using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;

using PSRegistros;
namespace PS_Conexiones {
	/// <summary>
	/// Picks the ADO.NET provider from the connection string's prefix and runs statements through
	/// that provider's factory.
	/// </summary>
	static class Conexiones
	{
		//'-----
		//'Variables globales para regresar el manejador utilizado y la conexión actual, estas variables solo se usan cuando se sobreescriben los métodos para crear la conexión y solo funcionan si la conexión se hizo solo por una empresa.
		public static string sCadenaDeConexionGlobal = "";
		/// <summary>
		/// Set only on failure and never cleared here, so it may hold an error from an earlier
		/// call.
		/// </summary>
		public static string sMensajeDeError = "";
		//-----
		//'Métodos públicos

		/// <summary>
		/// Método que recibe el string de conexión y regresa la conexión con el manejador de base de datos deseado
		/// </summary>
		public static DbConnection Conexion(string sCadenaDeConexion)
		{
			DbConnection Regresa = null;
			byte bytManejadorBDEmpresas = 0;
			//---
			//'Verificar el manejador a utilizar
			bytManejadorBDEmpresas = DevuelveManejadorBaseDeDatos(sCadenaDeConexion);
			//---
			//'Crear la conexión
			Regresa = Conexion(sCadenaDeConexion, bytManejadorBDEmpresas);
			//---
			//'Finalizar *************************************************************************************
			return Regresa;
		}
		/// <summary>
		/// Método que recibe el string de conexión y regresa la conexión con el manejador de base de datos deseado
		/// </summary>
		/// <param name="sCadenaDeConexion">cadena de conexión</param>
		/// <param name="bytManejadorBDEmpresas">Manejador de base de datos</param>
		public static DbConnection Conexion(string sCadenaDeConexion, byte bytManejadorBDEmpresas)
		{
			//---
			DbConnection Regresa = null;
			//---
			//'Revisar varibles internas
			if (bytManejadorBDEmpresas == 0)
			{
				// 0 means the caller gave no code, so it is derived from the string.
				bytManejadorBDEmpresas = DevuelveManejadorBaseDeDatos(sCadenaDeConexion);
			}
			// Code 3 strings are rebuilt by position after splitting on ';': part 1 is
			// key=password, parts 3 and 4 lose their first character, and part 5 loses its first
			// 13 characters to leave the server, so a 20-character part 5 gives a 7-character
			// server name.
			if (bytManejadorBDEmpresas == 3)
			{
				string CadenaDeConexionSQL = "";
				string sServidor = "";
				string sBaseDeDatos = "";
				//---
				var aCadenaDeDatosPartido = sCadenaDeConexion.Split(';');
				if (aCadenaDeDatosPartido.Length >= 6 && aCadenaDeDatosPartido[5].Length >= 13)
				{
					sServidor = aCadenaDeDatosPartido[5].Substring(13, aCadenaDeDatosPartido[5].Length - 13);
					sBaseDeDatos = aCadenaDeDatosPartido[4].Substring(1);
					string sUsuario = aCadenaDeDatosPartido[3].Substring(1);
					string[] aLlaveYValor = aCadenaDeDatosPartido[1].Split('=');
					// Everything after the first '=' is kept, so "Password=a=b" gives "a=b".
					string sPassword = aCadenaDeDatosPartido[1].Substring(aLlaveYValor[0].Length + 1);
					CadenaDeConexionSQL = "Server=" + sServidor + ";" + sBaseDeDatos + ";Persist Security Info=False;" + sUsuario + ";Password=" + sPassword + ";";
				}
				else
				{
					// Windows security has no user nor password: the last two parts are the
					// database and the server, cut the same way.
					int iUltima = aCadenaDeDatosPartido.Length - 1;
					if (iUltima > 0 && aCadenaDeDatosPartido[iUltima].Length >= 13)
					{
						sServidor = aCadenaDeDatosPartido[iUltima].Substring(13);
						sBaseDeDatos = aCadenaDeDatosPartido[iUltima - 1].Substring(1);
					}
					CadenaDeConexionSQL = "Server=" + sServidor + ";" + sBaseDeDatos + ";Trusted_Connection=Yes;";
				}
				sCadenaDeConexion = CadenaDeConexionSQL;
			}
			//---
			//'Tomar la clase del manejador a utilizar
			//---
			try
			{
				// Any failure from GetFactory through Open leaves Regresa null; the caller gets
				// null and the text is in sMensajeDeError.
				DbProviderFactory clase = DbProviderFactories.GetFactory(ManejadorSeleccionado(bytManejadorBDEmpresas));
				Regresa = clase.CreateConnection();
				Regresa.ConnectionString = sCadenaDeConexion;
				Regresa.Open();
			}
			catch (Exception ex)
			{
				if (Regresa != null)
				{
					Regresa = null;
				}
				sMensajeDeError = ex.ToString();
			}
			// Stored even when opening failed; for code 3 it is the rebuilt string, not the input.
			sCadenaDeConexionGlobal = sCadenaDeConexion;
			//---
			//'Finalizar *************************************************************************************
			return Regresa;
		}
		/// <summary>
		/// Método que recibe la cadena de conexión y devuelve el manejador a utilizar
		/// </summary>
		public static byte DevuelveManejadorBaseDeDatos(string sCadenaDeConexion)
		{
			// Case-sensitive prefix test; every string that is neither Jet nor "DSN=" maps to 3,
			// including ODBC strings without a leading DSN=.
			byte bytRegresa = 0;
			//---
			if (sCadenaDeConexion.StartsWith("Provider=Microsoft.Jet.OLEDB"))
			{
				bytRegresa = 2;
			}
			else if (sCadenaDeConexion.StartsWith("DSN="))
			{
				bytRegresa = 4;
			}
			else
			{
				bytRegresa = 3;
			}
			//---
			//'Finalizar *************************************************************************************
			return bytRegresa;
		}
		/// <summary>
		/// Método que recibe el manejador de la aplicación y devuelve el tipo de conexión correspondiente
		/// </summary>
		public static string ManejadorSeleccionado(byte bytManejadorBaseDeDatos)
		{
			// Any other code returns "", which GetFactory cannot resolve.
			string sRegresa = "";
			//---
			switch (bytManejadorBaseDeDatos)
			{
				case 2:
					{
						sRegresa = "Jet";
						break;
					}

				case 3:
					{
						sRegresa = "System.Data.SqlClient";
						break;
					}

				case 4:
					{
						sRegresa = "System.Data.Odbc";
						break;
					}
			}
			//---
			//'Finalizar *************************************************************************************
			return sRegresa;
		}
		/// <summary>
		/// Método que recibe la conexión de la base de datos y una sentencia para ejecutarla
		/// </summary>
		public static DbDataReader DevuelveDataReader(DbConnection cnxBaseDatos, string sSentencia)
		{
			DbDataReader res = null;
			DbProviderFactory clase = null;
			byte bytManejadorBDEmp = 0;
			//---
			//'Manejador
			bytManejadorBDEmp = DevuelveManejadorBaseDeDatos(cnxBaseDatos.ConnectionString);
			clase = DbProviderFactories.GetFactory(ManejadorSeleccionado(bytManejadorBDEmp));
			//---
			//'Crear el comando
			DbCommand comando = clase.CreateCommand();
			comando.CommandText = sSentencia;
			comando.Connection = cnxBaseDatos;
			//---
			//'Ejecutar
			res = comando.ExecuteReader();
			// Disposing the command leaves the returned reader open; the connection stays busy
			// until the caller closes the reader or the connection.
			comando.Dispose();
			//---
			//'Finalizar *************************************************************************************
			return res;
		}
		/// <summary>
		/// Método que recibe la conexión de la base de datos y una sentencia para ejecutarla
		/// </summary>
		public static DataTable DevuelveDataTable(DbConnection cnxBaseDatos, string sSentencia)
		{
			DataTable res = null;
			DbDataAdapter da = null;
			DbProviderFactory clase = null;
			byte bytManejadorBDEmp = 0;
			//---
			//'Manejador
			bytManejadorBDEmp = DevuelveManejadorBaseDeDatos(cnxBaseDatos.ConnectionString);
			clase = DbProviderFactories.GetFactory(ManejadorSeleccionado(bytManejadorBDEmp));
			//---
			//'Crear el comando
			DbCommand comando = clase.CreateCommand();
			comando.CommandText = sSentencia;
			comando.Connection = cnxBaseDatos;
			//---
			//'Ejecutar
			da = clase.CreateDataAdapter();
			da.SelectCommand = comando;
			res = new DataTable();
			// The connection is already open, so Fill leaves it open for the caller to close.
			da.Fill(res);
			comando.Dispose();
			//---
			//'Finalizar *************************************************************************************
			return res;
		}
		/// <summary>
		/// Método que recibe la conexión con la base de dtos y una sentencia y regresa el primer valor como string
		/// </summary>
		public static string DevuelveValorConSentencia(DbConnection cnxBaseDatos, string sSentencia)
		{
			// Returns column 0 of the last row read, or "" when there are no rows; a one-row query
			// such as COUNT returns its only value.
			DbCommand comando = cnxBaseDatos.CreateCommand();
			comando.CommandText = sSentencia;
			DbDataReader registros = comando.ExecuteReader();
			string sRegresa = "";
			//---
			if (registros.HasRows)
			{
				while (registros.Read())
				{
					sRegresa = registros.GetValue(0).ToString();
				}
			}
			registros.Close();
			registros.Dispose();
			comando.Dispose();
			//---
			//'Finalizar *************************************************************************************
			return sRegresa;
		}
		/// <summary>
		/// Metodo que recibe la conexion y una sentencia y la ejecuta en la base de datos correspondiente, devuelve True o False, la sentencia debe ser de insertar actualizar o eliminar y no debe esperar un dataset.
		/// </summary>
		public static bool EjecutaSentencia(DbConnection cnxBaseDatos, string sSentencia)
		{
			//---
			int iRegistros = 0;
			// An empty statement returns false and leaves iRegistros at 0.
			bool Regresa = false;
			Regresa = EjecutaSentencia(cnxBaseDatos, sSentencia, ref iRegistros);
			//---
			//'Finalizar *************************************************************************************
			return Regresa;
		}
		/// <summary>
		/// Metodo que recibe la conexion, una sentencia y regresa por referencia cuantos registros afecto
		/// </summary>
		public static bool EjecutaSentencia(DbConnection cnxBaseDatos, string sSentencia, ref int iRegistrosAfectados)
		{
			//---
			bool Regresa = false;
			//---
			if (!string.Equals(sSentencia, ""))
			{
				//---
				DbCommand comando = cnxBaseDatos.CreateCommand();
				comando.CommandText = sSentencia;
				//---
				try
				{
					DbDataReader rs = comando.ExecuteReader();
					// ExecuteReader is used so RecordsAffected gives the row count; a SELECT
					// yields -1.
					iRegistrosAfectados = rs.RecordsAffected;
					Regresa = true;
					rs.Close();
					rs.Dispose();
				}
				catch (Exception ex)
				{
					// A failed statement reports 0 rows and keeps the exception text in
					// sMensajeDeError.
					iRegistrosAfectados = 0;
					Regresa = false;
					sMensajeDeError = ex.ToString();
				}
				comando.Dispose();
			}
			//---
			//'Finalizar *************************************************************************************
			return Regresa;
		}
	}
}
