/*
 * Tests the layout and output of `TicketPrinter`. `Nuevo` sets the es-MX culture and starts a
 * ticket of a given width. `Textos` reads the ticket's private list of deferred drawing actions
 * and pulls the captured `text` field from each closure, so layout is checked without printing.
 * Image height is checked through `GeneratePreview`. Printer bytes are checked by polling the file
 * at `Trabajos` with `EsperaBytes`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using PS_Tickets;
using Xunit;

namespace Aplicaciones.Tests
{
	public class TicketsTests
	{
		/// <summary>
		/// The file is under the folder named by the `CORRIDA` environment variable, or
		/// `/tmp/aplicaciones` when it is unset.
		/// </summary>
		public static readonly string Trabajos = (Environment.GetEnvironmentVariable("CORRIDA") ?? "/tmp/aplicaciones") + "/impresora.bin";

		/// <summary>The texts the ticket holds, read from its deferred drawing actions.</summary>
		static List<string> Textos(TicketPrinter ticket)
		{
			var elementos = (List<Action>)typeof(TicketPrinter).GetField("elements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticket);
			// An action whose closure has no `text` field, such as a logo, yields null. This keeps
			// one entry per element, so positions still match the drawing order.
			return elementos.Select(a => a.Target.GetType().GetField("text")?.GetValue(a.Target) as string).ToList();
		}

		static TicketPrinter Nuevo(int ancho)
		{
			// The culture is set on the current thread before the ticket is built. The currency
			// texts below, such as "$5.50", depend on it.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
			var ticket = new TicketPrinter();
			ticket.Inicia("Tickets", ancho);
			return ticket;
		}

		[Fact]
		public void ReglasDeAcomodo()
		{
			var cero = Nuevo(0);
			// A width of 0 falls back to 220 and leaves `PortablePrinter` at 0, while an explicit
			// 220 sets it to 1.
			Assert.Equal(220, cero.ticketWidth);
			Assert.Equal(0, cero.PortablePrinter);
			Assert.Equal(1, Nuevo(220).PortablePrinter);

			cero.EncabezadoVenta();
			cero.TextoExtremos("Folio: 1234567890123456789", "Fecha");
			cero.AgregaArticulo("Artículo de nombre largo", 2, 5.5, 11);
			var textos = Textos(cero);
			Assert.Equal("Articulo  Can  P.Unit    Importe", textos[0]);
			// 32 characters a line: each end at most 16, padded to the full line.
			Assert.Equal("Folio: 123456789" + new string(' ', 11) + "Fecha", textos[1]);
			// The name gets 14 characters and one space; price and total padded to 8 and 10.
			Assert.Equal("Artículo de no 2   $5.50    $11.00", textos[2]);

			var portatil = Nuevo(220);
			portatil.AgregaArticulo("Artículo de nombre largo", 2, 5.5, 11);
			// On the portable layout the name is cut to 12 characters before the quantity.
			Assert.StartsWith("Artículo de  2", Textos(portatil)[0]);

			var ancho = Nuevo(300);
			ancho.EncabezadoVenta();
			// At width 300 the header columns spread out with wider gaps.
			Assert.Equal("Articulo        Can    P.Unit    Importe", Textos(ancho)[0]);
		}

		[Fact]
		public void LogoDesdeColumnaBase64YCodigoNoNumericoRechazado()
		{
			string base64;
			using (var imagen = new Bitmap(30, 10))
			using (var ms = new MemoryStream())
			{
				imagen.Save(ms, ImageFormat.Png);
				base64 = Convert.ToBase64String(ms.ToArray());
			}
			FenvoTorTests.Ejecuta("CREATE TABLE IF NOT EXISTS tbllogospruebas (CODIGO INT, LOGO LONGTEXT)");
			FenvoTorTests.Ejecuta("DELETE FROM tbllogospruebas");
			FenvoTorTests.Ejecuta("INSERT INTO tbllogospruebas VALUES (7, '" + base64 + "')");
			try
			{
				var ticket = Nuevo(220);
				// The code is matched against an INT column. A valid code adds exactly one drawing
				// element.
				ticket.Logo("7", "LOGO", "tbllogospruebas", "CODIGO", true, FenvoTorTests.Odbc, 1, "");
				Assert.Single(Textos(ticket));
				// A code that is not a plain number must add nothing, so the element count stays
				// at one.
				ticket.Logo("7 OR 1=1", "LOGO", "tbllogospruebas", "CODIGO", true, FenvoTorTests.Odbc, 1, "");
				Assert.Single(Textos(ticket));
				// 40 % of 220 is 88 wide, so a 30 x 10 logo is drawn 29 high: 10 + 29 + 10 + 10.
				Assert.Equal(59, ticket.GeneratePreview().Height);
			}
			finally
			{
				FenvoTorTests.Ejecuta("DROP TABLE tbllogospruebas");
			}
		}

		[Fact]
		public void CodigoDeBarrasVacioDejaElTicketEntero()
		{
			var sin = Nuevo(220);
			sin.TextoCentro("A");
			sin.TextoCentro("B");
			var con = Nuevo(220);
			con.TextoCentro("A");
			con.CodigoBarras("");
			con.TextoCentro("B");
			// An empty barcode must add no height, so both tickets come out equally tall.
			Assert.Equal(sin.GeneratePreview().Height, con.GeneratePreview().Height);
			var barras = Nuevo(220);
			barras.CodigoBarras("123");
			// A real barcode adds at least 60 pixels of height.
			Assert.True(barras.GeneratePreview().Height >= 60);
		}

		/// <summary>
		/// Checks up to 40 times, 250 ms apart (about 10 seconds), rereading the whole file each
		/// time. It looks for the sequence as contiguous bytes at or after offset `desde` and
		/// returns false if the time runs out.
		/// </summary>
		public static bool EsperaBytes(long desde, byte[] buscados)
		{
			for (int i = 0; i < 40; i++)
			{
				if (File.Exists(Trabajos))
				{
					byte[] todo = File.ReadAllBytes(Trabajos);
					for (long p = desde; p + buscados.Length <= todo.Length; p++)
						if (buscados.Select((b, k) => todo[p + k] == b).All(x => x)) return true;
				}
				Thread.Sleep(250);
			}
			return false;
		}

		[Fact]
		public void CorteYCajonLleganALaImpresora()
		{
			// Searching starts at the file's current length, so bytes from earlier runs cannot
			// satisfy the checks.
			long desde = File.Exists(Trabajos) ? new FileInfo(Trabajos).Length : 0;
			var ticket = Nuevo(220);
			ticket.CortaTicket();
			ticket.AbreCajon();
			Assert.True(EsperaBytes(desde, new byte[] { 0x1B, 0x64, 0x05, 0x1D, 0x56, 0x00 }));
			// Both searches start at `desde`, so the two sequences may arrive in either order.
			Assert.True(EsperaBytes(desde, new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA }));
		}
	}
}
