/*
 * Runs sales, cancels and reprints through BanortePinPad and checks the properties each call
 * fills, its status message, and whether a ticket starting "%!PS" reaches the file
 * TicketsTests.Trabajos names. Every operation gets a fresh pin pad from PinPad. In
 * VentaAprobadaCancelacionYReimpresion the sale's IdReferencia feeds the reprint and both cancels,
 * so those calls must run in that order. The dialog tests go through Captura, which fills the open
 * form from Application.Idle while the blocking call waits.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PS_Banorte;
using PS_Banorte.Forms;
using Xunit;

namespace Aplicaciones.Tests
{
	public class BanorteTests
	{
		/// <summary>
		/// A new instance per operation, so no property set by an earlier call is read by a later
		/// one.
		/// </summary>
		static BanortePinPad PinPad() => new BanortePinPad { puerto = "/dev/null" };

		/// <summary>
		/// Every argument except the pin pad and the amount is fixed, so tests vary only the
		/// amount.
		/// </summary>
		static bool Venta(BanortePinPad pinpad, double importe) =>
			pinpad.Venta("T0001", importe, "PS1", "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc);

		/// <summary>
		/// Returns 0 when the file does not exist yet, so the length taken before a sale is always
		/// a valid starting offset.
		/// </summary>
		static long Impreso() => File.Exists(TicketsTests.Trabajos) ? new FileInfo(TicketsTests.Trabajos).Length : 0;

		[Fact]
		public void VentaAprobadaCancelacionYReimpresion()
		{
			// EsperaBytes looks only past this length, so a ticket left by an earlier test cannot
			// satisfy the check.
			long antes = Impreso();
			var venta = PinPad();
			Assert.True(Venta(venta, 250.5));
			Assert.True(venta.TransaccionExitosa);
			// Ties the message to the property: it must begin with the same authorisation code the
			// call stored.
			Assert.StartsWith("Transacción aprobada: " + venta.CodigoAutorizacion, venta.MensajeDelEstatus);
			Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$", venta.Fecha);
			Assert.Matches(@"^\d{4}$", venta.NumeroTarjeta);
			// BANORTE_MODO_ENTRADA is cleared in the theory's finally, so with no mode set the
			// entry type is 1.
			Assert.Equal(1, venta.TipoEntrada);
			Assert.True(TicketsTests.EsperaBytes(antes, System.Text.Encoding.ASCII.GetBytes("%!PS")));

			var reimpresion = PinPad();
			Assert.True(reimpresion.Reimpresion("T0001", venta.IdReferencia, "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc));

			var cancelacion = PinPad();
			// The reprint has already run on this reference; the cancel must still be approved.
			Assert.True(cancelacion.Cancelacion("T0001", venta.IdReferencia, "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc));
			Assert.True(cancelacion.TransaccionExitosa);
			var otra = PinPad();
			// A second cancel of the same reference must not be approved; the result is read from
			// the property, not the return value.
			otra.Cancelacion("T0001", venta.IdReferencia, "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc);
			Assert.False(otra.TransaccionExitosa);
		}

		[Fact]
		public void ImporteCeroYReferenciaDesconocidaDeclinadas()
		{
			var cero = PinPad();
			// The return value and the approval differ: a zero amount still returns true, while
			// TransaccionExitosa is false and the message says declined.
			Assert.True(Venta(cero, 0));
			Assert.False(cero.TransaccionExitosa);
			Assert.StartsWith("Transacción declinada", cero.MensajeDelEstatus);

			var cancelacion = PinPad();
			// "000000" is a reference no sale issued in these tests.
			cancelacion.Cancelacion("T0001", "000000", "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc);
			Assert.False(cancelacion.TransaccionExitosa);
			Assert.Contains("Referencia no encontrada", cancelacion.MensajeDelEstatus);
			// Unlike the zero-amount sale, a reprint of an unknown reference returns false.
			Assert.False(PinPad().Reimpresion("T0001", "000000", "usuario", "clave", "7395007", "Tickets", FenvoTorTests.Odbc));

			// A port that cannot be opened: the sale returns false and leaves a non-empty mensaje.
			var sinPuerto = new BanortePinPad { puerto = "COM9" };
			Assert.False(Venta(sinPuerto, 10));
			Assert.NotEqual("", sinPuerto.mensaje);
		}

		[Theory]
		[InlineData("BANDA", 2)]
		[InlineData("S", 2)]
		[InlineData("FALLBACK", 3)]
		[InlineData("M", 4)]
		[InlineData("contactlesschip", 5)]
		public void ModoDeEntradaATipoEntrada(string modo, byte tipo)
		{
			// The mode is read during Venta. From the cases, "BANDA" and "S" both give 2, and
			// "contactlesschip" gives 5.
			Environment.SetEnvironmentVariable("BANORTE_MODO_ENTRADA", modo);
			try
			{
				var venta = PinPad();
				Venta(venta, 1);
				Assert.Equal(tipo, venta.TipoEntrada);
			}
			finally
			{
				// Cleared even when the assert fails, so later tests see the default entry type of
				// 1.
				Environment.SetEnvironmentVariable("BANORTE_MODO_ENTRADA", null);
			}
		}

		[Fact]
		public void VigenciaRechazadaPorElServicio()
		{
			var pinpad = PinPad();
			Assert.False(pinpad.ValidaVigencia("cliente"));
			Assert.Equal("Servicio no disponible.", pinpad.mensaje);
		}

		/// <summary>Fills the dialog when it opens and presses Aceptar, closing any message box.</summary>
		static System.Collections.Generic.List<string> Captura<T>(Func<bool> accion, params string[] valores) where T : Form
		{
			// Declared as null first so the lambda can refer to itself and unsubscribe.
			EventHandler llena = null;
			llena = (s, e) =>
			{
				// Idle fires many times before the dialog exists; until a form of type T is open,
				// the handler does nothing.
				var forma = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (forma == null) return;
				Application.Idle -= llena;
				// Values go into the text boxes in tab order; more values than boxes would throw.
				var cajas = forma.Controls.OfType<TextBox>().OrderBy(c => c.TabIndex).ToList();
				for (int i = 0; i < valores.Length; i++) cajas[i].Text = valores[i];
				Dialogos.Control<Button>(forma, "btnAceptar").PerformClick();
				// If Aceptar left the form open, the typed data was refused; Cancelar closes it so
				// the blocking call can return.
				if (forma.Visible) Dialogos.Control<Button>(forma, "btnCancelar").PerformClick();
			};
			Application.Idle += llena;
			return Dialogos.Mensajes(() => accion());
		}

		[Fact]
		public void DialogosConValorYConCampoVacio()
		{
			var pinpad = PinPad();
			bool respuesta = false;
			// An empty list means no message box was shown; the typed value becomes idAfiliacion.
			Assert.Empty(Captura<frmValida>(() => respuesta = pinpad.ValidaSerie(), "7395007"));
			Assert.True(respuesta);
			Assert.Equal("7395007", pinpad.idAfiliacion);

			// An empty field gives exactly one message and a false result.
			Assert.Single(Captura<frmValida>(() => respuesta = pinpad.ValidaSerie(), ""));
			Assert.False(respuesta);

			// Four boxes are filled in tab order; the fourth value ends up in puerto.
			Assert.Empty(Captura<frmLlaves>(() => respuesta = pinpad.DatosTerminal(), "u1", "c1", "T9", "/dev/ttyS9"));
			Assert.True(respuesta);
			Assert.Equal("/dev/ttyS9", pinpad.puerto);
			// With the second box empty, the capture is refused with one message.
			Assert.Single(Captura<frmLlaves>(() => respuesta = pinpad.DatosTerminal(), "u1", "", "T9", "/dev/ttyS9"));
			Assert.False(respuesta);
		}
	}
}
