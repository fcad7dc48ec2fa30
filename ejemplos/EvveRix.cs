/*
 * Calls each operation of the service client once against one terminal, printing each reply. It
 * saves a movement, attaches an operation id, asks about payment methods, reads the terminal's
 * movements and data, and tries a sale. It closes the client at the end.
 */
using System;
using EvveRix.WServicio;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo evverix [TERMINAL]: checks the service, saves a movement, attaches an operation
		/// id and reads the terminal's movements back (the endpoint is in App.config).
		/// </summary>
		static int EvveRix(string[] args)
		{
			// "T001" is used when no terminal is given.
			string terminal = args.Length > 0 ? args[0] : "T001";
			// A timestamp to the millisecond. It serves as the transaction id and is also built
			// into "REF…" and "OP-…", so the saved movement and the operation id share it.
			string transaccion = DateTime.Now.ToString("yyyyMMddHHmmssfff");
			var cliente = new PSServicioMPClient();
			Console.WriteLine("ValidaWS: " + cliente.ValidaWS());
			// The first date is in the sortable "s" format (for example 2024-05-01T13:45:00),
			// followed by separate date and time strings.
			Console.WriteLine("GuardaMovimiento: " + cliente.GuardaMovimiento(1, "CREDITO", 5, 1, "************4242", "REF" + transaccion, DateTime.Now.ToString("s"),
				DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("HH:mm:ss"), "123456", "PS1", 150.75m, 0m, 1, "CLIENTE1", 0, "APROBADA", 10.25m, terminal, "9", transaccion));
			Console.WriteLine("GuardaIdOperacion: " + cliente.GuardaIdOperacion("OP-" + transaccion, transaccion));
			Console.WriteLine("PermiteMediosPago: " + cliente.PermiteMediosPago("usuario", "clave", Provedores.Prosepago));
			Console.WriteLine("GuardaMovimientos: " + cliente.GuardaMovimientos(terminal));
			Console.WriteLine("DatosTerminal: " + cliente.DatosTerminal(terminal));
			Console.WriteLine("Venta: " + cliente.Venta("usuario", "clave", "1", "POS1", "", "", "1", "4242424242424242", "NOMBRE", "12/30", "", "", "123", "150.75", "5", "", "", "", "", "", ""));
			// Closed only after every call has printed.
			cliente.Close();
			return 0;
		}
	}
}
