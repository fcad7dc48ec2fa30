using System;
using Newtonsoft.Json;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo fenvotor JSON, or ejemplo fenvotor PERFIL LISTA MODULO OPERACION [CONEXION]
		/// (LISTA: autorizaciones o restricciones; CONEXION: DSN=pv unless given).
		/// </summary>
		static int FenvoTor(string[] args)
		{
			string json = args.Length == 1 ? args[0] : JsonConvert.SerializeObject(new
			{
				Perfil = args[0], TipoOperacion = args[1], TipoModulo = args[2], Operacion = args[3],
				cnx = args.Length > 4 ? args[4] : "DSN=pv"
			});
			var permisos = new global::FenvoTor.Permisos();
			Console.WriteLine("Solicitud: " + json);
			Console.WriteLine("AgregaOperacion: " + permisos.AgregaOperacion(json));
			Console.WriteLine("BuscaOperacion: " + permisos.BuscaOperacion(json));
			Console.WriteLine("mensaje: " + permisos.mensaje);
			return 0;
		}
	}
}
