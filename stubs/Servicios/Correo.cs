// Stand-in for the mail server: a small SMTP sink on 127.0.0.1 that keeps each message it
// receives as a file (.eml) in the folder given.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servicios
{
	static class Correo
	{
		public static void Inicia(int puerto, string carpeta)
		{
			Directory.CreateDirectory(carpeta);
			var escucha = new TcpListener(IPAddress.Loopback, puerto);
			escucha.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient cliente = escucha.AcceptTcpClient();
					new Thread(() => Atiende(cliente, carpeta)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		static void Atiende(TcpClient cliente, string carpeta)
		{
			using (cliente)
			using (var flujo = cliente.GetStream())
			using (var lector = new StreamReader(flujo, Encoding.ASCII))
			using (var escritor = new StreamWriter(flujo, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
			{
				escritor.WriteLine("220 correo.local SMTP sustituto");
				var mensaje = new StringBuilder();
				string linea;
				while ((linea = lector.ReadLine()) != null)
				{
					string orden = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
					// Every command but these gets 502, so STARTTLS and AUTH are refused. MAIL and
					// RCPT are accepted for any address and, unlike an SMTP server, their lines
					// are written into the saved .eml ahead of the message.
					if (orden == "EHLO" || orden == "HELO") escritor.WriteLine("250 correo.local");
					else if (orden == "MAIL" || orden == "RCPT" || orden == "RSET" || orden == "NOOP") { mensaje.AppendLine(linea); escritor.WriteLine("250 OK"); }
					else if (orden == "DATA")
					{
						escritor.WriteLine("354 Termine con <CRLF>.<CRLF>");
						while ((linea = lector.ReadLine()) != null && linea != ".")
							mensaje.AppendLine(linea.StartsWith("..") ? linea.Substring(1) : linea);
						File.WriteAllText(Path.Combine(carpeta, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".eml"), mensaje.ToString());
						mensaje.Clear();
						escritor.WriteLine("250 OK guardado");
					}
					else if (orden == "QUIT") { escritor.WriteLine("221 Adiós"); break; }
					else escritor.WriteLine("502 No implementado");
				}
			}
		}
	}
}
