/*
 * Exposes to COM clients a call that reads every row of the article table from MySQL and writes it
 * to a timestamped .xls file in a given folder. ConexionBD must be set before the call;
 * CrearExcelCofepris returns whether the export finished and, on failure, leaves the exception
 * message in strErrorMessage.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PS_ExcelCofepris
{
	//------------------  DECLARACÓN DE LA CLASE ---------------------
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExportaExcel
	{
		//Manejador de Base de Datos
		private clsBaseDatos clsBD;

		//Hilos
		private System.Threading.Thread ThreadRevision;
		//algunas variables
		private string _Ruta = "";
		public string ConexionBD = "";
		public string strErrorMessage = "";
		
		public ExportaExcel()
		{
		}
		
		[ComVisible(true)]
		public Boolean CrearExcelCofepris(String Ruta)
		{
			bool blnResult = false;
			// The minute-resolution stamp (yyyyMMdd_HHmm) means two exports to the same folder
			// within the same minute get the same file name.
			Ruta = Ruta + "\\PSDatosCofepris_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".xls";
			_Ruta = Ruta;
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                CrearExcel generador = new CrearExcel();
                clsBD = new clsBaseDatos("MySQL",ConexionBD);
                // CONCAT(COD1_ART, '') returns the code as a string, which together with the
                // text-formatted column A keeps the code in the sheet as stored.
                DataTable dtbTemporal = clsBD.datatableBD("SELECT CONCAT(COD1_ART, '') AS COD1_ART,SECTOR,FORMA,COND,ING_ACTIVO,NOM_QUIM,SUST_ACT,NOMBRE,FABRICANTE,NUM_CAS,IMPORTADOR,REG_COFEPRIS,FABRICANTE_PF,FORMULADOR,MAQUILADOR,USO_AUT FROM tblartcofepris;");
                
                generador.GenerateExcel(dtbTemporal,  Ruta);
 
                blnResult = true;
            	Cursor.Current = Cursors.Default;
            }
            catch (Exception Ex)
            {
                blnResult = false;
                strErrorMessage = "Error:" + Ex.Message;
            	Cursor.Current = Cursors.Default;
            }
            
	    	return blnResult;
		}

		private void CreandoExcel()
		{
			CrearExcel generador = new CrearExcel();
			clsBD = new clsBaseDatos("MySQL",ConexionBD);
			DataTable dtbTemporal = clsBD.datatableBD("SELECT CONCAT(COD1_ART, '') AS COD1_ART,SECTOR,FORMA,COND,ING_ACTIVO,NOM_QUIM,SUST_ACT,NOMBRE,FABRICANTE,NUM_CAS,IMPORTADOR,REG_COFEPRIS,FABRICANTE_PF,FORMULADOR,USO_AUT FROM tblartcofepris;");
			
			generador.GenerateExcel(dtbTemporal, _Ruta);
		}

	}
}
