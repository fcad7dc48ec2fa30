using System;
using System.Globalization;
using ZenmeLio;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo zenmelio venta MONTO | cancela ORDEN | reimprime ORDEN: sends the request to the
		/// terminal on $CORRIDA/terminal, polls ReceiveData as a host does and prints the reply; a
		/// sale is then confirmed.
		/// </summary>
		static int ZenmeLio(string[] args)
		{
			var terminal = new Operator();
			terminal.SetCustomeCOMM((Environment.GetEnvironmentVariable("CORRIDA") ?? "/tmp/aplicaciones") + "/terminal");
			string enviado;
			switch (args[0])
			{
				case "venta":
					terminal.SetAmount(double.Parse(args[1], CultureInfo.InvariantCulture));
					enviado = terminal.sendData();
					break;
				case "cancela": enviado = terminal.sendCancel(args[1]); break;
				case "reimprime": enviado = terminal.sendPrint(args[1]); break;
				default: Console.Error.WriteLine("uso: ejemplo zenmelio venta MONTO|cancela ORDEN|reimprime ORDEN"); return 2;
			}
			Console.WriteLine("Versión: " + terminal.Version() + "; envío: " + (enviado.Length == 0 ? "(enviado)" : enviado));
			for (int intento = 0; intento < 3 && terminal.getResponse() == null; intento++)
				Console.WriteLine("ReceiveData: " + terminal.ReceiveData());
			if (terminal.getResponse() == null) return 1;
			Console.WriteLine("Mensaje: " + terminal.getMessage() + "; código: " + terminal.getResponseCode() + "; orden: " + terminal.getOrderId() + "; autorización: " + terminal.getAuthCode() + "; importe: " + terminal.getAmount());
			if (args[0] == "venta" && terminal.getResponseCode() == "00")
				Console.WriteLine("Confirmación: \"" + terminal.sendConfirm(terminal.getOrderId()) + "\"");
			return 0;
		}
	}
}
