using System;
using System.IO;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo cofepris CARPETA [CONEXION]: writes the COFEPRIS catalogue of pv to an .xls file
		/// in CARPETA and prints the result, the error message and the file written.
		/// </summary>
		static int Cofepris(string[] args)
		{
			var exporta = new PS_ExcelCofepris.ExportaExcel { ConexionBD = args.Length > 1 ? args[1] : "DSN=pv" };
			bool resultado = exporta.CrearExcelCofepris(args[0]);
			Console.WriteLine("CrearExcelCofepris: " + resultado);
			Console.WriteLine("strErrorMessage: " + exporta.strErrorMessage);
			if (!Directory.Exists(args[0]))
				return 1;
			foreach (string archivo in Directory.GetFiles(args[0], "PSDatosCofepris_*.xls"))
				Console.WriteLine("Archivo: " + archivo + " (" + new FileInfo(archivo).Length + " bytes)");
			return 0;
		}
	}
}
