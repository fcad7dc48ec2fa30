/*
 * Covers shared parts of ZenviTec: menu access from tblMenusCA, company connections read from
 * Delfin, the ComponentesNetGeneral data helpers, the search window, amounts in words and folio
 * numbers. Ca is the ODBC connection string of the consultation database, and EjecutaCa runs SQL
 * against it; the other ZenviTec test classes use both. Tests seed rows under keys starting with
 * T, or with ids of 900 and above, and then call the code on those rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PS_ComponentesNET;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecTests
	{
		/// <summary>
		/// Also used by the other ZenviTec test classes as the consultation database's connection
		/// string.
		/// </summary>
		public const string Ca = "DSN=ca";

		public static int EjecutaCa(string sql) => FenvoTorTests.Ejecuta(sql, Ca);

		/// <summary>
		/// Returns a connection that is not open, so tests can see whether a helper opens and
		/// closes it by itself.
		/// </summary>
		static DbConnection Cerrada(string cnx)
		{
			DbConnection c = DbProviderFactories.GetFactory("System.Data.Odbc").CreateConnection();
			c.ConnectionString = cnx;
			return c;
		}

		static ZenviTecTests()
		{
			// Runs once, before the first test of the class: it grants T1USR five options and
			// creates that user.
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
			FenvoTorTests.Ejecuta("DELETE FROM tblMenusCA WHERE COD_USUARIO = 'T1USR'");
			FenvoTorTests.Ejecuta("INSERT INTO tblMenusCA VALUES ('mnuArchivo', 'T1USR'), ('mnuArchivoSalir', 'T1USR'), ('mnuReportes', 'T1USR'), ('mnuCatalogo', 'T1USR'), ('mnuCatalogoMedicos', 'T1USR')");
			FenvoTorTests.Ejecuta("DELETE FROM tblUsuarios WHERE COD_USU = 'T1USR'");
			FenvoTorTests.Ejecuta("INSERT INTO tblUsuarios VALUES ('T1USR', 'Usuario Uno', 1, 'x')");
		}

		[Fact]
		public void MenusSegunTblMenusCA()
		{
			// The menu is built for the session user, so T1USR's grants decide what is shown.
			CA_General.Id_Usuario = "T1USR";
			FrmMenu.nombreEmpresa = "EMPRESA";
			var menu = new FrmMenu();
			menu.Show();
			Application.DoEvents();
			Func<string, bool> disponible = nombre => ((ToolStripMenuItem)typeof(FrmMenu).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Available;
			Assert.True(disponible("mnuArchivo"));
			Assert.True(disponible("mnuArchivoSalir"));
			// mnuArchivoAgregarEmp stays hidden even though its parent mnuArchivo is granted:
			// granting a parent does not make its children available.
			Assert.False(disponible("mnuArchivoAgregarEmp"));
			Assert.False(disponible("mnuConsultorio"));
			Assert.True(disponible("mnuReportes"));
			Assert.True(disponible("mnuCatalogoMedicos"));
			Assert.False(disponible("mnuCatalogoConceptos"));
			Assert.False(disponible("mnuHerramienta"));
			// The status bar shows the name stored in tblUsuarios for the session user.
			Assert.Equal("Usuario Uno", Dialogos.Control<Control>(menu, "statusStrip1") is StatusStrip barra ? barra.Items["NombreUsuario"].Text : "");
			menu.Close();
		}

		[Fact]
		public void ConexionDeLaEmpresaDesdeDelfin()
		{
			// Each named column of company 1's Delfin row gives the connection string for one
			// database.
			Assert.Equal(Ca, CA_General.ConexionBD("1", "CONX_CONSULTORIO").ConnectionString);
			Assert.Equal(FenvoTorTests.Odbc, CA_General.ConexionBD("1", "CONEXION").ConnectionString);
			Assert.Equal("4", CA_General.motorDeDatos("1", Application.StartupPath + @"\Delfin.mdb"));
		}

		[Fact]
		public void ComponentesNetGeneralConYSinRenglones()
		{
			// Ids of 900 and above belong to this test, and the finally block removes them again.
			EjecutaCa("DELETE FROM tblServiciosMedicos WHERE Id_Servicio >= 900");
			EjecutaCa("INSERT INTO tblServiciosMedicos (Id_Servicio, Desc_Servicio, Precio) VALUES (901, 'Consulta general', 300), (902, 'Curación', 150)");
			try
			{
				DbConnection c = Cerrada(Ca);
				// The connection is passed closed, and the state check below proves the helpers
				// leave it closed.
				Assert.Equal(2, ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblServiciosMedicos WHERE Id_Servicio >= 900", c).Rows.Count);
				Assert.Empty(ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblServiciosMedicos WHERE Id_Servicio = 0", c).Rows.Cast<DataRow>());
				Assert.Equal(ConnectionState.Closed, c.State);
				Assert.Equal("Curación", ComponentesNetGeneral.ObtieneDatoParaComboBox("Desc_Servicio", "tblServiciosMedicos", "Id_Servicio", "902", c));
				// A key with no row reads as an empty string here, but as null from
				// ObtieneStringIdParaComboBox.
				Assert.Equal("", ComponentesNetGeneral.ObtieneDatoParaComboBox("Desc_Servicio", "tblServiciosMedicos", "Id_Servicio", "999", c));
				Assert.Null(ComponentesNetGeneral.ObtieneStringIdParaComboBox("Desc_Servicio", "tblServiciosMedicos", "Id_Servicio", "999", c));
				// The value goes into the condition text as written, so AND Precio > 200 narrows
				// the count; 901 costs 300, giving 1.
				Assert.Equal(1, ComponentesNetGeneral.CuentaRegistroEnUnaColumna("901 AND Precio > 200", "tblServiciosMedicos", "Id_Servicio", "Id_Servicio", c));
				Assert.Equal(0, ComponentesNetGeneral.CuentaRegistroEnUnaColumna("999", "tblServiciosMedicos", "Id_Servicio", "Id_Servicio", c));
				Assert.Equal(2, ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COUNT(*) FROM tblServiciosMedicos WHERE Id_Servicio >= 900", c));
				// The price comes back formatted with two decimals.
				Assert.Equal("300.00", ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT Precio FROM tblServiciosMedicos WHERE Id_Servicio = 901", c));
				Assert.Equal("", ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT Precio FROM tblServiciosMedicos WHERE Id_Servicio = 999", c));
				// A connection the caller has opened stays open after the helper uses it.
				c.Open();
				ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT 1", c);
				Assert.Equal(ConnectionState.Open, c.State);
				c.Close();
				Assert.Equal("EMPRESA DE PRUEBAS", ComponentesNetGeneral.ObtieneDSN("", "1", Application.StartupPath + @"\Delfin.mdb", "NOM_COM"));
				// For a company number with no row, ObtieneDSN returns its first argument
				// unchanged.
				Assert.Equal("anterior", ComponentesNetGeneral.ObtieneDSN("anterior", "77", Application.StartupPath + @"\Delfin.mdb", "CONEXION"));
				Assert.Equal(@"C:\a\b", ComponentesNetGeneral.ReemplazarCadena("C:/a/b", "/", "\\"));
			}
			finally
			{
				EjecutaCa("DELETE FROM tblServiciosMedicos WHERE Id_Servicio >= 900");
			}
		}

		[Fact]
		public void BusquedaLlenaTextoYTagDelRenglonElegido()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'TB%'");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI) VALUES ('TBA', 'ANA TB'), ('TBB', 'BETO TB')");
			CA_General.Conexiones("1");
			var caja = new TextBox();
			// The last two column names give the key and the displayed text; the box passed in
			// receives both when an item is chosen.
			var busqueda = new FrmBusqueda("SELECT COD_CLI, NOM_CLI FROM tblCatClientes WHERE COD_CLI LIKE 'TB%' ORDER BY NOM_CLI", "Pacientes", caja, "COD_CLI", "NOM_CLI", 1);
			busqueda.Show();
			Application.DoEvents();
			var lista = Dialogos.Control<ListBox>(busqueda, "lbxResultados");
			Assert.Equal(2, lista.Items.Count);
			// Choosing index 1, BETO TB, the second by name, leaves only that item in the list.
			lista.SelectedIndex = 1;
			Assert.Equal(new[] { "BETO TB" }, lista.Items.Cast<string>());
			// btnElegir copies the name into Text and the code into Tag.
			Dialogos.Control<Button>(busqueda, "btnElegir").PerformClick();
			Assert.Equal("BETO TB", caja.Text);
			Assert.Equal("TBB", caja.Tag);
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'TB%'");
		}

		[Fact]
		public void BusquedaSinElegirNoCambiaLaCajaYVaciaLimpia()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'TB%'");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI) VALUES ('TBA', 'ANA TB'), ('TBB', 'BETO TB')");
			CA_General.Conexiones("1");
			var caja = new TextBox { Text = "ANA TB", Tag = "TBA" };
			Func<FrmBusqueda> abre = () =>
			{
				var b = new FrmBusqueda("SELECT COD_CLI, NOM_CLI FROM tblCatClientes WHERE COD_CLI LIKE 'TB%' ORDER BY NOM_CLI", "Pacientes", caja, "COD_CLI", "NOM_CLI", 1);
				b.Show();
				Application.DoEvents();
				return b;
			};
			var busqueda = abre();
			// Text typed, Enter in the list with no item chosen: nothing is taken.
			Dialogos.Control<TextBox>(busqueda, "txtBuscar").Text = "TB";
			// The private key handler is called through reflection with a null sender.
			typeof(FrmBusqueda).GetMethod("lbxResultados_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(busqueda, new object[] { null, new KeyEventArgs(Keys.Enter) });
			// An item chosen, then the window left with Esc: the box keeps its text and key.
			Dialogos.Control<ListBox>(busqueda, "lbxResultados").SelectedIndex = 1;
			// Yes answers the question raised by Esc, after which the window is hidden.
			Dialogos.Mensajes(() => typeof(FrmBusqueda).GetMethod("FrmBusqueda_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(busqueda, new object[] { null, new KeyEventArgs(Keys.Escape) }), DialogResult.Yes);
			Assert.False(busqueda.Visible);
			Assert.Equal("ANA TB", caja.Text);
			Assert.Equal("TBA", caja.Tag);
			// Left with the search box empty: the box is cleared.
			abre().Close();
			// Both Text and Tag end up as empty strings, not null.
			Assert.Equal("", caja.Text);
			Assert.Equal("", caja.Tag);
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'TB%'");
		}

		[Theory]
		[InlineData("0.50", "CERO CON 50/100")]
		[InlineData("1250.75", "MIL DOSCIENTOS CINCUENTA CON 75/100")]
		[InlineData("1000000", "UN MILLON CON 00/100")]
		[InlineData("-150.25", "MENOS CIENTO CINCUENTA CON 25/100")]
		public void NumeroALetras(string importe, string letras)
		{
			// In every case shown, the cents print as two digits over 100, and a minus sign
			// becomes MENOS.
			Assert.Equal(letras, CA_Consultas.NumeroALetras(importe));
		}

		[Fact]
		public void FoliosConYSinPrefijoDelMedico()
		{
			EjecutaCa("DELETE FROM tblMedicos WHERE Id_Medico >= 900");
			EjecutaCa("DELETE FROM tblConsultorios WHERE Id_Consultorio >= 900");
			// Doctor 901 has his own prefix and counter; doctor 902 has an empty prefix, which
			// makes folios fall back to office 901.
			EjecutaCa("INSERT INTO tblMedicos (Id_Medico, Usuario, Prefijo_Folio, Folio_Receta) VALUES (901, 'T1USR', 'DR', 15), (902, 'OTRO', '', 0)");
			EjecutaCa("INSERT INTO tblConsultorios (Id_Consultorio, Desc_Consultorio, Prefijo_Folio, Folio_Consultorio, Folio_Recibos) VALUES (901, 'Consultorio T1', 'CT', 7, 3)");
			try
			{
				DbConnection c = Cerrada(Ca);
				CA_General.Id_Consultorios = "901";
				bool porConsultorio = false;
				CA_General.Id_Medico = "901";
				// DR plus counter 15, padded to seven digits; porConsultorio stays false because
				// the doctor's own folio was used.
				Assert.Equal("DR0000015", CA_Consultas.Folio(c, ref porConsultorio));
				Assert.False(porConsultorio);
				Assert.Equal("DR0000015", CA_Consultas.FolioRecibo(c, ref porConsultorio));
				CA_General.Id_Medico = "902";
				// With no doctor prefix, the office's CT and counter 7 are used, and the flag
				// turns true.
				Assert.Equal("CT0000007", CA_Consultas.Folio(c, ref porConsultorio));
				Assert.True(porConsultorio);
				// For doctor 902, the receipt takes the office's receipt counter 3, and
				// numerofolio keeps only the padded number, 0000003.
				Assert.Equal("CT0000003", CA_Consultas.FolioRecibo(c, ref porConsultorio));
				Assert.Equal("0000003", CA_Guardar.numerofolio);
			}
			finally
			{
				EjecutaCa("DELETE FROM tblMedicos WHERE Id_Medico >= 900");
				EjecutaCa("DELETE FROM tblConsultorios WHERE Id_Consultorio >= 900");
			}
		}
	}
}
