// Stand-in for the payments back-office service (contract IPSServicioMP). It keeps the movements
// it is sent, by NUM_TRANSAC, and answers from them; the card-gateway operations never approve.
// Parameter names are the client's, letter for letter: a renamed one arrives empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Newtonsoft.Json;

namespace Servicios
{
	[DataContract(Name = "Provedores", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public enum Provedores : int
	{
		[EnumMember] WordPay = 3,
		[EnumMember] Prosepago = 9,
	}

	[ServiceContract(Name = "IPSServicioMP", Namespace = "http://tempuri.org/")]
	public interface IPSServicioMP
	{
		[OperationContract] string ValidaWS();
		[OperationContract] string GuardaMovimiento(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC);
		[OperationContract] string GuardaIdOperacion(string Id_Operacion, string NUM_TRANSAC);
		[OperationContract] string GuardaInvalida(string NUM_TRANSAC);
		[OperationContract] string GuardaFolio(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
		[OperationContract] string GuardaMov(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
		[OperationContract] string DatosTerminal(string terminal);
		[OperationContract] string PermiteMediosPago(string usuario, string clave, Provedores lista);
		[OperationContract] string Autenticacion(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan);
		[OperationContract] string CambioPassword(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword);
		[OperationContract] string Venta(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2);
		[OperationContract] string GuardaMovimientos(string terminal);
	}

	public class Movimiento
	{
		public string NUM_TRANSAC, NUM_TERMINAL, NUM_TARJETA, TIPO_TARJETA, REFER_MOVT, AUTORIZ_MOVTC, FECHAHORA_TC, ID_PROVEEDOR, Id_Operacion, Operacion;
		public int TIPO_MOVTC, TIPO_ENTRADA, CODIGO_CAJA;
		public decimal IMPORTE_MOVTC, CARGO_MOVTC, PROPINA_MOVTC;
		public bool Invalida;
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
	public class PSServicioMP : IPSServicioMP
	{
		/// <summary>
		/// Movements are kept only in this dictionary of the one service instance and nowhere
		/// lasting: they are gone when the host stops, and a NUM_TRANSAC saved again silently
		/// replaces the earlier movement.
		/// </summary>
		readonly Dictionary<string, Movimiento> movimientos = new Dictionary<string, Movimiento>();

		public string ValidaWS() => JsonConvert.SerializeObject(new { Activo = true, Fecha = DateTime.Now });

		string Guarda(string operacion, int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string AUTORIZ_MOVTC, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, decimal PROPINA_MOVTC, string NUM_TERMINAL, string proveedor, string NUM_TRANSAC)
		{
			if (string.IsNullOrEmpty(NUM_TRANSAC))
				return JsonConvert.SerializeObject(new { Guardado = false, Mensaje = "Falta NUM_TRANSAC" });
			movimientos[NUM_TRANSAC] = new Movimiento
			{
				Operacion = operacion, TIPO_MOVTC = TIPO_MOVTC, TIPO_TARJETA = TIPO_TARJETA, TIPO_ENTRADA = TIPO_ENTRADA, CODIGO_CAJA = CODIGO_CAJA,
				NUM_TARJETA = NUM_TARJETA, REFER_MOVT = REFER_MOVT, FECHAHORA_TC = FECHAHORA_TC, AUTORIZ_MOVTC = AUTORIZ_MOVTC, IMPORTE_MOVTC = IMPORTE_MOVTC,
				CARGO_MOVTC = CARGO_MOVTC, PROPINA_MOVTC = PROPINA_MOVTC, NUM_TERMINAL = NUM_TERMINAL, ID_PROVEEDOR = proveedor, NUM_TRANSAC = NUM_TRANSAC
			};
			return JsonConvert.SerializeObject(new { Guardado = true, NUM_TRANSAC, IMPORTE_MOVTC });
		}

		public string GuardaMovimiento(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC)
			=> Guarda("GuardaMovimiento", TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, AUTORIZ_MOVTC, IMPORTE_MOVTC, CARGO_MOVTC, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDO, NUM_TRANSAC);

		public string GuardaFolio(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC)
			=> Guarda("GuardaFolio", TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, AUTORIZ_MOVTC, IMPORTE_MOVTC, CARGO_MOVTC, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);

		public string GuardaMov(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC)
			=> Guarda("GuardaMov", TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, AUTORIZ_MOVTC, IMPORTE_MOVTC, CARGO_MOVTC, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);

		public string GuardaIdOperacion(string Id_Operacion, string NUM_TRANSAC)
		{
			bool existe = NUM_TRANSAC != null && movimientos.ContainsKey(NUM_TRANSAC);
			if (existe) movimientos[NUM_TRANSAC].Id_Operacion = Id_Operacion;
			return JsonConvert.SerializeObject(new { Existe = existe, NUM_TRANSAC, Id_Operacion });
		}

		public string GuardaInvalida(string NUM_TRANSAC)
		{
			bool existe = NUM_TRANSAC != null && movimientos.ContainsKey(NUM_TRANSAC);
			if (existe) movimientos[NUM_TRANSAC].Invalida = true;
			return JsonConvert.SerializeObject(new { Existe = existe, NUM_TRANSAC });
		}

		IEnumerable<Movimiento> DeTerminal(string terminal) => movimientos.Values.Where(m => m.NUM_TERMINAL == terminal);

		public string GuardaMovimientos(string terminal) => JsonConvert.SerializeObject(DeTerminal(terminal));

		public string DatosTerminal(string terminal)
		{
			var validos = DeTerminal(terminal).Where(m => !m.Invalida).ToList();
			return JsonConvert.SerializeObject(new
			{
				NUM_TERMINAL = terminal, Movimientos = validos.Count, Invalidas = DeTerminal(terminal).Count() - validos.Count,
				Importe = validos.Sum(m => m.IMPORTE_MOVTC), Propinas = validos.Sum(m => m.PROPINA_MOVTC)
			});
		}

		public string PermiteMediosPago(string usuario, string clave, Provedores lista)
			=> JsonConvert.SerializeObject(new { Proveedor = lista.ToString(), Clave = (int)lista, Permitido = Enum.IsDefined(typeof(Provedores), lista) && !string.IsNullOrEmpty(usuario) });

		static string Declina(string operacion) => JsonConvert.SerializeObject(new { Aprobada = false, Operacion = operacion, Mensaje = "Pasarela de tarjetas no disponible: sustituto que nunca aprueba" });

		public string Autenticacion(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan) => Declina("Autenticacion");

		public string CambioPassword(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword) => Declina("CambioPassword");

		public string Venta(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2) => Declina("Venta");
	}
}
