/*
 * Checks ExportaExcel.CrearExcelCofepris, which writes the tblartcofepris catalogue to an .xls
 * file in a given folder. Three connection strings are tried: the shared ODBC string, the
 * MySqlData string, and a Server= string on port 3307. The file is read back with NPOI's
 * HSSFWorkbook. Each run works in a new temporary folder with one seeded row whose code starts
 * with 00T6; both are removed in finally. The second theory checks that failed connections return
 * false with a message and write no file.
 */
using System;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PS_ExcelCofepris;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ExcelCofeprisTests
	{
		[Theory]
		[InlineData(FenvoTorTests.Odbc)]
		[InlineData(FenvoTorTests.MySqlData)]
		[InlineData("Server=127.0.0.1;Port=3307;Database=pv;User Id=ps;Password=ps;SslMode=None")]
		public void CatalogoEscritoEnXls(string cnx)
		{
			// Deleting first means a row left by an interrupted run cannot make the Single lookup
			// below fail.
			FenvoTorTests.Ejecuta("DELETE FROM tblartcofepris WHERE COD1_ART LIKE '00T6%'");
			// USO_AUT has leading zeros, so the check below shows whether it stays text.
			FenvoTorTests.Ejecuta("INSERT INTO tblartcofepris (COD1_ART, SECTOR, NOMBRE, USO_AUT) VALUES ('00T61', 'Salud', 'Paracetamol', '0012')");
			string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(carpeta);
			try
			{
				// On Mono the final Process.Start of the .xls fails (see README), after the file is written.
				new ExportaExcel { ConexionBD = cnx }.CrearExcelCofepris(carpeta);
				string archivo = Directory.GetFiles(carpeta, "PSDatosCofepris_*.xls").Single();
				IWorkbook libro;
				using (var flujo = File.OpenRead(archivo)) libro = new HSSFWorkbook(flujo);
				Assert.Equal("Cofepris", libro.GetSheetName(0));
				ISheet hoja = libro.GetSheet("Cofepris");
				IRow encabezados = hoja.GetRow(0);
				// LastCellNum is one past the last index, so 16 means columns 0 through 15.
				Assert.Equal(16, encabezados.LastCellNum);
				Assert.Equal("COD1_ART", encabezados.GetCell(0).StringCellValue);
				Assert.Equal("USO_AUT", encabezados.GetCell(15).StringCellValue);
				// Starts at row 1 because row 0 holds the headers; Single fails if the seeded code
				// appears twice.
				IRow renglon = Enumerable.Range(1, hoja.LastRowNum).Select(hoja.GetRow).Single(r => r.GetCell(0).StringCellValue == "00T61");
				Assert.Equal(CellType.String, renglon.GetCell(0).CellType);
				// "@" is the text format, which keeps codes such as 0012 from becoming numbers.
				Assert.Equal("@", renglon.GetCell(0).CellStyle.GetDataFormatString());
				Assert.Equal("Paracetamol", renglon.GetCell(7).StringCellValue);
				Assert.Equal("0012", renglon.GetCell(15).StringCellValue);
				// An empty cell must still exist as an empty string; a missing cell would fail
				// here.
				Assert.Equal("", renglon.GetCell(14).StringCellValue);
			}
			finally
			{
				Directory.Delete(carpeta, true);
				FenvoTorTests.Ejecuta("DELETE FROM tblartcofepris WHERE COD1_ART LIKE '00T6%'");
			}
		}

		[Theory]
		[InlineData("DSN=no_existe")]
		[InlineData("Data Fuente=127.0.0.1;Port=1")]
		[InlineData("Data Source=127.0.0.1;Port=1;Database=pv;User Id=ps;Password=ps;SslMode=None")]
		public void ConexionQueNoConectaDaFalsoYMensaje(string cnx)
		{
			string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(carpeta);
			var exporta = new ExportaExcel { ConexionBD = cnx };
			Assert.False(exporta.CrearExcelCofepris(carpeta));
			Assert.StartsWith("Error:", exporta.strErrorMessage);
			// The failure must come from connecting, not from a refusal of the credentials.
			Assert.DoesNotContain("Access denied", exporta.strErrorMessage);
			// No empty spreadsheet is written.
			Assert.Empty(Directory.GetFiles(carpeta));
			Directory.Delete(carpeta, true);
		}
	}
}
