// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): Excel is a host program that
// cannot run here. Only the members 006 calls, handing the work to NPOI so that SaveAs writes a
// real Excel 97-2003 (.xls) file with the sheets, their names, the columns' text format and the
// values written. The indexers the code reads into Excel types give dynamic, as the embedded
// interop types do.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlFileFormat { xlExcel8 = 56 }

	public enum XlSaveAsAccessMode { xlNoChange = 1 }

	public class Application
	{
		public Workbooks Workbooks { get; } = new Workbooks();

		public void Quit() { }
	}

	public class Workbooks
	{
		/// <summary>A new workbook holds one empty sheet, as Excel's does.</summary>
		public Workbook Add(object Template)
		{
			var libro = new Workbook();
			libro.Libro.CreateSheet("Hoja1");
			return libro;
		}
	}

	public class Workbook
	{
		internal readonly HSSFWorkbook Libro = new HSSFWorkbook();

		public Sheets Sheets => new Sheets(this);

		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
			object TextVisualLayout, object Local)
		{
			using (var archivo = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
				Libro.Write(archivo);
		}

		public void Close(object SaveChanges, object Filename, object RouteWorkbook) => Libro.Close();
	}

	public class Sheets
	{
		private readonly Workbook libro;

		internal Sheets(Workbook libro) { this.libro = libro; }

		/// <summary>1-based, like Excel's collections.</summary>
		public dynamic this[object Index] => new Worksheet(libro.Libro.GetSheetAt(Convert.ToInt32(Index) - 1));

		/// <summary>The new sheet goes before the active one, the first, as Excel inserts it.</summary>
		public dynamic Add(object Before, object After, object Count, object Type)
		{
			ISheet hoja = libro.Libro.CreateSheet("Hoja" + (libro.Libro.NumberOfSheets + 1));
			libro.Libro.SetSheetOrder(hoja.SheetName, 0);
			libro.Libro.SetActiveSheet(0);
			return new Worksheet(hoja);
		}
	}

	public interface _Worksheet
	{
		Range UsedRange { get; }
	}

	public class Worksheet : _Worksheet
	{
		internal readonly ISheet Hoja;

		internal Worksheet(ISheet hoja) { Hoja = hoja; }

		public string Name
		{
			get => Hoja.SheetName;
			set => Hoja.Workbook.SetSheetName(Hoja.Workbook.GetSheetIndex(Hoja), value);
		}

		public Range Columns => new Range(this, -1, -1);

		public Range Cells => new Range(this, -1, -1);

		public Range UsedRange => new Range(this, -1, -1);
	}

	/// <summary>A whole sheet, a whole column (fila -1) or one cell, 0-based inside.</summary>
	public class Range
	{
		private readonly Worksheet hoja;
		private readonly int fila, columna;

		internal Range(Worksheet hoja, int fila, int columna)
		{
			this.hoja = hoja;
			this.fila = fila;
			this.columna = columna;
		}

		/// <summary>[letter, Missing] is a column; [row, column] is a cell (1-based).</summary>
		public dynamic this[object RowIndex, object ColumnIndex]
		{
			get
			{
				if (RowIndex is string letra && (ColumnIndex == null || ColumnIndex is System.Reflection.Missing))
					return new Range(hoja, -1, Columna(letra));
				return new Range(hoja, Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1);
			}
			set { new Range(hoja, Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1).Value = value; }
		}

		private static int Columna(string letras)
		{
			int n = 0;
			foreach (char c in letras.ToUpperInvariant()) n = n * 26 + (c - 'A' + 1);
			return n - 1;
		}

		public object NumberFormat
		{
			get => fila < 0 && columna >= 0 ? hoja.Hoja.GetColumnStyle(columna)?.GetDataFormatString() : null;
			set
			{
				IWorkbook libro = hoja.Hoja.Workbook;
				ICellStyle estilo = libro.CreateCellStyle();
				estilo.DataFormat = libro.CreateDataFormat().GetFormat(Convert.ToString(value));
				hoja.Hoja.SetDefaultColumnStyle(columna, estilo);
			}
		}

		/// <summary>A cell written in a formatted column takes the column's format, as in Excel.</summary>
		public object Value
		{
			get => hoja.Hoja.GetRow(fila)?.GetCell(columna)?.ToString();
			set
			{
				IRow renglon = hoja.Hoja.GetRow(fila) ?? hoja.Hoja.CreateRow(fila);
				ICell celda = renglon.GetCell(columna) ?? renglon.CreateCell(columna);
				ICellStyle estilo = hoja.Hoja.GetColumnStyle(columna);
				if (estilo != null) celda.CellStyle = estilo;
				if (value is double numero) celda.SetCellValue(numero);
				else celda.SetCellValue(Convert.ToString(value));
			}
		}
	}
}
