/*
 * Drives frmFacturaServicio and its helper clsFunciones against the shared ODBC database. The
 * static constructor seeds T7 customers, articles and unit prices. Ventana resets Globales and the
 * window's static fields before each window is created. Captura and Teclea fill the window as a
 * user would, calling its private handlers through Llama. F10 answers the dialogs that f10 opens
 * from Application.Idle while f10 blocks. The results are checked on labels, grid cells, rows in
 * tblFacturas and related tables, and the CFDI XML written under the base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using PS_FacturarServicios.Clases;
using PS_FacturarServicios.Ventanas;
using PS_VariablesGlobales;
using Xunit;

namespace Aplicaciones.Tests
{
	public class FacturarServiciosTests
	{
		static FacturarServiciosTests()
		{
			// Each delete precedes its insert, so the seed can run again on a used database.
			FenvoTorTests.Ejecuta("DELETE FROM tblCatClientes WHERE COD_CLI LIKE 'T7%'");
			FenvoTorTests.Ejecuta("DELETE FROM tblCatArticulos WHERE COD1_ART LIKE 'T7%'");
			FenvoTorTests.Ejecuta("DELETE FROM tblUndCosPreArt WHERE COD1_ART LIKE 'T7%'");
			// T7MAL's RFC is malformed, so its invoice is refused when stamped in
			// TimbradoRechazadoDejaElFolioPendiente.
			FenvoTorTests.Ejecuta("INSERT INTO tblCatClientes (COD_CLI, NOM_CLI, RFC_CLI, CP_CLI, REGIMEN_CLI, MAIL_CFD) VALUES ('T7C', 'CLIENTE SIETE', 'XAXX010101000', '64000', '616', 't7@correo.invalid'), ('T7MAL', 'RFC MALO', 'MALO', '64000', '616', '')");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatArticulos (COD1_ART, DES1_ART, CLAVE_SAT) VALUES ('T7A', 'Servicio A', '72101500'), ('T7B', 'Servicio B', '')");
			// T7A has two units, SERV at 1000 and HORA at 125 with equivalence 0.125; T7B has only
			// HORA at 250.50. These prices drive every worked total below.
			FenvoTorTests.Ejecuta("INSERT INTO tblUndCosPreArt (COD1_ART, COD_UND, EQV_UND, PRE_UND) VALUES ('T7A', 'SERV', 1, 1000), ('T7A', 'HORA', 0.125, 125), ('T7B', 'HORA', 1, 250.50)");
		}

		/// <summary>
		/// Reaches private instance methods. The args array is passed as given, so ref or out
		/// values are written back into it, and exceptions arrive wrapped in
		/// TargetInvocationException.
		/// </summary>
		static object Llama(object forma, string metodo, params object[] args) =>
			forma.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, args);

		/// <summary>The window as FacturaServicio opens it, shown without blocking the test.</summary>
		static frmFacturaServicio Ventana()
		{
			Globales.InicializarVariables();
			Globales.sCadenaDeConexionBD = "DSN=pv";
			Globales.bytManejadorBD = 4;
			// These static fields are shared by all windows, so they are set before the window is
			// created.
			frmFacturaServicio.sCodigoEmpresa = "1";
			frmFacturaServicio.sCodigoUsuario = "ADMIN";
			frmFacturaServicio.sSerieFactura = "FACT";
			frmFacturaServicio.iVersionCfdi = 40;
			var forma = new frmFacturaServicio();
			// Show and DoEvents let the window load without blocking the way ShowDialog would.
			forma.Show();
			Application.DoEvents();
			return forma;
		}

		/// <summary>Customer and lines (quantity, code) as the user captures them.</summary>
		static void Captura(frmFacturaServicio forma, string cliente, params (string cantidad, string codigo)[] lineas)
		{
			var txtCliente = Dialogos.Control<TextBox>(forma, "txtCliente");
			var lblNombre = Dialogos.Control<Label>(forma, "lblNombre");
			// sConfirmaCliente returns the code and fills the label, or returns "" for an unknown
			// customer.
			txtCliente.Text = new clsFunciones().sConfirmaCliente(lblNombre, cliente);
			var grid = Dialogos.Control<DataGridView>(forma, "dgvArticulos");
			// Cleared so a second Captura on the same window starts from no lines.
			grid.Rows.Clear();
			for (int i = 0; i < lineas.Length; i++)
			{
				grid.Rows.Add();
				grid.Rows[i].Cells["c1"].Value = lineas[i].cantidad;
				grid.Rows[i].Cells["c2"].Value = lineas[i].codigo;
				// The current cell must be the code column so f7Despliega completes that row from
				// the code.
				grid.CurrentCell = grid.Rows[i].Cells["c2"];
				Llama(forma, "f7Despliega");
			}
			// Totals are recomputed once, after all lines are in.
			Llama(forma, "totales");
		}

		/// <summary>
		/// Skips the label's first two characters and parses the rest as the amount.
		/// </summary>
		static decimal Etiqueta(Form forma, string nombre) => Convert.ToDecimal(Dialogos.Control<Label>(forma, nombre).Text.Substring(2));

		[Fact]
		public void ImportesYTotalesConDosImpuestosYRetenciones()
		{
			var forma = Ventana();
			Dialogos.Control<ComboBox>(forma, "cmbImpuesto").SelectedIndex = 1; // IVA 16%
			Dialogos.Control<ComboBox>(forma, "cmbImpuesto2").SelectedIndex = 3; // IEPS 8%
			Dialogos.Control<TextBox>(forma, "txtIVA").Text = "10";
			Dialogos.Control<TextBox>(forma, "txtISR").Text = "10";
			Captura(forma, "T7C", ("1.5", "T7A"));
			var grid = Dialogos.Control<DataGridView>(forma, "dgvArticulos");
			// 1.5 of T7A takes the SERV unit at 1000: 1.5 × 1000 = 1,500.00.
			Assert.Equal("1,500.00", grid.Rows[0].Cells["c6"].Value);
			Assert.Equal("SERV", grid.Rows[0].Cells["c4"].Value);
			Assert.Equal(1500m, Etiqueta(forma, "lblSubTotal"));
			Assert.Equal(240m, Etiqueta(forma, "lblImpuesto"));
			Assert.Equal(120m, Etiqueta(forma, "lblImpuesto2"));
			Assert.Equal(150m, Etiqueta(forma, "lblIVA"));
			Assert.Equal(150m, Etiqueta(forma, "lblISR"));
			// 1500 + 240 (16%) + 120 (8%) − 150 − 150 (the two 10% withholdings) = 1560.
			Assert.Equal(1560m, Etiqueta(forma, "lblTotal"));
			// An emptied withholding counts as 0.
			Dialogos.Control<TextBox>(forma, "txtISR").Text = "";
			Llama(forma, "totales");
			Assert.Equal(0m, Etiqueta(forma, "lblISR"));
			// Without the ISR withholding: 1500 + 240 + 120 − 150 = 1710.
			Assert.Equal(1710m, Etiqueta(forma, "lblTotal"));
			forma.Close();
		}

		/// <summary>The article look-up as F7 opens it; the test's codes in its grid, after a filter when one is given.</summary>
		static string[] Articulos(string filtro)
		{
			Globales.sCadenaDeConexionBD = "DSN=pv";
			Globales.bytManejadorBD = 4;
			string[] codigos = null;
			EventHandler lee = null;
			lee = (s, e) =>
			{
				// Found by Name because the look-up form's type is not referenced here.
				Form busqueda = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FrmBusqueda");
				if (busqueda == null) return;
				// Unsubscribes at the first sight of the form, so the filter and read happen once.
				Application.Idle -= lee;
				if (filtro != null)
				{
					Dialogos.Control<TextBox>(busqueda, "txtFiltro").Text = filtro;
					Dialogos.Control<Button>(busqueda, "btnFiltrar").PerformClick();
				}
				// Only T7 codes are kept, so other catalogue rows do not affect the comparison;
				// the grid's new row is skipped.
				codigos = Dialogos.Control<DataGridView>(busqueda, "dgvBusqueda").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
					.Select(r => r.Cells[0].Value.ToString()).Where(c => c.StartsWith("T7")).ToArray();
				busqueda.Close();
			};
			Application.Idle += lee;
			// Blocks until the look-up closes; codigos stays null if the form never opened.
			new clsFunciones().sCuadroBusquedaArticulo("");
			return codigos;
		}

		[Fact]
		public void BusquedaDeArticulosSinElGrupoDeVentaAlPublico()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblGpoArticulos WHERE COD_AGR = 77");
			// Puts T7B alone in group 77, the group the parameters row names next.
			FenvoTorTests.Ejecuta("INSERT INTO tblGpoArticulos VALUES (77, 'T7B')");
			try
			{
				FenvoTorTests.Ejecuta("UPDATE tblParametrosGenerales SET TA_ACT = '1', TA_AGR = 77");
				Assert.Equal(new[] { "T7A" }, Articulos(null));
				// The filter matches both seeded names, yet T7B stays out because of its group.
				Assert.Equal(new[] { "T7A" }, Articulos("Servicio"));
				// With no parameters row the catalogue is listed whole.
				FenvoTorTests.Ejecuta("DELETE FROM tblParametrosGenerales");
				Assert.Equal(new[] { "T7A", "T7B" }, Articulos(null));
			}
			finally
			{
				FenvoTorTests.Ejecuta("DELETE FROM tblParametrosGenerales");
				// Restores a single parameters row with TA_ACT '0', whatever the test left.
				FenvoTorTests.Ejecuta("INSERT INTO tblParametrosGenerales (COD_SUCU, TA_ACT, TA_AGR, RFC_EMP, NOM_EMP, REGIMEN_EMP, CP_EMP) VALUES ('1', '0', 0, 'EKU9003173C9', 'EMPRESA DE PRUEBAS', '601', '64000')");
				FenvoTorTests.Ejecuta("DELETE FROM tblGpoArticulos WHERE COD_AGR = 77");
			}
		}

		/// <summary>A value typed into a grid's cell and committed as the user's Enter does.</summary>
		static void Teclea(DataGridView grid, int columna, string texto)
		{
			// Moves to the column within the current row before editing, as the user's cursor
			// would.
			grid.CurrentCell = grid[columna, grid.CurrentCellAddress.Y];
			// BeginEdit(true) selects the cell's text, so the typed value replaces it.
			grid.BeginEdit(true);
			grid.EditingControl.Text = texto;
			// EndEdit commits the value and fires the window's cell handlers; DoEvents lets any
			// cursor move they post take place.
			grid.EndEdit();
			Application.DoEvents();
		}

		[Fact]
		public void LineasYUuidTecleadosUnaVezEnLaFilaNueva()
		{
			var forma = Ventana();
			forma.Activate();
			var txtCliente = Dialogos.Control<TextBox>(forma, "txtCliente");
			txtCliente.Text = new clsFunciones().sConfirmaCliente(Dialogos.Control<Label>(forma, "lblNombre"), "T7C");
			var grid = Dialogos.Control<DataGridView>(forma, "dgvArticulos");
			// Calling f7 right after the customer puts the cursor at the first row's quantity
			// cell.
			Llama(forma, "f7"); // right after the customer: the cursor goes to the quantity cell
			Assert.Equal(new System.Drawing.Point(0, 0), grid.CurrentCellAddress);
			Teclea(grid, 0, "2");
			// After a quantity is committed, the cursor moves on to the code cell.
			Assert.Equal(new System.Drawing.Point(1, 0), grid.CurrentCellAddress);
			Teclea(grid, 1, "T7A");
			grid.CurrentCell = grid[0, 1];
			Teclea(grid, 0, "3");
			Teclea(grid, 1, "T7B");
			Assert.Equal("2.00", grid.Rows[0].Cells["c1"].Value);
			// 3 × T7B's HORA at 250.50 = 751.50; the subtotal is 2 × 1000 + 751.50 = 2751.50.
			Assert.Equal("751.50", grid.Rows[1].Cells["c6"].Value);
			Assert.Equal(2751.50m, Etiqueta(forma, "lblSubTotal"));

			var docRel = Dialogos.Control<DataGridView>(forma, "dgvDocRel");
			Dialogos.Control<Button>(forma, "btnDocRelac").PerformClick();
			docRel.CurrentCell = docRel[0, 0];
			// A malformed UUID shows "Valor inválido", and no further row is added.
			Assert.Equal(new[] { "Valor inválido" }, Dialogos.Mensajes(() => Teclea(docRel, 0, "0A1B2C3D-MALO")));
			Assert.Equal(1, docRel.Rows.Count);
			docRel.CurrentCell = docRel[0, 0];
			Teclea(docRel, 0, "0A1B2C3D-1111-2222-3333-444455556666");
			Assert.Equal("0A1B2C3D-1111-2222-3333-444455556666", docRel.Rows[0].Cells[0].Value);
			forma.Close();
		}

		[Fact]
		public void ClienteYArticuloVerificadosORechazados()
		{
			var funciones = new clsFunciones();
			var etiqueta = new Label();
			Assert.Equal("T7C", funciones.sConfirmaCliente(etiqueta, "T7C"));
			Assert.Equal("CLIENTE SIETE", etiqueta.Text);
			Assert.Equal("", funciones.sConfirmaCliente(etiqueta, "NO-EXISTE"));
			Assert.Equal("", etiqueta.Text);
			Assert.Equal("T7A", funciones.sVerificaArticulo("T7A"));
			// A code holding quotes and OR comes back empty, the same as any unknown code.
			Assert.Equal("", funciones.sVerificaArticulo("T7' OR '1'='1"));
		}

		[Fact]
		public void UuidConCaracterMaloRechazado()
		{
			var forma = Ventana();
			// Only the last character differs between the two cases; the array is reused, and only
			// its text is changed for the second call.
			object[] args = { "0A1B2C3D-1111-2222-3333-44445555666!", 0, null };
			Assert.False((bool)Llama(forma, "ValidarUuidRelacionado", args));
			args[0] = "0A1B2C3D-1111-2222-3333-444455556666";
			Assert.True((bool)Llama(forma, "ValidarUuidRelacionado", args));
			forma.Close();
		}

		/// <summary>Answers the dialogs F10 opens: payment, confirmation code, CFDI use.</summary>
		static List<string> F10(frmFacturaServicio forma, string formaPago, string metodo, string confirmacion = "")
		{
			int abiertos = 0;
			EventHandler responde = (s, e) =>
			{
				// Copied with ToList because pressing Aceptar closes forms while the loop runs.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f is frmCapturaPago)
					{
						abiertos++;
						Dialogos.Control<ComboBox>(f, "cmbFormaPago").SelectedValue = formaPago;
						Dialogos.Control<ComboBox>(f, "cmbMetodoPago").SelectedItem = metodo;
						Dialogos.Control<Button>(f, "btnAceptar").PerformClick();
					}
					else if (f is frmCfdiConfirma)
					{
						Dialogos.Control<TextBox>(f, "txtConfirmacion").Text = confirmacion;
						Dialogos.Control<Button>(f, "btnAceptar").PerformClick();
					}
					else if (f is frmCfdiUsos)
					{
						// The CFDI use is always G03, as checked later in the XML's Receptor.
						Dialogos.Control<ComboBox>(f, "cmbUsos").SelectedValue = "G03";
						Dialogos.Control<Button>(f, "btnAceptar").PerformClick();
					}
				}
			};
			Application.Idle += responde;
			// Unsubscribed in finally, so a failing f10 leaves no handler to answer later tests'
			// dialogs.
			try { return Dialogos.Mensajes(() => Llama(forma, "f10")); }
			finally { Application.Idle -= responde; }
		}

		static int Cuenta(string sql) => Convert.ToInt32(new System.Data.Odbc.OdbcCommand(sql, Abierta()).ExecuteScalar());

		static System.Data.Odbc.OdbcConnection Abierta()
		{
			var c = new System.Data.Odbc.OdbcConnection(FenvoTorTests.Odbc);
			c.Open();
			return c;
		}

		/// <summary>
		/// The highest NUM_FOL in series FACT; the invoice folio is "FACT-" plus that number.
		/// </summary>
		static string UltimaFactura() => Convert.ToString(new System.Data.Odbc.OdbcCommand("SELECT MAX(NUM_FOL) FROM tblFacturas WHERE SERIE = 'FACT'", Abierta()).ExecuteScalar());

		[Fact]
		public void F10GuardaTimbraYAvanzaElFolio()
		{
			var forma = Ventana();
			string folioMostrado = Dialogos.Control<Label>(forma, "lblFolio").Text;
			Dialogos.Control<ComboBox>(forma, "cmbImpuesto").SelectedIndex = 1; // IVA 16%
			// 2 × T7A (2000) + 1 × T7B (250.50) = 2250.50, and 16% of it is 360.08, the values
			// checked in the XML.
			Captura(forma, "T7C", ("2", "T7A"), ("1", "T7B"));
			var relacionados = Dialogos.Control<DataGridView>(forma, "dgvDocRel");
			relacionados.Rows.Add("0A1B2C3D-1111-2222-3333-444455556666");
			var mensajes = F10(forma, "03", "PUE");
			Assert.Empty(mensajes);
			string folio = "FACT-" + UltimaFactura();
			// The folio shown before saving is the one saved, and the label then moves on by one.
			Assert.Equal(folioMostrado, folio);
			Assert.Equal("FACT-" + (Convert.ToInt32(UltimaFactura()) + 1), Dialogos.Control<Label>(forma, "lblFolio").Text);
			Assert.Equal(2, Cuenta("SELECT COUNT(*) FROM tblrenfacturas WHERE FOLIO = '" + folio + "'"));
			Assert.Equal(1, Cuenta("SELECT COUNT(*) FROM tblFacturasRelacionadas WHERE FOLIO = '" + folio + "'"));
			// A stamped invoice leaves no row in tblFEPendientes.
			Assert.Equal(0, Cuenta("SELECT COUNT(*) FROM tblFEPendientes WHERE FOLIO = '" + folio + "'"));
			var cfdi = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFDI", folio + ".xml"));
			XNamespace cfd = "http://www.sat.gob.mx/cfd/4";
			Assert.Equal("G03", (string)cfdi.Root.Element(cfd + "Receptor").Attribute("UsoCFDI"));
			Assert.Equal("CLIENTE SIETE", (string)cfdi.Root.Element(cfd + "Receptor").Attribute("Nombre"));
			Assert.Equal(2, cfdi.Root.Element(cfd + "Conceptos").Elements().Count());
			Assert.Equal("2250.50", (string)cfdi.Root.Attribute("SubTotal"));
			Assert.Equal("360.08", (string)cfdi.Root.Element(cfd + "Impuestos").Attribute("TotalImpuestosTrasladados"));
			// The stamp's UUID in the XML must match the one stored in tblFacturas.
			string uuid = cfdi.Descendants().Single(e => e.Name.LocalName == "TimbreFiscalDigital").Attribute("UUID").Value;
			Assert.Equal(uuid, Convert.ToString(new System.Data.Odbc.OdbcCommand("SELECT UUID FROM tblFacturas WHERE FOLIO = '" + folio + "'", Abierta()).ExecuteScalar()));
			forma.Close();
		}

		[Fact]
		public void F10SinTotalOSinClienteNoGuarda()
		{
			string antes = UltimaFactura();
			var forma = Ventana();
			// No lines, then an unknown customer: neither call saves, so MAX(NUM_FOL) stays where
			// it was.
			Captura(forma, "T7C");
			F10(forma, "03", "PUE");
			Captura(forma, "NO-EXISTE", ("1", "T7A"));
			F10(forma, "03", "PUE");
			Assert.Equal(antes, UltimaFactura());
			forma.Close();
		}

		[Fact]
		public void TimbradoRechazadoDejaElFolioPendiente()
		{
			var forma = Ventana();
			Captura(forma, "T7MAL", ("1", "T7A"));
			var mensajes = F10(forma, "01", "PUE");
			// The refused invoice is still saved with the next folio, so MAX(NUM_FOL) points at
			// it.
			string folio = "FACT-" + UltimaFactura();
			// The message names the folio and the code of the refusal.
			Assert.Contains(mensajes, m => m.Contains(folio) && m.Contains("CFDI40140"));
			Assert.Equal(1, Cuenta("SELECT COUNT(*) FROM tblFEPendientes WHERE FOLIO = '" + folio + "'"));
			forma.Close();
		}

		[Fact]
		public void TotalSobreElLimitePideClaveDeCincoCaracteres()
		{
			string antes = UltimaFactura();
			var forma = Ventana();
			// 2001 × 1000 gives a total the window asks a confirmation code for; "ABC" has three
			// characters and nothing is saved.
			Captura(forma, "T7C", ("2001", "T7A"));
			F10(forma, "03", "PUE", "ABC");
			Assert.Equal(antes, UltimaFactura());
			Captura(forma, "T7C", ("2001", "T7A"));
			// The five-character code is accepted, and the invoice is saved with it in
			// CONFIRMACION.
			F10(forma, "03", "PUE", "ABC12");
			string folio = "FACT-" + UltimaFactura();
			Assert.NotEqual(antes, UltimaFactura());
			Assert.Equal("ABC12", Convert.ToString(new System.Data.Odbc.OdbcCommand("SELECT CONFIRMACION FROM tblFacturas WHERE FOLIO = '" + folio + "'", Abierta()).ExecuteScalar()));
			forma.Close();
		}

		[Fact]
		public void FacturaIneLlevaSuComplemento()
		{
			var forma = Ventana();
			Captura(forma, "T7C", ("1", "T7B"));
			Globales.TipoProceso = "Ordinario";
			Globales.TipoComite = "Ejecutivo Nacional";
			Globales.ClaveContabilidad = "123";
			Globales.ClaveEntidad = "";
			Globales.Ambito = "";
			// The values are set again after the box is ticked, so f10 reads these whatever the
			// tick did.
			Dialogos.Control<CheckBox>(forma, "ckbINE").Checked = true;
			Globales.TipoProceso = "Ordinario";
			Globales.TipoComite = "Ejecutivo Nacional";
			Globales.ClaveContabilidad = "123";
			Assert.Empty(F10(forma, "01", "PUE"));
			string folio = "FACT-" + UltimaFactura();
			var cfdi = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFDI", folio + ".xml"));
			// Exactly one INE element must appear in the saved CFDI.
			var ine = cfdi.Descendants().Single(e => e.Name.LocalName == "INE");
			Assert.Equal("Ordinario", (string)ine.Attribute("TipoProceso"));
			Assert.Equal("123", (string)ine.Attribute("IdContabilidad"));
			forma.Close();
		}
	}
}
