// Stand-in for the card-payment terminal: it plays the device at the far end of a serial line (a
// pty pair made by socat). It reads a request (Base64 of UTF-8 JSON, space-padded to 2048
// characters) and answers in one write with Base64 JSON in the Response shape, computed from the
// request: a sale is approved with a new order id and authorisation code for the amount it was
// sent; a cancel or reprint of an order it approved answers for that order, of an unknown order it
// declines; a confirm gets no reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;

namespace Terminal
{
	static class Program
	{
		static readonly JavaScriptSerializer json = new JavaScriptSerializer();
		static readonly Dictionary<string, Dictionary<string, object>> ordenes = new Dictionary<string, Dictionary<string, object>>();
		static readonly Random azar = new Random();

		static void Main(string[] args)
		{
			using (var linea = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
			{
				var recibido = new StringBuilder();
				var buffer = new byte[4096];
				Console.WriteLine("Terminal lista en " + args[0]);
				int n;
				while ((n = linea.Read(buffer, 0, buffer.Length)) > 0)
				{
					recibido.Append(Encoding.ASCII.GetString(buffer, 0, n));
					if (recibido.Length < 2048) continue;
					Dictionary<string, object> solicitud;
					try { solicitud = json.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(recibido.ToString().Trim()))); }
					catch (FormatException) { continue; } // a payload over 2048 characters still arriving
					catch (ArgumentException) { continue; }
					recibido.Clear();
					string respuesta = Atiende(solicitud);
					Console.WriteLine("<- " + json.Serialize(solicitud) + "\n-> " + (respuesta ?? "(sin respuesta)"));
					if (respuesta == null) continue;
					// Like a device, it answers a moment later: the host is then already waiting in
					// ReadExisting, which on Mono leaves the reply buffered for ReceiveData.
					System.Threading.Thread.Sleep(500);
					byte[] salida = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(respuesta)));
					linea.Write(salida, 0, salida.Length);
					linea.Flush();
				}
			}
		}

		static string Atiende(Dictionary<string, object> solicitud)
		{
			int idReport = Convert.ToInt32(solicitud["idReport"]);
			var datos = (Dictionary<string, object>)solicitud["data"];
			string orden = datos.ContainsKey("orderId") ? Convert.ToString(datos["orderId"]) : null;
			switch (idReport)
			{
				case 0:
					decimal monto = Convert.ToDecimal(datos["amount"]);
					decimal propina = Convert.ToDecimal(datos["tip"]);
					orden = DateTime.Now.ToString("yyMMddHHmmss") + azar.Next(100, 999);
					var venta = new Dictionary<string, object>
					{
						["responseCode"] = "00", ["message"] = "APROBADA", ["orderId"] = orden,
						["authCode"] = azar.Next(100000, 999999).ToString(), ["amount"] = (monto + propina).ToString("0.00"),
						["tipAmount"] = propina.ToString("0.00"), ["tipLessAmount"] = monto.ToString("0.00"),
						["transType"] = "VENTA", ["transDate"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
						["ticketDate"] = DateTime.Now.ToString("dd/MM/yyyy"), ["cardNumber"] = "************" + azar.Next(1000, 9999),
						["cardType"] = "C", ["cardTypeName"] = "CREDITO", ["bankName"] = "BANCO", ["terminalId"] = "T0001",
						["affiliation"] = "1234567", ["folioNumber"] = Convert.ToString(datos["folio"]), ["promotion"] = Convert.ToString(datos["msi"]),
						["preStatus"] = 0, ["isQPS"] = 0, ["hasPin"] = true
					};
					ordenes[orden] = venta;
					return Responde(0, venta);
				case 1:
					return null;
				default:
					if (orden == null || !ordenes.ContainsKey(orden))
						return Responde(idReport, new Dictionary<string, object> { ["responseCode"] = "05", ["message"] = "ORDEN NO ENCONTRADA: " + orden, ["orderId"] = orden });
					var copia = new Dictionary<string, object>(ordenes[orden]);
					if (idReport == 2)
					{
						if ((string)ordenes[orden]["transType"] == "CANCELADA")
							return Responde(2, new Dictionary<string, object> { ["responseCode"] = "05", ["message"] = "ORDEN YA CANCELADA: " + orden, ["orderId"] = orden });
						ordenes[orden]["transType"] = "CANCELADA";
						copia["transType"] = "CANCELACION";
						copia["message"] = "CANCELACION APROBADA";
						copia["authCode"] = azar.Next(100000, 999999).ToString();
					}
					else
					{
						copia["rePrintMark"] = "REIMPRESION";
						copia["rePrintDate"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
					}
					return Responde(idReport, copia);
			}
		}

		static string Responde(int idReport, Dictionary<string, object> datos)
		{
			return json.Serialize(new Dictionary<string, object> { ["idReport"] = idReport, ["data"] = datos });
		}
	}
}
