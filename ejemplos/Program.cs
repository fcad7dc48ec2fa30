using System;

namespace Ejemplos
{
	/// <summary>
	/// One short method per library: each does the host program's part (creates the library's
	/// public class and calls it as the host would) and prints what comes back.
	/// </summary>
	static partial class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("uso: ejemplo PARTE [args]");
				return 2;
			}
			string[] resto = new string[args.Length - 1];
			Array.Copy(args, 1, resto, 0, resto.Length);
			switch (args[0].ToLower())
			{
				case "fenvotor": return FenvoTor(resto);
				case "lansanix": return LansaNix(resto);
				case "ixrebex": return IxreBex(resto);
				case "evverix": return EvveRix(resto);
				case "zenmelio": return ZenmeLio(resto);
				case "tickets": return Tickets(resto);
				case "cofepris": return Cofepris(resto);
				case "banorte": return Banorte(resto);
				case "facturar": return Facturar(resto);
			}
			Console.Error.WriteLine("parte desconocida: " + args[0]);
			return 2;
		}
	}
}
