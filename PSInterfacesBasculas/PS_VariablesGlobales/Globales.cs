/*
 * Holds process-wide login state read by the form and the data layer; InicializarVariables puts
 * all four fields back to their starting values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PS_VariablesGlobales {
	static class Globales
	{
		public static bool bIngresar = false;
		public static byte bytManejadorBD = 0;
		public static string sCadenaDeConexionBD = "";
		public static string sCodigoSeleccionado = "";
		public static void InicializarVariables()
		{
			bIngresar = false;
			bytManejadorBD = 0;
			sCadenaDeConexionBD = "";
			sCodigoSeleccionado = "";
		}
	}
}
