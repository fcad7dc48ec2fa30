/*
 * Builds a PIN-pad object with fixed terminal data and sends the operation named by the first
 * argument. It then prints the call's result and the reply fields the pinpad object holds
 * afterwards.
 */
using System;
using System.Globalization;
using PS_Banorte;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo banorte venta IMPORTE | cancela REFERENCIA | reimprime REFERENCIA | vigencia
		/// USUARIO | ejemplo: the PIN-pad job with DSN=pv and the printer "Tickets". The stand-in
		/// SDK needs the port to be a device that exists; /dev/null serves.
		/// </summary>
		static int Banorte(string[] args)
		{
			var pinpad = new BanortePinPad { puerto = "/dev/null", idUsuario = "usuario", password = "clave", noTerminal = "T0001", idAfiliacion = "7395007" };
			bool resultado;
			switch (args[0])
			{
				// Each operation that needs a second argument is guarded by `when`. Without that
				// argument it falls to default, which prints the usage and returns 2.
				case "venta" when args.Length > 1:
					// The amount is parsed with InvariantCulture, so "150.75" reads the same on
					// any locale. "PS" plus DateTime.Now.Ticks gives a different reference on each
					// run.
					resultado = pinpad.Venta(pinpad.noTerminal, double.Parse(args[1], CultureInfo.InvariantCulture), "PS" + DateTime.Now.Ticks, pinpad.idUsuario, pinpad.password, pinpad.idAfiliacion, "Tickets", "DSN=pv");
					break;
				case "cancela" when args.Length > 1:
					resultado = pinpad.Cancelacion(pinpad.noTerminal, args[1], pinpad.idUsuario, pinpad.password, pinpad.idAfiliacion, "Tickets", "DSN=pv");
					break;
				case "reimprime" when args.Length > 1:
					resultado = pinpad.Reimpresion(pinpad.noTerminal, args[1], pinpad.idUsuario, pinpad.password, pinpad.idAfiliacion, "Tickets", "DSN=pv");
					break;
				case "vigencia" when args.Length > 1:
					resultado = pinpad.ValidaVigencia(args[1]);
					break;
				case "ejemplo":
					pinpad.ejemplo("Tickets", "DSN=pv");
					// ejemplo returns no value, so the result is set to true by hand.
					resultado = true;
					break;
				default:
					Console.Error.WriteLine("uso: ejemplo banorte venta IMPORTE|cancela REFERENCIA|reimprime REFERENCIA|vigencia USUARIO|ejemplo");
					return 2;
			}
			// These lines run after every branch except default. They show what the last call left
			// in the pinpad's fields.
			Console.WriteLine("Resultado: " + resultado + "; mensaje: " + pinpad.mensaje);
			Console.WriteLine("TransaccionExitosa: " + pinpad.TransaccionExitosa + "; MensajeDelEstatus: " + pinpad.MensajeDelEstatus);
			Console.WriteLine("Referencia: " + pinpad.IdReferencia + "; tarjeta: " + pinpad.NumeroTarjeta + "; autorización: " + pinpad.CodigoAutorizacion + "; entrada: " + pinpad.TipoEntrada + "; fecha: " + pinpad.Fecha);
			return 0;
		}
	}
}
