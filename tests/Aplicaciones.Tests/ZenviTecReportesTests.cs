/*
 * Checks ZenviTec's printed receipt and office reports by reading the texts they put on an
 * AxViewPro viewer. The static constructor seeds the data once for the whole class, after Limpia
 * removes rows left under the same keys: two patients, two doctors, one service, two offices and
 * five paid consultations in the month the reports cover. Recibo and Reporte render into a new
 * viewer, and Textos flattens its pages into the strings the tests match.
 */
using System;
using System.Linq;
using AxVIEWPR32Lib;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecReportesTests
	{
		static ZenviTecReportesTests()
		{
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
			// Clearing first lets a run that stopped midway be repeated without key clashes.
			Limpia();
			// T14P has no group; T14G belongs to group 3, which is named JUBILADOS below.
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI, GPO_CLI) VALUES ('T14P', 'PACIENTE CATORCE', ''), ('T14G', 'PACIENTE GRUPO', '3')");
			FenvoTorTests.Ejecuta("INSERT INTO tblAgrupacionCte VALUES ('3', 'JUBILADOS')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblPersonas (Id_Persona, Nombre) VALUES (940, 'DRA. CATORCE'), (941, 'DR. QUINCE')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblMedicos (Id_Medico, Usuario, Cedula, Com_Consulta) VALUES (940, 'T14', 'CED-14', 10), (941, 'T15', 'CED-15', 0)");
			ZenviTecTests.EjecutaCa("INSERT INTO tblServiciosMedicos (Id_Servicio, Desc_Servicio, Precio) VALUES (940, 'Consulta catorce', 350.50)");
			ZenviTecTests.EjecutaCa("INSERT INTO tblConsultorios (Id_Consultorio, Desc_Consultorio) VALUES (940, 'Consultorio catorce'), (941, 'Consultorio quince')");
			// Doctor 940 saw consultations 94001 and 94002 in office 940; doctor 941 saw 94003 and
			// 94004 in office 941, and 94005 in office 940.
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorial (Id_Consulta, Num_Paciente, Fch_Consulta, Hora_Inicio, Hora_Fin, Tipo_Consulta, Medico_Consulta, Id_Consultorio, Folio_Receta) VALUES " +
				"(94001, 'T14P', '2024-03-05', '10:00', '10:30', 940, 940, 940, 'T14F1'), (94002, 'T14G', '2024-03-06', '11:00', '11:20', 940, 940, 940, 'T14F2'), " +
				"(94003, 'T14P', '2024-03-07', '09:00', '09:30', 940, 941, 941, 'T14F3'), (94004, 'T14G', '2024-03-08', '09:00', '09:30', 940, 941, 941, 'T14F4'), " +
				"(94005, 'T14G', '2024-03-09', '09:00', '09:30', 940, 941, 940, 'T14F5')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorialRecetas VALUES ('T14F1', 'A1', 'Paracetamol', 'Cada 8 horas', 1), ('T14F2', 'A2', 'Ambroxol', 'Cada 12 horas', 1), " +
				"('T14F3', 'A1', 'Paracetamol', 'Cada 8 horas', 1), ('T14F4', 'A1', 'Paracetamol', 'Cada 8 horas', 1), ('T14F5', 'A1', 'Paracetamol', 'Cada 8 horas', 1)");
			// Income per consultation: 350.50 and 200 for doctor 940, total 550.50; 800, 100 and
			// 50 for doctor 941, total 950.00; 1500.50 altogether.
			ZenviTecTests.EjecutaCa("INSERT INTO tblIngresosConsultas VALUES ('T14P', 94001, 350.50), ('T14G', 94002, 200), ('T14P', 94003, 800), ('T14G', 94004, 100), ('T14G', 94005, 50)");
		}

		static void Limpia()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'T14%'");
			FenvoTorTests.Ejecuta("DELETE FROM tblAgrupacionCte WHERE COD_GPO = '3'");
			foreach (string sql in new[] { "DELETE FROM tblPersonas WHERE Id_Persona IN (940, 941)", "DELETE FROM tblMedicos WHERE Id_Medico IN (940, 941)",
				"DELETE FROM tblServiciosMedicos WHERE Id_Servicio = 940", "DELETE FROM tblConsultorios WHERE Id_Consultorio IN (940, 941)",
				"DELETE FROM tblHistorial WHERE Id_Consulta BETWEEN 94001 AND 94005", "DELETE FROM tblHistorialRecetas WHERE Folio_Receta LIKE 'T14%'",
				"DELETE FROM tblIngresosConsultas WHERE Id_Consulta BETWEEN 94001 AND 94005" })
				ZenviTecTests.EjecutaCa(sql);
		}

		/// <summary>
		/// Collects every non-null text item of every page, in page order.
		/// </summary>
		static string[] Textos(AxViewPro visor) => visor.Paginas.SelectMany(p => p).Where(t => t.Texto != null).Select(t => t.Texto).ToArray();

		[Fact]
		public void ReciboConImporteEnLetrasYGrupo()
		{
			CA_General.Conexiones("1");
			var visor = new AxViewPro();
			CA_DespliegaDatos.Recibo(visor, "T14F1", "R0000001", "940", "T14P", "350.50");
			Assert.Equal(1, visor.TotalPages);
			// 350.50 is written as TRESCIENTOS CINCUENTA, followed by the cents over 100.
			Assert.Contains("LA CANTIDAD DE $350.50  TRESCIENTOS CINCUENTA CON 50/100", Textos(visor));
			// An empty GPO_CLI prints as NINGUNO; the second call, for T14G, prints the group's
			// name.
			Assert.Contains("GRUPO: NINGUNO", Textos(visor));
			Assert.Contains("Por concepto de pago de Consulta: Consulta catorce", Textos(visor));
			CA_DespliegaDatos.Recibo(visor, "T14F2", "R0000002", "940", "T14G", "200");
			Assert.Contains("GRUPO: JUBILADOS", Textos(visor));
		}

		/// <summary>A report of March 2024 for both offices, as FrmReportesDeConsultorio asks it of company 1.</summary>
		static AxViewPro Reporte(int opcion, int tipo)
		{
			CA_General.Conexiones("1");
			var visor = new AxViewPro();
			// Dates are passed as day/month/year text, and the last array lists both offices, 940
			// and 941.
			CA_DespliegaDatos.Reportes(visor, opcion, 0, "01/03/2024", "31/03/2024", "31/03/2024", false, "", "", "", "", "", "", tipo,
				new[] { true, true }, "", "", 0, "", CA_General.ConexionPV, new[] { 940, 941 });
			return visor;
		}

		[Fact]
		public void RelacionDeConsultasConSusRenglones()
		{
			string[] textos = Textos(Reporte(0, 0));
			Assert.Contains("Relación de Consultas Médicas", textos);
			Assert.Equal(new[] { "Consultorio:   Consultorio catorce", "Consultorio:   Consultorio quince" }, textos.Where(t => t.StartsWith("Consultorio:")));
			// Within each office, patients follow the consultations: office 940 has 94001, 94002
			// and 94005 (CATORCE, GRUPO, GRUPO), and office 941 has 94003 and 94004 (CATORCE,
			// GRUPO).
			Assert.Equal(new[] { "PACIENTE CATORCE", "PACIENTE GRUPO", "PACIENTE GRUPO", "PACIENTE CATORCE", "PACIENTE GRUPO" }, textos.Where(t => t.StartsWith("PACIENTE")));
		}

		[Fact]
		public void IngresosDetalladoYResumidoCuadran()
		{
			string[] detallado = Textos(Reporte(1, 0));
			string[] resumido = Textos(Reporte(1, 1));
			// Doctors are ordered by name: DR. QUINCE sorts before DRA. CATORCE because a space
			// sorts before A, even though 940 is the lower id.
			Assert.Equal(new[] { "Médico: DR. QUINCE", "Médico: DRA. CATORCE" }, detallado.Where(t => t.StartsWith("Médico:")));
			Assert.Contains("950.00", detallado);
			Assert.Contains("550.50", detallado);
			Assert.Contains("1500.50", detallado);
			// The summary only has to contain 1500.5, so its number format is not fixed.
			Assert.Contains(resumido, t => t.Contains("1500.5"));
		}

		[Fact]
		public void LimpiarQuitaLasClavesElegidas()
		{
			var forma = new FrmReportesDeConsultorio();
			forma.Show();
			System.Windows.Forms.Application.DoEvents();
			foreach (string caja in new[] { "txtMedico", "txtPaciente", "txtTipoDeServicio", "txtMedicamento" })
				Dialogos.Control<System.Windows.Forms.TextBox>(forma, caja).Tag = "940";
			// Limpiar must clear the key stored in each box's Tag.
			Dialogos.Control<System.Windows.Forms.Button>(forma, "btnLimpiar").PerformClick();
			Assert.All(new[] { "txtMedico", "txtPaciente", "txtTipoDeServicio", "txtMedicamento" }, caja => Assert.Null(Dialogos.Control<System.Windows.Forms.TextBox>(forma, caja).Tag));
			forma.Close();
		}
	}
}
