using System;
using System.Data;
using System.Data.Common;

namespace PS_ComponentesNET
{
	/// <summary>
	/// Consultas comunes sobre una conexión ya creada. Cada una abre y cierra la conexión que
	/// recibe cuando la encuentra cerrada; el SQL que arman los llamadores se ejecuta tal cual.
	/// </summary>
	public static class ComponentesNetGeneral
	{
		private static T Usa<T>(DbConnection cn, Func<T> consulta)
		{
			bool abrir = cn.State == ConnectionState.Closed;
			if (abrir) cn.Open();
			try { return consulta(); }
			finally { if (abrir) cn.Close(); }
		}

		/// <summary>Comando con marcadores "?" y sus valores en orden.</summary>
		public static DbCommand Comando(DbConnection cn, string sql, params object[] valores)
		{
			DbCommand cmd = cn.CreateCommand();
			cmd.CommandText = sql;
			foreach (object valor in valores)
			{
				DbParameter p = cmd.CreateParameter();
				p.Value = valor ?? DBNull.Value;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}

		/// <summary>
		/// Las filas de la consulta; una tabla vacía, nunca null, cuando no hay. Los valores, si los
		/// hay, van en los marcadores "?".
		/// </summary>
		public static DataTable ObtieneDatosParaDataTable(string sql, DbConnection cn, params object[] valores)
		{
			return Usa(cn, () =>
			{
				var tabla = new DataTable();
				using (DbDataReader dr = Comando(cn, sql, valores).ExecuteReader()) tabla.Load(dr);
				return tabla;
			});
		}

		/// <summary>Lo mismo sobre Delfin.mdb (SQL de Access).</summary>
		public static DataTable ObtieneDatosParaDataTableDelfin(string sql, DbConnection cn, params object[] valores)
		{
			return ObtieneDatosParaDataTable(sql, cn, valores);
		}

		/// <summary>
		/// El campo de tblEmpresas de esa empresa en el archivo .mdb dado; si la empresa no está,
		/// el valor que se tenía.
		/// </summary>
		public static string ObtieneDSN(string dsnActual, string idEmpresa, string rutaMdb, string campo)
		{
			using (DbConnection cn = DbProviderFactories.GetFactory("Jet").CreateConnection())
			{
				cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + rutaMdb;
				object valor = Usa(cn, () => Comando(cn, "SELECT " + campo + " FROM tblEmpresas WHERE NUM_EMP = ?", idEmpresa).ExecuteScalar());
				return valor == null ? dsnActual ?? "" : valor == DBNull.Value ? "" : valor.ToString();
			}
		}

		/// <summary>El campo del primer registro cuyo campoFiltro vale valor, o "".</summary>
		public static string ObtieneDatoParaComboBox(string campo, string tabla, string campoFiltro, string valor, DbConnection cn)
		{
			return ObtieneStringIdParaComboBox(campo, tabla, campoFiltro, valor, cn) ?? "";
		}

		/// <summary>Lo mismo, pero null cuando no hay registro.</summary>
		public static string ObtieneStringIdParaComboBox(string campo, string tabla, string campoFiltro, string valor, DbConnection cn)
		{
			object dato = Usa(cn, () => Comando(cn, "SELECT " + campo + " FROM " + tabla + " WHERE " + campoFiltro + " = ?", valor).ExecuteScalar());
			return dato == null ? null : dato == DBNull.Value ? "" : dato.ToString();
		}

		/// <summary>
		/// Cuántos registros de la tabla tienen columna = valor. Un valor de una sola palabra va como
		/// parámetro (hay claves de texto); uno con espacios va tal cual, porque hay llamadores que le
		/// añaden condiciones ("2 AND Vigente = 1").
		/// </summary>
		public static int CuentaRegistroEnUnaColumna(string valor, string tabla, string columnaCuenta, string columnaFiltro, DbConnection cn)
		{
			string sql = "SELECT COUNT(" + columnaCuenta + ") FROM " + tabla + " WHERE " + columnaFiltro + " = ";
			if (valor.Trim().Contains(" "))
				return CuentaRegistroConVariasCondiciones(sql + valor, cn);
			return Convert.ToInt32(Usa(cn, () => Comando(cn, sql + "?", valor.Trim()).ExecuteScalar()));
		}

		public static int CuentaRegistroConVariasCondiciones(string sqlCount, DbConnection cn, params object[] valores)
		{
			return Convert.ToInt32(Usa(cn, () => Comando(cn, sqlCount, valores).ExecuteScalar()));
		}

		/// <summary>La primera columna del primer registro como texto, o "".</summary>
		public static string BuscaRegistroConVariasCondiciones(string sql, DbConnection cn)
		{
			object dato = Usa(cn, () => Comando(cn, sql).ExecuteScalar());
			return dato == null || dato == DBNull.Value ? "" : dato.ToString();
		}

		public static string ReemplazarCadena(string texto, string buscar, string reemplazo)
		{
			return (texto ?? "").Replace(buscar, reemplazo);
		}
	}
}
