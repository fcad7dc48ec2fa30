/*
 * UI tests for four `ZenviTec` catalog forms. Each test opens a form with `Abre`, fills its
 * controls and clicks through `Pulsa`, which passes the click to `Dialogos.Mensajes` together with
 * the reply for any message box. It then reads the stored values over the ODBC connection string
 * `ZenviTecTests.Ca` with `ValorCa`. `Elige` reselects a row the way a grid click would, to load
 * it back into the form for editing or deletion. Test rows use a `T15` prefix and are deleted at
 * the start of each test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecCatalogosTests
	{
		static ZenviTecCatalogosTests()
		{
			// Runs once before any test in the class. `CA_General.Id_Empresa` is fixed to 1 for
			// every form.
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
		}

		/// <summary>
		/// `Convert.ToString` turns a null or `DBNull` scalar into an empty string, so a missing
		/// row reads as "".
		/// </summary>
		static string ValorCa(string sql) => Convert.ToString(new System.Data.Odbc.OdbcCommand(sql, Abierta()).ExecuteScalar());

		static System.Data.Odbc.OdbcConnection Abierta()
		{
			var c = new System.Data.Odbc.OdbcConnection(ZenviTecTests.Ca);
			c.Open();
			return c;
		}

		static T Abre<T>() where T : Form, new()
		{
			var forma = new T();
			forma.Show();
			// `DoEvents` processes the messages queued by showing the form before the test reads
			// controls such as `txtId`.
			Application.DoEvents();
			return forma;
		}

		/// <summary>Selects the grid row whose first cell holds the id, as a click does.</summary>
		static void Elige(Form forma, string id)
		{
			var grid = Dialogos.Control<DataGridView>(forma, "dgvCatalogo");
			// `First` throws when no row's first cell holds the id, for example when a save did
			// not happen.
			int renglon = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == id).Index;
			grid.CurrentCell = grid.Rows[renglon].Cells[0];
			// Setting `CurrentCell` does not raise `CellClick`, so the private handler is invoked
			// directly with the same arguments a click would pass.
			forma.GetType().GetMethod("dgvCatalogo_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, new object[] { grid, new DataGridViewCellEventArgs(0, renglon) });
		}

		static TextBox Caja(Form f, string nombre) => Dialogos.Control<TextBox>(f, nombre);
		/// <summary>
		/// `DialogResult.None` is passed when no particular reply is needed.
		/// </summary>
		static void Pulsa(Form f, string boton, DialogResult respuesta = DialogResult.None) => Dialogos.Mensajes(() => Dialogos.Control<Button>(f, boton).PerformClick(), respuesta);

		[Fact]
		public void ServiciosAltaEdicionBajaYGuarda()
		{
			ZenviTecTests.EjecutaCa("DELETE FROM tblServiciosMedicos WHERE Desc_Servicio LIKE 'T15%'");
			var forma = Abre<FrmCatalogoServiciosMedicos>();
			// The id shown in `txtId` on opening is the one the new record is saved under.
			string id = Caja(forma, "txtId").Text;
			Caja(forma, "txtDescripcion").Text = "T15 Curación";
			Caja(forma, "txtPrecio").Text = "120.50";
			Pulsa(forma, "btnGuardar");
			// The price comes back with two decimals: "120.50" and later "99" as "99.00".
			Assert.Equal("120.50", ValorCa("SELECT Precio FROM tblServiciosMedicos WHERE Id_Servicio = " + id));
			Elige(forma, id);
			// Selecting a row is expected to set the form's static `caso` to 1.
			Assert.Equal(1, FrmCatalogoServiciosMedicos.caso);
			Assert.Equal("T15 Curación", Caja(forma, "txtDescripcion").Text);
			Caja(forma, "txtPrecio").Text = "99";
			Pulsa(forma, "btnGuardar");
			Assert.Equal("99.00", ValorCa("SELECT Precio FROM tblServiciosMedicos WHERE Id_Servicio = " + id));

			// A history row that points at the service must make the first delete leave the record
			// in place. Once that row is removed, the second delete goes through.
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorial (Id_Consulta, Tipo_Consulta) VALUES (96001, " + id + ")");
			Elige(forma, id);
			Pulsa(forma, "btnEliminar", DialogResult.Yes);
			Assert.Equal("1", ValorCa("SELECT COUNT(*) FROM tblServiciosMedicos WHERE Id_Servicio = " + id));
			ZenviTecTests.EjecutaCa("DELETE FROM tblHistorial WHERE Id_Consulta = 96001");
			Elige(forma, id);
			Pulsa(forma, "btnEliminar", DialogResult.Yes);
			Assert.Equal("0", ValorCa("SELECT COUNT(*) FROM tblServiciosMedicos WHERE Id_Servicio = " + id));
			forma.Close();
		}

		[Fact]
		public void ConceptosAltaEdicionYBaja()
		{
			ZenviTecTests.EjecutaCa("DELETE FROM tblConceptosCA WHERE Desc_Concepto LIKE 'T15%'");
			var forma = Abre<FrmCatalogoConceptos>();
			string id = Caja(forma, "txtId").Text;
			Caja(forma, "txtConcepto").Text = "T15 Presión arterial";
			Dialogos.Control<ComboBox>(forma, "cmbTipo").SelectedIndex = 1;
			Pulsa(forma, "btnGuardar");
			// Combo index 1 is stored as type 2 and shown back as "Consulta".
			Assert.Equal("2", ValorCa("SELECT Tipo_Concepto FROM tblConceptosCA WHERE Id_Concepto = " + id));
			Elige(forma, id);
			Assert.Equal("Consulta", Dialogos.Control<ComboBox>(forma, "cmbTipo").Text);
			Dialogos.Control<CheckBox>(forma, "ckbVigente").Checked = false;
			Pulsa(forma, "btnGuardar");
			// Unchecking `ckbVigente` stores 0.
			Assert.Equal("0", ValorCa("SELECT Vigente FROM tblConceptosCA WHERE Id_Concepto = " + id));
			Elige(forma, id);
			Pulsa(forma, "btnEliminar", DialogResult.Yes);
			Assert.Equal("0", ValorCa("SELECT COUNT(*) FROM tblConceptosCA WHERE Id_Concepto = " + id));
			forma.Close();
		}

		[Fact]
		public void MedicosAltaEdicionYBaja()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblUsuarios WHERE COD_USU = 'T15DR'");
			// The user is inserted through the `FenvoTor` DSN, while the doctor rows live in the
			// `Ca` database. The combo has to list `T15DR` before its value is set.
			FenvoTorTests.Ejecuta("INSERT INTO tblUsuarios VALUES ('T15DR', 'DOCTORA QUINCE', 1, 'x')");
			ZenviTecTests.EjecutaCa("DELETE FROM tblMedicos WHERE Usuario = 'T15DR'");
			ZenviTecTests.EjecutaCa("DELETE FROM tblPersonas WHERE Nombre LIKE 'T15%'");
			var forma = Abre<FrmCatalogoMedicos>();
			// The new doctor's id is read from `txtUsuario`, and later the same id is looked up as
			// `Id_Medico` and `Id_Persona`.
			string id = Caja(forma, "txtUsuario").Text;
			Caja(forma, "txtNombre").Text = "T15 Dra. Quince";
			Dialogos.Control<ComboBox>(forma, "cmbUsuario").SelectedValue = "T15DR";
			Caja(forma, "txtCedula").Text = "CED15";
			Caja(forma, "txtPre_Folio").Text = "DQ";
			Pulsa(forma, "btnGuardar");
			Assert.Equal("CED15", ValorCa("SELECT Cedula FROM tblMedicos WHERE Id_Medico = " + id));
			Elige(forma, id);
			Assert.Equal("DOCTORA QUINCE", Dialogos.Control<ComboBox>(forma, "cmbUsuario").Text);
			Assert.Equal("DQ", Caja(forma, "txtPre_Folio").Text);
			Caja(forma, "txtCom_Consulta").Text = "12.5";
			Pulsa(forma, "btnGuardar");
			Assert.Equal("12.50", ValorCa("SELECT Com_Consulta FROM tblMedicos WHERE Id_Medico = " + id));
			Elige(forma, id);
			Pulsa(forma, "btnEliminar", DialogResult.Yes);
			// Deleting the doctor must also remove the `tblPersonas` row with the same id.
			Assert.Equal("0", ValorCa("SELECT COUNT(*) FROM tblPersonas WHERE Id_Persona = " + id));
			forma.Close();
		}

		[Fact]
		public void ConsultorioEnUsoRechazadoPorLaLicencia()
		{
			ZenviTecTests.EjecutaCa("DELETE FROM tblConsultorios WHERE Desc_Consultorio LIKE 'T15%'");
			var forma = Abre<FrmCatalogoConsultorios>();
			string id = Caja(forma, "txtId").Text;
			Caja(forma, "txtDescripcion").Text = "T15 Consultorio";
			Caja(forma, "txtSerie").Text = "SERIE-1";
			Caja(forma, "txtSerialActivacion").Text = "ACT-1";
			Dialogos.Control<CheckBox>(forma, "ckbUso").Checked = true;
			// The office is saved with `ckbUso` checked, but the stored flag must be 0 and the box
			// must come back unchecked.
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
			Assert.Equal("0", ValorCa("SELECT USO_CONSULTORIO FROM tblConsultorios WHERE Id_Consultorio = " + id));
			Elige(forma, id);
			Assert.False(Dialogos.Control<CheckBox>(forma, "ckbUso").Checked);
			Pulsa(forma, "btnEliminar", DialogResult.Yes);
			Assert.Equal("0", ValorCa("SELECT COUNT(*) FROM tblConsultorios WHERE Id_Consultorio = " + id));
			forma.Close();
		}
	}
}
