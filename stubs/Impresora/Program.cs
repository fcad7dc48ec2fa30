// Stand-in for the network thermal printer behind the CUPS raw queue "Tickets": it listens on
// 127.0.0.1 (a socket device, port 9100 by default) and appends every job it receives, byte for
// byte, to the file named, so what was printed, cut or kicked can be read back.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Impresora
{
	static class Program
	{
		static void Main(string[] args)
		{
			string archivo = args[0];
			int puerto = args.Length > 1 ? int.Parse(args[1]) : 9100;
			var escucha = new TcpListener(IPAddress.Loopback, puerto);
			escucha.Start();
			Console.WriteLine("Impresora lista en 127.0.0.1:" + puerto + ", trabajos en " + archivo);
			while (true)
			{
				using (TcpClient cliente = escucha.AcceptTcpClient())
				using (Stream entrada = cliente.GetStream())
				using (var salida = new FileStream(archivo, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
				{
					entrada.CopyTo(salida);
					Console.WriteLine(DateTime.Now.ToString("s") + " trabajo de " + salida.Length + " bytes en total");
				}
			}
		}
	}
}
