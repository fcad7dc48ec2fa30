/*
 * Tests for the `FenvoTor` permissions component (`Permisos`) and its database class. Each test
 * runs against an ODBC DSN, a MySQL-style connection string, or both. `Json` builds the request
 * text that `Permisos` methods take. `Ejecuta` runs raw SQL over ODBC to set up and clean up. Each
 * test deletes its own profile rows before and after it runs. The row-count check always reads
 * through the DSN, so the test expects both connection strings to reach the same `tblpermisos`
 * data.
 */
using System;
using System.Data.Odbc;
using FenvoTor;
using Xunit;

namespace Aplicaciones.Tests
{
	public class FenvoTorTests
	{
		public const string Odbc = "DSN=pv";
		public const string MySqlData = "Data Source=127.0.0.1;Port=3307;Database=pv;User Id=ps;Password=ps;SslMode=None";

		/// <summary>
		/// The anonymous object's last member takes its name from the parameter, so the connection
		/// string is serialized under the lowercase key `cnx`, next to `Perfil`, `TipoOperacion`,
		/// `TipoModulo` and `Operacion`.
		/// </summary>
		static string Json(string perfil, string tipo, string modulo, string operacion, string cnx)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(new { Perfil = perfil, TipoOperacion = tipo, TipoModulo = modulo, Operacion = operacion, cnx });
		}

		/// <summary>
		/// Opens a fresh connection for each statement and returns `ExecuteNonQuery`'s affected-row
		/// count; the `using` closes the connection even when the SQL fails. Other test classes
		/// also use it for setup.
		/// </summary>
		public static int Ejecuta(string sql, string cnx = Odbc)
		{
			using (var c = new OdbcConnection(cnx))
			{
				c.Open();
				return new OdbcCommand(sql, c).ExecuteNonQuery();
			}
		}

		[Theory]
		[InlineData(MySqlData, "S")]
		[InlineData("Data Source=127.0.0.1;Port=1;Database=pv;User Id=ps;Password=ps;SslMode=None", "N")]
		public void PruebaDeConexion(string cnx, string esperado)
		{
			// The database class is reached by reflection. Its private static `cxnBD` is written
			// first, and then an instance is built through the non-public constructor.
			Type tipo = typeof(Permisos).Assembly.GetType("FenvoTor.Clases.clsBaseDatos");
			tipo.GetField("cxnBD", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, cnx);
			object db = Activator.CreateInstance(tipo, true);
			// `TestConexion` is expected to answer "S" for the reachable server and "N" for the
			// same settings on port 1.
			Assert.Equal(esperado, tipo.GetMethod("TestConexion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(db, null));
		}

		[Theory]
		[InlineData(Odbc)]
		[InlineData(MySqlData)]
		public void AgregaYBuscaOperacion(string cnx)
		{
			// The first three characters of the connection string keep the two theory cases apart:
			// "DSN=pv" gives `PRUEBA_DSN` and the data-source string gives `PRUEBA_Dat`.
			string perfil = "PRUEBA_" + cnx.Substring(0, 3);
			Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = '" + perfil + "'");
			var permisos = new Permisos();
			// A lookup before any insert must be false, so leftover rows from a failed run would
			// show up here.
			Assert.False(permisos.BuscaOperacion(Json(perfil, "autorizaciones", "PDV", "CANCELAR", cnx)));
			Assert.True(permisos.AgregaOperacion(Json(perfil, "autorizaciones", "PDV", "CANCELAR", cnx)), permisos.mensaje);
			// Adding the same operation again with the module in lower case must still report
			// success.
			Assert.True(permisos.AgregaOperacion(Json(perfil, "autorizaciones", "pdv", "CANCELAR", cnx)), permisos.mensaje);
			Assert.True(permisos.AgregaOperacion(Json(perfil, "restricciones", "GYT", "BORRAR", cnx)), permisos.mensaje);
			Assert.True(permisos.BuscaOperacion(Json(perfil, "autorizaciones", "PDV", "CANCELAR", cnx)));
			// The lookup matches the module regardless of case: "gyt" finds the operation stored
			// under "GYT".
			Assert.True(permisos.BuscaOperacion(Json(perfil, "restricciones", "gyt", "BORRAR", cnx)));
			// The same operation under another module, CP, is not found.
			Assert.False(permisos.BuscaOperacion(Json(perfil, "autorizaciones", "CP", "CANCELAR", cnx)));
			// A new profile gets exactly one row; the repeated operation stays once.
			using (var c = new OdbcConnection(Odbc))
			{
				c.Open();
				var cmd = new OdbcCommand("SELECT COUNT(*), MAX(XML_AUTORIZ) FROM tblpermisos WHERE PERFIL = ?", c);
				cmd.Parameters.AddWithValue("p", perfil);
				var dr = cmd.ExecuteReader();
				dr.Read();
				Assert.Equal(1, Convert.ToInt32(dr.GetValue(0)));
				string aut = dr.GetString(1);
				// `IndexOf` equals `LastIndexOf` only when the text occurs at most once, so a
				// duplicated "CANCELAR" entry would fail here.
				Assert.Equal(aut.IndexOf("CANCELAR"), aut.LastIndexOf("CANCELAR"));
			}
			Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = '" + perfil + "'");
		}

		[Fact]
		public void TipoOperacionDesconocidaDaFalso()
		{
			var permisos = new Permisos();
			// An unknown `TipoOperacion` ("otras") makes both adding and searching return false
			// rather than throw.
			Assert.False(permisos.AgregaOperacion(Json("PRUEBA_TIPO", "otras", "PDV", "X", Odbc)));
			Assert.False(permisos.BuscaOperacion(Json("PRUEBA_TIPO", "otras", "PDV", "X", Odbc)));
			Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = 'PRUEBA_TIPO'");
		}

		[Fact]
		public void ModuloDesconocidoEnBuscaLanzaArgumentException()
		{
			var permisos = new Permisos();
			Assert.True(permisos.AgregaOperacion(Json("PRUEBA_MOD", "autorizaciones", "CP", "X", Odbc)));
			// CP is accepted when adding, but an unknown module in `BuscaOperacion` raises
			// `ArgumentException` instead of returning false.
			Assert.Throws<ArgumentException>(() => permisos.BuscaOperacion(Json("PRUEBA_MOD", "autorizaciones", "XYZ", "X", Odbc)));
			Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = 'PRUEBA_MOD'");
		}

		[Theory]
		[InlineData(Odbc)]
		[InlineData(MySqlData)]
		public void UpdateFallidoDejaSuErrorEnMensaje(string cnx)
		{
			string perfil = "PRUEBA_ERR" + cnx.Substring(0, 3);
			Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = '" + perfil + "'");
			// The CHECK constraint applies only to this profile and refuses any stored
			// `XML_AUTORIZ` of 100 characters or more, so the write inside `AgregaOperacion`
			// fails. The three-character suffix gives each theory case its own constraint name.
			Ejecuta("ALTER TABLE tblpermisos ADD CONSTRAINT chk_prueba_" + cnx.Substring(0, 3) + " CHECK (PERFIL <> '" + perfil + "' OR XML_AUTORIZ IS NULL OR LENGTH(XML_AUTORIZ) < 100)");
			try
			{
				var permisos = new Permisos();
				Assert.False(permisos.AgregaOperacion(Json(perfil, "autorizaciones", "PDV", "UNA_OPERACION_LARGA", cnx)));
				Assert.Contains("UPDATE tblpermisos", permisos.mensaje);
				// `mensaje` must contain the failing UPDATE statement, but not at position 0, so
				// some other text comes before it.
				Assert.NotEqual(0, permisos.mensaje.IndexOf("UPDATE"));
			}
			finally
			{
				// The constraint is dropped in `finally`, so a failed assertion does not leave
				// other profiles' writes affected.
				Ejecuta("ALTER TABLE tblpermisos DROP CONSTRAINT chk_prueba_" + cnx.Substring(0, 3));
				Ejecuta("DELETE FROM tblpermisos WHERE PERFIL = '" + perfil + "'");
			}
		}
	}
}
