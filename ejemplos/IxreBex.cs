using System;
using Newtonsoft.Json;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo ixrebex MESA COMANDA RENGLON ARTICULO: the order line's modifier tree, shown in
		/// its window and printed as JSON once the window is closed.
		/// </summary>
		static int IxreBex(string[] args)
		{
			string json = JsonConvert.SerializeObject(new
			{
				cnx = "DSN=pv", COD_MESA = args[0], NUM_COM = int.Parse(args[1]), NUM_REN = int.Parse(args[2]), COD1_ART = args[3]
			});
			Console.WriteLine(new global::IxreBex.Funciones().Despliega(json));
			return 0;
		}
	}
}
