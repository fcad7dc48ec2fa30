/*
 * Runs SQL against the database chosen at login: every method opens a connection from
 * Globales.sCadenaDeConexionBD and Globales.bytManejadorBD, makes one Conexiones call, closes the
 * connection and returns the result, so those globals must be filled before any call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using PS_Conexiones;
using PS_VariablesGlobales;
using PS_FacturarServicios;
namespace PSInterfacesBasculas.BaseDatos {
	class clsBaseDatos
	{
		public DataTable dtBusca(string sentencia)
		{
			DataTable regresa = null;
			DbConnection cnx = null;
			cnx = Conexiones.Conexion(Globales.sCadenaDeConexionBD, Globales.bytManejadorBD);
			regresa = Conexiones.DevuelveDataTable(cnx, sentencia);
			cnx.Close();
			return regresa;
		}
		public string sBusca(string sentencia)
		{
			string regresa = "";
			DbConnection cnx = null;
			cnx = Conexiones.Conexion(Globales.sCadenaDeConexionBD, Globales.bytManejadorBD);
			// Yields the first column of the last row read, or an empty string when there are no
			// rows.
			regresa = Conexiones.DevuelveValorConSentencia(cnx, sentencia);
			cnx.Close();
			return regresa;
		}
		public string sCuadroBusca(string sentencia)
		{
			string regresa = "";
			DbConnection cnx = null;
			cnx = Conexiones.Conexion(Globales.sCadenaDeConexionBD, Globales.bytManejadorBD);
			//---
			FrmBusqueda fBusqueda = new FrmBusqueda(sentencia, cnx);
			fBusqueda.ShowDialog();
			fBusqueda.Dispose();
			// Read only after the modal dialog closes; it is whatever value the dialog left in the
			// global.
			regresa = Globales.sCodigoSeleccionado;
			cnx.Close();
			//---
			return regresa;
		}
		public bool Ejecuta(string sentencia)
		{
			DbConnection cnx = Conexiones.Conexion(Globales.sCadenaDeConexionBD, Globales.bytManejadorBD);
			bool regresa = Conexiones.EjecutaSentencia(cnx, sentencia);
			cnx.Close();
			return regresa;
		}
	}
}
