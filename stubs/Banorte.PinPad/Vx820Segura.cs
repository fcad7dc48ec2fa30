// Stand-in for the bank's PIN-pad SDK (Banorte.PinPad.Vx820Segura) with its device and the bank
// behind it, which cannot be had here. Only the members PS_Banorte calls, in the Spanish key
// vocabulary it reads. It keeps the sales it approved in a file of the run folder ($CORRIDA,
// /tmp/aplicaciones by default), so a later call can cancel or verify them: a sale above zero is
// approved with a new reference and authorisation code; a cancellation or verification of a
// reference it holds answers for that sale; an unknown reference is declined.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Banorte.PinPad
{
	public class Vx820Segura
	{
		private static readonly Random azar = new Random();
		private readonly string idioma;
		private bool dispositivo;

		public Vx820Segura(string idioma) { this.idioma = idioma; }

		private static string Archivo => Path.Combine(Environment.GetEnvironmentVariable("CORRIDA") ?? "/tmp/aplicaciones", "banorte-ventas.txt");

		public void prepareDevice(Hashtable configuracion)
		{
			string puerto = Convert.ToString(configuracion["PUERTO"]);
			if (!File.Exists(puerto))
				throw new Exception("No se encontró el dispositivo en el puerto " + puerto);
			dispositivo = true;
		}

		public void getInformation(Hashtable informacion)
		{
			Requiere();
			informacion["NUMERO_SERIE"] = "VX820-" + Environment.MachineName.GetHashCode().ToString("X8");
		}

		public void updateMasterKey(Hashtable parametros)
		{
			Requiere();
			foreach (string llave in new[] { "USUARIO", "CLAVE_USR", "ID_AFILIACION", "NUMERO_SERIE" })
				if (string.IsNullOrEmpty(Convert.ToString(parametros[llave])))
					throw new Exception("Falta " + llave + " para cargar la llave maestra");
		}

		public void startTransaction() => Requiere();
		public void endTransaction() { }
		public void releaseDevice() => dispositivo = false;
		public void displayText(string texto) => Requiere();

		private void Requiere()
		{
			if (!dispositivo) throw new Exception("El dispositivo no está preparado");
		}

		public void processTransaction(Hashtable solicitud, Hashtable respuesta)
		{
			Requiere();
			string ahora = DateTime.Now.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
			string referencia = Convert.ToString(solicitud["REFERENCIA"]);
			string[] venta = File.Exists(Archivo)
				? File.ReadAllLines(Archivo).Select(l => l.Split('|')).FirstOrDefault(c => c[0] == referencia)
				: null;
			switch (Convert.ToString(solicitud["CMD_TRANS"]))
			{
				case "VENTA":
					double monto;
					double.TryParse(Convert.ToString(solicitud["MONTO"]), NumberStyles.Float, CultureInfo.CurrentCulture, out monto);
					string tarjeta = "4152313" + azar.Next(100000000, 999999999);
					Llena(respuesta, "", "", ahora, tarjeta);
					respuesta["NUMERO_CONTROL"] = Convert.ToString(solicitud["NUMERO_CONTROL"]);
					if (monto <= 0)
					{
						respuesta["RESULTADO_PAYW"] = "D";
						respuesta["TEXTO"] = "Importe no válido";
						return;
					}
					string nueva = DateTime.Now.ToString("yyMMddHHmmss") + azar.Next(10, 99);
					string autorizacion = azar.Next(100000, 999999).ToString();
					Llena(respuesta, nueva, autorizacion, ahora, tarjeta);
					respuesta["RESULTADO_PAYW"] = "A";
					respuesta["TEXTO"] = "Aprobada";
					File.AppendAllText(Archivo, string.Join("|", nueva, monto.ToString("0.00", CultureInfo.InvariantCulture), autorizacion, ahora, tarjeta, "VENTA") + "\n");
					break;
				case "CANCELACION":
					respuesta["FECHA_REQ_CTE"] = ahora;
					if (venta == null || venta[5] != "VENTA")
					{
						respuesta["RESULTADO_PAYW"] = "D";
						respuesta["TEXTO"] = venta == null ? "Referencia no encontrada: " + referencia : "La venta ya fue cancelada";
						return;
					}
					respuesta["RESULTADO_PAYW"] = "A";
					respuesta["TEXTO"] = "Cancelación aprobada";
					respuesta["CODIGO_AUT"] = azar.Next(100000, 999999).ToString();
					respuesta["REFERENCIA"] = DateTime.Now.ToString("yyMMddHHmmss") + azar.Next(10, 99);
					respuesta["TARJETA_REFERIDA"] = venta[4].Substring(venta[4].Length - 4);
					File.WriteAllLines(Archivo, File.ReadAllLines(Archivo).Select(l => l.StartsWith(referencia + "|") ? l.Replace("|VENTA", "|CANCELADA") : l));
					break;
				case "VERIFICACION":
					Llena(respuesta, referencia, "", ahora, "");
					if (venta == null)
					{
						respuesta["RESULTADO_PAYW"] = "D";
						respuesta["TEXTO"] = "Referencia no encontrada: " + referencia;
						return;
					}
					respuesta["RESULTADO_PAYW"] = "A";
					// The record of the verified sale: 1 reference, 2 card, 3 amount, 5 status,
					// 7 authorisation, 8 date, 12 bank, 13 brand, 14 card type.
					respuesta["TEXTO"] = string.Join("|", "VERIFICACION", venta[0], venta[4], venta[1], venta[5], venta[5] == "VENTA" ? "A" : "D", "", venta[2], venta[3], "", "", "", "BANORTE", "VISA", "CREDITO");
					break;
				default:
					throw new Exception("Comando no soportado: " + solicitud["CMD_TRANS"]);
			}
		}

		private static void Llena(Hashtable respuesta, string referencia, string autorizacion, string fecha, string tarjeta)
		{
			respuesta["REFERENCIA"] = referencia;
			respuesta["CODIGO_AUT"] = autorizacion;
			respuesta["FECHA_RSP_CTE"] = fecha;
			respuesta["NUMERO_TARJETA"] = tarjeta;
			respuesta["DECLINADA_CHIP"] = "0";
			// How the card is presented at the device: chip unless the run says otherwise.
			respuesta["MODO_ENTRADA"] = Environment.GetEnvironmentVariable("BANORTE_MODO_ENTRADA") ?? "CHIP";
			respuesta["FECHA_EXP"] = "2812";
			respuesta["MARCA_TARJETA"] = "VISA";
			respuesta["TIPO_TARJETA"] = "CREDITO";
			respuesta["BANCO_EMISOR"] = "BANORTE";
			respuesta["TARJETAHABIENTE"] = "TARJETAHABIENTE DE PRUEBA";
			respuesta["CAPTURA_NIP"] = "1";
			respuesta["AID"] = "A0000000031010";
			respuesta["ARQC"] = autorizacion.Length > 0 ? "9F26" + autorizacion : "";
			respuesta["TVR"] = "0000008000";
			respuesta["TSI"] = "E800";
			respuesta["APN"] = "VISA CREDITO";
			respuesta["AL"] = "VISA";
			respuesta["TAGS_EMV"] = "";
		}
	}
}
