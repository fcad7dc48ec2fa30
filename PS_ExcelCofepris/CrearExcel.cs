/*
 * Writes a DataTable into a new Excel workbook through COM automation, saves it as an .xls file at
 * the given path and then opens that file with its associated program. GenerateExcel wraps the
 * table in a DataSet and writes one sheet per table, with column names in row 1 and each value's
 * text below. The workbook is closed and Excel quit in a finally block, so an exception while
 * writing or saving skips Process.Start and the file is opened only after SaveAs has returned.
 */
using System;
using System.Data;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;


namespace PS_ExcelCofepris
{
    class CrearExcel
    {
       public void GenerateExcel(DataTable dataTable, string path)
        { 
            DataSet ds = new DataSet();
            ds.Tables.Add(dataTable);
            //Create COM Objects
            Excel.Application excelApp = new Excel.Application();
            

            Excel.Workbook excelBook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            // Excel is closed whatever happens while the sheet is written and saved.
            try
            {

	        foreach (DataTable table in ds.Tables)
	        {
	            //Add a second sheet in this Workbook.
	            Excel.Worksheet excelSheet = (Excel.Worksheet)excelBook.Sheets.Add(System.Reflection.Missing.Value,System.Reflection.Missing.Value,System.Reflection.Missing.Value,System.Reflection.Missing.Value);
	            excelSheet.Name = "Cofepris";
	            // The text format "@" makes Excel keep the first four columns exactly as written,
	            // so a value such as 00123 is not turned into the number 123.
	            excelSheet.Columns["A",System.Type.Missing].NumberFormat = "@";
	            excelSheet.Columns["B",System.Type.Missing].NumberFormat = "@";
	            excelSheet.Columns["C",System.Type.Missing].NumberFormat = "@";
	            excelSheet.Columns["D",System.Type.Missing].NumberFormat = "@";


	            for (int i = 1; i < table.Columns.Count + 1; i++)
	            {
	                // Excel cells are 1-based, so DataTable column i-1 goes to sheet column i, and
	                // row 1 holds the headers.
	                excelSheet.Cells[1, i] = table.Columns[i - 1].ColumnName;
	            } 
	            for (int j = 0; j < table.Rows.Count; j++)
	            {
	                for (int k = 0; k < table.Columns.Count; k++)
	                {
	                    // Data row j lands on sheet row j+2, just below the header, e.g. j=0 goes
	                    // to row 2; each value is written as its ToString text, so a DBNull
	                    // becomes an empty cell.
	                    excelSheet.Cells[j + 2,k+1] = table.Rows[j].ItemArray[k].ToString();
	                }
	            }
	        }
	
	                //Save this ms-excel file.
	
	                excelBook.SaveAs(path, Excel.XlFileFormat.xlExcel8
	                                            , System.Reflection.Missing.Value , System.Reflection.Missing.Value, System.Reflection.Missing.Value
	                                            , System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange
	                                            , System.Reflection.Missing.Value, System.Reflection.Missing.Value , System.Reflection.Missing.Value
	                                            , System.Reflection.Missing.Value, System.Reflection.Missing.Value);
	            
            }
            finally
            {
                excelBook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value); 
                excelApp.Quit();
            }
                Process.Start(path);
        }
    }
}
