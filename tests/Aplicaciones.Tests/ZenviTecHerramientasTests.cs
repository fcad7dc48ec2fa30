/*
 * Exercises ZenviTec's maintenance screens: deleting patient records, viewing a past consultation,
 * granting menu options per user, prescription print settings and adding a company. Each test
 * seeds its own rows through ZenviTecTests.EjecutaCa, FenvoTorTests.Ejecuta or
 * BasculasTests.EjecutaDelfin. It then opens forms with Abre, drives their named controls and
 * checks the outcome with SQL through Valor. The session user is ADMIN, and the one test that
 * changes it sets it back afterwards. Windows opened during a click are read and closed by
 * Application.Idle handlers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecHerramientasTests
	{
		/// <summary>
		/// Runs before the first test; the session user set here is shared static state.
		/// </summary>
		static ZenviTecHerramientasTests()
		{
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
			CA_General.Id_Usuario = "ADMIN";
		}

		/// <summary>
		/// Opens, queries and closes its own connection, which defaults to the ca database; a null
		/// or missing result reads as an empty string.
		/// </summary>
		static string Valor(string sql, string cnx = ZenviTecTests.Ca)
		{
			using (var c = new System.Data.Odbc.OdbcConnection(cnx))
			{
				c.Open();
				return Convert.ToString(new System.Data.Odbc.OdbcCommand(sql, c).ExecuteScalar());
			}
		}

		/// <summary>
		/// DoEvents after Show lets the form's load code fill its controls before the test reads
		/// them.
		/// </summary>
		static T Abre<T>() where T : Form, new()
		{
			var forma = new T();
			forma.Show();
			Application.DoEvents();
			return forma;
		}

		[Theory]
		[InlineData(true, "0")]
		[InlineData(false, "1")]
		public void BorraExpedienteConYSinRecetas(bool conRecetas, string recetasQueQuedan)
		{
			// Record, consultation and one prescription line, all linked through patient T17P and
			// folio T17F.
			ZenviTecTests.EjecutaCa("DELETE FROM tblExpedientes WHERE Num_Paciente = 'T17P'");
			ZenviTecTests.EjecutaCa("DELETE FROM tblHistorial WHERE Num_Paciente = 'T17P'");
			ZenviTecTests.EjecutaCa("DELETE FROM tblHistorialRecetas WHERE Folio_Receta = 'T17F'");
			ZenviTecTests.EjecutaCa("INSERT INTO tblExpedientes (Num_Paciente, Fch_Apertura) VALUES ('T17P', '2024-01-01')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorial (Id_Consulta, Num_Paciente, Folio_Receta) VALUES (97001, 'T17P', 'T17F')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorialRecetas VALUES ('T17F', 'A1', 'Paracetamol', 'Cada 8 horas', 1)");
			var forma = Abre<FrmBorrarExpedientes>();
			var expedientes = Dialogos.Control<DataGridView>(forma, "dgvExpedientes");
			var renglon = expedientes.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == "T17P");
			// The selection is cleared first so that btnAgregar acts on T17P alone; the row itself
			// is found by key, not by position.
			expedientes.ClearSelection();
			renglon.Selected = true;
			Dialogos.Control<Button>(forma, "btnAgregar").PerformClick();
			// The check box decides whether prescription lines are deleted too: checked leaves 0,
			// unchecked leaves 1; the record and the consultation go either way.
			Dialogos.Control<CheckBox>(forma, "ckbRecetas").Checked = conRecetas;
			// Yes answers the confirmation that btnBorrar shows.
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnBorrar").PerformClick(), DialogResult.Yes);
			Assert.Equal("0", Valor("SELECT COUNT(*) FROM tblExpedientes WHERE Num_Paciente = 'T17P'"));
			Assert.Equal("0", Valor("SELECT COUNT(*) FROM tblHistorial WHERE Num_Paciente = 'T17P'"));
			Assert.Equal(recetasQueQuedan, Valor("SELECT COUNT(*) FROM tblHistorialRecetas WHERE Folio_Receta = 'T17F'"));
			forma.Close();
		}

		/// <summary>
		/// A patient with two consultations and three sign concepts: Ver consulta on the second
		/// opens FrmHistorial with that consultation's signs.
		/// </summary>
		[Fact]
		public void HistorialDeUnaConsultaConSusSignos()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI = 'T22P'");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI) VALUES ('T22P', 'AAA PACIENTE VEINTIDOS')");
			// One patient with two consultations, plus three active sign concepts of type 2.
			foreach (string sql in new[] { "DELETE FROM tblExpedientes WHERE Num_Paciente = 'T22P'", "DELETE FROM tblHistorial WHERE Num_Paciente = 'T22P'",
				"DELETE FROM tblHistorialConceptos WHERE Num_Paciente = 'T22P'", "DELETE FROM tblConceptosCA WHERE Id_Concepto BETWEEN 970 AND 972",
				"INSERT INTO tblExpedientes (Num_Paciente, Fch_Apertura) VALUES ('T22P', '2024-01-01')",
				"INSERT INTO tblConceptosCA (Id_Concepto, Desc_Concepto, Tipo_Concepto, Vigente) VALUES (970, 'T22 Peso', 2, 1), (971, 'T22 Pulso', 2, 1), (972, 'T22 Talla', 2, 1)",
				"INSERT INTO tblHistorial (Id_Consulta, Num_Paciente, Fch_Consulta, Diagnostico, Folio_Receta) VALUES (97201, 'T22P', '2024-04-01', 'Primera', 'T22F1'), (97202, 'T22P', '2024-04-02', 'Segunda', 'T22F2')" })
				ZenviTecTests.EjecutaCa(sql);
			// Every sign concept in use gets a value, as FrmConsulta saves them.
			foreach (string consulta in new[] { "97201, '2024-04-01'", "97202, '2024-04-02'" })
				ZenviTecTests.EjecutaCa("INSERT INTO tblHistorialConceptos (Num_Paciente, Id_Consulta, Cod_Concepto, Val_Concepto, Fch_Consulta) " +
					"SELECT 'T22P', " + consulta.Split(',')[0] + ", Id_Concepto, CONCAT(Id_Concepto, '-', " + consulta.Split(',')[0] + "), " + consulta.Split(',')[1] + " FROM tblConceptosCA WHERE Tipo_Concepto = 2 AND Vigente = 1");
			var expediente = Abre<FrmHistorialConsulta>();
			// Choosing the patient fills dgvConsultas with that patient's consultations.
			Dialogos.Control<ComboBox>(expediente, "cmbPaciente").SelectedValue = "T22P";
			var consultas = Dialogos.Control<DataGridView>(expediente, "dgvConsultas");
			// Making a cell of row 97202 current selects the second consultation for btnVer.
			consultas.CurrentCell = consultas.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Id_Consulta"].Value) == "97202").Cells[0];
			var signos = new System.Collections.Generic.Dictionary<string, string>();
			// Reads the signs once, from the labels starting with T22 and their matching txtBox
			// controls, then closes FrmHistorial; the Count check prevents a second read if idle
			// fires again before the window is gone.
			EventHandler mira = (s, e) =>
			{
				var historial = Application.OpenForms.OfType<FrmHistorial>().FirstOrDefault();
				if (historial == null || signos.Count > 0) return;
				var caja = Dialogos.Control<GroupBox>(historial, "grbConceptos");
				foreach (Label etiqueta in caja.Controls.OfType<Label>().Where(l => l.Text.StartsWith("T22")))
					signos[etiqueta.Text] = caja.Controls["txtBox" + etiqueta.Name.Substring(3)].Text;
				historial.Close();
			};
			Application.Idle += mira;
			try { Dialogos.Control<Button>(expediente, "btnVer").PerformClick(); }
			finally { Application.Idle -= mira; }
			expediente.Close();
			// Each value was written as concept id, a dash, then consultation id, so 970-97202 and
			// the rest can only come from the second consultation.
			Assert.Equal("970-97202", signos["T22 Peso"]);
			Assert.Equal("971-97202", signos["T22 Pulso"]);
			Assert.Equal("972-97202", signos["T22 Talla"]);
		}

		/// <summary>A user whom pv.tblMenusCA grants three options and Delfin.mdb has no tree for.</summary>
		[Fact]
		public void MenusDelUsuarioGuardadosYLeidosPorFrmMenu()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblUsuarios WHERE COD_USU = 'T17U'");
			FenvoTorTests.Ejecuta("INSERT INTO tblUsuarios VALUES ('T17U', 'AAA USUARIO DIECISIETE', 1, 'x')");
			FenvoTorTests.Ejecuta("DELETE FROM tblMenusCA WHERE COD_USUARIO = 'T17U'");
			FenvoTorTests.Ejecuta("INSERT INTO tblMenusCA VALUES ('mnuReportes', 'T17U'), ('mnuCatalogo', 'T17U'), ('mnuCatalogoMedicos', 'T17U')");
			BasculasTests.EjecutaDelfin("DELETE FROM tblMenusCA WHERE COD_USU = 'T17U'");
			// GROUP_CONCAT with ORDER BY returns the granted options as one sorted,
			// comma-separated string; the pv. qualifier reads that database's table through the ca
			// connection.
			Func<string> opciones = () => Valor("SELECT GROUP_CONCAT(NOMBRE_OPCION ORDER BY NOMBRE_OPCION) FROM pv.tblMenusCA WHERE COD_USUARIO = 'T17U'");
			// Two passes: the first saves the grants unchanged and must keep all three; the second
			// unchecks mnuReportes and must leave two.
			for (int vez = 0; vez < 2; vez++)
			{
				var forma = Abre<FrmMenus>();
				Dialogos.Control<ComboBox>(forma, "cmbUsuario").SelectedValue = "T17U";
				var arbol = Dialogos.Control<TreeView>(forma, "trvMenus");
				Assert.Equal(6, arbol.Nodes.Count);
				// mnuCatalogoMedicos is a child of mnuCatalogo in the tree, while mnuArchivo,
				// which was never granted, stays unchecked.
				Assert.True(arbol.Nodes["mnuCatalogo"].Nodes["mnuCatalogoMedicos"].Checked);
				Assert.True(arbol.Nodes["mnuReportes"].Checked);
				Assert.False(arbol.Nodes["mnuArchivo"].Checked);
				if (vez == 1)
					arbol.Nodes["mnuReportes"].Checked = false;
				Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
				forma.Close();
				Assert.Equal(vez == 0 ? "mnuCatalogo,mnuCatalogoMedicos,mnuReportes" : "mnuCatalogo,mnuCatalogoMedicos", opciones());
			}

			// FrmMenu follows the saved grants for the session user: mnuReportes, removed in the
			// second pass, is hidden, and so is the never-granted mnuCatalogoConceptos.
			CA_General.Id_Usuario = "T17U";
			var menu = Abre<FrmMenu>();
			// The menu items are private fields of FrmMenu, so they are reached through
			// reflection.
			Func<string, bool> disponible = nombre => ((ToolStripMenuItem)typeof(FrmMenu).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Available;
			Assert.False(disponible("mnuReportes"));
			Assert.True(disponible("mnuCatalogoMedicos"));
			Assert.False(disponible("mnuCatalogoConceptos"));
			menu.Close();
			// Puts the shared session user back for the other tests.
			CA_General.Id_Usuario = "ADMIN";
		}

		[Fact]
		public void ConfiguracionDeRecetaGuardadaYLeida()
		{
			// The three flags are kept as one string; for example, Encabezado 1, Logotipo 0 and
			// ingred_Activo 1 give "101", so each flag must be a single character for the restore
			// below to work.
			string antes = Valor("SELECT CONCAT(Encabezado, Logotipo, ingred_Activo) FROM tblconfiguracionimpresion");
			try
			{
				var forma = Abre<FrmConfiguracion>();
				Dialogos.Control<CheckBox>(forma, "ckbEncabezado").Checked = true;
				Dialogos.Control<CheckBox>(forma, "ckblogo").Checked = true;
				Dialogos.Control<CheckBox>(forma, "ckbing_act").Checked = false;
				Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
				forma.Close();
				// Checked, checked and unchecked are stored as 1, 1 and 0.
				Assert.Equal("110", Valor("SELECT CONCAT(Encabezado, Logotipo, ingred_Activo) FROM tblconfiguracionimpresion"));
				// A new form must load the saved flags back into its check boxes.
				var otra = Abre<FrmConfiguracion>();
				Assert.True(Dialogos.Control<CheckBox>(otra, "ckblogo").Checked);
				Assert.False(Dialogos.Control<CheckBox>(otra, "ckbing_act").Checked);
				otra.Close();
			}
			finally
			{
				// Writes each original character back to its column, even after a failed
				// assertion.
				ZenviTecTests.EjecutaCa("UPDATE tblconfiguracionimpresion SET Encabezado = " + antes[0] + ", Logotipo = " + antes[1] + ", ingred_Activo = " + antes[2]);
			}
		}

		[Fact]
		public void EmpresaAgregadaYListadaPorElInicio()
		{
			// Leaves only company 1, so the company saved next has to get number 2.
			BasculasTests.EjecutaDelfin("DELETE FROM tblEmpresas WHERE NUM_EMP > 1");
			var forma = Abre<FrmAgregarEmpresa>();
			Dialogos.Control<TextBox>(forma, "txtNombre").Text = "SUCURSAL NORTE";
			Dialogos.Control<TextBox>(forma, "txtConexion").Text = "DSN=pv";
			Dialogos.Control<TextBox>(forma, "txtConexionConsultorio").Text = "DSN=ca";
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
			try
			{
				var inicio = new PSInterfacesBasculas.frmInicio();
				inicio.Show();
				Application.DoEvents();
				// frmInicio's table must contain the saved company as number 2.
				Assert.Contains(inicio.tablaDeDatos.Rows.Cast<System.Data.DataRow>(), r => r["NOM_COM"].ToString() == "SUCURSAL NORTE" && r["NUM_EMP"].ToString() == "2");
				inicio.Close();
			}
			finally
			{
				// Removes the added company even if the check failed.
				BasculasTests.EjecutaDelfin("DELETE FROM tblEmpresas WHERE NUM_EMP > 1");
			}
		}
	}
}
