/*
 * Drives ZenviTec's consultation screens end to end against the ca ODBC database and the database
 * that FenvoTorTests writes to. Datos first clears and then reseeds a fixed set of rows: office,
 * doctor, patients, concepts, service and medicines. It then points the static CA_General session
 * at those rows, so a test must call it before opening any form. Forms are opened, filled through
 * their named controls and clicked, and the effects are read back with SQL through Valor. Message
 * boxes raised during an action go through Dialogos.Mensajes, and report or new-patient windows
 * are read and closed by Application.Idle handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecConsultaTests
	{
		/// <summary>
		/// Runs once, before the first test of the class; the company id set here stays in the
		/// shared static CA_General for every test that follows.
		/// </summary>
		static ZenviTecConsultaTests()
		{
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
		}

		/// <summary>
		/// Returns the first column of the first row as text; Convert.ToString turns a null or
		/// DBNull result into an empty string, so a missing row reads as "".
		/// </summary>
		static string Valor(string sql) => Convert.ToString(new System.Data.Odbc.OdbcCommand(sql, Abierta()).ExecuteScalar());

		static System.Data.Odbc.OdbcConnection Abierta()
		{
			var c = new System.Data.Odbc.OdbcConnection(ZenviTecTests.Ca);
			c.Open();
			return c;
		}

		/// <summary>Offices, doctor, patient, concepts, service and medicines of the test, the office marked in use by its own row.</summary>
		static void Datos(int estatusMedico)
		{
			// Deletes by the same keys the inserts below use, so rows left by a test that stopped
			// halfway cannot clash with the new ones; the CQ% patterns match any folio this office
			// issues.
			foreach (string sql in new[] { "DELETE FROM tblConsultorios WHERE Id_Consultorio = 960", "DELETE FROM tblMedicos WHERE Id_Medico = 960", "DELETE FROM tblPersonas WHERE Id_Persona = 960",
				"DELETE FROM tblExpedientes WHERE Num_Paciente IN ('T16P', 'T16N')", "DELETE FROM tblConceptosCA WHERE Id_Concepto IN (960, 961)", "DELETE FROM tblServiciosMedicos WHERE Id_Servicio = 960",
				"DELETE FROM tblHistorial WHERE Num_Paciente = 'T16P'", "DELETE FROM tblHistorialConceptos WHERE Num_Paciente = 'T16P'", "DELETE FROM tblHistorialRecetas WHERE Folio_Receta LIKE 'CQ%'",
				"DELETE FROM tblIngresosConsultas WHERE Num_Paciente = 'T16P'", "DELETE FROM tblArticulosNoManejados WHERE Folio_Receta LIKE 'CQ%'" })
				ZenviTecTests.EjecutaCa(sql);
			// Office 960 has prefix CQ, a prescription counter of 5 and a receipt counter of 8,
			// and the save test checks all three values.
			ZenviTecTests.EjecutaCa("INSERT INTO tblConsultorios (Id_Consultorio, Desc_Consultorio, USO_CONSULTORIO, Prefijo_Folio, Folio_Consultorio, Folio_Recibos) VALUES (960, 'Consultorio 16', 1, 'CQ', 5, 8)");
			// The person's Estatus comes from the parameter, so the theory below can make the
			// doctor inactive by passing 0.
			ZenviTecTests.EjecutaCa("INSERT INTO tblPersonas (Id_Persona, Nombre, Estatus) VALUES (960, 'DR. DIECISEIS', " + estatusMedico + ")");
			ZenviTecTests.EjecutaCa("INSERT INTO tblMedicos (Id_Medico, Usuario, Cedula) VALUES (960, 'T16DR', 'CED16')");
			// The patient turns 36 tomorrow.
			ZenviTecTests.EjecutaCa("INSERT INTO tblExpedientes VALUES ('T16P', '2024-01-01', '" + DateTime.Today.AddYears(-36).AddDays(1).ToString("yyyy-MM-dd") + "')");
			// Concept 960 has type 1 and appears in the antecedents group, while 961 has type 2
			// and appears in the concepts group; the test finds each one by its label text.
			ZenviTecTests.EjecutaCa("INSERT INTO tblConceptosCA (Id_Concepto, Desc_Concepto, Tipo_Concepto, Vigente) VALUES (960, 'Alergias', 1, 1), (961, 'Peso', 2, 1)");
			ZenviTecTests.EjecutaCa("INSERT INTO tblServiciosMedicos (Id_Servicio, Desc_Servicio, Precio) VALUES (960, 'Consulta dieciséis', 400)");
			// Both patients are client rows in the other database; T16N gets no row in
			// tblExpedientes, and that is what sends it to FrmAltaPaciente.
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI IN ('T16P', 'T16N')");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI, GPO_CLI) VALUES ('T16P', 'PACIENTE DIECISEIS', ''), ('T16N', 'PACIENTE NUEVO', '')");
			FenvoTorTests.Ejecuta("DELETE FROM tblCatArticulos WHERE COD1_ART LIKE 'T16%'");
			FenvoTorTests.Ejecuta("DELETE FROM tblUndCosPreArt WHERE COD1_ART LIKE 'T16%'");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatArticulos (COD1_ART, DES1_ART) VALUES ('T16A', 'ZZ Medicina A'), ('T16B', 'ZZ Medicina B')");
			FenvoTorTests.Ejecuta("INSERT INTO tblUndCosPreArt (COD1_ART, COD_UND, EQV_UND, PRE_UND, PRE_IVA) VALUES ('T16A', 'CAJA', 1, 50, 58), ('T16B', 'CAJA', 1, 20, 23.2)");
			// Company 1's connections are loaded first, then the session ids, so forms opened
			// afterwards work as doctor 960 in office 960 with service 960.
			CA_General.Conexiones("1");
			CA_General.Id_Usuario = "T16DR";
			CA_General.Id_Medico = "960";
			CA_General.Id_Consultorios = "960";
			CA_General.Tipo_Consulta = 960;
		}

		[Fact]
		public void ConsultaGuardadaConConceptosYRecetaDeDosMedicinas()
		{
			Datos(1);
			CA_General.Num_Paciente = "T16P";
			CA_General.Nombre = "PACIENTE DIECISEIS";
			var consulta = new FrmConsulta();
			consulta.Show();
			// DoEvents lets the form's load code run before its controls are read.
			Application.DoEvents();
			// The birth date is one day short of 36 years ago, so the age reads 35 until tomorrow.
			Assert.Equal("35", Dialogos.Control<Label>(consulta, "lblEdad").Text);
			var antecedentes = Dialogos.Control<GroupBox>(consulta, "grbAntecedentes");
			// A concept's label and text box share a name suffix: dropping the label name's first
			// three letters and prefixing txtBox gives the name of that concept's box.
			antecedentes.Controls["txtBox" + antecedentes.Controls.OfType<Label>().Single(l => l.Text == "Alergias").Name.Substring(3)].Text = "Penicilina";
			var conceptos = Dialogos.Control<GroupBox>(consulta, "grbConceptos");
			conceptos.Controls["txtBox" + conceptos.Controls.OfType<Label>().Single(l => l.Text == "Peso").Name.Substring(3)].Text = "70 kg";
			Dialogos.Control<RichTextBox>(consulta, "rtbDiagnostico").Text = "Gripe";
			var medicinas = Dialogos.Control<ListBox>(consulta, "lstMedicinas");
			// A name containing an apostrophe finds nothing and adds no items to the list.
			Dialogos.Control<TextBox>(consulta, "txtMedicina").Text = "D'Gel";
			Assert.Empty(medicinas.Items);
			foreach (string medicina in new[] { "ZZ Medicina A", "ZZ Medicina B" })
			{
				Dialogos.Control<TextBox>(consulta, "txtMedicina").Text = medicina;
				// Index 0 takes the first match for the typed name, and the ZZ names make that
				// match the wanted article.
				medicinas.SelectedIndex = 0;
				Dialogos.Control<Button>(consulta, "btnAgregar").PerformClick();
			}
			// This free text becomes an article outside the catalog and is saved in
			// tblArticulosNoManejados under the prescription folio.
			Dialogos.Control<TextBox>(consulta, "txtNoManejados").Text = "Jarabe casero";
			// A quantity that is not a number is refused before anything is saved.
			var receta = Dialogos.Control<DataGridView>(consulta, "dgvReceta");
			// The original quantity is kept so the grid can be restored before the real save.
			object cantidad = receta.Rows[0].Cells["Cantidad"].Value;
			receta.Rows[0].Cells["Cantidad"].Value = "1 caja";
			Assert.Contains(Dialogos.Mensajes(() => Dialogos.Control<Button>(consulta, "btnGuardar").PerformClick()), m => m.Contains("debe ser un número"));
			// The refusal comes before the consultation row is written.
			Assert.Equal("0", Valor("SELECT COUNT(*) FROM tblHistorial WHERE Num_Paciente = 'T16P'"));
			receta.Rows[0].Cells["Cantidad"].Value = cantidad;

			var impresos = new List<string[]>();
			// Whenever the message loop goes idle, this reads each open FrmReportes through its
			// private viewer field, keeps the page texts and closes the window; ToList copies the
			// list so closing windows does not disturb the loop.
			EventHandler cierra = (s, e) =>
			{
				foreach (FrmReportes f in Application.OpenForms.OfType<FrmReportes>().ToList())
				{
					var visor = (AxVIEWPR32Lib.AxViewPro)typeof(FrmReportes).GetField("axViewPro1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					impresos.Add(visor.Paginas.SelectMany(p => p).Where(t => t.Texto != null).Select(t => t.Texto).ToArray());
					f.Close();
				}
			};
			Application.Idle += cierra;
			// The handler is removed in finally, so a failed save does not leave it closing
			// windows in later tests; the windows must therefore be handled while the click is
			// still running.
			try { Dialogos.Mensajes(() => Dialogos.Control<Button>(consulta, "btnGuardar").PerformClick()); }
			finally { Application.Idle -= cierra; }

			// CQ plus the office counter 5, padded to seven digits, gives CQ0000005.
			Assert.Equal("CQ0000005", Valor("SELECT Folio_Receta FROM tblHistorial WHERE Num_Paciente = 'T16P'"));
			Assert.Equal(CA_Guardar.numeroConsulta, Valor("SELECT Id_Consulta FROM tblHistorial WHERE Num_Paciente = 'T16P'"));
			Assert.Equal("2", Valor("SELECT COUNT(*) FROM tblHistorialRecetas WHERE Folio_Receta = 'CQ0000005'"));
			// Antecedents are stored under Id_Consulta 0, while the weight is stored under the new
			// consultation's number.
			Assert.Equal("Penicilina", Valor("SELECT Val_Concepto FROM tblHistorialConceptos WHERE Num_Paciente = 'T16P' AND Id_Consulta = 0 AND Cod_Concepto = 960"));
			Assert.Equal("70 kg", Valor("SELECT Val_Concepto FROM tblHistorialConceptos WHERE Num_Paciente = 'T16P' AND Id_Consulta = " + CA_Guardar.numeroConsulta + " AND Cod_Concepto = 961"));
			// The income is the price of service 960.
			Assert.Equal("400.00", Valor("SELECT Imp_Consulta FROM tblIngresosConsultas WHERE Num_Paciente = 'T16P'"));
			Assert.Equal("Jarabe casero", Valor("SELECT Desc_Articulo FROM tblArticulosNoManejados WHERE Folio_Receta = 'CQ0000005'"));
			// Both office counters advance by one: prescriptions from 5 to 6 and receipts from 8
			// to 9.
			Assert.Equal("6", Valor("SELECT Folio_Consultorio FROM tblConsultorios WHERE Id_Consultorio = 960"));
			Assert.Equal("9", Valor("SELECT Folio_Recibos FROM tblConsultorios WHERE Id_Consultorio = 960"));
			// Two windows are printed; the second is the receipt, numbered from receipt counter 8
			// and with 400 written out in words.
			Assert.Equal(2, impresos.Count);
			Assert.Contains("CQ0000008", impresos[1]);
			Assert.Contains("LA CANTIDAD DE $400.00  CUATROCIENTOS CON 00/100", impresos[1]);
		}

		[Fact]
		public void ValidaNumeroAvisaSiNoEsNumero()
		{
			Assert.Equal(new[] { "Capture un Número" }, Dialogos.Mensajes(() => CA_Consultas.ValidaNumero(new TextBox { Text = "abc" })));
			Assert.Equal(new[] { "El Número no puede ser mayor de 100" }, Dialogos.Mensajes(() => CA_Consultas.ValidaNumero(new TextBox { Text = "150" })));
		}

		[Theory]
		[InlineData("T16DR", 0, "El Médico no está Activo")]
		[InlineData("T16NADIE", 1, "El usuario no tiene acceso a esta opción")]
		public void MedicoInactivoOUsuarioSinMedicoSeDetienen(string usuario, int estatus, string mensaje)
		{
			// Datos uses the parameter as the doctor's status; for T16NADIE the status is 1, so
			// the only thing stopping the form is that no doctor row names that user.
			Datos(estatus);
			CA_General.Id_Usuario = usuario;
			var registro = new FrmRegistroConsulta();
			// The two DoEvents let the form's load, and whatever it queues, run inside Mensajes,
			// so the single expected message is captured.
			var mensajes = Dialogos.Mensajes(() => { registro.Show(); Application.DoEvents(); Application.DoEvents(); });
			Assert.Equal(new[] { mensaje }, mensajes);
			Application.DoEvents();
			// After the message, the form has either closed itself or stays hidden.
			Assert.True(registro.IsDisposed || !registro.Visible);
		}

		[Fact]
		public void PacienteSinExpedienteVaAlAlta()
		{
			Datos(1);
			CA_General.Num_Paciente = "T16N";
			bool alta = false;
			// Checks that the new-patient window opens with the client's name already in
			// txtNombre, then closes it.
			EventHandler cierra = (s, e) =>
			{
				foreach (FrmAltaPaciente f in Application.OpenForms.OfType<FrmAltaPaciente>().ToList())
				{
					alta = Dialogos.Control<TextBox>(f, "txtNombre").Text == "PACIENTE NUEVO";
					f.Close();
				}
			};
			Application.Idle += cierra;
			// The single question is answered Yes, which leads to the new-patient window.
			try { Assert.Single(Dialogos.Mensajes(() => CA_Consultas.VerificaExpediente(CA_General.ConexionCA), DialogResult.Yes)); }
			finally { Application.Idle -= cierra; }
			Assert.True(alta);
			Assert.Equal(1, FrmAltaPaciente.noexpediente);
		}
	}
}
