/*
 * Tests frmInicio and the PS_Conexiones.Conexiones helper against two stores: the Jet file
 * Delfin.mdb, copied beside the test host, and the shared database that FenvoTorTests.Ejecuta
 * reaches. The static constructor copies the file and seeds two users before any test runs.
 * Ingresa then drives the login through the form's key handler. The outcome is read back from the
 * static fields of the Globales type in frmInicio's assembly. Tests that add company rows to
 * Delfin.mdb delete them again.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;
using PSInterfacesBasculas;
using Xunit;

namespace Aplicaciones.Tests
{
	public class BasculasTests
	{
		static readonly string Delfin = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\Delfin.mdb";

		/// <summary>
		/// Opens, runs and disposes one connection per statement; used for both setup and cleanup
		/// of tblEmpresas.
		/// </summary>
		public static void EjecutaDelfin(string sql)
		{
			using (DbConnection c = DbProviderFactories.GetFactory("Jet").CreateConnection())
			{
				c.ConnectionString = Delfin;
				c.Open();
				DbCommand cmd = c.CreateCommand();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Looks the type up inside frmInicio's own assembly, so the value read is the one that
		/// form sets.
		/// </summary>
		static object Global(string nombre) => typeof(frmInicio).Assembly.GetType("PS_VariablesGlobales.Globales").GetField(nombre).GetValue(null);

		/// <summary>
		/// Runs once before the class's first test; deleting the T2 users before inserting lets the
		/// seed run again on a used database.
		/// </summary>
		static BasculasTests()
		{
			Dialogos.Delfin();
			FenvoTorTests.Ejecuta("DELETE FROM tblUsuarios WHERE COD_USU LIKE 'T2%'");
			// The two users differ in level, 1 and 4; T2CAJA with level 4 is refused access below.
			FenvoTorTests.Ejecuta("INSERT INTO tblUsuarios VALUES ('T2JEFE', 'Jefe', 1, 'clave'), ('T2CAJA', 'Caja', 4, 'caja')");
		}

		/// <summary>Opens the start form, types the login and presses Enter.</summary>
		static (frmInicio, System.Collections.Generic.List<string>) Ingresa(string usuario, string contrasena)
		{
			var forma = new frmInicio();
			// Shown and pumped once so the form's load runs before the text boxes are filled.
			forma.Show();
			Application.DoEvents();
			Dialogos.Control<TextBox>(forma, "txtUsuario").Text = usuario;
			Dialogos.Control<TextBox>(forma, "txtContrasena").Text = contrasena;
			// OnKeyDown is protected, so it is invoked by reflection with Return, as pressing
			// Enter would; Mensajes collects any box it shows.
			var mensajes = Dialogos.Mensajes(() =>
				typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, new object[] { new KeyEventArgs(Keys.Return) }));
			return (forma, mensajes);
		}

		/// <summary>
		/// SQL Server strings through Conexiones.Conexion, of 002 and of 007's own copy: no server
		/// answers here (named pipes fail at once on this system), so null comes back, and the
		/// string it tried is kept. A short last part gives an empty server, which takes the
		/// 15 s connection timeout, so only one copy tries it.
		/// </summary>
		[Theory]
		[InlineData("PSInterfacesBasculas")]
		[InlineData("PS_FacturarServicios")]
		public void CadenaSqlServerDeWindowsOCortaDaNulo(string ensamblado)
		{
			// Each assembly carries its own PS_Conexiones.Conexiones; loading it by name checks
			// both copies with the same code.
			Type conexiones = Assembly.Load(ensamblado).GetType("PS_Conexiones.Conexiones");
			Func<string, string> intenta = cadena =>
			{
				// Conexion returns null because no server answers; the converted string stays in
				// sCadenaDeConexionGlobal and is returned for comparison.
				Assert.Null(conexiones.GetMethod("Conexion", new[] { typeof(string) }).Invoke(null, new object[] { cadena }));
				return (string)conexiones.GetField("sCadenaDeConexionGlobal").GetValue(null);
			};
			// Worked case: Provider, Integrated Security and Persist Security Info are dropped,
			// Data Source becomes Server, the catalog is kept, and Trusted_Connection=Yes is
			// added.
			Assert.Equal("Server=np:SERVIDOR;Initial Catalog=pv;Trusted_Connection=Yes;", intenta("Provider=SQLOLEDB.1; Integrated Security=SSPI; Persist Security Info=False; Initial Catalog=pv; Data Source=np:SERVIDOR"));
			// For the truncated string the output keeps neither user, password nor catalog: Server
			// is empty, an empty segment follows, and Trusted_Connection=Yes is still added.
			if (ensamblado == "PSInterfacesBasculas")
				Assert.Equal("Server=;;Trusted_Connection=Yes;", intenta("Provider=SQLOLEDB.1; Password=x; Persist Security Info=True; User ID=sa; Initial Catalog=pv; Srv"));
		}

		[Fact]
		public void EmpresasEnOrdenDeRenglon()
		{
			// Leaves only company 1, so the combo sees the first row plus the rows inserted next.
			EjecutaDelfin("DELETE FROM tblEmpresas WHERE NUM_EMP > 1");
			// Inserted out of order; 4 uses engine 2 and 6 has an empty connection, so both cases
			// of exclusion are covered.
			EjecutaDelfin("INSERT INTO tblEmpresas (NUM_EMP, NOM_COM, CONEXION, MOTORDEDATOS) VALUES (5, 'QUINTA', 'DSN=pv', 4), (3, 'TERCERA', 'DSN=pv', 4), (4, 'ACCESS', 'DSN=pv', 2), (6, 'SIN CONEXION', '', 4)");
			try
			{
				var forma = new frmInicio();
				forma.Show();
				Application.DoEvents();
				var combo = Dialogos.Control<ComboBox>(forma, "cmbEmpresas");
				// The rows come back as 1, 3, 5: sorted by number, with 4 and 6 left out.
				Assert.Equal(new[] { "1", "3", "5" }, new[] { 0, 1, 2 }.Select(i => forma.tablaDeDatos.Rows[i]["NUM_EMP"].ToString()));
				Assert.Equal(3, combo.Items.Count);
				Assert.Equal("TERCERA", ((DataRowView)combo.Items[1])["NOM_COM"]);
				forma.Close();
			}
			finally
			{
				// Runs even when an assert fails, so later tests again see only company 1.
				EjecutaDelfin("DELETE * FROM tblEmpresas WHERE NUM_EMP > 1");
			}
		}

		[Fact]
		public void IngresoAceptado()
		{
			// An accepted login shows no box, sets bIngresar and copies the company's connection
			// string into sCadenaDeConexionBD.
			var (forma, mensajes) = Ingresa("T2JEFE", "clave");
			Assert.Empty(mensajes);
			Assert.True((bool)Global("bIngresar"));
			Assert.Equal("DSN=pv", Global("sCadenaDeConexionBD"));
			// After success the form is either disposed or hidden.
			Assert.True(forma.IsDisposed || !forma.Visible);
		}

		[Theory]
		[InlineData("T2JEFE", "otra", "La contraseña es incorrecta")]
		[InlineData("T2NADIE", "clave", "El usuario no existe")]
		[InlineData("T2CAJA", "caja", "El usuario no tiene acceso a la aplicación")]
		[InlineData("", "clave", "Falta capturar el usuario.")]
		[InlineData("T2JEFE", "", "Falta capturar la contraseña.")]
		public void IngresoRechazadoConSuMensaje(string usuario, string contrasena, string mensaje)
		{
			// Each refusal shows exactly one box with its own text and leaves the form open.
			var (forma, mensajes) = Ingresa(usuario, contrasena);
			Assert.Equal(new[] { mensaje }, mensajes);
			Assert.False((bool)Global("bIngresar"));
			Assert.True(forma.Visible);
			// Closed here so the open form does not reach the next test through
			// Application.OpenForms.
			forma.Close();
		}

		[Fact]
		public void FormasDeAccessPasanPorElSustituto()
		{
			EjecutaDelfin("INSERT INTO tblEmpresas (NUM_EMP, NOM_COM, CONEXION, MOTORDEDATOS) VALUES (9, 'NUEVE', '', 4)");
			using (DbConnection c = DbProviderFactories.GetFactory("Jet").CreateConnection())
			{
				c.ConnectionString = Delfin;
				DbCommand cmd = c.CreateCommand();
				// LEN of the five-letter name must come back as 5 through the Jet connection.
				cmd.CommandText = "SELECT LEN(NOM_COM) FROM tblEmpresas WHERE NUM_EMP = 9";
				c.Open();
				Assert.Equal(5L, Convert.ToInt64(cmd.ExecuteScalar()));
				cmd.CommandText = "DELETE * FROM tblEmpresas WHERE NUM_EMP = 9";
				// The same DELETE both removes the row and asserts that exactly one was affected.
				Assert.Equal(1, cmd.ExecuteNonQuery());
			}
		}
	}
}
