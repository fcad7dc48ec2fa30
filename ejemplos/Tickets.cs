/*
 * Draws a small logo to a temp PNG, then lays out a sale ticket on a TicketPrinter. It saves the
 * ticket preview as PNG, prints it to the "Tickets" queue, cuts the paper and opens the drawer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PS_Tickets;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo tickets [ARCHIVO.png]: lays out a sale ticket, saves its preview as PNG, prints it
		/// to the queue "Tickets", cuts the paper and opens the drawer.
		/// </summary>
		static int Tickets(string[] args)
		{
			// Without an argument, the preview goes to ticket.png in the temp folder.
			string png = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ticket.png");
			string logo = Path.Combine(Path.GetTempPath(), "logo-ticket.png");
			// The logo is drawn and saved before Logo is given its path, so the file exists when
			// the ticket reads it.
			using (var imagen = new Bitmap(120, 60))
			using (Graphics g = Graphics.FromImage(imagen))
			{
				g.Clear(Color.White);
				g.DrawEllipse(Pens.Black, 2, 2, 115, 55);
				g.DrawString("MI TIENDA", new Font("Consolas", 12, FontStyle.Bold), Brushes.Black, 12, 20);
				imagen.Save(logo, ImageFormat.Png);
			}
			var ticket = new TicketPrinter();
			// Inicia comes before any content call on the ticket.
			ticket.Inicia("Tickets", 220);
			ticket.Logo("", "", "", "", false, "", 0, logo);
			ticket.TextoCentro("MI TIENDA S.A. DE C.V.");
			ticket.TextoExtremos("Folio: A-1024", DateTime.Now.ToString("dd/MM/yyyy"));
			ticket.LineasGuion();
			ticket.EncabezadoVenta();
			// Each line is quantity × price: 2 × 35.5 = 71 and 3 × 12 = 36, which add up to 107.
			ticket.AgregaArticulo("Café americano grande", 2, 35.5, 71);
			ticket.AgregaArticulo("Pan dulce", 3, 12, 36);
			ticket.LineasTotales();
			// 92.24 + 14.76 = 107, and 92.24 × 0.16 ≈ 14.76.
			ticket.AgregaTotales("Subtotal", 92.24);
			ticket.AgregaTotales("IVA", 14.76);
			ticket.AgregaTotales("TOTAL", 107);
			ticket.LineasIgual();
			ticket.CodigoBarras("A-1024");
			ticket.CodigoQR("https://example.invalid/ticket/A-1024");
			ticket.TextoCentro("¡Gracias por su compra!");
			// The preview is saved before printing. Cutting and opening the drawer come only after
			// the print.
			ticket.GeneratePreview().Save(png, ImageFormat.Png);
			Console.WriteLine("Vista previa: " + png);
			ticket.PrintToThermal();
			ticket.CortaTicket();
			ticket.AbreCajon();
			Console.WriteLine("Impreso en Tickets, papel cortado y cajón abierto");
			return 0;
		}
	}
}
