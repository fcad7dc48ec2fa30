/*
 * Tests `Operator` against a terminal reached through a custom device path. The path is under the
 * `CORRIDA` folder, with a fake path used for the offline cases. Each test builds a fresh
 * `Operator`, sets amounts or an order id, sends, and where a reply is expected polls with
 * `Recibe` before reading the parsed fields. The last tests cover the `Utils` text helpers and
 * `SafeSerialPort`.
 */
using System;
using ZenmeLio;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenmeLioTests
	{
		static readonly string Linea = (Environment.GetEnvironmentVariable("CORRIDA") ?? "/tmp/aplicaciones") + "/terminal";

		static Operator Terminal(string dispositivo = null)
		{
			var terminal = new Operator();
			terminal.SetCustomeCOMM(dispositivo ?? Linea);
			return terminal;
		}

		static void Recibe(Operator terminal)
		{
			// `ReceiveData` is called up to three times and stops as soon as `getResponse` is
			// non-null. A terminal that never answers leaves the response null without failing
			// here.
			for (int intento = 0; intento < 3 && terminal.getResponse() == null; intento++)
				terminal.ReceiveData();
		}

		[Fact]
		public void VentaAprobadaDeExtremoAExtremo()
		{
			var terminal = Terminal();
			terminal.SetAmount(123.45);
			terminal.SetTip(10);
			terminal.SetSettlementId(7);
			// An empty string from `sendData` means the request was sent.
			Assert.Equal("", terminal.sendData());
			Recibe(terminal);
			Assert.Equal("00", terminal.getResponseCode());
			// The reported amount includes the tip: 123.45 + 10 = 133.45.
			Assert.Equal("133.45", terminal.getAmount());
			Assert.Equal("10.00", terminal.getTipAmount());
			Assert.Equal(6, terminal.getAuthCode().Length);
			string orden = terminal.getOrderId();

			var reimpresion = Terminal();
			// A separate `Operator` reprints by order id, so the reprint depends only on the order
			// id, not on the first instance's state.
			reimpresion.sendPrint(orden);
			Recibe(reimpresion);
			Assert.Equal(orden, reimpresion.getOrderId());
			Assert.Equal("REIMPRESION", reimpresion.getRePrintMark());
		}

		[Fact]
		public void MontoMenorAUnCentavoSeRechaza()
		{
			var terminal = Terminal();
			terminal.SetAmount(0.001);
			// No `Recibe` follows: an amount under one cent is rejected locally with code 023.
			terminal.sendData();
			Assert.Equal("Monto debe ser mayor a 0", terminal.getMessage());
			Assert.Equal("023", terminal.getResponseCode());
		}

		[Fact]
		public void CancelacionDeOrdenDesconocida()
		{
			var terminal = Terminal();
			terminal.sendCancel("NO-EXISTE");
			Recibe(terminal);
			Assert.Equal("05", terminal.getResponseCode());
			// The unknown order id must be echoed back in the error message.
			Assert.Contains("NO-EXISTE", terminal.getMessage());
		}

		[Fact]
		public void SinTerminalVentaYCancelacionDanError023()
		{
			var venta = Terminal("/dev/no-existe");
			venta.SetAmount(10);
			string respuestaVenta = venta.sendData();
			Assert.Equal("023", venta.getResponseCode());
			var cancelacion = Terminal("/dev/no-existe");
			// With no terminal found, a cancel returns the same text as a sale.
			Assert.Equal(respuestaVenta, cancelacion.sendCancel("1"));
			Assert.Equal("023", cancelacion.getResponseCode());
			Assert.Equal("Terminal no localizada o conectada ", cancelacion.getMessage());
		}

		[Fact]
		public void TextoParaPantallaNoRebasaElAncho()
		{
			// Words are wrapped into 22-character lines and each line is centered. "INSERTE O
			// DESLICE LA" has 20 characters plus 1 space on each side; "TARJETA POR FAVOR" has 17,
			// plus 2 before and 3 after. The last line keeps just one trailing space, and text
			// that already fits comes back unchanged.
			string texto = Utils.ProcessStringForDisplay("INSERTE O DESLICE LA TARJETA POR FAVOR AHORA MISMO", 22);
			Assert.Equal(" INSERTE O DESLICE LA ", texto.Substring(0, 22));
			Assert.Equal("  TARJETA POR FAVOR   ", texto.Substring(22, 22));
			Assert.Equal("AHORA MISMO ", texto.Substring(44));
			Assert.Equal("CORTO", Utils.ProcessStringForDisplay("CORTO", 22));
		}

		[Fact]
		public void HexATextoConYSinDatos()
		{
			Assert.Equal("ABC", Utils.ConvertHexToString("414243"));
			Assert.Equal("", Utils.ConvertHexToString(""));
		}

		[Fact]
		public void PuertoSeguroAvisaSiNoAbreYDejaASuContenedor()
		{
			// Opening a device that does not exist must throw.
			Assert.ThrowsAny<Exception>(() => new SafeSerialPort("/dev/no-existe").Open());
			var contenedor = new System.ComponentModel.Container();
			var vecino = new System.ComponentModel.Component();
			bool vecinoDesechado = false;
			vecino.Disposed += (s, e) => vecinoDesechado = true;
			var puerto = new SafeSerialPort("/dev/no-existe");
			contenedor.Add(vecino);
			contenedor.Add(puerto);
			// Disposing the port must take it out of its container without disposing the other
			// component, which leaves exactly one component.
			puerto.Dispose();
			Assert.False(vecinoDesechado);
			Assert.Single(contenedor.Components);
		}
	}
}
